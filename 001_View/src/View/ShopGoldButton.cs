/*
 * Gold pack button: it shows the pack's count from the Gold config for GoodsID and opens the
 * static item details when clicked.
 */
using common;
using config;

using UnityEngine;

namespace View
{
    public class ShopGoldButton : ShopStaticItemButton
    {
        public UILabel numberLabel;

        private void Start()
        {
            numberLabel.text = Game.instance.configObject.Gold[GoodsID].Count.ToString();
            UIEventListener.Get(gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_StaticItemDetails;
        }
    }
}

/*
 * Diamond pack button: it shows the pack's count from the Diamond config for GoodsID and, when
 * clicked, starts an in-app purchase.
 */
using common;
using config;

using UnityEngine;

namespace View
{
    public class ShopDiamondButton : ShopStaticItemButton
    {
        public UILabel numberLabel;

        private void Start()
        {
            numberLabel.text = Game.instance.configObject.Diamond[GoodsID].Count.ToString(); 
            UIEventListener.Get(gameObject).onClick = BuyDiamond;
        }

        private void BuyDiamond(GameObject obj)
        {
            Product product = null;
            // Scans every product. A match needs ItemId equal to GoodsID and the Shop entry for id
            // to have the diamond goods type. Only whether a match was found is used.
            foreach(Product p in Game.instance.configObject.Product.Values)
            {
                if(p.ItemId == GoodsID && Game.instance.configObject.Shop[id].GoodsType == (int)common.ShopType.DIAMOND)
                {
                    product = p;
                }
            }
            if(product == null)
            {
                Debug.LogError("[ShopDiamondButton.BuyDiamond] can not find " + id);
                return;
            }
            // The purchase is started with GoodsID as a string, not with the found product.
            Game.instance.iapManager.Buy(GoodsID.ToString());
        }
    }
}

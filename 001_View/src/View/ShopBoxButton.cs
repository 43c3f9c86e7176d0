/*
 * Shop box button; its click opens the static item details through the main page service.
 */
using common;
using config;

using UnityEngine;

namespace View
{
    public class ShopBoxButton : ShopStaticItemButton
    {
        private void Start()
        {
            UIEventListener.Get(gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_StaticItemDetails;
        }
    }
}

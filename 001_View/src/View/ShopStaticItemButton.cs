/*
 * Renders one shop button from either of two sources. Setting ID reads the GoodsId of the shop
 * config entry and fills the button from the Diamond config, choosing the price by game language.
 * SetStaticItem(shop_statics_info) instead stores a player shop entry and fills the button from
 * the Chest or Gold config, with its price and discount. SetCurrency then shows a gold or diamond
 * icon or, for type 3, a text currency code in place of the icon.
 */
using UnityEngine;
using util;
using config;
using common;

namespace View
{
    public class ShopStaticItemButton : MonoBehaviour
    {
        public UILabel itemName;
        public UISprite itemIcon;
        public UILabel priceLabel;
        public UISprite currencyBG;
        public UILabel currencyLabel;
        public UISprite discountIcon;
        public UILabel discountLabel;

        /// <summary>
        /// Shop id of the entry shown. The ID setter assigns it and redraws from the Diamond
        /// config; SetStaticItem(item) assigns the field directly and skips that path.
        /// </summary>
        protected int id;

        private int goodsID;
        public int GoodsID
        {
            get { return goodsID; }
        }

        private shop_statics_info shopItem;
        public shop_statics_info ShopItem
        {
            get { return shopItem; }
        }

        public int ID
        {
            get { return id; }
            set
            {
                id = value;
                // goodsID is updated before SetStaticItem() because that method reads every
                // Diamond field through it.
                goodsID = SingletonObject<Game>.instance.configObject.Shop[id].GoodsId;
                SetStaticItem();
            }
        }

        private void SetStaticItem()
        {
            itemIcon.spriteName = SingletonObject<Game>.instance.configObject.Diamond[goodsID].Icon;
            itemName.text = Localization.Get(SingletonObject<Game>.instance.configObject.Diamond[goodsID].Name);
  
            // Simplified and Traditional Chinese show Price and English shows UsdPrice; any other
            // language leaves the previous price text.
            switch (CommonDefines.GetLanguage())
            {
                case Language.SimplifiedChinese:
                case Language.TraditionalChinese:
                    priceLabel.text = SingletonObject<Game>.instance.configObject.Diamond[goodsID].Price.ToString();
                    break;
                case Language.English:
                    priceLabel.text = SingletonObject<Game>.instance.configObject.Diamond[goodsID].UsdPrice.ToString();
                    break;
            }

            SetCurrency(SingletonObject<Game>.instance.configObject.Diamond[goodsID].PriceType);
        }

        public void SetStaticItem(shop_statics_info item)
        {
            shopItem = item;
            id = shopItem.shop_id;
            goodsID = shopItem.goods_id;

            // Goods type 1 reads the Chest config and type 2 the Gold config; other types keep the
            // previous icon, name and currency.
            switch (ShopItem.goods_type)
            {
                case 1:
                    itemIcon.spriteName = SingletonObject<Game>.instance.configObject.Chest[goodsID].icon;
                    itemName.text = Localization.Get(SingletonObject<Game>.instance.configObject.Chest[goodsID].Name);
                    SetCurrency(SingletonObject<Game>.instance.configObject.Chest[goodsID].PriceType);
                    break;
                case 2:
                    itemIcon.spriteName = SingletonObject<Game>.instance.configObject.Gold[goodsID].Icon;
                    itemName.text = Localization.Get(SingletonObject<Game>.instance.configObject.Gold[goodsID].Name);
                    SetCurrency(SingletonObject<Game>.instance.configObject.Gold[goodsID].PriceType);
                    break;
            }

            bool tempFlag = false;
            // With a positive discount, NGUI markup shows the full price struck through in one
            // color, with the discounted price on a second line in another. Otherwise only the
            // full price is shown.
            if (shopItem.discount > 0)
            {
                priceLabel.text = "[s][cccccc] " + shopItem.price + " [-][/s]\n[0cff1d]" + shopItem.discount + "[-]";
                tempFlag = true;
            }
            else
            {
                priceLabel.text = shopItem.price.ToString();
            }

            // discountIcon is optional; when it is unassigned, neither the marker nor the
            // percentage label is touched.
            if (discountIcon != null)
            {
                NGUITools.SetActive(discountIcon.gameObject, tempFlag);
                // The percentage is the saving relative to the full price, rounded to a whole
                // number. Example: price 100 and discount 80 give (100 - 80) / 100 * 100, shown as
                // "20%".
                discountLabel.text = (((float)(shopItem.price - shopItem.discount) / (float)shopItem.price) * 100f).ToString("0") + "%";
            }
        }

        private bool CanBuy(int type, int price)
        {
            bool flag = false;
            if (type == 1 && (SingletonObject<Game>.instance.dataObject.data.Coin >= price))
            {
                flag = true;
            }
            else if (type == 1 && (SingletonObject<Game>.instance.dataObject.data.Coin < price))
            {
                flag = false;
            }
            else if (type == 2 && (SingletonObject<Game>.instance.dataObject.data.Diamond >= price))
            {
                flag = true;
            }
            else if (type == 2 && (SingletonObject<Game>.instance.dataObject.data.Diamond < price))
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Types 1 and 2 show the gold or diamond sprite and hide the text label. Type 3 hides the
        /// sprite and shows a currency code instead, and other types change nothing.
        /// </summary>
        private void SetCurrency(int type)
        {
            switch (type)
            {
                case 1:
                    SetCurrencyLabel(false);
                    currencyBG.spriteName = "gold";
                    NGUITools.SetActive(currencyBG.gameObject, true);
                    break;
                case 2:
                    SetCurrencyLabel(false);
                    currencyBG.spriteName = "diamond";
                    NGUITools.SetActive(currencyBG.gameObject, true);
                    break;
                case 3:
                    NGUITools.SetActive(currencyBG.gameObject, false);
                    // Localization.language is compared with the two listed language names for CNY
                    // and with English for USD; any other language keeps the label's previous
                    // text.
                    if (Localization.language == "简体中文" || Localization.language == "繁体中文")
                    {
                        currencyLabel.text = "CNY";
                    }
                    else if (Localization.language == "English")
                    {
                        currencyLabel.text = "USD";
                    }
                    
                    SetCurrencyLabel(true);
                    break;
            }
        }

        private void SetCurrencyLabel(bool flag)
        {
            // Lets buttons without an assigned currency label skip this step.
            if (currencyLabel != null)
            {
                NGUITools.SetActive(currencyLabel.gameObject, flag);
            }
        }
    }
}

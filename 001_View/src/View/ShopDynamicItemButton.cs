/*
 * Shop slot for a server-supplied item: a hero card, material or blueprint. SetDynamicItem stores
 * the item, then by goods type fills the name, icon and price, where the price grows with the
 * number of purchases so far. It also sets the affordability and currency sprite, and shows either
 * the hero layout with a piece progress bar or the other layout. The click, wired in Start, goes
 * to the main page service, which can read the stored item through ShopItem.
 */
using common;
using config;

using UnityEngine;

namespace View
{
    public class ShopDynamicItemButton : MonoBehaviour
    {
        public UILabel itemName;
        public UISprite itemIcon;
        public UISprite otherIcon;
        public UILabel priceLabel;
        public UISprite currencyBG;
        public UISlider numberSlider;
        public UILabel numberLabel;

        public GameObject heroParent;
        public GameObject otherParent;
        /// <summary>
        /// Null until SetDynamicItem runs.
        /// </summary>
        private shop_item shopItem;

        public shop_item ShopItem
        {
            get
            {
                return shopItem;
            }
        }

        private void Start()
        {
            UIEventListener.Get(gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_DynamicItemDetails;
        }

        public void SetDynamicItem(shop_item item)
        {
            shopItem = item;
            int shopId = shopItem.shop_id;
            int goodsId = shopItem.goods_id;
            switch (shopItem.goods_type)
            {
                //hero card
                case (int)ShopType.HERO:
                    //set number
                    var heroes = Game.instance.dataObject.data.heros;
                    // Looks up the owned hero with this id. If the hero is not owned, the bar
                    // shows 0/0.
                    common.hero hero = null;
                    foreach (var h in heroes)
                    {
                        if (h.ID == goodsId)
                        {
                            hero = h;
                            break;
                        }
                    }
                    if (hero == null)
                    {
                        numberSlider.value = 0;
                        numberLabel.text = "0/0";
                    }
                    else
                    {
                        // Level table for this hero, walked in list order to find the entry for
                        // the next level.
                        var heroLevels = Game.instance.configObject.GenedHerosLevel[hero.ID];

                        // Pieces needed for the next level: that entry's Piece minus the Piece of
                        // the entry just before it in the list. For entries with Piece 10, 30 and
                        // 60 and a hero at level 2, the level-3 entry is at index 2, so total = 60
                        // - 30 = 30.
                        float total = 0;
                        int index = 0;
                        foreach (var obj in heroLevels)
                        {
                            if (obj.Level == (hero.Level + 1))
                            {
                                total = obj.Piece;
                                if (index > 0)
                                {
                                    total = total - heroLevels[index - 1].Piece;
                                }
                                break;
                            }

                            index++;
                        }

                        // total stays 0 when no entry matches the next level or the difference is
                        // 0. The slider and label then keep their previous values.
                        if (total != 0)
                        {
                            numberLabel.text = hero.Piece + " / " + total;

                            float value = hero.Piece / total;
                            // Clamped at 1. For example, 45 pieces of 30 shows a full bar.
                            numberSlider.value = value > 1 ? 1 : value;
                        }
                    }
                    //update name、 priece、 icon
                    Heros heroConfig = Game.instance.configObject.Heros[goodsId];
                    itemName.text = Localization.Get(heroConfig.Name) ;
                    itemIcon.spriteName = heroConfig.Icon;
                    // The price is multiplied by purchases so far plus one: a base of 100 with
                    // buy_num 2 shows 300.
                    priceLabel.text = (heroConfig.Price * (shopItem.buy_num + 1)).ToString();

                    // CanBuy receives the config base price, not the multiplied figure shown on
                    // the label.
                    if (CanBuy(heroConfig.PriceType, heroConfig.Price))
                    {
                        currencyBG.spriteName = "button_bg2";
                    }
                    else
                    {
                        currencyBG.spriteName = "button_bg4";
                    }

                    // Runs after the background choice. For price types 1 and 2 it replaces that
                    // sprite with the currency sprite.
                    SetCurrency(heroConfig.PriceType);
                    NGUITools.SetActive(heroParent, true);
                    NGUITools.SetActive(otherParent, false);
                    break;

                //material
                case (int)ShopType.MATERIAL:

                    ItemMaterial materialConfig = Game.instance.configObject.Material[goodsId];
                    itemName.text = Localization.Get(materialConfig.Name);
                    otherIcon.spriteName = materialConfig.Icon;
                    priceLabel.text = (materialConfig.Price * (shopItem.buy_num + 1)).ToString();

                    if (CanBuy(materialConfig.PriceType, materialConfig.Price))
                    {
                        currencyBG.spriteName = "button_bg2";
                    }
                    else
                    {
                        currencyBG.spriteName = "button_bg4";
                    }

                    SetCurrency(Game.instance.configObject.Material[goodsId].PriceType);
                    NGUITools.SetActive(heroParent, false);
                    NGUITools.SetActive(otherParent, true);

                    break;
                    
                //blueprint
                case (int)ShopType.BLUEPRINT:

                    Equipment equipmentConfig = Game.instance.configObject.Equipment[goodsId];
                    itemName.text = Localization.Get(equipmentConfig.Name);
                    otherIcon.spriteName = equipmentConfig.Icon;
                    // Blueprints take their name and icon from Equipment but their price from
                    // Forge, both keyed by goodsId.
                    Forge forgeConfig = Game.instance.configObject.Forge[goodsId];
                    priceLabel.text = (forgeConfig.Price * (shopItem.buy_num + 1)).ToString();

                    if (CanBuy(forgeConfig.PriceType, forgeConfig.Price))
                    {
                        currencyBG.spriteName = "button_bg2";
                    }
                    else
                    {
                        currencyBG.spriteName = "button_bg4";
                    }

                    SetCurrency(Game.instance.configObject.Forge[goodsId].PriceType);
                    NGUITools.SetActive(heroParent, false);
                    NGUITools.SetActive(otherParent, true);
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Type 1 is compared with coins and type 2 with diamonds. Any other type returns false.
        /// </summary>
        private bool CanBuy(int type, int price)
        {
            bool canBuy = false;
            if (type == 1 && Game.instance.dataObject.data.Coin >= price)
            {
                canBuy = true;
            }
            else if (type == 1 && Game.instance.dataObject.data.Coin < price)
            {
                canBuy = false;
            }
            else if (type == 2 && Game.instance.dataObject.data.Diamond >= price)
            {
                canBuy = true;
            }
            else if (type == 2 && Game.instance.dataObject.data.Diamond < price)
            {
                canBuy = false;
            }

            return canBuy;
        }

        private void SetCurrency(int type)
        {
            // Type 3 and unknown types leave the sprite unchanged.
            switch (type)
            {
                case 1:
                    currencyBG.spriteName = "gold";
                    break;
                case 2:
                    currencyBG.spriteName = "diamond";
                    break;
                case 3:
                    break;
            }
        }
    }
}

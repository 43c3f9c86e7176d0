/*
 * Details popup for a dynamic shop item, with one layout for heroes and one shared by materials
 * and blueprints. OnEnable hides both layouts each time the page opens. SetDetails stores the item
 * and calls one builder by goods type. The builder fills the texts, computes the price multiplied
 * by purchase count, turns the buy button on or off by affordability, sets the currency icon and
 * shows its layout. Start wires the block area and both buy buttons to the main page service,
 * which can read ShopItem to know what is being bought.
 */
using common;
using config;

using UnityEngine;

namespace View
{
    public class ShopItemDetailsPage : UIViewBase
    {
        #region init the reference of class instance
        /// <summary>
        /// Holds the surviving instance chosen in Awake.
        /// </summary>
        public static ShopItemDetailsPage instance;
        #endregion

        #region the reference of game object
        public UISprite blockArea;
        //hero
        public GameObject heroParent;
        public UISprite heroIcon;
        public UILabel heroName;
        public UILabel skillDescribe1;
        public UILabel skillDescribe2;
        public UILabel heroDescribe;
        public UIButton heroBuyButton;
        public UISprite heroBuyBG;
        public UISprite heroCurrencyBG;
        public UILabel heroPriceLabel;
        //equipment and material
        public GameObject equipmentAndMaterial;
        public UISprite icon;
        public UILabel nameLabel;
        public UILabel attributeDescribe;
        public UILabel describe;
        public UIButton buyButton;
        public UISprite buyBG;
        public UISprite currencyBG;
        public UILabel priceLabel;
        #endregion
        /// <summary>
        /// Last item passed to SetDetails. The builders read buy_num from it, so it must be set
        /// before they run.
        /// </summary>
        private shop_item shopItem;
        public shop_item ShopItem
        {
            get
            {
                return shopItem;
            }
        }

        #region main fuction
        private void Awake()
        {
            // A second copy destroys its own GameObject. The anchor call below still runs because
            // Destroy is deferred.
            if (instance != null && instance != this)
            {
                Destroy(gameObject);
            }
            else
            {
                instance = this;
            }

            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        private void Start()
        {
            InitUI();
        }

        private void OnEnable()
        {
            // Both layouts start hidden. A goods type that SetDetails does not handle leaves them
            // hidden.
            NGUITools.SetActive(heroParent, false);
            NGUITools.SetActive(equipmentAndMaterial, false);
        }
        #endregion

        public override void InitUI()
        {
            // The block area goes to the close-all handler.
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_CloseAll;
            // Both buy buttons share one handler; the item to buy is not passed along with the
            // click.
            UIEventListener.Get(heroBuyButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_BuyDynamicItem;
            UIEventListener.Get(buyButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_BuyDynamicItem;
        }

        public void SetDetails(shop_item shopItem)
        {
            // Logs the item to the Unity console.
            print(shopItem);
            this.shopItem = shopItem;
            switch (this.shopItem.goods_type)
            {
                case (int)ShopType.HERO:
                    HeroCard(Game.instance.configObject.Heros[this.shopItem.goods_id]);
                    break;

                case (int)ShopType.MATERIAL:
                    MaterialCard(Game.instance.configObject.Material[this.shopItem.goods_id]);
                    break;
                
                case (int)ShopType.BLUEPRINT:
                    BlueprintCard(Game.instance.configObject.Equipment[this.shopItem.goods_id]);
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

        /// <summary>
        /// Takes the target sprite as a parameter, so the hero layout and the shared layout can
        /// each get their own currency icon. Type 3 and unknown types leave the sprite unchanged.
        /// </summary>
        private void SetCurrency(int type, UISprite currencyIcon)
        {
            switch (type)
            {
                case 1:
                    currencyIcon.spriteName = "gold";
                    break;
                case 2:
                    currencyIcon.spriteName = "diamond";
                    break;
                case 3:
                    break;
            }
        }

        #region private function

        private void HeroCard(Heros heroConfig)
        {
            heroIcon.spriteName = heroConfig.Icon;
            heroName.text = Localization.Get(heroConfig.Name);
            heroDescribe.text = Localization.Get(heroConfig.HeroDes);

            Skill skill = Game.instance.configObject.Skill[heroConfig.Skill];
            
            // Finds the level entry that matches the owned hero's level, or level 1 if the hero is
            // not owned, and shows its two skill descriptions. If no entry matches, the labels
            // keep their previous text.
            foreach (HerosLevel lvl in Game.instance.configObject.GenedHerosLevel[heroConfig.getID()])
            {
                if (lvl.Level == GetHeroLevel(heroConfig.getID()))
                {
                    skillDescribe1.text = Localization.Get(lvl.SkillDes1);
                    skillDescribe2.text = Localization.Get(lvl.SkillDes2);
                    break;
                }
            }

            // The price is multiplied by purchases so far plus one: a base of 50 gives 50 at
            // buy_num 0 and 100 at buy_num 1. CanBuy below is given this multiplied price.
            int price = heroConfig.Price * (shopItem.buy_num + 1);
            heroPriceLabel.text = price.ToString();

            // When affordable, the button gets the active sprite and stays clickable. Otherwise it
            // gets the other sprite and its collider is turned off, so no buy click reaches the
            // handler.
            if (CanBuy(heroConfig.PriceType, price))
            {
                heroBuyBG.spriteName = "button_bg6";
                heroBuyButton.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                heroBuyBG.spriteName = "button_bg9";
                heroBuyButton.GetComponent<BoxCollider>().enabled = false;
            }

            SetCurrency(heroConfig.PriceType, heroCurrencyBG);

            NGUITools.SetActive(heroParent, true);
        }

        private void MaterialCard(ItemMaterial materialConfig)
        {
            icon.spriteName = materialConfig.Icon;
            nameLabel.text = Localization.Get(materialConfig.Name);
            describe.text = Localization.Get(materialConfig.Des);
            attributeDescribe.text = "你懂的...";
            // Uses the same purchase-count multiplier as the hero price.
            int price = materialConfig.Price * (shopItem.buy_num + 1);
            priceLabel.text = price.ToString();

            if (CanBuy(materialConfig.PriceType, price))
            {
                buyBG.spriteName = "button_bg6";
                buyButton.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                buyBG.spriteName = "button_bg9";
                buyButton.GetComponent<BoxCollider>().enabled = false;
            }

            SetCurrency(materialConfig.PriceType, currencyBG);
            NGUITools.SetActive(equipmentAndMaterial, true);
        }

        private void BlueprintCard(Equipment equipmentConfig)
        {
            icon.spriteName = equipmentConfig.Icon;
            nameLabel.text = Localization.Get(equipmentConfig.Name);
            describe.text = Localization.Get(equipmentConfig.Des);
            attributeDescribe.text = Localization.Get(equipmentConfig.Des);
            attributeDescribe.text = "你懂的...";
            
            // Blueprint price comes from the Forge entry keyed by the equipment's ItemId.
            Forge forgeConfig = Game.instance.configObject.Forge[equipmentConfig.ItemId];
            int price = forgeConfig.Price * (shopItem.buy_num + 1);
            priceLabel.text = price.ToString();

            if (CanBuy(forgeConfig.PriceType, price))
            {
                buyBG.spriteName = "button_bg6";
                buyButton.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                buyBG.spriteName = "button_bg9";
                buyButton.GetComponent<BoxCollider>().enabled = false;
            }

            SetCurrency(forgeConfig.PriceType, currencyBG);
            NGUITools.SetActive(equipmentAndMaterial, true);
        }

        /// <summary>
        /// Linear search of the owned heroes; returns 1 when the hero is not owned.
        /// </summary>
        private int GetHeroLevel(int heroId)
        {
            foreach (var hero in Game.instance.dataObject.data.heros)
            {
                if (hero.ID == heroId)
                {
                    return hero.Level;
                }
            }

            return 1; //default
        }

        #endregion
    }
}

/*
 * Shows a detail popup for one static shop entry: either a chest with its reward list or a gold
 * pack, with its price, a discount marker and the buy button state. A caller passes a
 * shop_statics_info to SetDetails, which stores it and then sets ID. The ID setter picks GoldCard
 * or BoxCard from the goods type in the shop config, and both cards read the stored item's price
 * and discount. OnEnable hides both card roots and all reward slots, so only the card filled next
 * becomes visible. Clicks on the block area, the close button and either buy button are routed to
 * the main page service.
 */
using System.Collections.Generic;
using UnityEngine;
using util;
using config;
using common;

namespace View
{
    public class ShopOtherDetailsPage : UIViewBase
    {
        /// <summary>
        /// Singleton reference assigned in Awake; a second copy of the page destroys its own
        /// GameObject instead of replacing this reference.
        /// </summary>
        public static ShopOtherDetailsPage instance;

        public UIPanel uiPanel;
        public UISprite blockArea;

        #region gold
        public GameObject goldParent;
        public UISprite goldIcon;
        public UILabel goldName;
        public UILabel goldDescribe;
        public UIButton goldBuy;
        public UILabel goldPrice;
        public UISprite goldPriceBG;
        public UISprite goldCurrencyBG;
        public UISprite goldDiscountIcon;
        #endregion gold

        #region box
        public GameObject boxParent;
        public GameObject closeButton;
        public UIPanel itemPanel;
        public UITable itemTable;
        public UISprite boxIcon;
        public UILabel boxName;
        public UIButton boxBuy;
        public UILabel boxPrice;
        public UISprite boxPriceBG;
        public UISprite boxCurrencyBG;
        public List<BoxItem> fixedItems;
        public List<BoxItem> randomItems;
        public UISprite fixedItemBG;
        public UISprite randomItemBG;
        public UISprite boxDiscountIcon;
        #endregion box

        /// <summary>
        /// Item last passed to SetDetails(shop_statics_info). GoldCard and BoxCard read its price
        /// and discount, so it has to be stored before ID is assigned.
        /// </summary>
        private shop_statics_info shopItem;

        public shop_statics_info ShopItem
        {
            get { return shopItem; }
        }
        private int id;

        public int ID
        {
            get { return id; }
            // Assigning ID redraws at once through SetDetails. Assigning it directly, without
            // calling SetDetails(item), makes the cards read whatever shopItem was stored before.
            set
            {
                id = value;
                SetDetails();
            }
        }

        #region egg framework

        private void Awake()
        {
            if (instance != null && instance != this)
            {
                GameObject.Destroy(gameObject);
            }
            else
            {
                instance = this;
            }
            // Anchors the block sprite to the main UI camera; InitUI makes a click on it close all
            // pages.
            this.blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        private void Start()
        {
            InitUI();
        }

        #endregion egg framework

        /// <summary>
        /// Hides both cards and every reward slot each time the page is enabled. BoxCard only
        /// reactivates the slots it fills, so slots left from an earlier chest stay hidden.
        /// </summary>
        private void OnEnable()
        {
            NGUITools.SetActive(goldParent, false);
            NGUITools.SetActive(boxParent, false);
            foreach (var item in fixedItems)
            {
                NGUITools.SetActive(item.gameObject, false);
            }
            foreach (var item in randomItems)
            {
                NGUITools.SetActive(item.gameObject, false);
            }
        }

        public override void InitUI()
        {
            UIEventListener.Get(this.blockArea.gameObject).onClick       = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(closeButton).onClick                     = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(goldBuy.gameObject).onClick              = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_BuyStaticItem;
            UIEventListener.Get(boxBuy.gameObject).onClick               = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_BuyStaticItem;
        }

        /// <summary>
        /// Goods type 1 shows a chest card and 2 a gold card. Type 3 and any other value leave both
        /// cards hidden, as OnEnable left them. Both lookups go through the shop entry's GoodsId
        /// into the Chest or Gold config.
        /// </summary>
        private void SetDetails()
        {
            switch (SingletonObject<Game>.instance.configObject.Shop[id].GoodsType)
            {
                case 1:
                    BoxCard(SingletonObject<Game>.instance.configObject.Chest[SingletonObject<Game>.instance.configObject.Shop[id].GoodsId]);
                    break;
                case 2:
                    GoldCard(SingletonObject<Game>.instance.configObject.Gold[SingletonObject<Game>.instance.configObject.Shop[id].GoodsId]);
                    break;
                case 3:
                    break;
            }
        }

        public void SetDetails(shop_statics_info item)
        {
            // Stored before ID is assigned because the ID setter renders immediately and the card
            // methods read shopItem.
            this.shopItem = item;
            this.ID = shopItem.shop_id;
        }

        /// <summary>
        /// Type 1 is checked against coins and type 2 against diamonds; any other type returns
        /// false. Example: Coin 50 with price 80 and type 1 gives false.
        /// </summary>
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
        /// Type 1 sets the gold sprite and type 2 the diamond sprite; type 3 and unknown types
        /// leave the sprite name unchanged.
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

        private void GoldCard(Gold goldConfig)
        {
            goldIcon.spriteName = goldConfig.Icon;
            goldName.text = Localization.Get(goldConfig.Name);
            goldDescribe.text = Localization.Get(goldConfig.Des);

            // A positive discount field is the price actually shown and checked, and it also turns
            // on the discount marker; otherwise the full price is used. Example: price 100 with
            // discount 80 shows 80 and the marker, while discount 0 shows 100.
            int tempPrice = 0;
            bool isDiscount = false;
            if (shopItem.discount > 0)
            {
                tempPrice = shopItem.discount;
                isDiscount = true;
            }
            else
            {
                tempPrice = shopItem.price;
            }

            goldPrice.text = tempPrice.ToString();
            NGUITools.SetActive(goldDiscountIcon.gameObject, isDiscount);

            // Affordability picks one of two background sprites and enables or disables the buy
            // button's collider, so an unaffordable item cannot be clicked.
            if (CanBuy(goldConfig.PriceType, tempPrice))
            {
                goldPriceBG.spriteName = "button_bg6";
                goldBuy.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                goldPriceBG.spriteName = "button_bg9";
                goldBuy.GetComponent<BoxCollider>().enabled = false;
            }

            SetCurrency(goldConfig.PriceType, goldCurrencyBG);
            // The card root is activated only after all its fields are filled.
            NGUITools.SetActive(goldParent, true);
        }

        private void BoxCard(Chest chestConfig)
        {
            int fixedIndex = 0;
            int randomIndex = 0;
            // Walks the chest's reward pool in order. Entries whose rate is exactly 10000 fill the
            // next fixed slot and all others fill the next random slot, so the pool may hold no
            // more entries of either kind than there are slots.
            foreach (var item in SingletonObject<Game>.instance.configObject.RewardPool[chestConfig.RewardPool].Reward)
            {
                if (item.rate == 10000)
                {
                    fixedItems[fixedIndex].SetInfo(item);
                    NGUITools.SetActive(fixedItems[fixedIndex].gameObject, true);
                    fixedIndex++;
                }
                else
                {
                    randomItems[randomIndex].SetInfo(item);
                    NGUITools.SetActive(randomItems[randomIndex].gameObject, true);
                    randomIndex++;
                }
            }
            // Each background is set to height 260 when it holds more than two items, and 135
            // otherwise. Example: three fixed rewards and two random ones give 260 and 135.
            if (fixedIndex > 2)
            {
                this.fixedItemBG.height = 260;
            }
            else
            {
                this.fixedItemBG.height = 135;
            }
            if (randomIndex > 2)
            {
                this.randomItemBG.height = 260;
            }
            else
            {
                this.randomItemBG.height = 135;
            }

            boxIcon.spriteName = chestConfig.icon;
            boxName.text = Localization.Get(chestConfig.Name);

            // Applies the same price, discount and affordability rules as GoldCard to the box
            // widgets.
            int tempPrice = 0;
            bool isDiscount = false;
            if (shopItem.discount > 0)
            {
                tempPrice = shopItem.discount;
                isDiscount = true;
            }
            else
            {
                tempPrice = shopItem.price;
            }

            boxPrice.text = tempPrice.ToString();
            NGUITools.SetActive(boxDiscountIcon.gameObject, isDiscount);

            if (CanBuy(chestConfig.PriceType, tempPrice))
            {
                boxPriceBG.spriteName = "button_bg6";
                boxBuy.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                boxPriceBG.spriteName = "button_bg9";
                boxBuy.GetComponent<BoxCollider>().enabled = false;
            }

            SetCurrency(chestConfig.PriceType, boxCurrencyBG);
            NGUITools.SetActive(boxParent, true);
        }

        private void ResetTable()
        {
            // Scrolls the reward list back to the top by zeroing the clip offset's y and the panel
            // position, then forces the table to lay out its children again.
            Vector2 tempCO = itemPanel.clipOffset;
            tempCO.y                          = 0f;
            itemPanel.clipOffset              = tempCO;
            itemPanel.transform.localPosition = Vector3.zero;
            itemTable.repositionNow           = true;
            itemTable.Reposition();
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            // Puts the reward list panel one depth above the page panel and passes that depth to
            // UIManager.SetDepth before the base enter animation starts.
            int tempDepth      = uiPanel.depth + 1;
            itemPanel.depth    = tempDepth;
            UIManager.SetDepth(tempDepth);
            base.EnterAnimation(onComplete);
        }
    }
}

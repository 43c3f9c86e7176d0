/*
 * Fills the shop section of the home screen with three groups of buttons. Dynamic items come from
 * the player's shop data, static chest and gold items from the player's shop_statics list, and
 * currency packs from the shop config. Each button's UITouchComponent gets the home menu's
 * horizontal scroll view and this page's vertical scroll view, the same pair that Awake gives the
 * slide area. InitUI runs from Start, and the public SetDynamicItem overloads let other code
 * redraw dynamic slots later. LateUpdate keeps a countdown label showing the shop refresh time.
 */
using System.Collections.Generic;
using UnityEngine;
using util;
using slg_message;
using common;
using config;

namespace View
{
    public class ShopPage : UIViewBase
    {
        public static ShopPage instance;

        public UIPanel shopInfoPanel;
        public UITouchComponent slideArea;
        public UILabel countdownLabel;

        public List<ShopDynamicItemButton> dynamicItemList;
        public List<ShopBoxButton> boxButtonList;
        public List<ShopDiamondButton> diamondButtonList;
        public List<ShopGoldButton> goldButtonList;

        private UIScrollView shopInfoScrollView;
        /// <summary>
        /// Seconds of frame time accumulated in LateUpdate.
        /// </summary>
        private float markTime;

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

            // HomePage.instance must already be assigned when this Awake runs, since its menu
            // scroll view is read here.
            shopInfoScrollView                = shopInfoPanel.GetComponent<UIScrollView>();
            slideArea.horizontalScrollView    = HomePage.instance.menuInfoScrollView;
            slideArea.verticalScrollView      = shopInfoScrollView;
        }

        private void Start()
        {
            InitUI();
        }

        #endregion egg framework

        public override void InitUI()
        {
            SetDynamicItem();
            SetStaticItem();

            int index = 0;
            // Only goods type 3 entries are used here. They fill diamondButtonList one slot per
            // entry, in the enumeration order of the shop config's values, and each button's ID
            // setter renders it from the config.
            foreach (var item in SingletonObject<Game>.instance.configObject.Shop.Values)
            {
                switch (item.GoodsType)
                {
                    #region currency box
                    case 3:
                        diamondButtonList[index].ID           = item.ShopId;
                        UITouchComponent tc                   = diamondButtonList[index].GetComponent<UITouchComponent>();
                        tc.horizontalScrollView               = HomePage.instance.menuInfoScrollView;
                        tc.verticalScrollView                 = shopInfoScrollView;
                        index++;
                        break;
                    #endregion currency box
                }
            }
        }

        public void SetDynamicItem(common.shop_item item)
        {
            // The slot index is shop_id minus one, so shop_id 1 goes to slot 0; shop_id must lie
            // between 1 and the number of slots.
            dynamicItemList[item.shop_id - 1].SetDynamicItem(item);
        }
        /// <summary>
        /// Redraws every dynamic slot whose goods type and id match, using the item that slot
        /// already holds. A slot holds none until the shop section is first shown (InitUI runs in Start).
        /// </summary>
        public void SetDynamicItem(GoodsType type, int id)
        {
            foreach (var item in dynamicItemList)
            {
                // The loop does not stop at the first match, so every slot that holds the same
                // goods is redrawn.
                if (item.ShopItem != null && item.ShopItem.goods_id == id && item.ShopItem.goods_type == (int)type)
                {
                    SetDynamicItem(item.ShopItem);
                }
            }
        }

        public void SetDynamicItem()
        {
            // Fills one slot for each item in the player's shop data, placed by its shop_id.
            foreach (var item in SingletonObject<Game>.instance.dataObject.data.shopItems)
            {
                SetDynamicItem(item);
                UITouchComponent tc                   = dynamicItemList[item.shop_id - 1].GetComponent<UITouchComponent>();
                tc.horizontalScrollView               = HomePage.instance.menuInfoScrollView;
                tc.verticalScrollView                 = shopInfoScrollView;
            }
        }

        public void SetStaticItem()
        {
            int boxIndex = 0;
            int goldIndex = 0;
            // Sorting by shop_id first makes each type's buttons fill in ascending id order.
            // Example: ids 5 (chest), 2 (gold) and 3 (chest) give gold slot 0 = 2, box slot 0 = 3
            // and box slot 1 = 5. Goods types other than 1 and 2 are skipped.
            var tempList = StaticItemSort(SingletonObject<Game>.instance.dataObject.data.shop_statics);
            foreach (var data in tempList)
            {
                switch (data.goods_type)
                {
                    case 1:
                        boxButtonList[boxIndex].SetStaticItem(data);
                        UITouchComponent boxTc                = boxButtonList[boxIndex].GetComponent<UITouchComponent>();
                        boxTc.horizontalScrollView            = HomePage.instance.menuInfoScrollView;
                        boxTc.verticalScrollView              = shopInfoScrollView;
                        boxIndex++;
                        break;
                    case 2:
                        goldButtonList[goldIndex].SetStaticItem(data);
                        UITouchComponent goldTc               = goldButtonList[goldIndex].GetComponent<UITouchComponent>();
                        goldTc.horizontalScrollView           = HomePage.instance.menuInfoScrollView;
                        goldTc.verticalScrollView             = shopInfoScrollView;
                        goldIndex++;
                        break;
                }
            }
        }

        private void LateUpdate()
        {
            markTime += Time.deltaTime;
            // Once at least one second of frame time has accumulated, the label is refreshed from
            // ShopRefreshTime using the HOUR display type.
            if (markTime >= 1f)
            {
                countdownLabel.text = TimestampUtils.GetFormatTime(SingletonObject<Game>.instance.dataObject.ShopRefreshTime, TimestampUtils.ShowTimeType.HOUR);
            }
        }

        private List<shop_statics_info> StaticItemSort(List<shop_statics_info> shop_statics)
        {
            // shopStatics is the same list object that was passed in, so the sort reorders the
            // player's shop_statics data in place and returns it.
            List<shop_statics_info> shopStatics = shop_statics;

            int number = shopStatics.Count;
            // Bubble sort in ascending shop_id order. Equal ids keep their order, and lists of
            // zero or one element pass through unchanged. Example: ids [3, 1, 2] become [1, 3, 2]
            // and then [1, 2, 3] during the first pass.
            for (int i = 0; i < number - 1; ++i)
            {
                for (int j = 0; j < (number - 1 - i); ++j)
                {
                    if (shopStatics[j].shop_id > shopStatics[j + 1].shop_id)
                    {
                        shop_statics_info temp = shopStatics[j];
                        shopStatics[j]         = shopStatics[j + 1];
                        shopStatics[j + 1]     = temp;
                    }
                }
            }
            return shopStatics;
        }
    }
}

/*
 * Lists the player's badges in a scrollable table and reuses row objects through a pool. Whenever
 * the page is enabled, or ResetList is called, the rows are cleared back into the pool. One row is
 * then taken or created for each owned, visible medal, and the scroll position is reset to the
 * top. ClearList has to run before SetList, because SetList only adds rows to mList and never
 * removes the old ones.
 */
using UnityEngine;
using System.Collections.Generic;

namespace View
{
    public class BadgePage : UIViewBase
    {
        public static BadgePage instance;

        public UIPanel uiPanel;
        public UIPanel itemPanel;
        public UITable itemTable;
        public GameObject closeButton;
        public UISprite blockArea;

        UIScrollView itemScrollView;

        private List<BadgeItem> mList = new List<BadgeItem>();
        private List<BadgeItem> mUnused = new List<BadgeItem>();

        private List<int> badgeIds;

        private BadgeItem badgeItem;

        public BadgeItem ChooseBadgeItem
        {
            get { return badgeItem; }
            set { badgeItem = value; }
        }

        void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(gameObject);
            }
            else
            {
                instance = this;
            }

            blockArea.SetAnchor(UICamera.mainCamera.transform);
            itemScrollView = itemPanel.GetComponent<UIScrollView>();
        }

        void OnEnable()
        {
            ClearList();
            SetList();
            ResetTable();
        }

        // Use this for initialization
        void Start()
        {
            InitUI();
        }

        public override void InitUI()
        {
            UIEventListener.Get(blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(closeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            // The item panel is placed one depth above the page panel so that the list draws over
            // the page. That depth is passed to UIManager before the base enter animation runs.
            int p = uiPanel.depth + 1;
            itemPanel.depth = p;
            UIManager.SetDepth(p);
            base.EnterAnimation(onComplete);
        }

        private void SetList()
        {
            badgeIds = util.SingletonObject<Game>.instance.dataObject.data.medals;
            if (badgeIds.Count > 0)
            {
                foreach (int id in badgeIds)
                {
                    // Ids of 0 are skipped, and so are medals whose config entry marks them as not
                    // visible.
                    if (id != 0)
                    {
                        config.Medal medal = util.SingletonObject<Game>.instance.configObject.Medal[id];
                        if (medal.Visible == false)
                            continue;

                        // 创建一个，塞id
						BadgeItem item = CreateItem(id);
						// Zero-padding to ten digits makes name order match numeric order. For
						// example, 42 becomes 0000000042 and sorts before 0000000100.
						item.gameObject.name = id.ToString("D10");
                    }
                }
            }
        }

        private BadgeItem CreateItem(int badgeId)
        {
            // Reuse takes the last pooled row, refills it and reactivates it. A new BadgeItem
            // prefab is instantiated under the table only when the pool is empty.
            if (mUnused.Count > 0)
            {
                BadgeItem item = mUnused[mUnused.Count - 1];
                mUnused.RemoveAt(mUnused.Count - 1);

                item.SetItem(badgeId);
                NGUITools.SetActive(item.gameObject, true);
                mList.Add(item);
                return item;
            }
            
            GameObject obj = ViewUtils.CreateUIPrefab("BadgeItem", itemTable.transform);
            BadgeItem badgeItem = obj.GetComponent<BadgeItem>();
            badgeItem.SetItem(badgeId);
            mList.Add(badgeItem);
            return badgeItem;
        }

        private void ClearList()
        {   
            // All table children are hidden and every active row moves into the pool. Rows are
            // never destroyed, so the pool keeps every row ever created.
            NGUITools.SetActiveChildren(itemTable.gameObject, false);
            if (mList.Count > 0)
            {
                mUnused.AddRange(mList);
                mList.Clear();
            }

        }

		private void ResetTable()
		{	
			// Zeroing the clip offset's y and the panel's position scrolls the list back to the
			// top. The table is then repositioned at once rather than waiting for a later update.
			Vector2 pos = itemPanel.clipOffset;
			pos.y = 0f;
			itemPanel.clipOffset = pos;
			itemPanel.transform.localPosition = Vector3.zero;
			
			itemTable.repositionNow = true;
			itemTable.Reposition();
		}

        public void ResetList()
        {
            ClearList();
            SetList();
            ResetTable();
        }
    }

}

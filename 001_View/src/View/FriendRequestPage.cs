/*
 * Popup listing pending friend requests. Each time it is enabled, it moves the current rows to a
 * spare list, builds one FriendRequestItem per entry of SocialityPage.FriendRequests (reusing
 * spares before creating prefabs), and scrolls back to the top. ResetList runs the same three
 * steps on demand. The block area and the close button both close everything through the main page
 * service.
 */
using System.Collections.Generic;
using UnityEngine;
using slg_message;
using util;

namespace View
{
    public class FriendRequestPage : UIViewBase
    {
        /// <summary>
        /// The single live instance; Awake destroys the game object of any second page.
        /// </summary>
        public static FriendRequestPage instance;

        public UIPanel uiPanel;
        public UIPanel itemPanel;
        public UITable itemTable;

        public GameObject closeButton;

        public UISprite blockArea;
        private UIScrollView itemScrollView;

        private List<friend_info> friendRequests;

        /// <summary>
        /// mList holds the rows in use; mUnused holds hidden rows waiting for reuse.
        /// </summary>
        private List<FriendRequestItem> mList = new List<FriendRequestItem>();
        private List<FriendRequestItem> mUnused = new List<FriendRequestItem>();

        #region override

        void Awake()
        {
            if (instance != null && instance != this)
            {
                GameObject.Destroy(gameObject);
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

        void Start()
        {
            InitUI();
        }
        #endregion

        public override void InitUI()
        {
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(closeButton).onClick = Game.instance.mainPageService.ButtonOnClick_CloseAll;
           
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            // Puts the item panel one depth above the page panel, e.g. 5 gives 6, so the clipped
            // list draws over the page.
            int depth = this.uiPanel.depth + 1;
            this.itemPanel.depth = depth;
            UIManager.SetDepth(depth);
            base.EnterAnimation(onComplete);
        }

        private void SetList()
        {
            friendRequests = SocialityPage.instance.FriendRequests;
            if (friendRequests.Count > 0)
            {
                foreach (var item in friendRequests)
                {
                    CreateItem(item);
                }
            }
        }

        private FriendRequestItem CreateItem(friend_info friendItem)
        {

            // Takes from the end of the spare list. A reused row gets its data before activation,
            // so its OnEnable reset runs after SetInfo.
            if (mUnused.Count > 0)
            {
                FriendRequestItem item = mUnused[mUnused.Count - 1];
                mUnused.RemoveAt(mUnused.Count - 1);
                item.SetInfo(friendItem);
                NGUITools.SetActive(item.gameObject, true);
                mList.Add(item);
                return item;
            }

            // New rows are created under the table and listed as in use.
            GameObject go = ViewUtils.CreateUIPrefab("FriendRequestItem", itemTable.transform);

            FriendRequestItem mItem = go.GetComponent<FriendRequestItem>();
            mItem.SetInfo(friendItem);
            mList.Add(mItem);

            return mItem;
        }

        private void ClearList()
        {
            // Hides every child of the table, then moves all in-use rows to the spare list.
            NGUITools.SetActiveChildren(itemTable.gameObject, false);

            if (mList.Count > 0)
            {
                mUnused.AddRange(mList);
                mList.Clear();
            }
        }

        private void ResetTable()
        {
            // Zeroing the clip offset's y and the panel position puts the scroll view back at its
            // top before the table is repositioned.
            Vector2 offset = itemPanel.clipOffset;
            offset.y = 0f;
            itemPanel.clipOffset = offset;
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

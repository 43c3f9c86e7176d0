/*
 * Confirmation dialog for removing a friend: tapping the block area or cancel closes it, and the
 * delete button goes to the main page service's delete handler. Unlike the sibling pages, InitUI
 * runs from Awake, so the handlers are wired as soon as the object is created.
 */
using UnityEngine;
using common;
using config;
using util;
using View;

namespace View {
    public class DeleteFriendsPage : UIViewBase {

        public static DeleteFriendsPage instance = null;

        public UISprite blockArea;
        public UIButton deleteFriendButton;
        public UIButton cancelButton;

        /// <summary>
        /// Friend id set by the caller before the dialog is used; this class only stores it.
        /// </summary>
        private long friendId;
        public long FriendId {
            get { return friendId; }
            set { friendId = value; }
        }

        private void Awake() {
            if (instance != null && instance != this) {
                GameObject.Destroy(gameObject);
            } else {
                instance = this;
            }

            blockArea.SetAnchor(UICamera.mainCamera.transform);

            InitUI();
        }

        public override void InitUI() {
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(cancelButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(deleteFriendButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_DeleteFriendButton;
        }
    }
}

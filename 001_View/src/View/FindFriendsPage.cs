/*
 * Friend search dialog that trims the typed query and classifies it as either a numeric id or a
 * name. The search itself is handed to the main page service, and the classification is exposed
 * through the IsQueryContentStr/No and QueryContentStr/No properties. ShowFriend fills in the
 * found player and SendSuccess reports a sent request. OnEnable clears the input, prompt and
 * result and shows the send button again, so each opening starts empty.
 */
using util;
using common;
using UnityEngine;

namespace View {
    public class FindFriendsPage : UIViewBase {

        public static FindFriendsPage instance = null;

        public UISprite blockArea;
        public UIInput queryContent;
        public UILabel prompt;
        public UIButton queryButton;
        public GameObject friendInfoParent;
        public UISprite icon;
        public UILabel nickname;
        public UILabel cup;
        public UIButton sendButton;

        private long friendId;
        public long FriendId {
            get { return friendId; }
        }

        #region 区分输入框的输入内容是名字还是ID编号
        /// <summary>
        /// At most one of the two query strings is non-null after a query; both are reset at the
        /// start of QueryButton.
        /// </summary>
        private string queryContentStr;
        public bool IsQueryContentStr {
            get { return !string.IsNullOrEmpty(queryContentStr); }
        }
        public string QueryContentStr {
            get { return queryContentStr; }
        }

        private string queryContentNo;
        public bool IsQueryContentNo {
            get { return !string.IsNullOrEmpty(queryContentNo); }
        }
        public string QueryContentNo{
            get { return queryContentNo; }
        }
        #endregion

        private void Awake() {
            if (instance != null && instance != this) {
                GameObject.Destroy(gameObject);
            }
            else {
                instance = this;
            }

            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        private void Start() {
            InitUI();
        }

        private void OnEnable() {
            queryContent.value = string.Empty;
            prompt.text = string.Empty;
            NGUITools.SetActive(friendInfoParent, false);
            NGUITools.SetActive(sendButton.gameObject, true);
        }

        public override void InitUI() {
            #region 关闭页面
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_CloseAll;
            #endregion

            #region 查询
            UIEventListener.Get(queryButton.gameObject).onClick = QueryButton;
            #endregion

            #region 发送好友请求
            UIEventListener.Get(sendButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_SendFriendRequestButton;
            #endregion

            queryContent.label.maxLineCount = 1;
        }
        
        /// <summary>
        /// 查询好友
        /// </summary>
        private void QueryButton(GameObject obj) {
            // Cleared first so a previous query's classification does not linger when the new one
            // takes the other branch.
            queryContentStr = null;
            queryContentNo = null;
            int strId = 0;
            string content = queryContent.value.Trim();

            if (string.IsNullOrEmpty(content)) {    // 输入框的内容为空
                // Empty or whitespace-only input shows a prompt, shakes the field and does not
                // call the service.
                prompt.text = Localization.Get("FriendSearch_100002");
                ObjectShakeController.instance.SetShake(queryContent.transform, 0.5f, 20);
            }
            else {
                // Example: "12345" is stored as an id; "abc" or a number too large for int, such
                // as "99999999999", is stored as a name; " 42 " is trimmed to "42" first.
                if (int.TryParse(content, out strId)) {
                    queryContentNo = content;
                }
                else {
                    queryContentStr = content;
                }

                Game.instance.mainPageService.ButtonOnClick_QueryButton(obj);
            }
        }

        public void ShowFriend(long id, string iconName, string nickname, int cup) {
            // Stores the id that FriendId exposes and reveals the result panel.
            friendId = id;
            icon.spriteName = iconName;
            this.nickname.text = nickname;
            this.cup.text = cup.ToString();
            NGUITools.SetActive(friendInfoParent, true);
        }

        public void SendSuccess() {
            prompt.text = string.Empty;
            PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100016"), UnityEngine.Color.white);
            // Hiding the send button stops a repeat request from this result; OnEnable shows it
            // again.
            NGUITools.SetActive(sendButton.gameObject, false);
        }
    }
}

/*
 * Runs the social tab: a recycled friend list with an online count and per-friend state, a
 * one-to-one friend chat panel, a world chat input and log, and the friend-request indicator.
 * Friend data comes from the shared data object through the Friends and FriendRequests properties,
 * and UIWrapContent calls InitializeItem to bind list rows to it. Sending world chat stores the
 * stripped text in worldChatContent before the main page service is called. WorldChatSendSuccess
 * later echoes that stored text into the log and clears the input. Awake also routes the chat
 * logger's events into the logOutput label.
 */
using System.Collections.Generic;
using UnityEngine;
using slg_message;
using util;

namespace View
{
    public class SocialityPage : UIViewBase
    {
        public static SocialityPage instance;

        #region friend

        public FriendChat friendChat;
        public UIButton findFriendsButton;
        public UIButton friendRequestButton;
        public UISprite friendPromptIcon;
        public GameObject friendRequestEffect;

        public GameObject friendsParent;
        public UIPanel friendListPanel;
        public UIWrapContent friendList;
        public UILabel onlineNumberLabel;

        private UIScrollView friendListScrollView;
        private int onlineNumber;

        #endregion friend

        #region chat

        /// <summary>
        /// Maximum byte length of the chat input. Start multiplies the inspector value by three
        /// once, and a value of zero or less turns the limit off in LateUpdate.
        /// </summary>
        public int textNumber;

        public GameObject inputParent;
        public UIInput chatInput;
        public UIButton chatSendButton;
        public UITextList textList;

        private string worldChatContent;
        public string WorldChatContent { get { return worldChatContent; } }

        #endregion chat

        public UILabel logOutput;

        public List<friend_info> Friends { get { return SingletonObject<Game>.instance.dataObject.Friends; } }
        public List<friend_info> FriendRequests { get { return SingletonObject<Game>.instance.dataObject.FriendRequests; } }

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
            
            // Each chat logger event replaces the log label's text with the latest message.
            chat.Logger.LogEvent += LogOutput;

            friendList.onInitializeItem = InitializeItem;
            friendListScrollView        = friendListPanel.GetComponent<UIScrollView>();
        }

        private void Start()
        {
            InitUI();
            textNumber *= 3;
        }

        private void LateUpdate()
        {
            // The input is measured in bytes under Encoding.Default, not in characters. While it
            // is over the limit, one trailing character is removed per frame, so a long paste
            // shrinks over several frames.
            byte[] array = System.Text.Encoding.Default.GetBytes(chatInput.value);
            if (textNumber > 0 && array.Length > textNumber)
            {
                chatInput.value = chatInput.value.Substring(0, chatInput.value.Length - 1);
            }
        }

        #endregion egg framework

        public override void InitUI()
        {
            chatInput.label.maxLineCount                   = 1;
            UIEventListener.Get(findFriendsButton.gameObject).onClick    = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_FindFriendsButton;
            UIEventListener.Get(friendRequestButton.gameObject).onClick  = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_FriendRequestButton;
            UIEventListener.Get(chatSendButton.gameObject).onClick       = ButtonOnClick_SendButton;
            SetOnlineNumber();
            SetFriendRequestEffect();
        }

        #region log

        public void LogOutput(string str) { logOutput.text = str; }

        #endregion log

        #region friend

        private void InitializeItem(GameObject go, int wrapIndex, int realIndex)
        {
            // UIWrapContent gives rows real indices of zero or below as the list scrolls, so
            // -realIndex is the friend index and minIndex is set to -(count - 1). Example: with 5
            // friends minIndex is -4, realIndex -2 shows Friends[2], and realIndex -5 is hidden.
            // With no friends, every row is hidden.
            int friendCount = Friends.Count;
            friendList.minIndex = -(friendCount - 1);
            FriendItem itemButton = go.GetComponent<FriendItem>();

            if (-realIndex < friendCount)
            {
                itemButton.SetInfo(Friends[-realIndex]);
                NGUITools.SetActive(go, true);
            }
            else
            {
                NGUITools.SetActive(go, false);
            }

            // The touch component is added only the first time a row object is initialized;
            // recycled rows keep that first wiring.
            UITouchComponent tc = itemButton.stateBg.GetComponent<UITouchComponent>();
            if (tc == null)
            {
                tc = itemButton.stateBg.gameObject.AddComponent<UITouchComponent>();
                tc.horizontalScrollView = HomePage.instance.menuInfoScrollView;
                tc.verticalScrollView = friendListScrollView;
            }
        }

        public void SortBasedOnScrollMovement()
        {
            // Scrolls back to the top and zeroes the panel offset before re-laying rows, so row
            // indices restart from the first friend; the online count is then recomputed.
            friendListScrollView.ResetPosition();
            friendListPanel.transform.localPosition = Vector3.zero;
            friendListPanel.clipOffset = Vector2.zero;
            friendList.SortBasedOnScrollMovement();
            SetOnlineNumber();
        }

        public void SetFriendChat(long friendId, string nickname, string iconName, List<friend_chat_push> msgs, friend_online_status state)
        {
            friendChat.SetInfo(friendId, nickname, iconName, msgs, state);
        }

        public void ShowFriendChat()
        {
            // Showing the chat hides the friend list and sets IsShow; CloseFriendChat reverses
            // both steps.
            NGUITools.SetActive(friendsParent, false);
            friendChat.IsShow = true;
            NGUITools.SetActive(friendChat.gameObject, true);
        }

        public void CloseFriendChat()
        {
            NGUITools.SetActive(friendsParent, true);
            friendChat.IsShow = false;
            NGUITools.SetActive(friendChat.gameObject, false);
        }

        #endregion friend

        #region world chat

        private void ButtonOnClick_SendButton(GameObject obj)
        {
            // Cleared first so a rejected empty message leaves no stale text for readers of
            // WorldChatContent.
            worldChatContent = null;
            // NGUI markup symbols are stripped before the emptiness check, so input made only of
            // markup counts as empty and triggers the prompt and the input shake.
            string content   = NGUIText.StripSymbols(chatInput.value);
            if (string.IsNullOrEmpty(content))
            {
                PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100018"), Color.green, 1f);
                ObjectShakeController.instance.SetShake(inputParent.transform, 0.5f, 20f);
            }
            else
            {
                // Stored before the service call, which receives the clicked object;
                // WorldChatSendSuccess later echoes this stored text.
                worldChatContent = content;
                SingletonObject<Game>.instance.mainPageService.ButtonOnClick_GlobalChatSendButton(obj);
            }
        }

        public void SetWorldChat(string nickname, string content)
        {
            if (textList != null)
            {
                // Each message takes three lines: a blank spacer, the colored nickname and the
                // indented content. WorldChatSendSuccess uses the same layout with another color
                // and the player's own nickname.
                textList.Add(string.Empty);
                textList.Add("[ffda77]" + nickname + "：[-]");
                textList.Add("      " + content);
            }
        }

        public void WorldChatSendSuccess()
        {
            textList.Add(string.Empty);
            textList.Add("[77f7ff]" + SingletonObject<Game>.instance.dataObject.data.nick_name + "：[-]");
            textList.Add("      " + worldChatContent);
            InputSelected();
        }

        private void InputSelected()
        {
            chatInput.value = string.Empty;
        }

        #endregion world chat

        public void UpdateFriendState(long uid, friend_online_status state)
        {
            // The open chat panel is updated if it belongs to this friend. Among list rows,
            // GetComponentsInChildren returns only active ones and only the first match is
            // updated; the online count is recomputed afterwards.
            if (friendChat.FriendId == uid)
            {
                friendChat.UpdateState(state);
            }

            foreach (var item in friendList.GetComponentsInChildren<FriendItem>())
            {
                if (item.FriendId == uid)
                {
                    item.UpdateState(state);
                    break;
                }
            }

            SetOnlineNumber();
        }

        private void SetOnlineNumber()
        {
            onlineNumber = 0;
            int totalNumber = 0;
            foreach (var item in Friends)
            {
                // Friends with either the online or the challenge status count as online. Example:
                // one online, one in a challenge and one offline gives "2/3".
                if (item.status == friend_online_status.ONLINE_STATUS || item.status == friend_online_status.CHALLENGE_STATUS)
                {
                    onlineNumber += 1;
                }
                totalNumber += 1;
            }
            onlineNumberLabel.text = onlineNumber + "/" + totalNumber;
        }

        public void SetFriendOfflineMsgState(long uid, bool has)
        {
            foreach (var item in friendList.GetComponentsInChildren<FriendItem>())
            {
                if (item.FriendId == uid)
                {
                    item.SetOfflineMsg(has);
                    break;
                }
            }
        }

        public void SetFriendRequestEffect()
        {
            // The request effect and the prompt icon follow the same FRIEND prompt flag.
            NGUITools.SetActive(friendRequestEffect, SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.FRIEND));
            NGUITools.SetActive(friendPromptIcon.gameObject, SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.FRIEND));
        }
    }
}

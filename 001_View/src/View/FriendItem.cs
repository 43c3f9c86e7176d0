/*
 * One row of the friend list. SetInfo fills the avatar, name and trophy label from a friend_info,
 * keeps the friend's id and offline message list, and sets the chat and state sprites. The chat
 * button and the online-challenge branch pass that same list object to
 * SocialityPage.SetFriendChat. Because a list is passed by reference, clearing it there also
 * empties this row's list. SetOfflineMsg(bool) is public so the badge can be reset from outside.
 */
using System.Collections.Generic;
using UnityEngine;
using slg_message;
using util;

namespace View
{
    public class FriendItem : MonoBehaviour
    {
        public UISprite icon;
        public UILabel nickName;
        public UILabel cup;

        public UIButton chatButton;
        public UISprite chatBG;
        public UIButton showBattleButton;
        public UIButton battleButton;
        public UISprite battleBG;
        public UIButton deleteButton;
        public UISprite stateBg;

        private friend_online_status friendState;

        private long friendId;
        private string showId;
        private bool hasOfflineMsg;

        /// <summary>
        /// Same sprite names as FriendChat: bg41 and bg42 are the plain and highlighted
        /// backgrounds, bg50 and bg51 the online and offline states.
        /// </summary>
        private string stateBg1 = "bg41";
        private string stateBg2 = "bg42";
        private string stateBg3 = "bg50";
        private string stateBg4 = "bg51";

        /// <summary>
        /// Replaced in UpdateChatState by the list taken from friend_info; the entries are not
        /// copied.
        /// </summary>
        private List<friend_chat_push> msgs = new List<friend_chat_push>();
        public List<friend_chat_push> OfflineMsg
        {
            get { return msgs; }
        }

        public long FriendId
        {
            get { return friendId; }
        }
        #region override

        void Start()
        {
            UIEventListener.Get(chatButton.gameObject).onClick = ButtonOnClick_FriendChatButton;
            UIEventListener.Get(showBattleButton.gameObject).onClick = ButtonOnClick_ShowBattle;
            UIEventListener.Get(battleButton.gameObject).onClick = ButtonOnClick_FriendChallengeButton;
            // Delete and player-info clicks go straight to main page service handlers, which
            // receive the clicked object.
            UIEventListener.Get(deleteButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_DeleteFriendPage;
            UIEventListener.Get(stateBg.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_OtherPlayerInfoButton;

        }
        #endregion

        public void SetInfo(friend_info friendData)
        {
            // The avatar number indexes the Medal config to pick the icon sprite.
            icon.spriteName = Game.instance.configObject.Medal[friendData.avatar].Icon;
            nickName.text = friendData.name;
            cup.text = friendData.cup.ToString();

            friendId = friendData.player_id;
            showId = friendData.show_id;
            UpdateChatState(friendData.msgs);
            UpdateState(friendData.status);
           
        }
        
        private void ButtonOnClick_FriendChatButton(GameObject obj)
        {
            SocialityPage.instance.SetFriendChat(friendId, nickName.text, icon.spriteName, msgs, friendState);
            SocialityPage.instance.ShowFriendChat();
        }

        /// <summary>
        /// For an online friend, the chat is set up with this friend first and then the challenge
        /// is sent. Offline shows a red prompt, and challenge state accepts the challenge.
        /// </summary>
        private void ButtonOnClick_FriendChallengeButton(GameObject obj)
        {
            switch (friendState)
            {
                case friend_online_status.ONLINE_STATUS:
                    SocialityPage.instance.SetFriendChat(friendId, nickName.text, icon.spriteName, msgs, friendState);
                    Game.instance.mainPageService.ButtonOnClick_FriendChallengeButton(obj);
                    break;
                case friend_online_status.OFFLINE_STATUS:
                    PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100017"), Color.red, 1);
                    break;
                case friend_online_status.CHALLENGE_STATUS:
                    Game.instance.mainPageService.ButtonOnClick_AcceptChallengeButton(obj);
                    break;
            }
        }

        /// <summary>
        /// Unlike FriendChat, challenge state here also sets the online state sprite.
        /// </summary>
        public void UpdateState(friend_online_status state)
        {
            friendState = state;
            switch (friendState)
            {
                case friend_online_status.ONLINE_STATUS:
                    stateBg.spriteName = stateBg3;
                    battleBG.spriteName = stateBg1;
                    break;
                case friend_online_status.OFFLINE_STATUS:
                    stateBg.spriteName = stateBg4;
                    battleBG.spriteName = stateBg1;
                    break;
                case friend_online_status.CHALLENGE_STATUS:
                    stateBg.spriteName = stateBg3;
                    battleBG.spriteName = stateBg2;
                    break;
            }
        }

        /// <summary>
        /// A null list would throw on Count; a non-empty one lights the chat badge.
        /// </summary>
        private void UpdateChatState(List<friend_chat_push> msgs)
        {
            this.msgs = msgs;
            if (this.msgs.Count > 0)
            {
                SetOfflineMsg(true);
            }
            else
            {
                SetOfflineMsg(false);
            }
        }

        /// <summary>
        /// bg42 marks unread offline messages; bg41 means there are none.
        /// </summary>
        public void SetOfflineMsg(bool has)
        {
            if (has)
            {
                chatBG.spriteName = stateBg2;
            }
            else
            {
                chatBG.spriteName = stateBg1;
            }
        }

        /// <summary>
        /// Only shows a white prompt text.
        /// </summary>
        private void ButtonOnClick_ShowBattle(GameObject obj)
        {
            PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100019"), Color.white, 0);
        }
    }
}

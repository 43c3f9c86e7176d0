/*
 * Shows a one-to-one chat with a friend. SetInfo stores the friend, replays the friend row's
 * stored offline messages through the game's chat message service, and applies the friend's online
 * state. After that, the input, voice and challenge buttons hand their work to that service or to
 * the main page service. Message bubbles are taken from the chat pool under chatTable by the
 * Create methods, and NewMessage registers each bubble's tween in mList, trimming the oldest once
 * twenty are listed. Leaving through the return button or CancelChallenge closes the message panel
 * and the sociality page's chat view.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using chat;
using slg_message;
using util;

namespace View
{
    public class FriendChat : MonoBehaviour
    {
        public UIPanel chatPanel;
        public UITable chatTable;
        public GameObject friendInfoParent;
        /// <summary>
        /// Byte limit for the input text. Start triples the inspector value, so 10 becomes 30, and
        /// LateUpdate enforces the limit only while it is above zero.
        /// </summary>
        public int textNumber;

        public UIButton returnButton;
        public UIButton battleButton;
        public UISprite battleBG;
        public UILabel waitBattleLabel;

        public GameObject inputParent;
        public UIButton audioButton;
        public UIInput chatInput;
        public UIButton sendButton;
        public UISprite stateBg;
        public GameObject voiceIcon;

        public List<string> testChatItem;

        private string friendIcon;
        private string friendNickname;

        private friend_online_status friendState;

        /// <summary>
        /// Sprite names also used by the friend list row. bg41 and bg42 are the idle and challenge
        /// backgrounds of the battle button; bg50 and bg51 are the online and offline state
        /// backgrounds.
        /// </summary>
        private string stateBg1 = "bg41";
        private string stateBg2 = "bg42";
        private string stateBg3 = "bg50";
        private string stateBg4 = "bg51";

        private bool challengeFriend = false;

        /// <summary>
        /// NewMessage trims old bubbles only while this is true. It has no getter and is set from
        /// outside.
        /// </summary>
        private bool isShow = false;
        public bool IsShow
        {
            set { isShow = value; }
        }

        private long friendId;
        public long FriendId
        {
            get { return friendId; }
        }

        /// <summary>
        /// Tweens of the listed bubbles, oldest first. ClearChatItem empties the list, and
        /// NewMessage drops its head once it holds twenty.
        /// </summary>
        private List<UIPlayTween> mList = new List<UIPlayTween>();

        public List<UIPlayTween> ChatItemList
        {
            get { return mList; }
        }

        private string chatContent;
        public string ChatContent
        {
            get { return chatContent; }
        }

        #region override

        private void Start()
        {
            UIEventListener.Get(returnButton.gameObject).onClick = ButtonOnClick_Return;
            UIEventListener.Get(audioButton.gameObject).onPress = ButtonOnPress_AudioButton;
            UIEventListener.Get(sendButton.gameObject).onClick = ButtonOnClick_SendButton;
            UIEventListener.Get(battleButton.gameObject).onClick = ButtonOnClick_FriendChallengeButton;

            chatInput.label.maxLineCount = 1;

            // Runs once per Start, so the byte cap stays at three times the inspector value for
            // the life of the component.
            textNumber *= 3;
        }

        void OnEnable()
        {
            NGUITools.SetActive(voiceIcon, false);
        }

        /// <summary>
        /// Measures the input in bytes of the platform default encoding and, while over the cap,
        /// drops one trailing character per frame, so text that runs over is cut back a character
        /// each frame until it fits.
        /// </summary>
        void LateUpdate()
        {
            byte[] byteArray = System.Text.Encoding.Default.GetBytes(chatInput.value);

            if (textNumber > 0 && byteArray.Length > textNumber)
            {
                chatInput.value = chatInput.value.Substring(0, chatInput.value.Length - 1);
            }

        }
        #endregion

        #region chat
        //新聊天 
        public GameObject CreateMyText()
        {
            return ViewUtils.GreateChatPoolPrefab("MyChatTextItem", chatTable.transform);
        }

        public GameObject CreateMyAudio()
        {
            return ViewUtils.GreateChatPoolPrefab("MyChatAudioItem", chatTable.transform);
        }

        public GameObject CreateOtherText()
        {

            return ViewUtils.GreateChatPoolPrefab("OtherChatTextItem", chatTable.transform);
        }

        public GameObject CreateOtherAudio()
        {
            return ViewUtils.GreateChatPoolPrefab("OtherChatAudioItem", chatTable.transform);
        }
        #endregion

        /// <summary>
        /// friendId is stored before SetOfflineMsg because that method clears the offline mark for
        /// this id. The state is applied after the replay, and the message service is then told
        /// which player's messages to show.
        /// </summary>
        public void SetInfo(long friendId, string nickname, string iconName, List<friend_chat_push> msgs, friend_online_status state)
        {
            this.friendId = friendId;
            friendNickname = nickname;
            friendIcon = iconName;
            SetOfflineMsg(msgs);
            UpdateState(state);

            Game.instance.chatMessage.ShowPlayerMessage(this.friendId);
        }

        public void ButtonOnClick_Return(GameObject obj)
        {
            ClearChatItem();
            Game.instance.chatPoolMgr.PoolDespawnAll();

            // While a challenge from this chat is pending, leaving goes through the main page
            // service's cancel-challenge handler instead of closing the chat here.
            if (challengeFriend)
            {
                Game.instance.mainPageService.ButtonOnClick_CancelChallengeButton(null);
            }
            else
            {
                Game.instance.chatMessage.CloseMessagePanel();

                SocialityPage.instance.CloseFriendChat();
                SocialityPage.instance.SortBasedOnScrollMovement();
            }
        }

        /// <summary>
        /// Online sends a challenge, offline shows a red prompt, and a friend in challenge state
        /// has the challenge accepted.
        /// </summary>
        private void ButtonOnClick_FriendChallengeButton(GameObject obj)
        {
            switch (friendState)
            {
                case friend_online_status.ONLINE_STATUS:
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
        /// Registers a bubble for a message, plays its show tween and clears the input box.
        /// </summary>
        public void NewMessage(MessageItem item)
        {
            var obj = item.gameObject;
            // Zero-padded to ten digits so that, for non-negative values, the names compare in
            // sequence order; e.g. sequence 42 becomes 0000000042 and ranks before 0000000100.
            obj.name = item.data.sequence.ToString("D10");
            UIPlayTween tween = obj.GetComponent<UIPlayTween>();
            tween.Play(true);
            mList.Add(tween);

            InputSelected();

            // Adding the twentieth bubble removes the oldest, so nineteen stay listed. The removed
            // one is faded out and returned to the pool by DespawnChatItem.
            if (isShow && mList.Count >= 20)
            {
                UIPlayTween tmp = mList[0];
                mList.RemoveAt(0);
                StartCoroutine(DespawnChatItem(tmp));

            }

        }

        /// <summary>
        /// Press starts recording and release stops it. A recording is sent only when StopRecord
        /// returns a non-empty name.
        /// </summary>
        public void ButtonOnPress_AudioButton(GameObject go, bool isPress)
        {
            Debug.Log("public void Press(GameObject go, bool isPress )");
            if (isPress)
            {
                Game.instance.chatMessage.StartRecord();

                // The icon's visibility guards the music, so each pause is matched by one unpause
                // even if press or release events repeat.
                if (!voiceIcon.activeSelf)
                {
                    NGUITools.SetActive(voiceIcon, true);
                    Game.instance.audioObject.MusicAudioMgr.Pause();
                }
            }
            else
            {
                string recordName = Game.instance.chatMessage.StopRecord();

                if (!string.IsNullOrEmpty(recordName))
                {
                    Game.instance.chatMessage.SendVoiceMessage(friendId, friendNickname, recordName);
                }

                if (voiceIcon.activeSelf)
                {
                    NGUITools.SetActive(voiceIcon, false);
                    Game.instance.audioObject.MusicAudioMgr.UnPause();
                }
            }
        }

        /// <summary>
        /// Sends the input with NGUI symbols stripped. The box is not cleared here; NewMessage
        /// clears it.
        /// </summary>
        private void ButtonOnClick_SendButton(GameObject obj)
        {
            string originalText = chatInput.value;
            string strippedString = NGUIText.StripSymbols(originalText);

            // Input made only of symbols counts as empty, so a green prompt shows and the input
            // area shakes.
            if (string.IsNullOrEmpty(strippedString))
            {
                //输入聊天内容为空
                PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100018"), Color.green, 1f);
                ObjectShakeController.instance.SetShake(inputParent.transform, .5f, 20);
            }
            else
            {
                Game.instance.chatMessage.SendTextMessage(friendId, strippedString);
            }

        }

        /// <summary>
        /// Records the state that the challenge button reads and sets the state and battle-button
        /// sprites.
        /// </summary>
        public void UpdateState(friend_online_status state)
        {
            friendState = state;
            switch (friendState)
            {
                case friend_online_status.ONLINE_STATUS:
                    stateBg.spriteName = stateBg3;
                    battleBG.spriteName = stateBg1;
                    NGUITools.SetActive(waitBattleLabel.gameObject, false);
                    break;
                case friend_online_status.OFFLINE_STATUS:
                    stateBg.spriteName = stateBg4;
                    battleBG.spriteName = stateBg1;
                    NGUITools.SetActive(waitBattleLabel.gameObject, false);
                    break;
                // Challenge state changes only the battle background; the state sprite and the
                // waiting label keep what they showed before.
                case friend_online_status.CHALLENGE_STATUS:
                    battleBG.spriteName = stateBg2;
                    break;
            }
        }

        /// <summary>
        /// Marks a pending challenge, which makes the return button cancel it. Shows the waiting
        /// label and turns off the battle button's collider so it cannot be pressed again.
        /// </summary>
        public void WaitChallenge()
        {
            challengeFriend = true;
            battleBG.spriteName = stateBg2;
            NGUITools.SetActive(waitBattleLabel.gameObject, true);
            battleButton.GetComponent<BoxCollider>().enabled = false;
        }

        /// <summary>
        /// Undoes WaitChallenge and restores the battle button, then closes the chat the same way
        /// the return button's non-challenge branch does.
        /// </summary>
        public void CancelChallenge()
        {
            challengeFriend = false;
            battleBG.spriteName = stateBg1;
            NGUITools.SetActive(waitBattleLabel.gameObject, false);
            battleButton.GetComponent<BoxCollider>().enabled = true;

            Game.instance.chatMessage.CloseMessagePanel();

            SocialityPage.instance.CloseFriendChat();
            SocialityPage.instance.SortBasedOnScrollMovement();
        }

        /// <summary>
        /// 清除聊天框输入内容
        /// </summary>
        private void InputSelected()
        {
            chatInput.value = string.Empty;
        }

        /// <summary>
        /// Replays stored offline messages through the normal incoming path, then marks them read,
        /// empties the list and clears the friend's offline mark.
        /// </summary>
        private void SetOfflineMsg(List<friend_chat_push> msgs)
        {
            // With nothing to replay, the offline mark and the read request are left untouched.
            if (msgs.Count == 0) return;

            foreach (friend_chat_push tmpChat in msgs)
            {
                string name = string.Empty;
                foreach (var friend in Game.instance.dataObject.Friends)
                {
                    if (friend.player_id == tmpChat.player_id)
                    {
                        name = friend.name;
                        break;
                    }
                }

                // A push that carries both text and voice is replayed as text only; one that
                // carries neither is logged and skipped.
                if (!string.IsNullOrEmpty(tmpChat.msg))
                {
                    Game.instance.chatMessage.NewTextMessageComming(tmpChat.player_id, tmpChat.msg);
                }
                else if (!string.IsNullOrEmpty(tmpChat.voice))
                {
                    Game.instance.chatMessage.NewVoiceMessageComming(tmpChat.player_id, tmpChat.voice);
                }
                else
                {
                    Debug.LogError("[PushHandle.OnFriendChat] empty content. ");
                }
            }

            // The list is the friend row's own; emptied once read, so the next open does not replay it again.
            msgs.Clear();
            Game.instance.mainPageService.ReadOfflineMessage(null);
            SocialityPage.instance.SetFriendOfflineMsgState(friendId, false);
        }

        /// <summary>
        /// Hides each listed bubble's tween target and forgets it. Returning the objects to the
        /// pool is left to the caller, as ButtonOnClick_Return does with PoolDespawnAll.
        /// </summary>
        public void ClearChatItem()
        {
            foreach (var item in mList)
            {
                NGUITools.SetActive(item.tweenTarget, false);
            }
            mList.Clear();
        }

        /// <summary>
        /// Plays the bubble's tween in reverse and waits one second before despawning its
        /// transform, which gives the hide animation time to run.
        /// </summary>
        IEnumerator DespawnChatItem(UIPlayTween tmp)
        {
            tmp.Play(false);

            yield return new WaitForSeconds(1);
            Game.instance.chatPoolMgr.PoolDespawn(tmp.transform);
        }


    }
}

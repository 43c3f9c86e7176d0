/*
 * One pending friend request row, filled by SetInfo from a friend_info and reused through
 * FriendRequestPage's pool. The refuse and consent clicks go to the main page service, and
 * RefuseSuccess and ConsentButton swap the buttons for a result sprite.
 */
using UnityEngine;
using slg_message;
using util;

namespace View
{
    public class FriendRequestItem : MonoBehaviour
    {
        public UISprite icon;
        public UILabel nickName;
        public UILabel cup;
        public UIButton refuseButton;
        public UIButton consentButton;

        public UISprite result;

        private long friendId;
        public long FriendId
        {
            get { return friendId; }
        }

        private string showId;

        #region override

        void Start()
        {

            UIEventListener.Get(refuseButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_RefuseButton;
            UIEventListener.Get(consentButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_ConsentButton;
        }

        /// <summary>
        /// Each activation, including reuse from the pool, restores both buttons and hides the
        /// result sprite.
        /// </summary>
        void OnEnable()
        {
            NGUITools.SetActive(refuseButton.gameObject, true);
            NGUITools.SetActive(consentButton.gameObject, true);

            NGUITools.SetActive(result.gameObject, false);
        }
        #endregion

        public void SetInfo(friend_info friendData)
        {
            icon.spriteName = Game.instance.configObject.Medal[friendData.avatar].Icon;
            nickName.text = friendData.name;
            cup.text = friendData.cup.ToString();

            friendId = friendData.player_id;
            showId = friendData.show_id;
        }

        /// <summary>
        /// Shows the refused mark, drops the request from the stored list and from the prompt data,
        /// then refreshes the home red dot and the request effect.
        /// </summary>
        public void RefuseSuccess()
        {
            NGUITools.SetActive(refuseButton.gameObject, false);
            NGUITools.SetActive(consentButton.gameObject, false);

            result.spriteName = "canceled1";
            NGUITools.SetActive(result.gameObject, true);

            foreach (var item in Game.instance.dataObject.FriendRequests)
            {
                // Only the first request with this id is removed. Breaking right after Remove
                // stops the foreach from continuing over a changed list.
                if (item.player_id == friendId)
                {
                    Game.instance.dataObject.FriendRequests.Remove(item);
                    break;
                }
            }

            // showId must parse as an int, or int.Parse throws before the red dot refresh.
            Game.instance.promptManager.RemoveData(PromptManager.DataType.FRIEND, int.Parse(showId));

            HomePage.instance.SetRedDot();
            SocialityPage.instance.SetFriendRequestEffect();
        }

        /// <summary>
        /// Only swaps the buttons for the added mark; the stored request list is left as it is.
        /// </summary>
        public void ConsentButton()
        {
            NGUITools.SetActive(refuseButton.gameObject, false);
            NGUITools.SetActive(consentButton.gameObject, false);

            result.spriteName = "added1";
            NGUITools.SetActive(result.gameObject, true);
            
        }
    }
}

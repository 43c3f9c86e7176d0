/*
 * Fills one ranking row with a player's rank, name, cup count and medal badge, taken either from a
 * ladder entry or from the local player's own data. Clicks on the row go to the other-player-info
 * handler, and UID keeps the shown player's ID.
 */
using common;
using UnityEngine;
using util;

namespace View
{
	public class PersonalRankButton : MonoBehaviour
	{
		public UIButton rankItem;
		public UILabel noLabel;
		public UISprite badge;
		public UILabel nickname;
		public UILabel cup;
		public UISprite bg;
        private long uid;

        // 玩家ID
        public long UID
        {
            get{return uid;}
        }

        // Use this for initialization
        void Start()
        {
            UIEventListener.Get(rankItem.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_OtherPlayerInfoButton;
        }

        /// <summary>
        /// Ranks 1 to 3 pick item_bg1 to item_bg3, and every higher rank picks item_bg4. A rank of
        /// 0 or below passes the first test but matches no case, so the background stays as it was.
        /// </summary>
        public void SetInfo(player_ladder data, int no)
        {
            uid = data.player_id;
			noLabel.text = "NO." + no;
            nickname.text = data.player_name;
            cup.text = data.cup.ToString();
            int avatar = data.avatar;
            // The badge comes from the Medal config entry keyed by the player's avatar value.
            badge.spriteName = (SingletonObject<Game>.instance.configObject.Medal[avatar].Icon);
            if (no <= 3)
            {
                switch (no)
                {
                    case 1:
                     bg.spriteName = "item_bg1";
                            break;
                      case 2:
                           bg.spriteName = "item_bg2";
				                      break;
				                case 3:
				                   bg.spriteName = "item_bg3";
				                                  break;
				                          }
            }
            else
            {
                bg.spriteName = "item_bg4";
            }
        }

        /// <summary>
        /// Shows the local player unranked, with "-" in place of a number and the plain background.
        /// </summary>
        public void SetInfo(){
            uid = SingletonObject<Game>.instance.dataObject.data.uid;
            noLabel.text = "-";
            nickname.text = SingletonObject<Game>.instance.dataObject.data.nick_name;
            cup.text = SingletonObject<Game>.instance.dataObject.data.Cup.ToString();
            bg.spriteName = "item_bg4";
            int avatar = SingletonObject<Game>.instance.dataObject.data.avatar;
            badge.spriteName = (SingletonObject<Game>.instance.configObject.Medal[avatar].Icon);
        }
    }
}

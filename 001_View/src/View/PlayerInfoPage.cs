/*
 * Shows a player's profile card: the ID, cup count, nickname, org and badge header, the selected
 * hero and outside-skill icons, and lifetime, ladder and casual statistics. Awake keeps one live
 * instance in the static field and anchors the block area to the UI camera. OnEnable resets both
 * buttons to unclickable and hides the select group each time the page opens. Start wires the
 * clicks to the main page service. UID must be set before SetInfo(string, ...) runs, because that
 * call compares it with the local player's uid to decide whether copying or badge editing is
 * enabled.
 */
using System.Collections.Generic;

using UnityEngine;

namespace View
{
    public class PlayerInfoPage : UIViewBase
    {
        #region init the reference of class instance
        /// <summary>
        /// Holds the surviving instance chosen in Awake.
        /// </summary>
        public static PlayerInfoPage instance;
        #endregion

        #region the reference of game object
        public GameObject slideArea;
        public UISprite blockArea;
        public GameObject closeButton;
        public UIPanel uiPanel;
        public UIPanel itemPanel;


        public UIButton copyButton;
        public UISprite copyButtonBG;
        public List<GameObject> cards;
        public GameObject selectGroup;
        public List<UISprite> heroCards;
        public List<UISprite> outsideSkillCards;

        public UILabel uidLabel;
        public UILabel cupLabel;
        public UILabel nicknameLabel;
        public UILabel orgLabel;
        public UIButton badgeButton;
        public UISprite badgeIcon;

        public UILabel gameTime;
        public UILabel gameNumber;
        public UILabel achievementNumber;
        public UILabel cardNumber;
        public UILabel equipmentNumber;
        public UILabel taskNumber;
        public UILabel ladderWinNumber;
        public UILabel ladderMVPNumber;
        public UILabel ladderHighestScore;
        public UILabel ladderCard;
        public UILabel commonWinNumber;
        public UILabel commonMVPNumber;
        public UILabel commonCard;
        public UILabel competitiveWinNumber;
        public UILabel competitiveWinMAXNumber;
		#endregion

		/// <summary>
		/// Profile owner's id. SetInfo(string, ...) compares it with the local player's uid to
		/// choose which button becomes clickable.
		/// </summary>
		private long uid;
		public long UID
		{
			get
			{
				return uid;
			}

			set {
				uid = value;
			}
		}
		
		private int teamNO;
		public int TeamNO
		{
			get
			{
				return teamNO;
			}

			set {
				teamNO = value;
			}
		}

        #region main fuction
        private void Awake ()
        {
            // A second copy destroys its own GameObject. Unity defers Destroy to the end of the
            // frame, so the anchor call below still runs for that copy.
            if (instance != null && instance != this) {
                Destroy (gameObject);
            } else {
                instance = this;
            }

            // Anchors the block sprite to the UI camera's transform.
            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        private void OnEnable()
        {
            // Resets on every enable, so state from the previously shown profile does not carry
            // over. Both buttons start unclickable and the copy background is darkened;
            // SetInfo(string, ...) later re-enables exactly one of the buttons.
            copyButton.GetComponent<BoxCollider>().enabled = false;
            badgeButton.GetComponent<BoxCollider>().enabled = false;
            copyButtonBG.color = Color.black;
            // Passes null because the handler ignores its argument.
            HiddenSelectGroup(null);
        }

        private void Start ()
        {
            InitUI ();
        }
        #endregion

        #region main function
        public override void InitUI ()
        {
            // Clicking the block area and clicking the close button both go through the same close
            // handler.
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(closeButton).onClick = Game.instance.mainPageService.ButtonOnClick_Close;

            // The copy button only opens the select group. The actual copy happens when one of the
            // cards inside it is clicked.
            UIEventListener.Get (copyButton.gameObject).onClick = ShowSelectGroup;
            UIEventListener.Get (slideArea).onClick = HiddenSelectGroup;
            UIEventListener.Get (badgeButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_BadgeButton;
            // Every card gets the same copy-team handler, which receives the clicked card
            // GameObject.
            foreach (GameObject card in cards)
                UIEventListener.Get (card).onClick = Game.instance.mainPageService.ButtonOnClick_CopyTeam;
        }

        public override void EnterAnimation (EventDelegate.Callback onComplete)
        {
            // Puts the item panel one level above this page's panel and raises UIManager's depth
            // to match before the base animation runs. For example, uiPanel.depth 5 gives
            // itemPanel depth 6.
            int depth = uiPanel.depth + 1;
            itemPanel.depth = depth;
            UIManager.SetDepth (depth);
            base.EnterAnimation (onComplete);
        }

        public void ShowSelectGroup (GameObject obj)
        {
            // Opened from the copy button.
            NGUITools.SetActive (selectGroup, true);
        }

        private void HiddenSelectGroup (GameObject obj)
        {
            // Called from slide-area clicks and from OnEnable.
            NGUITools.SetActive (selectGroup, false);
        }

        public void ShowCopyButton ()
        {
            // Turns clicks back on and restores the white background that OnEnable darkened.
            copyButton.GetComponent<BoxCollider>().enabled = true;
            copyButtonBG.color = Color.white;
        }

        public void SetInfo (string cup, string nickname, string org, string badgeIcon)
        {
            // When viewing another player, copying their team is allowed. When viewing yourself,
            // changing the badge is allowed instead.
            if (uid != Game.instance.dataObject.data.uid) {
                ShowCopyButton();
            } else {
                badgeButton.GetComponent<BoxCollider>().enabled = true;
            }
            cupLabel.text = cup;
            nicknameLabel.text = nickname;
            orgLabel.text = org;
            // The field needs this. because the badgeIcon parameter shadows it.
            this.badgeIcon.spriteName = badgeIcon;
        }

        public void SetInfo (common.other_see_me data)
        {
            // Icons are filled by position. The hero list must not be longer than heroCards, and
            // the skill list must not be longer than outsideSkillCards. Slots beyond the list's
            // count keep their previous sprite.
            uidLabel.text = "ID:" + data.show_id;
            for (int i = 0; i < data.team.select_heros.Count; i++)
                heroCards[i].spriteName = Game.instance.configObject.Heros[data.team.select_heros[i]].Icon;
            for (int i = 0; i < data.team.select_skills.Count; i++)
                outsideSkillCards[i].spriteName = Game.instance.configObject.OutSideSkill[data.team.select_skills[i]].Icon;

            // game_time is formatted with the HOUR display type.
            gameTime.text = TimestampUtils.GetFormatTime(data.game_time, TimestampUtils.ShowTimeType.HOUR);
            gameNumber.text = data.game_total.ToString();
            achievementNumber.text = data.finish_achieve.ToString();
            cardNumber.text = data.collect_card.ToString();
            equipmentNumber.text = data.collect_equip.ToString();
            taskNumber.text = data.finish_challenge.ToString();
            //ladder
            ladderWinNumber.text = data.ladder_win.ToString();
            ladderMVPNumber.text = data.ladder_mvp.ToString();
            ladderHighestScore.text = data.max_cup.ToString();
            // A value of 0 means no hero is recorded. In that case the label keeps its previous
            // text; the same applies to the casual hero below.
            if (data.ladder_hero != 0) {
                ladderCard.text = Localization.Get(Game.instance.configObject.Heros[data.ladder_hero].Name);
            }
            //casual
            commonWinNumber.text = data.casual_win.ToString();
            commonMVPNumber.text = data.casual_mvp.ToString();
            if (data.casual_hero != 0) {
                commonCard.text = Localization.Get(Game.instance.configObject.Heros[data.casual_hero].Name);
            }
        }

        public void UpdateBadgeIcon()
        {
            // Uses the local player's avatar id as a key into the Medal table and shows that
            // medal's icon.
            int Avatar = Game.instance.dataObject.data.avatar;
            string IconStr = Game.instance.configObject.Medal[Avatar].Icon;
            this.badgeIcon.spriteName = IconStr;
        }

        #endregion
    }
}

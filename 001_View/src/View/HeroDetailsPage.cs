/*
 * Shows one hero's stats, description and skills, along with the cost and stat gain of its next
 * level, taken from the config tables and player data on the Game singleton. Assigning HeroData
 * does all the drawing. It looks up the hero's config and level rows and fills the labels. It
 * works out the pieces and gold needed for the next level, and it enables or locks the upgrade,
 * equipment and clothing buttons. ShowUpgradeDisplay spends the coin and pieces, raises the level
 * and reassigns HeroData so the page redraws. Disabling the page raises closeEvent.
 */
using System.Collections.Generic;
using UnityEngine;

namespace View {
	public class HeroDetailsPage:UIViewBase {

		public static HeroDetailsPage instance;

        public event util.functional closeEvent = delegate { };
		

		public UISprite blockArea;
		public GameObject closeButton;
		
		public UILabel heroName;
		public UISprite heroIcon;
		public UILabel hpLabel;
		public UILabel addHpLabel;
		public UISprite hpBG;
		public UILabel attackLabel;
		public UILabel addAttackLabel;
		public UISprite attackIcon;
		public UISprite attackBG;
		public UILabel levelLabel;
		public UILabel heroDescribe;
		public UILabel skillDescribe1;
		public UILabel skillDescribe2;
		public UISprite attackRadiusIcon;

		public UILabel levelGoldLabel;
        public UIButton levelButton;
        public UISprite levelBG;

		public GameObject markLock;

		/// <summary>
		/// Per-level pieces, gold and stat gains for the next level; levelMax stays 0 when no next
		/// level is found, which the page shows as MAX.
		/// </summary>
		int levelMax;
        int levelGold;
        int addAttack;
        int addHp;

		common.hero _heroData;
		config.Heros _heroConfig;
        List<config.HerosLevel> _heroLevelConfig;
        Dictionary<int, config.Equipment> equipmentConfigs;

		public EquipmentButton equipmentButton;

        public UIButton clothingButton;

        public common.hero HeroData
        {
            get
            {
                return _heroData;
            }
            set
            {
                _heroData = value;
                
                _heroConfig = util.SingletonObject<Game>.instance.configObject.Heros[_heroData.ID];

                _heroLevelConfig = util.SingletonObject<Game>.instance.configObject.GenedHerosLevel[_heroData.ID];

                heroName.text = Localization.Get(_heroConfig.Name);
                heroDescribe.text = Localization.Get(_heroConfig.HeroDes);
                levelLabel.text = _heroData.Level.ToString();
                heroIcon.spriteName = _heroConfig.Icon;
                attackRadiusIcon.spriteName = _heroConfig.RadiusIcon;

                NGUITools.SetActive(addAttackLabel.gameObject, false);
				NGUITools.SetActive(addHpLabel.gameObject, false);
				hpBG.spriteName = "bg25";
				attackBG.spriteName = "bg25";

                // Reset so values from a previously shown hero never leak into this one.
                levelMax = 0;
                levelGold = 0;
                addAttack = 0;
				addHp = 0;
				int num = 0;
                // num tracks the index of item, so _heroLevelConfig[num - 1] is the row just
                // before it.
                foreach(config.HerosLevel item in _heroLevelConfig)
                {
					if (item.Level == _heroData.Level)
					{
						hpLabel.text = item.Hp.ToString();
						
						switch (_heroConfig.Type)
						{
							case 1:
							    attackLabel.text = item.Attack.ToString();
							    attackIcon.spriteName = "attack_icon";
							    break;
							case 2:
							    attackLabel.text = item.Cure.ToString();
							    attackIcon.spriteName = "support_icon";
							    break;
						}
                        skillDescribe1.text = Localization.Get(item.SkillDes1);
                        skillDescribe2.text = Localization.Get(item.SkillDes2);
					}

					// Only below the limit read from HeroLimitLevel does the next-level row count.
					// The break stops the loop there, so the current-level row must come before it
					// for the stat labels to be filled.
					if (_heroData.Level < util.SingletonObject<Game>.instance.configObject.HeroLimitLevel[23].DefaultValue && item.Level == (_heroData.Level + 1)) 
					{
						levelMax = item.Piece;
						levelGold = item.Cost;

						// Piece and Cost are turned into per-level amounts by subtracting the
						// previous row. For example, Piece 30 after 10 gives levelMax 20. When the
						// next-level row is the first row, its values are used as-is and no stat
						// gain is shown.
						if (num > 0)
						{
							levelMax -= _heroLevelConfig[num - 1].Piece;
							levelGold -= _heroLevelConfig[num - 1].Cost;

							switch (_heroConfig.Type)
							{
								case 1:
									addAttack = item.Attack - _heroLevelConfig[num - 1].Attack;
									break;
								case 2:
									addAttack = item.Cure - _heroLevelConfig[num - 1].Cure;
									break;
							}
							addHp = item.Hp - _heroLevelConfig[num - 1].Hp;
						}

						levelGoldLabel.text = levelGold.ToString();
						break;
					}
					
					num += 1;
				}

				// Unowned heroes get the lock mark and disabled buttons instead of upgrade info.
				if (HasHero(_heroData))
				{
					NGUITools.SetActive(levelButton.gameObject, true);
					NGUITools.SetActive(markLock, false);
					equipmentButton.GetComponent<BoxCollider>().enabled = true;
					equipmentButton.EquipmentID = _heroData.Equipment;
                    clothingButton.GetComponent<BoxCollider>().enabled = true;
					// No next level found, so the upgrade button is disabled and labelled MAX.
					if (levelMax == 0)
					{
						levelBG.spriteName = "button_bg9";
						levelButton.GetComponent<BoxCollider>().enabled = false;
						levelGoldLabel.text = "MAX";
					}
					else if ( _heroData.Piece >= levelMax && util.SingletonObject<Game>.instance.dataObject.data.Coin >= levelGold )
					{
						levelBG.spriteName = "button_bg6";
						levelButton.GetComponent<BoxCollider>().enabled = true;
						// Gain labels appear only when the upgrade is affordable and the gain is
						// positive.
						if (addHp > 0)
						{
							addHpLabel.text = "+" + addHp;
							attackBG.spriteName = "bg54";
							NGUITools.SetActive(addHpLabel.gameObject, true);
						}
						if (addAttack > 0)
						{
							addAttackLabel.text = "+" + addAttack;
							hpBG.spriteName = "bg54";
							NGUITools.SetActive(addAttackLabel.gameObject, true);
						}
					}
					else
					{
						levelBG.spriteName = "button_bg9";
						levelButton.GetComponent<BoxCollider>().enabled = false;
					}

				}
				else
				{
					NGUITools.SetActive(levelButton.gameObject, false);
					NGUITools.SetActive(markLock, true);
					equipmentButton.GetComponent<BoxCollider>().enabled = false;
					// An equipment ID of 0 is shown for heroes the player does not own.
					equipmentButton.EquipmentID = 0;
                    clothingButton.GetComponent<BoxCollider>().enabled = false;
				}
				
            }
        }

		protected void Awake() {
            // The first page keeps the static instance; a later duplicate destroys its own
            // GameObject.
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }

            equipmentConfigs = util.SingletonObject<Game>.instance.configObject.Equipment;
            // Anchoring the block area to the UI camera lets clicks on it close the page through
            // InitUI's handler.
            blockArea.SetAnchor(UICamera.mainCamera.transform);
            NGUITools.SetActive(addAttackLabel.gameObject, false);
			NGUITools.SetActive(addHpLabel.gameObject, false);
		}

		protected void OnDisable()
		{
			// closeEvent starts with an empty delegate, so this call needs no null check.
			closeEvent();
		}

        // Use this for initialization
        protected void Start () {
			InitUI ();
        }

        public override void InitUI () {
			// Close and upgrade clicks go to the main page service rather than being handled here.
			UIEventListener.Get (blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get (closeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
			UIEventListener.Get(levelButton.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Upgrade;
            UIEventListener.Get(clothingButton.gameObject).onClick = ButtonOnClick_Clothing;
        }

        public void SetEquipment(int equipmentId) {
            equipmentButton.EquipmentID = equipmentId;
        }

		/// <summary>
		/// Uses the levelGold and levelMax from the last HeroData assignment, so it assumes the
		/// displayed hero is the one being upgraded. Coin is deducted even if no hero with a
		/// matching UID is found.
		/// </summary>
		public void ShowUpgradeDisplay()
		{
            util.SingletonObject<Game>.instance.dataObject.data.Coin -= levelGold;
			foreach (common.hero item in util.SingletonObject<Game>.instance.dataObject.data.heros)
			{
				if(item.UID == HeroData.UID)
				{
					item.Level += 1;
					item.Piece -= levelMax;
					// Reassigning recomputes costs for the new level and refreshes the labels, and
					// the card on HeroPage is updated too.
					HeroData = item;
					HeroPage.instance.SetHeroCard(item);
					break;
				}
			}
			HomePage.instance.EditUI();
		}

		public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            base.EnterAnimation(onComplete);
        }
       
		bool HasHero(common.hero card)
		{
			// Counts as owned if it has any pieces or has been levelled. For example, Piece 0 at
			// Level 1 is not owned.
			return card.Piece > 0 || card.Level > 1;
		}

        void ButtonOnClick_Clothing(GameObject obj) {
            // Clothing only shows a localized prompt message.
            PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100022"), Color.white);
        }
	}
}

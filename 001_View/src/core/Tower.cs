/*
 * Represents a tower on the battle map as a BattleUnit. Init binds it to its team and its server
 * data, creates its floating damage text and shows its HP. OnHurt reads an HP and AP delta, and
 * ChangeHP applies it, clamps HP to the range 0 to max, shows the change as HUD text and colours
 * the HP label. Camp, UID, the properties and alive are all read from the bound team and data, so
 * Init must run before any of them is used.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using util;

namespace core {
	using common;


	public class Tower : BattleUnit {
		private battle_assist_unit _data;
		private UILabel _hpLabel;
		private Transform _markHUD;

		private BattleTeam _team;
		public override common.Camp camp {
			get { return _team.camp; }
		}

		public override BattleTeam team {
			get { return _team;}
		}

		public override long UID {
			get {
				return _data.unit_data.uid;
			}
		}
		
		/// <summary>
		/// 角色的基础属性, 包括各种角色可能存在的字段
		/// </summary>
		private hero _heroData = new hero();
		/// <summary>
		/// The current and max property objects come from the bound assist data, and ChangeHP
		/// changes hp on them in place.
		/// </summary>
		public hero_property currentProperty
        {
            get
            {
                return _data.assist_property;
            }
        }

        public hero_property maxProperty
        {
            get
            {
                return _data.max_property;
            }
        }

		private MapUnit _unit;
		public override MapUnit mapUnit {
			get {
				return _unit;
			}
		}

		public override hero data
        {
            get {
                return _heroData;   
            }
        }

		public override bool alive {
			get { return currentProperty.hp>0; }
		}

		private void Awake() {
			_hpLabel = transform.FindChild ("View/HP/HPLabel").GetComponent<UILabel>();
			_markHUD = transform.FindChild ("MarkHUDPosition");
			_unit = GetComponent<MapUnit> ();
		}

		private void Start() {
			base.Start();
		}

		private void Update() {
			base.Update();
		}

		public void Init(BattleTeam team, battle_assist_unit data) {
			_data = data;
			_team = team;
			// The hero record returned by data has only its UID set.
			_heroData.UID = UID;
			SingletonObject<Game>.instance.battleService.CreateHUDText (UID, GameObject.Find ("HUDManager").transform);
			_hpLabel.text = currentProperty.hp.ToString ();
		}

		public override void OnHurt(battle_hero heroDelta, List<battle_buff> buffs, DamageType damageType) {
			if (heroDelta != null && heroDelta.current_property != null) {
                Debug.Log(data.ID + "------hurt is ap" + heroDelta.current_property.ap + "hp" + heroDelta.current_property.hp + "energy" + heroDelta.current_property.energy);
				if (heroDelta.current_property.ap != 0) {
					//ap值变化
					ChangeAP (heroDelta.current_property.ap);
				}
				// Default (or zero) damage with no HP change stops here, after any AP change.
				// DiDang damage with zero HP still goes to ChangeHP with 0, so its HUD text is
				// shown, and any nonzero delta is applied.
				if (damageType == DamageType.Default || damageType == 0) {
					if (heroDelta.current_property.hp == 0) {
						Debug.Log ("hurt hp is 0");
						return;
					}
				}
				if (heroDelta.current_property.hp == 0 && damageType == DamageType.DiDang) {
					ChangeHP (heroDelta.current_property.hp, damageType);
				}
				if (heroDelta.current_property.hp != 0) {
					//hp值变化
					ChangeHP (heroDelta.current_property.hp, damageType);
				}
			}
		}

		public void ChangeHP (int deltaHP, DamageType damageType) {
			currentProperty.hp += deltaHP;
			// Clamping follows the addition: hp 5 with max 10 and delta -7 gives -2, then 0, so
			// the label turns red and the death coroutine starts; hp 8 with delta +5 is capped at
			// 10, and the label turns white.
			currentProperty.hp = currentProperty.hp <= 0 ? 0 : currentProperty.hp;
			currentProperty.hp = currentProperty.hp > maxProperty.hp ? maxProperty.hp : currentProperty.hp;
			SingletonObject<Game>.instance.battleService.ShowHUDText(UID, damageType, deltaHP, _markHUD.position, 1f);

			_hpLabel.text = currentProperty.hp.ToString ();
			if (currentProperty.hp < maxProperty.hp) {
				_hpLabel.color = Color.red;
			} else if (currentProperty.hp == maxProperty.hp) {
				_hpLabel.color = Color.white;
			} else if (currentProperty.hp > maxProperty.hp) {
				_hpLabel.color = Color.green;
			}
			if (currentProperty.hp == 0) {
				// The coroutine runs on the Game singleton, so it does not depend on this tower's
				// GameObject staying active.
				SingletonObject<Game>.instance.StartCoroutine (_Die ());
			}
		}


		private System.Collections.IEnumerator _Die () {
			yield return 0;
		}
	}
}

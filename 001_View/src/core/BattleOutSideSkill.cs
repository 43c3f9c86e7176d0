/*
 * Lets a team cast an out-of-battle skill on the map by acting as a BattleHero, so the battle can
 * treat it like a unit taking a turn. InitData picks the skill from the team's slot and loads its
 * config. Dragging over the map previews the attack area, and releasing on a grid sends an opt
 * request whose reply goes to BattleCtrl.OptResponse. Opt then plays the server's effects as a
 * waterfall: lock the button, cast, apply mines and auras, add buffs, return to Idle and check for
 * a winner. __opted and _nextCastableRound limit casting to once per own turn and to the skill's
 * cooldown. Awake must fetch the Skill component, and skillSlot1or2 must be set, before InitData
 * runs.
 */
using System ;
using System.Collections.Generic ;
using LSharp.skill ;
using UnityEngine ;
using common ;
using View ;

namespace core
{
	public class BattleOutSideSkill : BattleHero
	{
		private BattleCtrl __battle ;
		private Skill __skill ;
		private BattleTeam __team ;
		/// <summary>
		/// Grid index under the pointer during the last drag; it keeps its previous value when the
		/// pointer is off the grid.
		/// </summary>
		private Index _castPoint;

		private config.OutSideSkill __skillConfig ;
		private config.AttackRadius __attackAreaConfig ;
		/// <summary>
		/// Attack-area preview, created with the object and set up in InitData with the map and
		/// Targetable as its filter.
		/// </summary>
		private ShowAttackArea __attackArea = new ShowAttackArea();
		private BattleHero.HeroState __state;
		/// <summary>
		/// Set when Opt runs and cleared by EndRound on the own turn, so the skill casts at most
		/// once per turn.
		/// </summary>
		private bool __opted;

		/// <summary>
		/// Becomes true only at the end of InitData; CanOptNow refuses until then.
		/// </summary>
		private bool __initiated;
		private View.BattleSkillButton skillButton;
		/// <summary>
		/// First round number in which the skill may be cast again; CanOptNow compares it to the
		/// battle round.
		/// </summary>
		private int _nextCastableRound;
		/// <summary>
		/// True while the drag preview is visible, so OnDestroy knows to hide it.
		/// </summary>
		private bool _attackAreaShowed;
		public int _skillID;

		public int skillSlot1or2 = 1; //1 代表技能系统技能1  2 代表技能2  0代表都不是


		public override BattleCtrl battle
		{
			get { return __battle; }
		}

		public override BattleTeam team
		{
			get { return __team; }
		}

		public override common.Camp camp
		{
			get { return __team.camp; }
		}

		public override Map map
		{
			get { return __battle.map; }
		}

		public override bool isPlayerCtrlHero
		{
			// Only the local camp controls it, and never during a replay.
			get { return __team.camp == __battle.myCamp && !__battle.replayModel; }
		}

		public override Skill skillScript
		{
			get { return __skill; }
		}

		public override config.AttackRadius attackArea
		{
			get { return __attackAreaConfig; }
		}

		public override BattleHero.HeroState state
		{
			get { return __state; }
		}

		public Index castPoint
		{
			get { return _castPoint; }
		}

		public int CD{
			// Rounds left until casting, clamped at zero: with _nextCastableRound 7 and round 5 it
			// reads 2, and at round 9 it reads 0 rather than -2.
			get { return _nextCastableRound - __battle.roundNumber > 0 ? _nextCastableRound - __battle.roundNumber : 0; }
		}

		#region MONOBEHAVIOUR FUNCTION
        
		/// <summary>
		/// Runs before InitData, which calls __skill.Init, so the Skill component must sit on the
		/// same GameObject.
		/// </summary>
		private void Awake ()
		{
			__skill = GetComponent<Skill> ();
		}

		private void Start ()
		{

		}


		private void Update ()
		{

		}

		private void OnDestroy ()
		{
			// Hides a preview that is still on screen if the object is destroyed mid-drag.
			if (_attackAreaShowed) {
				__attackArea.Hide ();
			}
		}


		#endregion

		#region BASE FUNCTION

		public override void PlaySkillAnimation ()
		{
			throw new NotImplementedException ();
		}



		public override void StopSkillAnimation ()
		{
			throw new NotImplementedException ();
		}


		public override bool Targetable (MapUnit unit)
		{
			// Skill type 1 targets only other camps, type 2 only the own camp, and any other type
			// targets every unit.
			if (__skillConfig.Type == 1) {
				return unit.camp != camp;
			} else if (__skillConfig.Type == 2) {
				return unit.camp == camp;
			}
			return true;
		}


		public override void InitData (common.battle_hero data, BattleCtrl battle, BattleTeam team)
		{
			__battle = battle;
			__team = team;

			// Slot 1 or 2 picks the team's skill id and its next castable round; any other slot
			// logs an error and leaves both fields as they were before the config lookup.
			if (skillSlot1or2 == 1) {
				this._skillID = team.skillID_1; ;
				this._nextCastableRound = team.data.skill_cast_turn_1;
			} else if (skillSlot1or2 == 2) {
				this._skillID = team.skillID_2;
				this._nextCastableRound = team.data.skill_cast_turn_2;
			} else {
				Debug.LogError (" invalid skillSlot1or2 " + skillSlot1or2);
			}
			__skillConfig = util.SingletonObject<Game>.instance.configObject.OutSideSkill [_skillID];

			__attackAreaConfig = util.SingletonObject<Game>.instance.configObject.AttackRadius [__skillConfig.Radius];

			__skill.Init ("Outside" + _skillID.ToString (), this);

			// Only the player's team gets a skill button; for other teams skillButton stays null.
			if (team.isPlayerTeam) {
				skillButton = gameObject.GetComponent < View.BattleSkillButton> ();
			}
			 

			__attackArea.Init (map, __attackAreaConfig, map.campView, Targetable);

			_ChangeState (BattleHero.HeroState.Idle);

			__initiated = true;

			// During the PVE guide, releasing slot 2's cooldown on the player's team notifies the
			// guide's CastShell.
			if (GuidePVE.instance != null && this.skillSlot1or2 == 2 && GuidePVE.instance.needGuide && team.isPlayerTeam) {
				skillButton.CDReleased += GuidePVE.instance.CastShell;
			}
		}

		public override void PlayEnterBattleAnimation (util.functional finished)
		{
			throw new NotImplementedException ();
		}

		/// <summary>
		/// Checks run in order, and the first failing one logs its reason and returns false. To
		/// pass, the object must be initialised, the battle fighting, this object idle, no teammate
		/// mid-action, the own camp's turn, no cast yet this turn and the cooldown over.
		/// </summary>
		public override bool CanOptNow ()
		{
			if (!__initiated) {
				Debug.Log (" uninitial hero. ");
				return false;
			}

			if (__battle.state != BattleCtrl.BattleState.Fighting) {
				Debug.Log (" battle state valid. ");
				return false;
			}

			if (__state != HeroState.Idle) {
				Debug.Log (" hero moving or casting. ");
				return false;
			}

			//同队其他人在操作中
			if (__team.hasOpting) {
				Debug.Log (" waiting for other hero moving ");
				return false;
			}
					
			if (__battle.curCamp != team.camp) {
				Debug.Log (" not your turn. ");
				return false;
			}


			if (__opted) {
				Debug.Log (" this hero already moved . choose another one. ");
				return false;
			}

			if (__battle.roundNumber < _nextCastableRound) {
				Debug.Log (" roundNumber <  _nextCastableRound");
				return false;
			}
			return true;
		}

		public override void Opt (List<Grid> path, slg_message.battle_eff_data effs, util.functional onFinished)
		{ 
			Debug.Log (" cast out side skill " + __skill.skillClassName);
			__opted = true;
			// The cooldown starts at once: a cast in round 3 with a config Round of 2 makes the
			// skill castable again from round 5.
			_nextCastableRound = __battle.roundNumber + __skillConfig.Round;
			// Further input stays off until the waterfall's final callback turns it back on, calls
			// onFinished and lets the team show which units can act.
			__battle.optEnable = false;

			util.waterfall process = new util.waterfall (delegate() {
				__battle.optEnable = true;
				if (onFinished != null) {
					onFinished.Invoke();
				}
				this.team.TryShowOptable();
			});


			// Steps run in the order added, and each must call cb to let the next one start.
			process.add ((util.functional cb) => {
				// Since __opted is now set, CanOptNow fails, so on the local turn the button locks
				// and shows the remaining cooldown.
				if (!CanOptNow () && battle.isMyTurn) {
					skillButton.LockSkill ();
					skillButton.ShowCD (CD.ToString ());

				}
				cb.Invoke ();
			});

			process.add ((util.functional cb) => {

				View.BattlePVEPage.instance.SetCurrSkillGameObject (this.team.camp.ToString () + this._skillID);

				this._ChangeState (BattleHero.HeroState.Casting);
				// _isAdSkill returns false, so the effects go through _Cast; cb is passed as the
				// cast's finished callback, so the next step waits for the skill to end.
				if (this._isAdSkill ())
				this._AdCast (effs.adEffs.effects, cb);
			else{
				this._Cast (effs.effs, cb);
			}


			});


			process.add (delegate(util.functional cb) {
				this.outSideAfterMove(effs,cb);
			});


			process.add ((util.functional cb) => {
				AddBuffToOthers(team.camp == battle.myCamp, effs.effs);
				cb.Invoke ();
			});
				
			process.add ((util.functional cb) => {
				_ChangeState (BattleHero.HeroState.Idle);

				// A reward with a nonzero winner ends the battle with its MVP data, but only after
				// the unit is back to Idle.
				if (effs.reward != null && effs.reward.winner != 0) {
					__battle.CheckOut (effs.reward, effs.mvp);
				}
				cb.Invoke ();
			});



			process.run ();
		}

		private void outSideAfterMove(slg_message.battle_eff_data effs,util.functional cb){
			// Mines and auras are processed only when the server sent at least one effect; cb is
			// invoked either way so the waterfall goes on.
			if (effs.effs.Count > 0) {
				BattleHero hero = battle.GetBattleHero (effs.effs [0].hero_uid);
				this.OnMine(effs);
				this.OptAfterMoveBySkill (effs);
			}
			if(cb != null){
				cb.Invoke();}
		}

		/// <summary>
		/// Gathers every effect whose str_data contains mine. The one containing mine0 names the
		/// attachment by its delta hero uid, and the other mine effects, without mine0, are handed
		/// to that attachment's Cast.
		/// </summary>
		private void OnMine(slg_message.battle_eff_data effs)
		{
			List<common.opt_effected> mineList =new List<common.opt_effected>();
			for(int i =0;i < effs.effs.Count;i++)
			{
				common.opt_effected opt = effs.effs[i];
				Debug.Log("mine happend in "+opt.str_data);
				if(opt.str_data.Contains("mine"))
				{
					mineList.Add(opt);
				}
			}
			if(mineList.Count > 0)
			{
				common.opt_effected minePit;
				minePit = mineList.Find(delegate(common.opt_effected opt){
					return opt.str_data.Contains("mine0");
				});
				Attachment attachment=battle.GetAttachment(minePit.skill_delta_hero.unit_data.uid);
				List<common.opt_effected> mines = mineList.FindAll(delegate(common.opt_effected opt){
					return opt.str_data.Contains("mine")&&!opt.str_data.Contains("mine0");
				});
				attachment.Cast(mines);
			}
		}

		/// <summary>
		/// Applies aura changes carried by effects, looking up the hero by each effect's hero_uid;
		/// effects with no delta_aura are skipped.
		/// </summary>
		private void OptAfterMoveBySkill (slg_message.battle_eff_data effs)
		{
			foreach (common.opt_effected opt in effs.effs) {
				if (opt.delta_aura != null) {
					BattleHero delta_hero = battle.GetBattleHero (opt.hero_uid);

					// ASISTADD adds a new aura; every other change type goes through AfterMove.
					if (opt.delta_aura.changeType == common.battle_aura_unit.AuraChangeType.ASISTADD) {
						delta_hero.auraMgr.AddAura (opt, team.isMyTurn, false);
					}
					else
						delta_hero.auraMgr.AfterMove (team.isMyTurn, opt);
				}
			}
		}

		public override string ToString ()
		{
			return "################### outsideskill id = " + _skillID;
		}

		private void AddBuffToOthers (bool isMyTurn, List<common.opt_effected> datas)
		{
			foreach (common.opt_effected effect in datas) {
				long uid = effect.hero_uid;

				BattleHero hero = battle.GetBattleHero (uid);

				// Uids that resolve to no BattleHero are skipped.
				if (hero != null) 
					hero.AddBuff (isMyTurn, effect);
			}
		}

		/// <summary>
		/// Pairs each server effect with the unit it plays on: the unit found by hero_uid,
		/// otherwise this object when the uid is at most HERO_TEAM_ID or str_data contains addHero.
		/// Any other effect is dropped, and Skill.Cast gets the list even when it is empty.
		/// </summary>
		protected void _Cast (List<common.opt_effected> data, util.functional finished)
		{
			List<EffectData> res = new List<EffectData> ();
			if (data.Count != 0) {
				foreach (common.opt_effected single in data) {
					BattleUnit unit = battle.GetBattleUnit (single.hero_uid);
					if (unit != null) {
						res.Add (new EffectData () {
							hero = battle.GetBattleUnit (single.hero_uid),
							data = single
						});
					} else if (single.hero_uid <= CommonDefines.HeroUid.HERO_TEAM_ID) {
						res.Add (new EffectData () { 
							hero = this,
							data = single
						});
					} else if (single.str_data.Contains ("addHero")) {
						res.Add (new EffectData () { 
							hero = this,
							data = single
						});
					}
				}
			}
			__skill.Cast (res, finished);
		}

		protected void _AdCast (List<common.adeffect> data, util.functional finished)
		{
			__skill.AdCast (data, finished);
		}

		public override void ChangeHP (int deltaHP, common.DamageType damageType)
		{
			throw new NotImplementedException ();
		}
			
		public override void ChangeAP (int deltaAP)
		{
			throw new NotImplementedException ();
		}

		/// <summary>
		/// On the own turn, locks the player's button if the skill cannot be used, then refreshes
		/// the cooldown text, hiding it when CD is 0.
		/// </summary>
		public override void BeginRound (bool myTurn, List<common.opt_effected> data)
		{
			if (myTurn) {
				if (CanOptNow ()) {
				} else {
					if (team.isPlayerTeam) {
						skillButton.LockSkill ();
					}
				}
				if (skillButton != null) {
					if (CD == 0)
						skillButton.HiddenCD ();
					else
						skillButton.ShowCD (CD.ToString ());
				}
			}
		}

		public override void EndRound (bool myTurn, List<common.opt_effected> data)
		{
			if (myTurn) {
				// Clearing __opted here lets the skill be cast again on a later own turn, cooldown
				// permitting.
				__opted = false;

				if (__team.isMyTurn && team.isPlayerTeam) {
					skillButton.LockSkill ();
				}
			}
		}

		/// <summary>
		/// Drag start and drag move share the same logic. Input is ignored when disabled or not
		/// castable; otherwise the grid under the pointer becomes the cast point and the red
		/// preview is drawn at the pointer.
		/// </summary>
		public void Drag (Vector3 pos)
		{
			if (!__battle.optEnable) {
				return;
			}

			if (!CanOptNow ()) {
				return;
			}

			Grid grid = map.GetGrid (pos);
			if (grid != null) {
				_castPoint = grid.realIndex;
			}
			_attackAreaShowed = true;
			__attackArea.Show (pos, Color.red);
		}
		public void Draging (Vector3 pos)
		{
			if (!__battle.optEnable) {
				return;
			}
				
			if (!CanOptNow ()) {
				return;
			}
				
			Grid grid = map.GetGrid (pos);
			if (grid != null) {
				_castPoint = grid.realIndex;
			}
			_attackAreaShowed = true;
			__attackArea.Show (pos, Color.red);
		}

		public void EndDrag (Vector3 pos)
		{
			// The preview is hidden before any check, so it never stays on screen after a release,
			// even a refused one.
			_attackAreaShowed = false;
			__attackArea.Hide ();
			if (!__battle.optEnable) {
				return;
			}

			if (!CanOptNow ()) {
				return;
			}
				

			Grid grid = map.GetGrid (pos);
			// Only a release over a grid sends a request; input then stays off until Opt's
			// waterfall restores it.
			if (grid != null) {
				__battle.optEnable = false;

				List<Grid> path = new List<Grid> ();
				path.Add (grid);

				slg_message.battle_opt_request req = new slg_message.battle_opt_request ();
				req.battle_id = __battle.UID;
				req.data = new slg_message.opt_data ();

				if (_isAdSkill ()) {
					req.data.opt = slg_message.opt_data.opt_type.ADSKILL;
				} else {
					req.data.opt = slg_message.opt_data.opt_type.SKILL;
				}

				// The request carries the skill id and one target index, built from the column and
				// row of the grid's realIndex.
				req.data.outside_skill = _skillID;

				req.data.to_indexes.Add (new slg_message.index () {
					to_index_c = grid.realIndex.col,
					to_index_r = grid.realIndex.row
				});
				Debug.Log ("cast skill to (" + grid.realIndex.row + "," + grid.realIndex.col + ")");

				// The reply goes to BattleCtrl.OptResponse together with the opt data that was
				// sent.
				util.SingletonObject<Game>.instance.netObject.Request<slg_message.battle_opt_response> ("BattleService.OptRequest", req, delegate(ProtoBuf.IExtensible res) {
					__battle.OptResponse (res, req.data);
				}, false);
			}

		}

		/// <summary>
		/// Returns false, so requests use the SKILL opt type and Opt takes the _Cast branch.
		/// </summary>
		private bool _isAdSkill ()
		{
			return false;
		}

		#endregion

		#region PRIVATE FUNCTION

		/// <summary>
		/// Every case is empty; the only effect is storing the new state that CanOptNow and the
		/// state property read.
		/// </summary>
		private void _ChangeState (BattleHero.HeroState s)
		{
			switch (s) {
			case BattleHero.HeroState.Moving:
				{
					break;
				}
			case BattleHero.HeroState.Idle:
				{
					break;
				}
			case BattleHero.HeroState.Die:
				{
					break;
				}
			case BattleHero.HeroState.Casting:
				{
					break;
				}
			}
			 
			__state = s;
		}

		#endregion

	}

}

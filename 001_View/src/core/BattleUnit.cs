/*
 * Base MonoBehaviour for units on the battle map, holding anchor transforms for effects, the grid
 * a unit died on, a sheep flag and a pulsing target marker. Every virtual property and most
 * virtual methods throw NotImplementedException, so a subclass must override each member it is
 * used through. ShowUnderAttactEffect and HidUnderAttactEffect work as a pair around the single
 * markAim instance.
 */
using System ;
using System.Collections.Generic ;
using UnityEngine ;

namespace core
{   
	public class BattleUnit : MonoBehaviour
	{

		public long myID;
		#region MONOBEHAVIORS
        

		/// <summary>
		/// Anchor points for effects; as public fields they can be assigned from the Unity editor.
		/// </summary>
		public Transform skillPoint ;
		public Transform hitPoint ;
		public Transform headPoint ;
		public Transform footPoint ;

		public Transform buffPoint ;

		private GameObject markAim;

        
		/// <summary>
		/// Set through SetDieGrid and read back through DieGrid; it is null until set.
		/// </summary>
		private Grid _dieGrid;
		public Grid DieGrid{
			get{return _dieGrid;}
		}

		public void SetDieGrid(Grid grid){
			_dieGrid = grid;
		}
			
		protected void Start ()
		{

		}

		// Update is called once per frame
		protected void Update ()
		{

		}

		#endregion

        
		#region PROPERTIES

		/// <summary>
		/// Each property in this region throws unless a subclass overrides it, so reading one on a
		/// plain BattleUnit fails at run time.
		/// </summary>
		public virtual bool alive {
			get { throw new NotImplementedException ("BattleUnit.alive"); }
		}

		public virtual BattleCtrl battle {
			get { throw new NotImplementedException ("BattleUnit.battle"); }
		}

		public virtual BattleTeam team {
			get { throw new NotImplementedException ("BattleUnit.team"); }
		}

		public virtual AuraMgr auraMgr {
			get { throw new NotImplementedException ("BattleUnit.auraMgr"); }
		}

		public virtual common.hero data {
			get { throw new NotImplementedException ("BattleUnit.data"); }
		}

		public virtual long UID {
			get { throw new NotImplementedException ("BattleUnit.UID"); }
		}

		public virtual BuffHeadViewMgr buffHeadViewMgr {
			get { throw new NotImplementedException ("BattleUnit.buffHeadViewMgr"); }
		}

		public virtual MoveUnit moveUnit {
			get { throw new NotImplementedException ("BattleUnit.moveUnit"); }
		}

		public virtual bool isPlayerCtrlHero {
			get { throw new NotImplementedException ("BattleUnit.isPlayerCtrlHero"); }

		}

		public virtual BuffComponent buffComponent {
			get { throw new NotImplementedException ("BattleUnit.buffComponent"); }
		}

		public virtual MapUnit mapUnit {
			get { throw new NotImplementedException ("BattleUnit.mapUnit"); }
		}

		public virtual Map map {
			get { throw new NotImplementedException ("BattleUnit.map"); }
		}

		public virtual common.Camp camp {
			get { throw new NotImplementedException ("BattleUnit.camp"); }
		}

		public virtual View.HeroActionService iconAnimation {
			get { throw new NotImplementedException ("iconAnimation.mapUnit"); }
		}

		public virtual config.AttackRadius attackArea {
			get { throw new NotImplementedException ("BattleUnit.attackArea"); }
		}

		public virtual Skill skillScript {
			get { throw new NotImplementedException ("BattleUnit.skillScript"); }
		}

		/// <summary>
		/// Changed only through SetIsSheep and read through Sheep.
		/// </summary>
		private bool isSheep = false;
		public bool Sheep{
			get { return isSheep; }
		}

		public void SetIsSheep(bool value){
			isSheep = value;
		}

		#endregion

		#region BASE FUNCTION

		/// <summary>
		/// Like the properties, these methods throw unless overridden.
		/// </summary>
		public virtual void OnHurt (common.battle_hero heroDelta, List<common.battle_buff> buffs,common.DamageType damageType)
		{
			throw new NotImplementedException ("BattleUnit.OnHurt");
		}


		public virtual void PlaySkillAnimation ()
		{
			throw new NotImplementedException ("BattleUnit.PlaySkillAnimation");
		}

		public virtual void PauseSkillAnimation ()
		{
			throw new NotImplementedException ("BattleUnit.PauseSkillAnimation");
		}

		public virtual void ResumeSkillAnimation ()
		{
			throw new NotImplementedException ("BattleUnit.ResumeSkillAnimation");
		}

		public virtual void StopSkillAnimation ()
		{
			throw new NotImplementedException ("BattleUnit.StopSkillAnimation");
		}



		public virtual void ChangeEnergy (int deltaEnergy)
		{
			throw new NotImplementedException ("BattleUnit.ChangeEnergy");
		}

		public virtual void ShowViewOnMap(bool hide)
		{
			throw new NotImplementedException ("BattleUnit.ShowViewOnMap");
		}

		public virtual void SetCurHp (int toHP)
		{
			throw new NotImplementedException ("BattleUnit.SetCurHp");
		}

		public virtual void ChangeAP (int deltaAP)
		{
			throw new NotImplementedException ("BattleUnit.ChangeAP");
		}

		public virtual void ChangeCure (int deltaAP)
		{
			throw new NotImplementedException ("BattleUnit.ChangeCure");
		}


		public virtual common.DamageType ShowHurtType (string strdata)
		{
			throw new NotImplementedException ("BattleUnit.ShowHurtType");
		}

		public void ShowUnderAttactEffect ()
		{
			// Creates the marker only when none exists, so repeated calls while it is shown do
			// nothing.
			if (markAim == null) {
				markAim = util.SingletonObject<Game>.instance.battleService.CreateEffectFromLocal ("MarkAim");
				markAim.transform.position = this.transform.position;
				// The marker is half the unit's scale and pulses between 0.4 and 0.5 of it every
				// 0.5 s; a unit scaled 2 gives a marker going from 0.8 to 1.0 and back.
				markAim.transform.localScale = this.transform.localScale * 0.5f;
				TweenScale tween = markAim.GetComponent<TweenScale> ();
				if (tween == null) {
					tween = markAim.AddComponent<TweenScale> ();
				}
				tween.from = this.transform.localScale * 0.4f;
				tween.to = this.transform.localScale * 0.5f;
				tween.duration = 0.5f;
				tween.style = UITweener.Style.PingPong;
				tween.PlayForward ();
			}
		}

		public void HidUnderAttactEffect ()
		{
			// Returns the marker to the battle service and clears the reference, so the next
			// ShowUnderAttactEffect builds a fresh one.
			if (markAim != null) {
				util.SingletonObject<Game>.instance.battleService.RemoveEffect (markAim.transform);
				markAim = null;
			}
		}
		#endregion

	}

}

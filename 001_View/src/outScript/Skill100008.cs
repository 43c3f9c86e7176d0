/*
 * Has two animation events. The first plays a cast effect at the caster's skill point for 0.9 s;
 * Prepare chooses its variant by player control. The second applies hit data and counter handling
 * to each entry of _myDataList at once. After 0.1 s, it shakes the camera and does the same for
 * _otherDataList.
 */
using LSharp.skill;
using System.Collections.Generic;
using System.Collections;
using core;
using UnityEngine;
using common;
using View;
using util;

namespace  outScript
{
	class Skill100008 : ISkillCreator
	{
		public Skill100008()
		{}
		
		public LSharp.skill.ISkill create()
		{
			return new RealObj();
		}
		// define the real script obj.
		public new class RealObj : LSkillBase, LSharp.skill.ISkill
		{
			public RealObj() : base ()
			{
				_effectName = "hadisi01_back";
				_effectedName = "hit02";
			}
			
			// idl interface
			public void Prepare(Skill skill, BattleUnit caster)
			{
				// Chosen before _prepare runs, replacing the constructor default on every Prepare.
				if (caster.isPlayerCtrlHero){
					_effectName = "hadisi01_back";
				}else{
					_effectName = "hadisi01_front";
				}
				_prepare(skill,caster);
			}
			// idl interface
			public void Cast(List<EffectData> data,bool isMyTurn = true)
			{
				_cast(data);
			}
			// idl interface
			public bool Counter()
			{
				return _counter ();
			}
			// idl interface
			public int CanCastNow()
			{
				return _canCastNow ();
			}
			// own class data
			
			protected override void _show_start_effect()
			{

				Debug.Log ("Skill100008 _show_start_effect endter");
				_register_animation_event(_StartAction,_on_cast,null,null);

				_caster.PlaySkillAnimation();
			}
			
			private void _StartAction()
			{
				_caster.StartCoroutine(_spawn_effect_auto(_effectName,_caster.skillPoint.position,0.9f));
			}
			
			protected void _on_cast()
			{
				_caster.StartCoroutine(showHitEffect());
			}
			
			private IEnumerator showHitEffect()
			{
				var ac = this.addCheck();
				// Primary targets take their hits immediately, before the delay and the shake.
				for (int i=0; i<_myDataList.Count; i++)
				{
					var ed = _myDataList[i];
					_on_hit_data(ed.hero,ed);
					_on_hit_counter(ed.hero);
				}
				yield return new WaitForSeconds(0.1f);//movie start at 8 frame
				ObjectShakeController.instance.SetShake(Camera.main.transform,0.12f,0.4f);
				for (int i=0; i<_otherDataList.Count; i++)
				{
					var ed = _otherDataList[i];
					_on_hit_data(ed.hero,ed);
					_on_hit_counter(ed.hero);
				}
				ac.Release();
			}
		}
	}
}

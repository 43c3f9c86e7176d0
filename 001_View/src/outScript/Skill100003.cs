/*
 * Creates a skill script whose animation events first spawn a start effect at the caster's skill
 * point, then launch one projectile for each entry in _myDataList. Each projectile flies toward
 * its target every frame until it reaches the target's collider area or passes it. About 0.1 s
 * after the launch, the camera shakes and the entries in _otherDataList get their hit data and
 * counter handling directly, with no projectile. Each coroutine takes a handle from addCheck and
 * releases it when it ends.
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
	/// <summary>
	/// Factory for this skill. create returns a new RealObj on each call, so per-cast fields are
	/// not shared between instances.
	/// </summary>
	public class Skill100003 : ISkillCreator
	{
		public Skill100003()
		{}
		
		public LSharp.skill.ISkill create()
		{
			return new RealObj();
		}
		
		// define the real script obj.
		public new class RealObj : LSkillBase, LSharp.skill.ISkill
		{
			/// <summary>
			/// Projectile speed in world units per second, scaled by Time.deltaTime in _show. For
			/// example, 15 * 0.02 s gives 0.3 units per frame at 50 fps.
			/// </summary>
			private float _speed = 15.0f;

			public RealObj() : base ()
			{
				_startEffectName = "mds_begin";
				_effectName    = "mds_bullet";
				_effectedName  = "hit01";
			}
			
			// idl interface
			public void Prepare(Skill skill, BattleUnit caster)
			{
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
			
			protected override IEnumerator _preload_effects()
			{
				yield return base._preload_effects();
				yield return base._preload_effects();
			}
			
			protected override void _show_start_effect()
			{
				// The first callback slot gets the start effect and the second gets the projectile
				// launch.
				this._register_animation_event(_StartEffect,_OnActionCast,null,null);

				_caster.PlaySkillAnimation();
			}
			
			private void _StartEffect()
			{
				// The start effect is placed at the skill point and kept for 2 seconds by the base
				// helper.
				_caster.StartCoroutine(_spawn_effect_auto(_startEffectName,_caster.skillPoint.position,2.0f));
			}
			
			private void _OnActionCast()
			{
				_caster.StartCoroutine(_showHiteffect());
			}
			private IEnumerator _showHiteffect()
			{
				var ac = this.addCheck();
				for (int i=0; i<_myDataList.Count; i++)
				{
					var ed = _myDataList[i];
					// Each projectile runs in its own coroutine on _skill, so they all fly in
					// parallel and this loop does not wait for any of them.
					_skill.StartCoroutine(_show(ed));	
				}
				yield return new WaitForSeconds(0.1f);
				// The shake starts 0.1 s after launch, whether or not the projectiles have landed.
				ObjectShakeController.instance.SetShake(Camera.main.transform,0.12f,0.35f);
				for (int i=0; i<_otherDataList.Count; i++)
				{
					var ed = _otherDataList[i];
					_on_hit_data(ed.hero,ed);
					_on_hit_counter(ed.hero);
				}
				// Released right after the secondary hits; each projectile coroutine holds and
				// releases its own handle.
				ac.Release();
			}
			
			private IEnumerator _show(EffectData ed)
			{
				var asyncOpt = _spawn_effect(_effectName);
				yield return asyncOpt;
				var arrow = asyncOpt.gameObject;
				var ac = this.addCheck();
				var target = ed.hero;
				// The direction is measured from this skill's _transform, while the arrow spawns
				// at the caster's skill point.
				var dir = target.transform.position - _transform.position;
				dir.Normalize();
				// Turns the effect's local up axis toward the flight direction.
				arrow.transform.rotation = Quaternion.FromToRotation(Vector3.up,dir);
				arrow.transform.position = _caster.skillPoint.position;
				yield return 0;
				Vector3 box_size = target.GetComponent<BoxCollider>().size;
				// Stop threshold, compared against squared distance: 2 * x * y of the collider
				// size. A 1 x 2 box gives 4, so the arrow stops within 2 units.
				float sqr_box_size = 2.0f*box_size.x*box_size.y;
				float last_time = Time.time;
				var dirObjToTarget = target.transform.position - arrow.transform.position;
				var dot = Vector3.Dot(dirObjToTarget,dir);
				var dis = (target.transform.position - arrow.transform.position).sqrMagnitude;
				// Keeps flying while the target is still ahead (positive dot with the launch
				// direction) and outside the threshold. Once the arrow overshoots, the dot becomes
				// non-positive and the loop ends.
				while(dot > 0 && dis > sqr_box_size)
				{
					last_time = Time.time;
					arrow.transform.Translate(_speed*Time.deltaTime*dir,Space.World);
					dirObjToTarget = target.transform.position - arrow.transform.position;
					dot = Vector3.Dot(dirObjToTarget,dir);
					dis = (target.transform.position - arrow.transform.position).sqrMagnitude;
					yield return 0; //wait one frame
				}
				// Applies the hit with a 2-second hit effect, then removes the projectile.
				_on_hit_auto(target,ed,2.0f);
				_dispawn_effect(arrow);
				ac.Release();
			}
		}
	}
}

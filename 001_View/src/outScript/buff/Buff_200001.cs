/*
 * While this buff lasts, the unit is shown as a sheep and both moving and skill casting are
 * blocked. OnAdd passes its arguments to _onAdd and starts a coroutine that swaps the unit's icon
 * animation for a "sheep" object, plays a sound and spawns the buff effect at the hit point. The
 * sheep field links that swap to OnRemove. OnRemove restores a living unit's icon and destroys the
 * sheep. A REMOVE change at turn end goes through OnRemove, so both ways out share one teardown.
 */
using System;
using System.Collections;
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_200001:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "cwjn_by";
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{
			}
			public void AfterMove(bool myTurn,battle_buff data){
			}
			
			public bool CanCastSkill()
			{
				// 不能释放技能
				return false;
			}
			
			public bool CanMove()
			{
				// 不能移动
				return false;
			}
			
			/// <summary>
			/// This is set by changeSheep and destroyed in OnRemove. It stays null when the factory
			/// returns nothing.
			/// </summary>
			private GameObject sheep;
			public void OnAdd(core.BuffComponent buffComponent, 
			                  core.BattleUnit hero, 
			                  config.Buff buffConfig, 
			                  bool isMyTurn,
			                  common.battle_buff data,
			                  bool isReconnect)
			{
				_onAdd(buffComponent, hero, buffConfig, data, isReconnect);

				_hero.StartCoroutine(changeSheepIenum());

			}
			
			protected IEnumerator changeSheepIenum()
			{
				// The swap happens before the yield, so the model changes at once while the effect
				// is still loading.
				changeSheep();
				Game.instance.audioObject.PlaySkill("bianyang");
				yield return _spawn_effect_auto(_buffEffectName, _hero.hitPoint.transform.position, 1.0f);

			}
			
			private void changeSheep()
			{
				sheep = core.UnitFactory.CreateObject("sheep");

				// When no object is created, the unit keeps its icon animation and SetIsSheep is
				// never called.
				if(sheep != null)
				{
					_hero.SetIsSheep(true);
					_hero.iconAnimation.gameObject.SetActive(false);
					// Parenting with false keeps the sheep's local offsets, so it sits under the
					// same parent as the hidden icon animation.
					sheep.transform.SetParent(_hero.iconAnimation.gameObject.transform.parent, false);
				}
			}
			
			public void OnHurt(battle_buff data)
			{
				
			}
			
			public void OnRemove()
			{
				// A dead unit is not restored: no effect plays and its icon animation stays
				// hidden.
				if (_hero.alive) {
					_hero.StartCoroutine(_spawn_effect_auto(_buffEffectName,_hero.hitPoint.transform.position, 1.0f));
				
					_hero.iconAnimation.gameObject.SetActive(true);

					_hero.SetIsSheep(false);
				}
				
				
				// _removeSelf is reached only when a sheep exists, so if creation failed this call
				// does not detach the buff.
				if(sheep != null)
				{
					// Detaching first takes the sheep out of the hierarchy right away, because
					// Destroy only completes at the end of the frame.
					sheep.transform.parent = null;
					UnityEngine.Object.Destroy(sheep);
					
					_removeSelf();
				}
			}
			
			public void OnTurnBegin(bool myTurn ,battle_buff data)
			{
				
			}

			public void OnTurnEnd(bool myTurn ,battle_buff data)
			{
				_onTurnEnd(myTurn, data);
				if(null != data 
					&& data.changeType == common.battle_buff.ChangeType.REMOVE)
				{        
					
					OnRemove();
				}
			}
			
			public int CurrBuffTurn()
			{
				return _currBuffTurn();
			}
			
			public int RemainBuffTurn()
			{
				return _remainBuffTurn();
			}
			public void ShowInfo(LSharp.buff.MyLSharpString outStr){
				_ShowInfo(outStr);
			}
			public object GetData(string key){
				return false;
			}
			public void OnData(common.battle_buff data){
			}
		}
		
		public Buff_200001()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

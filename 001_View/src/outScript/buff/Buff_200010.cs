/*
 * After an attack that carries a hero delta, this buff passes the delta to the unit's OnHurt as
 * PuTong damage and flashes a short effect at the unit. OnAdd starts a coroutine that shows the
 * add effect for one second, despawns it and then attaches the lasting view effect. It also plays
 * a sound at once. At turn end, a REMOVE change clears the head icon by the config BuffId and
 * detaches the buff.
 */
using System.Collections;
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using View;
using config;

namespace outScript.buff{
	public class Buff_200010:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			/// <summary>
			/// This short effect is used both by the add animation and by each attack hit. The
			/// lasting effect is held in _buffEffectName.
			/// </summary>
			private string _buffAddEffectName = "fanshi_01";
			public RealObj()
			{
				_buffEffectName = "buff16_fanshi";
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{
				// An attack without data or without a delta shows nothing.
				if (null != data && null != data.buff_delta_hero)
				{
					_hero.OnHurt(data.buff_delta_hero,null,common.DamageType.PuTong);
					_hero.StartCoroutine(_spawn_effect_auto(_buffAddEffectName,_hero.transform.position, 0.5f));
				}
			}
			public void AfterMove(bool myTurn,battle_buff data){
			}
			

			public bool CanCastSkill()
			{
				return true;
			}
			
			public bool CanMove()
			{
				return true;
			}
			
			public void OnAdd(core.BuffComponent buffComponent, 
			                  core.BattleUnit hero, 
			                  config.Buff buffConfig, 
			                  bool isMyTurn,
			                  common.battle_buff data,
				              bool isReconnect)
			{
				_onAdd(buffComponent, hero, buffConfig, data, isReconnect);
				
				_hero.StartCoroutine(showEffect(isMyTurn,1f,_hero));
				
				// The sound starts in the same frame as the coroutine, before the add effect has
				// loaded.
				Game.instance.audioObject.PlaySkill("fanshi");
			}
			
			protected IEnumerator showEffect(bool isMyTurn, float delaySec, core.BattleUnit hero)
			{
				
				var eff = _spawn_effect(_buffAddEffectName);
				yield return eff;
				eff.gameObject.transform.position = hero.transform.position;
				
				yield return new WaitForSeconds(delaySec);
				_dispawn_effect(eff.gameObject);
				
				// The lasting effect is attached only after the add effect has been despawned.
				yield return _addBuffEffectToView(isMyTurn);
			}

			public void OnHurt(battle_buff data)
			{
				
			}
			
			public void OnRemove()
			{
				_onRemove();
			}
			
			public void OnTurnBegin(bool myTurn ,battle_buff data)
			{
				_onTurnBegin(myTurn, data);
			}
			
			public void OnTurnEnd(bool myTurn ,battle_buff data)
			{
				if(null != data 
					&& battle_buff.ChangeType.REMOVE == data.changeType)
				{        
					
					_hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
					
					_removeSelf();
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
		
		public Buff_200010()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

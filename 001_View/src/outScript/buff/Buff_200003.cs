/*
 * This buff shows damage over time. Each AfterMove or OnHurt call passes the server's delta to the
 * unit's OnHurt and flashes a short effect. The damage type comes from
 * _hero.ShowHurtType(str_data) when str_data is set; otherwise it is PuTong. OnAdd plays a one-off
 * add effect, waits, despawns it and then attaches the lasting view effect. On a REMOVE change,
 * AfterMove, OnHurt and OnTurnEnd each clear the head icon by the config BuffId and detach the
 * buff.
 */
using System.Collections;
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_200003:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			/// <summary>
			/// This short effect is shared by the add animation and by every damage tick. The
			/// lasting effect is held in _buffEffectName.
			/// </summary>
			private string _buffAddEffectName = "liuxue01";
			public RealObj()
			{
				_buffEffectName = "buff14_liuxue";
				
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{			
				
			}
			
			public void AfterMove(bool myTurn , battle_buff data)
			{
				// data is read here before any null check, so callers of this hook must pass
				// non-null data.
				if (null != data.str_data) {
					_hero.OnHurt(data.buff_delta_hero, null, _hero.ShowHurtType(data.str_data));
				} else {
					_hero.OnHurt(data.buff_delta_hero, null, common.DamageType.PuTong);
				}
				// The flash plays on every tick, not only when the buff is removed.
				_hero.StartCoroutine(_spawn_effect_auto(_buffAddEffectName,_hero.transform.position, 0.5f));
				if(null != data && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{        

					Debug.Log("Remove buff 100029");
					// The head icon is looked up by the config BuffId as a string and cleared
					// before the buff is detached.
					_hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
					
					_removeSelf();

				}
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

				hero.StartCoroutine(showEffect(isMyTurn,0.5f,hero));
			}
			
			protected IEnumerator showEffect(bool isMyTurn, float delaySec, core.BattleUnit hero)
			{
				var eff = _spawn_effect(_buffAddEffectName);

				// Yielding on the spawn waits for it to load, so the position can be set on a real
				// object.
				yield return eff;
				Game.instance.audioObject.PlaySkill("liuxue");
				eff.gameObject.transform.position = hero.transform.position;
				
				// The add effect stays for delaySec (0.5 from OnAdd) before it is despawned and
				// the lasting effect takes over.
				yield return new WaitForSeconds(delaySec);
				_dispawn_effect(eff.gameObject);
				
				yield return _addBuffEffectToView(isMyTurn);
			}
			/// <summary>
			/// This mirrors AfterMove, so a tick looks the same whichever hook carries the data.
			/// </summary>
			public void OnHurt(battle_buff data)
			{
				if (null != data.str_data) {
					_hero.OnHurt(data.buff_delta_hero, null, _hero.ShowHurtType(data.str_data));
				} else {
					_hero.OnHurt(data.buff_delta_hero, null, common.DamageType.PuTong);
				}
				_hero.StartCoroutine(_spawn_effect_auto(_buffAddEffectName,_hero.transform.position, 0.5f));
				if(null != data && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{        
					
					Debug.Log("Remove buff 100029");
					_hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
					
					_removeSelf();
					
				}
			}
			
			public void OnRemove()
			{
				Debug.Log("Remove buff 100029");
				_onRemove();
			}
			
			public void OnTurnBegin(bool myTurn ,battle_buff data)
			{
				_onTurnBegin(myTurn, data);
			}
			
			public void OnTurnEnd(bool myTurn ,battle_buff data)
			{
				// At turn end the buff only ends; no damage is shown here.
				if(null != data && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{        
					
					Debug.Log("Remove buff 100029");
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
		
		public Buff_200003()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

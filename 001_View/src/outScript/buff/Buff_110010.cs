/*
 * When the server reports an attack that carries a hero delta, this buff passes that delta to the
 * unit's OnHurt as JiaXue damage. The creator returns a new RealObj on each create call. OnAdd has
 * to run first: it passes its arguments to the inherited _onAdd and then starts a follow effect on
 * _hero's transform, and every later hook reads _hero. At turn end, a REMOVE change applies the
 * final delta through _applyBuff and then detaches the buff.
 */
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_110010:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "buff30_sezf";
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{				
				
				// Hooks can arrive without data or without a delta, and in either case nothing is
				// shown.
				if (null != data && null != data.buff_delta_hero)
				{
					_hero.OnHurt(data.buff_delta_hero,null,DamageType.JiaXue);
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
				_hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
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
					
					// The final delta is applied before _removeSelf, so it is still shown when the
					// buff ends in the same call.
					_applyBuff(data);
					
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
			
			public void OnHurt(battle_buff data)
			{
				
			}
			public void ShowInfo(MyLSharpString outStr){
				_ShowInfo(outStr);
			}
			public object GetData(string key){
				// The answer is false for every key.
				return false;
			}
			public void OnData(common.battle_buff data){
			}
		}
		
		public Buff_110010()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

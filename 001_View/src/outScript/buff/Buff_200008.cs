/*
 * This buff shows no visual on add and does nothing on moving, attacking or being hurt. OnAdd only
 * passes its arguments to the inherited _onAdd, and turn begin goes to _onTurnBegin. At turn end,
 * a REMOVE change applies the final delta through _applyBuff and then detaches the buff. Moving
 * and skill casting are always allowed.
 */
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_200008:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "cwjn_jili_02";
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{				
				
				
			}
			public void AfterMove(bool myTurn,battle_buff data){
			}

			public bool CanCastSkill()
			{
				// 能释放技能
				return true;
			}
			
			public bool CanMove()
			{
				// 能移动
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

				// Changes other than REMOVE are ignored at turn end.
				if(null != data 
					&& battle_buff.ChangeType.REMOVE == data.changeType)
				{        
					
					// The final delta is applied first so that it is shown before the buff is
					// detached in the same call.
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
			public void ShowInfo(LSharp.buff.MyLSharpString outStr){
				_ShowInfo(outStr);
			}
			public object GetData(string key){
				return false;
			}
			public void OnData(common.battle_buff data){
			}
		}
		
		public Buff_200008()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

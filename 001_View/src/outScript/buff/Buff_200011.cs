/*
 * This buff never blocks moves or skills, and nothing in this class spawns an effect or reacts to
 * an attack, move or hurt. OnAdd, OnRemove and OnTurnBegin pass straight through to the inherited
 * handlers. OnTurnEnd detaches the buff on a REMOVE change, applies no delta and does not touch
 * the head icon list.
 */
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_200011:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "shield";
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{				
				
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
				// Changes other than REMOVE leave the buff in place.
				if(null != data 
					&& battle_buff.ChangeType.REMOVE == data.changeType)
				{

					Debug.Log("Remove buff 100030");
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
		
		public Buff_200011()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

/*
 * This buff attaches its view effect on add and can end at either turn boundary. It reacts to no
 * attack, move or hurt. OnTurnBegin and OnTurnEnd each run the inherited turn handler first. Then,
 * only while the unit is alive and the change is REMOVE, they clear the head icon by the config
 * BuffId and detach the buff.
 */
using UnityEngine;
using common;
using LSharp.buff;
using View;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_300002:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "buff07_zd";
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

				// The view effect is started whatever data holds, including null.
				_hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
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

				Debug.Log("_onTurnBegin Buff_300002");
				_onTurnBegin(myTurn, data);
				// A dead unit keeps this buff here, so its removal is left to OnRemove.
				if(_hero.alive && null != data && data.changeType == battle_buff.ChangeType.REMOVE)
				{        
					
					Debug.Log("Remove Buff_300002");
					_hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());

					_removeSelf();
				}
			}
			
			public void OnTurnEnd(bool myTurn ,battle_buff data)
			{
				Debug.Log("OnTurnEnd Buff_300002");
				// The inherited handler runs before the check, so it also receives the data on the
				// removing turn.
				_onTurnEnd(myTurn, data);
				if(_hero.alive && null != data && data.changeType == battle_buff.ChangeType.REMOVE)
				{        
					Debug.Log("Remove Buff_300002");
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
		
		public Buff_300002()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

/*
 * This buff is tied to the unit's ap. OnAdd attaches the view effect and adds the delta's ap to
 * _showNum. The _applyBuff override pushes a delta's ap into the unit through ChangeAP. Turn begin
 * and turn end run the inherited handlers first. On a REMOVE change they then clear the head icon
 * by the config BuffId and detach the buff. Nothing in this class calls _applyBuff directly.
 */
using UnityEngine;
using common;
using LSharp.buff;
using View;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_300003:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "buff26_mstt02";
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
				
				// buff_delta_hero is read without its own null check, so non-null data must carry
				// a delta.
				if(null != data){
					_hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
					// Each add accumulates into _showNum. For example, a delta ap of 5 on a
					// _showNum of 3 gives 8.
					_showNum += data.buff_delta_hero.current_property.ap;
				}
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
				Debug.Log(" Buff_300003 OnTurnBegin(bool myTurn, battle_buff data)" + data);
				_onTurnBegin(myTurn, data);
				if(null != data && data.changeType == battle_buff.ChangeType.REMOVE)
				{        

					_hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
					
					_removeSelf();
				}
			}
			/// <summary>
			/// This replaces the inherited behaviour with a single ap change. A null delta changes
			/// nothing.
			/// </summary>
			protected override void _applyBuff(battle_buff buff)
			{
				if(null != buff.buff_delta_hero)
				{
					// The delta's ap is passed to ChangeAP as it is.
					_hero.ChangeAP(buff.buff_delta_hero.current_property.ap);
				}
			}			
			public void OnTurnEnd(bool myTurn ,battle_buff data)
			{
				Debug.Log(" Buff_300003 OnTurnEnd(bool myTurn, battle_buff data)" + data);
				_onTurnEnd(myTurn, data);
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
		
		public Buff_300003()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

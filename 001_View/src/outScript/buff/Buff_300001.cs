/*
 * For this buff, damage arrives only through OnHurt: an UPDATE change with a hero delta is passed
 * to the unit's OnHurt as PuTong damage. OnAdd passes its arguments to _onAdd and attaches the
 * lasting view effect only when data is present. At turn end, a REMOVE change clears the head icon
 * by the config BuffId and detaches the buff.
 */
using UnityEngine;
using common;
using LSharp.buff;
using View;
using outScript.buff;
using config;

namespace outScript.buff{
	public class Buff_300001:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "buff08_jzjx";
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
				
				// When OnAdd gets null data, no view effect is attached.
				if(null != data){
					_hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
				}
			}
			
			public void OnHurt(battle_buff data)
			{
				// data must be non-null here. Only UPDATE changes show damage, so a REMOVE that
				// arrives through OnHurt shows none and does not detach the buff.
				if(null != data.buff_delta_hero 
					&& battle_buff.ChangeType.UPDATE == data.changeType)
				{        
					
					_hero.OnHurt(data.buff_delta_hero,null,common.DamageType.PuTong);
				}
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

					Debug.Log("Remove buff Buff_300001");
					// The head icon is cleared before the buff is detached.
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
		
		public Buff_300001()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

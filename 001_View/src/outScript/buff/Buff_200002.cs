/*
 * This buff draws a link effect from the buffed unit toward a related unit that the server data
 * names. OnAdd reads str_data as a comma-separated id and flag. Only when the flag is "0" does it
 * look up the related unit and start _Show, which places and rotates the effect between the two
 * units. The spawned object is kept in _fromObj so that removal can despawn it. AfterMove, OnHurt
 * and OnTurnEnd each detach the buff on a REMOVE change, and OnRemove also despawns.
 */
using System;
using System.Collections;
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using View;
using config;

namespace outScript.buff{
	public class Buff_200002:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			/// <summary>
			/// This stays null until _Show's spawn finishes, so a removal before then despawns
			/// nothing.
			/// </summary>
			protected GameObject _fromObj;
			/// <summary>
			/// This must be set before _Show starts, because the coroutine reads it on its first
			/// step.
			/// </summary>
			private core.BattleUnit relateHero = null;
			
			public RealObj()
			{
				_buffEffectName = "lianjie";
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{
			}
			public void AfterMove(bool myTurn,battle_buff data){
				if(null != data 
					&& common.battle_buff.ChangeType.REMOVE == data.changeType)
				{        
					Debug.Log("Remove buff 100003");
					_removeSelf();
					if(_fromObj != null)
					{
						_dispawn_effect(_fromObj);
					}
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
				_addMyBuffEffect(isMyTurn,data);
			}
			
			protected void _addMyBuffEffect(bool isMyTurn,common.battle_buff data){
				string id = string.Empty;

				// Without a comma, no link is drawn. For example, "17,0" looks up id "17" and
				// shows the link, while "17,1" draws nothing.
				if(data.str_data.Contains(","))
				{
					string[] strs = data.str_data.Split(',');
					if(strs[1] == "0")
					{
						id = strs[0];

								relateHero = _hero.battle.GetBattleHeroForLSharp(id);
								_hero.StartCoroutine(_Show());
					}
				}
			}
			
			IEnumerator _Show()
			{
					Game.instance.audioObject.PlaySkill("lianjie");
					// This is the vector from this unit's left-bottom anchor to the related unit's
					// anchor.
					Vector3 dir = relateHero.mapUnit.leftBottom.anchor - _hero.mapUnit.leftBottom.anchor;

					var asyncOpt = _spawn_effect(_buffEffectName);
					
					yield return asyncOpt;


					// The object exists only after the async spawn has been yielded on.
					_fromObj = asyncOpt.gameObject;
					_fromObj.transform.position = _hero.mapUnit.leftBottom.anchor;

					// Moving half of dir from this unit's anchor aims at the midpoint. For
					// example, with an unrotated effect, anchors (0,0,0) and (4,0,2) give dir
					// (4,0,2) and a position of (2,0,1).
					_fromObj.transform.Translate(dir/2);
					
					dir.Normalize();
					// The rotation turns the effect's right axis toward the related unit.
					_fromObj.transform.localRotation = Quaternion.FromToRotation(Vector3.right,dir);
			}
			
			public void OnHurt(battle_buff data)
			{
				if(null != data 
					&& null != data
					&& common.battle_buff.ChangeType.REMOVE == data.changeType)
				{        
					
					Debug.Log("Remove buff 100003");
					_removeSelf();
					if(_fromObj != null)
					{
						_dispawn_effect(_fromObj);
					}
				}
			}
			
			public void OnRemove()
			{
				_onRemove();
				Debug.Log("remove buff 100003");
				if(_fromObj != null)
				{
					_dispawn_effect(_fromObj);
				}
			}
			
			public void OnTurnBegin(bool myTurn ,battle_buff data)
			{

			}
			
			public void OnTurnEnd(bool myTurn ,battle_buff data)
			{
				_onTurnBegin(myTurn, data);
				if(null != data && data.changeType == battle_buff.ChangeType.REMOVE)
				{        
					Debug.Log("Remove buff 100003");
					_removeSelf();
					if(_fromObj != null)
					{
						_dispawn_effect(_fromObj);
					}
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
		
		public Buff_200002()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

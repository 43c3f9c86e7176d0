/*
 * This buff shows a shield. OnAdd plays a begin sound and effect, then keeps the lasting effect
 * following the unit and facing the main camera. AfterMove, OnHurt, OnTurnBegin and OnTurnEnd all
 * go through RemoveEffect. On a REMOVE change, RemoveEffect shows the reported delta as DiDang
 * damage and starts the end animation. OnRemove starts the end animation directly and ignores the
 * flag.
 */
using System.Collections;
using UnityEngine;
using common;
using LSharp.buff;
using outScript.buff;
using View;
using config;

namespace outScript.buff{
	public class Buff_200004:IBuffCreator {
		private class RealObj : LBuffBase, IBuff
		{
			public RealObj()
			{
				_buffEffectName = "hudun02";
			}
			
			public void AfterAttack(bool myTurn, battle_buff data)
			{

			}
			
			public void AfterMove(bool myTurn,battle_buff data){
				RemoveEffect(data);
			}

			private void RemoveEffect(battle_buff data)
			{
				if(null != data 
					&& battle_buff.ChangeType.REMOVE == data.changeType)
				{        
					Debug.Log("AfterMoveRemove buff 100004");
					// removeFlage makes the absorbed delta apply and the buff end at most once, even
					// when several hooks report EndTurn.
					if (!removeFlage) {
						Debug.Log("RemoveEffect(battle_buff data) buff 100004");
						_hero.OnHurt(data.buff_delta_hero, null, common.DamageType.DiDang);
						removeFlage = true;
						removeBuff();
					}
				}
			}
			/// <summary>
			/// This starts false and is set only by RemoveEffect. OnRemove neither reads it nor
			/// sets it.
			/// </summary>
			private bool removeFlage = false;
			private string _buffEndName = "hudun03";
			private string _buffBeginName = "hudun01";

			public bool CanCastSkill()
			{
				return true;
			}
			
			public bool CanMove()
			{
				return true;
			}
			
			/// <summary>
			/// The begin effect stays for delaySecs (0.5 from OnAdd) before the follow effect
			/// starts.
			/// </summary>
			protected IEnumerator _BuffAdd(bool isMyTurn,float delaySecs)
			{
				Game.instance.audioObject.PlaySkill("hudunshifang");
				var eff = _spawn_effect(_buffBeginName);
				yield return eff;
				eff.gameObject.transform.position = _hero.transform.position;

				yield return new WaitForSeconds(delaySecs);
				_dispawn_effect(eff.gameObject);

				yield return _addBuffEffectToFollow(isMyTurn,_hero.transform);
			}
			/// <summary>
			/// On each frame while _buffFollow is true, the effect turns toward the main camera and
			/// copies l's position. yield return 0 waits one frame.
			/// </summary>
			protected override IEnumerator _BuffFallow(Transform l){
				while(_buffFollow){
					_effectObj.transform.LookAt(Camera.main.transform.position);
					_effectObj.transform.position = l.position;
					
					yield return 0;
				}
			}

			protected IEnumerator _BuffEnd(float delaySecs)
			{
				// The buff is detached before any yield, while the end effect still plays for
				// delaySecs (0.6 from removeBuff).
				_removeSelf();
				Game.instance.audioObject.PlaySkill("hudunposui");

				var eff = _spawn_effect(_buffEndName);
				yield return eff;
				eff.gameObject.transform.position = _hero.transform.position;
				yield return new WaitForSeconds(delaySecs);
				_dispawn_effect(eff.gameObject);
			}
			
			public void OnAdd(core.BuffComponent buffComponent, 
			                  core.BattleUnit hero, 
			                  config.Buff buffConfig, 
			                  bool isMyTurn,
			                  common.battle_buff data,
				              bool isReconnect)
			{
				_onAdd(buffComponent, hero, buffConfig, data, isReconnect);

				_hero.StartCoroutine(_BuffAdd(isMyTurn,0.5f));
			}

			private void removeBuff()
			{
				// Running the end animation on the unit lets it outlive this call.
				_hero.StartCoroutine(_BuffEnd(0.6f));

			}
			
			public void OnHurt(battle_buff data)
			{
				RemoveEffect(data);

			}
			
			public void OnRemove()
			{

				removeBuff();

			}
			
			public void OnTurnBegin(bool myTurn ,battle_buff data)
			{
				RemoveEffect(data);
			}
			
			public void OnTurnEnd(bool myTurn ,battle_buff data)
			{
				RemoveEffect(data);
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
		
		public Buff_200004()
		{
		}
		
		public IBuff create()
		{
			return new RealObj();
		}
	}
}

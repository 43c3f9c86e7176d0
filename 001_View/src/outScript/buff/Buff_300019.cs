/*
 * Supplies through create a new buff object that, on a REMOVE update, plays one or two closing
 * effects and then removes itself once. _removeQueued is reset in OnAdd and guards _removeSelf.
 * After an attack or move, a REMOVE plays "buff06_ddd" and then removes the buff. On hurt or turn
 * begin, two coroutines play the buff's own effect name and "buff06_ddd", and the first to finish
 * removes it. At turn end the buff is removed at once. Null data and non-REMOVE updates are
 * ignored in every hook, and moving or casting is never blocked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using core;
using LSharp.buff;
using common;

namespace outScript.buff
{
    public class Buff_300019 : IBuffCreator
    {
        public LSharp.buff.IBuff create()
        {
            return new RealObj();
        }

        class RealObj : LBuffBase, LSharp.buff.IBuff
        {
            /// <summary>
            /// Set by whichever path calls _removeSelf first, so later coroutines skip the call.
            /// </summary>
            private bool _removeQueued;

            public RealObj()
            {
                _buffEffectName = "buff17_dd02";
            }

            public void AfterAttack(bool myTurn, common.battle_buff data)
            {
                // If both AfterAttack and AfterMove report REMOVE, two coroutines start, but the
                // flag still lets only one of them remove the buff.
                if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{
					Debug.Log("AfterAttack buff 300005");
					_hero.StartCoroutine(_RemoveBuffEffect("buff06_ddd", _hero.transform.position, 2));
				}
            }

            public void AfterMove(bool myTurn, common.battle_buff data)
            {
                if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{
					Debug.Log("AfterMove buff 300005");
					_hero.StartCoroutine(_RemoveBuffEffect("buff06_ddd", _hero.transform.position, 2));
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

            public void OnAdd(core.BuffComponent buffComponent, core.BattleUnit hero, config.Buff buffConfig, bool isMyTurn, common.battle_buff data, bool isReconnect)
            {
                // Cleared first, so every add starts with no removal pending.
                _removeQueued = false;
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
            }
            
            protected IEnumerator _RemoveBuffEffect(string effname, Vector3 pos, float playSec)
			{
				// Waits for the spawned effect's coroutine to finish, so removal happens after its
				// play time, which is 2 in every caller here.
				yield return _spawn_effect_auto(effname, pos, playSec);
				// Coroutines run on Unity's main thread, so this check and the set below cannot
				// interleave with another coroutine's.
				if (_removeQueued) yield break;
				_removeQueued = true;
				
				_removeSelf();
			}

            public void OnHurt(common.battle_buff data)
            {
                if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{
					Debug.Log("OnHurt buff 300005");
					// The two coroutines run in parallel, so only the first one to finish calls
					// _removeSelf about 2 seconds later.
					_hero.StartCoroutine(_RemoveBuffEffect(_buffEffectName, _hero.transform.position, 2));
					_hero.StartCoroutine(_RemoveBuffEffect("buff06_ddd", _hero.transform.position, 2));
				}
            }

            public void OnRemove()
            {
                _onRemove();
            }

            public void OnTurnBegin(bool myTurn, common.battle_buff data)
            {
                if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{
					Debug.Log("OnTurnBegin buff 300005");
					// Same pair as in OnHurt: the buff's own effect name and "buff06_ddd", each
					// given 2.
					_hero.StartCoroutine(_RemoveBuffEffect(_buffEffectName, _hero.transform.position, 2));
					_hero.StartCoroutine(_RemoveBuffEffect("buff06_ddd", _hero.transform.position, 2));
				}
            }

            public void OnTurnEnd(bool myTurn, common.battle_buff data)
            {
                if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{
					Debug.Log("OnTurnEnd buff 300005");
					_hero.StartCoroutine(_RemoveBuffEffect(_buffEffectName, _hero.transform.position, 2));
					_hero.StartCoroutine(_RemoveBuffEffect("buff06_ddd", _hero.transform.position, 2));
					// Here the buff is also removed at once; the two coroutines then only play
					// their effects.
					_removeQueued = true;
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

            public void ShowInfo(LSharp.buff.MyLSharpString outStr)
            {
                _ShowInfo(outStr);
            }

            public object GetData(string key)
            {
                // Returns false for every key.
                return false;
            }

            public void OnData(common.battle_buff data)
            {
                throw new System.NotImplementedException();
            }
        }
    }
}

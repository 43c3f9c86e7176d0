/*
 * Supplies through create a new buff object that, when hit, applies a damage update to its own
 * unit and plays two effects in sequence. OnAdd hands the unit and config to LBuffBase and starts
 * a following effect. OnHurt converts the update's str_data into a DamageType with
 * revertToDamageType, starts the effect sequence and passes the delta hero to the unit's OnHurt.
 * Other hooks do nothing beyond base cleanup, and moving or casting is never blocked.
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
    public class Buff_300008 : IBuffCreator
    {
        public LSharp.buff.IBuff create()
        {
            return new RealObj();
        }

        class RealObj : LBuffBase, LSharp.buff.IBuff
        {
            public RealObj()
            {
                _buffEffectName = "buff25_lwt01";
            }

            public void AfterAttack(bool myTurn, common.battle_buff data)
            {
               
            }

            public void AfterMove(bool myTurn, common.battle_buff data)
            {
               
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
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
            }

            public void OnHurt(common.battle_buff data)
            {
                // A null update does nothing. Any change type is handled; the log only reports
                // whether it is UPDATE.
                if (data != null)
				{
					Debug.Log("Buff_300008" + "public void OnHurt(battle_buff data)"+ (data.changeType == common.battle_buff.ChangeType.UPDATE));
					common.DamageType damageType = revertToDamageType(data.str_data);
					// The effect sequence is started before the damage is applied and then runs as
					// its own coroutine.
					_hero.StartCoroutine(showBuffUpdateEffect());
					_hero.OnHurt(data.buff_delta_hero, null, damageType);
				}
            }

            /// <summary>
            /// Each yield return of a nested coroutine waits for it to finish, so the second effect
            /// spawns only after the first one's coroutine, given 1 as its time, completes; the
            /// second then gets 1.1.
            /// </summary>
            IEnumerator showBuffUpdateEffect()
            {
                yield return _spawn_effect_auto("buff25_lwt02", _hero.transform.position, 1f);
                yield return _spawn_effect_auto("buff01_jiaxue", _hero.transform.position, 1.1f);
                
            }
            public void OnRemove()
            {
                _onRemove();
            }

            public void OnTurnBegin(bool myTurn, common.battle_buff data)
            {
               
            }

            public void OnTurnEnd(bool myTurn, common.battle_buff data)
            {
               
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
                return false;
            }

            public void OnData(common.battle_buff data)
            {
                throw new System.NotImplementedException();
            }
        }
    }
}

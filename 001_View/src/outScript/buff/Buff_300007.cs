/*
 * Supplies through create a new buff object with two effects. A lasting one, named in the
 * constructor, follows the unit from OnAdd, and a one-off effect is spawned at the unit each time
 * OnHurt is called. OnHurt ignores its data, so any call, even with null, plays the one-off
 * effect. Cleanup goes through _onRemove, and moving and casting are never blocked.
 */
using System;
using UnityEngine;
using core;
using LSharp.buff;
using common;

namespace outScript.buff
{
    public class Buff_300007 : IBuffCreator
    {
        public LSharp.buff.IBuff create()
        {
            return new RealObj();
        }

        class RealObj : LBuffBase, LSharp.buff.IBuff
        {
            /// <summary>
            /// One-off effect for OnHurt; it is spawned at a position rather than attached to the
            /// unit.
            /// </summary>
            private string _addEnergyEffect = "buff21_yqbe02";
            public RealObj()
            {
                _buffEffectName = "buff21_yqbe01";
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
                _onAdd( buffComponent,  hero,  buffConfig,  data,  isReconnect);
                // This reads the base _hero field, so it has to come after _onAdd.
                _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
            }

            public void OnHurt(common.battle_buff data)
            {
                // The position is read when the hit arrives, and 1.3 is passed to
                // _spawn_effect_auto as its play time.
                _hero.StartCoroutine(_spawn_effect_auto(_addEnergyEffect, _hero.transform.position,1.3f));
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

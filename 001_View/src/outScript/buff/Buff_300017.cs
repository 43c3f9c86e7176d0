/*
 * Supplies through create a new buff object with a lasting effect that follows its unit from
 * OnAdd, plus a second effect spawned at the unit whenever an UPDATE hit arrives. Apart from
 * _onAdd and _onRemove, it leaves LBuffBase alone: the turn, move and attack hooks do nothing,
 * turn begin included. It never blocks moving or casting.
 */
using System;
using UnityEngine;
using core;
using LSharp.buff;
using common;

namespace outScript.buff
{
    public class Buff_300017 : IBuffCreator
    {
        public LSharp.buff.IBuff create()
        {
            return new RealObj();
        }

        class RealObj : LBuffBase, LSharp.buff.IBuff
        {
            public RealObj()
            {
                // Lasting effect name; the hit effect uses its own fixed name.
                _buffEffectName = "buff35_alkszd01";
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
                // Null data or any change other than UPDATE plays nothing.
                if (data != null && data.changeType == common.battle_buff.ChangeType.UPDATE)
                {
                    // Spawned at the unit's position at the moment of the hit, with 0.7 passed as
                    // the play time; repeated hits each start their own copy.
                    _hero.StartCoroutine(_spawn_effect_auto("buff35_alkszd02", _hero.transform.position, 0.7f));
                }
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

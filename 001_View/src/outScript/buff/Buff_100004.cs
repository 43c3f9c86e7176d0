/*
 * Scripted buff with no behaviour of its own beyond base bookkeeping: the hero may still move and
 * cast. Add, remove and turn-begin are forwarded to the base class, and every other hook does
 * nothing. Its effect name is set to an empty string.
 */
using LSharp.buff;
using View;
using core;
using common;
using config;
using UnityEngine;

namespace outScript.buff{
    /// <summary>
    /// 自定义无法得到能量
    /// </summary>
    public class Buff_100004 : IBuffCreator
    {
        public IBuff create() { return new RealObj(); }

        class RealObj : LBuffBase, IBuff
        {

            public RealObj()
            {
                // Empty, so this buff names no effect of its own.
                _buffEffectName = "";
            }

            public void AfterAttack(bool myTurn, battle_buff data)
            {

            }

            public void AfterMove(bool myTurn, battle_buff data)
            {

            }

            public bool CanCastSkill()
            {
                // Movement and casting stay allowed while this buff is active.
                return true;
            }

            public bool CanMove()
            {
                return true;
            }

            public void OnAdd(BuffComponent buffComponent, BattleUnit hero, config.Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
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

            public void OnTurnBegin(bool myTurn, battle_buff data)
            {
                // Only turn-begin reaches the base class; turn-end data is ignored entirely.
                _onTurnBegin(myTurn, data);
            }

            public void OnTurnEnd(bool myTurn, battle_buff data)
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

            public void ShowInfo(MyLSharpString outStr)
            {
                _ShowInfo(outStr);
            }

            public object GetData(string key)
            {
                // Always returns boxed false, whatever the key.
                return false;
            }

        }
    }
}

/*
 * Scripted buff that stops its hero from moving or casting while active. OnAdd runs the base setup
 * and then starts the base _addBuffEffectToView coroutine. At turn end, a REMOVE change takes the
 * buff's entry out of the hero's head view list and removes the buff. Any other turn end goes to
 * the base _onTurnEnd.
 */
using LSharp.buff;
using View;
using core;
using common;
using config;

namespace outScript.buff{
    /// <summary>
    /// 自定义优雅
    /// </summary>
    public class Buff_100005 : IBuffCreator
    {

        public IBuff create() { return new RealObj(); }

        class RealObj : LBuffBase, IBuff
        {
            public RealObj()
            {
                _buffEffectName = "buff10_yx";
            }

            public void AfterAttack(bool myTurn, battle_buff data)
            {

            }

            public void AfterMove(bool myTurn, battle_buff data)
            {

            }

            public bool CanCastSkill()
            {
                // Blocks skill casting and, below, movement for as long as the buff exists.
                return false;
            }

            public bool CanMove()
            {
                return false;
            }

            public void OnAdd(BuffComponent buffComponent, BattleUnit hero, config.Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
            {

                UnityEngine.Debug.Log("Buff_100005 OnAdd =================");
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                // The coroutine runs on the hero, so it needs _hero, which _onAdd sets just
                // before.
                _hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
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
                _onTurnBegin(myTurn,data);
            }

            public void OnTurnEnd(bool myTurn,battle_buff data)
            {
                // In the removal turn, the base _onTurnEnd is not called; the head-list entry is
                // keyed by the buff id as a string.
                if (data != null && data.changeType == battle_buff.ChangeType.REMOVE)
                {
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                    _removeSelf();
                }
                else {
                    _onTurnEnd(myTurn, data);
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

            public void ShowInfo(MyLSharpString outStr)
            {
                _ShowInfo(outStr);
            }

            public object GetData(string key)
            {
                // Returns boxed false for every key.
                return false;
            }
        }
    }
}

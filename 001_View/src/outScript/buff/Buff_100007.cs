/*
 * Scripted buff that keeps an effect on its hero and settles an energy change when it expires.
 * OnAdd runs the base setup and starts the base coroutine that keeps the effect following the
 * hero's transform. On a turn end whose change type is REMOVE, the hero's energy is changed by the
 * delta's energy value and the buff removes itself. Other turn ends do nothing.
 */
using LSharp.buff;
using View;
using core;
using common;
using config;

namespace outScript.buff{
    /// <summary>
    /// 自定义驳斥buff
    /// </summary>
    public class Buff_100007 : IBuffCreator
    {
        public IBuff create() { return new RealObj(); }

        class RealObj : LBuffBase, IBuff
        {

            public RealObj()
            {
                _buffEffectName = "buff09_bd";
            }

            public void AfterAttack(bool myTurn, battle_buff data)
            {

            }

            public void AfterMove(bool myTurn, battle_buff data)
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

            public void OnAdd(BuffComponent buffComponent, BattleUnit hero, config.Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
            {
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                //添加buff_effect
                _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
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
                _onTurnBegin(myTurn, data);
            }


            public void OnTurnEnd(bool myTurn, battle_buff data)
            {
                if (data != null && data.changeType == battle_buff.ChangeType.REMOVE)
                {
                    // Energy is changed only in the removal turn, using the energy value carried
                    // by the final delta. Non-removal turn ends skip the base _onTurnEnd.
                    _hero.ChangeEnergy(data.buff_delta_hero.current_property.energy);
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

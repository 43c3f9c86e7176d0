/*
 * Scripted buff that applies server deltas to its hero with an effect and accumulates the ap value
 * of each delta into the base class's _showNum. After-move deltas use DamageType.Default and set
 * _showFlag. Hurt deltas are taken only when str_data contains "Attack"; they use
 * DamageType.PuTong and clear _showFlag. Movement and casting are always allowed, and add/remove
 * go straight to the base class.
 */
using LSharp.buff;
using View;
using core;
using common;
using config;

namespace outScript.buff{
    /// <summary>
    /// 自定义加形减攻
    /// </summary>
    public class Buff_100002 : IBuffCreator
    {
        public IBuff create() { return new RealObj(); }

        class RealObj : LBuffBase, IBuff
        {
            public RealObj()
            {
                // Starts cleared; only AfterMove sets it and OnHurt clears it again.
                _showFlag = false;
                _buffEffectName = "buff02_jxjg";
            }

            public void AfterAttack(bool myTurn, battle_buff data)
            {

            }

            public void AfterMove(bool myTurn, battle_buff data)
            {
                if (data != null)
                {
                    // Each non-null move delta spawns a 1.5-second effect at the hero before the
                    // delta is applied.
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.5f));
                    _hero.OnHurt(data.buff_delta_hero, null, DamageType.Default);
                    _showFlag = true;
                    // Adds to the running total rather than replacing it. For example, deltas with
                    // ap 5 and then 3 leave _showNum 8 higher than at the start.
                    _showNum += data.buff_delta_hero.current_property.ap;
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

            public void OnAdd(BuffComponent buffComponent, BattleUnit hero, config.Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
            {
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
            }

            public void OnHurt(battle_buff data)
            {
                // All three checks must pass: data and buff_delta_hero present, and str_data
                // containing "Attack". Otherwise the hit is ignored.
                if (data != null && data.buff_delta_hero != null && data.str_data.Contains("Attack"))
                {
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.5f));
                    _hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
                    _showFlag = false;
                    _showNum += data.buff_delta_hero.current_property.ap;
                }
            }

            public void OnRemove()
            {
                _onRemove();
            }

            public void OnTurnBegin(bool myTurn, battle_buff data)
            {
                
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
                // Returns boxed false whatever key is asked for.
                return false;
            }
        }

    }
}

/*
 * Builds a buff that, whenever the base class applies an UPDATE carrying a hero delta, hits the
 * unit named in that delta with ordinary damage and a hit effect. It also marks the buff's own
 * hero with a second effect at most once per turn. The showEffect flag holds that per-turn state:
 * _applyBuff clears it after the effect plays and OnTurnBegin sets it again. OnHurt is empty, so
 * in this class damage arrives only through the _applyBuff override.
 */
using core;
using common;
using UnityEngine;
using config;
using util;
using View;
using LSharp.buff;

namespace outScript
{
    namespace buff
    {
            public class Buff_300022 : IBuffCreator
            {
                public IBuff create()
                {
                    return new RealObj();
                }
                private class RealObj : LBuffBase, IBuff
                {
                    /// <summary>
                    /// True while the self effect may still play this turn. It starts true, so the
                    /// first qualifying update after the buff is added shows the effect.
                    /// </summary>
                    bool showEffect = true;

                    public RealObj()
                    {
                        _buffEffectName = "buff38_slzs01";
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

                    public void OnAdd(BuffComponent buffComponent, BattleUnit hero, Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
                    {
                        _onAdd(buffComponent, hero, buffConfig, data,isReconnect);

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
                        // Re-arms the self effect at the start of each turn. The check only skips
                        // the write when the flag is already true.
                        if (!showEffect) {
                            showEffect = true;
                        }
                    }

                    public void OnTurnEnd(bool myTurn, battle_buff data)
                    {
                        // Turn end goes to the base class. No other turn-end handling exists here.
                        _onTurnEnd(myTurn, data);
                    }

                    protected override void _applyBuff(battle_buff buff) {
                        // Needs all three: a payload, an UPDATE change and a hero delta. Anything
                        // less does nothing, and the flag stays as it is.
                        if (buff != null  && buff.changeType == battle_buff.ChangeType.UPDATE && buff.buff_delta_hero != null){
                            
                            // The target is looked up from the uid in the delta, turned into a
                            // string for the lookup, so it can be a different unit from this
                            // buff's hero.
                            var uid = buff.buff_delta_hero.unit_data.uid.ToString();
                            var targetHero = _hero.battle.GetBattleHeroForLSharp(uid);
                            // The hit effect coroutine starts on the target before the damage
                            // call, at the target's position at that moment.
                            targetHero.StartCoroutine( _spawn_effect_auto("waerjili_hit01",targetHero.transform.position,2));
                            targetHero.OnHurt(buff.buff_delta_hero, null, common.DamageType.PuTong);
                            
                            // Example: three updates in one turn hit their targets three times but
                            // play the self effect once. After OnTurnBegin the next update plays
                            // it again.
                            if (showEffect) {
                                _hero.StartCoroutine( _spawn_effect_auto("buff38_slzs02",_hero.transform.position,1.4f) );
                                showEffect = false;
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

                    public void ShowInfo(MyLSharpString outStr)
                    {
                        _ShowInfo(outStr);
                    }
                    public object GetData(string key)
                    {
                        // Boxed false for any key.
                        return false;
                    }
                    public void OnData(common.battle_buff data)
                    {

                    }
                }
            }
    }
}

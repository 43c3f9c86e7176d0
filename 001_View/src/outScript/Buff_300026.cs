/*
 * Builds a buff that forwards hero deltas as JiaXue damage, with an effect at the target's feet,
 * on whichever unit each delta names. This happens from AfterMove, OnHurt and the base-class
 * _applyBuff override. AfterMove and OnHurt can each start a one-time explosion at the bottom-left
 * grid cell of the buff's hero, followed by a camera shake. They share triggerEvent, so whichever
 * qualifies first plays the explosion and the other never does. Turn begin and end are passed to
 * LBuffBase.
 */
using core;
using common;
using UnityEngine;
using System.Collections;
using config;
using util;
using System.Collections.Generic;
using View;
using LSharp.buff;

namespace outScript
{
    namespace buff
    {
            public class Buff_300026 : IBuffCreator
            {
                public IBuff create()
                {
                    return new RealObj();
                }
                private class RealObj : LBuffBase, IBuff
                {
                    /// <summary>
                    /// Grid cell whose anchor places the explosion. It is set just before
                    /// _ShowExplode starts, in whichever hook fires the explosion.
                    /// </summary>
                    Grid _dieGrid;
                    string explodeEffect = "buff40_lzby02";

                    /// <summary>
                    /// Shared by AfterMove and OnHurt and never reset, so at most one explosion
                    /// plays per RealObj.
                    /// </summary>
                    bool triggerEvent = false;

                    public RealObj()
                    {
                        _buffEffectName = "buff40_lzby01";
                    }

                    public void AfterAttack(bool myTurn, battle_buff data)
                    {

                    }

                    public void AfterMove(bool myTurn, battle_buff data)
                    {
                        // Needs a payload, an UPDATE change and a hero delta. Anything else skips
                        // both the explosion and the damage.
                        if (data != null  && data.changeType == battle_buff.ChangeType.UPDATE && data.buff_delta_hero != null){

                            // Here the explosion check runs before the damage. In OnHurt it runs
                            // after, so the order of the calls differs between the two paths.
                            if (!triggerEvent) {
                                // leftBottom is read at the moment of the trigger, because
                                // _ShowExplode uses _dieGrid only after its first yield.
                                _dieGrid = _hero.mapUnit.leftBottom;
                                _hero.StartCoroutine( _ShowExplode() );

                                triggerEvent = true;
                            }

                            // The target comes from the delta's uid as a string, so it can be a
                            // different unit from this buff's hero.
                            var uid = data.buff_delta_hero.unit_data.uid.ToString();
                            var targetHero = _hero.battle.GetBattleHeroForLSharp(uid);
                            // The effect is placed at the target's foot point, not at the buff
                            // hero's.
                            targetHero.StartCoroutine( _spawn_effect_auto("buff01_jiaxue",targetHero.footPoint.position,1f));
                            targetHero.OnHurt(data.buff_delta_hero, null, common.DamageType.JiaXue);
                        }
                    }

                    public bool CanCastSkill()
                    {
                        // Always true, so this buff never blocks casting or moving.
                        return true;
                    }

                    public bool CanMove()
                    {
                        return true;
                    }

                    public void OnAdd(BuffComponent buffComponent, BattleUnit hero, Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
                    {
                        // The hero goes into the base setup before _hero starts the effect
                        // coroutine.
                        _onAdd(buffComponent, hero, buffConfig, data,isReconnect);

                        _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
                    }

                    public void OnHurt(battle_buff data)
                    {
                        if (data != null  && data.changeType == battle_buff.ChangeType.UPDATE && data.buff_delta_hero != null){

                            var uid = data.buff_delta_hero.unit_data.uid.ToString();
                            var targetHero = _hero.battle.GetBattleHeroForLSharp(uid);
                            targetHero.StartCoroutine( _spawn_effect_auto("buff01_jiaxue",targetHero.footPoint.position,1f));
                            targetHero.OnHurt(data.buff_delta_hero, null, common.DamageType.JiaXue);

                            // Damage is applied on every qualifying hurt. Only the first
                            // qualifying call in either hook plays the explosion.
                            if (!triggerEvent) {
                                _dieGrid = _hero.mapUnit.leftBottom;
                                _hero.StartCoroutine( _ShowExplode() );

                                triggerEvent = true;
                            }
                        }
                    }

                    public void OnRemove()
                    {
                        _onRemove();
                    }

                    IEnumerator _ShowExplode() {

                        // The spawn is yielded before the position is set, so the effect moves to
                        // the grid anchor only after that yield resumes.
                        var eff = _spawn_effect(explodeEffect);
                        yield return eff;
                        eff.gameObject.transform.position = _dieGrid.anchor;

                        // Seconds after placement: the shake begins at 0.1 and the despawn comes
                        // 1.3 later, about 1.4 in all.
                        yield return new WaitForSeconds( 0.1f );
                        ObjectShakeController.instance.SetShake( Camera.main.transform, 0.4f, 1.5f );
                        yield return new WaitForSeconds( 1.3f );
                        _dispawn_effect(eff.gameObject);
                    }

                    public void OnTurnBegin(bool myTurn, battle_buff data)
                    {
                        _onTurnBegin(myTurn, data);
                    }

                    protected override void _applyBuff(battle_buff buff) {
                        // Same filter, effect and damage as OnHurt, but without the explosion.
                        if (buff != null  && buff.changeType == battle_buff.ChangeType.UPDATE && buff.buff_delta_hero != null){

                            var uid = buff.buff_delta_hero.unit_data.uid.ToString();
                            var targetHero = _hero.battle.GetBattleHeroForLSharp(uid);
                            targetHero.StartCoroutine( _spawn_effect_auto("buff01_jiaxue",targetHero.footPoint.position,1f));
                            targetHero.OnHurt(buff.buff_delta_hero, null, common.DamageType.JiaXue);
                        }
                    }

                    public void OnTurnEnd(bool myTurn, battle_buff data)
                    {
                        _onTurnEnd(myTurn, data);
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

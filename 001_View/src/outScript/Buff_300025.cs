/*
 * Builds a buff that forwards server hero deltas as ordinary damage on whichever unit each delta
 * names. It does this from four entry points: after an attack, after a move, on hurt, and through
 * the base-class _applyBuff override. OnHurt also plays an explosion at the bottom-left grid cell
 * of the buff's hero and shakes the camera, at most once per instance, guarded by triggerEvent.
 * _dieGrid is captured just before the explosion coroutine starts. Turn begin and end are passed
 * to LBuffBase.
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
            public class Buff_300025 : IBuffCreator
            {
                public IBuff create()
                {
                    return new RealObj();
                }
                private class RealObj : LBuffBase, IBuff
                {
                    /// <summary>
                    /// Grid cell whose anchor places the explosion. It is set only in OnHurt, just
                    /// before _ShowExplode starts.
                    /// </summary>
                    Grid _dieGrid;
                    /// <summary>
                    /// Effect spawned by _ShowExplode, separate from the following effect set in
                    /// the constructor.
                    /// </summary>
                    string explodeEffect = "buff23_mwzk02";

                    /// <summary>
                    /// Becomes true on the first qualifying OnHurt and is never reset, so the
                    /// explosion plays once per RealObj.
                    /// </summary>
                    bool triggerEvent = false;

                    public RealObj()
                    {
                        _buffEffectName = "buff23_mwzk01";
                    }

                    public void AfterAttack(bool myTurn, battle_buff data)
                    {
                        // Needs a payload, an UPDATE change and a hero delta. The target is found
                        // by the delta's uid as a string, so it need not be this buff's hero.
                        if (data != null  && data.changeType == battle_buff.ChangeType.UPDATE && data.buff_delta_hero != null){
                            
                            var uid = data.buff_delta_hero.unit_data.uid.ToString();
                            var targetHero = _hero.battle.GetBattleHeroForLSharp(uid);
                            targetHero.OnHurt(data.buff_delta_hero, null, common.DamageType.PuTong);
                        }
                    }

                    public void AfterMove(bool myTurn, battle_buff data)
                    {
                        // Same filter and target lookup as AfterAttack. A move is handled only as
                        // damage, with no effect.
                        if (data != null  && data.changeType == battle_buff.ChangeType.UPDATE && data.buff_delta_hero != null){

                            var uid = data.buff_delta_hero.unit_data.uid.ToString();
                            var targetHero = _hero.battle.GetBattleHeroForLSharp(uid);
                            targetHero.OnHurt(data.buff_delta_hero, null, common.DamageType.PuTong);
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
                            targetHero.OnHurt(data.buff_delta_hero, null, common.DamageType.PuTong);
                            
                            // Damage is applied on every qualifying hurt. Only the explosion is
                            // limited to the first one.
                            if (!triggerEvent) {
                                // Captured before the coroutine starts, because _ShowExplode reads
                                // _dieGrid only after its first yield.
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

                        // The spawn result is yielded first, so the effect is placed at the grid
                        // anchor only after that yield resumes.
                        var eff = _spawn_effect(explodeEffect);
                        yield return eff;
                        eff.gameObject.transform.position = _dieGrid.anchor;

                        // Timeline in seconds after placement: the shake starts at 0.1 and the
                        // effect is despawned about 1.3 later, at roughly 1.4.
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
                        // Same filter and damage forwarding as the other handlers, without the
                        // explosion.
                        if (buff != null  && buff.changeType == battle_buff.ChangeType.UPDATE && buff.buff_delta_hero != null){

                            var uid = buff.buff_delta_hero.unit_data.uid.ToString();
                            var targetHero = _hero.battle.GetBattleHeroForLSharp(uid);
                            targetHero.OnHurt(buff.buff_delta_hero, null, common.DamageType.PuTong);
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

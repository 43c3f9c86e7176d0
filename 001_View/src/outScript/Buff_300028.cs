/*
 * Builds a buff that moves a unit in response to a hero delta. OnHurt damages the unit named in
 * the delta, hides it along with this buff's following effect, plays a departure effect and sends
 * it to the row and column carried in the delta. When the move wrapper calls back, _OnMove starts
 * _ShowBlink. After a short wait, _ShowBlink shows _hero and the effect again, plays an arrival
 * effect and then calls TryShowOptable on the player's team. OnTurnEnd removes the buff when the
 * payload reports REMOVE.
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
            public class Buff_300028 : IBuffCreator
            {
                public IBuff create()
                {
                    return new RealObj();
                }
                private class RealObj : LBuffBase, IBuff
                {
                    /// <summary>
                    /// Played at the unit's position when it is hidden and the move begins.
                    /// </summary>
                    string _beforeMoveEffect = "buff24_kna01";
                    /// <summary>
                    /// Played at the buff hero's position in _ShowBlink, after the move callback.
                    /// </summary>
                    string _afterMoveEffect = "buff24_kna02";

                    public RealObj()
                    {
                        // The following effect. OnHurt hides it through _effectObj and _ShowBlink
                        // shows it again.
                        _buffEffectName = "buff24_kna03";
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
                        // Any change type with a hero delta and its unit data applies damage. It is
                        // not limited to Refresh.
                        if (data != null  && data.buff_delta_hero != null && data.buff_delta_hero.unit_data != null){

                            // The uid goes to GetBattleHero as it is, with no string conversion.
                            var targetHero = _hero.battle.GetBattleHero(data.buff_delta_hero.unit_data.uid);
                            targetHero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);

                            if (data.buff_delta_hero.unit_data != null){
                                // The destination is the delta's index_r as the row and index_c as
                                // the col.
                                Index nextIdx = new Index();
                                nextIdx.row = data.buff_delta_hero.unit_data.index_r;
                                nextIdx.col = data.buff_delta_hero.unit_data.index_c;
                                    // The lambda defers the reveal until the move wrapper invokes
                                    // it, so the unit stays hidden for the length of the move.
                                    targetHero.moveUnit.MoveToFlatWraper(nextIdx, new functional(()=>{
                                            _OnMove(); //move后
                                        })
                                    );
                                    
                                    // Hides the unit and turns off _effectObj. _ShowBlink turns
                                    // _effectObj back on and shows _hero.
                                    targetHero.ShowViewOnMap(false);            
                                    _effectObj.SetActive(false);
                                    // The departure effect uses the target's position before the
                                    // move starts.
                                    targetHero.StartCoroutine( _spawn_effect_auto(_beforeMoveEffect,targetHero.transform.position,0.95f) );
                            }
                        }
                    }

                    void _OnMove() {
                        _hero.StartCoroutine(_ShowBlink());
                    }

                    IEnumerator _ShowBlink() {
                        // A 0.2 second pause before anything is shown again.
                        yield return new WaitForSeconds(0.2f);
                        _effectObj.SetActive(true);
                        _hero.ShowViewOnMap(true);
                        // Yielding here waits for the arrival effect coroutine to finish before
                        // TryShowOptable runs.
                        yield return _spawn_effect_auto(_afterMoveEffect,_hero.transform.position,0.95f);

                        _hero.battle.myTeam.TryShowOptable();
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
                        //触发式的buff，不会触发refresh
                        if (data != null  && data.changeType == battle_buff.ChangeType.REMOVE) {
                            Debug.Log( "Remove buff 100030" );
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

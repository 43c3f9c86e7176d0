/*
 * Builds a buff that keeps a following effect on its hero while it is present, with setup and
 * teardown done by LBuffBase. It also declares _RemoveBuffEffect, a coroutine that plays an effect
 * at a given position, waits for it to end and then removes the buff. The other hooks are empty,
 * the move and skill checks always allow, and turn counts and info text come from the base class.
 */
using core;
using common;
using UnityEngine;
using System.Collections;
using config;
using util;
using System.Collections.Generic;
using LSharp.buff;

namespace outScript
{
    namespace buff
    {
            public class Buff_310001 : IBuffCreator
            {
                public IBuff create()
                {
                    // Each call yields a separate RealObj.
                    return new RealObj();
                }
                private class RealObj : LBuffBase, IBuff
                {
                    public RealObj() {
                        _buffEffectName = "Equip_100001";
                    }

                    public void AfterAttack(bool myTurn, battle_buff data)
                    {
                        
                    }

                    public void AfterMove(bool myTurn, battle_buff data)
                    {
                        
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
                        // The hero goes into the base setup before _hero is used to start the
                        // effect coroutine.
                        _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                        
                        _hero.StartCoroutine( _addBuffEffectToFollow(isMyTurn, _hero.transform ));
                    }

                    /// <summary>
                    /// Because the spawn coroutine is yielded, _removeSelf runs only once that
                    /// coroutine has finished, not when it starts. Whatever starts this coroutine
                    /// must keep the host object active, or removal is never reached.
                    /// </summary>
                    protected IEnumerator _RemoveBuffEffect(string effname,Vector3 pos,float playSec) {
                        yield return _spawn_effect_auto(effname,pos,playSec);
                        _removeSelf();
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
                        
                    }

                    public void OnTurnEnd(bool myTurn, battle_buff data)
                    {
                        
                    }

                    public int CurrBuffTurn() {
                        return _currBuffTurn();
                    }

                    public int RemainBuffTurn() {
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

                    public void OnData(battle_buff data)
                    {
                        
                    }
                }
            }
    }
}

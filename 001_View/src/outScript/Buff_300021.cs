/*
 * Builds a buff that pins its following effect to the hero's foot point rather than its root
 * transform. OnHurt turns each payload that carries a hero delta into a JiaXue damage call on this
 * buff's own hero. The factory returns a new RealObj for each create call. Base setup, teardown,
 * turn counting and info text come from LBuffBase.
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
            public class Buff_300021 : IBuffCreator
            {
                public IBuff create()
                {
                    return new RealObj();
                }
                private class RealObj : LBuffBase, IBuff
                {
                    public RealObj()
                    {
                        _buffEffectName = "buff20_mjjad";
                    }

                    public void AfterAttack(bool myTurn, battle_buff data)
                    {

                    }

                    public void AfterMove(bool myTurn, battle_buff data)
                    {

                    }

                    public bool CanCastSkill()
                    {
                        // Always true, so this buff never stops the hero from casting or moving.
                        return true;
                    }

                    public bool CanMove()
                    {
                        return true;
                    }

                    public void OnAdd(BuffComponent buffComponent, BattleUnit hero, Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
                    {
                        _onAdd(buffComponent, hero, buffConfig, data,isReconnect);

                        // Reads footPoint from the hero argument, the same unit just passed to
                        // _onAdd, so the effect sits at the unit's feet rather than its root.
                        _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, hero.footPoint));
                    }

                    public void OnHurt(battle_buff data)
                    {
                        // Only the payload and its hero delta are checked, not changeType, so a
                        // delta under any change type reaches the hero. The damage always goes to
                        // this buff's own hero and is never looked up by uid.
                        if (data != null && data.buff_delta_hero != null)
                        {
                            _hero.OnHurt(data.buff_delta_hero, null, DamageType.JiaXue);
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

/*
 * Builds a buff whose view keeps a following effect on its hero and, on each update reported
 * through OnHurt, plays a second effect at the hero's position. Buff_300020 is the factory, and
 * each create call returns a new RealObj, so instances share no state. RealObj hands setup,
 * teardown, turn counts and info text to LBuffBase, and never blocks moving or casting.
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
            public class Buff_300020 : IBuffCreator
            {
                public IBuff create()
                {
                    // A fresh RealObj for every call, so flags or effects on one buff never leak
                    // into another.
                    return new RealObj();
                }
                private class RealObj : LBuffBase, IBuff
                {
                    public RealObj()
                    {
                        _buffEffectName = "buff37_sdags";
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
                        // The base setup receives the hero before _hero is used on the next line,
                        // so this order has to stay.
                        _onAdd(buffComponent, hero, buffConfig, data,isReconnect);

                        _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
                    }

                    public void OnHurt(battle_buff data)
                    {
                        // A null payload or any change type other than UPDATE plays nothing. The
                        // effect is placed at the position the hero has when this line runs.
                        if (data != null  && data.changeType == battle_buff.ChangeType.UPDATE){
                            _hero.StartCoroutine( _spawn_effect_auto("buff35_alkszd02",_hero.transform.position,0.7f) );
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
                        // Returns boxed false for every key, so a caller asking this buff for data
                        // always gets false back.
                        return false;
                    }
                    public void OnData(common.battle_buff data)
                    {

                    }
                }
            }
    }
}

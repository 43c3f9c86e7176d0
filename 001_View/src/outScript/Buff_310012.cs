/*
 * Builds a buff that only shows a following effect on its hero while it is present. OnAdd runs the
 * base setup and then starts the effect on the hero's transform, and OnRemove hands teardown to
 * LBuffBase. The other hooks are empty, and the move and skill checks always allow.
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
    public class Buff_310012: IBuffCreator  {

        public IBuff create()
        {
            // Each call yields a separate RealObj.
            return new RealObj();
        }

        class RealObj: LBuffBase, IBuff {

            public RealObj() {
                _buffEffectName = "buff28_scj01";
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
                // The hero goes into the base setup before _hero starts the effect coroutine.
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);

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

            public void OnData(common.battle_buff data)
            {
                
            }
        }
    }
}
}

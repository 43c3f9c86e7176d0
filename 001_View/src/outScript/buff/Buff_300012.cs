/*
 * Supplies through create a new buff object that can stop its unit from moving and casting. It
 * starts with moveFlag true, and OnAdd shows the constructor's effect through _addBuffEffectToView
 * only when data is given. An UPDATE at turn end drops the head-view entry for this buff's ID,
 * swaps in "buff10_yx", clears moveFlag so CanMove and CanCastSkill both return false, and shows
 * the new effect. A REMOVE at turn end or after a move drops the head-view entry and removes the
 * buff.
 */
using System;
using UnityEngine;
using core;
using LSharp.buff;
using common;

namespace outScript.buff
{
    public class Buff_300012 : IBuffCreator
    {
        public LSharp.buff.IBuff create()
        {
            return new RealObj();
        }

        class RealObj : LBuffBase, LSharp.buff.IBuff
        {
            /// <summary>
            /// Never set back to true on this object; a fresh object from create starts unblocked
            /// again.
            /// </summary>
            private bool moveFlag = true;
            public RealObj()
            {
                _buffEffectName = "buff28_scj02";
            }

            public void AfterAttack(bool myTurn, common.battle_buff data)
            {
               
            }

            public void AfterMove(bool myTurn, common.battle_buff data)
            {
                // Only REMOVE acts here; null or other change types leave the buff alone.
                if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
                {
                    // The head-view list is keyed by the config BuffId as a string, and the entry
                    // is dropped before _removeSelf.
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                    _removeSelf();
                }
            }

            public bool CanCastSkill()
            {
                return moveFlag;
            }

            public bool CanMove()
            {
                return moveFlag;
            }

            public void OnAdd(core.BuffComponent buffComponent, core.BattleUnit hero, config.Buff buffConfig, bool isMyTurn, common.battle_buff data, bool isReconnect)
            {
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);

                if (data != null)
                {
                    // With null data, _onAdd still runs but no effect is shown.
                    _hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
                }
            }

            public void OnHurt(common.battle_buff data)
            {
                
            }

            public void OnRemove()
            {
                _onRemove();
            }

            public void OnTurnBegin(bool myTurn, common.battle_buff data)
            {
               
            }

            public void OnTurnEnd(bool myTurn, common.battle_buff data)
            {
                
                if (data != null && data.changeType == common.battle_buff.ChangeType.UPDATE)
                {
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                    this._buffEffectName = "buff10_yx";
                    // From here on, CanMove and CanCastSkill both return false for the rest of
                    // this object's life.
                    moveFlag = false;
                    _hero.StartCoroutine(_addBuffEffectToView(myTurn));
                }
                // This is a separate check; one call matches at most one of UPDATE and REMOVE.
                if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
                {
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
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

            public void ShowInfo(LSharp.buff.MyLSharpString outStr)
            {
                _ShowInfo(outStr);
            }

            public object GetData(string key)
            {
                return false;
            }

            public void OnData(common.battle_buff data)
            {
                throw new System.NotImplementedException();
            }
        }
    }
}

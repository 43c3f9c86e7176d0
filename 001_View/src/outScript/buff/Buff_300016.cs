/*
 * Supplies through create a new buff object whose hits land on a unit picked from the update, not
 * necessarily on its holder. OnAdd shows a following effect. OnHurt looks up a battle unit by the
 * uid in the delta hero's unit data and applies the delta to it as PuTong damage. Turn begin goes
 * to _onTurnBegin, and a REMOVE at turn end removes the buff. Moving and casting are never
 * blocked.
 */
using System;
using UnityEngine;
using core;
using LSharp.buff;
using common;

namespace outScript.buff
{
    public class Buff_300016 : IBuffCreator
    {
        public LSharp.buff.IBuff create()
        {
            return new RealObj();
        }

        class RealObj : LBuffBase, LSharp.buff.IBuff
        {
            public RealObj()
            {
                _buffEffectName = "buff05_fj";
            }

            public void AfterAttack(bool myTurn, common.battle_buff data)
            {
                
            }

            public void AfterMove(bool myTurn, common.battle_buff data)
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

            public void OnAdd(core.BuffComponent buffComponent, core.BattleUnit hero, config.Buff buffConfig, bool isMyTurn, common.battle_buff data, bool isReconnect)
            {
                _onAdd( buffComponent,  hero,  buffConfig,  data,  isReconnect);
                _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
            }

            /// <summary>
            /// Needs data with buff_delta_hero and its unit_data set, since all three are read to
            /// find the target.
            /// </summary>
            public void OnHurt(common.battle_buff data)
            {
                //造成伤害
				BattleUnit target = _hero.battle.GetBattleHero(data.buff_delta_hero.unit_data.uid);
				// The delta applied is the same one used for the lookup, with null as the second
				// argument.
				target.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
            }

            public void OnRemove()
            {
                _onRemove();
            }

            public void OnTurnBegin(bool myTurn, common.battle_buff data)
            {
                _onTurnBegin(myTurn, data);
            }

            public void OnTurnEnd(bool myTurn, common.battle_buff data)
            {
				// Only a REMOVE at turn end ends the buff; other change types are ignored here.
				if (data != null && data.changeType == common.battle_buff.ChangeType.REMOVE)
				{
					Debug.Log("Remove buff 100030");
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

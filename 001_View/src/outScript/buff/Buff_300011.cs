/*
 * Supplies through create a new buff object whose display flips between two states as AP updates
 * arrive. OnAdd starts with the constructor's effect at the unit's foot point and _showFlag off.
 * AfterMove, OnHurt, OnTurnBegin and OnTurnEnd each run the same steps: an UPDATE that carries a
 * delta hero is applied to the unit as PuTong damage, then the sign of the delta's AP picks the
 * state. Positive AP shows "buff04_jg" at the foot point with the flag on and the config Value as
 * the number. Negative AP restores "buff22_blonk" on the transform with the flag off and 0. Zero
 * leaves the display alone.
 */
using System;
using UnityEngine;
using core;
using LSharp.buff;
using common;

namespace outScript.buff
{
    public class Buff_300011 : IBuffCreator
    {
        public LSharp.buff.IBuff create()
        {
            return new RealObj();
        }

        class RealObj : LBuffBase, LSharp.buff.IBuff
        {
            public RealObj()
            {
                _buffEffectName = "buff22_blonk";
                // Starts with _showFlag off; OnAdd sets it off again after _onAdd.
                _showFlag = false;
            }

            public void AfterAttack(bool myTurn, common.battle_buff data)
            {
            }

            public void AfterMove(bool myTurn, common.battle_buff data)
            {
                Debug.Log(" public void OnHurt(battle_buff data)buff_300011"+_hero.data.ID + "enter");
				// Needs data, a delta hero and an UPDATE change; any other call only logs.
				if (data != null && data.buff_delta_hero != null && data.changeType == common.battle_buff.ChangeType.UPDATE )
				{
					Debug.Log(" public void OnHurt(battle_buff data)buff_300011" + _hero.data.ID +"ap:"+data.buff_delta_hero.current_property.ap);
					// Damage is applied on every accepted update, including one whose AP is 0,
					// before the display is touched.
					_hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
					// Worked case: AP 2 switches to the shown state with _showNum set to the
					// config Value, not to 2. AP -1 switches back with _showNum 0. AP 0 changes
					// nothing on screen.
					if (data.buff_delta_hero.current_property.ap > 0)
					{
						// removeEffect runs while _buffEffectName still holds the previous name;
						// the new name is set only after it.
						removeEffect();
                        _buffEffectName = "buff04_jg";
                        _showFlag = true;
                        _showNum = _buffConfig.Value;
                        // The turn flag passed here is always true, not the current side's, and
                        // the effect hangs at the foot point.
                        _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.footPoint));
					}
					else if (data.buff_delta_hero.current_property.ap < 0)
					{
						removeEffect();
                        _showFlag = false;
                        _showNum = 0;
                        _buffEffectName = "buff22_blonk";
						// This state anchors the effect to the transform, whereas OnAdd put the
						// same effect at the foot point.
						_hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
					}
					
				}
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
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                // Reasserted after _onAdd so the unit begins with _showFlag off; _showNum is not
                // reset here.
                _showFlag = false;
                // Uses the caller's isMyTurn, unlike the state switches, which pass true.
                _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.footPoint));
            }

            public void OnHurt(common.battle_buff data)
            {
                Debug.Log(" public void OnHurt(battle_buff data)buff_300011"+_hero.data.ID + "enter");
                // Same guard and state switch as AfterMove; a change to one of the four handlers
                // has to be copied to the other three.
                if (data != null && data.buff_delta_hero != null && data.changeType == common.battle_buff.ChangeType.UPDATE )
				{
					Debug.Log(" public void OnHurt(battle_buff data)buff_300011" + _hero.data.ID +"ap:"+data.buff_delta_hero.current_property.ap);
					_hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
					if (data.buff_delta_hero.current_property.ap > 0)
					{
						removeEffect();
                        _buffEffectName = "buff04_jg";
                        _showFlag = true;
                        _showNum = _buffConfig.Value;
                        _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.footPoint));
					}
					else if (data.buff_delta_hero.current_property.ap < 0)
					{
						removeEffect();
                        _showFlag = false;
                        _showNum = 0;
                        _buffEffectName = "buff22_blonk";
						_hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
					}
					
				}
            }

            public void OnRemove()
            {
                _onRemove();
            }

            public void OnTurnBegin(bool myTurn, common.battle_buff data)
            {
                Debug.Log(" public void OnTurnBegin(battle_buff data)buff_300011"+_hero.data.ID + "enter");
                // Turn begin runs the same guarded switch, so an AP update at turn start is also
                // applied to the unit as a hit.
                if (data != null && data.buff_delta_hero != null && data.changeType == common.battle_buff.ChangeType.UPDATE )
				{
					Debug.Log(" public void OnTurnBegin(battle_buff data)buff_300011" + _hero.data.ID + "ap:"+data.buff_delta_hero.current_property.ap);
					_hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
					if (data.buff_delta_hero.current_property.ap > 0)
					{
						removeEffect();
                        _buffEffectName = "buff04_jg";
                        _showFlag = true;
                        _showNum = _buffConfig.Value;
                        _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.footPoint));
					}
					else if (data.buff_delta_hero.current_property.ap < 0)
					{
						removeEffect();
                        _showFlag = false;
                        _showNum = 0;
                        _buffEffectName = "buff22_blonk";
						_hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
					}
					
				}
            }

            public void OnTurnEnd(bool myTurn, common.battle_buff data)
            {
                Debug.Log(" public void OnTurnEnd(battle_buff data)buff_300011"+ _hero.data.ID + "enter");
                // Turn end repeats the same guarded switch.
                if (data != null && data.buff_delta_hero != null && data.changeType == common.battle_buff.ChangeType.UPDATE )
				{
					Debug.Log(" public void OnTurnBegin(battle_buff data)buff_300011" + _hero.data.ID +"ap:"+data.buff_delta_hero.current_property.ap);
					_hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
					if (data.buff_delta_hero.current_property.ap > 0)
					{
						removeEffect();
                        _buffEffectName = "buff04_jg";
                        _showFlag = true;
                        _showNum = _buffConfig.Value;
                        _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.footPoint));
					}
					else if (data.buff_delta_hero.current_property.ap < 0)
					{
						removeEffect();
                        _showFlag = false;
                        _showNum = 0;
                        _buffEffectName = "buff22_blonk";
						_hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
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

            public void ShowInfo(LSharp.buff.MyLSharpString outStr)
            {
                _ShowInfo(outStr);
            }

            public object GetData(string key)
            {
                // Answers false for any key.
                return false;
            }

            public void OnData(common.battle_buff data)
            {
                throw new System.NotImplementedException();
            }
        }
    }
}

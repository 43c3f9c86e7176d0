/*
 * Supplies through create a new buff object that shows an effect following its unit and otherwise
 * defers to LBuffBase: _onAdd on add, _onTurnBegin at turn begin and _onRemove on removal. Its
 * attack, move, hurt and turn-end hooks do nothing, and it never blocks moving or casting.
 */
using UnityEngine;
using LSharp.buff;

namespace outScript.buff
{
public class Buff_300009 : IBuffCreator
{
	public LSharp.buff.IBuff create()
	{
		return new RealObj();
	}
	class RealObj : LBuffBase, LSharp.buff.IBuff
	{
		public RealObj()
		{
			// Name of the following effect started in OnAdd.
			_buffEffectName = "buff32_plszm";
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
            _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
            // Anchored to the unit's transform; the isMyTurn flag is passed on to the effect
            // coroutine.
            _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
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
            // The battle_buff at turn begin is handed to the base unchanged.
            _onTurnBegin(myTurn,data);
        }

        public void OnTurnEnd(bool myTurn, common.battle_buff data)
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

        public void ShowInfo(LSharp.buff.MyLSharpString outStr)
        {
            _ShowInfo(outStr);
        }

        public object GetData(string key)
        {
            // Gives false for every key.
            return false;
        }

        public void OnData(common.battle_buff data)
        {
            throw new System.NotImplementedException();
        }
    }
}
}

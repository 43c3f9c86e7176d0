/*
 * Supplies through create a new buff object that attaches a following effect to its unit and keeps
 * an AP figure for display. OnAdd must run first: it hands the unit and config to LBuffBase via
 * _onAdd, starts the effect and seeds _showNum from the config Value. When the base class calls
 * _applyBuff with an update, the unit's AP changes by the delta's AP, and _showNum moves by the
 * same amount. The buff never blocks moving or casting.
 */
using UnityEngine;
using LSharp.buff;

namespace outScript.buff
{
public class Buff_300004 : IBuffCreator
{
	public LSharp.buff.IBuff create()
	{
		return new RealObj();
	}
	class RealObj : LBuffBase, LSharp.buff.IBuff
	{
		public RealObj()
		{
			_buffEffectName = "buff04_jg";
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
            _hero.StartCoroutine(_addBuffEffectToFollow(isMyTurn, _hero.transform));
            // _hero and _buffConfig are base fields, read only after _onAdd. With Value 3, a later
            // AP delta of -1 leaves _showNum at 2.
            _showNum = _buffConfig.Value;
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
            _onTurnBegin(myTurn, data);
        }
		
		protected override void _applyBuff(common.battle_buff buff)
        {
			// Without a delta hero, neither the unit's AP nor the shown number changes.
			if (buff.buff_delta_hero != null)
			{
                _hero.ChangeAP(buff.buff_delta_hero.current_property.ap);
				_showNum += buff.buff_delta_hero.current_property.ap;
			}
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
            // Answers false for every key.
            return false;
        }

        public void OnData(common.battle_buff data)
        {
            throw new System.NotImplementedException();
        }
    }
}
}

/*
 * Base for buff presentation scripts. _onAdd binds the buff to its component, unit and static
 * config, derives the turn counter from the turns left, and applies the buff data unless
 * reconnecting. The turn-begin, turn-end and after-move hooks apply per-turn data through
 * _applyBuff, which hurts the unit and changes its energy. Turn begin also advances the counter. A
 * pooled effect is either handed to the unit's head view or made to follow a transform until
 * removal returns it to the pool.
 */
using System;
using System.Collections;
using core;
using common;
using UnityEngine;
using System.Collections.Generic;
using config;
using LSharp.buff;
using util;



namespace outScript.buff
{
	class LBuffBase : IDisposable
	{
		protected Buff _buffConfig; //静态配置，BuffId通过这个值获得
		protected BattleUnit _hero;
		protected BuffComponent _buffComponent;
		protected String _buffEffectName;
		protected GameObject _effectObj;
		protected bool _buffRemobeFlag;
		protected int _showNum;
		protected bool _showFlag;
		/// <summary>
		/// Starts at 1 and is overwritten in _onAdd from the turns left.
		/// </summary>
		protected int _currTurn = 1;

		public LBuffBase () 
		{
			_buffRemobeFlag = false;
			_showFlag = true;
			_showNum = 0;
		}


		protected View.ObjectPoolOperation _spawn_effect(String effectName)
		{
			View.ObjectPoolOperation effectObj2 = SingletonObject<Game>.instance.battleService.CreateEffectAsync(effectName);
			return effectObj2;
		}


		/// <summary>
		/// Turns false once the buff is removed or its effect released, and this ends the follow
		/// loop.
		/// </summary>
		protected virtual bool _buffFollow
		{
			get {
				return !_buffRemobeFlag && _effectObj != null;
			}
		}

		protected virtual IEnumerator _BuffFallow(Transform l)
		{
			while (_buffFollow)
			{
				_effectObj.transform.position =  l.position;
				yield return 0;
			}
		}

		protected virtual IEnumerator _BuffFallow(GameObject effectObj, Transform l)
		{
			while (_buffRemobeFlag)
			{
				effectObj.transform.position =  l.position;
				yield return 0;
			}
		}


		protected IEnumerator _spawn_effect_auto(String effectName, Vector3 pos, float delaySecs)
		{
			View.ObjectPoolOperation eff = _spawn_effect(effectName);
			yield return eff;
			eff.gameObject.transform.position = pos;
			yield return _dispan_effect_delay(eff.gameObject, delaySecs);
		}
		
		protected void _dispawn_effect(GameObject eff)
		{
			SingletonObject<Game>.instance.battleService.RemoveEffect(eff.transform);
		}
		
		protected IEnumerator _dispan_effect_delay(GameObject eff, float delaySecs)
		{
			yield return new WaitForSeconds(delaySecs);
			_dispawn_effect(eff);
		}


		/// <summary>
		/// Buff data without a hero delta does nothing. OnHurt gets the damage type parsed from
		/// str_data and no buff data. Energy changes only when the delta's energy is not zero.
		/// </summary>
		protected virtual void _applyBuff(common.battle_buff buff)
		{
			if(buff.buff_delta_hero == null) return;
			Debug.Log("///////////////////// _applyBuff(battle_buff buff) energy is" + buff.str_data);
			common.DamageType type = revertToDamageType(buff.str_data);
			_hero.OnHurt(buff.buff_delta_hero,null, type);
			
			if(buff.buff_delta_hero.current_property.energy != 0)
			{
				_hero.ChangeEnergy(buff.buff_delta_hero.current_property.energy);
			}
		}


		/// <summary>
		/// Null or empty text counts as "0". For "3,5" only the last item, 5, is used. Text that is
		/// not an integer makes int.Parse throw, and nothing here catches it.
		/// </summary>
		protected DamageType revertToDamageType(string typeString) {
			DamageType damageType = DamageType.PuTong;
			if (typeString == null || typeString == string.Empty)  typeString = "0";
			if (typeString != null && typeString.Contains(",")) {
				string[] typeArray = typeString.Split(new char[] {','});
				typeString = typeArray [typeArray.Length - 1];
			}
			damageType = (DamageType)int.Parse(typeString);
			return damageType;
		}

		/// <summary>
		/// Only for a living unit. The effect is deactivated as soon as it loads and handed to the
		/// head view under the buff ID as text.
		/// </summary>
		protected virtual IEnumerator _addBuffEffectToView(bool isMyTurn)
		{
			if(_hero != null && _hero.alive)
			{
				View.ObjectPoolOperation asyncObjc = _spawn_effect (_buffEffectName);
				yield return asyncObjc;
				
				_effectObj = asyncObjc.gameObject;

				_effectObj.SetActive (false);

				_hero.buffHeadViewMgr.AddView(_buffConfig.BuffId.ToString(), _effectObj);
			}
		}

		/// <summary>
		/// Puts the effect on the follow transform, then tracks it every frame until _buffFollow
		/// turns false.
		/// </summary>
		protected virtual IEnumerator _addBuffEffectToFollow(bool isMyTurn, Transform follow)
		{
			if(_hero != null && _hero.alive)
			{
				View.ObjectPoolOperation asyncObjc = _spawn_effect (_buffEffectName);
				yield return asyncObjc;
				
				_effectObj = asyncObjc.gameObject;
				_effectObj.transform.position = follow.position;
				yield return _BuffFallow(follow);
			}
		}


		protected void _onAdd(BuffComponent buffComponent, BattleUnit hero, Buff buffConfig, common.battle_buff buffData, bool isReconnect)
		{
			UnityEngine.Debug.Log("_onAdd_currTurn" + buffConfig.BuffId);
			_buffComponent = buffComponent;
			_buffConfig = buffConfig;
			_hero = hero;


			// With Round 3, leftTurn 3 gives 1 and leftTurn 1 gives 3. _remainBuffTurn right after
			// this equals leftTurn.
			_currTurn = buffConfig.Round - buffData.leftTurn + 1; //这是上一个回合时候的回合数（进度）

			// On reconnect the state is only rebuilt, and the buff data is not applied again.
			if(!isReconnect)
			    _applyBuff(buffData);
		}
		
		/// <summary>
		/// The effect goes back to the pool before the component drops the buff. The removed flag
		/// also ends the follow loop.
		/// </summary>
		protected void _removeSelf()
		{
			removeEffect();
			_buffComponent.RemoveBuff(_buffConfig.BuffId);
			_buffRemobeFlag = true;
			_showNum = 0;
		}
		
		/// <summary>
		/// A dead or missing unit only loses its effect, and the component entry is removed only
		/// for a living one.
		/// </summary>
		protected void _onRemove()
		{
			if(_hero != null && _hero.alive)
			{
				_removeSelf();
			}else
			{
				removeEffect();
			}
		}


		protected void removeEffect()
		{
			// Clearing the field after the dispawn makes a second call do nothing.
			if(_effectObj != null)
			{
				UnityEngine.Debug.Log ("-------_onRemove-----RemoveBuff-------------");
				_dispawn_effect(_effectObj);
				_effectObj = null;
			}
		}


		/// <summary>
		/// Data is applied before the counter moves, so it runs under the old turn number.
		/// </summary>
		protected void _onTurnBegin(bool myTurn, common.battle_buff data)
		{
			if(data != null)
				_applyBuff(data);

			_currTurn ++;
		}

		protected void _afterMove(common.battle_buff data)
		{
			if(data != null)
				_applyBuff(data);
		}
		
		protected void _onTurnEnd(bool myTurn, common.battle_buff data)
		{
			if(data != null)
				_applyBuff(data);
		}


		protected int _currBuffTurn()
		{
			return _currTurn;
		}
		
		/// <summary>
		/// With Round 3 and _currTurn 2, this gives 2 turns left.
		/// </summary>
		protected int _remainBuffTurn()
		{
			return 	_buffConfig.Round - _currTurn + 1;
		}
		

		
		
		/// <summary>
		/// Only drops references and does not return the pooled effect; removeEffect does that.
		/// </summary>
		public void Dispose()
		{
			_buffComponent = null;
			_effectObj = null;
			_buffConfig = null;
			_hero = null;
		}

		/// <summary>
		/// Visual 1 clears _showFlag, and nothing here sets it back. With _showNum 0 the localized
		/// text is used as is; otherwise _showNum fills its format slot, so "{0} damage" with 20
		/// gives "20 damage". Any exception yields a "--"-joined string of the config text, flag,
		/// number and localized text.
		/// </summary>
		protected void _ShowInfo(MyLSharpString outStr)
		{
			String value = String.Empty;
			string str = string.Empty;
			try
			{
				if(_buffConfig.Visual == 1)//是否展示可视化
				{
					_showFlag = false;
				}
				if(_showFlag)
				{
					str = Localization.Get(_buffConfig.Des);
					if(_showNum == 0)
					{
						value = str;
					}
					else
					{
						value = string.Format(str, _showNum);
					}
				}else
				{
					value = string.Empty;
				}
			}catch(Exception)
			{
				value =   _buffConfig.Des + "--" + _showFlag + "--" + _showNum + "--" + str;
			}
			UnityEngine.Debug.Log("ShowInfo()" + value);
			outStr.str = value;
		}


		/// <summary>
		/// Adds to the number, while setBuffShowNum replaces it.
		/// </summary>
		protected void setFlag(int showNum)
		{
			_showNum += showNum;
		}


		/// <summary>
		/// The number is Value times the level of the buff's creator, or of the buff's own unit
		/// when creater_uid is 0 or less. Value 5 at level 4 gives 20.
		/// </summary>
		protected virtual void setBuffShowNum(common.battle_buff data)
		{
			if(data.creater_uid > 0)
			{
				BattleUnit creator = _hero.battle.GetBattleHeroForLSharp(data.creater_uid.ToString());
				_showNum = _buffConfig.Value * creator.data.Level;
				
			}else
			{
				BattleUnit creator = _hero.battle.GetBattleHeroForLSharp(_hero.UID.ToString());
				_showNum = _buffConfig.Value * creator.data.Level;
			}
		}
	}
}

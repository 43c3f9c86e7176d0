/*
 * Tracks client state as bit flags in one integer, so login, battle and matching can be set and
 * cleared independently, and each query tests one bit.
 */
using UnityEngine;

using util;

using common;

namespace core.service
{
	public class StateManager : MonoBehaviour
	{
		public enum State
		{
			Invalid = 0,
			Login = 1 << 0,
			Battle = 1 << 1,
			Matching = 1 << 4,
		}
		private int _state;
		// Use this for initialization
		void Start ()
		{

		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
		
		/// <summary>
		/// Only the Login bit matters here; an ongoing battle or match does not prevent a new one.
		/// </summary>
		public bool CanBattleNow()
		{
			
			if(!_HasState(State.Login))
			{
				return false;
			}
			return true;
		}
		
		public void changeToMatching()
		{
			_AddState(State.Matching);
		}
		
		public void ClearMatch()
		{
			_ClearState(State.Matching);
		}
		
		/// <summary>
		/// Entering battle drops the Matching bit in the same step.
		/// </summary>
		public void ChangeToBattle()
		{
			_ClearState(State.Matching);
			_AddState(State.Battle);
		}
		public void Login()
		{
			_AddState(State.Login);
		}
		
		public bool IsLogin()
		{
			return _HasState(State.Login);
		}
		public bool IsBattleNow()
		{
			return _HasState(State.Battle);
		}
		public void LeaveBattle()
		{
			_ClearState(State.Battle);
		}
		
		private void _AddState(State s)
		{
			_state |= (int)s;
		}
		
		private void _ClearState(State s)
		{
			_state &= ~(int)s;
		}
		
		private bool _HasState(State s)
		{
			return (_state & (int)s) > 0;
		}
		

	}
}

/*
 * Base for scripted buffs: _Init stores the buff's holder and config, and _OnEventWithEffects
 * routes a named battle event to one virtual method per event. Subclasses override only the events
 * they handle; the base versions throw NotImplementedException, and an unknown name only logs an
 * error. Helpers spawn a pooled effect through the battle service, position it, and return it
 * after a delay inside a coroutine. Dispose drops both stored references.
 */
namespace outScript.adbuff
{
	using LSharp.buff;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using UnityEngine;

	internal class AdBuffBase : IDisposable
	{
		/// <summary>
		/// Set by _Init and cleared by Dispose; subclasses reach the hero through it.
		/// </summary>
		protected core.BuffHolder _myHolder;
		protected config.Buff _config;

		protected void _Init(core.BuffHolder holder, config.Buff config)
		{
			this._myHolder = holder;
			this._config = config;
		}

		public void Dispose()
		{
			this._myHolder = null;
			this._config = null;
		}

		/// <summary>
		/// _GetValue, _OnEvent, _OnEventWithParam and _SetValue have empty bodies, so interface
		/// calls forwarded to them have no effect.
		/// </summary>
		protected void _GetValue(string key, object outValue)
		{
		}

		protected void _OnEvent(string name)
		{
		}

		protected void _OnEventWithEffects(string name, List<common.adeffect> eff)
		{
			// Names must match exactly, including the spellings "BerforeChangePosition" and
			// "ChangePositiot", which also name the methods; a mismatch sends the event to the
			// error log below. Remove and Clean have no case, so only a direct call reaches them.
			switch (name)
			{
				case "BerforeChangePosition":
					this.BerforeChangePosition(eff);
					return;

				case "ChangePositiot":
					this.ChangePositiot(eff);
					return;

				case "AfterChangePosition":
					this.AfterChangePosition(eff);
					return;

				case "BeforeCast":
					this.BeforeCast(eff);
					return;

				case "Cast":
					this.Cast(eff);
					return;

				case "AfterCast":
					this.AfterCast(eff);
					return;

				case "BeforeChangeHP":
					this.BeforeChangeHP(eff);
					return;

				case "ChangeHP":
					this.ChangeHP(eff);
					return;

				case "AfterChangeHP":
					this.AfterChangeHP(eff);
					return;

				case "BeforeChangeAP":
					this.BeforeChangeAP(eff);
					return;

				case "ChangeAP":
					this.ChangeAP(eff);
					return;

				case "AfterChangeAP":
					this.AfterChangeAP(eff);
					return;

				case "BeforeChangeCP":
					this.BeforeChangeCP(eff);
					return;

				case "ChangeCP":
					this.ChangeCP(eff);
					return;

				case "AfterChangeCP":
					this.AfterChangeCP(eff);
					return;

				case "BeginTurn":
					this.BeginTurn(eff);
					return;

				case "EndTurn":
					this.EndTurn(eff);
					return;

				case "Kill":
					this.Kill(eff);
					return;

				case "BeforeDie":
					this.BeforeDie(eff);
					return;

				case "Die":
					this.Die(eff);
					return;

				case "AfterDie":
					this.AfterDie(eff);
					return;

				case "OnAddBuff":
					this.OnAddBuff(eff);
					return;
			}
			// Reached only when no case matched, since every case returns.
			Debug.LogError(" ERROR [AdBuffBase._OnEventWithEffects] unknown event name " + name);
		}

		protected void _OnEventWithParam(string name, object param)
		{
		}

		protected void _SetValue(string key, object inValue)
		{
		}

		/// <summary>
		/// Each base handler throws, so a buff that gets an event it does not override fails that
		/// call; the dispatcher does not catch it.
		/// </summary>
		public virtual void BerforeChangePosition(List<common.adeffect> effs)
		{
			throw new NotImplementedException("BerforeChangePosition");
		}

		public virtual void ChangePositiot(List<common.adeffect> effs)
		{
			throw new NotImplementedException("ChangePositiot");
		}

		public virtual void AfterChangePosition(List<common.adeffect> effs)
		{
			throw new NotImplementedException("AfterChangePosition");
		}

		public virtual void BeforeCast(List<common.adeffect> effs)
		{
			throw new NotImplementedException("BeforeCast");
		}

		public virtual void Cast(List<common.adeffect> effs)
		{
			throw new NotImplementedException("Cast");
		}

		public virtual void AfterCast(List<common.adeffect> effs)
		{
			throw new NotImplementedException("AfterCast");
		}

		public virtual void BeforeChangeHP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("BeforeChangeHP");
		}

		public virtual void ChangeHP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("ChangeHP");
		}

		public virtual void AfterChangeHP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("AfterChangeHP");
		}

		public virtual void BeforeChangeAP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("BeforeChangeAP");
		}

		public virtual void ChangeAP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("ChangeAP");
		}

		public virtual void AfterChangeAP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("AfterChangeAP");
		}

		public virtual void BeforeChangeCP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("BeforeChangeCP");
		}

		public virtual void ChangeCP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("ChangeCP");
		}

		public virtual void AfterChangeCP(List<common.adeffect> effs)
		{
			throw new NotImplementedException("AfterChangeCP");
		}

		public virtual void BeginTurn(List<common.adeffect> effs)
		{
			throw new NotImplementedException("BeginTurn");
		}

		public virtual void EndTurn(List<common.adeffect> effs)
		{
			throw new NotImplementedException("EndTurn");
		}

		public virtual void Kill(List<common.adeffect> effs)
		{
			throw new NotImplementedException("Kill");
		}

		public virtual void BeforeDie(List<common.adeffect> effs)
		{
			throw new NotImplementedException("BeforeDie");
		}

		public virtual void Die(List<common.adeffect> effs)
		{
			throw new NotImplementedException("Die");
		}

		public virtual void AfterDie(List<common.adeffect> effs)
		{
			throw new NotImplementedException("AfterDie");
		}

		public virtual void OnAddBuff(List<common.adeffect> effs)
		{
			throw new NotImplementedException("OnAddBuff");
		}

		public virtual void Remove(List<common.adeffect> effs)
		{
			throw new NotImplementedException("Remove");
		}

		public virtual void Clean(List<common.adeffect> effs)
		{
			throw new NotImplementedException("Clean");
		}

		/// <summary>
		/// Returns the pending pool operation; the caller yields on it before touching its
		/// gameObject.
		/// </summary>
		protected View.ObjectPoolOperation _SpawnEffect(string effectName)
		{
			View.ObjectPoolOperation operation = util.SingletonObject<Game>.instance.battleService.CreateEffectAsync(effectName);
			return operation;
		}

		protected void _DispawnEffect(GameObject eff)
		{
			util.SingletonObject<Game>.instance.battleService.RemoveEffect(eff.transform);
		}

		protected IEnumerator _DispanEffectDelay(GameObject eff, float delaySecs)
		{
			yield return new WaitForSeconds(delaySecs);
			this._DispawnEffect(eff);
		}

		/// <summary>
		/// Spawns, waits for the effect to load, moves it to pos, waits delaySecs and returns it to
		/// the pool; it must run through StartCoroutine on a MonoBehaviour, because this class is
		/// not one.
		/// </summary>
		protected IEnumerator _SpawnEffectAuto(string effectName, Vector3 pos, float delaySecs)
		{
			View.ObjectPoolOperation eff = this._SpawnEffect(effectName);
			yield return eff;
			eff.gameObject.transform.position = pos;
			yield return this._DispanEffectDelay(eff.gameObject, delaySecs);
		}
	}
}

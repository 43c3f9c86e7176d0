/*
 * Factory for buff 200001: create returns a new BuffObj on each call, and the object forwards its
 * interface methods to AdBuffBase. It handles only OnAddBuff, where it swaps the hero's icon
 * animation for a "sheep" object and plays the "by" effect at the hit point for one second. Every
 * other routed event reaches a base handler and throws.
 */
namespace outScript.adbuff
{
	using common;
	using config;
	using core;
	using LSharp.buff;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using UnityEngine;

	public class AdBuff_200001 : IAdBuffCreator
	{
		public IAdBuff create()
		{
			return new BuffObj();
		}

		private class BuffObj : AdBuffBase, IAdBuff
		{
			public void GetValue(string key, object outValue)
			{
				this._GetValue(key, outValue);
			}

			public void Init(BuffHolder holder, Buff config)
			{
				this._Init(holder, config);
			}

			public void OnEvent(string name)
			{
				this._OnEvent(name);
			}

			public void OnEventWithEffects(string name, List<adeffect> eff)
			{
				this._OnEventWithEffects(name, eff);
			}

			public void OnEventWithParam(string name, object param)
			{
				this._OnEventWithParam(name, param);
			}

			public void SetValue(string key, object inValue)
			{
				this._SetValue(key, inValue);
			}

			public override void OnAddBuff(List<adeffect> effs)
			{
				Debug.Log("buff_200001");

				GameObject obj = UnitFactory.CreateObject ("sheep");
				// The icon is hidden and the sheep placed beside it only if the object was
				// created; SetParent with false keeps the sheep's local transform.
				if (obj != null) {
					this._myHolder.hero.iconAnimation.gameObject.SetActive(false);
					obj.transform.SetParent(this._myHolder.hero.iconAnimation.gameObject.transform.parent,false);
				}
				// The coroutine runs on the hero's MonoBehaviour, so Unity stops it if that hero
				// is destroyed or deactivated.
				this._myHolder.hero.StartCoroutine(this._SpawnEffectAuto("by",this._myHolder.hero.hitPoint.transform.position, 1f));
			}
		}
	}
}

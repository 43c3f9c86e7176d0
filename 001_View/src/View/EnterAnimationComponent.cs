/*
 * Keeps one scene-wide pool of effect objects and hands out the first inactive one.
 */
using System.Collections.Generic;
using UnityEngine;
namespace View
{
	public class EnterAnimationComponent : MonoBehaviour
	{
		public static EnterAnimationComponent instance;
		
		public List<GameObject> effects;
		
		void Awake()
		{
			if (instance != null && instance != this)
			{
				Destroy(gameObject);
			}
			else
			{
				instance = this;
			}
		}

		/// <summary>
		/// Does not activate the effect, so repeated calls return the same object until the caller
		/// activates it; returns null when every effect is active.
		/// </summary>
		public GameObject GetEffect()
		{
			foreach (GameObject effect in effects)
			{
				if (!effect.activeSelf)
				{
					return effect;
				}
			}
			return null;
		}

		public void Destroy()
		{
			Destroy(this.gameObject, 0.1f);
		}
	}
}

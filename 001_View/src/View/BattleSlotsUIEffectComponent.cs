/*
 * Whenever the object is enabled, hides every hero and skill slot, then pops them back in one
 * after another with a bouncy scale tween.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace View
{
	public class BattleSlotsUIEffectComponent : MonoBehaviour
	{

		public List<GameObject> heroSlots;
		public List<GameObject> skillSlots;
		List<GameObject> slots;
		void Awake()
		{
			// Hero slots go in before skill slots, and this sets the reveal order.
			slots = new List<GameObject> ();
			slots.AddRange (heroSlots);
			slots.AddRange (skillSlots);
		}

		void OnEnable()
		{
			if (slots != null && slots.Count > 0)
			{
				foreach (GameObject slot in slots)
				{
					slot.gameObject.SetActive(false);
				}
			}
			// Stopping first keeps a quick disable and re-enable from running two reveal sequences
			// on the same slots.
			StopAllCoroutines();
			StartCoroutine(ShowSlots());
		}

		IEnumerator ShowSlots()
		{
			if (slots != null && slots.Count > 0)
			{
				foreach (GameObject slot in slots)
				{
					slot.SetActive(true);
					slot.transform.localScale =  Vector3.one * 0.5f;
					// Each slot tweens from 0.5 to full scale over 0.3 s. Its curve overshoots to
					// factor 1.2 at 70%, which is scale 1.1, dips to 0.925 at 80%, then settles at
					// 1.
					TweenScale twScale = TweenScale.Begin(slot, 0.3f, Vector3.one);
					twScale.method = UITweener.Method.Linear;
					twScale.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(0.7f, 1.2f, 0f, 0f), new Keyframe(0.8f, 0.85f, 0f, 0f), new Keyframe(1f, 1f, 0f, 0f));
					// Slots are staggered by 0.1 s, so with 6 slots the last one starts 0.5 s
					// after the first.
					yield return new WaitForSeconds (0.1f);
				}
			}
		}
	}
}

/*
 * Attachment that, when cast, removes itself and applies hits only from entries whose str_data
 * contains "mine" but not "mine0", logging the rest. Each kept entry is applied through
 * _on_hit_data, then one hit effect plays at the first target's foot with a camera shake, and the
 * effect returns to the pool after two seconds.
 */
namespace outScript.attachment
{
	using LSharp.skill;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using UnityEngine;
	using util;

	internal class AttachmentApple : IAttachmentCreator
	{
		public IAttachment create()
		{
			return new RealObj();
		}

		public class RealObj : LAttachmentBase, IAttachment
		{
			public void Cast(List<EffectData> data)
			{
				base._cast(data, true);
			}

			public void Prepare(core.Attachment caster)
			{
				base._hitEffectName = "yideng_hit";
				base._prepare(caster);
			}

			protected override void _show_skill_effect()
			{
				base._attachment.Remove();
				List<EffectData> mineList = new List<EffectData>();
				foreach (EffectData data in base._effectDatas)
				{
					// Example: "mine1,2" is kept, while "mine0", "mine01" and "3" are logged,
					// since "mine01" also contains "mine0".
					if (data.data.str_data.Contains("mine") && !data.data.str_data.Contains("mine0"))
					{
						mineList.Add(data);
					}
					else
					{
						Debug.Log(data.data.hero_uid + "非雷造成的伤害");
					}
				}

				this._showSmallEffect (mineList);
			}

			private void _showSmallEffect(List<EffectData> mineList)
			{
					for (int i = 0; i < mineList.Count; i++)
					{
						EffectData data3 = mineList[i];
						// Repeats the filter, so entries that come from _show_skill_effect always
						// take this branch.
						if (data3.data.str_data.Contains("mine") && !data3.data.str_data.Contains("mine0"))
						{
							base._on_hit_data(data3.hero, data3);

							// The effect name is reset after each hit, so the one effect shown
							// follows the last entry: negative hp gives "yideng_hit", otherwise
							// "buff01_jiaxue".
							if (data3.data.skill_delta_hero.current_property.hp < 0)
							{
								base._hitEffectName = "yideng_hit";
							}
							else
							{
								base._hitEffectName = "buff01_jiaxue";
							}
						}
						else

						{
							Debug.Log(data3.data.hero_uid + "非雷造成的伤害");
						}
					}
					Game.instance.audioObject.PlaySkill("dulingongji");
					if (mineList.Count > 0)
					{
						base._on_hit_effect(mineList[0].hero.footPoint.position);
					}
			}

			protected override void _on_hit_effect(Vector3 position)
			{
				// Runs on the Game MonoBehaviour, since this class cannot start coroutines itself.
				Game.instance.StartCoroutine(this.showHitEffect(2f, position));
			}

			private IEnumerator showHitEffect(float playSec, Vector3 position)
			{
				View.ObjectPoolOperation eff = base._spawn_effect(base._hitEffectName);
				yield return eff;
				GameObject effectedObj = eff.gameObject;
				effectedObj.transform.position = position;

				// Shakes the main camera with the values 0.12 and 0.3 once the effect is in place.
				View.ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.3f);

				yield return base._dispan_effect_delay(effectedObj, playSec);
			}
		}
	}
}

/*
 * Mine attachment: on cast it removes itself and keeps only entries whose str_data contains "mine"
 * but not "mine0". It chooses the hit effect by whether the first kept target stands on the mine's
 * own cell, plays the sound and that effect, and then applies each hit. Unlike the apple
 * attachment, the effect starts before the damage is applied.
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

	internal class AttachmentMine : IAttachmentCreator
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
				base._hitEffectName = "dulin_hit01";
				base._prepare(caster);
			}

			protected override void _show_skill_effect()
			{
				base._attachment.Remove();
				List<EffectData> mineList = new List<EffectData>();
				foreach (EffectData data in base._effectDatas)
				{
					if (data.data.str_data.Contains("mine") && !data.data.str_data.Contains("mine0"))
					{
						mineList.Add(data);
					}
					else
					{
						Debug.Log(data.data.hero_uid + "非雷造成的伤害");
					}
				}

				if(mineList.Count > 0){
					// Same leftBottom cell as the mine gives "dulin_hit01" at the hero; another
					// cell gives "dulin_hit02" at the mine; no kept entries gives "dulin_hit01" at
					// the mine.
					if (mineList [0].hero.mapUnit.leftBottom.index == base._attachment.Unit.leftBottom.index){
						base._hitEffectName = "dulin_hit01";
					}
					else
						base._hitEffectName = "dulin_hit02";
				}
				else{
					base._hitEffectName = "dulin_hit01";
				}
				this._showSmallEffect (mineList);
			}

			private void _showSmallEffect(List<EffectData> mineList)
			{
				Game.instance.audioObject.PlaySkill("dulingongji");
				// The first check follows from the second, since mineList is built from
				// _effectDatas.
				if (base._effectDatas.Count > 0 && mineList.Count > 0)
				{
					if (mineList[0].hero.mapUnit.leftBottom.index == base._attachment.Unit.leftBottom.index){
						this._on_hit_effect(mineList[0].hero.transform.position);
					}
					else
						this._on_hit_effect(base._attachment.transform.position);
				}
				else
				{
					this._on_hit_effect(base._attachment.transform.position);
				}

				
				for (int i = 0; i < mineList.Count; i++)
				{
					EffectData data3 = mineList[i];
					// Every entry already passed this filter, so the log branch is not reached
					// from _show_skill_effect.
					if (data3.data.str_data.Contains("mine") && !data3.data.str_data.Contains("mine0"))
					{
						base._on_hit_data(data3.hero, data3);
					}
					else

					{
						Debug.Log(data3.data.hero_uid + "非雷造成的伤害");
					}
				}
			}

			protected override void _on_hit_effect(Vector3 position)
			{
				// The hit effect stays for 2 seconds before it returns to the pool.
				Game.instance.StartCoroutine(this.showHitEffect(2f, position));
			}

			private IEnumerator showHitEffect(float playSec, Vector3 position)
			{
				View.ObjectPoolOperation eff = base._spawn_effect(base._hitEffectName);
				yield return eff;
				GameObject effectedObj = eff.gameObject;
				effectedObj.transform.position = position;

				View.ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.3f);

				yield return base._dispan_effect_delay(effectedObj, playSec);
			}
		}
	}
}

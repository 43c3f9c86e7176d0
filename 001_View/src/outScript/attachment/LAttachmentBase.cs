/*
 * Base for attachment scripts: _prepare stores the attachment, and _cast stores the effect data
 * and runs _show_animation, which by default calls the subclass's _show_skill_effect. _prepare
 * must come first, because subclasses use _attachment inside _show_skill_effect. Helpers apply
 * damage to a unit and spawn pooled effects through the battle service, returning them after a
 * delay.
 */
namespace outScript.attachment
{
	using core;
	using LSharp.skill;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using util;
	using View;

	internal class LAttachmentBase
	{
		protected Attachment _attachment;
		protected List<EffectData> _effectDatas;
		protected string _hitEffectName;

		protected void _cast(List<EffectData> data, bool isMyTurn = true)
		{
			this._effectDatas = data;
			this._show_animation();
		}

		protected virtual void _on_hit(BattleUnit hero, EffectData ed)
		{
			this._on_hit_data(hero, ed);
		}

		protected void _on_hit_data(BattleUnit hero, EffectData ed)
		{
			common.DamageType damageType = common.DamageType.PuTong;
			string item = ed.data.str_data;
			// The damage type is the last comma-separated field: "mine1,3" gives type 3, and a
			// string with no comma stays PuTong; Int32.Parse throws FormatException if that field
			// is not an integer.
			if (item.Contains(","))
			{
				string[] strArray = item.Split(new char[]{','});
				item = strArray[strArray.Length - 1];
				damageType = (common.DamageType) Int32.Parse(item);
			}
			hero.OnHurt(ed.data.skill_delta_hero, ed.data.buff_delta_data, damageType);
		}

		/// <summary>
		/// Throws, so a subclass that triggers hit effects must override it.
		/// </summary>
		protected virtual void _on_hit_effect(Vector3 position)
		{
			throw new NotImplementedException("_on_hit_effect");
		}

		protected void _prepare(Attachment attachment)
		{
			this._attachment = attachment;
		}

		protected IEnumerator _dispan_effect_delay(GameObject eff, float delaySecs)
		{
			yield return new WaitForSeconds(delaySecs);
			this._dispawn_effect(eff);
		}

		protected void _dispawn_effect(GameObject eff)
		{
			Game.instance.battleService.RemoveEffect(eff.transform);
		}

		protected virtual void _show_animation()
		{
			this._show_skill_effect();
		}

		protected virtual void _show_skill_effect()
		{
		}

		/// <summary>
		/// Always throws NotImplementedException.
		/// </summary>
		protected GameObject _spawn_skill_hit_effect(string effectName)
		{
			throw new NotImplementedException("_spawn_skill_hit_effect");
		}

		protected ObjectPoolOperation _spawn_effect(string effectName)
		{
			ObjectPoolOperation operation = Game.instance.battleService.CreateEffectAsync(effectName);
			return operation;
		}
	}
}

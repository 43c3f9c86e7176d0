/*
 * Attachment with an empty hit effect name and an empty _show_skill_effect, so casting only stores
 * the effect data; it applies no hits, removes nothing and shows nothing.
 */
namespace outScript.attachment
{
	using LSharp.skill;
	using System.Collections.Generic;

	internal class AttachmentBalk : IAttachmentCreator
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
				base._hitEffectName = string.Empty;
				base._prepare(caster);
			}

			protected override void _show_skill_effect()
			{
			}
		}
	}
}

using System.Collections.Generic;

namespace LSharp.skill
{
    /// <summary>
    /// A board item script (mine, apple, balk), driven by core.Attachment.
    /// </summary>
    public interface IAttachment
    {
        void Prepare(core.Attachment attachment);
        void Cast(List<EffectData> effectDatas);
    }

    public interface IAttachmentCreator
    {
        IAttachment create();
    }
}

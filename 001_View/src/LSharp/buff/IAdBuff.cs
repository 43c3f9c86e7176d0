using System.Collections.Generic;

namespace LSharp.buff
{
    /// <summary>
    /// An ad-effect buff script, driven by core.BuffManager.
    /// </summary>
    public interface IAdBuff
    {
        void Init(core.BuffHolder holder, config.Buff config);
        void OnEvent(string name);
        void OnEventWithEffects(string name, List<common.adeffect> eff);
    }

    public interface IAdBuffCreator
    {
        IAdBuff create();
    }
}

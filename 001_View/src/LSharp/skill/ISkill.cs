using System.Collections.Generic;

namespace LSharp.skill
{
    /// <summary>
    /// Answer of ISkill.CanCastNow (returned as int): castable only with a target in range, castable
    /// now, or not castable.
    /// </summary>
    public enum emCanCast
    {
        CAN_WITH_TARGET = 0,
        CAN = 1,
        CANNOT = 2
    }

    /// <summary>
    /// A hero skill script, driven by core.Skill.
    /// </summary>
    public interface ISkill
    {
        void Prepare(core.Skill skill, core.BattleUnit caster);
        void Cast(List<EffectData> data, bool isMyTurn);
        void AdCast(List<common.adeffect> effs);
        int CanCastNow();
        bool Counter();
    }

    public interface ISkillCreator
    {
        ISkill create();
    }
}

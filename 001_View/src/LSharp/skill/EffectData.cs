/*
 * Pairs a battle unit with its opt_effected data for IAttachment.Cast lists.
 */
using core;

namespace LSharp.skill
{
    public class EffectData
    {
        public BattleUnit hero;
        public common.opt_effected data;
    }
}

/*
 * Declares the buff script contract and its factory. A buff receives its manager, unit, Buff
 * config, battle_buff data and its turn and reconnect flags all in OnAdd. The later hooks pass
 * only the turn flag and the current data, and CanMove, CanCastSkill, ShowInfo and GetData let the
 * caller query the buff.
 */
namespace LSharp.buff
{
    /// <summary>
    /// A buff script, driven by core.BuffComponent.
    /// </summary>
    public interface IBuff
    {
        void OnAdd(core.BuffComponent manager, core.BattleUnit hero, config.Buff buffConfig, bool myTurn, common.battle_buff data, bool isReconnect);
        void OnTurnBegin(bool myTurn, common.battle_buff data);
        void OnTurnEnd(bool myTurn, common.battle_buff data);
        void AfterMove(bool myTurn, common.battle_buff data);
        void AfterAttack(bool myTurn, common.battle_buff data);
        void OnHurt(common.battle_buff data);
        void OnRemove();
        bool CanMove();
        bool CanCastSkill();
        void ShowInfo(MyLSharpString outStr);
        object GetData(string key);
    }

    public interface IBuffCreator
    {
        IBuff create();
    }
}

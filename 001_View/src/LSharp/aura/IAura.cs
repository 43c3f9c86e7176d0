/*
 * Declares the aura script contract and its factory: OnInit hands the aura its manager, the unit
 * it belongs to, its opt_effected data and its Halo config, and the other hooks carry only the
 * turn flag and the current data.
 */
namespace LSharp.aura
{
    /// <summary>
    /// An aura script, driven by core.AuraMgr.
    /// </summary>
    public interface IAura
    {
        void OnInit(core.AuraMgr manager, core.BattleUnit hero, common.opt_effected data, config.Halo auraConfig);
        void OnAdd(bool myTurn, bool isReconnect);
        void OnTurnBegin(bool myTurn, common.opt_effected data);
        void OnTurnEnd(bool myTurn, common.opt_effected data);
        void AfterMove(bool myTurn, common.opt_effected data);
        void OnHit(bool myTurn, common.opt_effected data);
        void OnRemove();
    }

    public interface IAuraCreator
    {
        IAura create();
    }
}

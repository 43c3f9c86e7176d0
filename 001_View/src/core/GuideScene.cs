using System.Collections.Generic;
using UnityEngine;

namespace core
{
    /// <summary>
    /// Root of the tutorial battle scene; in guide mode BattleCtrl hands it the player's moves and
    /// end of turn instead of sending them to the server.
    /// </summary>
    public class GuideScene : MonoBehaviour
    {
        /// <summary>
        /// The move is accepted as made, with no effects.
        /// </summary>
        public void OnHeroMove(BattleHero hero, List<Grid> path)
        {
            hero.Opt(path, new slg_message.battle_eff_data(), null);
        }

        public void OnClickTurnToNext()
        {
            DebugInfo.instance.Log("guide: turn to next");
        }
    }
}

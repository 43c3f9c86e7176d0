/*
 * Battle service whose two overrides only call the base versions; all behaviour comes from
 * BattleServiceBase.
 */
using UnityEngine;
using util;

namespace View
{
    public class BattleService : BattleServiceBase
    {
        public override void PlayBGMusic()
        {
            base.PlayBGMusic();
        }

        public override void PlayFootstepMusic()
        {
            base.PlayFootstepMusic();
        }
    }
}

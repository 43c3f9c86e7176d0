using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using util;

namespace core
{
    /// <summary>
    /// Tutorial hints in a guided PVE battle; present only in a guided battle scene.
    /// </summary>
    public class GuidePVE : MonoBehaviour
    {
        public static GuidePVE instance;

        public bool needGuide = true;
        /// <summary>
        /// True while a hint is on screen; MoveOperate then ignores the player's input.
        /// </summary>
        public bool showing;

        private List<int> _tippedHeros = new List<int>();

        void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// Each hero is introduced once per guide.
        /// </summary>
        public bool NeedTip(int heroID)
        {
            return needGuide && !_tippedHeros.Contains(heroID);
        }

        public void TipHero(int heroID, functional finished)
        {
            _tippedHeros.Add(heroID);
            finished();
        }

        /// <summary>
        /// The skill hint at the start of a turn.
        /// </summary>
        public IEnumerator ShowSkillContent()
        {
            yield break;
        }

        /// <summary>
        /// Called when the second outside skill is ready to cast.
        /// </summary>
        public void CastShell()
        {
            DebugInfo.instance.Log("guide: cast the outside skill");
        }

        public void FinishGuidePVE()
        {
            needGuide = false;
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using util;

namespace core
{
    /// <summary>
    /// Tutorial hints in a guided PVE battle; present only in a guided battle scene. A hint is the
    /// hero's or skill's text in the tip label; a tap on it closes it.
    /// </summary>
    public class GuidePVE : MonoBehaviour
    {
        public static GuidePVE instance;

        public bool needGuide = true;
        /// <summary>
        /// True while a hint is on screen; MoveOperate then ignores the player's input.
        /// </summary>
        public bool showing;
        public UILabel tip;

        private List<int> _tippedHeros = new List<int>();
        private functional _closed;

        void Awake()
        {
            instance = this;
            UIEventListener.Get(tip.gameObject).onClick = _Close;
            NGUITools.SetActive(tip.gameObject, false);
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
            config.Heros hero = Game.instance.configObject.Heros[heroID];
            _Show(hero.Name, hero.HeroDes, finished);
        }

        /// <summary>
        /// The skill hint at the start of a turn: the team's first outside skill.
        /// </summary>
        public IEnumerator ShowSkillContent()
        {
            _ShowOutsideSkill(GetComponentInChildren<BattleCtrl>().myTeam.skillID_1);
            while (showing)
            {
                yield return null;
            }
        }

        /// <summary>
        /// Called when the second outside skill is ready to cast.
        /// </summary>
        public void CastShell()
        {
            _ShowOutsideSkill(GetComponentInChildren<BattleCtrl>().myTeam.skillID_2);
        }

        /// <summary>
        /// The tutorial battle is over: its guide step is done, here and on the server.
        /// </summary>
        public void FinishGuidePVE()
        {
            needGuide = false;
            View.GuideUI.instance.FinishStep(1, done => Game.instance.dataObject.data.guide.guide_1 = done);
        }

        private void _ShowOutsideSkill(int skillID)
        {
            config.OutSideSkill skill = Game.instance.configObject.OutSideSkill[skillID];
            _Show(skill.Name, skill.Des, null);
        }

        private void _Show(string name, string text, functional closed)
        {
            tip.text = Localization.Get(name) + "\n" + Localization.Get(text);
            NGUITools.SetActive(tip.gameObject, true);
            showing = true;
            _closed = closed;
        }

        private void _Close(GameObject obj)
        {
            NGUITools.SetActive(tip.gameObject, false);
            showing = false;
            if (_closed != null)
            {
                functional closed = _closed;
                _closed = null;
                closed();
            }
        }
    }
}

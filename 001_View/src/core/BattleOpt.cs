/*
 * Routes a batch of effects from one battle operation to its receivers by each effect's source
 * type. Buff effects go to a hero's or a team's buff manager, and aura effects go to the aura
 * handler. Skill and outside-skill effects are collected into lists that are rebuilt on each call.
 * When outside-skill effects were collected, the first one's team and skill ID select a
 * BattleOutSideSkill. effData is then narrowed to those effects and the skill's Opt takes over the
 * completion callback. On the other paths onFinished is called here, if it is not null.
 */
using UnityEngine;
using System.Collections.Generic;
using common;
using util;

namespace core
{
    public class BattleOpt : MonoBehaviour
    {
        /// <summary>
        /// Taken from a BattleCtrl on the same GameObject in Awake and used for BeginDispatch and
        /// for team and hero lookups, so Opt needs Awake to have run first.
        /// </summary>
        private BattleCtrl _battle;
        /// <summary>
        /// Outside-skill effects of the current Opt call, in the order they appear in the batch.
        /// </summary>
        private List<adeffect> _outsideSkillDispatched = new List<adeffect>();
        private List<adeffect> _skillDispatched = new List<adeffect>();
        // Use this for initialization
        void Awake()
        {
            _battle = this.GetComponent<BattleCtrl>();
        }

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        public void Opt(slg_message.opt_data optData, slg_message.battle_eff_data effData, util.functional onFinished)
        {
            var battleOpt = effData.adEffs;
            // An empty batch finishes at once, without BeginDispatch and without clearing the
            // lists.
            if (battleOpt.effects.Count == 0)
            {
                if (onFinished != null)
                {
                    onFinished();
                }
                return;
            }
            // Tells the battle controller that a dispatch pass begins, then empties both lists so
            // effects from an earlier call cannot carry over.
            _battle.BeginDispatch();
            _outsideSkillDispatched.Clear();
            _skillDispatched.Clear();

            foreach (var adEffect in battleOpt.effects)
            {
             
                // Effects are handled in list order. An unknown source type is logged and skipped,
                // and the loop goes on with the next effect.
                switch (adEffect.effectSource.sourceType)
                {
                    case adeffectSource.effectSourceType.ES_AURA:
                        _DispatchAura(adEffect);
                        break;
                    case adeffectSource.effectSourceType.ES_BUFF:
                        _DispatchBuff(adEffect);
                        break;
                    case adeffectSource.effectSourceType.ES_SKILL:
                        // Only this list collects skill effects; it is cleared per call and
                        // nothing in this file reads it back.
                        _skillDispatched.Add(adEffect);
                        break;
                    case adeffectSource.effectSourceType.ES_OUTSIDESKILL:
                        _outsideSkillDispatched.Add(adEffect);
                        break;
                    default:
                        Debug.LogError("Error [BattleOpt] Unknown effect source type " + adEffect.effectSource.sourceType);
                        break;
                }
            }

            _DispatchOutsideSkill();

            // Only the first collected effect picks the team and skill. For example, with two
            // outside-skill effects both are forwarded, but the skill is looked up from index 0's
            // source ID.
            if (_outsideSkillDispatched.Count > 0)
            {
                var src = _outsideSkillDispatched[0];
                if (src.effectSource.team != Camp.NONE)
                {
                    var team = _battle.GetTeam(src.effectSource.team);
                    if (team != null)
                    {
                        var outsideSkill = team.GetOutsideSkill(src.effectSource.ID);
                        // effData's list is overwritten in place before the skill lookup is
                        // checked, so the caller's effData holds only the outside-skill effects
                        // even when the lookup then fails.
                        effData.adEffs.effects.Clear();
                        effData.adEffs.effects.AddRange(_outsideSkillDispatched);
                        if (outsideSkill != null)
                        {
                            // The completion callback is handed to the outside skill and this
                            // method returns, so onFinished is not called here on this path.
                            outsideSkill.Opt(null, effData, onFinished);
                            return;
                        }
                        Debug.LogError(" Error [BattleOpt._DispatchOutsideSkill] can not found outside skill " + src.effectSource.ID);
                    }
                    else
                    {
                        Debug.LogError(" Error [BattleOpt._DispatchOutsideSkill] can not found team " + src.effectSource.team);
                    }
                }
                else
                {
                    Debug.LogError(" Error [BattleOpt._DispatchOutsideSkill] buff need a source ");
                }
            }
            // Reached when no outside-skill effect was collected and after each logged lookup
            // failure.
            if (onFinished != null)
            {
                onFinished();
            }
        }

        /// <summary>
        /// A non-zero heroID wins over team. For example, a source with heroID 5 and a team set
        /// goes only to hero 5's buffMgr. A source with neither is logged and dropped.
        /// </summary>
        private void _DispatchBuff(common.adeffect eff)
        {
            if (eff.effectSource.heroID != 0)
            {
                var hero = _battle.GetBattleHero(eff.effectSource.heroID);
                if (hero != null)
                {
                    hero.buffMgr.Dispatch(eff);
                }
                else
                {
                    Debug.LogError(" Error [BattleOpt._DispatchBuff] can not found hero " + eff.effectSource.heroID);
                }
            }
            else if (eff.effectSource.team != Camp.NONE)
            {
                var team = _battle.GetTeam(eff.effectSource.team);
                if (team != null)
                {
                    team.buffMgr.Dispatch(eff);
                }
                else
                {
                    Debug.LogError(" Error [BattleOpt._DispatchBuff] can not found team " + eff.effectSource.team);
                }
            }
            else
            {
                Debug.LogError(" Error [BattleOpt._DispatchBuff] buff need a source ");
            }
        }

        /// <summary>
        /// Needs a non-zero heroID in the skill effect's source and logs when it is zero or when no
        /// hero with that ID is found.
        /// </summary>
        private void _DispatchSkill(common.adeffect eff)
        {
            if (eff.effectSource.heroID != 0)
            {
                var hero = _battle.GetBattleHero(eff.effectSource.heroID);
                if (hero != null)
                {

                }
                else
                {
                    Debug.LogError(" Error [BattleOpt._DispatchSkill] can not found hero " + eff.effectSource.heroID);
                }
            }
            else
            {
                Debug.LogError(" Error [BattleOpt._DispatchSkill] skill need a source ");
            }
        }

        private void _DispatchOutsideSkill()
        {
        }

        private void _DispatchAura(common.adeffect eff)
        {
        }
    }
}

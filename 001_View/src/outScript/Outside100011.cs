/*
 * Skill whose creator returns a new RealObj on each create call; RealObj forwards Prepare, Cast,
 * Counter and CanCastNow to LSkillOutsideBase. When the skill action fires, it reads the board
 * positions of the first two entries and plays the wall effect and sound between their grids. When
 * both entries have assist change type 0, it then adds one attachment at each position, labelled
 * left or right by board column.
 */
using System.Collections;
using System.Collections.Generic;
using LSharp.skill;
using UnityEngine;

namespace outScript
{
    /// <summary>
    /// 氷岩盤
    /// </summary>
    public class Outside100011 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }
        public class RealObj : LSkillOutsideBase, LSharp.skill.ISkill
        {
            public RealObj()
            {
                _effectName = "cwjn_bq01";
            }
            public void Prepare(core.Skill skill, core.BattleUnit caster)
            {
                this._prepare(skill, caster);
            }

            public void Cast(List<EffectData> data, bool isMyTurn = true)
            {
                _cast(data, isMyTurn);
            }
            public bool Counter()
            {
                return _counter();
            }
            public int CanCastNow()
            {
                return _canCastNow();
            }

            /// <summary>
            /// The show starts on the caster's coroutines only when the cast produced entries.
            /// </summary>
            protected override void _show_skill_effect()
            {
                base._show_skill_effect();
                if (_effectDataList.Count > 0)
                {
                    _caster.StartCoroutine(showEffect());
                }
            }

            /// <summary>
            /// Both grids come from view indexes converted with IndexByView. The check keyed on
            /// entry 0 is readied only after createWall finishes, so it stays open until both
            /// attachments are added.
            /// </summary>
            IEnumerator showEffect()
            {
                core.Index index_lfet = new core.Index();
                index_lfet.col = _effectDataList[0].data.delta_assist.unit_data.index_c;
                index_lfet.row = _effectDataList[0].data.delta_assist.unit_data.index_r;
                core.Grid grid_left = _caster.map.GetGrid(_caster.map.IndexByView(index_lfet));
                
                core.Index index_right = new core.Index();
                index_right.col = _effectDataList[1].data.delta_assist.unit_data.index_c;
                index_right.row = _effectDataList[1].data.delta_assist.unit_data.index_r;
                core.Grid grid_right = _caster.map.GetGrid(_caster.map.IndexByView(index_right));
                
                yield return _Show(grid_left.anchor, grid_right.anchor);
                
                EffectData ed = _effectDataList[0];
                EffectData ed2 = _effectDataList[1];
                if (ed.data.delta_assist.changeType == 0 && ed2.data.delta_assist.changeType == 0)
                {
                    _skill_state_check.add_check(ed);
                    yield return createWall(ed, ed2);
                    _skill_state_check.ready(ed);
                }
            }
            
            /// <summary>
            /// Places the effect at the left anchor and moves it by half of dir, which is the
            /// midpoint when the effect is unrotated; it is removed after one second.
            /// </summary>
            IEnumerator _Show(Vector3 left, Vector3 right)
            {
                Vector3 dir = right - left;
                View.ObjectPoolOperation effObj = _spawn_effect(_effectName, false);
                yield return effObj;

                effObj.gameObject.transform.position = left;
                effObj.gameObject.transform.Translate(dir / 2);
                Game.instance.audioObject.PlaySkill("bingqiang");
                yield return _dispan_effect_delay(effObj.gameObject, 1);
            }

            IEnumerator createWall(EffectData ed, EffectData ed2)
            {
                core.Index ed_ind = new core.Index();
                ed_ind.row = ed.data.delta_assist.unit_data.index_r;
                ed_ind.col = ed.data.delta_assist.unit_data.index_c;
                core.Index ed_ind_real = _caster.map.IndexByView(ed_ind);

                core.Index ed2_ind = new core.Index();
                ed2_ind.row = ed2.data.delta_assist.unit_data.index_r;
                ed2_ind.col = ed2.data.delta_assist.unit_data.index_c;
                core.Index ed2_ind_real = _caster.map.IndexByView(ed2_ind);
                
                // The entry with the smaller real column becomes left: columns 2 and 5 make ed
                // left and ed2 right. Equal columns take the else branch, which makes ed right.
                // Each AddAttachment is awaited before the next starts.
                if (ed_ind_real.col < ed2_ind_real.col)
                {
                    yield return _caster.battle.AddAttachment(_caster.camp, ed.data.delta_assist.unit_data,"left", _caster.team);
                    yield return _caster.battle.AddAttachment(_caster.camp, ed2.data.delta_assist.unit_data,"right", _caster.team);
                }
                else
                {
                    yield return _caster.battle.AddAttachment(_caster.camp, ed.data.delta_assist.unit_data,"right", _caster.team);
                    yield return _caster.battle.AddAttachment(_caster.camp, ed2.data.delta_assist.unit_data,"left", _caster.team);
                }
            }
        }
    }
}

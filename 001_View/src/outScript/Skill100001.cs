/*
 * Active skill that shows a die before its blast. _cast leads to _show_start_effect, which hooks
 * _onCast to the caster's skill action and plays the animation. _ShowHit pauses the animation,
 * shows a die face taken from the first my-list entry, then resumes. It then spawns the blast at
 * the caster, shakes the camera and hits every my-list entry. After the blast and the die are
 * removed, it hits the other-list entries and releases its check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LSharp;
using LSharp.skill;
using UnityEngine;
using View;

/// <summary>
/// 絶爆・赫尔莫斯
/// 电光球
/// </summary>

// 主动技能逻辑
// (测试完成)
namespace outScript
{
    public class Skill100001 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }
        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj()
            {
                _effectName = "heermosi_b";
                _effectedName = "hit01";
                _startEffectName = "heermosi_f";
            }
            public void Prepare(core.Skill skill, core.BattleUnit caster)
            {
                this._prepare(skill, caster);
            }

            protected override void _show_start_effect()
            {
                _register_animation_event(_onCast, null, null, null);
                //show 自己的动作
                _caster.PlaySkillAnimation();
            }

            public void Cast(List<EffectData> data, bool isMyTurn = true)
            {
                _cast(data);
            }

            private void _onCast()
            {
                _caster.StartCoroutine(_ShowHit());
            }
        
            private IEnumerator _ShowHit()
            {
                // This check stays open for the whole coroutine and is released only after both
                // hit passes.
                util.mult_state_check.CheckObj ac = addCheck();
            
                yield return new WaitForSeconds(.3f);
                
                _caster.PauseSkillAnimation();
                ObjectPoolOperation shaiziEffOpt = this._spawn_effect("heermosi_shaizi");
                yield return shaiziEffOpt;
                GameObject eff_shaizi = shaiziEffOpt.gameObject;
                // The die sits on the first my-list target, so this path reads _myDataList[0].
                eff_shaizi.transform.position = _myDataList[0].hero.transform.position;
                int shaizi_num = findShaiziNum();
                string show_side = "sz" + shaizi_num;
                showShaiziNum(eff_shaizi, shaizi_num);
                yield return new WaitForSeconds(0.6f);
                _caster.ResumeSkillAnimation();
                // A player-controlled caster uses _effectName; any other caster uses
                // _startEffectName.
                string name = _caster.isPlayerCtrlHero ? _effectName : _startEffectName;
                ObjectPoolOperation asyncOpt = _spawn_effect(name);
                yield return asyncOpt;
                
                GameObject eff = asyncOpt.gameObject;
                eff.transform.position = _caster.transform.position;

                //执行摄像机震动动作
                View.ObjectShakeController.instance.SetShake(UnityEngine.Camera.main.transform, 0.12f, 0.4f);
                this._OnHit();
                // Waits 0.9 seconds, until the blast is removed, before taking the die away.
                yield return _dispan_effect_delay(eff, 0.9f);
                this._dispawn_effect(eff_shaizi);
                eff_shaizi.transform.Find(show_side).gameObject.SetActive(false);
                yield return 0;
                
                // Other-list entries, those tagged link or freed of their counter tag, are hit one
                // frame after the die is removed.
                foreach (EffectData ed2 in _otherDataList)
                {
                    this._on_hit_auto(ed2.hero, ed2, 2f);
                }
                ac.Release();
            }

            /// <summary>
            /// Enables only the child named sz plus showNUm among sz1 to sz6 and disables the rest;
            /// a number outside 1 to 6 leaves all six off.
            /// </summary>
            private void showShaiziNum(GameObject geff, int showNUm)
            {
                for (int i = 1; i <= 6; i++)
                {
                    string show_side = "sz" + i;
                    if (i == showNUm)
                    {
                        geff.transform.Find(show_side).gameObject.SetActive(true);
                    }
                    else
                    {
                        geff.transform.Find(show_side).gameObject.SetActive(false);
                    }
                }
            }
        
            /// <summary>
            /// The face is the second-to-last comma-separated field of the first my-list entry:
            /// "9,4,2" gives 4. With no comma, no my-list entry, or a field of 1 or less, the face
            /// is 1.
            /// </summary>
            private int findShaiziNum()
            {
                int shaiziNum = 1;
                if (_myDataList.Count > 0 && _myDataList[0].data.str_data != string.Empty)
                {
                    string[] _strs = _myDataList[0].data.str_data.Split(',');
                    if (_strs.Length > 1)
                    {
                        shaiziNum = int.Parse(_strs[_strs.Length - 2]);
                    }
                }
                shaiziNum = shaiziNum <= 1 ? 1 : shaiziNum;
                return shaiziNum;
            }

            private void _OnHit()
            {
                foreach (EffectData ed in _myDataList)
                {
                    this._on_hit_auto(ed.hero, ed, 2f);
                }
            }

            public bool Counter()
            {
                return _counter();

            }
            public int CanCastNow()
            {
                return _canCastNow();
            }
        
            
            void ISkill.AdCast(System.Collections.Generic.List<common.adeffect> effs)
            {
                AdCast(effs);
            }
        }
    }
}

/*
 * Skill 100017's view hits its targets one after another with a hit effect each. The first
 * animation callback shows the start effect at the caster's position for 0.7 s. The second
 * callback starts a coroutine that works through _myDataList. For each target it applies the data,
 * shakes the camera, places the hit effect on the target, runs the counter, and then waits 0.3 s.
 * After a further 0.1 s, _otherDataList is applied; 0.8 s later all the kept hit effects are
 * removed together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using core;
using common;
using View;
using util;
using LSharp.skill;

namespace outScript
{
    public class Skill100017 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj() : base()
            {
                _startEffectName = "suoer01";
                _effectName = string.Empty;
                _effectedName = "suoer02";
            }

            public void Prepare(Skill skill, BattleUnit caster)
            {
                _prepare(skill, caster);
            }

            public void Cast(List<LSharp.skill.EffectData> data, bool isMyTurn = true)
            {
                _cast(data);
            }

            public bool Counter()
            {
                return _counter();
            }

            public int CanCastNow()
            {
                return _canCastNow();
            }

            protected override void _show_start_effect()
            {
                // _Onstart fills the first callback slot and _on_cast the second.
                _register_animation_event(_Onstart, _on_cast, null, null);

                _caster.PlaySkillAnimation();
            }

            private void _Onstart()
            {
                _caster.StartCoroutine(_spawn_effect_auto(_startEffectName, _caster.transform.position, 0.7f));
            }

            private void _on_cast()
            {
                _caster.StartCoroutine(showEffect());
            }

            private IEnumerator showEffect()
            {
                var ac = addCheck();
                Debug.Log("Skill100017 showEffect() enter" + _myDataList.Count);

                // Keeps each target's hit effect so that all of them are removed at the end, not
                // one per target.
                var clearList = new List<GameObject>();

                foreach (var ed in _myDataList)
                {
                    // Data is applied before the effect has loaded. The counter runs only after
                    // the effect has been placed.
                    _on_hit_data(ed.hero, ed);

                    ObjectShakeController.instance.SetShake(Camera.main.transform, 0.09f, 0.6f);


                    var asyncOpt = _spawn_effect(_effectedName);

                    yield return asyncOpt;

                    var eff1 = asyncOpt.gameObject;

                    eff1.transform.position = ed.hero.transform.position;

                    _on_hit_counter(ed.hero);

                    clearList.Add(eff1);

                    yield return new WaitForSeconds(0.3f);
                }


                yield return new WaitForSeconds(0.1f);

                foreach (var ed in _otherDataList)
                {
                    _on_hit_data(ed.hero, ed);
                    _on_hit_counter(ed.hero);
                }

                // With three targets, the first hit effect stays for at least 3 × 0.3 + 0.1 + 0.8
                // = 1.8 s plus loading time.
                yield return new WaitForSeconds(0.8f);

                foreach (var e in clearList)
                {
                    _dispawn_effect(e);
                }

                Debug.Log("Skill100017 showEffect() out" + _myDataList.Count);

                ac.Release();
            }
        }
    }
}

/*
 * Skill 100020's view is a heal-style cast. CanCastNow scans the caster's attack area and returns
 * 1 as soon as it finds a hero of the caster's camp below max hp, otherwise 2. Cast places a
 * side-dependent effect at the caster's feet and shakes the camera after 0.4 s. It removes the
 * effect 1 s later and only then applies every entry of _effectDataList.
 */
using System.Collections;
using System.Collections.Generic;
using LSharp;
using LSharp.skill;
using common;
using config;
using core;
using View;
using util;
using UnityEngine;

namespace outScript
{
    public class Skill100020 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj()
            {
                _startEffectName = "haimudaer_back";
                _effectName = "haimudaer_front";
                _effectedName = "buff01_jiaxue";
            }

            public void Prepare(core.Skill skill, BattleUnit caster)
            {
                _prepare(skill, caster);
            }

            public void Cast(List<EffectData> data, bool isMyTurn = true)
            {
                _cast(data);
            }

            public bool Counter()
            {
                return _counter();
            }

            public int CanCastNow()
            {
                // Each attack-area coordinate is converted and used as an offset from the caster's
                // leftBottom cell in the caster's camp. Grids that are null or empty are skipped.
                foreach (var ch in _caster.attackArea.Coordinate)
                {
                    var g = _caster.map.GetGridByDelta(_caster.mapUnit.leftBottom.index, ch.Convert(), _caster.camp);
                    if (g != null && !g.empty)
                    {
                        foreach (MapUnit mapUnit in g.units)
                        {
                            // Only Hero units count. Example: one ally at 80 of 100 hp gives 1; if
                            // every ally is at full hp, or the area holds none, the result is 2.
                            if (mapUnit.Type == battle_unit.unit_type.Hero &&
                                mapUnit.camp == _caster.camp &&
                                mapUnit.hero.Cur_Property.hp < mapUnit.hero.Max_Property.hp)
                                return 1;
                        }
                    }
                }
                return 2;
            }

            protected override void _show_start_effect()
            {
                _register_animation_event(_OnActionCast, null, null, null);

                _caster.PlaySkillAnimation();
            }

            private void _OnActionCast()
            {
                Debug.Log("Skill100028 _OnActionCast " + _effectDataList.Count);

                // If the list is empty, no coroutine starts and nothing is shown.
                if (_effectDataList.Count > 0)
                {
                    _caster.StartCoroutine(_ShowMyEffect());
                }
            }

            private IEnumerator _ShowMyEffect()
            {
                var ac = addCheck();
                // The player-controlled side uses _startEffectName and the other side uses
                // _effectName, so only one of the two is ever spawned.
                var asyncOpt = _spawn_effect(_caster.isPlayerCtrlHero ? _startEffectName : _effectName);

                yield return asyncOpt;

                var effobj = asyncOpt.gameObject;

                effobj.transform.position = _caster.footPoint.position;

                yield return new WaitForSeconds(0.4f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.1f, 0.2f);

                yield return new WaitForSeconds(1f);

                _dispawn_effect(effobj);

                // Hits come after the effect is removed, about 1.4 s plus loading time after the
                // callback, and use the whole _effectDataList.
                foreach (var edl in _effectDataList)
                {
                    _on_hit_auto(edl.hero, edl, edl.hero.transform.position, 1f);
                }

                ac.Release();
            }
        }
    }
}

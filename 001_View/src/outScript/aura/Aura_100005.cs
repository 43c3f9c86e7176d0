/*
 * Scripted aura that applies server-sent aura deltas to battle units and adds short-lived hit
 * effects on top of a looping owner effect. create returns a new RealObj, and OnInit must run
 * first to store the manager, hero, data and config. Turn triggers and hits push the delta into
 * OnHurt with DamageType.PuTong. They then drop it from the aura manager when the change type is
 * ASISTREMOVE. On hit, a comma-separated tag in str_data can name a second unit. In that case,
 * showYuanHuEffect draws an effect from the owner toward that unit and shakes the main camera.
 * OnRemove stops the follow loop and despawns the looping effect.
 */
using LSharp.aura;
using View;
using core;
using common;
using config;
using UnityEngine;

namespace outScript.aura{
    /// <summary>
    /// 自定义火焰进攻光环
    /// </summary>
    public class Aura_100005 : IAuraCreator
    {
        public IAura create() { return new RealObj(); }

        class RealObj : LAuraBase, IAura
        {
            public RealObj()
            {
                _effectName = "buff11_hwgh";
            }

            public void AfterMove(bool myTurn, opt_effected data)
            {
                Debug.Log(" public void AfterMove(bool myTurn, battle_aura_unit data)" + data.hero_uid.ToString()
                    + data.delta_aura.aura_delta_hero);
                BattleUnit targetHero = _hero.battle.GetBattleHeroForLSharp(data.hero_uid.ToString());
                targetHero.OnHurt(data.delta_aura.aura_delta_hero, null, DamageType.PuTong);
                if (data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTREMOVE)
                {
                    _auraMgr.RemoveFromMgr(data.delta_aura);
                }
            }
            public void OnAdd(bool myTurn, bool isReconnect)
            {
                BattleUnit targetHero = _hero.battle.GetBattleHeroForLSharp(_data.hero_uid.ToString());
                // Only an ASISTADD change acts, and the follow effect also needs the target's
                // configured Halo to equal this aura's id and aura to be null.
                if (_data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTADD)
                {
                    targetHero.OnHurt(_data.delta_aura.aura_delta_hero, null, DamageType.PuTong);
                    // 这里判断主动效果
                    if(util.SingletonObject<Game>.instance.configObject.Heros[targetHero.data.ID].Halo == _auraConfig.Id
                        && aura == null){
                        // 主动
                        _hero.StartCoroutine(_addAuraEffectToFollow(_hero.footPoint));
                    }
                }
            }

            public void OnTurnBegin(bool myTurn, opt_effected data)
            {
                if (data != null)
                {
                    BattleUnit targetHero = _hero.battle.GetBattleHeroForLSharp(_data.hero_uid.ToString());
                    targetHero.OnHurt(data.delta_aura.aura_delta_hero, null, DamageType.PuTong);
                    // Each turn-begin delta also plays a hit effect at the unit's head, which
                    // _spawn_effect_auto despawns after 0.7 seconds.
                    targetHero.StartCoroutine(_spawn_effect_auto("waerjili_hit02", targetHero.headPoint.position, 0.7f));
                    if (data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTREMOVE)
                    {
                        _auraMgr.RemoveFromMgr(data.delta_aura);
                    }
                }
            }

            public void OnTurnEnd(bool myTurn, opt_effected data)
            {
               if (data != null)
               {
                   BattleUnit bh = _hero.battle.GetBattleHeroForLSharp(_data.hero_uid.ToString());
                    // The head effect is skipped for a unit whose own configured Halo is this
                    // aura, so only units holding a different Halo see it at turn end.
                    if(util.SingletonObject<Game>.instance.configObject.Heros[bh.data.ID].Halo != _auraConfig.Id){
                        bh.StartCoroutine(_spawn_effect_auto("waerjili_hit02", bh.headPoint.position, 0.7f));
                    }
                    bh.OnHurt(data.delta_aura.aura_delta_hero, null, DamageType.PuTong);
                    if (data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTREMOVE)
                    {
                        _auraMgr.RemoveFromMgr(data.delta_aura);
                    }
                }

            }

            public void OnHit(bool myTurn, opt_effected data)
            {
                Debug.Log("aura:" + _hero.data.ID + " OnHit(bool myTurn, opt_effected data)");
                // A null delta_aura makes the whole hit a no-op: no effect, no damage, no removal.
                if (data.delta_aura != null)
                {
                    string[] datas = data.str_data.Split(new char[]{','});
                    string hero_uid = string.Empty;
                    // Every token containing "yuanhu" overwrites hero_uid with its second
                    // '_'-separated piece, so the last such token wins. For example,
                    // "a,yuanhu_12,b" gives "12".
                    foreach(string d in datas){
                        if(d.Contains("yuanhu")){
                            hero_uid = d.Split(new char[]{'_'})[1];
                        }
                    }
                    // With a named unit, the owner plays the directional effect toward it.
                    // Otherwise a plain hit effect plays at the owner's position for 0.7 seconds.
                    if(hero_uid != string.Empty){
                        BattleUnit hurtUnit = _hero.battle.GetBattleHeroForLSharp(hero_uid);
                        _hero.StartCoroutine(showYuanHuEffect("waerjili02", 0.8f, hurtUnit));
                    }else{
                        _hero.StartCoroutine(_spawn_effect_auto("waerjili_hit02", _hero.transform.position, 0.7f));
                    }
                    _hero.OnHurt(data.delta_aura.aura_delta_hero, null, DamageType.PuTong);

                    if (data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTREMOVE)
                    {
                        _hero.auraMgr.RemoveFromMgr(data.delta_aura);
                    }
                }
            }

            /// <summary>
            /// Coroutine run on the owner. It spawns effectname aimed from the owner at bh, waits
            /// 0.25 seconds, and spawns a hit effect at the owner while shaking the main camera.
            /// After playSec more seconds it despawns both.
            /// </summary>
            System.Collections.IEnumerator showYuanHuEffect(string effectname, float playSec, BattleUnit bh)
            {
                // Offset from owner to target, taken before any yield. For example, owner (0,0,0)
                // and target (4,0,0) give (4,0,0), a half-step of (2,0,0) and a normalized
                // (1,0,0).
                Vector3 dir = bh.transform.position - _hero.transform.position;
                var asyncOpt = _spawn_effect(effectname);
                yield return asyncOpt;
                GameObject effObjmis = asyncOpt.gameObject;
                effObjmis.transform.position = _hero.transform.position;
                // Translate here uses the object's own space, and the rotation is set only
                // afterwards.
                effObjmis.transform.Translate(dir / 2);
                dir.Normalize();
                // FromToRotation turns the object's local x axis to point along dir, toward the
                // target unit.
                effObjmis.transform.localRotation = Quaternion.FromToRotation(Vector3.right, dir); ;

                yield return new UnityEngine.WaitForSeconds(0.25f);
                var asyncEffobjHit = _spawn_effect("waerjili_hit02");
                yield return asyncEffobjHit;
                GameObject effObjhit = asyncEffobjHit.gameObject;
                // The hit effect is placed at the owner, not at bh.
                effObjhit.transform.position = _hero.transform.position;
                View.ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.3f);
                yield return new UnityEngine.WaitForSeconds(playSec);
                _dispawn_effect(effObjhit);
                _dispawn_effect(effObjmis);
            }

            public void OnInit(AuraMgr manager, BattleUnit hero, opt_effected data, Halo auraConfig)
            {
                _auraMgr = manager;
                _hero = hero;
                _data = data;
                // Every other callback reads these fields, so this call must come first.
                _auraConfig = auraConfig;
                _Init();
            }

            public void OnRemove()
            {
                Debug.Log("auraOnRemove() enter" + this._hero.data.ID);
                // The base flag stops _BuffFallow on its next frame, and the effect it was moving
                // is despawned here.
                _OnRemove();
                if(aura != null){
                    _dispawn_effect(aura);
                }
            }

        }
    }
}

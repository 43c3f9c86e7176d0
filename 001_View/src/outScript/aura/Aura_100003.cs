/*
 * Scripted aura that replays server-sent aura deltas on battle units and keeps a looping effect
 * under its owner's feet. create returns a fresh RealObj. OnInit must run before any other
 * callback, because they all read the manager, hero, data and config it stores. Each trigger
 * applies the delta's hero state through OnHurt with DamageType.PuTong. When the change type is
 * ASISTREMOVE, the trigger then drops the delta from the aura manager. OnRemove sets the base
 * class's removed flag, which ends the per-frame follow loop, and then despawns the effect.
 */
using LSharp.aura;
using View;
using core;
using common;
using config;
using UnityEngine;

namespace outScript.aura{
    /// <summary>
    /// 自定义彗星进攻光环
    /// </summary>
    public class Aura_100003 : IAuraCreator
    {
        /// <summary>
        /// Each call builds a new, uninitialised instance, so two auras of this kind never share
        /// fields.
        /// </summary>
        public IAura create() { return new RealObj(); }

        class RealObj : LAuraBase, IAura
        {
            public RealObj()
            {
                _effectName = "buff03_gjgh";
            }

            public void AfterMove(bool myTurn, opt_effected data)
            {
                Debug.Log(" public void AfterMove(bool myTurn, battle_aura_unit data)" + data.hero_uid.ToString()
                    + data.delta_aura.aura_delta_hero);
                // The unit is looked up from the incoming data's hero_uid, so the delta can land
                // on any unit in the battle, not only the owner.
                BattleUnit targetHero = _hero.battle.GetBattleHeroForLSharp(data.hero_uid.ToString());
                targetHero.OnHurt(data.delta_aura.aura_delta_hero, null, DamageType.PuTong);
                // The delta is applied before removal, so a removing change still shows its final
                // hero state.
                if (data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTREMOVE)
                {
                    _auraMgr.RemoveFromMgr(data.delta_aura);
                }
            }
            public void OnAdd(bool myTurn, bool isReconnect)
            {
                BattleUnit targetHero = _hero.battle.GetBattleHeroForLSharp(_data.hero_uid.ToString());
                // Any change type other than ASISTADD makes OnAdd do nothing, including skipping
                // the follow effect.
                if (_data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTADD)
                {
                    // The looping effect starts only when the target's own configured Halo equals
                    // this aura's config id and no effect exists yet. A repeated OnAdd therefore
                    // spawns no second copy.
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
                    // The unit comes from the init-time _data, while the delta comes from the
                    // per-turn data.
                    BattleUnit targetHero = _hero.battle.GetBattleHeroForLSharp(_data.hero_uid.ToString());
                    targetHero.OnHurt(data.delta_aura.aura_delta_hero, null, DamageType.PuTong);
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
                // Here the delta always goes to the aura's own hero, and removal goes through that
                // hero's auraMgr instead of the stored _auraMgr.
                _hero.OnHurt(data.delta_aura.aura_delta_hero, null, DamageType.PuTong);
                if (data.delta_aura != null && data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTREMOVE)
                {
                    _hero.auraMgr.RemoveFromMgr(data.delta_aura);
                }
            }

            public void OnInit(AuraMgr manager, BattleUnit hero, opt_effected data, Halo auraConfig)
            {
                _auraMgr = manager;
                _hero = hero;
                _data = data;
                _auraConfig = auraConfig;
                _Init();
            }

            public void OnRemove()
            {
                Debug.Log("auraOnRemove() enter" + this._hero.data.ID);
                // Setting the removed flag first makes _BuffFallow exit on its next frame. That
                // loop never despawns the effect, so it is despawned here.
                _OnRemove();
                if(aura != null){
                    _dispawn_effect(aura);
                }
            }

        }
    }
}

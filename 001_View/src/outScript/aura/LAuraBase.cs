using LSharp.aura;
using common;
using config;
using View;
using core;
using UnityEngine;

namespace outScript.aura
{
    /// <summary>
    /// Liberal,Free scripted aura base.
    /// L# fields + C# fuctions.
    /// 使用L#脚本控制的光换基类，实现了自由定制特效的功能
    /// </summary>
    class LAuraBase : System.IDisposable
    {
        // hero内置的光环配置
        protected Halo _auraConfig;
        // 光环作用的英雄
        protected BattleUnit _hero;
        // 战斗中的光环实体
        protected opt_effected _data;
        // 光环管理类
        protected AuraMgr _auraMgr;
        // 个性化的光环名称
        protected string _effectName;

        /// <summary>
        /// This holds the looping follow effect. It stays null until _addAuraEffectToFollow has
        /// finished loading it.
        /// </summary>
        protected UnityEngine.GameObject aura;

        /// <summary>
        /// While this is false, _buffFollow reports true. It is set to true when the aura is removed or disposed.
        /// </summary>
        protected bool _buffRemobeFlag;

        // 构造函数
        public LAuraBase() {
            _buffRemobeFlag = false;
        }


        /// <summary>
        /// The effect loads asynchronously; yield the operation before reading its gameObject.
        /// </summary>
        protected ObjectPoolOperation _spawn_effect(string effectName)
        {
            return util.SingletonObject<Game>.instance.battleService.CreateEffectAsync(effectName);
        }


        virtual protected void _Init()
        {
            UnityEngine.Debug.Log(" _Init in  LAuraBase");
        }

        virtual protected void _OnRemove()
        {
            UnityEngine.Debug.Log(" _OnRemove in  LAuraBase");
            _buffRemobeFlag = true;
        }

        virtual protected bool _buffFollow {
            get {
                return !_buffRemobeFlag;
            }
        }

        /// <summary>
        /// Nothing spawns if the hero is null or dead. The effect is pinned to follow until the
        /// hero dies or the aura is removed, and is not despawned when the loop ends.
        /// </summary>
        virtual protected System.Collections.IEnumerator _addAuraEffectToFollow(Transform follow)
        {
            if(_hero != null && _hero.alive)
            {
                var asyncObjc = _spawn_effect(_effectName);
                yield return asyncObjc;
                aura = asyncObjc.gameObject;
                aura.transform.position = follow.position;
                yield return _BuffFallow(aura, follow);
            }
        }


        protected System.Collections.IEnumerator _BuffFallow(GameObject _effectObj, Transform l)
        {
            Debug.Log("_BuffFallow(GameObject _effectObj, Transform l )");
            // This loop stops when the hero dies or when the aura is removed or disposed.
            while (_hero != null && _hero.alive && _buffFollow)
            {
                _effectObj.transform.position = l.position;
                yield return 0;/*等待下一帧*/
            }
        }

       /// <summary>
       /// This spawns at a fixed position and despawns after delaySecs, so callers need no cleanup.
       /// </summary>
       protected System.Collections.IEnumerator _spawn_effect_auto(string effectName, Vector3 pos, float delaySecs)
        {
            var eff = _spawn_effect(effectName);
            yield return eff;
            eff.gameObject.transform.position = pos;
            yield return _dispan_effect_delay(eff.gameObject, delaySecs);
        }

        protected void _dispawn_effect(GameObject eff)
        {
            util.SingletonObject<Game>.instance.battleService.RemoveEffect(eff.transform);
        }

        protected System.Collections.IEnumerator _dispan_effect_delay(GameObject eff, float delaySecs)
        {
            yield return new UnityEngine.WaitForSeconds(delaySecs);
            _dispawn_effect(eff);
        }

        /// <summary>
        /// Clearing these references makes any later hook call on this object throw a
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _buffRemobeFlag = true;
            _auraMgr = null;
            _hero = null;
            _auraConfig = null;
        }
    }
}

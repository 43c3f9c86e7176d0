/*
 * Scripted buff that draws a link effect between its hero and a related unit named in str_data.
 * OnAdd runs the base setup and then reads str_data as "uid,flag". Only flag "0" looks up the
 * other unit and starts _Show, which places the effect halfway between the two units' map anchors,
 * pointing toward the other unit. A REMOVE change reaching OnHurt or OnTurnEnd removes the buff
 * and despawns the effect, and OnRemove despawns it too.
 */
using LSharp.buff;
using View;
using core;
using common;
using config;
using UnityEngine;

namespace outScript.buff{
    /// <summary>
    /// 自定义连接
    /// </summary>
    public class Buff_100003 : IBuffCreator
    {

        public IBuff create() { return new RealObj(); }

        class RealObj : LBuffBase, IBuff
        {
            /// <summary>
            /// Set only after _Show's async spawn completes, so it stays null for flag "1" or
            /// before the spawn finishes; every despawn checks it first.
            /// </summary>
            protected GameObject _fromObj;
            BattleUnit relateHero;

            public RealObj()
            {
                _buffEffectName = "lianjie";
            }

            public void AfterAttack(bool myTurn, battle_buff data)
            {

            }

            public void AfterMove(bool myTurn, battle_buff data)
            {
            }

            public bool CanCastSkill()
            {
                return true;
            }

            public bool CanMove()
            {
                return true;
            }

            public void OnAdd(BuffComponent buffComponent, BattleUnit hero, config.Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
            {
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                //添加buff effect
                _addMyBuffEffect(isMyTurn, data);
            }

            protected void _addMyBuffEffect(bool isMyTurn, battle_buff data)
            {
                // Without a comma nothing is drawn. For example, "57,0" links to unit "57", and
                // "57,1" draws nothing.
                string otherUnit = string.Empty;
                // 1主动， 0被动
                if (data.str_data.Contains(","))
                {
                    string[] datas = data.str_data.Split(new char[]{ ','});
                    if (datas[1] == "0")
                    {
                        otherUnit = datas[0];
                       relateHero = _hero.battle.GetBattleHeroForLSharp(otherUnit);
                        _hero.StartCoroutine(_Show());
                    }
                }
            }

           private System.Collections.IEnumerator _Show()
            {
                // Offset between the two units' leftBottom anchors, taken before the spawn yield.
                Vector3 dir = relateHero.mapUnit.leftBottom.anchor - _hero.mapUnit.leftBottom.anchor;
                var asyncOpt = _spawn_effect(_buffEffectName);
                yield return asyncOpt;
                _fromObj = asyncOpt.gameObject;
               _fromObj.transform.position = _hero.mapUnit.leftBottom.anchor;
               // Unlike the aura effects, the half-step is in world space. Anchors (0,0,0) and
               // (2,0,2) put the effect at (1,0,1).
               _fromObj.transform.Translate(dir  / 2, Space.World);
                dir.Normalize();
                // Rotates the effect's local x axis to point along the link toward the related
                // unit.
                _fromObj.transform.localRotation = Quaternion.FromToRotation(Vector3.right, dir); 
            }

            public void OnHurt(battle_buff data)
            {
                // Only a REMOVE change acts here, and the buff is removed before its effect object
                // is despawned.
                if (data != null && data != null && data.changeType == battle_buff.ChangeType.REMOVE)
                {
                    Debug.Log("Remove buff 100003");
                    _removeSelf();
                    if(_fromObj != null)
                        _dispawn_effect(_fromObj);
                }
            }

            public void OnRemove()
            {
                _onRemove();
                Debug.Log("remove buff 100003" );
                if(_fromObj != null)
                    _dispawn_effect(_fromObj);
            }

            public void OnTurnBegin(bool myTurn,battle_buff data)
            {

            }

            public void OnTurnEnd(bool myTurn,battle_buff data)
            {
                // Forwards to the base _onTurnBegin before checking for a REMOVE change.
                _onTurnBegin(myTurn, data);
                if (data != null && data.changeType == battle_buff.ChangeType.REMOVE)
                {
                    Debug.Log("Remove buff 100003");
                    _removeSelf();
                    if(_fromObj != null)
                      _dispawn_effect(_fromObj);
                }
            }

            public int CurrBuffTurn()
            {
                return _currBuffTurn();
            }

            public int RemainBuffTurn()
            {
                return _remainBuffTurn();
            }

            public void ShowInfo(MyLSharpString outStr)
            {
                _ShowInfo(outStr);
            }

            public object GetData(string key)
            {
                // Returns boxed false for every key.
                return false;
            }

        }
    }
}

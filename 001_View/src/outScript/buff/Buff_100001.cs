/*
 * Scripted buff that stops its hero from moving or casting and swaps the hero's icon animation for
 * a "sheep" object while the buff lasts. OnAdd runs the base setup, then a coroutine hides the
 * icon, parents the sheep where the icon sits and plays the buff effect at the hit point. OnRemove
 * reverses this: it plays the effect again and re-shows the icon if the hero is alive, destroys
 * the sheep and removes the buff. A turn-end data with change type REMOVE triggers OnRemove.
 */
using LSharp.buff;
using View;
using core;
using common;
using config;
using UnityEngine;

namespace outScript.buff{
    /// <summary>
    /// 自定义替身无法行动
    /// </summary>
    public class Buff_100001 : IBuffCreator
    {
        public IBuff create() { return new RealObj(); }

        class RealObj : LBuffBase, IBuff
        {
            /// <summary>
            /// Holds the object made in changeSheep, so OnRemove can destroy it; it stays null if
            /// creation failed.
            /// </summary>
            private GameObject sheep;

            public RealObj()
            {
                _buffEffectName = "by";
            }

            public void AfterAttack(bool myTurn, battle_buff data)
            {

            }

            public void AfterMove(bool myTurn, battle_buff data)
            {

            }

            public bool CanCastSkill()
            {
                return false;
            }

            public bool CanMove()
            {
                return false;
            }

            public void OnAdd(BuffComponent buffComponent, BattleUnit hero, config.Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect)
            {
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                _hero.StartCoroutine(changeSheepIenum());
            }

            /// <summary>
            /// The sheep swap happens at once, and the coroutine then waits out the 1-second
            /// effect.
            /// </summary>
            protected System.Collections.IEnumerator changeSheepIenum()
            {
                changeSheep();
                yield return _spawn_effect_auto(_buffEffectName, _hero.hitPoint.transform.position, 1 );
            }

            private void changeSheep()
            {
                // If the factory returns null, the icon is left visible and nothing is reparented.
                sheep = UnitFactory.CreateObject("sheep");
                if (sheep != null)
                {
                    _hero.iconAnimation.gameObject.SetActive(false);
                    // Passing false keeps the sheep's local position and rotation, so it sits
                    // relative to the icon's parent.
                    sheep.transform.SetParent(_hero.iconAnimation.gameObject.transform.parent, false);

                }
            }

            public void OnHurt(battle_buff data)
            {
               
            }

            public void OnRemove()
            {
                //被控制得普通unit do not have their sheep in Scene;
                if (_hero.alive)
                {
                    // The effect and the restored icon are shown only for a living hero.
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.hitPoint.transform.position,1));
                    _hero.iconAnimation.gameObject.SetActive(true);
                }
                if (sheep != null) {
                    // The sheep is detached before Destroy, so it leaves the parent's hierarchy at
                    // once rather than at the end of the frame.
                    sheep.transform.parent = null;
                    GameObject.Destroy(sheep);
                }
                _removeSelf();
            }

            public void OnTurnBegin(bool myTurn, battle_buff data)
            {
            }

            public void OnTurnEnd(bool myTurn, battle_buff data)
            {
                _onTurnEnd(myTurn, data);
                // The base turn-end handling runs first, and full removal follows only for a
                // REMOVE change.
                if (data != null && data.changeType == battle_buff.ChangeType.REMOVE)
                {
                    OnRemove();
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

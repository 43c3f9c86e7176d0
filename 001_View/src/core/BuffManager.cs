/*
 * Holds the buffs of one holder, keyed by buff id, and routes queued effects to them by event.
 * BeginDispatch clears the queue, Dispatch appends effects, and each named event method consumes
 * the effects at the head of the queue whose effectEvent equals its name. Events therefore take
 * effect only when they are called in the order their effects were queued. A consumed run is split
 * into groups of adjacent effects with the same source ID, and each group goes to the buff with
 * that ID. Buffs are created through the Game singleton's lsharpObject and receive the holder
 * given to Init.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using common;
using LSharp.skill;
using LSharp.buff;
using util;

namespace core
{
    public class BuffManager : MonoBehaviour
    {
        /// <summary>
        /// Action names; the code here sends two of them, Clean and Remove, to buffs through
        /// OnEvent.
        /// </summary>
        public List<string> actions = new List<string>()
        {
            "Clean",
            "Remove",
            "Add",
            "Update",
        };

        /// <summary>
        /// These strings match, character for character, the names that the event methods below
        /// pass to _FindNext.
        /// </summary>
        public List<string> events = new List<string>()
        {
            "BerforeChangePosition",
            "ChangePositiot",
            "AfterChangePosition",
            "BeforeCast",
            "Cast",
            "AfterCast",
            "BeforeChangeHP",
            "ChangeHP",
            "AfterChangeHP",
            "BeforeChangeAP",
            "ChangeAP",
            "AfterChangeAP",
            "BeforeChangeCP",
            "ChangeCP",
            "AfterChangeCP",
            "BeginTurn",
            "EndTurn",
            "Kill",
            "BeforeDie",
            "Die",
            "AfterDie",
            "OnAddBuff",
        };

        private BuffHolder _myHolder = null;

        /// <summary>
        /// Holds one buff per id. An effect reaches a buff only when its effectSource.ID equals
        /// that id.
        /// </summary>
        private Dictionary<int, IAdBuff> _buffs = new Dictionary<int, IAdBuff>();

        /// <summary>
        /// Effects queued since the last BeginDispatch, in queue order. Handled entries are not
        /// removed; they are only skipped by advancing _currentIndex.
        /// </summary>
        private List<adeffect> _dispatched = new List<adeffect>();
        /// <summary>
        /// Position of the next unhandled effect. It only moves forward until BeginDispatch sets it
        /// back to 0.
        /// </summary>
        private int _currentIndex;

        void Awake()
        {

        }

        void Start()
        {

        }

        void Update()
        {

        }

        void OnDestroy()
        {
            // Every remaining buff gets Clean before the component goes away.
            CleanBuffs();
        }

        public void Init(BuffHolder myHolder)
        {
            // AddBuff hands this holder to every buff it creates, so buffs added before Init get a
            // null holder.
            _myHolder = myHolder;
        }

        /// <summary>
        /// Every event method follows this pattern. If the effect at the head of the queue is not
        /// for this event, nothing is consumed and nothing runs.
        /// </summary>
        public void BerforeChangePosition()
        {
            var effs = _FindNext("BerforeChangePosition");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("BerforeChangePosition", effs);
        }

        public void ChangePositiot()
        {
            var effs = _FindNext("ChangePositiot");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("ChangePositiot", effs);
        }

        public void AfterChangePosition()
        {
            var effs = _FindNext("AfterChangePosition");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("AfterChangePosition", effs);
        }

        public void BeforeCast()
        {
            var effs = _FindNext("BeforeCast");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("BeforeCast", effs);
        }

        public void Cast()
        {
            var effs = _FindNext("Cast");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("Cast", effs);
        }

        public void AfterCast()
        {
            var effs = _FindNext("AfterCast");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("AfterCast", effs);
        }

        public void BeforeChangeHP()
        {
            var effs = _FindNext("BeforeChangeHP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("BeforeChangeHP", effs);
        }

        public void ChangeHP()
        {
            var effs = _FindNext("ChangeHP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("ChangeHP", effs);
        }

        public void AfterChangeHP()
        {
            var effs = _FindNext("AfterChangeHP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("AfterChangeHP", effs);
        }

        public void BeforeChangeAP()
        {
            var effs = _FindNext("BeforeChangeAP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("BeforeChangeAP", effs);
        }

        public void ChangeAP()
        {
            var effs = _FindNext("ChangeAP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("ChangeAP", effs);
        }

        public void AfterChangeAP()
        {
            var effs = _FindNext("AfterChangeAP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("AfterChangeAP", effs);
        }

        public void BeforeChangeCP()
        {
            var effs = _FindNext("BeforeChangeCP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("BeforeChangeCP", effs);
        }

        public void ChangeCP()
        {
            var effs = _FindNext("ChangeCP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("ChangeCP", effs);
        }

        public void AfterChangeCP()
        {
            var effs = _FindNext("AfterChangeCP");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("AfterChangeCP", effs);
        }

        public void BeginTurn()
        {
            var effs = _FindNext("BeginTurn");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("BeginTurn", effs);
        }

        public void EndTurn()
        {
            var effs = _FindNext("EndTurn");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("EndTurn", effs);
        }

        public void Kill()
        {
            var effs = _FindNext("Kill");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("Kill", effs);
        }

        public void BeforeDie()
        {
            var effs = _FindNext("BeforeDie");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("BeforeDie", effs);
        }

        public void Die()
        {
            var effs = _FindNext("Die");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("Die", effs);
        }

        public void AfterDie()
        {
            var effs = _FindNext("AfterDie");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("AfterDie", effs);
        }

        /// <summary>
        /// AddBuff also calls this right after adding a buff, so OnAddBuff effects at the head of
        /// the queue are handled then.
        /// </summary>
        public void OnAddBuff()
        {
            var effs = _FindNext("OnAddBuff");
            if (effs == null)
            {
                return;
            }

            _HandleEffect("OnAddBuff", effs);
        }

        private List<adeffect> _FindNext(string name)
        {
            // The queue is used up, or nothing has been queued since BeginDispatch.
            if (_currentIndex >= _dispatched.Count)
            {
                return null;
            }
            // Only the head of the queue is checked, never later entries. For example, with
            // [BeforeCast, BeforeCast, Cast] queued, BeforeCast() returns the first two and leaves
            // the index at 2. Calling Cast() first returns null and leaves the index at 0.
            if (_dispatched[_currentIndex].effectEvent == name)
            {
                var ret = new List<adeffect>();
                while (_currentIndex < _dispatched.Count && _dispatched[_currentIndex].effectEvent == name)
                {
                    ret.Add(_dispatched[_currentIndex]);
                    ++_currentIndex;
                }
                return ret;
            }
            return null;
        }

        private void _HandleEffect(string name, List<adeffect> effs)
        {
            if (effs == null || effs.Count == 0)
            {
                return;
            }

            // A single effect needs no grouping.
            if (effs.Count == 1)
            {
                _HandleEffectToBuff(name, effs);
                return;
            }

            var currentEff = new List<adeffect>();
            // Groups only neighbours with the same source ID. Source IDs [3, 3, 8, 3] give three
            // calls: [3, 3] to buff 3, [8] to buff 8, then [3] to buff 3 again. The last group is
            // sent when i reaches the final index.
            for (int i = 0; i < effs.Count; ++i)
            {
                if (i == 0)
                {
                    currentEff.Add(effs[0]);
                }
                else if (effs[i].effectSource.ID == effs[i - 1].effectSource.ID)
                {
                    currentEff.Add(effs[i]);
                }
                else
                {
                    _HandleEffectToBuff(name, currentEff);
                    currentEff = new List<adeffect>();
                    currentEff.Add(effs[i]);
                }

                if (i == effs.Count - 1)
                {
                    _HandleEffectToBuff(name, currentEff);
                }
            }
        }

        private void _HandleEffectToBuff(string name, List<adeffect> effs)
        {
            if (effs == null || effs.Count == 0)
            {
                return;
            }
            // The whole group is routed by its first effect's source ID, which _HandleEffect made
            // the same for every effect in the group. If no buff has that ID, only an error is
            // logged.
            var buffID = effs[0].effectSource.ID;
            IAdBuff buff = null;
            if (_buffs.TryGetValue(buffID, out buff))
            {
                buff.OnEventWithEffects(name, effs);
                return;
            }
            Debug.LogError(" Error [BuffManager._HandleEffectToBuff] can not found buff "
                + buffID + " when handle " + name);
        }

        public void BeginDispatch()
        {
            // Starts a new round: the index returns to 0 and earlier effects, handled or not, are
            // dropped.
            _currentIndex = 0;
            _dispatched.Clear();
        }

        public void Dispatch(adeffect eff)
        {
            // Only queues the effect; it reaches no buff until the matching event method is
            // called.
            _dispatched.Add(eff);
        }

        /// <summary>
        /// 按一定规则找到并返回buff
        /// </summary>
        public IAdBuff GetBuff(int id)
        {
            IAdBuff ret = null;

            // A missing id logs an error and returns null instead of throwing.
            if (_buffs.TryGetValue(id, out ret))
            {
                return ret;
            }

            Debug.LogError(" Error [BuffManager.GetBuff] can not found buff " + id);

            return null;
        }

        public void AddBuff(int id)
        {
            // The buff is created and initialized before it is stored. Dictionary.Add throws
            // ArgumentException if the id is already held, so an id can be held only once at a
            // time.
            IAdBuff buff = SingletonObject<Game>.instance
                .lsharpObject
                .CreateAdBuff(id);

            buff.Init(_myHolder, null);
            _buffs.Add(id, buff);
            OnAddBuff();
        }

        public void RemoveBuff(int id)
        {
            // GetBuff already logs when the id is missing, so a missing id produces two error
            // lines, counting the one below.
            var buff = GetBuff(id);
            if (buff != null)
            {
                // The buff is told Remove while it is still in the dictionary, and only then
                // dropped.
                buff.OnEvent("Remove");
                _buffs.Remove(id);
            }
            else
            {
                Debug.LogError(" Error [BuffManager.RemoveBuff] can not found buff " + id);
            }
        }

        public void CleanBuffs()
        {
            // Every buff gets Clean before the dictionary is emptied; none of them gets Remove.
            foreach (var item in _buffs)
            {
                item.Value.OnEvent("Clean");
            }
            
            _buffs.Clear();
        }

        /// <summary>
        /// ContextMenu adds this method to the component's menu in the Unity inspector. It logs the
        /// ids joined by dashes with a trailing dash, in the dictionary's enumeration order; for
        /// buffs 3 and 8 that could be 3-8-.
        /// </summary>
        [ContextMenu("ShowCurrentBuffs")]
        public void ShowCurrentBuffs()
        {
            var str = string.Empty;
            foreach (var item in _buffs)
            {
                str += item.Key;
                str += "-";
            }

            Debug.Log(str);
        }
    }
}

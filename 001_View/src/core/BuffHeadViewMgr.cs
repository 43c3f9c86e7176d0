/*
 * Shows up to three buff effect objects above a BattleHero, laid out around its buffPoint and slid
 * into place when a buff is added or removed. Every effect is kept in _viewList in the order it
 * was added, under a string uid. addShowList copies the newest three, newest first, into
 * _viewShowList, and only those are positioned by the animator coroutines and showEffect. AddView
 * and RemoveBuffList each rebuild the shown list, set a deal type and start an animator. While the
 * animator runs, _update is false and Update does nothing; once it ends, Update calls showEffect
 * every frame so the shown effects follow buffPoint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using util;
using LSharp.buff;
using common;

namespace core
{
    //展示多个buff在城主头顶的脚本
    public class BuffHeadViewMgr : MonoBehaviour {
        enum dealType
        {
            Default,
            ADD,
            REMOVE
        }
        BattleHero _hero;

        /// <summary>
        /// Holds every effect, oldest first, with t1 as the uid and t2 as the effect object. A
        /// hidden effect stays in this list until it is removed.
        /// </summary>
        private List<tuple2<string, GameObject>> _viewList = new List<tuple2<string, GameObject>>();
        /// <summary>
        /// Holds at most three entries, newest first: index 0 is drawn on the right and the last
        /// index on the left.
        /// </summary>
        private List<tuple2<string, GameObject>> _viewShowList = new List<tuple2<string, GameObject>>();

        /// <summary>
        /// False while an animator coroutine runs, which stops Update from snapping positions in
        /// the middle of a slide.
        /// </summary>
        bool _update = true;
        /// <summary>
        /// Set to ADD or REMOVE when a change starts and back to Default when its animator
        /// finishes. Update calls showEffect only while this is Default.
        /// </summary>
        dealType _updateDealType = dealType.Default;

        /// <summary>
        /// 偏移量，例如是如果同时出现的buff有是那个。左中右偏移量
        /// </summary>
        public float offset = 0.5f;
        /// <summary>
        /// Length of each slide, and also how long the animators wait before handing control back
        /// to Update.
        /// </summary>
        public float playSec = 0.5f;

        /// <summary>
        /// Slots are measured along world X from buffPoint. With offset 0.5, pointLeft is at -0.5,
        /// pointCenterLeft at -0.25, pointCenterRight at +0.25 and pointRight at +0.5. Three
        /// effects use left, point0 and right; two use the two centre slots; one uses point0.
        /// </summary>
        Vector3 point0
        {
            get
            {
                return _hero.buffPoint.position;
            }
        }

        Vector3 pointLeft
        {
            get
            {
                return _hero.buffPoint.position + Vector3.left * offset;
            }
        }

        Vector3 pointRight
        {
            get
            {
                return _hero.buffPoint.position + Vector3.right * offset;
            }
        }

        Vector3 pointCenterLeft
        {
            get
            {
                return _hero.buffPoint.position + Vector3.left * offset / 2;
            }
        }

        Vector3 pointCenterRight
        {
            get
            {
                return _hero.buffPoint.position + Vector3.right * offset / 2;
            }
        }

        /// <summary>
        /// 增加特效
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="eff"></param>
        public void AddView(string uid, GameObject eff)
        {
            Debug.Log(" public void AddView(string uid,GameObject eff)" + uid);
            // The new effect goes at the end of the list, so addShowList makes it index 0 of the
            // shown list.
            _viewList.Add(new tuple2<string, GameObject>() { t1 = uid, t2 = eff });

            addShowList(3, dealType.ADD);
            // Stops showEffect until the animator resets this. With a single effect the animator
            // never yields, so it finishes inside StartCoroutine and this is back to Default
            // before AddView returns.
            _updateDealType = dealType.ADD;
            StartCoroutine(_AddAnimator());
        }

        /// <summary>
        /// 移除特效
        /// </summary>
        /// <param name="uid"></param>
        public void RemoveBuffList(string uid)
        {
            // Takes the first entry with this uid. If none matches, nothing changes and no
            // animation starts.
            int index = _GetEffectByUID(uid);

            Debug.Log("RemoveBuffList(string uid)" + uid + "==" + index);

            if (index != -1)
            {
                var view = _viewList[index]; 
                _viewList.RemoveAt(index);

                // Only the removed effect is hidden; it is not destroyed.
                if (view.t2.activeSelf)
                {
                    view.t2.SetActive(false);
                }

                // REMOVE leaves older effects untouched, so an effect hidden by an earlier ADD can
                // move back into the shown list here, and the animator shows it again.
                addShowList(3, dealType.REMOVE);
                _updateDealType = dealType.REMOVE;
                StartCoroutine(_ShowRemoveAnimator());
             }
        }

        IEnumerator _AddAnimator()
        {
            _update = false;

            // With two shown, the newest (index 0) is made visible and slides in from two offsets
            // right of buffPoint to pointCenterRight, while the older one moves from point0 to
            // pointCenterLeft. With offset 0.5, the newest starts at +1.0 and ends at +0.25.
            if (_viewShowList.Count == 2)
            {
                var last = _viewShowList[0];
                var last2 = _viewShowList[1];

                last.t2.SetActive(true);

                StartCoroutine(_Move(playSec, point0, pointCenterLeft, last2.t2));
                StartCoroutine(_Move(playSec, pointRight + Vector3.right * offset, pointCenterRight, last.t2));

                yield return new WaitForSeconds(playSec);
            }
            else if (_viewShowList.Count == 3)
            {
                var last = _viewShowList[0];
                var last2 = _viewShowList[1];
                var last3 = _viewShowList[2];

                last.t2.SetActive(true);

                // With three shown, the two older effects slide from where they are now to the
                // left and centre slots, and the newest slides in from two offsets right to
                // pointRight.
                StartCoroutine(_Move(playSec, last3.t2.transform.position, pointLeft, last3.t2));
                StartCoroutine(_Move(playSec, last2.t2.transform.position, point0, last2.t2));
                StartCoroutine(_Move(playSec, pointRight + Vector3.right * offset, pointRight, last.t2));
                yield return new WaitForSeconds(playSec);

            }
            else if (_viewShowList.Count == 1)
            {
                // A single effect is placed at point0 at once, with no slide and no wait.
                var last = _viewShowList[0];
                last.t2.SetActive(true);
                last.t2.transform.position = point0;
            }

            // Handing control back to Update lets showEffect snap the exact final slots, because
            // _Move can stop short of its end point.
            _update = true;
            _updateDealType = dealType.Default;
        }

        IEnumerator _ShowRemoveAnimator()
        {
            _update = false;

            // After a removal, the remaining effects slide from their current positions to the
            // slots for the new count.
            if (_viewShowList.Count == 1)
            {
                var leftEff = _viewShowList[0];

                StartCoroutine(_Move(playSec, leftEff.t2.transform.position, point0, leftEff.t2));

                yield return new WaitForSeconds(playSec);
            }
            else if (_viewShowList.Count == 2)
            {
                var leftEff = _viewShowList[1];
                var rightEff = _viewShowList[0];

                StartCoroutine(_Move(playSec, leftEff.t2.transform.position, pointCenterLeft, leftEff.t2));
                StartCoroutine(_Move(playSec, rightEff.t2.transform.position, pointCenterRight, rightEff.t2));
                yield return new WaitForSeconds(playSec);
            }
            else if (_viewShowList.Count >= 3)
            {
                // addShowList is called with 3, so the shown list never holds more than three and
                // this branch handles exactly three. All three are activated because the third may
                // have been hidden by an earlier ADD.
                var last = _viewShowList[0];
                var last2 = _viewShowList[1];
                var last3 = _viewShowList[2];

                last.t2.SetActive(true);
                last2.t2.SetActive(true);
                last3.t2.SetActive(true);

                StartCoroutine(_Move(playSec, last.t2.transform.position, pointRight, last.t2));
                StartCoroutine(_Move(playSec, last2.t2.transform.position, point0, last2.t2));
                StartCoroutine(_Move(playSec, last3.t2.transform.position, pointLeft, last3.t2));
                yield return new WaitForSeconds(playSec);
            }

            _update = true;
            _updateDealType = dealType.Default;
        }

        public IEnumerator _Move(float playsec, Vector3 beg, Vector3 end, GameObject obj)
        {
            // Interpolates by elapsed Time.time over playsec, one step per frame. The loop exits
            // once endTime is reached without a final step at t = 1, so the end position is not
            // set exactly here. With playsec 0 the loop body never runs, so there is no division
            // by zero.
            var begTime = Time.time;
            var endTime = Time.time + playsec;
            while (endTime > Time.time)
            {
                obj.transform.position = Vector3.Lerp(beg, end, (Time.time - begTime) / playsec);
                yield return 0;
            }
        }

        public void RemoveAll()
        {
            // Effects are hidden rather than destroyed, and then both lists are emptied.
            foreach (var son in _viewList)
            {
                son.t2.SetActive(false);
            }

            _viewList.Clear();
            _viewShowList.Clear();
        }

        private int _GetEffectByUID(string uid)
        {
            for (int i = 0; i < _viewList.Count; i++)
            {
                if (_viewList[i].t1 == uid)
                {
                    return i;
                }
            }

            return -1;
        }

        void Awake() {
            // The slot properties read _hero.buffPoint, so a BattleHero must be on the same
            // GameObject.
            _hero = GetComponent<BattleHero>();
        }

        private void Start()
        {
        }

        /// <summary>
        /// 第一个参数是要显示几个，第二个参数是显示的类型
        /// </summary>
        /// <param name="num"></param>
        /// <param name="dtype"></param>
        private void addShowList(int num, dealType dtype)
        {
            // Rebuilds from scratch, taking the last num entries, newest first. With _viewList [A,
            // B, C, D] and num 3 this gives [D, C, B]; with fewer than num entries it takes all of
            // them.
            _viewShowList.Clear();
            for (int i = 1; i <= num; i++)
            {
                if (i <= _viewList.Count)
                {
                    _viewShowList.Add(_viewList[_viewList.Count - i]);
                }
            }

            // On ADD, every effect older than the newest num is hidden and moved right by offset /
            // 2 (0.25 with the default offset). Each later add moves the already hidden ones
            // again.
            if (dtype == dealType.ADD)
            {
                for (int i = 0; i < _viewList.Count - num; i++)
                {
                    _viewList[i].t2.SetActive(false);
                    _viewList[i].t2.transform.position = _viewList[i].t2.transform.position + Vector3.right * offset / 2;
                }
            }
        }

        void showEffect()
        {
            // Snaps the shown effects to the slots for their count, with no animation. Update
            // calls this every frame while no change is in progress.
            if (_viewShowList.Count == 1)
            {
                _viewShowList[0].t2.transform.position = point0;
            }
            else if (_viewShowList.Count == 2)
            {
                var rightEff = _viewShowList[0];
                var leftEff = _viewShowList[1];
                leftEff.t2.transform.position = pointCenterLeft;
                rightEff.t2.transform.position = pointCenterRight;
            }
            else if (_viewShowList.Count == 3)
            {
                var rightEff = _viewShowList[0];
                var centerEff = _viewShowList[1];
                var leftEff = _viewShowList[2];

                leftEff.t2.transform.position = pointLeft;
                centerEff.t2.transform.position = point0;
                rightEff.t2.transform.position = pointRight;
            }
        }

        void Update()
        {
            if (!_update)
            {
                return;
            }

            // Nothing to place when no effects are held.
            if (_viewList.Count == 0)
            {
                return;
            }

            if (_updateDealType == dealType.Default)
            {
                showEffect();
            }
        }
    }
}

/*
 * Moves a hero's map occupancy to a path's end at once, then animates the transform grid by grid
 * while showing an effect. Start loads the prefab named by effectName asynchronously and parks it,
 * inactive, under this object. MoveTo checks the path's end, moves the MapUnit occupancy, and
 * starts the _Move coroutine, which calls onComplete after the last step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;

namespace core
{
    public class MoveCustom : MoveUnit
    {
        public string effectName = "luoji_wy";
        /// <summary>
        /// Seconds spent on each grid step, so a path of n grids takes about (n-1) times playsec.
        /// </summary>
        public float playsec = 0.5f;
        GameObject _effect;

        void Awake()
        {
            base.Awake();

        }
        /// <summary>
        /// The effect loads asynchronously; a move started before loading finishes runs in _Move
        /// without the effect.
        /// </summary>
        IEnumerator Start()
        {
            base.Start();
           var asyncOpt= Game.instance.resourceMgr.LoadAsync<GameObject>(effectName);
            yield return asyncOpt;
            _effect = GameObject.Instantiate(asyncOpt.GetAsset<GameObject>());
            // It is parented while keeping its world position, then its local position is zeroed
            // so it sits at the hero's origin and follows it.
            _effect.transform.SetParent(transform, true);
            _effect.transform.localPosition = Vector3.zero;
            _effect.SetActive(false);
        }

        void Update()
        {

        }

        /// <summary>
        /// A path with fewer than two grids, or whose last grid the unit cannot occupy, completes
        /// at once with no movement. Otherwise occupancy is updated before any animation, so map
        /// queries made during the animation already see the unit at its destination.
        /// </summary>
        public override void MoveTo(List<Grid> path, util.functional onComplete)
        {
            if (path == null||path.Count<=1||!_battleHero.mapUnit.TestSet(path[path.Count - 1].realIndex))
            {
                if (onComplete != null)
                {
                    onComplete();
                }
                return;
            }
            _battleHero.mapUnit.TakeOut();
            _battleHero.mapUnit.PutIn(path[path.Count - 1].realIndex);
            StartCoroutine(_Move(path, onComplete));
        }

        IEnumerator _Move(List<Grid> path, util.functional onComplete)
        {
             if (_effect != null) _effect.SetActive(true);
           
            for (int i = 0; i < path.Count - 1; ++i)
            {
                float begTime = Time.time;
                float endTime = Time.time + playsec;
                float k = 0;
                // k is clamped to exactly 1, so each segment ends on the frame where elapsed time
                // reaches playsec, leaving the transform at the segment's end. With playsec 0.5, a
                // frame 0.25 s in places it halfway along.
                while (k != 1)
                {
                    k = (Time.time - begTime) / playsec;
                    k = k < 1 ? k : 1;
                    transform.position = Vector3.Lerp(path[i].anchor, path[i + 1].anchor, k);
                    yield return 0;
                }
            }
            if (_effect != null) _effect.SetActive(false);
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}

/*
 * Moves a hero's view across the battle map and switches its markers. Every move first asks the
 * map unit whether the target cell can be taken (TestSet), then takes the unit out of its old
 * cells and puts it into the new ones, and only then animates. MoveToFlat slides at a fixed speed,
 * MoveToFlatBySameTime takes a fixed time, PlaceTo places the unit at once, and MoveTo hops along
 * a path of grids as a chain of steps that ends in onComplete. Awake collects the child sprites,
 * and Start caches the scale that the hop tween returns to.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace core {
	using common;
	using util;


	public class MoveUnit : MonoBehaviour {
		/// <summary>
		/// Sibling BattleHero component fetched in Awake; its mapUnit holds the occupancy and the
		/// center point that every move reads.
		/// </summary>
		protected BattleHero _battleHero;

		private SpriteRenderer bg;
		private SpriteRenderer attackMark;
		private SpriteRenderer icon;
		private UIPanel hpPanel;
		private SpriteRenderer shadow;
		/// <summary>
		/// Starts as a disabled TweenScale added in Awake; MoveTo replaces it with the tween
		/// returned by TweenScale.Begin on each hop.
		/// </summary>
		private TweenScale selected;

		protected void Awake() {
			_battleHero = GetComponent<BattleHero> ();
			selected = gameObject.AddComponent<TweenScale> ();
			selected.enabled = false;

			// BG, Icon, HP and Shadow are looked up under View and used directly, so those
			// children must exist; AttackMark is optional and is guarded everywhere.
			bg = transform.FindChild ("View/BG").GetComponent<SpriteRenderer> ();
			Transform attackMarkTrans = transform.FindChild ("View/AttackMark");
			if (attackMarkTrans != null) {
				attackMark = attackMarkTrans.GetComponent<SpriteRenderer> ();
				attackMark.gameObject.SetActive (false);
			}

			icon = transform.FindChild ("View/Icon").GetComponent<SpriteRenderer> ();
			hpPanel = transform.FindChild ("View/HP").GetComponent<UIPanel>();
			shadow = transform.FindChild("View/Shadow").GetComponent<SpriteRenderer>();
			shadow.gameObject.SetActive(false);
		}

        /// <summary>
        /// Stays Vector3.zero until Start runs, so a MoveTo started before Start would tween the
        /// scale toward zero.
        /// </summary>
        Vector3 heroScal = Vector3.zero;
		protected void Start() {
            heroScal = transform.localScale; 
		}

		public void MoveToFlatWraper (Index realLeftBottom, functional onComplete) {
			StartCoroutine (MoveToFlat (realLeftBottom, onComplete));
		}

		public void MoveToFlatSameTimeWraper(Index realLeftBottom, functional onComplete) {
			StartCoroutine (MoveToFlatBySameTime (realLeftBottom, onComplete));
		}

		IEnumerator MoveToFlat (Index realLeftBottom, functional onComplete) {
			// If TestSet rejects the cell, nothing moves and onComplete is never called; the same
			// holds for the other moves.
			if (_battleHero.mapUnit.TestSet (realLeftBottom)) {
				_battleHero.mapUnit.TakeOut ();
				_battleHero.mapUnit.PutIn (realLeftBottom);

				Vector3 startPoint = transform.position;
				Vector3 endPoint = _battleHero.mapUnit.center;


				// The speed is 15 units per second, so a 30-unit move gets totalTime 2, and at 1
				// second k is 0.5, which puts the unit halfway.
				float speed = 15f;
				float totalTime = Vector3.Distance (startPoint, endPoint) / speed;
				float begTime = Time.time;

				float k = 0;
				// On the last frame k is clamped to exactly 1, which both lands the unit on
				// endPoint and ends the loop.
				while (k != 1) {
					k = (Time.time - begTime) / totalTime;
					k = (k > 1) ? 1 : k;
					transform.position = Vector3.Lerp (startPoint, endPoint, k);
					yield return 0;
				}
				onComplete();
			}
		}

		IEnumerator MoveToFlatBySameTime (Index realLeftBottom, functional onComplete) {
			if (_battleHero.mapUnit.TestSet (realLeftBottom)) {
				_battleHero.mapUnit.TakeOut ();
				_battleHero.mapUnit.PutIn (realLeftBottom);

				Vector3 v = _battleHero.mapUnit.center - transform.position;
				float distance = v.magnitude;
				// The duration is fixed at 0.5 s whatever the distance, so the step grows with
				// distance: 5 units with a fixedDeltaTime of 0.02 gives 0.2 per frame, about 25
				// frames.
				float time = 0.5f;

				Vector3 endPoint = _battleHero.mapUnit.center;

				//需要匀速运动
				// Stops within 0.1 of the target without snapping to it; a step never passes the
				// target.
				while ((endPoint - transform.position).magnitude > 0.1) {
					transform.position = Vector3.MoveTowards(transform.position, endPoint, distance / time * Time.fixedDeltaTime);
					yield return 0;
				}

				// One more frame passes after the last step before onComplete runs.
				yield return 0;
				onComplete ();
			}
		}

		public bool PlaceTo (Index realLeftBottom) {
			if (_battleHero.mapUnit.TestSet (realLeftBottom)) {
				_battleHero.mapUnit.TakeOut ();
				_battleHero.mapUnit.PutIn (realLeftBottom);

				// The view is placed with no animation; false is returned and nothing changes when
				// TestSet rejects the cell.
				_battleHero.mapUnit.ResetPositon ();

				return true;
			}

			return false;
		}

		/// <summary>
		/// path must hold at least one grid. Its last entry is the destination, checked and
		/// occupied up front, and path[0] counts as the starting cell, so only the hops from
		/// path[i-1] to path[i] for i from 1 are animated.
		/// </summary>
		public virtual void MoveTo (List<Grid> path, functional onComplete) {
			if (_battleHero.mapUnit.TestSet (path[path.Count-1].realIndex)) {
				_battleHero.mapUnit.TakeOut ();
				_battleHero.mapUnit.PutIn (path[path.Count - 1].realIndex);

                
                // Each step added to the waterfall calls its cb to hand over, and onComplete is
                // given to the constructor. The order is StartMove, then for each hop
                // ShowSelected, the hop tween and SelectedFinished, then EndMove.
                waterfall wf = new waterfall(onComplete);

                wf.add(cb =>
                {
                    StartMove(cb);
                });

                for (int i = 0; i < path.Count; i++)
                {
                    if (i == 0) continue;

                    Vector3 from = path[i-1].anchor;
                    Vector3 to = path[i].anchor;

                    wf.add(delegate(functional cb) { 
                        ShowSelected(cb); 
                    });
                    wf.add(delegate(functional cb)
                    {
                        // TweenScale.Begin starts from the current scale, so shrinking to 0.9 sets
                        // the start point. With the curve peaking at 1.5 halfway, the scale
                        // reaches 0.9 + 0.1 × 1.5 = 1.05 of heroScal mid-hop and settles at
                        // heroScal after 0.3 s.
                        transform.localScale = heroScal * 0.9f;
                        selected =  TweenScale.Begin(gameObject,0.3f, heroScal);
                        selected.delay = 0;
                        selected.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(0.5f, 1.5f), new Keyframe(1, 1));


                        var twPosition = TweenPosition.Begin(gameObject, 0.3f, to);
                        // Only the position tween's finish advances the chain. The oneshot flag
                        // drops the callback after it fires, so later hops that reuse the same
                        // tween component do not call an old cb.
                        EventDelegate.Add(twPosition.onFinished, cb.adapt_to(), true);
                        Debug.Log(" ####################### move in MoveUnit::MoveTo ############# " +  _battleHero);
                    });
                    wf.add(delegate(functional cb) { 
                        SelectedFinished(cb);
                    });
                }

                wf.add(delegate(functional cb) { 
                    EndMove(cb);
                });

                wf.run();
			}
		}

		private void StartMove(functional onComplete) {
			// The icon stays on the Drag sorting layer for the whole path, and EndMove puts it
			// back on Hero.
			SetSortingLayer ("Drag");
			onComplete ();
		}

		public void ShowSelected(functional onComplete) {
			onComplete();
		}

		public void SelectedFinished(functional onComplete) {
            SingletonObject<Game>.instance.battleService.PlayFootstepMusic();
            // MoveFinished only starts the effect coroutine and returns, so the next hop does not
            // wait for the one-second effect.
            MoveFinished();
			onComplete ();
		}

		private void SetSortingLayer(string layerName) {
			icon.sortingLayerName = layerName;
		}

		public  void MoveFinished() {
            StartCoroutine(OnMoveFinished());
		}

        IEnumerator OnMoveFinished()
        {
            // A landing effect is spawned at the unit's position after each hop and removed one
            // second later.
            GameObject obj = SingletonObject<Game>.instance.battleService.CreateEffectFromLocal("cjtx08_ydyw");
            obj.transform.position = transform.position;
            yield return new WaitForSeconds(1.0f);
            SingletonObject<Game>.instance.battleService.RemoveEffect(obj.transform);
        }

		private void EndMove(functional onComplete) {
			SetSortingLayer ("Hero");
			onComplete ();
		}

		/// <summary>
		/// ShowAttackMark, ShowBattalion and Hidden switch between the BG sprite and the optional
		/// attack mark; without an AttackMark child only BG is toggled.
		/// </summary>
		public void ShowAttackMark() {
			bg.gameObject.SetActive (false);
			if (attackMark != null) {
				attackMark.gameObject.SetActive (true);
			}
		}

		public void ShowBattalion() {
			bg.gameObject.SetActive (true);
			if (attackMark != null) {
				attackMark.gameObject.SetActive (false);
			}
		}

		public void Hidden() {
			bg.gameObject.SetActive (false);
			if (attackMark != null) {
				attackMark.gameObject.SetActive (false);
			}
		}
	}
}

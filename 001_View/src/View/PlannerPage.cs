/*
 * Shows a popup whose content slides in with a TweenPosition each time it is enabled. When the
 * tween finishes, or the block area is clicked, it calls the main-page service's
 * ButtonOnClick_Close.
 */
using UnityEngine;
using common;
using config;
using util;

namespace View 
{
	public class PlannerPage : UIViewBase 
	{
		public static PlannerPage instance;
		public UISprite blockArea;
		public UIPanel uiPanel;
		public UIPanel infoPanel;
		public GameObject info;
		public TweenPosition move;

        void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }

            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        void Start()
        {
			InitUI ();
        }

		void OnEnable() {
			// Rewinding before playing makes every activation replay the slide from the start.
			move.ResetToBeginning();
			move.PlayForward();
		}

        public override void InitUI()
        {
			UIEventListener.Get (blockArea.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
			// Registered once from Start, so the finish handler is not duplicated on later
			// enables.
			move.onFinished.Add (new EventDelegate (OnFinished));
        }

		void OnFinished() {
			SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close (null);
		}

		public override void EnterAnimation (EventDelegate.Callback onComplete) {
			// Puts the info panel one depth above the page panel and hands that depth to UIManager
			// before the base animation.
			int depth = uiPanel.depth + 1;
			infoPanel.depth = depth;
			UIManager.SetDepth (depth);
			base.EnterAnimation (onComplete);
		}
	}
}

/*
 * Shows only those target transforms whose vertical position falls inside a window, and updates
 * this while the scroll view is being dragged. Callers set the panel, scroll view, container, Min
 * and Max through the setters, fill Targets, then call Init. Init hooks drag start and finish and
 * runs one pass, and LateUpdate repeats the pass every frame between those two events.
 */
using UnityEngine;
using System.Collections.Generic;

namespace View
{
    public class UIWrapContentComponent : MonoBehaviour
    {
        private bool isCullContent;

        public bool IsCullContent
        {
            set
            {
                isCullContent = value;
            }
        }

        private List<Transform> targets;

        public List<Transform> Targets
        {
            get
            {
                return targets;
            }
        }

        private UIPanel targetPanel;

        public UIPanel TargetPanel
        {
            set
            {
                targetPanel = value;
            }
        }

        private UIScrollView targetScrollView;

        public UIScrollView TargetScrollView
        {
            set
            {
                targetScrollView = value;
            }
        }

        private Transform container;

        public Transform Container
        {
            set
            {
                container = value;
            }
        }

        private float min;

        public float Min
        {
            set
            {
                min = value;
            }
        }

        private float max;

        public float Max
        {
            set
            {
                max = value;
            }
        }

        void Awake()
        {
            // Targets is created in Awake, so it can be filled only after Awake has run.
            targets = new List<Transform>();
        }

        public void Init()
        {
            targetScrollView.onDragStarted += StartCullContent;
            targetScrollView.onDragFinished += EndCullContent;

            WrapContent();
        }

        void LateUpdate()
        {
            if (isCullContent)
            {
                WrapContent();
            }
        }

        private void StartCullContent()
        {
            isCullContent = true;
        }

        private void EndCullContent()
        {
            isCullContent = false;
        }

        private void WrapContent()
        {
            foreach(var target in targets)
            {
                // Adds the target's y in container space to the panel's local y. With the panel at
                // 100 and the target at -150, this gives -50, and the target is active only if Min
                // < -50 < Max. Both bounds are exclusive.
                float localPositionY = targetPanel.transform.localPosition.y + container.InverseTransformPoint(target.position).y;
                NGUITools.SetActive(target.gameObject, localPositionY > min && localPositionY < max, false);
            }
        }
    }
}

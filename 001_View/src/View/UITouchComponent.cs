/*
 * Sends drags on one touch area to one of two NGUI scroll views, a horizontal and a vertical one,
 * by the drag's dominant axis. Presses and releases go to both views. Once a drag has picked an
 * axis it keeps it until the press ends, when both lock flags are cleared.
 */
using UnityEngine;

namespace View
{
    public class UITouchComponent : MonoBehaviour
    {
        public UIScrollView horizontalScrollView;

        public UIScrollView verticalScrollView;

        private UIScrollView scrollView;

        private bool isHorizontal;

        private bool isVertical;

        private Transform mTrans;

        private UIScrollView mScroll;

        private bool mAutoFind;

        private bool mStarted;

        void OnEnable()
        {
            mTrans = transform;
        }

        void Start()
        {
            mStarted = true;
        }

        void OnPress(bool pressed)
        {
            // Both views must be assigned, because each one is pressed and released
            // unconditionally.
            horizontalScrollView.Press(pressed);
            verticalScrollView.Press(pressed);
            if (!pressed)
            {
                isHorizontal = false;
                isVertical = false;
            }
        }

        void OnDrag(Vector2 delta)
        {
            //删除英雄到这用
            if (HeroPage.instance != null)
            {
                // Any drag cancels the hero page's pending card click. While a hero is being
                // replaced, it also hides the pending card.
                HeroPage.instance.HeroCardOnclick = null;
                if (HeroPage.instance.IsReplaceHero)
                {
                    HeroPage.instance.HiddenHeroCardPend(null);
                }
            }
            float x = Mathf.Abs(delta.x);
            float y = Mathf.Abs(delta.y);
            // With horizontalScrollView set to Horizontal, delta (2, 5) picks the vertical view
            // and (5, 2) picks the horizontal one. Equal components match no branch, so that frame
            // is ignored. The vertical checks matter only when horizontalScrollView's movement is
            // not Horizontal.
            if (horizontalScrollView.movement == UIScrollView.Movement.Horizontal && x < y)
            {
                OnDrag(verticalScrollView);
                return;
            }

            if (horizontalScrollView.movement == UIScrollView.Movement.Horizontal && x > y)
            {
                OnDrag(horizontalScrollView);
                return;
            }

            if (verticalScrollView.movement == UIScrollView.Movement.Vertical && y < x)
            {
                OnDrag(horizontalScrollView);
                return;
            }

            if (verticalScrollView.movement == UIScrollView.Movement.Vertical && y > x)
            {
                OnDrag(verticalScrollView);
                return;
            }
        }

        void OnDrag(UIScrollView scrollView)
        {
            // The first view chosen during a press sets its flag and blocks the other. A drag that
            // starts vertical therefore stays vertical even if later deltas lean horizontal.
            if (scrollView == verticalScrollView && !isHorizontal)
            {
                isVertical = true;
                this.scrollView = scrollView;
                this.scrollView.Drag();
            }
            else if (scrollView == horizontalScrollView && !isVertical)
            {
                isHorizontal = true;
                this.scrollView = scrollView;
                this.scrollView.Drag();
            }
        }
    }
}

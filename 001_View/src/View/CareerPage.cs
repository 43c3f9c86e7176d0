/*
 * Singleton career page whose block area and close button both trigger the main page service's
 * close-all handler. On entry it stacks its item panel just above its main panel before running
 * the base animation.
 */
using UnityEngine;

namespace View
{
    public class CareerPage : UIViewBase
    {
        public static CareerPage instance;

        public UISprite blockArea;
        public GameObject closeButton;

        public UIPanel uiPanel;
        public UIPanel itemPanel;

        // Use this for initialization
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
            InitUI();
        }

        public override void InitUI()
        {
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(closeButton).onClick = Game.instance.mainPageService.ButtonOnClick_CloseAll;
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            // For example, a uiPanel depth of 10 puts itemPanel at 11, and that depth is also
            // passed to UIManager.SetDepth.
            int depth = uiPanel.depth + 1;
            itemPanel.depth = depth;

            UIManager.SetDepth(depth);
            base.EnterAnimation(onComplete);
        }
    }
}

/*
 * Exchange popup kept as a single static instance. Awake anchors the backdrop to the main UI
 * camera. Start routes clicks on the backdrop and on the close button to the main page service's
 * Close handler.
 */
using UnityEngine;

namespace View
{
    public class HomeExchangePage : UIViewBase
    {
        public static HomeExchangePage instance = null;

        public UISprite blockArea = null;

        public GameObject closeButton = null;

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

        // Use this for initialization
        void Start()
        {
            InitUI();
        }

        public override void InitUI()
        {
            // This page uses ButtonOnClick_Close, not the CloseAll handler that the ranking and
            // settings pages use.
            UIEventListener.Get(blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(closeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
        }
    }
}

/*
 * Shows a ranking page as a single static instance. Awake registers the instance and caches the
 * item panel's scroll view, and Start wires the backdrop and close button to the main page
 * service's close-all handler. Each time the page is enabled, the scrolled list is reset and the
 * personal ranking is reinitialised. EnterAnimation lifts the item panel one depth above the page
 * panel before the base animation runs.
 */
using UnityEngine;

namespace View
{
    public class HighLadderPage : UIViewBase
    {
        public static HighLadderPage instance = null;

        public UISprite blockArea = null;

        public GameObject closeButton = null;

        public UIPanel uiPanel = null;
        public UIPanel itemPanel = null;
        public PersonalRanking personalRanking = null;
        private UIScrollView itemScrollView = null;
        public UIScrollView ItemScrollView
        {
            get { return itemScrollView; }
        }

        void Awake()
        {
            // A second copy destroys its own GameObject, and the first one stays in the static
            // field.
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }
            itemScrollView = itemPanel.GetComponent<UIScrollView>();
            // The backdrop sprite is anchored to the main UI camera, and InitUI makes it a click
            // target that closes everything.
            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        // Use this for initialization
        void Start()
        {
            InitUI();
        }

        void OnEnable()
        {
            // NGUI scrolling shifts the panel position and its clip offset in opposite directions,
            // so zeroing both undoes any earlier drag.
            itemPanel.transform.localPosition = Vector3.zero;
            itemPanel.clipOffset = Vector2.zero;
            ClearPersonalList();
        }

        public override void InitUI()
        {
            UIEventListener.Get(blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(closeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
        }

        public void SetPersonalList()
        {
            personalRanking.SetPersonal(null);
        }

        private void ClearPersonalList()
        {
            personalRanking.Init();
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            // The item panel sits one depth above the page panel, so its items draw on top. For
            // example, page depth 10 gives an item depth of 11, which is also passed to
            // UIManager.SetDepth.
            int itemPanelDepth = uiPanel.depth + 1;
            itemPanel.depth = itemPanelDepth;
            UIManager.SetDepth(itemPanelDepth);
            base.EnterAnimation(onComplete);
        }
    }
}

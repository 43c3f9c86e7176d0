/*
 * Settings popup kept as a single static instance. Awake anchors the backdrop to the main UI
 * camera. InitUI routes the backdrop, the close button and six option buttons to handlers on the
 * main page service, with the backdrop and close button both using CloseAll. The page keeps no
 * state of its own, and every click is handled by the service.
 */
using UnityEngine;

namespace View
{
    public class HomeSetPage : UIViewBase
    {
        public static HomeSetPage instance = null;

        public UISprite blockArea = null;

        public GameObject closeButton = null;

        //策划书
        public GameObject plannerButton = null;
        //兑换码
        public GameObject exchangeButton = null;
        //语言选择
        public GameObject languageButton = null;
        //昵称修改
        public GameObject nicenameButton = null;
        //帮助
        public GameObject helpButton = null;
        //用户协议
        public GameObject clauseButton = null;

        void Awake()
        {
            // A second copy destroys its GameObject. Destroy is deferred to the end of the frame,
            // so the anchor line below still runs for that copy.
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
            // CloseAll is used here rather than Close, unlike the exchange and language pages.
            UIEventListener.Get(blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(closeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            // Each GameObject field must be assigned in the scene, because each one is passed
            // directly to UIEventListener.Get.
            UIEventListener.Get(plannerButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_PlannerButton;
            UIEventListener.Get(exchangeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ExchangeButton;
            UIEventListener.Get(languageButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_LanguageButton;
            UIEventListener.Get(nicenameButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_NicknameButton;
            UIEventListener.Get(helpButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_HelpButton;
            UIEventListener.Get(clauseButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ExchangeButton;
        }
    }
}

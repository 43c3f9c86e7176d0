/*
 * Main hub screen. Five content pages are instantiated into the slots of menuInfoList, laid out in
 * a grid, and snapped between by UICenterOnChild, while a row of MenuButtons acts as tabs. A tab
 * click or a drag centers a slot. The onCenter callback then highlights the matching button,
 * tweens the attribute bar and fades in only that page. The screen also shows player stats from
 * the data object, red-dot prompts per tab and a sliding notice. A matchmaking overlay fades in
 * and cycles tips and loading dots until CloseMatchPage stops it.
 */
using UnityEngine;
using System.Collections;
using config;
using System.Collections.Generic;

namespace View
{
    public class HomePage : UIViewBase
    {
        public static HomePage instance = null;

        public UICenterOnChild centerObj = null;
        public MenuButton defaultMenuComponent = null;
        private MenuButton lastMenuComponent = null;
        /// <summary>
        /// These are the slot transforms, indexed by MenuNO. SetCenter centers on them, and the new
        /// pages are parented under them.
        /// </summary>
        public List<GameObject> menuInfoList = null;
        public List<MenuButton> menuButtonList = null;
        public UIScrollView menuInfoScrollView = null;
        public UIPanel uiPanel = null;
        public UIGrid menuInfosGrid = null;
        public UIPanel matchPanel = null;
        public UIButton matchCancelButton = null;
        public UIButton setButton = null;
        public UIButton playerInfoButton = null;
        public UISprite badgeIcon = null;
        public UILabel nickname = null;
        public UILabel cup = null;
        public UILabel gold = null;
        public UILabel diamond = null;
        public UILabel loadingLabel = null;
        public UILabel promptInfo = null;
        public GameObject attributeInfoParent = null;

        public UILabel tipLabel = null;

        /// <summary>
        /// This holds the UIPlayTween stored by PlayLastDeployableElement, or null when none is
        /// stored.
        /// </summary>
        private UIPlayTween lastDeployableElement = null;

        /// <summary>
        /// Pages are held in MenuNO order One to Five, so a list position equals a menu number.
        /// HorizontalDragCentered relies on this when it compares indices.
        /// </summary>
        private List<GameObject> infoObj = new List<GameObject>();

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
            // If a reference is missing, only this component is destroyed, not the GameObject, and
            // the alpha line below still runs.
            if (null == centerObj || null == menuInfoList || 0 == menuInfoList.Count || null == menuButtonList || 0 == menuButtonList.Count)
            {
                Debug.LogError("UICenterOnChild ,MenuInfoList,MenuButtonList Is Null!!!");
                UnityEngine.Object.Destroy(this);
            }
            // The match overlay starts fully transparent, and ShowMatch fades it in.
            matchPanel.alpha = 0;
        }

        // Use this for initialization
        void Start()
        {
            InitUI();
            util.SingletonObject<Game>.instance.audioObject.PlayBG("HomePageBGMusic001");
            promptInfo.text = string.Empty;
            // Every object spawned from the UI, chat and effect pools is despawned when the home
            // screen starts.
            util.SingletonObject<Game>.instance.uiPoolMgr.PoolDespawnAll();
            util.SingletonObject<Game>.instance.chatPoolMgr.PoolDespawnAll();
            util.SingletonObject<Game>.instance.effectPoolMgr.PoolDespawnAll();
            // The second guide step runs until its guide_2 flag is set in the player data.
            if (!util.SingletonObject<Game>.instance.dataObject.data.guide.guide_2)
            {
                GuideUI.instance.Guide_2();
            }
        }


        public override void InitUI()
        {
            // The pages are added in MenuNO order so that each one's index in infoObj matches its
            // menu number.
            infoObj.Add(ViewUtils.CreateUIPrefab("ForgePage", menuInfoList[(int)View.MenuButton.MenuNO.One].transform));
            infoObj.Add(ViewUtils.CreateUIPrefab("HeroPage", menuInfoList[(int)View.MenuButton.MenuNO.Two].transform));
            infoObj.Add(ViewUtils.CreateUIPrefab("MainPage", menuInfoList[(int)View.MenuButton.MenuNO.Three].transform));
            infoObj.Add(ViewUtils.CreateUIPrefab("ShopPage", menuInfoList[(int)View.MenuButton.MenuNO.Four].transform));
            infoObj.Add(ViewUtils.CreateUIPrefab("SocialityPage", menuInfoList[(int)View.MenuButton.MenuNO.Five].transform));

            // Setting repositionNow and then calling Reposition at once lays the slots out now, so
            // CenterOn below gets their final positions.
            menuInfosGrid.repositionNow = true;
            menuInfosGrid.Reposition();

            InitClipOffsetAndPosition();

            UIEventListener.Get(setButton.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_SetButton;
            UIEventListener.Get(playerInfoButton.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_PlayerInfoButton;

            foreach (MenuButton mb in menuButtonList)
            {
                UIEventListener.Get(mb.gameObject).onClick = MenuButton;
            }
            SetRedDot();
            EditUI();
            centerObj.onCenter += HorizontalDragCentered;
            centerObj.CenterOn(defaultMenuComponent.transform);
            // The default tab is recorded as the current selection and highlighted.
            lastMenuComponent = defaultMenuComponent;
            lastMenuComponent.Selected();
            UIEventListener.Get(matchCancelButton.gameObject).onClick = MatchCancel;
        }

        public void EditUI()
        {
            // This is public, so the header can be refreshed from the shared player data whenever
            // it is called.
            nickname.text = util.SingletonObject<Game>.instance.dataObject.data.nick_name;
            gold.text = util.SingletonObject<Game>.instance.dataObject.data.Coin.ToString();
            diamond.text = util.SingletonObject<Game>.instance.dataObject.data.Diamond.ToString();
            this.cup.text = util.SingletonObject<Game>.instance.dataObject.data.Cup.ToString();

            int badge = util.SingletonObject<Game>.instance.dataObject.data.avatar;
            // avatar is used as a key into the Medal config, and that medal's Icon gives the
            // sprite name.
            this.badgeIcon.spriteName = util.SingletonObject<Game>.instance.configObject.Medal[badge].Icon;
        }

        public void MenuButton(GameObject obj)
        {
            // Before switching tabs, HeroPage's card-click handler is cleared. If a hero
            // replacement is in progress, its pending card is also hidden.
            if (null != HeroPage.instance)
            {
                HeroPage.instance.HeroCardOnclick = null;
                if (HeroPage.instance.IsReplaceHero)
                {
                    HeroPage.instance.HiddenHeroCardPend(null);
                }
            }
            MenuButton mb = obj.GetComponent<MenuButton>();
            // menuNO is cast to a slot index. The tab switch itself happens in
            // HorizontalDragCentered once centering reports back.
            SetCenter((int)mb.menuNO);
        }

        private void HorizontalDragFinished()
        {
        }

        private void HorizontalDragCentered(GameObject obj)
        {
            // The centered child's name is parsed as an integer and used as an index into
            // menuButtonList and infoObj. For example, a child named 3 selects the fourth button
            // and page. A name that is not a number throws FormatException.
            MenuButton curMB = menuButtonList[int.Parse(centerObj.centeredObject.name)];
            // Centering again on the tab that is already selected changes nothing.
            if (lastMenuComponent != curMB)
            {
                if (null != lastMenuComponent)
                {
                    lastMenuComponent.UnSelected();
                }
                int curNO = int.Parse(centerObj.centeredObject.name);

                // Tabs One to Four tween the attribute bar to y 574, and tab Five tweens it to
                // 710, each over 0.2 s. Tab Four also removes one SHOP prompt and refreshes the
                // red dots.
                switch (curNO)
                {
                    case (int)View.MenuButton.MenuNO.One:
                    case (int)View.MenuButton.MenuNO.Two:
                    case (int)View.MenuButton.MenuNO.Three:
                        TweenPosition.Begin(attributeInfoParent, 0.2f, new Vector3(0, 574, 0));
                        break;
                    case (int)View.MenuButton.MenuNO.Four:
                        TweenPosition.Begin(attributeInfoParent, 0.2f, new Vector3(0, 574, 0));
                        if (util.SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.SHOP))
                        {
                            util.SingletonObject<Game>.instance.promptManager.RemoveData(PromptManager.DataType.SHOP, 1);
                            SetRedDot();
                        }
                        break;
                    case (int)View.MenuButton.MenuNO.Five:
                        TweenPosition.Begin(attributeInfoParent, 0.2f, new Vector3(0, 710, 0));
                        break;
                }
                curMB.Selected();
                lastMenuComponent = curMB;

                //如果没有这个过程，当打开界面的第一帧直接使用alpha=1会闪一下
                int index = 0;
                // Only the page whose index equals the centered number is shown, and every other
                // page is deactivated.
                foreach (GameObject go in infoObj)
                {
                    if (index == curNO)
                    {
                        StartCoroutine(ShowInfo(go));
                    }
                    else
                    {
                        go.SetActive(false);
                    }
                    ++index;
                }
            }
        }

        /// <summary>
        /// Activates the page at alpha 0, waits one frame, then fades it to alpha 1 over 0.25 s.
        /// </summary>
        private IEnumerator ShowInfo(GameObject obj)
        {
            obj.SetActive(true);
            obj.GetComponent<UIPanel>().alpha = 0;
            yield return 0;
            TweenAlpha.Begin(obj, 0.25f, 1);
        }


        /// <summary>
        /// no indexes menuInfoList, so it must be from 0 to Count-1.
        /// </summary>
        public void SetCenter(int no)
        {
            centerObj.CenterOn(menuInfoList[no].transform);
        }

        /// <summary>
        /// The first call stores the tween. A second call with the same tween clears it. A call
        /// with a different tween first plays the stored one with Play(true), then stores the new
        /// one.
        /// </summary>
        public void PlayLastDeployableElement(UIPlayTween tween)
        {
            if (null == lastDeployableElement)
            {
                lastDeployableElement = tween;
            }
            else if (lastDeployableElement == tween)
            {
                lastDeployableElement = null;
            }
            else
            {
                lastDeployableElement.Play(true);
                lastDeployableElement = tween;
            }
        }

        public void CloseMatchPage()
        {
            TweenAlpha.Begin(matchPanel.gameObject, 0.25f, 0);
            // StopCoroutine by name only stops coroutines that were started by name, which is why
            // ShowMatchPage uses the string form.
            StopCoroutine("ShowMatch");
        }

        public void ShowMatchPage()
        {
            StartCoroutine("ShowMatch");
        }

        /// <summary>
        /// Runs while the application is playing. Each pass shows four loading-dot frames 0.25 s
        /// apart, so one pass takes 1 s, and a new random tip is shown every four passes.
        /// </summary>
        private IEnumerator ShowMatch()
        {
            TweenAlpha.Begin(matchPanel.gameObject, 0.25f, 1);
            float interval = 0.25f;
            int count = util.SingletonObject<Game>.instance.configObject.Tips.Count;
            float tipsTime = 4f;

            while (Application.isPlaying)
            {
                if (tipsTime >= 4f)
                {
                    tipsTime = 0;

                    // With ints, Random.Range excludes count, so index runs from 0 to count-1. The
                    // loop then walks the keys to that position. With no tips, index is 0, nothing
                    // matches and the label is left unchanged.
                    int index = UnityEngine.Random.Range(0, count);
                    int i = 0;
                    foreach (int id in util.SingletonObject<Game>.instance.configObject.Tips.Keys)
                    {
                        if (i == index)
                        {
                            this.tipLabel.text = Localization.Get(util.SingletonObject<Game>.instance.configObject.Tips[id].Des);
                            break;
                        }
                        ++i;
                    }
                }

                loadingLabel.text = string.Empty;
                yield return new WaitForSeconds(interval);
                loadingLabel.text = ".";
                yield return new WaitForSeconds(interval);
                loadingLabel.text = "..";
                yield return new WaitForSeconds(interval);
                loadingLabel.text = "...";
                yield return new WaitForSeconds(interval);
                // Each pass adds 1 s. Starting from 0 after a tip, four passes bring tipsTime to 4
                // and trigger the next tip.
                tipsTime += interval * 4;
            }
        }

        public void CloseMatchCancel()
        {
            NGUITools.SetActive(matchCancelButton.gameObject, false);
        }

        public void MatchCancel(GameObject obj)
        {
            // The cancel click is ignored until guide step 3 is marked done.
            if (!util.SingletonObject<Game>.instance.dataObject.data.guide.guide_3)
            {
                return;
            }

            slg_message.match_request pb = new slg_message.match_request();
            pb.map_id = 0;//没有0地图，后台根据这个字段判断是取消匹配
            pb.game_mode = common.Game_Mode.GAME_MODEL_RELAXED;
            util.SingletonObject<Game>.instance.netObject.Notify("Game.MatchCancelNotify", pb);
        }

        private void InitClipOffset()
        {
            // Only the y of the clip offset is zeroed. The x, which the horizontal page scrolling
            // uses, is kept.
            Vector2 o = uiPanel.clipOffset;
            o.y = 0;
            uiPanel.clipOffset = o;
        }

        private void InitClipOffsetAndPosition()
        {
            InitClipOffset();
            this.transform.localPosition = Vector3.zero;
        }

        public void SetPromptInfo(string notice)
        {
            promptInfo.text = notice;
            // The tween's target x is -(width + 400) + 100. For a label 600 wide this gives -900,
            // so longer notices travel further left. ResetToBeginning then rewinds the tween to
            // its start.
            promptInfo.GetComponent<TweenPosition>().to = new Vector3(-(promptInfo.width + 400) + 100, 0, 0);
            promptInfo.GetComponent<TweenPosition>().ResetToBeginning();
        }

        public void SetRedDot()
        {
            foreach (MenuButton mb in menuButtonList)
            {
                // Tab Three has no case, so its prompt icon is never changed here.
                switch (mb.menuNO)
                {
                    case View.MenuButton.MenuNO.One:
                        mb.SetPromptIcon(util.SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.BLUEPRINT));
                        break;
                    case View.MenuButton.MenuNO.Two:
                        mb.SetPromptIcon(util.SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.HERO));
                        break;
                    case View.MenuButton.MenuNO.Four:
                        mb.SetPromptIcon(util.SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.SHOP));
                        break;
                    case View.MenuButton.MenuNO.Five:
                        mb.SetPromptIcon(util.SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.FRIEND));
                        break;
                }
            }
        }
    }
}

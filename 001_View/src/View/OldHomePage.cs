/*
 * Horizontally scrolling home screen, kept as a single instance, whose pages are centered by a
 * UICenterOnChild. InitUI spawns page prefabs into slots of menuInfoList, lays out the grid and
 * binds the menu, settings, profile and match-cancel buttons. It then centers the default page.
 * Menu buttons and drags both end in a centering event, where HorizontalDragCentered plays exit
 * effects on the pages passed over and an entry effect on the new one. The page also shows the
 * player's name and currencies, runs a dotted matching animation and scrolls a notice label.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


namespace View
{
    public class OldHomePage : UIViewBase
    {
        public static OldHomePage instance;

        public UICenterOnChild centerObj;

        public MenuComponent defaultMenuComponent;
        public List<MenuComponent> menuInfoList;
        public List<UIButton> menuButtonList;

        
        public UIScrollView menuInfoScrollView;
        public UIPanel uiPanel;
        public UIGrid menuInfosGrid;
        public UIPanel matchPanel;
        public UIButton matchCancelButton;

        public UIButton setButton;
        public UIButton playerInfoButton;

        public UILabel nickname;
        public UILabel cup;
        public UILabel gold;
        public UILabel diamond;

        public UILabel loadingLabel;
        public UILabel promptInfo;

        private MenuComponent lastMenuComponent;
        private UIPlayTween lastDeployableElement;

        void Awake()
        {
            if (OldHomePage.instance != null && OldHomePage.instance != this)
            {
                GameObject.Destroy(this.gameObject);
            }
            else
            {
                OldHomePage.instance = this;
            }

            // If the center control or either list is missing or empty, the error is logged and
            // only this component is destroyed, not its GameObject.
            if (centerObj == null || menuInfoList == null || menuInfoList.Count == 0 || menuButtonList == null || menuButtonList.Count == 0)
            {
                Debug.LogError("UICenterOnChild ,MenuInfoList,MenuButtonList Is Null!!!");
                Destroy(this);
            }
            // The match panel starts hidden; within this class only ShowMatch shows it.
            NGUITools.SetActive(matchPanel.gameObject, false);
        }

        void Start()
        {
            InitUI();
            promptInfo.text = "《上方之神》内部测试版本，不代表最终品质。";
            // Despawns everything in the UI and effect pools when the home page starts.
            util.SingletonObject<Game>.instance.uiPoolMgr.PoolDespawnAll();
            util.SingletonObject<Game>.instance.effectPoolMgr.PoolDespawnAll();
        }

        public override void InitUI()
        {
            // Fills slots 0, 1, 2 and 4 with page prefabs, so menuInfoList needs at least five
            // entries; slot 3 gets no prefab here.
            ViewUtils.CreateUIPrefab("ForgePage", menuInfoList[0].transform);
            ViewUtils.CreateUIPrefab("HeroPage", menuInfoList[1].transform);
            ViewUtils.CreateUIPrefab("MainPage", menuInfoList[2].transform);
            ViewUtils.CreateUIPrefab("ShopPage", menuInfoList[4].transform);

            // The grid is repositioned right after the pages are created. Then the panel's clip
            // offset y and this object's local position are reset to zero.
            menuInfosGrid.repositionNow = true;
            menuInfosGrid.Reposition();
            InitClipOffsetAndPosition();

            UIEventListener.Get(setButton.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_SetButton;
            UIEventListener.Get(playerInfoButton.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_PlayerInfoButton;
            foreach (UIButton button in menuButtonList)
            {
                // Every menu button shares one handler, which parses the button's GameObject name
                // as the page index.
                UIEventListener.Get(button.gameObject).onClick = MenuButton;
            }
            EditUI();
            centerObj.CenterOn(defaultMenuComponent.transform);
            centerObj.onCenter += HorizontalDragCentered;
            // lastMenuComponent starts at the default page, which is the reference point for the
            // first centering event.
            lastMenuComponent = defaultMenuComponent;

            UIEventListener.Get(matchCancelButton.gameObject).onClick = MatchCancel;
        }

        public void EditUI()
        {
            nickname.text = util.SingletonObject<Game>.instance.dataObject.data.nick_name;
            gold.text = util.SingletonObject<Game>.instance.dataObject.data.Coin.ToString();
            diamond.text = util.SingletonObject<Game>.instance.dataObject.data.Diamond.ToString();
            cup.text = util.SingletonObject<Game>.instance.dataObject.data.Cup.ToString();
        }

        public void MenuButton(GameObject obj)
        {
            //清除解雇时选中的卡牌
            if (HeroPage.instance != null)
            {
                // Before switching pages, clears the hero page's click handler and hides the
                // pending card if replace mode is on.
                HeroPage.instance.HeroCardOnclick = null;

                if (HeroPage.instance.IsReplaceHero)
                {
                    HeroPage.instance.HiddenHeroCardPend(null);
                }
            }
            // Button names must be plain integers such as 2; int.Parse throws on anything else.
            SetCenter(int.Parse(obj.name));
        }

        private void HorizontalDragFinished()
        {
        }

        private void HorizontalDragCentered(GameObject obj)
        {
            // Only centered objects with a MenuComponent are handled, and only when the page
            // actually changed.
            if (centerObj.centeredObject.GetComponent<MenuComponent>() != null)
            {
                MenuComponent _centerMenuComponent = centerObj.centeredObject.GetComponent<MenuComponent>();
                if (lastMenuComponent != null && lastMenuComponent != _centerMenuComponent && centerObj != null)
                {
                    int _last = (int)lastMenuComponent.menuNO;
                    int _center = (int)_centerMenuComponent.menuNO;
                    // Effects cover every page from one index to the other, inclusive. For
                    // example, going from last 3 to center 1 plays quit-right on pages 1, 2 and 3,
                    // then selected-left on page 1. Going from 1 to 3 uses quit-left and
                    // selected-right instead.
                    if (_last - _center > 0)
                    {
                        for (int i = _center; i <= _last; i++)
                        {
                            this.menuInfoList[i].MenuQuitRightEffect();
                        }
                        _centerMenuComponent.MenuSelectedLeftEffect();
                    }
                    else if (_last - _center < 0)
                    {
                        for (int i = _last; i <= _center; i++)
                        {
                            this.menuInfoList[i].MenuQuitLeftEffect();
                        }
                        _centerMenuComponent.MenuSelectedRightEffect();
                    }
                    lastMenuComponent = _centerMenuComponent;
                }
            }
        }

        public void SetCenter(int no)
        {
            // no must be a valid index into menuInfoList.
            centerObj.CenterOn(menuInfoList[no].transform);
        }

        public void PlayLastDeployableElement(UIPlayTween tween)
        {
            // Tracks one deployed element. The first tween is remembered, and the same tween again
            // clears it. A different tween makes the previous one play forward before replacing
            // it.
            if (lastDeployableElement == null)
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
            NGUITools.SetActive(matchPanel.gameObject, false);
            // Stopping by name works because ShowMatchPage starts the coroutine with the same
            // string.
            StopCoroutine("ShowMatch");
        }

        public void ShowMatchPage()
        {
            StartCoroutine("ShowMatch");
        }

        private IEnumerator ShowMatch()
        {
            NGUITools.SetActive(matchPanel.gameObject, true);

            // Cycles the label through empty, one, two and three dots, one step per 0.25 s, so a
            // full cycle takes one second. It repeats until CloseMatchPage stops it or play ends.
            float interval = 0.25f;
            while (Application.isPlaying)
            {
                loadingLabel.text = "";
                yield return new WaitForSeconds(interval);
                loadingLabel.text = ".";
                yield return new WaitForSeconds(interval);
                loadingLabel.text = "..";
                yield return new WaitForSeconds(interval);
                loadingLabel.text = "...";
                yield return new WaitForSeconds(interval);
            }
        }

        //点击匹配中的取消返回主界面
        public void CloseMatchCancel()
        {
            // Hides only the cancel button; the match panel is left as it is.
            NGUITools.SetActive(matchCancelButton.gameObject, false);
        }
        public void MatchCancel(GameObject obj)
        {
            // Sends the match-cancel notify without changing the game state or closing the match
            // panel here.
            slg_message.match_request request = new slg_message.match_request();
            request.map_id = 0;
            // The cancel notify sends a request tagged GAME_MODEL_RELAXED with map 0.
            request.game_mode = common.Game_Mode.GAME_MODEL_RELAXED;
            util.SingletonObject<Game>.instance.netObject.Notify("Game.MatchCancelNotify", request);
        }

        private void InitClipOffset()
        {
            uiPanel.clipOffset = new Vector2(uiPanel.clipOffset.x, 0);
        }

        private void InitClipOffsetAndPosition()
        {
            InitClipOffset();
            transform.localPosition = Vector3.zero;
        }

        public void SetPromptInfo(string notice)
        {
            promptInfo.text = notice;
            // The tween target x is -(width + 500) + 215; for example, a 300-wide label ends at
            // -585. The tween is then reset to its start.
            promptInfo.GetComponent<TweenPosition>().to = new Vector3(-(promptInfo.width + 500) + 215, 0f, 0f);
            promptInfo.GetComponent<TweenPosition>().ResetToBeginning();
        }
    }
}

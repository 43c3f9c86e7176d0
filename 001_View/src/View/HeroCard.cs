/*
 * A MonoBehaviour that drives one hero card in a hero list. It shows the hero's icon, level,
 * equipment marker and piece progress, and switches among in-use, owned, not-owned, hero-locked
 * and slot-locked states. Each SetCard* method sets the isLock/isHas/isUse flags, then assigns
 * HeroData; that setter looks up the hero's config and level table and fills the labels and
 * slider. A click on the card only records it as HeroPage.HeroCardOnclick. The parameterless
 * SelectCard plays the select animation, moves the card to the UILevel2 sorting layer, shows the
 * operation buttons and scrolls BattleInfoScrollView toward the card. CancelSelectCard and UseHero
 * reverse this, and Start must have run first because it fetches cardPanel and uiPlaySound.
 */
using UnityEngine;
using System.Collections.Generic;
using config;
using common;
using util;

namespace View
{
    public class HeroCard : MonoBehaviour
    {
        public UILabel uidLabel;                  // 编号标签
        public GameObject card;                   // 英雄卡GameObject
        public UISprite frameBG;                  // 边框图标
        public UISprite icon;                     // 英雄图标
        public UISprite levelBG;                  // 等级背景
        public UILabel levelLabel;                // 等级标签
        public GameObject maxLevelEffect;         // 满级特效
        public UISlider numberSlider;             // 数量进度条
        public UISprite numberSliderBG;           // 进度条
        public UILabel numberLabel;               // 数量标签
        public GameObject operation;              // 操作按钮
        public UISprite operationBG;              // 操作背景
        public UIButton infoButton;               // 查看按钮
        public UILabel infoPrompt;                // 查看提示
        public UIButton replaceButton;            // 替换按钮
        public UILabel replacePrompt;             // 替换提示
        public GameObject cardBG;                 // 英雄卡背景
        public Animation selectAnimation;         // 选中动画
        public GameObject optionalEffect;         // 可替换特效
        public UISprite equipment_e;              // 装备
        public UISprite lockIcon;                 // 锁图标
        public AudioClip onclickCard;             // 点击英雄卡音效
        public AudioClip replaceCard;             // 替换英雄卡音效
        public UISprite promptIcon;               // 提示图标
        /// <summary>
        /// Fetched from this GameObject in Start; SetUIPlaySound swaps its clip between the click
        /// sound and the replace sound.
        /// </summary>
        UIPlaySound uiPlaySound;

        hero _heroData;                           // 英雄数据
        public hero HeroData                      // 英雄数据
        {
            get { return _heroData; }
            set
            {
                // A null assignment returns early, so _heroData and every label keep the previous
                // hero's values. SetCardSoltLock's HeroData = null therefore changes nothing here;
                // it hides the card only by deactivating it.
                if (value == null)
                {
                    return;
                }

                _heroData = value;

                // Both lookups are keyed by the hero ID. _heroLevelConfig is the list of per-level
                // entries whose Piece values are used below.
                _heroConfig = SingletonObject<Game>.instance.configObject.Heros[_heroData.ID];
                _heroLevelConfig = SingletonObject<Game>.instance.configObject.GenedHerosLevel[_heroData.ID];

                if (_heroData.Equipment == 0)
                {
                    NGUITools.SetActive(equipment_e.gameObject, false);
                }
                else
                {
                    NGUITools.SetActive(equipment_e.gameObject, true);
                }

                // The max-level effect shows only when Level equals the DefaultValue of
                // HeroLimitLevel entry 23.
                if (_heroData.Level == SingletonObject<Game>.instance.configObject.HeroLimitLevel[23].DefaultValue)
                {
                    NGUITools.SetActive(maxLevelEffect, true);
                }
                else
                {
                    NGUITools.SetActive(maxLevelEffect, false);
                }

                levelLabel.text = _heroData.Level.ToString();
                icon.spriteName = _heroConfig.Icon;

                // The loop finds the entry for the next level, and maxconfigValue counts the
                // entries passed before it. The entry just before the match in list order is
                // subtracted, so Piece is treated as cumulative. For example, levels 1,2,3 with
                // Piece 0,10,30 and a hero at level 2 match at index 2, giving max = 30 - 10 = 20.
                float max = 0;
                int maxconfigValue = 0;
                foreach (HerosLevel item in _heroLevelConfig)
                {
                    if (item.Level == _heroData.Level + 1)
                    {
                        max = item.Piece;
                        if (maxconfigValue > 0)
                        {
                            max -= _heroLevelConfig[maxconfigValue - 1].Piece;
                        }
                        break;
                    }
                    maxconfigValue++;
                }

                // At the highest configured level no entry matches, so max stays 0 and the label
                // shows only the piece count with the slider full.
                if (max != 0)
                {
                    // With Piece 25 and max 20 the label reads "25 / 20". Because max is a float
                    // the division is floating point, and 1.25 is clamped to a full slider.
                    numberLabel.text = _heroData.Piece + " / " + max;
                    float value2 = _heroData.Piece / max;
                    numberSlider.value = value2 > 1 ? 1 : value2;
                }
                else
                {
                    numberLabel.text = _heroData.Piece.ToString();
                    numberSlider.value = 1;
                }
                // The UID/ID text is rebuilt on every assignment but the label is then always
                // deactivated.
                uidLabel.text = "UID:" + value.UID + "\nID:" + value.ID;
                NGUITools.SetActive(uidLabel.gameObject, false);
            }
        }
        /// <summary>
        /// True only after SetCardUse; every other state clears it.
        /// </summary>
        bool isUse;                               // 是否使用
        public bool IsUse
        {
            get { return isUse; }
        }
        bool isHas;                               // 是否已有
        public bool IsHas
        {
            get { return isHas; }
        }
        /// <summary>
        /// Set by SetCardLock and SetCardSoltLock. While it is set, the parameterless SelectCard
        /// shows the lock prompt instead of selecting.
        /// </summary>
        bool isLock;                              // 是否锁定
        /// <summary>
        /// Holds the slot passed to SetCardUse; all other states reset it to -1.
        /// </summary>
        int usePosition;
        public int UsePosition
        {
            get { return usePosition; }
        }
        config.Heros _heroConfig;                 // 英雄配置
        List<HerosLevel> _heroLevelConfig;        // 英雄等级配置
        /// <summary>
        /// Guards the select animation so repeated SelectCard or CancelSelectCard calls do not
        /// replay it.
        /// </summary>
        bool isSelected;                          // 是否已选中
        /// <summary>
        /// Localization key filled by SetCardLock and read by ShowLockPrompt.
        /// </summary>
        string lockPromptKey;                     // 锁定提示
        UIPanel cardPanel;                        // 卡面板

        void Start()
        {
            isSelected = false;

            // The card click is added with +=, while the two buttons below are assigned with =,
            // which replaces any handlers already on them.
            UIEventListener.Get(this.gameObject).onClick += SelectCard;
            // Starting a drag re-enables restrictWithinPanel, which SelectCard turns off before
            // scrolling the view to the card.
            HeroPage.instance.BattleInfoScrollView.onDragStarted += ScrollViewDragStarted;

            cardPanel = this.gameObject.GetComponent<UIPanel>();

            uiPlaySound = this.gameObject.GetComponent<UIPlaySound>();

            // The card and both buttons each get a UITouchComponent that is given the home page's
            // horizontal menu scroll view and the item panel's vertical scroll view.
            UITouchComponent button = this.gameObject.AddComponent<UITouchComponent>();
            button.horizontalScrollView = HomePage.instance.menuInfoScrollView;
            button.verticalScrollView = HeroPage.instance.itemPanel.GetComponent<UIScrollView>();

            UITouchComponent buttons = replaceButton.gameObject.AddComponent<UITouchComponent>();
            buttons.horizontalScrollView = HomePage.instance.menuInfoScrollView;
            buttons.verticalScrollView = HeroPage.instance.itemPanel.GetComponent<UIScrollView>();

            UITouchComponent buttonr = infoButton.gameObject.AddComponent<UITouchComponent>();
            buttonr.horizontalScrollView = HomePage.instance.menuInfoScrollView;
            buttonr.verticalScrollView = HeroPage.instance.itemPanel.GetComponent<UIScrollView>();

            UIEventListener.Get(infoButton.gameObject).onClick = ShowHeroInfo;
            UIEventListener.Get(replaceButton.gameObject).onClick = UseHero;
        }

        // 设置等级
        void SetLevel(string level)
        {
            levelLabel.text = level;
        }

        #region 各种状态

        /// <summary>
        /// The flags are set before HeroData is assigned. The setter does not read them, but later
        /// click and select handling does.
        /// </summary>
        public void SetCardUse(hero heroData, int usePosition)
        {
            NGUITools.SetActive(card, true);
            NGUITools.SetActive(cardBG, false);

            isLock = false;
            isHas = true;
            isUse = true;
            this.usePosition = usePosition;

            SetPromptIcon(false);

            HeroData = heroData;

            NGUITools.SetActive(replaceButton.gameObject, true);
            replacePrompt.text = Localization.Get("HerosPage_100008");
            NGUITools.SetActive(infoButton.gameObject, true);

            NGUITools.SetActive(levelBG.gameObject, true);
            // The in-use state uses a different progress bar background sprite from the owned
            // state's "progress_bar_bg2".
            numberSliderBG.spriteName = "progress_bar_bg1";
            NGUITools.SetActive(numberSlider.gameObject, true);
            icon.color = Color.white;
            NGUITools.SetActive(lockIcon.gameObject, false);
            // Removing and then adding the handler keeps ReplaceHero registered once, however many
            // times SetCardUse runs; every other state only removes it.
            UIEventListener.Get(this.gameObject).onClick -= SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReplaceHero;
            UIEventListener.Get(this.gameObject).onClick += SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReplaceHero;
        }

        public void SetCardHas(hero heroData)
        {
            NGUITools.SetActive(card, true);
            NGUITools.SetActive(cardBG, false);

            isLock = false;
            isHas = true;
            isUse = false;
            usePosition = -1;

            // The prompt icon shows whatever the prompt manager holds for this hero ID.
            SetPromptIcon(SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.HERO, heroData.ID));

            HeroData = heroData;

            NGUITools.SetActive(replaceButton.gameObject, true);
            replacePrompt.text = Localization.Get("HerosPage_100006");
            NGUITools.SetActive(infoButton.gameObject, true);

            NGUITools.SetActive(levelBG.gameObject, true);
            numberSliderBG.spriteName = "progress_bar_bg2";
            NGUITools.SetActive(numberSlider.gameObject, true);
            icon.color = Color.white;
            NGUITools.SetActive(lockIcon.gameObject, false);
            UIEventListener.Get(this.gameObject).onClick -= SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReplaceHero;
        }

        /// <summary>
        /// A hero that is not owned keeps the info button but loses the replace button, the level
        /// and the slider, and its icon is tinted black.
        /// </summary>
        public void SetCardNotHas(hero heroData)
        {
            NGUITools.SetActive(card, true);
            NGUITools.SetActive(cardBG, false);

            isLock = false;
            isHas = false;
            isUse = false;
            usePosition = -1;

            SetPromptIcon(SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.HERO, heroData.ID));

            HeroData = heroData;

            NGUITools.SetActive(replaceButton.gameObject, false);
            NGUITools.SetActive(infoButton.gameObject, true);

            NGUITools.SetActive(levelBG.gameObject, false);
            NGUITools.SetActive(numberSlider.gameObject, false);
            icon.color = Color.black;
            NGUITools.SetActive(lockIcon.gameObject, false);
            UIEventListener.Get(this.gameObject).onClick -= SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReplaceHero;
        }

        /// <summary>
        /// Besides showing the lock icon, this chooses the lock prompt text for ShowLockPrompt.
        /// </summary>
        public void SetCardLock(hero heroData)
        {
            NGUITools.SetActive(card, true);
            NGUITools.SetActive(cardBG, false);

            isLock = true;
            isHas = false;
            isUse = false;
            usePosition = -1;

            SetPromptIcon(false);

            HeroData = heroData;

            NGUITools.SetActive(replaceButton.gameObject, false);
            NGUITools.SetActive(infoButton.gameObject, true);

            NGUITools.SetActive(levelBG.gameObject, false);
            NGUITools.SetActive(numberSlider.gameObject, false);
            icon.color = Color.black;
            NGUITools.SetActive(lockIcon.gameObject, true);

            bool isFind = false;
            // The first unlock pool that lists this hero supplies Unlock_Des as the prompt key.
            // The inner break leaves only the inner loop, so isFind is needed to stop the outer
            // one.
            foreach (config.UnlockPool item in SingletonObject<Game>.instance.configObject.UnlockPool.Values)
            {
                foreach (var item2 in item.Unlock_Hero)
                {
                    if (HeroData.ID == item2)
                    {
                        lockPromptKey = item.Unlock_Des;
                        isFind = true;
                        break;
                    }
                }

                if (isFind)
                {
                    break;
                }
            }

            if (!isFind)
            {
                // Fallback key used when no unlock pool lists the hero.
                lockPromptKey = "TipPage_100024";
            }

            UIEventListener.Get(this.gameObject).onClick -= SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReplaceHero;
        }

        // 设置英雄卡锁
        public void SetCardSoltLock()
        {
            // Only the empty card background is shown; the prompt icon is not touched in this
            // state.
            NGUITools.SetActive(card, false);
            NGUITools.SetActive(cardBG, true);

            isLock = true;
            isHas = false;
            isUse = false;
            usePosition = -1;

            HeroData = null;

            UIEventListener.Get(this.gameObject).onClick -= SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReplaceHero;
        }

        public void ShowHeroInfo(GameObject obj)
        {
            // The details page is created before HeroDetailsPage.instance is read on the next
            // lines.
            UIManager.CreateUI("HeroDetailsPage", true, true);
            HeroPage.instance.HeroCardOnclick = this;
            HeroDetailsPage.instance.HeroData = HeroData;
        }

        public void ShowLockPrompt()
        {
            PromptInfoPage.instance.ShowPromptInfo(Localization.Get(lockPromptKey), Color.white, 0);
        }

        #endregion

        #region 定义方法

        /// <summary>
        /// Runs from the replace button, which is active only in the use and owned states where
        /// isHas is true, so showing the slider unconditionally matches CancelSelectCard. Here the
        /// selection is reset by setting the scale directly rather than by playing the animation
        /// backwards.
        /// </summary>
        public void UseHero(GameObject obj)
        {
            if (isSelected)
            {
                isSelected = false;
                selectAnimation.transform.localScale = Vector3.one;

                SetPanel("UILevel1");
                NGUITools.SetActive(operation, false);
                NGUITools.SetActive(numberSlider.gameObject, true);
            }
            HeroPage.instance.ShowHeroCardPend(this);
        }

        public void SelectCard(GameObject obj)
        {
            // While HeroPage is in replace mode, clicks do not change the recorded card.
            if (!HeroPage.instance.IsReplaceHero)
            {
                if (_heroData == null)
                {
                    HeroPage.instance.HeroCardOnclick = null;
                }
                else
                {
                    HeroPage.instance.HeroCardOnclick = this;
                }
            }
        }

        public void SelectCard()
        {
            // Locked cards stop here, so their prompt records and layout stay untouched.
            if (isLock)
            {
                ShowLockPrompt();
                return;
            }

            if (!isSelected)
            {
                isSelected = true;

                // Selecting a card clears this hero's prompt record and icon, then refreshes the
                // home page red dot.
                SingletonObject<Game>.instance.promptManager.RemoveData(PromptManager.DataType.HERO, HeroData.ID);
                SetPromptIcon(false);
                HomePage.instance.SetRedDot();

                // Plays forward from the start; CancelSelectCard plays the same clip from its end
                // at speed -1.
                selectAnimation["Button"].time = 0;
                selectAnimation["Button"].speed = 1;
                selectAnimation.Play("Button");

                NGUITools.SetActive(operation, true);
                NGUITools.SetActive(numberSlider.gameObject, false);

                SetPanel("UILevel2");

                // Clamping is turned off so the programmatic scroll is not pulled back; the next
                // drag start turns it on again.
                HeroPage.instance.BattleInfoScrollView.restrictWithinPanel = false;
                Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(this.transform);
                Vector3 pos = HeroPage.instance.battleInfoTable.transform.InverseTransformPoint(this.transform.position);
                // The card's vertical position relative to the item panel's visible area. For
                // example, pos.y -500, panel y 0, view height 400 and card height 100 give -500 +
                // 0 + 400 - 50 = -150.
                float offset = pos.y + HeroPage.instance.itemPanel.transform.localPosition.y + HeroPage.instance.itemPanel.GetViewSize().y - bounds.size.y / 2;

                // With that -150, -290 is below zero, so offset becomes -290 and the view scrolls
                // by 0.29.
                if (offset - 140 < 0)
                {
                    offset -= 140;
                    HeroPage.instance.BattleInfoScrollView.Scroll(-offset / 1000);
                    HeroPage.instance.BattleInfoScrollView.UpdatePosition();
                }

                // The second check reuses offset after the 140 shift. In the example, -290 - (400
                // - 100) = -590, which is not positive, so there is no second scroll.
                offset = offset - (HeroPage.instance.itemPanel.GetViewSize().y - bounds.size.y);

                if (offset > 0)
                {
                    HeroPage.instance.BattleInfoScrollView.Scroll(-offset / 1000);
                    HeroPage.instance.BattleInfoScrollView.UpdatePosition();
                }


            }
        }

        void ScrollViewDragStarted()
        {
            HeroPage.instance.BattleInfoScrollView.restrictWithinPanel = true;
        }

        /// <summary>
        /// Unlike UseHero, this plays the animation in reverse and shows the slider only for owned
        /// cards.
        /// </summary>
        public void CancelSelectCard()
        {
            if (isSelected)
            {
                isSelected = false;
                selectAnimation["Button"].time = selectAnimation["Button"].length;
                selectAnimation["Button"].speed = -1;
                selectAnimation.Play("Button");

                SetPanel("UILevel1");
                NGUITools.SetActive(operation, false);

                if (isHas)
                {
                    NGUITools.SetActive(numberSlider.gameObject, true);
                }
                else
                {
                    NGUITools.SetActive(numberSlider.gameObject, false);
                }
            }
        }

        /// <summary>
        /// ShowOptional passes true and CancelShowOptional passes false, so the click sound follows
        /// whether the card is marked as replaceable.
        /// </summary>
        void SetUIPlaySound(bool isReplace)
        {
            if (isReplace)
            {
                uiPlaySound.audioClip = replaceCard;
            }
            else
            {
                uiPlaySound.audioClip = onclickCard;
            }
        }

        public void ShowOptional()
        {
            NGUITools.SetActive(optionalEffect, true);
            SetUIPlaySound(true);
        }

        public void CancelShowOptional()
        {
            NGUITools.SetActive(optionalEffect, false);
            SetUIPlaySound(false);
        }

        void SetPromptIcon(bool flag)
        {
            // Works even when no prompt icon is assigned on this card.
            if (promptIcon != null)
            {
                NGUITools.SetActive(promptIcon.gameObject, flag);
            }
        }

        /// <summary>
        /// Relies on cardPanel, which Start fetches; UILevel2 raises the card while it is selected
        /// and UILevel1 restores it.
        /// </summary>
        void SetPanel(string layerName)
        {
            cardPanel.sortingLayerName = layerName;
        }

        /// <summary>
        /// Adds to each widget's current depth rather than setting it, so a call with +n followed
        /// by one with -n restores the original depths.
        /// </summary>
        void SetDepth(int depth)
        {
            frameBG.depth = (frameBG.depth + depth);
            icon.depth = (icon.depth + depth);
            levelBG.depth = (levelBG.depth + depth);
            levelLabel.depth = (levelLabel.depth + depth);
            equipment_e.depth = (equipment_e.depth + depth);

            operationBG.depth = (operationBG.depth + depth);
            infoButton.tweenTarget.GetComponent<UISprite>().depth = (infoButton.tweenTarget.GetComponent<UISprite>().depth + depth);
            infoPrompt.depth = (infoPrompt.depth + depth);
            replaceButton.tweenTarget.GetComponent<UISprite>().depth = (replaceButton.tweenTarget.GetComponent<UISprite>().depth + depth);
            replacePrompt.depth = (replacePrompt.depth + depth);

            uidLabel.depth = (uidLabel.depth + depth);
        }
        #endregion
    }
}

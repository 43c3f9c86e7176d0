/*
 * Drives the hero team page: the active team's hero cards and skill slots, owned heroes outside
 * the team, and heroes not yet obtained, all read from Game.instance.dataObject.data. A refresh
 * returns every displayed HeroCard to a reuse pool, then UpdateResources rebuilds the four
 * sections in order, taking cards from the pool or creating them, and sums attack, HP and
 * collection counts along the way. A hero swap takes three calls in order: ShowHeroCardPend picks
 * the source card, SetTargetHeroData picks the target, and ShowReplaceHeroDisplay rewrites
 * select_heros, animates two floating copy cards and leaves replace mode. Skill swaps read their
 * source and target from OutsideSkillPage.instance.ReplaceData instead.
 */
using config;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using util;
using View;

namespace View
{
    public class HeroPage : UIViewBase
    {
        /// <summary>
        /// Holds one pending hero swap: the UIDs and team positions of the card picked first
        /// (source) and the card it trades with (target). Positions come from HeroCard.UsePosition;
        /// ReplaceHeroDisplay treats -1 as a side that is not in the team.
        /// </summary>
        public class DataModel
        {
            private long sourceID;
            private int sourcePosition;

            private long targetID;
            private int targetPosition;

            public long SourceID
            {
                get { return sourceID; }
                set { sourceID = value; }
            }

            public int SourcePosition
            {
                get { return sourcePosition; }
                set { sourcePosition = value; }
            }

            public long TargetID
            {
                get { return targetID; }
                set { targetID = value; }
            }

            public int TargetPosition
            {
                get { return targetPosition; }
                set { targetPosition = value; }
            }
        }

        /// <summary>
        /// Singleton set in Awake; any later HeroPage that finds another instance already set
        /// destroys its own GameObject.
        /// </summary>
        public static HeroPage instance;

        public UIPanel uiPanel;
        public UIPanel itemPanel;

        public UITouchComponent slideArea;

        public UITable battleInfoTable;
        public UITable teamHeroCardsTable;
        public UITable unlockHeroCardsTable;
        public UITable lockHeroCardsTable;
        public GameObject outsideSkillReplacePage;
        public OutsideSkillMapping outsideSkillTmp;
        public GameObject heroCardReplacePage;
        public GameObject replaceHeroArea;
        public HeroCardMapping heroCardChooseTmp;
        public HeroCardMapping heroCardReplaceTmp;
        public List<UIToggle> toggleList;
        public List<OutsideSkillButton> skillSlots;
        public List<GameObject> tabs;
        public UILabel averageAttackLabel;
        public UILabel averageHPLabel;
        public UILabel collectionProgressLabel;
        public UISprite unlockBG;
        public UISprite lockBG;

        /// <summary>
        /// Set from outside while the page is hidden so that the next OnEnable runs a single
        /// UpdateTeamCard; OnEnable clears it again.
        /// </summary>
        private bool isUpdateData = false;
        public bool IsUpdateData { set { isUpdateData = value; } }
        private UIScrollView battleInfoScrollView;
        public UIScrollView BattleInfoScrollView { get { return battleInfoScrollView; } }

        private int obtainHeros;
        private int attackTotal;
        private int hpTotal;

        /// <summary>
        /// Cards currently shown, in any of the three tables. Together with mUnusedHeroCard this
        /// forms a pool: every card made or reused during a rebuild ends up here, and
        /// UpdateTeamCard moves them all back to mUnusedHeroCard.
        /// </summary>
        private List<HeroCard> mListHeroCard;
        private List<HeroCard> mUnusedHeroCard;

        /// <summary>
        /// Index into select_teams and toggleList for the team being shown; UpdateTeamCard also
        /// writes it back to active_team.
        /// </summary>
        private int teamTabNo;
        public int TeamTabNo { get { return teamTabNo; } set { teamTabNo = value; } }

        DataModel replaceData;
        public DataModel ReplaceData { get { return replaceData; } }

        private bool isReplaceHero;
        public bool IsReplaceHero { get { return isReplaceHero; } }

        private HeroCard heroCardOnclick;
        /// <summary>
        /// Acts as a toggle. Assigning the card that is already selected (same HeroData.ID) or null
        /// deselects it; assigning a different card cancels the old highlight and selects the new
        /// one. Example: click A selects A, click B selects B, click B again leaves nothing
        /// selected.
        /// </summary>
        public HeroCard HeroCardOnclick
        {
            set
            {
                if (heroCardOnclick != null)
                {
                    heroCardOnclick.CancelSelectCard();
                    if (value == null || heroCardOnclick.HeroData.ID == value.HeroData.ID)
                    {
                        heroCardOnclick = null;
                    }
                    else
                    {
                        heroCardOnclick = value;
                        heroCardOnclick.SelectCard();
                    }
                }
                else
                {
                    heroCardOnclick = value;
                    if (heroCardOnclick != null)
                    {
                        heroCardOnclick.SelectCard();
                    }
                }
            }
        }

        private HeroCard heroCardChoose;
        private HeroCard heroCardReplace;
        /// <summary>
        /// The getter returns the chosen source card. The setter takes a non-null card, copies its
        /// data into the floating heroCardChooseTmp and places the copy over the card by turning
        /// the card's world position into heroCardReplacePage local space. If UsePosition is -1 it
        /// also tweens the copy to that page's origin over 0.2s. It then writes the card's UID and
        /// position into replaceData as the swap source.
        /// </summary>
        public HeroCard HeroTmp
        {
            get
            {
                return heroCardChoose;
            }

            set
            {
                heroCardChooseTmp.HeroData = value.HeroData;
                heroCardChooseTmp.transform.localPosition = heroCardReplacePage.transform.InverseTransformPoint(value.transform.position);
                NGUITools.SetActive(heroCardChooseTmp.gameObject, true);
                if (value.UsePosition == -1)
                {
                    TweenPosition.Begin(heroCardChooseTmp.gameObject, 0.2f, Vector3.zero);
                }
                heroCardChooseTmp.PlayDisplay();

                replaceData.SourceID = value.HeroData.UID;
                replaceData.SourcePosition = value.UsePosition;

                heroCardChoose = value;
            }
        }

        /// <summary>
        /// Hero data of the two swapped cards, captured before the animation so each card can be
        /// given the other's data once the tweens finish.
        /// </summary>
        private common.hero heroDataChoose;
        private common.hero heroDataReplace;

        /// <summary>
        /// Destroy is deferred to the end of the frame, so a duplicate still runs the setup below.
        /// The setup needs HomePage.instance to exist already and itemPanel to carry a
        /// UIScrollView, because slideArea uses the home page's scroll view for horizontal drags
        /// and this page's own view for vertical drags.
        /// </summary>
        private void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(gameObject);
            }
            else
            {
                instance = this;
            }

            replaceData = new DataModel();
            mListHeroCard = new List<HeroCard>();
            mUnusedHeroCard = new List<HeroCard>();

            isReplaceHero = false;

            battleInfoScrollView = itemPanel.GetComponent<UIScrollView>();
            slideArea.horizontalScrollView = HomePage.instance.menuInfoScrollView;
            slideArea.verticalScrollView = battleInfoScrollView;
        }

        private void Start()
        {
            InitUI();
        }

        /// <summary>
        /// OnEnable runs before Start on first activation, and isUpdateData is false then, so the
        /// first build comes from InitUI rather than from here.
        /// </summary>
        void OnEnable()
        {
            if (isUpdateData)
            {
                isUpdateData = false;
                UpdateTeamCard();
            }
        }

        /// <summary>
        /// The floating copy cards start hidden and are shown only during a swap. A click on the
        /// slide area clears selection and replace mode, and a click on replaceHeroArea cancels a
        /// pending swap. The active team from saved data picks both the shown team and the toggle
        /// that starts checked.
        /// </summary>
        public override void InitUI()
        {
            NGUITools.SetActive(heroCardChooseTmp.gameObject, false);
            NGUITools.SetActive(heroCardReplaceTmp.gameObject, false);

            UIEventListener.Get(slideArea.gameObject).onClick = ResetPage;
            UIEventListener.Get(replaceHeroArea).onClick = HiddenHeroCardPend;

            foreach (GameObject tab in tabs)
            {
                UIEventListener.Get(tab).onClick = Game.instance.mainPageService.ButtonOnClick_TeamTab;
            }

            teamTabNo = Game.instance.dataObject.data.active_team;
            toggleList[teamTabNo].startsActive = true;

            StartCoroutine(UpdateResources());
        }

        /// <summary>
        /// Rebuilds every section. The counters are reset first because the four Update methods add
        /// to them. Averages always divide by five whatever the team size: team attack values
        /// 300+250+200 give 750/5 = 150.0. Collection progress counts team heroes plus the other
        /// unlocked heroes against the number of configured heroes. The 0.5s wait gives the nested
        /// tables time to lay out before the outer battleInfoTable is repositioned.
        /// </summary>
        private IEnumerator UpdateResources()
        {
            //解除英雄卡聚焦
            if (heroCardOnclick != null)
            {
                heroCardOnclick.CancelSelectCard();
                heroCardOnclick = null;
            }
            obtainHeros = 0;
            attackTotal = 0;
            hpTotal = 0;
            UpdateTeamHeroCard();
            UpdateTeamSkillCard();
            UpdateUnlockHeroCard();
            UpdateLockHeroCard();

            averageAttackLabel.text = (attackTotal / 5f).ToString("0.0");
            averageHPLabel.text = (hpTotal / 5f).ToString("0.0");

            int heroTotal = Game.instance.configObject.Heros.Count;
            collectionProgressLabel.text = obtainHeros + "/" + Game.instance.configObject.Heros.Count;

            yield return new WaitForSeconds(0.5f);
            battleInfoTable.repositionNow = true;
            battleInfoTable.Reposition();
            yield return new WaitForSeconds(0.5f);
        }

        /// <summary>
        /// Stores the team under slot no, but redraws only when that slot is the one on screen;
        /// other slots appear on the next tab change.
        /// </summary>
        public void UpdateSelectTeamsData(int no, common.select_team teamData)
        {
            Game.instance.dataObject.data.select_teams[no] = teamData;
            if (no == teamTabNo)
            {
                UpdateTeamCard();
            }
        }

        /// <summary>
        /// Adds count pieces to the hero with this UID, or creates it at level 1 holding count
        /// pieces. Example: a hero holding 3 pieces becomes 5 after UpdateData(uid, id, 2). Only
        /// the data changes; the view is not refreshed here.
        /// </summary>
        public void UpdateData(long heroUID, int heroID, int count)
        {
            List<common.hero> heroList = Game.instance.dataObject.data.heros;
            bool isExist = false;
            foreach (common.hero hero in heroList)
            {
                if (hero.UID == heroUID)
                {
                    hero.Piece += count;
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                common.hero newHeroData = new common.hero();
                newHeroData.UID = heroUID;
                newHeroData.ID = heroID;
                newHeroData.Piece = count;
                newHeroData.Level = 1;
                heroList.Add(newHeroData);
            }
        }

        /// <summary>
        /// Same lookup as UpdateData, but it sets Piece to count rather than adding: the hero
        /// holding 3 pieces becomes 2 after CoverData(uid, id, 2).
        /// </summary>
        public void CoverData(long heroUID, int heroID, int count)
        {
            List<common.hero> heroList = Game.instance.dataObject.data.heros;
            bool isExist = false;
            foreach (common.hero hero in heroList)
            {
                if (hero.UID == heroUID)
                {
                    hero.Piece = count;
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                common.hero newHeroData = new common.hero();
                newHeroData.UID = heroUID;
                newHeroData.ID = heroID;
                newHeroData.Piece = count;
                newHeroData.Level = 1;
                heroList.Add(newHeroData);
            }
        }

        /// <summary>
        /// Call this after changing teamTabNo or team data. All shown cards go back to the pool and
        /// are hidden, so the rebuild starts from an empty view; HasHeroCard turns each card back
        /// on when it is reused.
        /// </summary>
        public void UpdateTeamCard()
        {
            Game.instance.dataObject.data.active_team = teamTabNo;

            //归还英雄卡
            if (mListHeroCard.Count > 0)
            {
                mUnusedHeroCard.AddRange(mListHeroCard);
                mListHeroCard.Clear();
            }
            //隐藏
            foreach (HeroCard heroCard in mUnusedHeroCard)
            {
                NGUITools.SetActive(heroCard.gameObject, false);
            }
            StartCoroutine(UpdateResources());
        }

        /// <summary>
        /// Gives fresh data to the first shown card whose current hero has the same UID; cards
        /// without HeroData are skipped, and nothing happens if no card matches.
        /// </summary>
        public void SetHeroCard(common.hero card)
        {
            foreach (HeroCard heroCard in mListHeroCard)
            {
                if (heroCard.HeroData != null && heroCard.HeroData.UID == card.UID)
                {
                    heroCard.HeroData = card;
                    break;
                }
            }
        }

        /// <summary>
        /// Assigns a card's HeroData back to itself, so the HeroData setter runs again on the
        /// object it already holds.
        /// </summary>
        public void SetHeroCard(long heroUID)
        {
            foreach (HeroCard heroCard in mListHeroCard)
            {
                if (heroCard.HeroData != null && heroCard.HeroData.UID == heroUID)
                {
                    heroCard.HeroData = heroCard.HeroData;
                    break;
                }
            }
        }

        /// <summary>
        /// Takes the last card from the pool, turns it on and adds it to mListHeroCard. An empty
        /// pool returns null, and the caller then creates a card from the prefab and adds it to
        /// mListHeroCard itself, so both paths end the same way.
        /// </summary>
        private HeroCard HasHeroCard()
        {
            if (mUnusedHeroCard.Count > 0)
            {
                HeroCard heroCard = mUnusedHeroCard[mUnusedHeroCard.Count - 1];
                mUnusedHeroCard.RemoveAt(mUnusedHeroCard.Count - 1);
                NGUITools.SetActive(heroCard.gameObject, true);
                mListHeroCard.Add(heroCard);
                return heroCard;
            }
            return null;
        }

        ///
        /// 更新队伍
        /// 
        private void UpdateTeamHeroCard()
        {
            // Walks select_heros in team order and shows the owned hero matching each UID. UIDs
            // with no owned hero are skipped without increasing i, so the remaining cards get
            // compact positions 0, 1, 2 and matching names. Each placed hero adds to the attack
            // and HP totals and to the collection count.
            List<common.hero> heroDatas = Game.instance.dataObject.data.heros;
            List<long> useUIDArray = Game.instance.dataObject.data.select_teams[teamTabNo].select_heros;
            int i = 0;
            foreach (long useUID in useUIDArray)
            {
                foreach (common.hero hero in heroDatas)
                {
                    if (hero.UID == useUID)
                    {
                        //英雄卡入口
                        HeroCard heroCard = HasHeroCard();
                        if (heroCard == null)
                        {
                            GameObject prefab = ViewUtils.CreateUIPrefab("HeroCard", teamHeroCardsTable.transform);
                            prefab.name = i.ToString();
                            HeroCard cardTmp = prefab.GetComponent<HeroCard>();
                            cardTmp.SetCardUse(hero, i);
                            mListHeroCard.Add(cardTmp);
                        }
                        else
                        {
                            heroCard.name = i.ToString();
                            heroCard.transform.parent = teamHeroCardsTable.transform;
                            heroCard.SetCardUse(hero, i);
                            ViewUtils.InitPrefab(heroCard.transform);
                        }
                        SetTotalAttackAndHP(hero);
                        obtainHeros++;
                        i++;
                        break;
                    }
                }
            }
            teamHeroCardsTable.repositionNow = true;
            teamHeroCardsTable.Reposition();
            ShowTeamHeroEffect();
        }
        ///
        /// 更新技能
        /// 
        private void UpdateTeamSkillCard()
        {
            // Fills skillSlots from the front in select_skills order, skipping IDs the player does
            // not own. The matched skills must not outnumber skillSlots, or skillSlots[i] is out
            // of range.
            List<common.extra_skill> extraSkills = Game.instance.dataObject.data.skills;
            List<int> useSkillIDs = Game.instance.dataObject.data.select_teams[teamTabNo].select_skills;
            int i = 0;
            foreach (int useSkillID in useSkillIDs)
            {
                foreach (common.extra_skill skill in extraSkills)
                {
                    if (skill.ID == useSkillID)
                    {
                        OutsideSkillButton skillSlot = skillSlots[i];
                        skillSlot.OutsideSkillData = skill;
                        skillSlot.SlotTarget();
                        i++;
                        break;
                    }
                }
            }
            ShowTeamSkillEffect();
        }
        ///
        /// 获得英雄卡
        /// 
        private void UpdateUnlockHeroCard()
        {
            // Lists owned heroes that are unlocked (see HasHero) and not in the current team.
            // Records with no pieces at level 1 are only logged. Names use the hero ID padded to
            // ten digits, so string order matches numeric order for non-negative IDs.
            List<common.hero> heroDatas = Game.instance.dataObject.data.heros;
            List<long> useUIDArray = Game.instance.dataObject.data.select_teams[teamTabNo].select_heros;
            int i = 0;
            foreach (common.hero hero in heroDatas)
            {
                if (useUIDArray.Contains(hero.UID))
                {
                    //当前队伍
                }
                else if (HasHero(hero))
                {
                    //英雄卡入口
                    HeroCard heroCard = HasHeroCard();
                    if (heroCard == null)
                    {
                        GameObject gmbTmp = ViewUtils.CreateUIPrefab("HeroCard", unlockHeroCardsTable.transform);
                        gmbTmp.name = hero.ID.ToString("D10");
                        HeroCard cardTmp = gmbTmp.GetComponent<HeroCard>();
                        cardTmp.SetCardHas(hero);
                        mListHeroCard.Add(cardTmp);
                    }
                    else
                    {
                        heroCard.name = hero.ID.ToString("D10");
                        heroCard.transform.parent = unlockHeroCardsTable.transform;
                        heroCard.SetCardHas(hero);
                        ViewUtils.InitPrefab(heroCard.transform);
                    }
                    obtainHeros++;
                    i++;
                }
                else
                {
                    print("解锁但未获得的英雄卡 UID:" + hero.UID + "\tID:" + hero.ID + "\tPiece:" + hero.Piece + "\tLevel:" + hero.Level);
                }
            }
            // The background grows by 200 per row of five cards plus a 100 margin: 7 cards give
            // CeilToInt(1.4) = 2 rows, so 2*200+100 = 500; no cards gives 100.
            unlockBG.height = Mathf.CeilToInt(i / 5f) * 200 + 100;
            unlockHeroCardsTable.repositionNow = true;
            unlockHeroCardsTable.Reposition();
        }
        ///
        /// 获取英雄卡
        /// 
        private void UpdateLockHeroCard()
        {
            // Starts from every configured hero ID and removes those the player has unlocked. The
            // rest split two ways: IDs with a hero record but nothing unlocked (lockIDs, shown
            // with SetCardNotHas) and IDs with no record at all (hideIDs, shown with SetCardLock).
            // Owned heroes whose ID is not in the config are ignored.
            List<common.hero> heroOwns = Game.instance.dataObject.data.heros;
            List<int> heroIDs = new List<int>();
            foreach (int heroID in Game.instance.configObject.Heros.Keys)
            {
                heroIDs.Add(heroID);
            }
            foreach (common.hero hero in heroOwns)
            {
                if (heroIDs.Contains(hero.ID))
                {
                    if (HasHero(hero))
                    {
                        heroIDs.Remove(hero.ID);
                    }
                }
            }

            List<int> lockIDs = new List<int>();
            List<int> hideIDs = new List<int>();
            foreach (int heroID in heroIDs)
            {
                bool isHide = true;
                foreach (common.hero hero in heroOwns)
                {
                    if (heroID == hero.ID)
                    {
                        lockIDs.Add(heroID);
                        isHide = false;
                        break;
                    }
                }
                if (isHide)
                {
                    hideIDs.Add(heroID);
                }
            }


            int i = 0;
            foreach (int heroID in lockIDs)
            {
                // A placeholder hero with UID 0 and no pieces exists only for display; it is never
                // added to the saved hero list.
                common.hero hero = new common.hero();
                hero.UID = 0;
                hero.ID = heroID;
                hero.Piece = 0;
                hero.Level = 1;

                //英雄卡入口
                HeroCard heroCard = HasHeroCard();
                if (heroCard == null)
                {
                    GameObject gmbTmp = ViewUtils.CreateUIPrefab("HeroCard", lockHeroCardsTable.transform);
                    gmbTmp.name = hero.ID.ToString("D10");
                    HeroCard cardTmp = gmbTmp.GetComponent<HeroCard>();
                    cardTmp.SetCardNotHas(hero);
                    mListHeroCard.Add(cardTmp);
                }
                else
                {
                    heroCard.name = hero.ID.ToString("D10");
                    heroCard.transform.parent = lockHeroCardsTable.transform;
                    heroCard.SetCardNotHas(hero);
                    ViewUtils.InitPrefab(heroCard.transform);
                }
                i++;
            }
            foreach (int heroID in hideIDs)
            {
                common.hero hero = new common.hero();
                hero.UID = 0;
                hero.ID = heroID;
                hero.Piece = 0;
                hero.Level = 1;

                //英雄卡入口
                HeroCard heroCard = HasHeroCard();
                if (heroCard == null)
                {
                    GameObject gmbTmp = ViewUtils.CreateUIPrefab("HeroCard", lockHeroCardsTable.transform);
                    // The leading "1" replaces the padding's first digit. For IDs below 10^9 every
                    // hidden name, such as "1000000042" for ID 42, therefore compares after every
                    // lockIDs name such as "0000000042".
                    gmbTmp.name = "1" + hero.ID.ToString("D9");
                    HeroCard cardTmp = gmbTmp.GetComponent<HeroCard>();
                    cardTmp.SetCardLock(hero);
                    mListHeroCard.Add(cardTmp);
                }
                else
                {
                    heroCard.name = "1" + hero.ID.ToString("D9");
                    heroCard.transform.parent = lockHeroCardsTable.transform;
                    heroCard.SetCardLock(hero);
                    ViewUtils.InitPrefab(heroCard.transform);
                }
                i++;
            }
            // Same sizing as the unlocked section, with 170 per row: 11 cards give 3 rows, so
            // 3*170+100 = 610.
            lockBG.height = Mathf.CeilToInt(i / 5f) * 170 + 100;
            lockHeroCardsTable.repositionNow = true;
            lockHeroCardsTable.Reposition();
        }
        ///
        /// 解锁
        /// 
        private bool HasHero(common.hero card)
        {
            // A hero counts as unlocked once it has any pieces or has risen above level 1; Piece 0
            // at Level 1 means not unlocked.
            return (card.Piece > 0 || card.Level > 1) ? true : false;
        }

        /// <summary>
        /// Enters replace mode for the card picked as source. Team tabs are locked so
        /// select_teams[teamTabNo] cannot change mid-swap, and the item panel's position and clip
        /// offset are reset together so the scroll view returns to its start. The real card is
        /// hidden while its floating copy stands in for it. Team cards that are both owned and in
        /// use are marked as targets.
        /// </summary>
        public void ShowHeroCardPend(HeroCard heroCard)
        {
            isReplaceHero = true;
            LockTeamToggle();
            TweenAlpha.Begin(heroCardReplacePage, 0.2f, 1f);
            itemPanel.transform.localPosition = Vector3.zero;
            itemPanel.clipOffset = Vector2.zero;
            HeroTmp = heroCard;
            NGUITools.SetActive(HeroTmp.gameObject, false);
            foreach (HeroCard card in mListHeroCard)
            {
                if (card.IsHas && card.IsUse)
                {
                    card.ShowOptional();
                }
            }
        }

        /// <summary>
        /// Leaves replace mode; obj is unused and exists to match the click-delegate signature.
        /// HeroTmp must be set, so ShowHeroCardPend has to have run first. The selection fields are
        /// cleared directly, not through the HeroCardOnclick setter, so CancelSelectCard is not
        /// called here, and they are cleared only when a card is selected.
        /// </summary>
        public void HiddenHeroCardPend(GameObject obj)
        {
            UnlockTeamToggle();
            NGUITools.SetActive(HeroTmp.gameObject, true);
            if (heroCardOnclick != null)
            {
                heroCardOnclick = null;
                heroCardChoose = null;
                heroCardReplace = null;
            }
            TweenAlpha.Begin(heroCardReplacePage, 0.2f, 0f);
            foreach (HeroCard card in mListHeroCard)
            {
                if (card.IsHas && card.IsUse)
                {
                    card.CancelShowOptional();
                }
            }
            isReplaceHero = false;
        }

        /// <summary>
        /// A click on the empty slide area first clears any selection through the setter, which
        /// also removes its highlight, then cancels a pending swap if one is open.
        /// </summary>
        private void ResetPage(GameObject obj)
        {
            HeroCardOnclick = null;
            if (IsReplaceHero)
            {
                HiddenHeroCardPend(null);
            }
        }

        /// <summary>
        /// The second step of a swap: records the card to trade with. It must run after HeroTmp is
        /// set and before ShowReplaceHeroDisplay.
        /// </summary>
        public void SetTargetHeroData(HeroCard heroCard)
        {
            heroCardReplace = heroCard;
            replaceData.TargetID = heroCardReplace.HeroData.UID;
            replaceData.TargetPosition = heroCardReplace.UsePosition;
        }
        ///
        ///英雄交换
        /// 
        public void ShowReplaceHeroDisplay()
        {
            StartCoroutine(ReplaceHeroDisplay());
        }

        /// <summary>
        /// Swaps UIDs in the team list. Example: team [11,22,33], source 44 from outside the team
        /// (position -1), target 22 gives [11,44,33]; source 11 at position 0 with target 33 gives
        /// [33,22,11]. The else-if keeps the pass from swapping an entry twice.
        /// </summary>
        private IEnumerator ReplaceHeroDisplay()
        {
            //调整队伍
            List<long> useHeros = Game.instance.dataObject.data.select_teams[teamTabNo].select_heros;
            for (int length = useHeros.Count, i = 0; i < length; i++)
            {
                if (useHeros[i] == replaceData.TargetID && replaceData.TargetID != -1)
                {
                    useHeros[i] = replaceData.SourceID;
                }
                else if (useHeros[i] == replaceData.SourceID && replaceData.SourcePosition != -1)
                {
                    useHeros[i] = replaceData.TargetID;
                }
            }

            //移动英雄卡
            print("替换英雄卡");
            heroCardReplaceTmp.HeroData = heroCardReplace.HeroData;
            // Setting transform.parent keeps world position, so placing the copy in the target's
            // parent with its localPosition and then reparenting it to the replace page converts
            // the target's spot into page space.
            heroCardReplaceTmp.transform.parent = heroCardReplace.transform.parent;
            heroCardReplaceTmp.transform.localPosition = heroCardReplace.transform.localPosition;
            heroCardReplaceTmp.transform.parent = heroCardReplacePage.transform;
            heroCardReplaceTmp.gameObject.SetActive(true);
            heroCardReplaceTmp.PlayDisplay();

            // The two floating copies cross to each other's spots over 0.25s while the real cards
            // are hidden. After the wait, each real card gets the other's saved data and
            // reappears, and the copies are hidden.
            Vector3 positionTmp1 = heroCardReplacePage.transform.InverseTransformPoint(heroCardChoose.transform.position);
            Vector3 positionTmp2 = heroCardReplaceTmp.transform.localPosition;

            heroDataChoose = heroCardChoose.HeroData;
            heroDataReplace = heroCardReplace.HeroData;

            heroCardChoose.gameObject.SetActive(false);
            heroCardReplace.gameObject.SetActive(false);
            TweenPosition twPosition1 = TweenPosition.Begin(heroCardChooseTmp.gameObject, 0.25f, positionTmp2);
            TweenPosition twPosition2 = TweenPosition.Begin(heroCardReplaceTmp.gameObject, 0.25f, positionTmp1);
            yield return new WaitForSeconds(0.25f);
            heroCardReplace.HeroData = heroDataChoose;
            heroCardReplace.gameObject.SetActive(true);
            heroCardReplaceTmp.gameObject.SetActive(false);

            heroCardChoose.HeroData = heroDataReplace;
            heroCardChoose.gameObject.SetActive(true);
            heroCardChooseTmp.gameObject.SetActive(false);
            HiddenHeroCardPend(null);
        }
        ///
        /// 技能替换
        /// 
        public void ShowReplaceSkillDisplay()
        {
            StartCoroutine(ReplaceSkillDisplay());
        }

        /// <summary>
        /// Puts the source skill ID in place of the first slot holding the target ID, then looks up
        /// the owned skill data for the source. The local replaceData here is skill data and hides
        /// the DataModel field of the same name. After 0.25s the slot at the target position shows
        /// the new skill; if the source ID is not among owned skills, that slot gets null.
        /// </summary>
        private IEnumerator ReplaceSkillDisplay()
        {
            //调整技能
            List<int> useSkills = Game.instance.dataObject.data.select_teams[teamTabNo].select_skills;
            for (int length = useSkills.Count, i = 0; i < length; i++)
            {
                if (useSkills[i] == OutsideSkillPage.instance.ReplaceData.TargetID)
                {
                    useSkills[i] = OutsideSkillPage.instance.ReplaceData.SourceID;
                    break;
                }
            }

            common.extra_skill replaceData = null;
            List<common.extra_skill> unlockSkils = Game.instance.dataObject.data.skills;
            foreach (common.extra_skill card in unlockSkils)
            {
                if (OutsideSkillPage.instance.ReplaceData.SourceID == card.ID)
                {
                    replaceData = card;
                    break;
                }
            }

            OutsideSkillButton outsideSkillTmp = skillSlots[OutsideSkillPage.instance.ReplaceData.TargetPosition];
            yield return new WaitForSeconds(0.25f);
            outsideSkillTmp.OutsideSkillData = replaceData;
            outsideSkillTmp.UpdateEffect();
        }
        ///
        /// 关闭队伍选择
        /// 
        void LockTeamToggle()
        {
            foreach (UIToggle toggle in toggleList)
            {
                toggle.GetComponent<BoxCollider>().enabled = false;
            }
        }
        ///
        /// 打开队伍选择
        /// 
        void UnlockTeamToggle()
        {
            foreach (UIToggle toggle in toggleList)
            {
                toggle.GetComponent<BoxCollider>().enabled = true;
            }
        }
        ///
        /// 计算宫格总值
        /// 
        void SetTotalAttackAndHP(common.hero heroData)
        {
            List<HerosLevel> configData = Game.instance.configObject.GenedHerosLevel[heroData.ID];
            foreach (HerosLevel data in configData)
            {
                if (data.Level == heroData.Level)
                {
                    attackTotal += data.Attack;
                    hpTotal += data.Hp;
                    break;
                }
            }
        }
        ///
        /// 编队显示动画
        /// 
        public void ShowTeamHeroEffect()
        {
            foreach (Transform card in teamHeroCardsTable.transform)
            {
                card.gameObject.SetActive(false);
            }
            StopCoroutine("TeamHeroEffect");
            StartCoroutine("TeamHeroEffect");
        }

        /// <summary>
        /// Waits one frame, then grows each card from 0.1 to full scale over 0.2s, starting one
        /// every 0.05s: with five cards the last starts at 0.2s and ends at about 0.4s.
        /// </summary>
        IEnumerator TeamHeroEffect()
        {
            yield return 0;
            foreach (Transform card in teamHeroCardsTable.transform)
            {
                card.gameObject.SetActive(true);
                card.transform.localScale = Vector3.one * 0.1f;
                TweenScale twScale = TweenScale.Begin(card.gameObject, 0.2f, Vector3.one);
                yield return new WaitForSeconds(0.05f);
            }
        }

        public void ShowTeamSkillEffect()
        {
            foreach (OutsideSkillButton skill in skillSlots)
            {
                skill.gameObject.SetActive(false);
            }
            StopCoroutine("TeamSkillEffect");
            StartCoroutine("TeamSkillEffect");
        }

        /// <summary>
        /// Same pop-in for the skill slots, with a 0.15s gap between slots.
        /// </summary>
        IEnumerator TeamSkillEffect()
        {
            yield return 0;
            foreach (OutsideSkillButton skill in skillSlots)
            {
                skill.gameObject.SetActive(true);
                skill.transform.localScale = Vector3.one * 0.1f;
                TweenScale twScale = TweenScale.Begin(skill.gameObject, 0.2f, Vector3.one);
                yield return new WaitForSeconds(0.15f);
            }
        }

        /// <summary>
        /// Puts the item panel one depth above the page panel and passes that depth to
        /// UIManager.SetDepth before the base enter animation runs.
        /// </summary>
        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            int depth = uiPanel.depth + 1;
            itemPanel.depth = depth;
            UIManager.SetDepth(depth);
            base.EnterAnimation(onComplete);
        }
    }
}

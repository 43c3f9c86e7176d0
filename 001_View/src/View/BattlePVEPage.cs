/*
 * Drives the in-battle HUD for one player as a single-instance Unity component built on NGUI
 * widgets. Init must run after Awake has set the singleton and hidden the side panels. Init wires
 * clicks and drags to the supplied BattleCtrl, fills a lookup from camp-plus-skill-ID keys to
 * skill button objects, and shows or hides the revive and stronghold widgets for the battle model.
 * BattleCtrl then pushes state back through the public methods: turn changes, energy pips,
 * countdown, round number, hold scores, interaction messages, hero details and result screens.
 * Timed visuals run as coroutines, and the drag handlers turn pointer positions into world points
 * for DirectionLineComponent and the dragged skill or revive hero.
 */
using System.Collections;
using System.Collections.Generic;
using core;
using common;
using static common.battle;
using config;
using UnityEngine;
using View;

namespace View
{
    public class BattlePVEPage : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; a later copy destroys its own GameObject, so this keeps pointing at the
        /// first page that woke.
        /// </summary>
        public static BattlePVEPage instance;

        /// <summary>
        /// Local positions for the hero detail panel; ShowHeroInfo uses showPositionDown when isUp
        /// is true and showPositionUp otherwise.
        /// </summary>
        private readonly Vector3 showPositionUp = new Vector3(0.0f, 350.0f, 0.0f);
        private readonly Vector3 showPositionDown = new Vector3(0.0f, -150.0f, 0.0f);

        public GameObject top;
        public GameObject bottom;

        public BattleReadyPage battleReady;

        public UILabel otherNickname;

        public UISprite otherBadge;


        public UISprite otherNicknameOrgIcon;

        public UILabel otherNicknameOrgName;

        public UILabel otherCup;

        public UILabel energyLabel;

        /// <summary>
        /// Energy pips in display order; SetConsume shows the first N of them for an energy value
        /// of N.
        /// </summary>
        public List<UISprite> energys;

        public TweenFlipComponent roundComponent;

        public GameObject roundUnlock;

        public GameObject roundLock;

        public UILabel roundButtonLabel;

        public UISlider countdownSlider;

        public UILabel remainingTimeLabel;

        public UILabel roundNumberLabel;

        public UIButton shortcutDialogButton;

        public GameObject operationParent;

        public GameObject shortcutDialogParent;

        /// <summary>
        /// Every button in this list reports its click to _battleCtrl.QuickContent, set up in Init.
        /// </summary>
        public List<BattleInteractionButton> infoList;

        public UIPlayTween myTurnRemind;

        public UIPlayTween otherTurnRemind;

        public UIPlayTween myInteractionAnimation;

        public UILabel myInteractionInfo;

        public UIPlayTween otherInteractionAnimation;

        public UILabel otherInteractionInfo;

        public BattleSkillButton mySkill1;

        public BattleSkillButton mySkill2;

        public GameObject otherSkill1;

        public GameObject otherSkill2;

        public GameObject markFatigue;

        public GameObject failButton;

        public UIButton energyButton;

        public UISprite energyButtonBG;

        public GameObject energyParent;

        public GameObject reviveHeros;

        public UIButton reviveButton;

        public UIButton reviveReturnButton;

        public GameObject setParent;

        public GameObject strongholdInfo;

        public UILabel otherStrongholdInfo;

        public UILabel otherAddInfo;

        /// <summary>
        /// Opponent hold score last shown; RefreshHoldScoreInfo subtracts it from the live score to
        /// get the "+n" popup value.
        /// </summary>
        private int otherScore;

        public UILabel myStrongholdInfo;

        public UILabel myAddInfo;

        /// <summary>
        /// Own hold score last shown, used the same way as otherScore.
        /// </summary>
        private int myScore;

        public GameObject heroInfoParent;

        public UISprite heroInfoBG;

        public UILabel heroName;

        public UISprite heroIcon;

        public UILabel heroLevel;

        public UISprite heroAttackIcon;

        public UILabel heroAttack;

        public UILabel heroHP;

        public UILabel NoEquipmentLabel;

        public GameObject equipmentIconFriend;

        public UISprite equipmentIcon;

        public UILabel equipmentName;

        public UILabel equipmentDescribe;

        public UILabel skillDescribe1;

        public UILabel skillDescribe2;

        public UISprite buffBG;

        /// <summary>
        /// Each column holds two buff items, at index 0 and 1; ShowHeroInfo fills them two buffs
        /// per column.
        /// </summary>
        public List<BuffColumn> buffColumns;

        /// <summary>
        /// Holds the skill objects of both teams, not only this player's, keyed by camp text
        /// followed directly by skill ID.
        /// </summary>
        private Dictionary<string, GameObject> mySkillDic;

        private GameObject currSkill;

        private BattleCtrl _battleCtrl;

        /// <summary>
        /// Skill component of the button being dragged; set in DragStart and then used by Drag and
        /// DragEnd, so those two depend on DragStart having run first.
        /// </summary>
        private BattleOutSideSkill skillTmp;

        /// <summary>
        /// Revive hero being dragged; set in DragReviveHeroStart and then used by the other two
        /// revive drag handlers.
        /// </summary>
        private ReviveHero currentDragRevive;

        /// <summary>
        /// False while this player's own interaction message is playing; ShowMyInteractionInfo
        /// ignores requests until it turns true again.
        /// </summary>
        public bool IsMyInteraction
        {
            get { return isMyInteraction; }
        }

        private bool isMyInteraction;
        private float energyAnimationData;
        /// <summary>
        /// True while the shortcut dialog replaces the operation and energy panels; only
        /// ButtonOnClick_ShortcutDialogButton flips it.
        /// </summary>
        private bool isShortcutDialog;

        /// <summary>
        /// Denominator of the energy label; it stays 1 until BattleCtrl assigns RoundMax.
        /// </summary>
        private float roundMax = 1;

        public float RoundMax
        {
            set { roundMax = value; }
        }

        /// <summary>
        /// Stores the controller, registers every click and drag handler, links the skill
        /// components to both teams and builds mySkillDic; nothing here guards against a second
        /// call, and a second call would hit duplicate dictionary keys.
        /// </summary>
        public void Init(BattleCtrl battle)
        {
            _battleCtrl = battle;

            isShortcutDialog = false;

            UIEventListener.Get(roundUnlock).onClick = _battleCtrl.NextTurnRequst;
            UIEventListener.Get(failButton).onClick = _battleCtrl.GiveUp;
            UIEventListener.Get(energyButton.gameObject).onClick = ButtonOnClick_EnergyButton;
            UIEventListener.Get(shortcutDialogButton.gameObject).onClick = ButtonOnClick_ShortcutDialogButton;
            UIEventListener.Get(reviveButton.gameObject).onClick = ButtonOnClick_ReviveButton;
            UIEventListener.Get(reviveReturnButton.gameObject).onClick = ButtonOnClick_ReviveReturnButton;
            foreach (BattleInteractionButton each in infoList)
            {
                UIEventListener.Get(each.gameObject).onClick = _battleCtrl.QuickContent;
            }

            // Hands this button's skill component to the team, so BattleCtrl reaches the same
            // object the drag handlers move.
            _battleCtrl.myTeam.outSideSkill_1 = mySkill1.GetComponent<BattleOutSideSkill>();
            mySkill1.ID = _battleCtrl.myTeam.skillID_1;
            UIEventListener.Get(mySkill1.gameObject).onDragStart = DragStart;
            UIEventListener.Get(mySkill1.gameObject).onDrag = Drag;
            UIEventListener.Get(mySkill1.gameObject).onDragEnd = DragEnd;

            _battleCtrl.myTeam.outSideSkill_2 = mySkill2.GetComponent<BattleOutSideSkill>();
            mySkill2.ID = _battleCtrl.myTeam.skillID_2;
            UIEventListener.Get(mySkill2.gameObject).onDragStart = DragStart;
            UIEventListener.Get(mySkill2.gameObject).onDrag = Drag;
            UIEventListener.Get(mySkill2.gameObject).onDragEnd = DragEnd;

            _battleCtrl.otherTeam.outSideSkill_1 = otherSkill1.GetComponent<BattleOutSideSkill>();
            _battleCtrl.otherTeam.outSideSkill_2 = otherSkill2.GetComponent<BattleOutSideSkill>();

            mySkillDic = new Dictionary<string, GameObject>();
            // Key example: a camp whose text form is RED and skill ID 12 give "RED12";
            // Dictionary.Add throws if two entries produce the same key, such as two equal skill
            // IDs in one camp.
            mySkillDic.Add(string.Format("{0}{1}", _battleCtrl.myCamp, mySkill1.ID), mySkill1.gameObject);
            Debug.Log("add skillobj " + _battleCtrl.myCamp + mySkill1.ID);
            mySkillDic.Add(string.Format("{0}{1}", _battleCtrl.myCamp, mySkill2.ID), mySkill2.gameObject);
            Debug.Log("add skillobj " + _battleCtrl.myCamp + mySkill2.ID);
            // Reads _skillID from the component assigned to otherTeam just above, so these lines
            // must stay after that assignment.
            mySkillDic.Add(string.Format("{0}{1}", _battleCtrl.otherTeam.camp, _battleCtrl.otherTeam.outSideSkill_1._skillID), otherSkill1);
            Debug.Log("add skillobj " + _battleCtrl.otherTeam.camp + _battleCtrl.otherTeam.outSideSkill_1._skillID);
            mySkillDic.Add(string.Format("{0}{1}", _battleCtrl.otherTeam.camp, _battleCtrl.otherTeam.outSideSkill_2._skillID), otherSkill2);
            Debug.Log("add skillobj " + _battleCtrl.otherTeam.camp + _battleCtrl.otherTeam.outSideSkill_2._skillID);

            // Revive is offered in destroy and hold battles and stronghold scores only in hold
            // battles; any other model value leaves both widgets as the scene set them.
            switch (_battleCtrl.model)
            {
                case battle_model.DESTORY_MODEL:
                    NGUITools.SetActive(reviveButton.gameObject, true);
                    NGUITools.SetActive(strongholdInfo, false);
                    break;
                case battle_model.HOLD_MODEL:
                    NGUITools.SetActive(reviveButton.gameObject, true);
                    NGUITools.SetActive(strongholdInfo, true);
                    // Draws the starting scores; with both stored scores at zero, a popup appears
                    // only if a team already has points.
                    RefreshHoldScoreInfo();
                    break;
                case battle_model.DUEL_MODEL:
                    NGUITools.SetActive(reviveButton.gameObject, false);
                    NGUITools.SetActive(strongholdInfo, false);
                    break;
            }

            // Every child of reviveHeros becomes draggable with the same three revive handlers.
            for (int i = 0; i < reviveHeros.transform.childCount; i++)
            {
                var go = reviveHeros.transform.GetChild(i);
                UIEventListener.Get(go.gameObject).onDragStart = DragReviveHeroStart;
                UIEventListener.Get(go.gameObject).onDrag = DragReviveHero;
                UIEventListener.Get(go.gameObject).onDragEnd = DragReviveHeroEnd;
            }

            _battleCtrl.myTeam.InitializeRevivHero(reviveHeros.transform);
            // Guide battles show no countdown; SetMyTurn and SetOtherTurn also skip the fade timer
            // there.
            if (_battleCtrl.guideModel)
            {
                countdownSlider.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Claims the singleton, then hides the panels that other calls reveal: energy button, hero
        /// details, shortcut dialog and revive heroes.
        /// </summary>
        void Awake()
        {
            if (instance != null && instance != this)
            {
                Object.Destroy(gameObject);
            }
            else
            {
                instance = this;
            }

            // Starts true so the first ShowMyInteractionInfo call is accepted.
            isMyInteraction = true;
            // HACK to stop attacks when hovering over this `UI Panel'
            UICamera.hoveredObject = GameObject.Find("UI Root");
            NGUITools.SetActive(energyButton.gameObject, false);
            NGUITools.SetActive(heroInfoParent, false);
            NGUITools.SetActive(shortcutDialogParent, false);
            NGUITools.SetActive(reviveHeros, false);
        }

        // Use this for initialization
        void Start()
        {
            // Begins with every energy pip hidden until SetConsume shows some.
            energyAnimationData = 1;
            ResetEnergys();
        }

        void ResetEnergys()
        {
            foreach (UISprite each in energys)
            {
                NGUITools.SetActive(each.gameObject, false);
            }
        }

        /// <summary>
        /// Locks the round button and both skills, then tweens the top bar, bottom bar and
        /// countdown slider over half a second to fixed local positions.
        /// </summary>
        public void UIEnterAnimation()
        {
            LockRoundButton();
            mySkill1.LockSkill();
            mySkill2.LockSkill();
            TweenPosition.Begin(top, 0.5f, new Vector3(0, 600));
            TweenPosition.Begin(bottom, 0.5f, new Vector3(0, -532));
            TweenPosition.Begin(countdownSlider.gameObject, 0.5f, new Vector3(-340, 0));
        }

        /// <summary>
        /// The key must match the camp-plus-ID format built in Init; an unknown key makes the
        /// dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public void SetCurrSkillGameObject(string skillId)
        {
            Debug.Log("------SetCurrSkillGameObject----" + skillId);
            currSkill = mySkillDic[skillId];
        }

        public GameObject GetCurrSkillObject()
        {
            return currSkill;
        }

        public void SetOtherInfo(player_info info)
        {
            otherNickname.text = info.nick_name;
            otherCup.text = info.Cup.ToString();
            int no = info.avatar;
            // The avatar number is used as the key into the medal config, whose icon becomes the
            // badge sprite.
            otherBadge.spriteName = Game.instance.configObject.Medal[no].Icon;
        }

        /// <summary>
        /// Converts the button's position from UI camera screen space into the main camera's world;
        /// adding the negated camera z to the depth means a camera at z = -10 and depth 0 place the
        /// point 10 units in front of it.
        /// </summary>
        public void DragStart(GameObject obj)
        {
            Vector3 pos = UICamera.mainCamera.WorldToScreenPoint(obj.transform.position);

            pos.z = pos.z + -Camera.main.transform.position.z;

            Vector3 position = Camera.main.ScreenToWorldPoint(pos);

            // The direction line is sized at twice the button's local scale.
            DirectionLineComponent.instance.Init(obj.transform.localScale * 2);
            DirectionLineComponent.instance.StartDrag(position);

            // Marks the button as selected for the length of the drag; DragEnd clears it with
            // uncheck.
            obj.GetComponent<BattleSkillButton>().check();

            skillTmp = obj.GetComponent<BattleOutSideSkill>();
            skillTmp.Drag(position);
        }

        /// <summary>
        /// Uses Input.mousePosition instead of the delta argument; its depth is 0, so the point
        /// lands at the camera's distance and is then pinned to z = -0.2.
        /// </summary>
        public void Drag(GameObject obj, Vector2 delta)
        {
            Vector3 pos = Input.mousePosition;

            pos.z = pos.z + -Camera.main.transform.position.z;

            Vector3 position = Camera.main.ScreenToWorldPoint(pos);
            position.z = -0.2f;

            DirectionLineComponent.instance.Drag(position, true);

            skillTmp.Draging(position);
        }

        /// <summary>
        /// Stops the direction line before sampling the release point, clears the button mark and
        /// hands the final world point to the skill.
        /// </summary>
        public void DragEnd(GameObject obj)
        {
            DirectionLineComponent.instance.EndDrag();

            Vector3 pos = Input.mousePosition;

            pos.z = pos.z + -Camera.main.transform.position.z;

            Vector3 position = Camera.main.ScreenToWorldPoint(pos);

            position.z = -0.2f;

            obj.GetComponent<BattleSkillButton>().uncheck();

            skillTmp.EndDrag(position);
        }

        /// <summary>
        /// Same conversion as DragStart, but for a revive hero: it is marked with check before it
        /// receives the first drag point.
        /// </summary>
        public void DragReviveHeroStart(GameObject obj)
        {
            Vector3 pos = UICamera.mainCamera.WorldToScreenPoint(obj.transform.position);

            pos.z = pos.z + -Camera.main.transform.position.z;

            Vector3 position = Camera.main.ScreenToWorldPoint(pos);

            DirectionLineComponent.instance.Init(obj.transform.localScale * 2);
            DirectionLineComponent.instance.StartDrag(position);

            currentDragRevive = obj.GetComponent<ReviveHero>();
            currentDragRevive.check();
            currentDragRevive.Drag(position);
        }

        /// <summary>
        /// Same pointer-to-world step as Drag, forwarding the point to the revive hero being
        /// dragged.
        /// </summary>
        public void DragReviveHero(GameObject obj, Vector2 delta)
        {
            Vector3 pos = Input.mousePosition;

            pos.z = pos.z + -Camera.main.transform.position.z;

            Vector3 position = Camera.main.ScreenToWorldPoint(pos);
            position.z = -0.2f;

            DirectionLineComponent.instance.Drag(position, true);

            currentDragRevive.Draging(position);
        }

        /// <summary>
        /// Unlike DragEnd, the revive hero gets EndDrag before uncheck.
        /// </summary>
        public void DragReviveHeroEnd(GameObject obj)
        {
            DirectionLineComponent.instance.EndDrag();

            Vector3 pos = Input.mousePosition;

            pos.z = pos.z + -Camera.main.transform.position.z;

            Vector3 position = Camera.main.ScreenToWorldPoint(pos);

            position.z = -0.2f;

            currentDragRevive.EndDrag(position);

            currentDragRevive.uncheck();
        }

        /// <summary>
        /// Each ShowWin and ShowLose overload activates the result page object first and then
        /// starts its result display; the overloads differ only in which reward values they
        /// forward.
        /// </summary>
        public void ShowWin(player_info myInfo, player_info otherInfo, mvp_data mvp)
        {
            NGUITools.SetActive(BattleResultPage.instance.gameObject, true);
            BattleResultPage.instance.StartWinResult(myInfo, otherInfo, mvp);
        }

        public void ShowLose(player_info myInfo, player_info otherInfo, mvp_data mvp)
        {
            NGUITools.SetActive(BattleResultPage.instance.gameObject, true);
            BattleResultPage.instance.StartLoseResult(myInfo, otherInfo, mvp);
        }

        /// <summary>
        /// Adds gold, the first-win flag and material to the basic win data.
        /// </summary>
        public void ShowWin(player_info myInfo, player_info otherInfo, mvp_data mvp, int gold, bool isFirstWin,
            int material)
        {
            NGUITools.SetActive(BattleResultPage.instance.gameObject, true);
            BattleResultPage.instance.StartWinResult(myInfo, otherInfo, mvp, gold, isFirstWin, material);
        }

        /// <summary>
        /// Adds gold to the basic loss data.
        /// </summary>
        public void ShowLose(player_info myInfo, player_info otherInfo, mvp_data mvp, int gold)
        {
            NGUITools.SetActive(BattleResultPage.instance.gameObject, true);
            BattleResultPage.instance.StartLoseResult(myInfo, otherInfo, mvp, gold);
        }

        /// <summary>
        /// The fullest win form, forwarding cup totals as well as gold, the first-win flag and
        /// material.
        /// </summary>
        public void ShowWin(player_info myInfo, player_info otherInfo, mvp_data mvp, int cup, int obtainCup, int gold,
            bool isFirstWin, int material)
        {
            NGUITools.SetActive(BattleResultPage.instance.gameObject, true);
            BattleResultPage.instance.StartWinResult(myInfo, otherInfo, mvp, cup, obtainCup, gold, isFirstWin, material);
        }

        /// <summary>
        /// The fullest loss form, forwarding cup totals and gold.
        /// </summary>
        public void ShowLose(player_info myInfo, player_info otherInfo, mvp_data mvp, int cup, int obtainCup, int gold)
        {
            NGUITools.SetActive(BattleResultPage.instance.gameObject, true);
            BattleResultPage.instance.StartLoseResult(myInfo, otherInfo, mvp, cup, obtainCup, gold);
        }

        /// <summary>
        /// Unlocks both skills, restarts the fade timer outside guide battles and plays the my-turn
        /// banner; the round button flips only once that banner coroutine has waited.
        /// </summary>
        public void SetMyTurn(bool isTimeOut)
        {
            mySkill1.UnlockSkill();
            mySkill2.UnlockSkill();
            if (!_battleCtrl.guideModel)
            {
                StartCoroutine(ResetRemainingTime());
            }

            StartCoroutine(MyTurnRemind());
        }


        /// <summary>
        /// Flips roundComponent using the roundUnlock object; SetOtherTurn makes the same call,
        /// while MyTurnRemind passes roundLock.
        /// </summary>
        public void LockRoundButton()
        {
            roundComponent.ClickUIButton(roundUnlock);
        }

        /// <summary>
        /// Plays the banner tween, waits two seconds, plays it again, and only then flips the round
        /// button with roundLock.
        /// </summary>
        IEnumerator MyTurnRemind()
        {
            myTurnRemind.Play(true);
            yield return new WaitForSeconds(2.0f);
            myTurnRemind.Play(true);
            roundComponent.ClickUIButton(roundLock);
        }

        /// <summary>
        /// Locks both skills, restarts the fade timer outside guide battles, flips the round button
        /// with roundUnlock and plays the other-turn banner.
        /// </summary>
        public void SetOtherTurn(bool isTimeOut)
        {
            mySkill1.LockSkill();
            mySkill2.LockSkill();
            if (!_battleCtrl.guideModel)
            {
                StartCoroutine(ResetRemainingTime());
            }

            roundComponent.ClickUIButton(roundUnlock);
            StartCoroutine(OtherTurnRemind());
        }

        IEnumerator OtherTurnRemind()
        {
            otherTurnRemind.Play(true);
            yield return new WaitForSeconds(2.0f);
            otherTurnRemind.Play(true);
        }

        /// <summary>
        /// Drops the request while an earlier message is still showing; the flag returns to true
        /// only from SetIsMyInteraction.
        /// </summary>
        public void ShowMyInteractionInfo(int spriteName)
        {
            if (isMyInteraction)
            {
                isMyInteraction = false;
                StartCoroutine(MyInteractionInfo(spriteName));
            }
        }

        /// <summary>
        /// The clip path ends in the message number, so 3 loads "Audio/Source/InteractionMusic/3";
        /// a missing clip just skips the sound.
        /// </summary>
        IEnumerator MyInteractionInfo(int spriteName)
        {
            AudioClip interactionAudio =
                    (Resources.Load("Audio/Source/InteractionMusic/" + spriteName) as AudioClip);
            if (interactionAudio != null)
            {
                Game.instance.audioObject.Play(interactionAudio);
            }
            myInteractionInfo.text = GetInteractionInfo(spriteName);
            // Clears finish handlers before the opening play so the reset from a previous message
            // cannot fire early.
            myInteractionAnimation.onFinished.Clear();
            myInteractionAnimation.Play(true);
            yield return new WaitForSeconds(3f);
            myInteractionAnimation.Play(true);
            // Added after the closing play, so isMyInteraction turns true when that tween
            // finishes, about three seconds plus the tween length after the start.
            myInteractionAnimation.onFinished.Add(new EventDelegate(SetIsMyInteraction));
        }

        void SetIsMyInteraction()
        {
            isMyInteraction = true;
        }

        /// <summary>
        /// No guard here: overlapping calls each start their own coroutine on the same label and
        /// tween.
        /// </summary>
        public void ShowOtherInteractionInfo(int spriteName)
        {
            StartCoroutine(OtherInteractionInfo(spriteName));
        }

        IEnumerator OtherInteractionInfo(int spriteName)
        {
            AudioClip interactionAudio =
                    (Resources.Load("Audio/Source/InteractionMusic/" + spriteName) as AudioClip);
            if (interactionAudio != null)
            {
                Game.instance.audioObject.Play(interactionAudio);
            }
            otherInteractionInfo.text = GetInteractionInfo(spriteName);
            otherInteractionAnimation.Play(true);
            yield return new WaitForSeconds(2f);
            otherInteractionAnimation.Play(true);
        }

        /// <summary>
        /// Numbers 1 to 6 select localized strings; any other number returns the empty string.
        /// </summary>
        string GetInteractionInfo(int no)
        {
            string str = string.Empty;
            switch (no)
            {
                case 1:
                    str = Localization.Get("BattlePage_100011");
                    break;
                case 2:
                    str = Localization.Get("BattlePage_100012");
                    break;
                case 3:
                    str = Localization.Get("BattlePage_100013");
                    break;
                case 4:
                    str = Localization.Get("BattlePage_100014");
                    break;
                case 5:
                    str = Localization.Get("BattlePage_100015");
                    break;
                case 6:
                    str = Localization.Get("BattlePage_100016");
                    break;
            }
            return str;
        }

        /// <summary>
        /// The label shows value over roundMax, so 3 with RoundMax 5 reads "3/5"; without reset the
        /// first data pips show at once, all of them if data exceeds the pip count and none if it
        /// is zero or negative.
        /// </summary>
        public void SetConsume(int data, bool isReset)
        {
            energyLabel.text = data + "/" + roundMax;
            if (isReset)
            {
                StartCoroutine(SetConsumeAnimation(data));
            }
            else
            {
                int i = 0;
                foreach (UISprite each in energys)
                {
                    if (i < data)
                        NGUITools.SetActive(each.gameObject, true);
                    else
                        NGUITools.SetActive(each.gameObject, false);
                    i++;
                }
            }
        }

        /// <summary>
        /// Hides every pip, waits a frame, then lights the first data pips 0.1 seconds apart, each
        /// with a spawned effect, and removes all effects one second after the last.
        /// </summary>
        IEnumerator SetConsumeAnimation(int data)
        {
            ResetEnergys();
            yield return 0;

            int i = 0;

            List<Transform> effects = new List<Transform>();
            foreach (UISprite energy in energys)
            {
                if (i < data)
                {
                    NGUITools.SetActive(energy.gameObject, true);

                    //show effect obj
                    var effectAsync = Game.instance.battleService.CreateEffectAsync("ui017_nlsd01");
                    // Yielding the operation suspends the coroutine until the pooled effect
                    // exists, so its gameObject can be positioned.
                    yield return effectAsync;

                    effectAsync.gameObject.transform.position = energy.transform.position;

                    effects.Add(effectAsync.gameObject.transform);
                    yield return new WaitForSeconds(0.1f);
                }

                i++;
            }

            yield return new WaitForSeconds(1.0f);

            foreach (var effect in effects)
            {
                Game.instance.battleService.RemoveEffect(effect);
            }
        }

        /// <summary>
        /// Round length last passed to SetTimer; it stays 0 until then, and ShowRemainingTime falls
        /// back to the configured round time.
        /// </summary>
        private float totalDuration;

        /// <summary>
        /// Format "0" rounds to whole seconds, so 7.6 reads "8"; the slider gets remaining over
        /// total, so 15 of 30 gives 0.5, and total must be non-zero for a usable fraction.
        /// </summary>
        public void SetTimer(float duration, float total)
        {
            if (totalDuration != total)
            {
                totalDuration = total;
            }
            remainingTimeLabel.text = duration.ToString("0");
            countdownSlider.value = duration / total;
        }

        public void SetRoundNumber(int roundNumber)
        {
            // The round number fills the first placeholder of the localized format string.
            roundNumberLabel.text = string.Format(Localization.Get("BattlePage_100003"), roundNumber);
        }

        /// <summary>
        /// Stopping by name only affects coroutines started by name, which is why ShowRemainingTime
        /// is started with a string; waiting a frame between stop and start lets the old one end
        /// first.
        /// </summary>
        private IEnumerator ResetRemainingTime()
        {
            StopCoroutine("ShowRemainingTime");
            yield return 0;
            StartCoroutine("ShowRemainingTime");
        }

        /// <summary>
        /// Waits until eleven seconds before the round ends, then restarts the label's alpha tween;
        /// a 30 second round starts the fade after 19 seconds.
        /// </summary>
        private IEnumerator ShowRemainingTime()
        {
            TweenAlpha tweenAlpha = remainingTimeLabel.GetComponent<TweenAlpha>();
            if (totalDuration == 0)
            {
                totalDuration = Game.instance.configObject.GetRoundTime();
            }
            float duration = totalDuration - 11f;
            yield return new WaitForSeconds(duration);
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
        }

        /// <summary>
        /// Moves the root to center, parents the look transform to it at local z 0.45, turns the
        /// root toward lookAtPos and returns the look transform's world position, a point that
        /// distance from center toward the target in root scale; the reparenting persists after the
        /// call.
        /// </summary>
        private Vector3 CirclePoint(Transform transformRoot, Transform transformLook, Vector3 center,
            Vector3 lookAtPos)
        {
            transformRoot.transform.position = center;
            transformLook.transform.parent = transformRoot.transform;
            transformLook.transform.localPosition = new Vector3(0, 0, 0.45f);
            transformRoot.transform.LookAt(lookAtPos);

            return transformLook.transform.position;
        }

        /// <summary>
        /// Shows the fatigue marker; no method here hides it again.
        /// </summary>
        public void ShowMarkFatigue()
        {
            NGUITools.SetActive(markFatigue, true);
        }

        /// <summary>
        /// Acts only while the button is visible: the collider is disabled so clicks stop, and the
        /// background is darkened as a cue.
        /// </summary>
        public void LockEnergyButton()
        {
            if (energyButton.gameObject.activeSelf)
            {
                energyButton.GetComponent<BoxCollider>().enabled = false;

                energyButtonBG.color = Color.black;
            }
        }

        /// <summary>
        /// Reverses LockEnergyButton; a hidden button is left as it was.
        /// </summary>
        public void UnlockEnergyButton()
        {
            if (energyButton.gameObject.activeSelf)
            {
                energyButtonBG.color = Color.white;
                energyButton.GetComponent<BoxCollider>().enabled = true;
            }
        }

        /// <summary>
        /// 显示使用充能按钮
        /// </summary>
        public void ShowEnergyButton()
        {
            NGUITools.SetActive(energyButton.gameObject, true);
        }

        /// <summary>
        /// Tells the controller to spend the extra energy, then plays the button effect, which also
        /// hides the button.
        /// </summary>
        public void ButtonOnClick_EnergyButton(GameObject obj)
        {
            _battleCtrl.UseAdditionalEnergy();
            StartCoroutine(DisplayEnergyEffect());
        }

        /// <summary>
        /// Reads the button position before hiding it, spawns an effect there, then one more on the
        /// first pip not active and enabled, and removes both half a second later.
        /// </summary>
        private IEnumerator DisplayEnergyEffect()
        {
            var positionStart = energyButton.transform.position;

            //show effect obj
            var effectAsync0 = Game.instance.battleService.CreateEffectAsync("ui017_nlan01");
            yield return effectAsync0;

            effectAsync0.gameObject.transform.position = positionStart;

            NGUITools.SetActive(energyButton.gameObject, false);

            // Stays null when every pip is already active, so only the first effect is removed.
            ObjectPoolOperation effectAsync1 = null;

            foreach (var energy in energys)
            {
                if (!energy.isActiveAndEnabled)
                {
                    effectAsync1 = Game.instance.battleService.CreateEffectAsync("ui017_nlsd01");
                    yield return effectAsync1;

                    effectAsync1.gameObject.transform.position = energy.transform.position;
                    break;
                }
            }

            yield return new WaitForSeconds(0.5f);

            Game.instance.battleService.RemoveEffect(effectAsync0.gameObject.transform);
            if (effectAsync1 != null)
            {
                Game.instance.battleService.RemoveEffect(effectAsync1.gameObject.transform);
            }
        }

        /// <summary>
        /// 显示英雄详情
        /// </summary>
        public void ShowHeroInfo(common.battle_hero battleHeroData, BuffComponent buffData,
            bool isMy, bool isUp)
        {
            // A second call while the panel is open does nothing; HiddenHeroInfo must run before
            // another hero can be shown.
            if (heroInfoParent.activeSelf)
            {
                return;
            }
            // Hides the buff background, every column and every item, so only buffs filled below
            // are visible.
            if (buffColumns.Count > 0)
            {
                NGUITools.SetActive(buffBG.gameObject, false);
                foreach (BuffColumn column in buffColumns)
                {
                    NGUITools.SetActive(column.gameObject, false);

                    foreach (BuffItem item in column.buffItems)
                    {
                        NGUITools.SetActive(item.gameObject, false);
                    }
                }
            }

            Heros heroConfig = Game.instance.configObject.Heros[battleHeroData.hero_data.ID];
            List<HerosLevel> levelConfigs = Game.instance.configObject.GenedHerosLevel[battleHeroData.hero_data.ID];

            heroName.text = Localization.Get(heroConfig.Name);
            heroIcon.spriteName = heroConfig.Icon;
            heroLevel.text = battleHeroData.hero_data.Level.ToString();
            heroHP.text = battleHeroData.current_property.hp.ToString();

            // Type 1 shows attack power with the attack icon, type 2 shows cure with the support
            // icon; any other type leaves the previous hero's text and icon.
            switch (heroConfig.Type)
            {
                case 1:
                    heroAttack.text = battleHeroData.current_property.ap.ToString();
                    heroAttackIcon.spriteName = "attack_icon";
                    break;
                case 2:
                    heroAttack.text = battleHeroData.current_property.cure.ToString();
                    heroAttackIcon.spriteName = "support_icon";
                    break;
            }

            // Takes the skill texts from the level entry equal to the hero's level; if no entry
            // matches, the previous texts stay.
            foreach (HerosLevel each in levelConfigs)
            {
                if (each.Level == battleHeroData.hero_data.Level)
                {
                    skillDescribe1.text = Localization.Get(each.SkillDes1);
                    skillDescribe2.text = Localization.Get(each.SkillDes2);
                }
            }

            // An equipment ID of 0 means no equipment: the placeholder label replaces the name,
            // description and icon frame.
            if (battleHeroData.hero_data.Equipment != 0)
            {
                NGUITools.SetActive(NoEquipmentLabel.gameObject, false);
                var equipmentConfig = Game.instance.configObject.Equipment[battleHeroData.hero_data.Equipment];
                equipmentName.text = Localization.Get(equipmentConfig.Name);
                NGUITools.SetActive(equipmentName.gameObject, true);
                equipmentIcon.spriteName = equipmentConfig.Icon;
                equipmentDescribe.text = Localization.Get(equipmentConfig.AttributeDes);
                NGUITools.SetActive(equipmentDescribe.gameObject, true);
                NGUITools.SetActive(equipmentIconFriend, true);
            }
            else
            {
                equipmentIcon.spriteName = "default";
                NGUITools.SetActive(equipmentName.gameObject, false);
                NGUITools.SetActive(equipmentDescribe.gameObject, false);
                NGUITools.SetActive(NoEquipmentLabel.gameObject, true);
                NGUITools.SetActive(equipmentIconFriend, false);
            }

            var buffInfoNum = 0;
            var buffInfoView = 0;
            // Only buffs whose info text is non-empty take a slot; even counts fill item 0 of the
            // current column, odd counts fill item 1 and advance the column, so three buffs use
            // column 0 twice and column 1 once, and buffColumns needs half the buff count rounded
            // up.
            foreach (var key in buffData.BuffIds.Keys)
            {
                var sb = new LSharp.buff.MyLSharpString();

                buffData.BuffIds[key].ShowInfo(sb);

                var buffMes = sb.str;

                if (!string.IsNullOrEmpty(buffMes))
                {
                    if (buffInfoNum % 2 == 0)
                    {
                        buffColumns[buffInfoView].buffItems[0].SetInfo(key, buffMes);
                        NGUITools.SetActive(buffColumns[buffInfoView].gameObject, true);
                        NGUITools.SetActive(buffColumns[buffInfoView].buffItems[0].gameObject, true);
                        // Background height is 68 per column minus 10 per overlap: one column
                        // gives 68, two give 126, three give 184.
                        buffBG.height = 68 * (buffInfoView + 1) - (buffInfoView * 10);
                        NGUITools.SetActive(buffBG.gameObject, true);
                    }
                    else
                    {
                        buffColumns[buffInfoView].buffItems[1].SetInfo(key, buffMes);
                        NGUITools.SetActive(buffColumns[buffInfoView].buffItems[1].gameObject, true);
                        buffInfoView++;
                    }
                    buffInfoNum++;
                }
            }

            // The background sprite marks whether the hero is the player's own or the opponent's.
            if (isMy)
            {
                heroInfoBG.spriteName = "bg14";
            }
            else
            {
                heroInfoBG.spriteName = "bg13";
            }
            if (isUp)
            {
                heroInfoParent.transform.localPosition = showPositionDown;
            }
            else
            {
                heroInfoParent.transform.localPosition = showPositionUp;
            }
            NGUITools.SetActive(heroInfoParent, true);
        }

        public void HiddenHeroInfo()
        {
            NGUITools.SetActive(heroInfoParent, false);
        }

        /// <summary>
        /// Outside hold battles this returns without drawing anything.
        /// </summary>
        public void RefreshHoldScoreInfo()
        {
            if (_battleCtrl.model != battle_model.HOLD_MODEL)
            {
                return;
            }
            // A positive delta floats a "+n" label up 50 units while fading it over one second and
            // stores the new score; a zero or negative delta leaves the stored and shown score
            // unchanged, so shown 3 and live 5 give "+2" and then "5".
            int otherDeltaScore = _battleCtrl.otherTeam.data.scoring - otherScore;
            if (otherDeltaScore > 0)
            {
                otherAddInfo.text = "+" + otherDeltaScore;
                otherAddInfo.transform.localPosition = otherStrongholdInfo.transform.localPosition;
                otherAddInfo.alpha = 1;
                Vector3 endpos = otherAddInfo.transform.localPosition;
                endpos.y += 50;
                TweenPosition.Begin(otherAddInfo.gameObject, 1.0f, endpos);
                TweenAlpha.Begin(otherAddInfo.gameObject, 1.0f, 0);
                otherScore = _battleCtrl.otherTeam.data.scoring;
            }

            int myDeltaScore = _battleCtrl.myTeam.data.scoring - myScore;
            if (myDeltaScore > 0)
            {
                myAddInfo.text = "+" + myDeltaScore;
                myAddInfo.transform.localPosition = myStrongholdInfo.transform.localPosition;
                myAddInfo.alpha = 1;
                Vector3 endpos = myAddInfo.transform.localPosition;
                endpos.y += 50;
                TweenPosition.Begin(myAddInfo.gameObject, 1.0f, endpos);
                TweenAlpha.Begin(myAddInfo.gameObject, 1.0f, 0);
                myScore = _battleCtrl.myTeam.data.scoring;
            }

            // The red camp is measured against the first hold target and the other camp against
            // the second, whichever side this player is on.
            if (_battleCtrl.myTeam.camp == Camp.RED)
            {
                myStrongholdInfo.text = myScore + "/" + Game.instance.configObject.GetFirstHoldScore();
                otherStrongholdInfo.text = otherScore + "/" + Game.instance.configObject.GetSecondHoldScore();
            }
            else
            {
                myStrongholdInfo.text = myScore + "/" + Game.instance.configObject.GetSecondHoldScore();
                otherStrongholdInfo.text = otherScore + "/" + Game.instance.configObject.GetFirstHoldScore();
            }
        }

        /// <summary>
        /// Opening the dialog hides the operation and energy panels; closing restores them.
        /// </summary>
        private void ButtonOnClick_ShortcutDialogButton(GameObject obj)
        {
            if (isShortcutDialog)
            {
                isShortcutDialog = false;
                NGUITools.SetActive(operationParent, true);
                NGUITools.SetActive(energyParent, true);
                NGUITools.SetActive(shortcutDialogParent, false);
            }
            else
            {
                isShortcutDialog = true;
                NGUITools.SetActive(operationParent, false);
                NGUITools.SetActive(energyParent, false);
                NGUITools.SetActive(shortcutDialogParent, true);
            }
        }

        /// <summary>
        /// Swaps the operation panel and shortcut controls for the revive hero row, keeping energy
        /// visible.
        /// </summary>
        private void ButtonOnClick_ReviveButton(GameObject obj)
        {
            NGUITools.SetActive(operationParent, false);
            NGUITools.SetActive(shortcutDialogParent, false);
            NGUITools.SetActive(shortcutDialogButton.gameObject, false);
            NGUITools.SetActive(reviveHeros, true);
            NGUITools.SetActive(energyParent, true);
        }

        /// <summary>
        /// Brings back the operation panel and shortcut button; the shortcut dialog itself stays
        /// closed.
        /// </summary>
        private void ButtonOnClick_ReviveReturnButton(GameObject obj)
        {
            NGUITools.SetActive(operationParent, true);
            NGUITools.SetActive(shortcutDialogParent, false);
            NGUITools.SetActive(shortcutDialogButton.gameObject, true);
            NGUITools.SetActive(reviveHeros, false);
            NGUITools.SetActive(energyParent, true);
        }
    }
}

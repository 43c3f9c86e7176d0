/*
 * Drives one hero on the battle map, for both the local player's side and the other side. It keeps
 * the hero's state, properties and HP/attack labels in step with effect data from the battle, and
 * plays the hero's animations. Opt runs one server-confirmed action as a chain of steps: move
 * along the path, apply after-move effects, cast the skill, apply after-cast effects, buff the
 * other heroes, then return to Idle. CanOptNow and CanCastNow decide whether the hero may act, and
 * TryShowOptable turns that answer into a visible mark. InitData must run before any other call,
 * because it stores the battle, team and property references that the rest of the class reads.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LSharp.skill;
using util;

namespace core
{
    public class BattleHero : BattleUnit
    {

        #region can opt predicate
        /// <summary>
        /// Gives the first check, in CanOptNow's order, that blocks this hero as readable text for
        /// debugging; Opt logs it when it refuses. It has no Deploying shortcut, and it treats too
        /// little energy as a final refusal where CanOptNow still allows a cast.
        /// </summary>
        [ContextMenu("WhyCanNotOpt")]
        public string WhyCanNotOpt()
        {
            // _initiated only turns true at the end of _Init, so any call before InitData stops
            // here.
            if (!_initiated) { return " uninitialed hero. "; }
            if (!_battle.valid) { return " battle state valid. "; }
            if (_state != HeroState.Idle) { return " hero state invalid. current state " + _state; }
            if (_team.hasOpting) { return " other hero opting now. "; }
            if (_battle.state != BattleCtrl.BattleState.Fighting) { return " _battle.state != BattleCtrl.BattleState.Fighting "; }
            if (_battle.curCamp != camp) { return " not your turn."; }
            if (!alive) { return " hero died."; }
            if (_opted) { return " this hero already moved . choose another one. "; }
            // The hero can move only while the team's remaining steps are above this hero's energy
            // cost; for example, 3 steps against energy 3 gives 0, which is refused.
            if (_team.currentSteps - _currentProperty.energy <= 0) { return "need more energy."; }
            if (!_buffComponent.CanMove()) { return " buff disabled opt. "; }
            return " can opt now. ";
        }
        #endregion

        [HideInInspector]public AudioClip selectedAudio1;
        [HideInInspector]public AudioClip selectedAudio2;
        [HideInInspector]public AudioClip attackAudio;
        [HideInInspector]public AudioClip dieAudio;

        private const int MAX_DEPLOY_ROW = 3;

        enum emOutline
        {
            emFriend,
            emEnemy,
            emOptable,
        }

        private MoveUnit _move;
        private MapUnit _unit;
        private BattleCtrl _battle;
        private Skill _skill;
        private BuffComponent _buffComponent;
		private AuraMgr		_auraMgr;
        private BuffHeadViewMgr _buffHeadViewMgr;
        private BuffManager _buffMgr;
        private ShowDetail _showDetail;
        private UILabel hpLabel;

        private Transform _view;
        private Transform _attribute;

        private UISprite _attackIcon;
        private UILabel _attackLabel;
        private SpriteRenderer _showOptable;
        private Animator _iconAnimator;
        private View.HeroActionService _iconAnimation;

        private util.TweenHero _tweenHero;

        private MoveOperate _moveOpt;
        private BattleTeam _team;
        private common.battle_hero _heroData;
        private common.hero_property _currentProperty;
        private common.hero_property _maxProperty;
        [HideInInspector]public UIPlayTween auraTween;
        public override BattleCtrl battle { get { return _battle; } }
        public override BattleTeam team { get { return _team; } }
        public override common.Camp camp { get { return _team.camp; } }
        public override Map map { get { return _unit.map; } }
        /// <summary>
        /// True only for heroes of the local player's camp and only outside replay mode; this
        /// decides whether the hero gets a MoveOperate input component or an AttackArea in _Init.
        /// </summary>
        public override bool isPlayerCtrlHero
        {
            get
            {
                return _team.camp == _battle.myCamp && !_battle.replayModel;
            }
        }
        public override BuffComponent buffComponent { get { return _buffComponent; } }
		public override AuraMgr auraMgr { get { return _auraMgr; } }

        public override Skill skillScript{get{return _skill;}}
        public override config.AttackRadius attackArea { get { return _attackAreaConfig; } }

        public virtual HeroState state { get { return _state; } }
        public common.battle_hero battleHeroData { get { return _heroData; } }
        public override common.hero data { get { return _heroData.hero_data; } }
        public override long UID { get { return data.UID; } }

        public override MapUnit mapUnit { get { return _unit; } }
        public override MoveUnit moveUnit { get { return _move; } }
        public MoveOperate moveOpt { get { return _moveOpt; } }
        public Animator animator { get { return _iconAnimator; } }

        public override View.HeroActionService iconAnimation { get { return _iconAnimation; } }

        public BuffManager buffMgr { get { return _buffMgr; } }
        /// <summary>
        /// Every state except Die counts as alive, so Invalid, meaning not yet initialised, is also
        /// alive.
        /// </summary>
        public override bool alive
        {
            get
            {
                return _state != HeroState.Die;
            }
        }
        public bool dead { get { return _state == HeroState.Die; } }
        public config.Heros heroConfig { get { return _heroConfig; } }
        public common.hero_property Cur_Property { get { return _currentProperty; } }
        public common.hero_property Max_Property { get { return _maxProperty; } }

        public override BuffHeadViewMgr buffHeadViewMgr { get { return _buffHeadViewMgr; } }
        /// <summary>
        /// Holds the default enum value, Invalid, until _Init sets it to Idle; _Die sets it to Die,
        /// and after that ChangeHP refuses changes.
        /// </summary>
        private BattleHero.HeroState _state;

        /// <summary>
        /// Set when the hero finishes an action in its own team's turn and cleared by EndRound;
        /// while set, CanOptNow refuses and TryShowOptable shows the darkened look.
        /// </summary>
        private bool _opted = false;
        private bool _initiated;
        private Transform markHUD;
        private config.Skill _skillConfig;
        private config.Heros _heroConfig;
        private config.AttackRadius _attackAreaConfig;
        private List<config.HerosLevel> _heroLevelConfig;

        #region normal

        /// <summary>
        /// Caches the sibling components and child UI nodes by fixed child paths, so the prefab
        /// must contain View, View/HP, View/HP/AttackIcon, View/HP/Attack, View/HP/HPLabel and
        /// View/Icon, or the lookups below fail.
        /// </summary>
        void Awake()
        {
            _buffComponent = GetComponent<BuffComponent>();
            _auraMgr = GetComponent<AuraMgr>();
            _move = GetComponent<MoveUnit>();
            _unit = GetComponent<MapUnit>();
            _skill = GetComponent<Skill>();
            _buffHeadViewMgr = GetComponent<BuffHeadViewMgr>();

            // BuffManager is added here rather than looked up, and it is handed a BuffHolder that
            // wraps this hero.
            _buffMgr = gameObject.AddComponent<BuffManager>();
            _buffMgr.Init(new BuffHolder(this));

            _view = transform.FindChild("View");
            _attribute = transform.FindChild("View/HP");
            _attribute.GetComponent<UIPanel>().sortingLayerName = "Effect";
            _attackIcon = transform.FindChild("View/HP/AttackIcon").GetComponent<UISprite>();
            _attackLabel = transform.FindChild("View/HP/Attack").GetComponent<UILabel>();
            _iconAnimator = transform.FindChild("View/Icon").GetComponent<Animator>();
            _iconAnimation = transform.FindChild("View/Icon").GetComponent<View.HeroActionService>();
            _showOptable = transform.FindChild("View/Icon").GetComponent<SpriteRenderer>();

            // The icon's sprite gets the shared outlined material, whose _ShowDark, _DarkColor,
            // _ShowDie and _Amount values the freeze and death effects drive later.
            _showOptable.material = UnitFactory.GetMaterial("outlined");
            // Replaces the field initialiser value of _frozenColor, which runs earlier, so the
            // freeze fade ends at the material's own dark colour.
            _frozenColor = _showOptable.material.GetColor("_DarkColor");

            hpLabel = transform.FindChild("View/HP/HPLabel").GetComponent<UILabel>();

            // The hit flash tweens from transparent red to opaque red over 0.5 s; the curve rises
            // from 0.1 to 0.5 at the midpoint and falls back to 0, so the flash fades out by the
            // end.
            _tweenHero = _iconAnimator.gameObject.AddComponent<util.TweenHero>();
            _tweenHero.from = new Color(1, 0, 0, 0);
            _tweenHero.to = new Color(1, 0, 0, 1);
            _tweenHero.duration = .5f;
            _tweenHero.animationCurve = new AnimationCurve(
                            new Keyframe(0f, 0.1f, 0f, 0f),
                            new Keyframe(.5f, .5f, 0f, 0f),
                            new Keyframe(1f, 0f, 0f, 0f));
            // Kept disabled until ChangeHP calls PlayForward on a normal or critical hit.
            _tweenHero.enabled = false;
            // Keeps the sprite sorting order matched to the grid cell each time the unit changes
            // grid.
            mapUnit.onGridChange += SetOrderLayer;
        }

        #endregion

        #region public

        /// <summary>
        /// Passing true makes the view active, despite the parameter name.
        /// </summary>
        public override void ShowViewOnMap(bool hide)
        {
            _view.gameObject.SetActive(hide);
        }

        public override void PlaySkillAnimation()
        {
            _iconAnimator.SetBool("IsAttack", true);
        }

        public override void PauseSkillAnimation()
        {
            _iconAnimator.speed = 0f;
        }

        public override void ResumeSkillAnimation()
        {
            _iconAnimator.speed = 1f;
        }

        public override void StopSkillAnimation()
        {
            _iconAnimator.SetBool("IsAttack", false);
        }


        #endregion



        /// <summary>
        /// Skill.Init runs in Start, after the Awake of every component has cached its references.
        /// </summary>
        void Start()
        {
            base.Start();
            _skill.Init();
        }

        void Update()
        {
        }

        /// <summary>
        /// Unsubscribes under the same condition _Init used to subscribe, so heroes that were never
        /// initialised, or are not player-controlled, skip it.
        /// </summary>
        void OnDestroy()
        {
            StopAllCoroutines();
            if (_initiated && isPlayerCtrlHero)
            {
                _moveOpt.moveEvent -= _OnMove;
            }
        }

        public override string ToString()
        {
            string showStr = " \n  hero data: ";
            showStr += "\n hero uid " + data.UID;
            showStr += "\n hero id " + data.ID;
            showStr += "\n is player ctrl " + isPlayerCtrlHero;
            showStr += "\n hero name " + Localization.Get(_heroConfig.Name);
            showStr += "\n current property ap " + _currentProperty.ap
                            + " hp " + _currentProperty.hp;
            showStr += "\n max property ap " + _maxProperty.ap
                            + " hp " + _maxProperty.hp;
            showStr += "\n current state " + _state;
            return showStr;
        }

        /// <summary>
        /// Stores the server hero data and keeps the same property objects as live references, so
        /// later changes to _currentProperty also change the objects in _heroData. A hero that
        /// arrives with 0 HP is initialised and then starts its death sequence at once.
        /// </summary>
        public virtual void InitData(common.battle_hero data, BattleCtrl battle, BattleTeam team)
        {
            _heroData = data;
            myID = _heroData.hero_data.UID;
            _battle = battle;
            _team = team;
            _currentProperty = _heroData.current_property;
            _maxProperty = _heroData.max_property;

            _Init();

            
            if (data.current_property.hp == 0)
            {
               StartCoroutine(_Die());
                
            }
            _ShowDefault();
        }

        /// <summary>
        /// Re-applies the buffs already in the server snapshot; the first argument is true for
        /// heroes outside the local player's camp.
        /// </summary>
        public void InitBuffs()
        {
            if (_heroData.buffs.Count > 0)
            {
                foreach (common.battle_buff effectData in _heroData.buffs)
                {
                    _buffComponent.AddBuff(!(_team.camp == battle.myCamp), effectData, true);
                }
            }
        }
		
		/// <summary>
		/// Wraps each snapshot aura in an opt_effected aimed at this hero, so AuraMgr can take it
		/// through the same AddAura path it uses for live effects.
		/// </summary>
		public void InitAuras()
		{
			if(_heroData.auras.Count>0)
			{
                Debug.Log("InitAuras:"+_heroData.auras[0].aura_id+ UID);
				foreach(common.battle_aura_unit  effectData in _heroData.auras)
				{
					common.opt_effected opt = new common.opt_effected();
					opt.hero_uid = this.UID;
					opt.delta_aura = effectData;

					_auraMgr.AddAura(opt,!(_team.camp == battle.myCamp), true);
				}
			}
		}

        /// <summary>
        /// Skill type 1 targets units of the other camp; every other skill type targets units of
        /// the hero's own camp.
        /// </summary>
        public virtual bool Targetable(MapUnit unit)
        {
            if (_skillConfig.SkillType == 1)
            {
                return (unit.camp != camp);
            }
            return (unit.camp == camp);
        }

        public void HiddenObject()
        {
            NGUITools.SetActive(_view.gameObject, false);
        }

        /// <summary>
        /// The enter effect is placed at 1.5 times the hero's scale, and finished is called right
        /// away, without waiting for the effect to play.
        /// </summary>
        public virtual void PlayEnterBattleAnimation(util.functional finished)
        {
            var obj = View.EnterAnimationComponent.instance.GetEffect();
            obj.transform.localScale = transform.localScale * 1.5f;
            obj.transform.position = transform.position;
            obj.SetActive(true);
            finished();
        }

        /// <summary>
        /// Adds the player-ownership and battle input-lock checks to CanOptNow; this is what input
        /// handling uses.
        /// </summary>
        public virtual bool CanCtrl()
        {
            return isPlayerCtrlHero
               && _battle.optEnable
               && CanOptNow();
        }

        /// <summary>
        /// The order of checks matters. During Deploying an idle, initialised hero is always
        /// operable, before the turn, alive or opted checks. In Fighting, a hero that lacks the
        /// energy to move can still act if it can cast from where it stands.
        /// </summary>
        public virtual bool CanOptNow()
        {
            if (!_initiated) { return false; }
            if (!_battle.valid) { return false; }
            if (_state != HeroState.Idle) { return false; }
            if (_team.hasOpting) { return false; }
            if (_battle.state == BattleCtrl.BattleState.Deploying) { return true; }
            if (_battle.state != BattleCtrl.BattleState.Fighting) { return false; }
            if (_battle.curCamp != camp) { return false; }
            if (!alive) { return false; }
            if (_opted) { return false; }
            if (_team.currentSteps - _currentProperty.energy <= 0)
            {
                return _CanCastNow();
            }
            if (!_buffComponent.CanMove()) { return false; }
            return true;
        }
        
        /// <summary>
        /// Splits effs_after_opt into one group per mine. Each entry whose str_data contains
        /// "mine0" starts a new group for the attachment with that uid, and later entries without
        /// the marker join the most recent group. For example, [mine0 A, x, y, mine0 B, z] casts A
        /// with [x, y] and B with [z]; entries before the first marker are dropped.
        /// </summary>
        void OnMine(slg_message.battle_eff_data effs)
        {
            var data = effs.effs_after_opt;
            Debug.Log(" protected virtual void OnMine()" + data.Count);
            if (data.Count > 0)
            {
                Debug.Log(" protected virtual void OnMine() AddAttachment" + data.Count);
                var mineList = new List<util.tuple2<Attachment, List<common.opt_effected>>>();
                Debug.Log(" protected virtual void OnMine addHero");
                int i = 0;
                foreach (var e in data)
                {
                    if (e.str_data.Contains("mine0"))
                    {
                        var hero = battle.GetAttachment(e.hero_uid);
                        mineList.Add(new util.tuple2<Attachment, List<common.opt_effected>>
                        {
                            t1 = hero,
                            t2 = new List<common.opt_effected>()
                        });
                        ++i;
                    }
                    else
                    {
                        if (mineList.Count > 0)
                        {
                            // i counts the groups started so far, so i - 1 is the newest group;
                            // the Count check makes sure at least one group exists.
                            mineList[i - 1].t2.Add(e);
                        }
                    }
                }
                foreach (var mineData in mineList)
                {
                    var mine = mineData.t1;
                    mine.Cast(mineData.t2);
                }
            }
        }

        /// <summary>
        /// For each cast effect whose target hero still exists, aura data is applied first: buff
        /// changes go through OnHurt, an ASISTADD change adds the aura, and any other change goes
        /// to OnHit. Separately, entries tagged "afterCast" trigger the target's AfterAttack buff
        /// handling. cb is always invoked at the end so the Opt chain goes on.
        /// </summary>
        public virtual void OnAfterCast(slg_message.battle_eff_data effs, util.functional cb)
        {
            Debug.Log("OnAfterCast(battle_eff_data effs,functional cb) enter"+effs.effs.Count);
            for (int i = 0; i < effs.effs.Count; i++)
            {
                var effData = effs.effs[i];
                BattleHero hero = battle.GetBattleHero(effData.hero_uid);

                if (effData.delta_aura != null && hero != null)
                {
                    if (effData.buff_delta_data != null)
                    {
                        hero.buffComponent.OnHurt(effData.buff_delta_data);
                    }
                    if (effData.delta_aura.changeType == common.battle_aura_unit.AuraChangeType.ASISTADD)
                    {
                        hero.auraMgr.AddAura(effData, _team.isMyTurn, false);
                    }
                    else
                    {
                        hero.auraMgr.OnHit(_team.isMyTurn, effData);
                    }
                }
                
                if(hero!=null&&effData.str_data.Contains("afterCast"))
                {
                    hero.buffComponent.AfterAttack(_team.isMyTurn, effData);
                }
            }

            if (cb != null)
            {
                cb.Invoke();
            }
        }
        /// <summary>
        /// Runs OnMine first, then sends every after-move entry to the owner's buff and aura
        /// managers. Buff entries for another hero use that hero's own team turn flag, while aura
        /// entries use this hero's team turn flag. Aura entries for this hero are skipped once it
        /// has died.
        /// </summary>
        public virtual void OptAfterMove(slg_message.battle_eff_data effs, util.functional cb)
        {
            OnMine(effs);
            foreach (var effData in effs.effs_after_opt)
            {
                if (effData.buff_delta_data.Count > 0)
                {
                    if (effData.hero_uid == UID)
                    {
                        buffComponent.AfterMove(_team.isMyTurn, effData);
                    }
                    else
                    {
                        BattleHero hero = _battle.GetBattleHero(effData.hero_uid);
                        if (hero != null)
                        {
                            hero.buffComponent.AfterMove(hero.team.isMyTurn, effData);
                        }
                    }
                }
                if (effData.hero_uid == UID && effData.delta_aura != null)
                {
                    if (alive)
                    {
                        if (effData.delta_aura.changeType == common.battle_aura_unit.AuraChangeType.ASISTADD)
                        {
                            _auraMgr.AddAura(effData, _team.isMyTurn, false);
                        }
                        else
                        {
                            _auraMgr.AfterMove(_team.isMyTurn, effData);
                        }
                    }
                    
                }
                else if (effData.hero_uid != UID && effData.delta_aura != null)
                {
                    var curHero = battle.GetBattleHero(effData.hero_uid);
                    if (curHero != null)
                    {
                        if (effData.delta_aura.changeType == common.battle_aura_unit.AuraChangeType.ASISTADD)
                        {
                            curHero.auraMgr.AddAura(effData, _team.isMyTurn, false);
                        }
                        else
                        {
                            curHero.auraMgr.AfterMove(_team.isMyTurn, effData);
                        }
                    }
                }
            }
            if (cb != null)
            {
                cb.Invoke();
            }
        }
        /// <summary>
        /// Sets the state to Casting before the skill runs; Opt's final step turns it back to Idle
        /// unless the hero died meanwhile.
        /// </summary>
        public virtual void OptCast(slg_message.battle_eff_data effs, util.functional cb)
        {
            _ChangeState(HeroState.Casting);
            _Cast(effs.effs, cb);
        }

        /// <summary>
        /// The CanOptNow checks at the top only log errors; the action still runs, because the
        /// server has already decided it. optEnable stays false for the whole chain and is turned
        /// back on only in the completion lambda. Each queued step must call its cb, or the chain
        /// and the input lock stay stuck.
        /// </summary>
        public virtual void Opt(List<core.Grid> path, slg_message.battle_eff_data effs, util.functional onFinished)
        {
            if (_state == HeroState.Invalid) { Debug.LogError("_state == HeroState.Invalid"); }
            if (_battle.state != BattleCtrl.BattleState.Fighting) { Debug.LogError("_battle.state != BattleCtrl.BattleState.Fighting"); }
            if (!CanOptNow()) { Debug.LogError("!CanOptNow() current hero state " + effs); Debug.LogError("!CanOptNow() current hero state " + this.WhyCanNotOpt()); }

            _battle.optEnable = false;
            // The completion step: _opted turns true only when it was this team's turn, then input
            // is unlocked, onFinished runs and the team refreshes its operable marks.
            var wf = new util.waterfall(() =>
            {
                if (team.isMyTurn)
                {
                    _opted = true;
                }
                else
                {
                    _opted = false;
                }
                _battle.optEnable = true;
                if (onFinished != null) { onFinished(); }
                team.TryShowOptable();
            });
            // A one-grid path that is the hero's own corner cell means cast in place (see
            // _OnMove), so the move step is left out.
            var isSameGrid=path.Count==1&&path[0]==mapUnit.leftBottom;
            if (!isSameGrid)
            {
                wf.add(cb =>
                {
                    _ChangeState(HeroState.Moving);
                    moveUnit.MoveTo(path, cb);
                });
            }   

            wf.add(cb =>
            {
                OptAfterMove(effs, cb);
            });

            wf.add(cb =>
            {
                // A hero killed by after-move effects, such as a mine, skips its cast.
                if (_state != HeroState.Die)
                {
                    OptCast(effs, cb);
                }
                else
                {
                    cb();
                }
            });

            wf.add(cb =>
            {
                OnAfterCast(effs, cb);
            });

            wf.add(cb =>
            {
                // Buffs for this hero itself were handled in OptAfterMove and the skill, so
                // AddBuffToOthers only handles the other targets.
                AddBuffToOthers(_team.camp == battle.myCamp, effs.effs);
                cb();
            });

            // The guide tip step is queued only when the skill actually produced effects and the
            // guide wants a tip for this hero ID.
            if (GuidePVE.instance != null
                && GuidePVE.instance.NeedTip(heroConfig.getID())
                && effs.effs != null && effs.effs.Count != 0
                )
            {
                wf.add(cb =>
                {
                    GuidePVE.instance.TipHero(heroConfig.getID(), cb);
                });
            }

            wf.add(cb =>
            {
                if (_state != HeroState.Die)
                {
                    _ChangeState(HeroState.Idle);
                }
                // A non-zero winner in the reward means this action ended the battle, so checkout
                // starts once the action has finished playing.
                if (effs.reward != null && effs.reward.winner != 0)
                {
                    _battle.CheckOut(effs.reward, effs.mvp);
                }
                cb();
            });
            wf.run();
        }

        public virtual void AddBuff(bool isMyTurn,common.opt_effected effectData)
        {
            buffComponent.AddBuff(isMyTurn, effectData);
        }

        /// <summary>
        /// Only assigns the new state; the switch cases do nothing extra.
        /// </summary>
        protected void _ChangeState(BattleHero.HeroState s)
        {
            switch (s)
            {
            case BattleHero.HeroState.Moving:
                {
                    break;
                }
            case BattleHero.HeroState.Idle:
                {
                    break;
                }
            case BattleHero.HeroState.Die:
                {
                    break;
                }
            case BattleHero.HeroState.Casting:
                {
                    break;
                }
            }
            _state = s;
        }

        /// <summary>
        /// Skips entries with no buff changes, entries for this hero itself, and uids that no
        /// longer map to a living BattleHero.
        /// </summary>
        protected void AddBuffToOthers(bool isMyTurn, List<common.opt_effected> datas)
        {
            foreach (var data in datas)
            {
                Debug.Log("buff AddBuffToOthers");
                var buffs = data.buff_delta_data;
                if (buffs == null || buffs.Count == 0) { continue; }
                long heroUID = data.hero_uid;
                if (heroUID == UID) { continue; }

                var hero = battle.GetBattleHero(heroUID);
                if (hero == null) { continue; }

                hero.AddBuff(isMyTurn,data);
            }
        }

        /// <summary>
        /// Buffs are updated first, then non-zero AP and cure changes. An hp delta of 0 with
        /// Default or PuTong damage stops there, with no HUD text. With DiDang damage, a 0 delta
        /// still goes through ChangeHP, so its HUD text shows. Any non-zero hp delta is applied,
        /// whatever the damage type.
        /// </summary>
        public override void OnHurt(common.battle_hero heroDelta, List<common.battle_buff> buffs, common.DamageType damageType)
        {
            buffComponent.OnHurt(buffs);
            if (heroDelta != null && heroDelta.current_property != null)
            {
                Debug.Log(data.ID+"------hurt is ap" + heroDelta.current_property.ap + "hp" + heroDelta.current_property.hp + "energy" + heroDelta.current_property.energy);
                
                if (heroDelta.current_property.ap != 0)
                {
                    ChangeAP(heroDelta.current_property.ap);
                }
                if (heroDelta.current_property.cure != 0)
                {
                    ChangeCure(heroDelta.current_property.cure);
                }

                if (damageType == common.DamageType.Default || damageType == common.DamageType.PuTong )
                {
                    if (heroDelta.current_property.hp == 0)
                    {
                        Debug.Log("hurt hp is 0");
                        return;
                    }
                }

                if (heroDelta.current_property.hp == 0 && damageType == common.DamageType.DiDang)
                {
                    ChangeHP(heroDelta.current_property.hp, damageType);
                }

                if ( heroDelta.current_property.hp != 0)
                {
                    ChangeHP(heroDelta.current_property.hp, damageType);
                }

            }
        }

        /// <summary>
        /// The damage type is the integer after the last comma; for example, "x,y,3" gives
        /// (DamageType)3. Text with no comma gives PuTong. int.Parse throws when the last field is
        /// not a number.
        /// </summary>
        public override common.DamageType ShowHurtType(string strdata)
        {
            common.DamageType resType=common.DamageType.PuTong;
            string text=strdata;
            if (strdata.Contains(","))
            {
                var opts = strdata.Split(',');
                text = opts[opts.Length - 1];

                

                resType = (common.DamageType)int.Parse(text);

            }
            return resType;
        }

        /// <summary>
        /// Sets HP directly with a floor of 0 but no cap at max, so the label can turn green for
        /// over-max HP. It does not show HUD text and does not start the death sequence.
        /// </summary>
        public override void SetCurHp(int toHP)
        {
            _currentProperty.hp = toHP;
            _currentProperty.hp = _currentProperty.hp <= 0 ? 0 : _currentProperty.hp;
            hpLabel.text = _currentProperty.hp.ToString();
            if (_currentProperty.hp < _maxProperty.hp)
            {
                hpLabel.color = Color.red;
            }
            else if (_currentProperty.hp == _maxProperty.hp)
            {
                hpLabel.color = Color.white;
            }
            else if (_currentProperty.hp > _maxProperty.hp)
            {
                hpLabel.color = Color.green;
            }
        }

        /// <summary>
        /// Adds the delta and clamps the result to the range 0 to max; for example, 30 HP with max
        /// 50 and a delta of -40 gives 0 and starts _Die, while 40 HP with +30 gives 50. Only
        /// PuTong and BaoJi damage shake the icon and play the red flash. The HUD always shows the
        /// raw delta, not the clamped change.
        /// </summary>
        public virtual void ChangeHP(int deltaHP,common.DamageType damageType)
        {
            if (_state == HeroState.Die) { Debug.LogError(" hero " + myID + " already die ."); return; }
            _currentProperty.hp += deltaHP;
            _currentProperty.hp = _currentProperty.hp <= 0 ? 0 : _currentProperty.hp;
            _currentProperty.hp = _currentProperty.hp > _maxProperty.hp ? _maxProperty.hp : _currentProperty.hp;
            switch (damageType)
            {
                case common.DamageType.PuTong:
                case common.DamageType.BaoJi:
                        View.ObjectShakeController.instance.SetShake(_iconAnimator.transform, 0.25f, 0.1f);
                        _tweenHero.PlayForward();
                        break;
            }

            SingletonObject<Game>.instance.battleService.ShowHUDText(this.data.UID,damageType,deltaHP, this.markHUD.position, 1f);

            hpLabel.text = _currentProperty.hp.ToString();
            if (_currentProperty.hp < _maxProperty.hp)
            {
                hpLabel.color = Color.red;
            }
            else if (_currentProperty.hp == _maxProperty.hp)
            {
                hpLabel.color = Color.white;
            }
            else if (_currentProperty.hp > _maxProperty.hp)
            {
                hpLabel.color = Color.green;
            }
            if (_currentProperty.hp == 0)
            {
                
                StartCoroutine(_Die());
            }


        }

        /// <summary>
        /// A zero delta is ignored, and AP is floored at 0 with no upper cap.
        /// </summary>
        public override void ChangeAP(int deltaAP)
        {
            if (deltaAP == 0) { return; }
            _currentProperty.ap += deltaAP;
            _currentProperty.ap = _currentProperty.ap <= 0 ? 0 : _currentProperty.ap;
            _attackLabel.text = _currentProperty.ap.ToString();
            if (_currentProperty.ap < _maxProperty.ap)
            {
                _attackLabel.color = Color.red;
            }
            else if (_currentProperty.ap == _maxProperty.ap)
            {
                _attackLabel.color = Color.white;
            }
            else if (_currentProperty.ap > _maxProperty.ap)
            {
                _attackLabel.color = Color.green;
            }
            // SetHurt rewrites the same label based on the hero's Type, so AP stays shown for Type
            // 1 and cure for Type 2.
            SetHurt();
        }

        /// <summary>
        /// Uses the same label as ChangeAP; SetHurt then decides which value stays shown.
        /// </summary>
        public override void ChangeCure(int deltaCure)
        {
            if (deltaCure == 0) { return; }
            _currentProperty.cure += deltaCure;
            _currentProperty.cure = _currentProperty.cure <= 0 ? 0 : _currentProperty.cure;
            _attackLabel.text = _currentProperty.cure.ToString();
            if (_currentProperty.cure < _maxProperty.cure)
            {
                _attackLabel.color = Color.red;
            }
            else if (_currentProperty.cure == _maxProperty.cure)
            {
                _attackLabel.color = Color.white;
            }
            else if (_currentProperty.cure > _maxProperty.cure)
            {
                _attackLabel.color = Color.green;
            }
            SetHurt();
        }

        /// <summary>
        /// Energy changes without bounds and without updating any UI; CanOptNow compares it with
        /// the team's steps.
        /// </summary>
        public override void ChangeEnergy(int deltaEnergy)
        {
            Debug.Log("---------------------------ChangeEnergy " + deltaEnergy);
            this.Cur_Property.energy += deltaEnergy;
            Debug.Log("---------------------------this hero ChangeEnergy " + this.Cur_Property.energy);
        }

        /// <summary>
        /// A null data list skips the buff and aura turn-start handling but still refreshes the
        /// operable mark.
        /// </summary>
        public virtual void BeginRound(bool myTurn, List<common.opt_effected> data)
        {
            if (data != null)
            {
                var myEffData = findMyDatas(data);
                _buffComponent.OnTurnBegin(myTurn, myEffData);
                foreach (var effData in data)
                {
                    if (effData.hero_uid == UID && effData.delta_aura != null)
                    {
                        _auraMgr.OnTurnBegin(myTurn,effData);
                    }
                }
                
            }
            TryShowOptable();
        }

        private common.opt_effected findMyData(List<common.opt_effected> list)
        {
            common.opt_effected res = null;
            foreach (var e in list)
            {
                if (e.hero_uid == UID)
                {
                    res = e;
                    break;
                }
            }
            return res;
        }

        private List<common.opt_effected> findMyDatas(List<common.opt_effected> list)
        {
            List<common.opt_effected> res = new List<common.opt_effected>();
            foreach (var e in list)
            {
                if (e.hero_uid == UID)
                {
                    res.Add(e);
                }
            }
            return res;
        }

        /// <summary>
        /// _opted is cleared only at the end of this team's own turn, which makes the hero operable
        /// again next turn.
        /// </summary>
        public virtual void EndRound(bool myTurn, List<common.opt_effected> data)
        {
            if (myTurn)
            {
                this._opted = false;
            }
            var myEffData = findMyDatas(data);
			_buffComponent.OnTurnEnd(myTurn, myEffData);
			foreach (var effData in data)
            {
                if (effData.hero_uid == UID && effData.delta_aura != null)
                {
                    _auraMgr.OnTurnEnd(myTurn, effData);
                }
			}
            TryShowOptable();
        }

        #region showEmptyLayer

        /// <summary>
        /// Replaced in Awake by the material's _DarkColor value.
        /// </summary>
        Color _frozenColor = Color.black * .5f;
        static Color initColor = new Color(0f, 0f, 0f, 0f);

        /// <summary>
        /// The fade starts only while _ShowDark is below 1, so repeated refreshes of an already
        /// darkened hero do not restart it.
        /// </summary>
        private void _ShowFrozen()
        {
            moveUnit.ShowBattalion();
            if (_showOptable.material.GetFloat("_ShowDark") < 1f)
            {
                StartCoroutine(_FrozenEffect(.5f));
            }
        }

        /// <summary>
        /// Turns on the dark overlay, then over playTime seconds moves _DarkColor from transparent
        /// black to _frozenColor, one step per frame.
        /// </summary>
        IEnumerator _FrozenEffect(float playTime)
        {
            _showOptable.material.SetFloat("_ShowDark", 1f);
            float beg = Time.time;
            while (Time.time - beg < playTime)
            {
                Color c = Color.Lerp(initColor, _frozenColor, (Time.time - beg) / playTime);
                _showOptable.material.SetColor("_DarkColor", c);
                yield return 0;
            }
        }

        private void _ShowImmediatelyEffect()
        {
            moveUnit.ShowAttackMark();
        }

        private void _ShowDefault()
        {
            _showOptable.material.SetFloat("_ShowDark", 0f);
            moveUnit.ShowBattalion();
        }

        /// <summary>
        /// Affects only the local player's heroes. In their turn, a hero able to cast right now
        /// shows the attack mark, a hero that has acted is darkened, and the rest show the normal
        /// look. Outside their turn they always show the normal look.
        /// </summary>
        public void TryShowOptable()
        {
            if (isPlayerCtrlHero)
            {
                if (team.isMyTurn)
                {
                    if (CanCastNow())
                    {
                        _ShowImmediatelyEffect();
                    }
                    else if (_opted)
                    {
                        _ShowFrozen();
                    }
                    else
                    {
                        _ShowDefault();
                    }
                }
                else
                {
                    _ShowDefault();
                }
            }
        }

        #endregion

        /// <summary>
        /// In the low-energy case this checks _CanCastNow twice, once inside CanOptNow and once
        /// here; the result is the same.
        /// </summary>
        public bool CanCastNow()
        {
            if (!CanOptNow()) { return false; }
            return _CanCastNow();
        }

        /// <summary>
        /// Heroes listed in FreeCastHeroIDs always count as having a target. For the rest, each
        /// attack-radius offset is turned into a grid relative to the hero's corner cell and camp,
        /// and the first targetable unit of type Hero or Unknown there is enough.
        /// </summary>
        private bool _TargetInSight()
        {
            foreach(var e in  util.SingletonObject<Game>.instance.configObject.FreeCastHeroIDs())
            {
                if(e==this.data.ID)
                {
                    return true;
                }
            }
            foreach (var target in _attackAreaConfig.Coordinate)
            {
                Grid grid = map.GetGridByDelta(mapUnit.leftBottom.index, target.Convert(), camp);
                if (grid != null && !grid.empty)
                {
                    foreach (var unit in grid.units)
                    {
                        if (Targetable(unit))
                        {
                            if (unit.Type == common.battle_unit.unit_type.Hero /*或者魔法阵*/|| unit.Type == common.battle_unit.unit_type.Unknown)
                            {
                                return true;
                            }
                        }   
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Buffs can block casting outright. CAN_WITH_TARGET also needs a target in range, while
        /// CAN needs nothing more.
        /// </summary>
        private bool _CanCastNow()
        {
            if (!_buffComponent.CanCastSkill()) { return false; }
            LSharp.skill.emCanCast canCast = _skill.CanCastNow();
            if (canCast == LSharp.skill.emCanCast.CAN_WITH_TARGET) { return _TargetInSight(); }
            if (canCast == LSharp.skill.emCanCast.CAN) { return true; }
            return false;
        }

        /// <summary>
        /// Casts only when there is effect data and buffs allow casting. Each entry is paired with
        /// its battle unit before Skill.Cast runs. In every other case finished is called at once,
        /// so the Opt chain never stalls.
        /// </summary>
        protected void _Cast(List<common.opt_effected> data, util.functional finished)
        {
            Debug.Log(this.data.ID + "_Cast:" + data.Count + buffComponent.CanCastSkill());
            if (data.Count != 0 && buffComponent.CanCastSkill())
            {
                var effectDatas = new List<EffectData>();
                foreach (var d in data)
                {
                    effectDatas.Add(new EffectData
                    {
                        hero = battle.GetBattleUnit(d.hero_uid),
                        data = d
                    }
                    );
                }
                if (effectDatas.Count > 0)
                {
                    SingletonObject<Game>.instance.audioObject.Play(attackAudio);
                }
                _skill.Cast(effectDatas, finished);
            }
            else
            {
                Debug.Log("ID:" + this.data.ID + ",skill target data empty,can not cast skill");
                finished();
            }
            
        }

        /// <summary>
        /// Loads per-hero audio by ID, registers this hero's HUD text entry, and adds input or
        /// attack-area components depending on ownership. It then resolves the config chain from
        /// hero to skill to attack radius. SetHurt and SetHurtIcon need _heroConfig, so they run
        /// after the lookup. _initiated turns true only after the state is Idle.
        /// </summary>
        private void _Init()
        {
            selectedAudio1 = Resources.Load("Audio/Source/HeroMusic/" + data.ID + "selected1") as AudioClip;
            selectedAudio2 = Resources.Load("Audio/Source/HeroMusic/" + data.ID + "selected2") as AudioClip;
            dieAudio = Resources.Load("Audio/Source/HeroMusic/" + data.ID + "die") as AudioClip;

            markHUD = transform.FindChild("MarkHUDPosition");

            SingletonObject<Game>.instance.battleService.CreateHUDText(UID, GameObject.Find("HUDManager").transform);


            if (isPlayerCtrlHero)
            {
                _moveOpt = gameObject.AddComponent<MoveOperate>();
                _moveOpt.moveEvent += _OnMove;
            }
            else
            {
                gameObject.AddComponent<AttackArea>();
            }

            hpLabel.text = _currentProperty.hp.ToString();

            _heroConfig = SingletonObject<Game>.instance.configObject.Heros[data.ID];
            if(_heroConfig.Halo!=0)
            {
                // Only heroes with a non-zero Halo get an aura prefab, so auraTween stays null for
                // the others.
                var uiaura = Resources.Load("Prefab/Aura/Aura_" + _heroConfig.Halo) as GameObject;
                var objAura = GameObject.Instantiate(uiaura, Vector3.zero, Quaternion.identity) as GameObject;
                objAura.transform.parent = transform;
                View.ViewUtils.InitPrefab(objAura.transform);
                auraTween = objAura.GetComponent<UIPlayTween>();
            }

            _skillConfig = SingletonObject<Game>.instance.configObject.Skill[_heroConfig.Skill];
            _attackAreaConfig = SingletonObject<Game>.instance.configObject.AttackRadius[_skillConfig.Radius];
            _heroLevelConfig = SingletonObject<Game>.instance.configObject.GenedHerosLevel[data.ID];

            SetHurt();

            _showDetail=gameObject.AddComponent<ShowDetail>();

            _ChangeState(HeroState.Idle);

            _initiated = true;
            SetHurtIcon();
        }

        /// <summary>
        /// Handles MoveOperate input. A null path means casting from the current cell, which is
        /// allowed only if CanCastNow; it is then turned into a one-grid path that Opt recognises
        /// as no movement. Outside guide mode, input is locked and a MOVE request is sent with each
        /// grid's realIndex. The response goes to the battle, which is expected to call Opt, where
        /// optEnable is restored.
        /// </summary>
        private void _OnMove(List<Grid> path)
        {
            if (_battle.state == BattleCtrl.BattleState.Fighting)
            {
                if (path == null)
                {
                    if (!CanCastNow())
                    {
                        Debug.Log(" can not cast in my grid ");
                        return;
                    }
                    path = new List<Grid>();
                    path.Add(mapUnit.leftBottom);
                }
                if (!_battle.guideModel)
                {
                    _battle.optEnable = false;
                    var req = new slg_message.battle_opt_request();
                    req.battle_id = _battle.UID;
                    req.data = new slg_message.opt_data();
                    req.data.hero_uid = this.UID;
                    req.data.opt = slg_message.opt_data.opt_type.MOVE;
                    foreach (var grid in path)
                    {
                        req.data.to_indexes.Add
                            (
                                new slg_message.index
                                {
                                    to_index_c = grid.realIndex.col,
                                    to_index_r = grid.realIndex.row
                                }
                            );
                    }
                    SingletonObject<Game>.instance.netObject.Request<slg_message.battle_opt_response>("BattleService.OptRequest", req,
                        res =>
                        {
                            _battle.OptResponse(res, req.data);
                        }, false
                    );
                }
                else
                {
                    _battle.guide.OnHeroMove(this, path);
                }
            }
            else
            {
                Debug.LogError(" invalid move operate current battle state " + _battle.state);
            }
        }
        /// <summary>
        /// Death runs in this order: movement is hidden and the state becomes Die, so alive turns
        /// false and ChangeHP refuses. Animation, HP panel, buff icons and auras are cleared, and
        /// the dissolve runs alongside the 1.5 s effect. The grid is then marked, buffs are removed
        /// and the hero leaves the battle. After one more second the HUD entry and view go, the
        /// current team refreshes its marks, and the GameObject is destroyed.
        /// </summary>
        IEnumerator _Die()
        {
            Debug.Log("ID:" + myID + " die."+data.ID);
            _move.Hidden();
            _ChangeState(HeroState.Die);
            PauseSkillAnimation();
            NGUITools.SetActive(_attribute.gameObject, false);
            _buffHeadViewMgr.RemoveAll();
            _auraMgr.CleanUp();
            StartCoroutine(_DieEffectCommon());
            yield return show_die_auto("sw01", footPoint.position, 1.5f);
            SetDieGrid(mapUnit.leftBottom);
            _buffComponent.RemoveAll();
            _battle.RemoveHero(myID);
            HidUnderAttactEffect();
            if (isPlayerCtrlHero)
            {
                _moveOpt.OnCtrlDisable();
            }
            yield return new WaitForSeconds(1f);
            SingletonObject<Game>.instance.battleService.RemoveHUDText(myID);
            NGUITools.SetActive(_view.gameObject, false);
            _battle.curTeam.TryShowOptable();
            GameObject.Destroy(this.gameObject);
        }
        /// <summary>
        /// Spawns a local effect at pos and removes it after playTimesec seconds; the caller waits
        /// on this.
        /// </summary>
        protected IEnumerator show_die_auto(string effectName, Vector3 pos, float playTimesec)
        {
            var eff = SingletonObject<Game>.instance.battleService.CreateEffectFromLocal(effectName);
            eff.transform.position = pos;
            yield return new WaitForSeconds(playTimesec);
            SingletonObject<Game>.instance.battleService.RemoveEffect(eff.transform);
        }
        /// <summary>
        /// Plays the die sound if one was loaded, then raises the dissolve _Amount by 0.005 each
        /// frame, reaching 1 after 200 frames; the last step is clamped to 1.
        /// </summary>
        private IEnumerator _DieEffectCommon()
        {
            if (dieAudio != null)
            {
                Debug.Log("   private IEnumerator _Die()this.dieAudio");
                SingletonObject<Game>.instance.audioObject.Play(this.dieAudio);
            }
            
            _showOptable.material.SetFloat("_ShowDie", 1f);
            float markTime = 0;
            while (markTime < 1)
            {
                markTime += 0.005f;
                if (markTime > 1)
                {
                    markTime = 1;
                }
                _showOptable.material.SetFloat("_Amount", markTime);
                yield return 0;
            }
        }

        /// <summary>
        /// Type 1 heroes show AP and Type 2 heroes show cure on the attack label. The label turns
        /// red below max, white at max and green above max; any other Type leaves the label
        /// unchanged.
        /// </summary>
        private void SetHurt()
        {
            switch(this._heroConfig.Type)
            {
                case 1:
                    _attackLabel.text = _currentProperty.ap.ToString();
                    if (_currentProperty.ap < _maxProperty.ap)
                    {
                        _attackLabel.color = Color.red;
                    }
                    else if (_currentProperty.ap == _maxProperty.ap)
                    {
                        _attackLabel.color = Color.white;
                    }
                    else if (_currentProperty.ap > _maxProperty.ap)
                    {
                        _attackLabel.color = Color.green;
                    }
                    break;
                case 2:
                    _attackLabel.text = _currentProperty.cure.ToString();
                    if (_currentProperty.cure < _maxProperty.cure)
                    {
                        _attackLabel.color = Color.red;
                    }
                    else if (_currentProperty.cure == _maxProperty.cure)
                    {
                        _attackLabel.color = Color.white;
                    }
                    else if (_currentProperty.cure > _maxProperty.cure)
                    {
                        _attackLabel.color = Color.green;
                    }
                    break;
            }
        }

        /// <summary>
        /// Cells nearer row 0, column 0 get higher sorting orders, so they draw on top. On a 5 by 4
        /// map, row 1, column 2 gives 20 - 5 - 2 = 13, plus 6 = 19; row 0, column 0 gives 26.
        /// </summary>
        public void SetOrderLayer(Grid grid)
        {
            int offest = 6;
            int z = this.map.colNum * this.map.rowNum - grid.index.row * this.map.colNum - grid.index.col;
            _iconAnimation.GetComponent<SpriteRenderer>().sortingOrder=z + offest;
        }

        /// <summary>
        /// Picks the attack-label icon to match SetHurt: an attack icon for Type 1 and a support
        /// icon for Type 2.
        /// </summary>
        private void SetHurtIcon()
        {
            switch ((this._heroConfig.Type))
            {
                case 1:
                    _attackIcon.spriteName = "attack_icon";
                    break;
                case 2:
                    _attackIcon.spriteName="support_icon";
                    break;
            }
        }

        /// <summary>
        /// Returns a fixed colour for Type 1 and for Type 2, and white for any other Type.
        /// </summary>
        public Color GetAttackAreaColor()
        {
             Color color=Color.white;
            switch ((this._heroConfig.Type))
            {
                case 1:
                    color = new Color(0.9137255f, 0.14509805f, 0.14509805f, 1f);
                    break;
                case 2:
                    color = new Color(0.039215688f, 0.85490197f, 0.5372549f, 1f);
                    break;
            }

            return color;
        }

        /// <summary>
        /// Invalid is first and so is the default value, which marks a hero that has not run _Init
        /// yet.
        /// </summary>
        public enum HeroState
        {
            Invalid,
            Idle,
            Moving,
            Casting,
            Die,
        }
    }
}

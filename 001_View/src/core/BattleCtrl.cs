/*
 * Runs one battle scene on the client. It builds the map, heroes, towers and attachments from
 * battle data taken from the data object, or from a replay, then plays the intro and drives turns
 * from server pushes. Pushes, and the responses to this client's own requests, all enter through
 * OnOpt. OnOpt runs a FAIL operation at once and queues everything else. One coroutine, picked by
 * _fightWithAI, drains that queue one message at a time and waits for each animated operation to
 * finish before taking the next. State goes from Waitting through Initated to Fighting and then
 * Finished, which stops the drain loop and the timer; Start registers the push handlers and
 * OnDestroy removes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using common;
using net;
using slg_message;
using UnityEngine;
using util;
using View;

using Random = UnityEngine.Random;

namespace core {
  /// <summary>
  /// Expects a BattleOpt component on the same GameObject, fetched in Awake, and in guide mode a
  /// GuideScene among its parents. The redTeam and blueTeam fields must be assigned before loading,
  /// because _Init picks between them by each team's camp.
  /// </summary>
  public class BattleCtrl : MonoBehaviour {
    /// <summary>
    /// Set in this class as follows: Load sets Waitting, _Init sets Initated, _OnBeginFight sets
    /// Fighting and CheckOut sets Finished. Invalid is the default value until Load runs.
    /// </summary>
    public enum BattleState {
      Invalid,
      Initated,
      Deploying,
      Waitting,
      Fighting,
      Finished,
    }
    public BattleTeam redTeam;
    public BattleTeam blueTeam;
    private Map _map;
    private BattlePVEPage _pageUI;

    private long _uid;
    private Camp _myCamp;
    private BattleState _state;

    /// <summary>
    /// Heroes keyed by hero_data.UID as added in _InitHeros and removed by RemoveHero;
    /// Dictionary.Add throws if the same UID is added twice.
    /// </summary>
    private Dictionary<long, BattleHero> _heros = new Dictionary<long, BattleHero>();
    /// <summary>
    /// Turn length in seconds. Start replaces it from config and every next-turn push replaces it
    /// again; _ShowTimer refills the countdown from it truncated to whole seconds, so 30.7 gives
    /// 30.
    /// </summary>
    public float timeOutSeconds = 30;
    public float heroEnterBattleDeltaTime = .5f;
    public float deployHeroSeconds = 10;
    /// <summary>
    /// Blocks, apples and mines added by AddAttachment, keyed by their battle_unit uid;
    /// GetAttachment and RemoveAttachment look them up here.
    /// </summary>
    private Dictionary<long, Attachment> _attachments = new Dictionary<long, Attachment>();

    /// <summary>
    /// Filled by _Init with each team's own camp as the key. myTeam, otherTeam, curTeam and GetTeam
    /// index it directly, so they throw KeyNotFoundException until _Init has added the camp they
    /// ask for.
    /// </summary>
    private Dictionary<Camp, BattleTeam> _teams = new Dictionary<Camp, BattleTeam>();
    /// <summary>
    /// Camp whose turn it is. It comes from the battle data or the reconnect response, and
    /// TurnToNext flips it.
    /// </summary>
    private Camp _currCamp = Camp.RED;
    /// <summary>
    /// Set by _ResetTimer and cleared by _ShowTimer, which refills the countdown on its next frame,
    /// so a turn change restarts the clock.
    /// </summary>
    private bool _resetTimer;
    /// <summary>
    /// Rebuilt by _LoadMap as "Map" plus the numeric map id; the mission begin and complete tags
    /// also use it.
    /// </summary>
    public string mapID = "Map10002";
    /// <summary>
    /// First round that shows fatigue: from this round on, _TryShowDefendBlock shows the fatigue
    /// mark and defend blocks on every turn change. Start replaces it with the configured punish
    /// start round.
    /// </summary>
    public int turnTimes = 7;

    /// <summary>
    /// True only when Start found replay data, in which case _Replay feeds recorded messages
    /// instead of live traffic.
    /// </summary>
    private bool _replayModel;
    private bool _guidModel;
    private GuideScene _guid;
    private common.battle.battle_model _model;
    /// <summary>
    /// Round counter. It advances only when the turn passes back to RED, so one round is a RED turn
    /// plus a BLUE turn.
    /// </summary>
    private int _roundNumber;
    /// <summary>
    /// Seconds left in the current turn, shown by _ShowTimer. It is seeded from the battle data,
    /// the reconnect response or timeOutSeconds.
    /// </summary>
    private float _countdown;

    /// <summary>
    /// Holds Time.time from Start, or 0 once Load takes the intro path. _ShowTimer turns a nonzero
    /// value into the loading time to subtract from the countdown.
    /// </summary>
    private float _markTime;
    /// <summary>
    /// Set in _Init when the opponent's player uid is negative. It picks the AI or player queue in
    /// OnOpt and _Replay, and which drain coroutine _OnBeginFight starts.
    /// </summary>
    private bool _fightWithAI;
    // opt
    public const string optBattleOptPush = "BattleOptPush";
    public const string optReadyTOFightPush = "ReadyTOFightPush";
    public const string optNextTurnPush = "NextTurnPush";
    public const string optResponse = "OptResponse";
    public const string optQuickContentPush = "QuickContentPush";

    /// <summary>
    /// Messages waiting for _ShowAIOpt, oldest first.
    /// </summary>
    private LinkedList<tuple3<string, ProtoBuf.IExtensible, object>> _cachedAIOpt = new LinkedList<tuple3<string, ProtoBuf.IExtensible, object>>();
    /// <summary>
    /// Messages waiting for _ShowPlayerOpt, oldest first.
    /// </summary>
    private LinkedList<tuple3<string, ProtoBuf.IExtensible, object>> _cachedPlayerOpt = new LinkedList<tuple3<string, ProtoBuf.IExtensible, object>>();
    /// <summary>
    /// Spare tuple3 holders put back by _Recycle and reused by _GetFreeNode. Only the holders are
    /// reused; the list nodes around them are created anew.
    /// </summary>
    private LinkedList<tuple3<string, ProtoBuf.IExtensible, object>> _freeList = new LinkedList<tuple3<string, ProtoBuf.IExtensible, object>>();

    /// <summary>
    /// Whether this client's team accepts input; it changes only through optEnable, which also
    /// informs myTeam.
    /// </summary>
    private bool _optEnabled;

    /// <summary>
    /// Sibling component that plays ADSKILL operations.
    /// </summary>
    private BattleOpt _battleOptHandle;

    public Camp myCamp {
      get {
        return _myCamp;
      }
    }

    public long UID {
      get { return _uid; }
    }

    public Map map {
      get {
        return _map;
      }
    }

    public Camp curCamp {
      get {
        return _currCamp;
      }
    }

    public BattleTeam myTeam {
      get {
        return _teams[_myCamp];
      }
    }

    /// <summary>
    /// The team whose camp is the opposite of _myCamp; when _myCamp is not RED this asks for RED.
    /// </summary>
    public BattleTeam otherTeam {
      get {
        return _teams[_myCamp == Camp.RED ? Camp.BLUE : Camp.RED];
      }
    }

    public BattleTeam curTeam {
      get {
        return _teams[_currCamp];
      }
    }

    /// <summary>
    /// Compares the acting camp with this client's camp, so it flips on every TurnToNext.
    /// </summary>
    public bool isMyTurn {
      get {
        return _currCamp == myCamp;
      }
    }

    /// <summary>
    /// True once Load has started and still true after Finished. OnDestroy checks it before
    /// detaching the step-change handlers.
    /// </summary>
    public bool valid {
      get {
        return !(_state == BattleState.Invalid);
      }
    }

    public BattleState state {
      get {
        return _state;
      }
    }

    public bool replayModel {
      get {
        return _replayModel;
      }
    }

    public common.battle.battle_model model {
      get {
        return _model;
      }
    }

    public int roundNumber {
      get {
        return _roundNumber;
      }
    }

    public bool guideModel {
      get { return _guidModel; }
      set { _guidModel = value; }
    }

    public GuideScene guide {
      get { return _guid; }
    }

    /// <summary>
    /// The setter also passes the new value to myTeam.OnOptEnabled; the other team is never told.
    /// </summary>
    public bool optEnable {
      get {
        return _optEnabled;
      }
      set {
        _optEnabled = value;
        myTeam.OnOptEnabled(_optEnabled);
      }
    }

    public bool isFighting { get { return _state == BattleState.Fighting; } }

    /// <summary>
    /// Revive is offered only in the destroy and hold models; ReviveHero returns without sending
    /// anything in other models.
    /// </summary>
    public bool canReviveHero {
      get {
        return _model == common.battle.battle_model.DESTORY_MODEL || _model == common.battle.battle_model.HOLD_MODEL;
      }
    }

    /// <summary>
    /// Debug dump of the battle fields. Reading myTeam means it throws until _Init has registered
    /// this client's camp.
    /// </summary>
    public override string ToString() {
      string str = "battle data :";
      str += "\n id " + _uid;
      str += "\n my camp " + _myCamp;
      str += "\n current camp " + _currCamp;
      str += "\n current state " + _state;
      str += "\n current round " + _roundNumber;
      str += "\n operate enabled " + optEnable;
      str += "\n my team data :";
      str += myTeam;
      return str;
    }

    private void Awake() {
      _battleOptHandle = GetComponent<BattleOpt>();
    }

    /// <summary>
    /// Config values replace the inspector values before loading starts. Push handlers are
    /// registered before any load, so pushes that arrive during loading pass through OnOpt and wait
    /// in a queue until _OnBeginFight starts draining it. Replay data takes priority over live
    /// battle data. In guide mode nothing is loaded here; only the GuideScene parent is looked up.
    /// </summary>
    private void Start() {
      _markTime = Time.time;
      turnTimes = Game.instance.configObject.GetPunishStartRound();
      timeOutSeconds = Game.instance.configObject.GetRoundTime();
      Game.instance.netObject.Register<battle_opt_push>(optBattleOptPush, _OnPusOpth);
      Game.instance.netObject.Register<ready_to_fight_push>(optReadyTOFightPush, _OnReadyToFightPush);
      Game.instance.netObject.Register<next_turn_push>(optNextTurnPush, _OnNextTurnPush);
      Game.instance.netObject.Register<quick_content_push>(optQuickContentPush, _QuickContentPush);
      if (!guideModel) {
        ProtoBuf.IExtensible replayData = Game.instance.dataObject.PopData("replayData") as ProtoBuf.IExtensible;
        if (replayData != null) {
          _replayModel = true;
          StartCoroutine(_Replay(replayData as replay_response));
        } else {
          common.battle battleData = Game.instance.dataObject.PopData("battleData") as common.battle;
          StartCoroutine(Load(battleData));
        }
      } else {
        _guid = GetComponentInParent<GuideScene>();
      }
    }

    /// <summary>
    /// Unregisters the four push routes and tells the state object that the battle was left, when
    /// Game.instance still exists. Stopping coroutines here ends the drain loop and the timer along
    /// with this object.
    /// </summary>
    private void OnDestroy() {
      if (Game.instance != null) {
        Game.instance.netObject.UnRegister(optBattleOptPush);
        Game.instance.netObject.UnRegister(optReadyTOFightPush);
        Game.instance.netObject.UnRegister(optNextTurnPush);
        Game.instance.netObject.UnRegister(optQuickContentPush);
        Game.instance.stateObject.LeaveBattle();
      }

      if (valid) {
        myTeam.onStepChange -= _pageUI.SetConsume;
        otherTeam.onStepChange -= _pageUI.SetConsume;
      }

      StopAllCoroutines();
    }

    /// <summary>
    /// Loads the map, builds all units in _Init while the loading bar goes from 50 to 100, creates
    /// the battle page and then follows one of two paths. When data.fighting is set the battle is
    /// already under way: heroes are shown in place, and a reconnection request fetches the turn,
    /// timer and energy before fighting resumes. Otherwise the intro plays, BattleReadyNotify tells
    /// the server this client is ready, and fighting starts only when the ready-to-fight push
    /// arrives. Buffs and auras are set up last, after every hero exists and is placed.
    /// </summary>
    public IEnumerator Load(common.battle data) {
      _state = BattleState.Waitting;
      // The map must exist before _Init, which places every unit through it.
      _LoadMap(data.map_data);
      yield return new WaitForEndOfFrame();
      BattleResourceLoadingPage.instance.ToProgress = 50;
      yield return _Init(data);
      BattleResourceLoadingPage.instance.ToProgress = 100;
      GameObject UIPage = ViewUtils.CreateUIPrefab("BattlePVEPage");
      _pageUI = UIPage.GetComponent<BattlePVEPage>();
      _pageUI.Init(this);
      yield return new WaitForSeconds(1);
      if (_model == common.battle.battle_model.HOLD_MODEL) {
        _map.stronghold.SetActive(true);
      }
      if (data.fighting) {
        yield return new WaitForSeconds(.5f);
        // _InitHeros adds heroes hidden. A reconnect skips the entry animation, so each hero is
        // snapped to its grid position and shown here.
        foreach (var h in _heros) {
          h.Value.mapUnit.ResetPositon();
          h.Value.gameObject.SetActive(true);
        }
        // Yielding a plain value waits one frame.
        yield return 1;
        // The field-of-view animation reports completion through a callback, so the coroutine
        // polls a local flag every frame until the callback sets it.
        bool fovAnimationFinished = false;
        _map.ShowFovAnimation(() => {
          fovAnimationFinished = true;
        });
        while (!fovAnimationFinished) {
          yield return 0;
        }
        yield return _ShowUI();

        // The answer arrives in _OnReconnectResponse, which starts the fight with the server's
        // live turn values.
        battle_reconnection_request req = new battle_reconnection_request();
        req.battle_id = _uid;
        Game.instance.netObject.Request<battle_reconnection_response>("BattleService.BattleReconnection", req, _OnReconnectResponse);
      } else {
        // Setting _markTime to 0 tells _ShowTimer not to subtract loading time, because here the
        // countdown starts fresh from the full turn length.
        _markTime = 0;
        _countdown = (int)timeOutSeconds;
        _pageUI.battleReady.SetMyInfo(myTeam.playerData);
        _pageUI.battleReady.SetOtherInfo(otherTeam.playerData);
        yield return new WaitForSeconds(1);
        if (!guideModel) {
          _pageUI.battleReady.ShowRedEffect();
          _pageUI.battleReady.ShowBlueEffect();
          _pageUI.battleReady.ShowVSEffect();
          yield return new WaitForSeconds(.5f);
        } else {
          // In guide mode the VS panel is hidden and its effects are skipped.
          _pageUI.battleReady.gameObject.SetActive(false);
        }

        bool fovAnimationFinished = false;
        _map.ShowFovAnimation(() => {
          fovAnimationFinished = true;
        });
        while (!fovAnimationFinished) {
          yield return 0;
        }
        yield return _PlayHeroEnterMapAnimation();
        yield return _ShowUI();

        // In guide mode no ready notify is sent.
        if (!guideModel) {
          battle_ready_notify notifyData = new battle_ready_notify();
          notifyData.battle_id = _uid;
          Game.instance.netObject.Notify("BattleService.BattleReadyNotify", notifyData);
        }
        TDGAMission.OnBegin("map:" + mapID + "model:" + _model.ToString());
      }
      // A copy of the hero values is iterated, so changes to _heros during these calls do not
      // break the loop.
      var hs = new List<BattleHero>(_heros.Values);
      for (int i = 0; i < hs.Count; i++) {
        var h = hs[i];
        h.InitBuffs();
        h.InitAuras();
      }
    }

    /// <summary>
    /// The prefab name is "Map" plus the map id, so map id 10002 gives "Map10002". Parenting the
    /// map to this object means it is destroyed together with the battle.
    /// </summary>
    private void _LoadMap(common.battle_map mapData) {
      mapID = "Map" + mapData.map_id;
      _map = UnitFactory.CreateMap(mapID);
      _map.gameObject.transform.parent = gameObject.transform;
      Game.instance.battleService.PlayBGMusic();
      _map.Load();
    }

    /// <summary>
    /// A round number of 0, as in a fresh battle, is shown as round 1; a reconnect keeps the
    /// server's round. OnDestroy removes the step-change subscriptions made here.
    /// </summary>
    private IEnumerator _ShowUI() {
      if (_roundNumber == 0) {
        _roundNumber = 1;
        _pageUI.SetRoundNumber(_roundNumber);
      } else {
        _pageUI.SetRoundNumber(_roundNumber);
      }

      _pageUI.UIEnterAnimation();

      myTeam.onStepChange += _pageUI.SetConsume;
      otherTeam.onStepChange += _pageUI.SetConsume;
      _pageUI.SetOtherInfo(otherTeam.playerData);
      yield return new WaitForSeconds(1);
    }

    /// <summary>
    /// Starts every team's entry coroutine at the same time and counts the callbacks down. With two
    /// teams the counter goes 2, 1, 0, and the wait ends when the slower team finishes.
    /// </summary>
    private IEnumerator _PlayHeroEnterMapAnimation() {
      int counter = _teams.Count;
      foreach (var t in _teams) {
        void _Done() {
          counter--;
        }
        StartCoroutine(t.Value.EnterBattle(_Done));
      }
      while (counter != 0) {
        yield return 0;
      }
    }

    /// <summary>
    /// Clears the VS effects and the entry animation, pauses one second, then starts fighting. It
    /// is reached from the ready-to-fight push or from a replay READY record.
    /// </summary>
    public IEnumerator ReadyToFight(ready_to_fight_push data) {
      _pageUI.battleReady.HiddenRedEffect();
      _pageUI.battleReady.HiddenBlueEffect();
      _pageUI.battleReady.HiddenVSEffect();
      EnterAnimationComponent.instance.Destroy();
      yield return new WaitForSeconds(1);
      yield return _OnBeginFight();
    }

    /// <summary>
    /// Moves the listed heroes back to the server's cells in two passes. Every hero is taken out
    /// before any is put back, so no listed hero still occupies a cell when another hero is placed
    /// there. A hero that is missing, or whose cell fails TestSet, is only logged.
    /// </summary>
    private void _CorrectAnotherPlayerHeors(battle_team team) {
      if (team != null) {
        foreach (var h in team.battle_heros) {
          BattleHero hero = this.GetBattleHero(h.unit_data.uid);
          if (hero != null) {
            hero.mapUnit.TakeOut();
          }
        }
        foreach (var h in team.battle_heros) {
          BattleHero hero = this.GetBattleHero(h.unit_data.uid);
          Index orginInd = new Index {
            row = h.unit_data.index_r,
            col = h.unit_data.index_c
          };


          if (hero != null && hero.mapUnit.TestSet(orginInd)) {
            hero.mapUnit.PutIn(orginInd);
            hero.mapUnit.ResetPositon();
          } else {
            Debug.LogError(" can not found hero or put in target index. ");
          }
        }
      } else {
        Debug.LogError(" can not found team data ");
      }
    }

    /// <summary>
    /// Overwrites the acting camp, the remaining seconds and the round with the server's live
    /// values, sets this team's energy, then starts the fight. _markTime still holds the Start time
    /// here, so _ShowTimer also subtracts the time spent loading.
    /// </summary>
    private void _OnReconnectResponse(ProtoBuf.IExtensible obj) {
      battle_reconnection_response res = obj as battle_reconnection_response;
      _currCamp = res.cur_camp;
      _countdown = res.leftTime;
      _roundNumber = res.cur_turn;
      myTeam.SetCurrentSteps(res.current_energy, true);
      StartCoroutine(_OnBeginFight());
    }

    /// <summary>
    /// Copies the battle header, then builds each team in this order: attachments, heroes, and a
    /// tower in the destroy model only. Each team is registered under its camp only after its units
    /// are built.
    /// </summary>
    private IEnumerator _Init(common.battle data) {
      _uid = data.battle_id;
      _map.campView = data.my_camp;
      _myCamp = data.my_camp;
      _currCamp = data.current_turn;
      _state = BattleState.Initated;
      _roundNumber = data.currentTurns;
      _countdown = data.currentTurnLeftTime;
      _model = data.model;

      int totalPercent = 50;
      int heroCount = 0;
      foreach (var t in data.team_data) {
        heroCount += t.battle_heros.Count;
      }
      // Spreads the remaining 50 percent of the loading bar evenly over all heroes; with 8 heroes
      // each one adds 6.25.
      float step = totalPercent * 1.0f / heroCount;
      foreach (common.battle_team t in data.team_data) {
        // Any camp other than RED goes to blueTeam.
        var team = t.camp == common.Camp.RED ? redTeam : blueTeam;
        team.Init(t, this);
        yield return _InitAttachment(team, t);
        foreach (common.battle_hero h in t.battle_heros) {
          yield return _InitHeros(team, h);
          BattleResourceLoadingPage.instance.ToProgress += step;
        }
        if (_model == common.battle.battle_model.DESTORY_MODEL) {
          yield return _InitTower(team, t);
        }

        team.SetCurrentSteps(t.current_energy, false);
        // Keyed by the team's own camp; Dictionary.Add throws if two teams report the same camp.
        _teams.Add(team.camp, team);
      }

      // A negative opponent uid marks an AI opponent and switches the messages to the AI queue.
      if (otherTeam.playerData.uid < 0) {
        _fightWithAI = true;
      }
      Debug.Log("  IEnumerator _Init( battle data )" + otherTeam.data + otherTeam.playerData.uid);
    }

    /// <summary>
    /// Uses only the Tower-type assist units. The prefab depends on whether the team is this
    /// client's, and the tower is stored as the team's tower and added to the map. If there are
    /// several Tower units, team.tower ends up as the last one, and a null prefab skips that unit.
    /// </summary>
    private IEnumerator _InitTower(BattleTeam team, common.battle_team t) {
      foreach (common.battle_assist_unit attchment in t.battle_assist_unit) {
        if (attchment.unit_data.my_type == battle_unit.unit_type.Tower) {
          MyAsyncOperation asyncOpt = UnitFactory.CreateTower(team.camp == myCamp);
          yield return asyncOpt;
          GameObject prefab = asyncOpt.GetAsset<GameObject>();
          if (prefab != null) {
            GameObject obj = Instantiate<GameObject>(prefab);
            Tower tower = obj.GetComponent<Tower>();
            // Scales the unit to 90 percent of a grid cell in x and y, so a 1.2 by 1.0 cell gives
            // 1.08 by 0.9.
            Vector3 scal = new Vector3(_map.gridSize.x * .9f, _map.gridSize.y * .9f, 1);
            tower.transform.localScale = scal;
            tower.Init(team, attchment);
            team.tower = tower;
            _map.AddUnit(new Index { row = attchment.unit_data.index_r, col = attchment.unit_data.index_c }, tower.mapUnit);
            tower.mapUnit.ResetPositon();
          }
        }
      }
    }

    /// <summary>
    /// Registers the hero in _heros, in its team and on the map, but leaves it inactive; Load or
    /// _ReviveHero shows it once it is placed. This coroutine is also reused to rebuild revived
    /// heroes.
    /// </summary>
    private IEnumerator _InitHeros(BattleTeam team, common.battle_hero h) {
      MyAsyncOperation opt = UnitFactory.CreateHeroAsync(h.hero_data.ID, team.camp == myCamp);
      yield return opt;
      GameObject obj = opt.GetAsset<GameObject>();
      GameObject heroObj = Instantiate<GameObject>(obj);
      MapUnit u = heroObj.GetComponent<MapUnit>();

      Vector3 scal = new Vector3(_map.gridSize.x * .9f, _map.gridSize.y * .9f, 1);
      u.transform.localScale = scal;

      BattleHero bh = u.GetComponent<BattleHero>();
      bh.InitData(h, this, team);
      _heros.Add(h.hero_data.UID, bh);
      team.AddMember(bh);
      _map.AddUnit(new Index { row = h.unit_data.index_r, col = h.unit_data.index_c }, u);
      u.gameObject.SetActive(false);
    }

    /// <summary>
    /// Block units come in pairs that make one two-cell block. The first is held in bau, and when
    /// the second arrives both are added, with the one in the smaller column after IndexByView
    /// getting the "left" prefab. For example, view columns 3 and 4 that IndexByView turns into 4
    /// and 3 make the second unit the left half. Apples and mines are added one at a time with an
    /// empty suffix.
    /// </summary>
    private IEnumerator _InitAttachment(BattleTeam team, common.battle_team t) {
      common.battle_assist_unit bau = null;
      for (int i = 0; i < t.battle_assist_unit.Count; i++) {
        common.battle_assist_unit unit = t.battle_assist_unit[i];

        if (unit.unit_data.my_type == battle_unit.unit_type.Block) {
          if (bau == null) {
            bau = unit;
          } else {
            Index ind_before = new Index { col = bau.unit_data.index_c, row = bau.unit_data.index_r };
            Index ind_now = new Index { col = unit.unit_data.index_c, row = unit.unit_data.index_r };
            Index ind_before_real = map.IndexByView(ind_before);
            Index ind_now_real = map.IndexByView(ind_now);
            if (ind_now_real.col < ind_before_real.col) {
              yield return AddAttachment(t.camp, unit.unit_data, "left", team);
              yield return AddAttachment(t.camp, bau.unit_data, "right", team);
            } else {
              yield return AddAttachment(t.camp, bau.unit_data, "left", team);
              yield return AddAttachment(t.camp, unit.unit_data, "right", team);
            }
          }
        } else if (unit.unit_data.my_type == battle_unit.unit_type.Apple) {
          yield return AddAttachment(t.camp, unit.unit_data, string.Empty, team);
        } else if (unit.unit_data.my_type == battle_unit.unit_type.Mine) {
          yield return AddAttachment(t.camp, unit.unit_data, string.Empty, team);
        }
      }
    }

    /// <summary>
    /// Sends a FAIL operation and hides the settings panel. The response reaches OnOpt through
    /// OptResponse, and OnOpt runs FAIL at once instead of queueing it, so the result shows even
    /// while other messages wait in the queue.
    /// </summary>
    public void GiveUp(GameObject obj) {
      if (_state != BattleState.Fighting) {
        return;
      }

      NGUITools.SetActive(_pageUI.setParent, false);

      battle_opt_request req = new battle_opt_request();
      req.battle_id = UID;
      req.data = new opt_data();
      req.data.opt = opt_data.opt_type.FAIL;
      Game.instance.netObject.Request<battle_opt_response>("BattleService.OptRequest", req, (ProtoBuf.IExtensible res) => { OptResponse(res, req.data); });
    }

    /// <summary>
    /// Requests extra energy only while fighting, on this client's turn, and while the team still
    /// has extra energy. The energy is applied when the ADDENERGY response is replayed through Opt.
    /// </summary>
    public void UseAdditionalEnergy() {
      if (_state != BattleState.Fighting) {
        return;
      }

      if (!myTeam.isMyTurn) {
        return;
      }

      if (!myTeam.hasAddtionalEnergy) {
        return;
      }
      battle_opt_request req = new battle_opt_request();
      req.battle_id = UID;
      req.data = new opt_data();
      req.data.opt = opt_data.opt_type.ADDENERGY;
      Game.instance.netObject.Request<battle_opt_response>("BattleService.OptRequest", req, (ProtoBuf.IExtensible res) => { OptResponse(res, req.data); });
    }

    /// <summary>
    /// Sends the target cell as its real index. The hero appears only when the server's answer
    /// reaches Opt as REVIVE and _ReviveHero rebuilds it.
    /// </summary>
    public void ReviveHero(long heroUID, Grid grid) {
      if (_state != BattleState.Fighting || !canReviveHero) {
        return;
      }
      battle_opt_request req = new battle_opt_request();
      req.battle_id = UID;
      req.data = new opt_data();
      req.data.opt = opt_data.opt_type.REVIVE;
      req.data.hero_uid = heroUID;
      req.data.to_indexes.Add(
        new index {
          to_index_c = grid.realIndex.col,
          to_index_r = grid.realIndex.row
        });
      Game.instance.netObject.Request<battle_opt_response>("BattleService.OptRequest", req, (ProtoBuf.IExtensible res) => { OptResponse(res, req.data); });
    }

    /// <summary>
    /// Shows a pooled revive effect at the given position for 0.8 seconds, then returns it to the
    /// pool.
    /// </summary>
    IEnumerator showReviveHeroEffect(Vector3 pos) {
      ObjectPoolOperation defendObj = Game.instance.battleService.CreateEffectAsync("rctx");
      yield return defendObj;
      GameObject defendEffect = defendObj.gameObject;
      defendEffect.transform.position = pos;
      yield return new WaitForSeconds(.8f);
      Game.instance.battleService.RemoveEffect(defendEffect.transform);
    }
    /// <summary>
    /// Outside guide mode this only notifies the server; the turn flips later, when the next-turn
    /// push is drained from the queue. In guide mode the GuideScene handles the click.
    /// </summary>
    public void NextTurnRequst(GameObject obj) {
      if (state != BattleState.Fighting && !isMyTurn) {
        return;
      }
      if (!guideModel) {
        next_turn_notify data = new next_turn_notify();
        data.battle_id = UID;
        Game.instance.netObject.Notify("BattleService.NextTurnNotify", data);
      } else {
        guide.OnClickTurnToNext();
      }
    }

    /// <summary>
    /// Sends the button's index as the content id and shows it locally at once. The opponent's
    /// messages arrive as quick-content pushes and are shown by the drain loop.
    /// </summary>
    public void QuickContent(GameObject obj) {
      if (!_pageUI.IsMyInteraction) {
        return;
      }
      if (guideModel) {
        return;
      }
      if (state != BattleState.Fighting) {
        return;
      }

      BattleInteractionButton content = obj.GetComponent<BattleInteractionButton>();

      quick_content_notify data = new quick_content_notify();
      data.battle_id = UID;
      data.content_id = content.index;
      Game.instance.netObject.Notify("BattleService.QuickContent", data);
      Debug.Log("send quick content.");
      _pageUI.ShowMyInteractionInfo(content.index);
    }

    /// <summary>
    /// Takes a hero out of its team, _heros and the map. The hero must exist: for an unknown id,
    /// GetBattleHero returns null and hero.team throws a NullReferenceException.
    /// </summary>
    public void RemoveHero(long heroID) {
      BattleHero hero = GetBattleHero(heroID);
      hero.team.RemoveMember(heroID);
      _heros.Remove(heroID);
      _map.RemoveUnit(hero.mapUnit);
    }

    /// <summary>
    /// Loads the prefab for the unit type and suffix, registers it under its uid and on the map,
    /// then places it. A "left" half starts on its own cell's anchor and moves by half the vector
    /// toward the cell one column to the right, so the pair straddles the cell boundary. A "right"
    /// half sits on its own cell's anchor, and any other attachment sits at the unit's center.
    /// Translate moves along the unit's own axes.
    /// </summary>
    public IEnumerator AddAttachment(Camp camp, battle_unit attachData, string suffix, BattleTeam team) {
      Debug.Log("-------AddAttachment----id is-- begin---" + attachData.uid);
      battle_unit.unit_type type = attachData.my_type;
      MyAsyncOperation asyncOpt = UnitFactory.CreateAttachment(type, suffix);
      yield return asyncOpt;
      MapUnit unit = Instantiate<GameObject>(asyncOpt.GetAsset<GameObject>()).GetComponent<MapUnit>();
      Attachment attach = unit.GetComponent<Attachment>();
      attach.Init(this, camp, type, attachData);
      _attachments.Add(attachData.uid, attach);
      _map.AddUnit(new Index { row = attachData.index_r, col = attachData.index_c }, unit);
      Index index = map.IndexByView(new Index { row = attachData.index_r, col = attachData.index_c });
      Debug.Log("AddAttachment" + suffix + "==" + myCamp + "=>" + camp + "index.row:" + attachData.index_r + "index.col:" + attachData.index_c + "real index index.row:" + index.row + "index.col:" + index.col);
      if (suffix == "left") {
        Grid grid_right = map.GetGrid(new Index { row = index.row, col = index.col + 1 });
        Grid grid_left = map.GetGrid(index);
        Vector3 dir = grid_right.anchor - grid_left.anchor;
        unit.transform.position = grid_left.anchor;
        unit.transform.Translate(dir / 2);

      } else if (suffix == "right") {
        Grid grid = map.GetGrid(index);
        unit.transform.position = grid.anchor;
      } else {
        unit.transform.position = unit.center;
      }
      Debug.Log("-------AddAttachment----id is-----" + attachData.uid);
      // The team learns about the attachment only after it is placed.
      team.AddAttachment(attach);
    }

    /// <summary>
    /// Unknown ids are ignored apart from the log written by GetAttachment.
    /// </summary>
    public void RemoveAttachment(long attachId) {
      Attachment attach = GetAttachment(attachId);
      if (attach != null) {
        _map.RemoveUnit(attach.Unit);
        _attachments.Remove(attachId);
        Destroy(attach.gameObject);
      }
    }

    /// <summary>
    /// Takes the id as text. long.Parse throws FormatException for non-numeric text and
    /// OverflowException beyond the long range, and a missing id returns null after a log.
    /// </summary>
    public Attachment GetAttachmentForLSharp(string attachStrId) {
      long attachId = long.Parse(attachStrId);
      Attachment attach = null;
      bool find = _attachments.TryGetValue(attachId, out attach);
      if (!find) {
        Debug.Log("Attachment with id " + attachId + " not exist");
      }
      return attach;
    }

    public Attachment GetAttachment(long attachId) {
      Attachment attach = null;
      bool find = _attachments.TryGetValue(attachId, out attach);
      if (!find) {
        Debug.Log("Attachment with id " + attachId + " not exist");
      }
      return attach;
    }

    /// <summary>
    /// A null reward or a winner of 0 means there is no result yet, so nothing happens. Otherwise
    /// the state becomes Finished, which ends the drain loop and the timer, and the result is
    /// shown. It is reached both from TurnToNext and from a FAIL operation.
    /// </summary>
    public void CheckOut(battle_reward_push reward, mvp_data mvp) {
      if (reward == null || reward.winner == 0) {
        return;
      }
      _state = BattleState.Finished;
      if (GuidePVE.instance != null && GuidePVE.instance.needGuide) {
        GuidePVE.instance.FinishGuidePVE();
      }
      StartCoroutine(ShowResult(reward, mvp));
    }

    /// <summary>
    /// In the destroy model the losing side's tower explodes first: the opponent's tower when this
    /// client's player uid equals the winner, otherwise this client's own. Duel and hold models
    /// just pause 1.5 seconds. The result page then depends on the game mode, and modes not listed
    /// here show no page.
    /// </summary>
    private IEnumerator ShowResult(battle_reward_push reward, mvp_data mvp) {
      switch (_model) {
      case common.battle.battle_model.DESTORY_MODEL: {
        Tower aimTower = null;
        if (Game.instance.dataObject.data.uid == reward.winner) {
          aimTower = otherTeam.tower;
        } else {
          aimTower = myTeam.tower;
        }
        MyAsyncOperation asyncOpt = Game.instance.resourceMgr.LoadAsync<GameObject>("cjtx11_bz");
        yield return asyncOpt;
        var destoryEffect = asyncOpt.GetAsset<GameObject>();
        if (destoryEffect != null) {
          var cpEff = Instantiate(destoryEffect, aimTower.transform.position, Quaternion.identity);
          Game.instance.audioObject.PlayEffect("explode");
          yield return new WaitForSeconds(0.4f);
          aimTower.gameObject.SetActive(false);
          yield return new WaitForSeconds(0.9f);
        }
      }

        break;
      case common.battle.battle_model.DUEL_MODEL:
        yield return new WaitForSeconds(1.5f);
        break;
      case common.battle.battle_model.HOLD_MODEL:
        yield return new WaitForSeconds(1.5f);
        break;
      }
      switch (Game.instance.GameMode) {
      case common.Game_Mode.GAME_MODEL_AI_SIMPLE:
        ShowAIModelResult(reward, mvp);
        break;
      case common.Game_Mode.GAMe_MODEL_AI_DIFFCULT:
        ShowAIModelResult(reward, mvp);
        break;
      case common.Game_Mode.GAME_MODEL_RELAXED:
        ShowRelaxedModelResult(reward, mvp);
        break;
      case common.Game_Mode.GAME_MODEL_LADDER:
        ShowLadderModelResult(reward, mvp);
        break;
      case common.Game_Mode.GAME_MODEL_FRIEND:
        ShowFriendResult(reward, mvp);
        break;
      }

      TDGAMission.OnCompleted("map:" + mapID + "model:" + _model.ToString());
    }

    /// <summary>
    /// Callback for this client's own operation requests. The opt_data that was sent travels with
    /// it as the parameter, so the queue knows what was attempted.
    /// </summary>
    public void OptResponse(ProtoBuf.IExtensible obj, opt_data optData) {
      battle_opt_response res = obj as battle_opt_response;
      DebugInfo.instance.BattleOpt("opt Response", res.log);
      Debug.Log(" opt response " + res.log);
      OnOpt(optResponse, res, optData);
    }

    private void ShowFriendResult(battle_reward_push reward, mvp_data mvp) {
      if (Game.instance.dataObject.data.uid == reward.winner) {
        _pageUI.ShowWin(myTeam.playerData, otherTeam.playerData, mvp);
      } else {
        _pageUI.ShowLose(myTeam.playerData, otherTeam.playerData, mvp);
      }
    }

    private void ShowAIModelResult(battle_reward_push reward, mvp_data mvp) {
      if (Game.instance.dataObject.data.uid == reward.winner) {
        _pageUI.ShowWin(myTeam.playerData, otherTeam.playerData, mvp);
      } else {
        _pageUI.ShowLose(myTeam.playerData, otherTeam.playerData, mvp);
      }
    }

    /// <summary>
    /// The material count falls back to 0 when the reward or its material is missing.
    /// </summary>
    private void ShowRelaxedModelResult(battle_reward_push reward, mvp_data mvp) {
      if (Game.instance.dataObject.data.uid == reward.winner) {
        int num = 0;
        if (reward.reward != null && reward.reward.material != null) {
          num = reward.reward.material.count;
        }
        _pageUI.ShowWin(myTeam.playerData, otherTeam.playerData, mvp, reward.win_gold, reward.finish_first_win, num);
      } else {
        _pageUI.ShowLose(myTeam.playerData, otherTeam.playerData, mvp, reward.lose_gold);
      }
    }

    /// <summary>
    /// Unlock data is stored only on a win. The current cup count is passed along with win_add or
    /// lose_deduct so the page can show the change.
    /// </summary>
    private void ShowLadderModelResult(battle_reward_push reward, mvp_data mvp) {
      if (Game.instance.dataObject.data.uid == reward.winner) {
        Game.instance.dataObject.SetUnlockData(reward.unlock.unlock_hero, reward.unlock.unlock_skill, reward.unlock.unlock_forge);
        int num = 0;
        if (reward.reward != null && reward.reward.material != null) {
          num = reward.reward.material.count;
        }
        _pageUI.ShowWin(myTeam.playerData, otherTeam.playerData, mvp, myTeam.playerData.Cup, reward.win_add, reward.win_gold, reward.finish_first_win, num);
      } else {
        _pageUI.ShowLose(myTeam.playerData, otherTeam.playerData, mvp, myTeam.playerData.Cup, reward.lose_deduct, reward.lose_gold);
      }
    }

    /// <summary>
    /// Throws KeyNotFoundException for a camp that _Init has not registered.
    /// </summary>
    public BattleTeam GetTeam(Camp camp) {
      return _teams[camp];
    }

    /// <summary>
    /// Returns null after a log when the uid is unknown, so callers must check the result.
    /// </summary>
    public BattleHero GetBattleHero(long uid) {
      BattleHero hero;
      if (!_heros.TryGetValue(uid, out hero)) {
        Debug.Log(" can't find battle hero uid = " + uid);
      }
      return hero;
    }

    /// <summary>
    /// Two reserved uids stand for the red and blue towers; any other uid is looked up as a hero.
    /// </summary>
    public BattleUnit GetBattleUnit(long uid) {
      if (uid == CommonDefines.HeroUid.RED_TOWER_UID) {
        return redTeam.tower;
      } else if (uid == CommonDefines.HeroUid.BLUE_TOWER_UID) {
        return blueTeam.tower;
      } else {
        return GetBattleHero(uid);
      }
    }

    /// <summary>
    /// long.Parse throws on text that is not a number.
    /// </summary>
    public BattleHero GetBattleHeroForLSharp(string uid) {
      long uid_l = long.Parse(uid);
      return GetBattleHero(uid_l);
    }

    /// <summary>
    /// Runs in this order: end-of-round effects while the outgoing camp is still current, flip the
    /// camp, flag the timer refill, raise the round only when RED starts again, then take the new
    /// timeout and check for a result. Fatigue blocks, their damage and the begin-of-round effects
    /// come last, for the incoming camp. For example, RED to BLUE keeps round 3, and BLUE to RED
    /// makes it round 4. The refill happens on _ShowTimer's next frame, by which time
    /// timeOutSeconds already holds this push's value.
    /// </summary>
    public void TurnToNext(next_turn_push data) {
      if (!valid) {
        return;
      }
      _EndRound(data.effs_end_round);
      _currCamp = _currCamp == Camp.RED ? Camp.BLUE : Camp.RED;
      _ResetTimer();
      if (_currCamp == Camp.RED) {
        _roundNumber += 1;
        _pageUI.SetRoundNumber(_roundNumber);
      }
      timeOutSeconds = data.timeout;
      if (data.reward != null && data.reward.winner != 0) {
        CheckOut(data.reward, data.mvp);
      }
      _TryShowDefendBlock();
      _DefendBlockHurt(data.defend_block_effs);
      _BeginRound(data.effs_begin_round);
      // Energy for the new turn comes only from the server and is applied to the team now acting,
      // before control is enabled, so each hero's can-act check sees it.
      _pageUI.RoundMax = (int)data.current_energy;
      curTeam.SetCurrentSteps(data.current_energy, true);
      if (isMyTurn) {
        _OnMyTurn();
      } else {
        _OnOtherTurn();
      }
      // Hold-model scores are copied to both teams before the page refreshes them.
      redTeam.data.scoring = data.redScore;
      blueTeam.data.scoring = data.blueScore;
      _pageUI.RefreshHoldScoreInfo();
    }

    /// <summary>
    /// Queued with a null parameter, like any other non-FAIL message.
    /// </summary>
    private void _QuickContentPush(ProtoBuf.IExtensible obj) {
      OnOpt(optQuickContentPush, obj, null);
    }

    /// <summary>
    /// Fires on every turn change once the round reaches turnTimes; with turnTimes 7 that means
    /// from round 7 onward.
    /// </summary>
    private void _TryShowDefendBlock() {
      if (_roundNumber >= turnTimes) {
        _pageUI.ShowMarkFatigue();
        map.ShowDefendBlock();
      }
    }

    /// <summary>
    /// Each effect gets its own coroutine, so every unit hit by the blocks is animated at the same
    /// time.
    /// </summary>
    private void _DefendBlockHurt(List<opt_effected> effs) {
      foreach (var eff in effs) {
        StartCoroutine(_showDefendBlockHurtEffect(eff));
      }
    }

    /// <summary>
    /// Plays the block effect for 0.8 seconds, then the hurt effect at the unit for 0.1 seconds
    /// before damage and any aura change apply, and keeps the hurt effect for one more second. An
    /// ASISTADD aura change adds an aura; any other change is handled as a hit.
    /// </summary>
    private IEnumerator _showDefendBlockHurtEffect(opt_effected eff) {
      ObjectPoolOperation defendObj = Game.instance.battleService.CreateEffectAsync("cf01");
      yield return defendObj;
      GameObject defendEffect = defendObj.gameObject;
      yield return new WaitForSeconds(.8f);
      Game.instance.battleService.RemoveEffect(defendEffect.transform);
      ObjectPoolOperation defendHurtObj = Game.instance.battleService.CreateEffectAsync("cf02");
      yield return defendHurtObj;
      BattleUnit bh = GetBattleUnit(eff.hero_uid);
      GameObject defendHurtEffect = defendHurtObj.gameObject;
      defendHurtEffect.transform.position = bh.transform.position;
      yield return new WaitForSeconds(.1f);
      if (bh != null) {
        bh.OnHurt(eff.skill_delta_hero, eff.buff_delta_data, DamageType.PuTong);
        if (eff.delta_aura != null && bh != null) {
          if (eff.delta_aura.changeType == common.battle_aura_unit.AuraChangeType.ASISTADD) {
            bh.auraMgr.AddAura(eff, curTeam.isMyTurn);
          } else {
            bh.auraMgr.OnHit(curTeam.isMyTurn, eff);
          }
        }
      }
      yield return new WaitForSeconds(1);
      Game.instance.battleService.RemoveEffect(defendHurtEffect.transform);
    }

    /// <summary>
    /// Sets Fighting first, which opens the request guards. It then runs begin-of-round with no
    /// effect data, enables input for whichever side is acting and starts the timer. An optional
    /// guide skill popup is awaited before draining starts, so queued messages wait behind it.
    /// </summary>
    private IEnumerator _OnBeginFight() {
      _state = BattleState.Fighting;
      if (myTeam.hasAddtionalEnergy) {
        _pageUI.ShowEnergyButton();
      }
      _BeginRound(null);
      if (isMyTurn) {
        _OnMyTurn();
      } else {
        _OnOtherTurn();
      }
      // The energy limit and display come from myTeam here, whichever side is acting.
      _pageUI.RoundMax = myTeam.currentSteps;
      myTeam.SetCurrentSteps(myTeam.currentSteps, true);
      _pageUI.SetRoundNumber(_roundNumber);
      StartCoroutine(_ShowTimer());
      if (GuidePVE.instance != null && GuidePVE.instance.needGuide) {
        yield return GuidePVE.instance.ShowSkillContent();
      }
      if (_fightWithAI) {
        StartCoroutine(_ShowAIOpt());
      } else {
        StartCoroutine(_ShowPlayerOpt());
      }
    }

    #region opt message
    private void _OnPusOpth(ProtoBuf.IExtensible obj) {
      
      battle_opt_push pusOpt = obj as battle_opt_push;
      DebugInfo.instance.BattleOpt("OnPusOpth", pusOpt.log);
      OnOpt(optBattleOptPush, obj, pusOpt.log);
    }

    /// <summary>
    /// Not queued: the fight start runs at once as its own coroutine.
    /// </summary>
    private void _OnReadyToFightPush(ProtoBuf.IExtensible obj) {
      Debug.Log("_OnReadyToFightPush");
      ready_to_fight_push data = obj as ready_to_fight_push;
      StartCoroutine(ReadyToFight(data));
      if (data != null && data.log != null)
        DebugInfo.instance.BattleOpt("OnReadyToFightPush", data.log);
    }

    /// <summary>
    /// Queued with the push log as the parameter; the log is read without a null check on data.
    /// </summary>
    private void _OnNextTurnPush(ProtoBuf.IExtensible obj) {
      next_turn_push data = obj as next_turn_push;
      if (data != null && data.log != null)
        DebugInfo.instance.BattleOpt("OnNextTurnPush", data.log);
      OnOpt(optNextTurnPush, obj, data.log);
    }

    /// <summary>
    /// Only FAIL skips the queue, either as a FAIL push or as a successful response to this
    /// client's FAIL request, so the result appears at once. A failed response is still queued, so
    /// the drain loop can undo a rejected move. Everything else goes to the end of the queue picked
    /// by _fightWithAI.
    /// </summary>
    public void OnOpt(string optName, ProtoBuf.IExtensible data, object param) {
      // dispatch immediately
      bool immediately = false;
      opt_data optData = null;
      battle_eff_data effData = null;
      if (optName == optBattleOptPush) {
        battle_opt_push optPush = data as battle_opt_push;
        if (optPush.data.opt == opt_data.opt_type.FAIL) {
          immediately = true;
          optData = optPush.data;
          effData = optPush.eff_data;
        }
      } else if (optName == optResponse) {
        battle_opt_response optRes = data as battle_opt_response;
        if (NetService.CheckSuccess(optRes.err_code)) {
          optData = param as opt_data;
          if (optData.opt == opt_data.opt_type.FAIL) {
            immediately = true;
            effData = optRes.eff_data;
          }
        }
      }
      if (immediately) {
        Opt(optData, effData, null);
        return;
      }

      LinkedListNode<tuple3<string, ProtoBuf.IExtensible, object>> node = _GetFreeNode(optName, data, param);
      if (_fightWithAI) {
        _cachedAIOpt.AddLast(node);
      } else {
        _cachedPlayerOpt.AddLast(node);
      }
    }

    /// <summary>
    /// Handles one queued message per pass, oldest first. For operations it waits on the onFinished
    /// flag, so two animations never overlap. The node stays at the head while it is handled and is
    /// removed only afterwards. A rejected MOVE snaps the hero back and restores the shown energy,
    /// and any rejected request turns input back on.
    /// </summary>
    private IEnumerator _ShowPlayerOpt() {
      while (_state != BattleState.Finished) {
        if (_cachedPlayerOpt.Count > 0) {
          var node = _cachedPlayerOpt.First;
          if (node.Value.t1 == optBattleOptPush) {
            var pushData = node.Value.t2 as battle_opt_push;
            bool opted = false;
            Opt(pushData.data, pushData.eff_data, () => { opted = true; });
            while (opted == false) {
              yield return 0;
            }
          } else if (node.Value.t1 == optNextTurnPush) {
            var pushData = node.Value.t2 as next_turn_push;
            // Applied in the same frame; a turn change has no completion callback to wait for.
            TurnToNext(pushData);
          } else if (node.Value.t1 == optQuickContentPush) {
            var pushData = node.Value.t2 as quick_content_push;
            Debug.Log("_QuickContentPush content id " + pushData.content_id);
            _pageUI.ShowOtherInteractionInfo((int)pushData.content_id);
          } else if (node.Value.t1 == optResponse) {
            var optData = node.Value.t3 as opt_data;
            var res = node.Value.t2 as battle_opt_response;
            if (NetService.CheckSuccess(res.err_code)) {
              bool opted = false;
              Opt(optData, res.eff_data, () => { opted = true; });
              while (opted == false) {
                yield return 0;
              }
            } else {
              if (optData.opt == opt_data.opt_type.MOVE) {
                BattleHero hero = null;
                if (_heros.TryGetValue(optData.hero_uid, out hero)) {
                  Debug.Log(" hero  " + hero.UID + " move failed. ");
                  BattlePVEPage.instance.SetConsume(myTeam.currentSteps, false);
                  hero.mapUnit.ResetPositon();
                }
              }
              optEnable = true;
            }
          }
          _Recycle(node);
          _cachedPlayerOpt.RemoveFirst();
        }
        yield return 0;
      }
    }

    /// <summary>
    /// Works like _ShowPlayerOpt but adds random pauses: 0.5 to 2 seconds after an AI operation, 2
    /// to 3 seconds after the turn passes to the opponent, and 1 to 3 seconds after a quick
    /// message. An AIENDROUND operation is not animated; instead this client asks the server for
    /// the next turn through NextTurnNotifyAI.
    /// </summary>
    private IEnumerator _ShowAIOpt() {

      while (_state != BattleState.Finished) {
        if (_cachedAIOpt.Count > 0) {
          var node = _cachedAIOpt.First;
          var pushData = node.Value;
          Debug.Log("------------------------" + pushData.t1);
          if (pushData.t1 == optBattleOptPush) {
            Debug.Log(pushData.t3);
            var encData = pushData.t2 as battle_opt_push;
            if (encData.data.opt == opt_data.opt_type.AIENDROUND) {
              slg_message.next_turn_notify_ai data = new next_turn_notify_ai();
              data.battle_id = UID;
              Game.instance.netObject.Notify("BattleService.NextTurnNotifyAI", data);
            } else {
              bool opted = false;
              Opt(encData.data, encData.eff_data, () => { opted = true; });
              while (opted == false) {
                yield return 0;
              }
              yield return new WaitForSeconds(Random.Range(.5f, 2.0f));
            }
          } else if (pushData.t1 == optNextTurnPush) {
            Debug.Log(pushData.t3);
            var encData = pushData.t2 as next_turn_push;
            TurnToNext(encData);
            // The pause applies only when the new turn belongs to the opponent, so this client's
            // own turn starts without delay.
            if (curTeam != myTeam) {
              yield return new WaitForSeconds(Random.Range(2f, 3f));
            }
          } else if (pushData.t1 == optQuickContentPush) {
            var encData = pushData.t2 as quick_content_push;
            _pageUI.ShowOtherInteractionInfo((int)encData.content_id);
            yield return new WaitForSeconds(Random.Range(1f, 3f));
          } else if (pushData.t1 == optResponse) {
            var optData = node.Value.t3 as opt_data;
            var res = node.Value.t2 as battle_opt_response;
            if (NetService.CheckSuccess(res.err_code)) {
              bool opted = false;
              Opt(optData, res.eff_data, () => { opted = true; });
              while (opted == false) {
                yield return 0;
              }
            } else {
              if (optData.opt == opt_data.opt_type.MOVE) {
                BattleHero hero = null;
                if (_heros.TryGetValue(optData.hero_uid, out hero)) {
                  Debug.Log(" hero  " + hero.UID + " move failed. ");
                  BattlePVEPage.instance.SetConsume(myTeam.currentSteps, false);
                  hero.mapUnit.ResetPositon();
                }
              }
              optEnable = true;
            }
          }
          _Recycle(node);
          _cachedAIOpt.RemoveFirst();
        }
        yield return 0;
      }
    }

    /// <summary>
    /// Turns the view indices in to_indexes into grids, dropping any that GetGridWithView does not
    /// find, then dispatches on the operation type. MOVE, SKILL, ADSKILL and REVIVE pass onFinished
    /// to the code that animates them, while FAIL and ADDENERGY call it straight away. Skills and
    /// extra energy belong to the team whose turn it is.
    /// </summary>
    public void Opt(opt_data optData, battle_eff_data effData, functional onFinished) {
      // get path data
      List<Grid> path = new List<Grid>();
      foreach (slg_message.index i in optData.to_indexes) {
        Index ind;
        ind.row = i.to_index_r;
        ind.col = i.to_index_c;
        Grid grid = _map.GetGridWithView(ind);
        if (grid != null) {
          path.Add(grid);
        }
      }
      // move
      if (optData.opt == opt_data.opt_type.MOVE) {

        BattleHero hero = null;
        if (_heros.TryGetValue(optData.hero_uid, out hero)) {
          hero.Opt(path, effData, onFinished);
        }
      }
      // opt
      else if (optData.opt == opt_data.opt_type.SKILL) {
        // The skill is looked up on the acting camp's team, since only that side can cast it.
        BattleOutSideSkill skill = null;
        BattleTeam team = _teams[_currCamp];
        skill = team.GetOutsideSkill(optData.outside_skill);
        skill.Opt(path, effData, onFinished);
      }
      // check out
      else if (optData.opt == opt_data.opt_type.FAIL) {
        CheckOut(effData.reward, effData.mvp);
        if (onFinished != null) {
          onFinished();
        }
      }
      // add energy
      else if (optData.opt == opt_data.opt_type.ADDENERGY) {
        curTeam.UseAdditionalEnergy();
        if (onFinished != null) {
          onFinished();
        }
      }
      // drag item
      else if (optData.opt == opt_data.opt_type.ADSKILL) {
        _battleOptHandle.Opt(optData, effData, onFinished);
      } else if (optData.opt == opt_data.opt_type.REVIVE) {
        StartCoroutine(_ReviveHero(effData, onFinished));
      }
      // Runs right after dispatch, not after the animation, so the energy display changes while
      // the animation is still playing.
      if (effData != null) {
        curTeam.SetCurrentSteps(effData.remainsteps, false);
      }
    }

    /// <summary>
    /// Rebuilds the revived hero the same way loading does, then places and shows it. The revive
    /// effect runs on the Game object, so stopping this object's coroutines does not cut it short.
    /// After one frame, a player-controlled hero gets its move control and revive slot back, and
    /// the revive's effect data is applied before onFinished is called.
    /// </summary>
    private IEnumerator _ReviveHero(battle_eff_data effData, functional onFinished) {
      yield return _InitHeros(curTeam, effData.revived);
      BattleHero h = GetBattleHero(effData.revived.unit_data.uid);
      h.mapUnit.ResetPositon();
      Game.instance.StartCoroutine(showReviveHeroEffect(h.mapUnit.leftBottom.anchor));
      h.gameObject.SetActive(true);
      h.InitBuffs();
      h.InitAuras();
      yield return 0;
      if (h.isPlayerCtrlHero) {
        h.moveOpt.OnCtrlEnable();
        ReviveHero rh = myTeam.GetReviveHero(effData.revived.unit_data.uid);
        rh.HeroRevived();
      }
      myTeam.TryShowOptable();
      h.OptAfterMove(effData, null);
      if (onFinished != null) {
        onFinished();
      }
    }

    /// <summary>
    /// Reuses the first spare holder when one exists and overwrites all three of its slots. The
    /// LinkedListNode wrapper is always new, because a node can belong to only one list at a time.
    /// </summary>
    private LinkedListNode<tuple3<string, ProtoBuf.IExtensible, object>> _GetFreeNode(string optName, ProtoBuf.IExtensible data, object param) {
      tuple3<string, ProtoBuf.IExtensible, object> value = null;
      if (_freeList.Count > 0) {
        var node = _freeList.First.Value;
        _freeList.RemoveFirst();
        node.t1 = optName;
        node.t2 = data;
        node.t3 = param;
        value = node;
      } else {
        value = new tuple3<string, ProtoBuf.IExtensible, object>();
        value.t1 = optName;
        value.t2 = data;
        value.t3 = param;
      }
      return new LinkedListNode<tuple3<string, ProtoBuf.IExtensible, object>>(value);
    }

    /// <summary>
    /// Wraps the holder in a fresh node for the free list, because n is still in its queue at this
    /// point (RemoveFirst runs afterwards) and a node cannot join a second list.
    /// </summary>
    private void _Recycle(LinkedListNode<tuple3<string, ProtoBuf.IExtensible, object>> n) {
      _freeList.AddFirst(new LinkedListNode<tuple3<string, ProtoBuf.IExtensible, object>>(n.Value));
    }

    #endregion

    /// <summary>
    /// Both teams get the same effect list; the bool tells each team whether it is the acting side.
    /// </summary>
    private void _BeginRound(List<common.opt_effected> data) {
      myTeam.BegingRound(isMyTurn, data);
      otherTeam.BegingRound(!isMyTurn, data);
    }

    private void _EndRound(List<common.opt_effected> data) {
      myTeam.EndRound(isMyTurn, data);
      otherTeam.EndRound(!isMyTurn, data);
    }

    /// <summary>
    /// Enables input, marks this client's turn on the page and unlocks the energy button when extra
    /// energy is left.
    /// </summary>
    private void _OnMyTurn() {
      optEnable = true;
      _pageUI.SetMyTurn(true);
      if (myTeam.hasAddtionalEnergy) {
        _pageUI.UnlockEnergyButton();
      }
    }

    /// <summary>
    /// Disables input and locks the energy button for the opponent's turn.
    /// </summary>
    private void _OnOtherTurn() {
      optEnable = false;
      _pageUI.SetOtherTurn(true);
      if (myTeam.hasAddtionalEnergy) {
        _pageUI.LockEnergyButton();
      }
    }

    private void _ResetTimer() {
      _resetTimer = true;
    }

    /// <summary>
    /// On entry, a nonzero _markTime, which only happens after a reconnect, becomes the seconds
    /// since Start plus 1 and is subtracted from the countdown. For example, Start at 10.0 and the
    /// timer starting at 16.5 give 7.5, so 20 seconds left becomes 12.5. After that, every frame
    /// while Fighting, it refills on a turn change, counts down while the value is positive (so it
    /// can end slightly below zero) and passes the value to the page.
    /// </summary>
    private IEnumerator _ShowTimer() {
      if (_markTime != 0) {
        _markTime = Time.time - _markTime + 1;
      }
      _countdown -= _markTime;
      while (_state == BattleState.Fighting) {
        if (_resetTimer) {
          _countdown = (int)timeOutSeconds;
          _resetTimer = false;
        }

        if (_countdown > 0) {
          _countdown -= Time.deltaTime;
        }
        _pageUI.SetTimer(_countdown, timeOutSeconds);
        yield return 0;
      }
    }

    /// <summary>
    /// Feeds a recorded battle through the same paths as live traffic. Only the first ENTER_RESP
    /// loads the scene (with its game mode, as a live enter does), and the records after it wait
    /// until it is loaded. OPT and NEXT records go in recorded order into the queue that
    /// _fightWithAI chooses, as OnOpt does. Waiting a frame between records spreads the decoding
    /// across frames.
    /// </summary>
    private IEnumerator _Replay(replay_response data) {
      bool firstEnter = true;
      foreach (replay_data eData in data.data) {
        var b = new net.Buffer();
        b.data = eData.data;
        switch (eData.NetType) {
        case replay_data.net_type.ENTER_RESP: {
          // The cast expects the record's net type to match the decoded message and throws
          // InvalidCastException if it does not.
          var message = (enter_battle_response)b.ProtoBufBodyDynamic;
          // Any ENTER_RESP record after the first is skipped.
          if (firstEnter) {
            firstEnter = false;
            Game.instance.GameMode = message.battle_data.game_mode;
            yield return Load(message.battle_data);
          }
        }
          break;
        case replay_data.net_type.READY: {
          var message = (ready_to_fight_push)b.ProtoBufBodyDynamic;
          // Starts the fight directly, as the live ready push does, without queueing.
          StartCoroutine(ReadyToFight(message));
        }
          break;
        case replay_data.net_type.OPT: {
          var message = (battle_opt_push)b.ProtoBufBodyDynamic;
          (_fightWithAI ? _cachedAIOpt : _cachedPlayerOpt).AddLast(_GetFreeNode(optBattleOptPush, message, ""));
        }
          break;
        case replay_data.net_type.NEXT: {
          var message = (next_turn_push)b.ProtoBufBodyDynamic;
          (_fightWithAI ? _cachedAIOpt : _cachedPlayerOpt).AddLast(_GetFreeNode(optNextTurnPush, message, ""));
        }
          break;
        }
        yield return new WaitForEndOfFrame();
        yield return null;
      }
    }

    /// <summary>
    /// Calls BeginDispatch on both team buff managers first, then on the buff manager of every hero
    /// currently in _heros.
    /// </summary>
    public void BeginDispatch() {
      myTeam.buffMgr.BeginDispatch();
      otherTeam.buffMgr.BeginDispatch();

      foreach (var kMap in _heros) {
        kMap.Value.buffMgr.BeginDispatch();
      }
    }
  }
}

/*
 * Turns pointer input on a hero into selection marks, area displays and move requests. The pointer
 * callbacks drop input while the guide is showing or the battle is not fighting, and some also
 * drop it when the hovered object is named Set or SetArea. The rest are forwarded as OptEvent
 * values to the current StateBase, which calls back into the show and hide methods and switches
 * states through ChangeState. ShowMovableArea fills _pathCache, and ShowPath and Move read from
 * it, so the movable area must be shown before either one can act. Move never moves the hero
 * itself; it raises moveEvent with the chosen path. One flag per display element lets HideAll undo
 * only what is currently shown.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using common;
using System.Collections.Generic;
using System;
using View;

namespace core
{
    [RequireComponent(typeof(BoxCollider))]
    [RequireComponent(typeof(MapUnit))]
    public class MoveOperate : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Raw gesture phase used by FixedUpdate's press timer; the states never read it.
        /// </summary>
        private enum TouchOperation
        {
            None,
            Down,
            Up,
            Press,
            StartDrag,
            Drag,
            EndDrag,
        }
        private BattleHero _battleHero;

        private Grid _lastShowPathGrid = null;//最后一个显示的路径的格子
        private float markPressTime = 0;//按压时间 
        private TouchOperation touchOperation = TouchOperation.None;//触摸动作

        private ShowAttackArea  _attackArea = new ShowAttackArea();
        public float doubleClickSpan = 0.3f;//双击判定时间
        /// <summary>
        /// Maps each destination grid to its path and a flag. The flag is true when the path fits
        /// _LeftStep and false when it fits only _NeedMarkStep.
        /// </summary>
        private Dictionary<Grid, util.tuple2<List<Grid>, bool>> _pathCache = new Dictionary<Grid, util.tuple2<List<Grid>, bool>>();
        private GameObject markChoose = null;
        private util.functional<List<Grid>> _moveEvent = (List<Grid> a) => { };//任何一个具有移动能力的可动态控制的物体,都可以拥有该事件
        public event util.functional<List<Grid>> moveEvent
        {
            add { _moveEvent += value; }
            remove { _moveEvent -= value; }
        }
        public bool attackAreaShowed { get; set; }
        public bool movableAreaShowed { get; set; }
        public bool chooseMarked { get; set; }
        public bool pathShowed { get; set; }
        public bool pointCircleShow { get; set; }
        public bool canCtrl
        {
            get { return _battleHero.CanCtrl(); }
        }
        public BattleHero battleHero
        {
            get { return _battleHero; }
        }
        #region 状态机
        private IState _currentState;
        /// <summary>
        /// Exits the old state first, then injects this controller, then enters the new state. The
        /// controller must be injected before Enter because every Enter uses _mopt.
        /// </summary>
        public void ChangeState(StateBase s)
        {
            if (_currentState != null)
            {
                _currentState.Exit();
            }
            s.mopt = this;
            _currentState = s;
            _currentState.Enter();
        }
        #endregion
        #region 双击相关
        private float _lastClickStamp = 0;
        #endregion
        #region 初始化
        void Awake()
        {
            _battleHero = GetComponent<BattleHero>();
            markPressTime = 0;
            attackAreaShowed = false;
            movableAreaShowed = false;
            chooseMarked = false;
            pathShowed = false;
            pointCircleShow = false;
            // The display flags are cleared above before StateInit.Enter calls HideAll, so at this
            // point nothing is hidden.
            ChangeState(new StateInit());
        }
        // Use this for initialization
        void Start()
        {

        }
        #endregion
        #region 按压检测
        /// <summary>
        /// A Down held for 1.2 s of accumulated time becomes Press, and an Up resets the timer. The
        /// timer only advances while the hovered object is not named Set or SetArea.
        /// </summary>
        void FixedUpdate()
        {
            if (!UICamera.hoveredObject.name.Equals("Set") && !UICamera.hoveredObject.name.Equals("SetArea"))
            {
                switch (touchOperation)
                {
                    case TouchOperation.Down:
                        markPressTime += Time.deltaTime;
                        if (markPressTime >= 1.2f)
                        {
                            touchOperation = TouchOperation.Press;
                        }
                        break;
                    case TouchOperation.Press:
                        break;
                    case TouchOperation.Up:
                        markPressTime = 0;
                        touchOperation = TouchOperation.None;
                        break;
                    case TouchOperation.StartDrag:
                    case TouchOperation.Drag:
                        break;
                    case TouchOperation.EndDrag:
                        touchOperation = TouchOperation.None;
                        break;
                }
            }
        }
        #endregion
        #region 延迟初始化攻击区域
        void OnDestroy() 
        {
            HideAll();
        }
        /// <summary>
        /// Initializes once with the hero's map, attack area, camp and Targetable. Later calls do
        /// nothing.
        /// </summary>
        void _EnsureAttackAreaInited()
        {
            if(!_attackArea.inited)
            {
                _attackArea.Init(_battleHero.map, _battleHero.attackArea, _battleHero.camp, _battleHero.Targetable);
            }
        }
        #endregion

        #region UGUI系统回调
        public void OnPointerDown(PointerEventData eventData)
        {
            // Set before any filtering, so press timing runs even when the event is not forwarded.
            touchOperation = TouchOperation.Down;
            if (!UICamera.hoveredObject.name.Equals("Set") && !UICamera.hoveredObject.name.Equals("SetArea"))
            {
                if (GuidePVE.instance!=null&& GuidePVE.instance.showing)
                {
                    return;
                }
                if (!_battleHero.battle.isFighting)
                {
                    return;
                }
                _currentState.Process(OptEvent.PointDown, eventData);
            }
        }
        public void OnPointerUp(PointerEventData eventData)
        {
            if (GuidePVE.instance!=null&& GuidePVE.instance.showing)
            {
                return;
            }
            if (!_battleHero.battle.isFighting)
            {
                return;
            }
            _currentState.Process(OptEvent.PointUp, eventData);
        }
        public void OnCtrlEnable()
        {
            _currentState.Process(OptEvent.CtrlEnable, null);
        }
        public void OnCtrlDisable()
        {
            _currentState.Process(OptEvent.CtrlDisable, null);
        }
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (GuidePVE.instance != null && GuidePVE.instance.showing)
            {
                return;
            }
            if (!_battleHero.battle.isFighting)
            {
                return;
            }
            touchOperation = TouchOperation.StartDrag;
            // The attack area is initialized before the Set or SetArea check, so it gets prepared
            // even when the drag is not forwarded.
            _EnsureAttackAreaInited();
            if (!UICamera.hoveredObject.name.Equals("Set") && !UICamera.hoveredObject.name.Equals("SetArea"))
            {
                _currentState.Process(OptEvent.BeginDrag, eventData);
            }
        }
        public void OnDrag(PointerEventData eventData)
        {
            if (GuidePVE.instance != null && GuidePVE.instance.showing)
            {
                return;
            }
            if (!_battleHero.battle.isFighting)
            {
                return;
            }
            touchOperation = TouchOperation.Drag;
            _currentState.Process(OptEvent.Drag, eventData);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (GuidePVE.instance != null && GuidePVE.instance.showing)
            {
                return;
            }
            if (!_battleHero.battle.isFighting)
            {
                return;
            }
            touchOperation = TouchOperation.EndDrag;
            _currentState.Process(OptEvent.EndDrag, eventData);
        }
        int _NeedMarkStep()
        {
            // With currentSteps 5 and energy 2, _TeampStep is 6 and _LeftStep is 4, so this
            // returns 6. Both counts include the start grid.
            return Mathf.Max(_TeampStep(), _LeftStep());
        }
        int _TeampStep()
        {
            return _battleHero.team.currentSteps + 1;
        }
        int _LeftStep()
        {
            return _TeampStep() - _battleHero.Cur_Property.energy;
        }
        /// <summary>
        /// Click is forwarded only when the pointer entered this object. DoubleClick is forwarded
        /// whenever two clicks land within doubleClickSpan, regardless of target, so a double click
        /// delivers Click first. Unlike the other callbacks, this one has no guide check.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (!_battleHero.battle.isFighting)
            {
                return;
            }
            if (eventData.pointerEnter == gameObject)
            {
                _currentState.Process(OptEvent.Click, eventData);
            }
            if (Time.time - _lastClickStamp < doubleClickSpan)
            {
                _currentState.Process(OptEvent.DoubleClick, eventData);
            }
            _lastClickStamp = Time.time;
            touchOperation = TouchOperation.Up;
        }
        #endregion
        #region 显示隐藏圆点
        public void InitPointCircle()
        {
            pointCircleShow = true;
            DirectionLineComponent.instance.Init(_battleHero.map.gridSize);
            DirectionLineComponent.instance.StartDrag(transform.position);
        }

        public void ShowPointCircle(Vector3 dragPosition)
        {
            pointCircleShow = true;
            DirectionLineComponent.instance.Drag(dragPosition, false);
        }

        public void HidePointCircle()
        {
            pointCircleShow = false;
            DirectionLineComponent.instance.EndDrag();
        }
        #endregion
        #region 显示隐藏选中标示
        /// <summary>
        /// Replaces any existing marker with a fresh one and logs an error when one was still
        /// present. The marker is placed at the left-bottom anchor and scaled to 1.2 times the grid
        /// size.
        /// </summary>
        public void MarkChoose()
        {
            chooseMarked = true;
            if (markChoose != null)
            {
                Game.instance.battleService.RemoveEffect(markChoose.transform);
                markChoose = Game.instance.battleService.CreateEffectFromLocal("MyTeamMarkChoose");
                Debug.LogError("MyTeamMarkChoose still here");
            }
            else
            {
                markChoose = Game.instance.battleService.CreateEffectFromLocal("MyTeamMarkChoose");
            }
            markChoose.transform.position = _battleHero.mapUnit.leftBottom.anchor;
            markChoose.transform.localScale = _battleHero.map.gridSize * 1.2f;
            if(battleHero.selectedAudio1 != null&& battleHero.selectedAudio2 != null&&battleHero.Sheep!=true)
            {
                int randomIndex = 0;
                // The integer overload excludes its upper bound, so this yields 0 or 1, picking
                // either clip evenly.
                randomIndex = UnityEngine.Random.Range(0, 2);
                switch (randomIndex)
                {
                    case 0:
                        Game.instance.audioObject.OnlyPlay(battleHero.selectedAudio1);
                        break;
                    case 1:
                        Game.instance.audioObject.OnlyPlay(battleHero.selectedAudio2);
                        break;
                }
            }
            else
            {
                // Used when either clip is missing or Sheep is true.
                Game.instance.audioObject.PlaySkill("yang");
            }
        }

        public void UnMarkChoose()
        {
            chooseMarked = false;
            if (markChoose != null)
            {
                Game.instance.battleService.RemoveEffect(markChoose.transform);
                markChoose = null;
            }
        }
        #endregion
        #region 显示隐藏攻击区域
        public Grid GetGrid(Vector3 targetPoint)
        {
            return _battleHero.map.GetGrid(targetPoint);
        }
        public void ShowAttackArea(Vector3 targetPoint)
        {
            attackAreaShowed = true;
            _EnsureAttackAreaInited();
            _attackArea.Show(targetPoint, _battleHero.GetAttackAreaColor());
        }
        public void ShowAttackArea()
        {
            attackAreaShowed = true;
            _EnsureAttackAreaInited();
            _attackArea.Show(_battleHero.transform.position, _battleHero.GetAttackAreaColor());
			if (_battleHero.auraTween != null) 
			{
				_battleHero.auraTween.Play (true);
			}
        }

        public void HideAttackArea()
        {
            attackAreaShowed = false;
            _attackArea.Hide();
			if (_battleHero.auraTween != null) 
			{
				_battleHero.auraTween.Play (false);
			}

        }
        #endregion
        #region 显示隐藏可移动区域
        /// <summary>
        /// Runs a path search to every map grid using _Reachable, so the cost grows with map size.
        /// It keeps paths with more than one grid and at most _NeedMarkStep grids. With 5 steps and
        /// energy 2, a 4-grid path is cached as true and a 6-grid path as false.
        /// </summary>
        public void ShowMovableArea()
        {
            movableAreaShowed = true;
            _pathCache.Clear();

            foreach (Grid grid in _battleHero.map.grids)
            {

                var path = _battleHero.mapUnit.PathTo(grid, _Reachable);
                if (path.Count > 1 && path.Count <= _NeedMarkStep())
                {
                    util.tuple2<List<Grid>, bool> tuple = new util.tuple2<List<Grid>, bool>();
                    tuple.t1 = path;
                    if (path.Count <= _LeftStep())
                    {
                        tuple.t2 = true;
                    }
                    else
                    {
                        tuple.t2 = false;
                    }
                    _pathCache.Add(grid, tuple);
                }
            }
            foreach (var kv in _pathCache)
            {
                kv.Key.MarkMovable(kv.Value.t2);
            }
        }
        bool _Reachable(Grid grid)
        {
            // A buff that ignores obstacles makes every grid passable.
            if (_battleHero.buffComponent.IngnoreZd()) return true;
            if (!grid.empty && grid.Block(_battleHero.mapUnit))
            {
                return false;
            }
            return true;
        }
        public void HideMovableArea()
        {
            movableAreaShowed = false;
            // Only the grids stored in the cache are unmarked.
            foreach (Grid grid in _pathCache.Keys)
            {
                grid.UnmarkMovable();
            }
        }
        #endregion
        #region 显示隐藏路径显示路径显示体力消耗
        public void ShowPath(Vector3 pos)
        {
            // Returns null when the unit cannot stand at the point.
            Grid pathEndGrid = _battleHero.mapUnit.CanBeSet(pos);
            if (pathEndGrid == null)//无效区域
            {
                return;
            }
            // Redraws only when the destination grid changes, so dragging within one grid costs
            // nothing.
            if (_lastShowPathGrid != pathEndGrid)
            {
                HidePath();//隐藏以前显示的路径
                util.tuple2<List<Grid>, bool> ablePath = null;

                // Only affordable paths are drawn. The displayed consumption is currentSteps minus
                // the moves taken, so a 4-grid path with 5 steps shows 2.
                if (_pathCache.TryGetValue(pathEndGrid, out ablePath) && ablePath.t1.Count > 1 && ablePath.t1.Count <= _LeftStep())
                {
                    List<Grid> path = ablePath.t1;
                    _lastShowPathGrid = pathEndGrid;
                    int steps = path.Count;
                    BattlePVEPage.instance.SetConsume(_battleHero.battle.myTeam.currentSteps - (steps - 1), false);//显示体力消耗
                    for (int i = 0; i < steps; ++i)
                    {
                        if (i == 0)
                        {
                            // The Count > 1 check guarantees path[i + 1] exists. The end grids
                            // pass NULL_INDEX for their missing neighbour.
                            path[i].MarkMoveLine(Grid.NULL_INDEX, path[i + 1].index);
                        }
                        else if (i == steps - 1)//最后一个元素
                        {
                            path[i].MarkMoveLine(path[i - 1].index, Grid.NULL_INDEX);
                        }
                        else//中间元素
                        {
                            path[i].MarkMoveLine(path[i - 1].index, path[i + 1].index);
                        }
                    }
                }
                else
                {
                    BattlePVEPage.instance.SetConsume(_battleHero.battle.myTeam.currentSteps, false);//显示体力消耗
                }
                // Set even when no path was drawn, in which case _lastShowPathGrid stays null and
                // HidePath does nothing.
                pathShowed = true;
            }
        }
        public void HidePath()
        {
            if (_lastShowPathGrid != null)
            {
                // Depends on the cache still holding the last grid, which holds because both
                // methods read the same _pathCache.
                var ablePath = _pathCache[_lastShowPathGrid];
                foreach (var v in ablePath.t1)
                {
                    v.UnmarkMoveLine();
                }
                _lastShowPathGrid = null;
                pathShowed = false;
            }
        }

        /// <summary>
        /// 向指定区域发起移动
        /// </summary>
        public void Move(Vector3 pos)
        {
            // Applies the same affordability test as ShowPath and then raises moveEvent with the
            // cached path. A drop on the current left-bottom grid or on an invalid area resets the
            // consumption display instead.
            Grid targetGrid = _battleHero.mapUnit.CanBeSet(pos);
            if (targetGrid != null && targetGrid.index != _battleHero.mapUnit.leftBottom.index)
            {
                util.tuple2<List<Grid>, bool> ablePath = null;
                if (_pathCache.TryGetValue(targetGrid, out ablePath) && ablePath.t1.Count > 1 && ablePath.t1.Count <= _LeftStep())
                {
                    _moveEvent(ablePath.t1);
                }
            }
            else//起点
            {
                BattlePVEPage.instance.SetConsume(battleHero.team.currentSteps, false);
            }
        }
        #endregion
        #region 隐藏所有显示
        public void HideAll()
        {
            if (attackAreaShowed)
                HideAttackArea();
            if (movableAreaShowed)
                HideMovableArea();
            if (chooseMarked)
                UnMarkChoose();
            if (pathShowed)
                HidePath();
            if (pointCircleShow)
                HidePointCircle();
        }

        /// <summary>
        /// Raises moveEvent with a null path, so subscribers must accept null, and then shows the
        /// battalion.
        /// </summary>
        public void TryHoldPositionAttack()
        {
            if (gameObject && _battleHero.CanCastNow())
            {
                _moveEvent(null);
                _battleHero.moveUnit.ShowBattalion();
            }
        }
        #endregion
    }
    //控制的复杂度就需要有更复杂的状态,再加上外部状态
    public abstract class StateBase : IState
    {
        protected MoveOperate _mopt;
        public MoveOperate mopt
        {
            set { _mopt = value; }
        }

        public virtual void Enter() { }
        public virtual void Exit() { }
        public abstract void Process(OptEvent e, PointerEventData data);
        public abstract string StateName();
        /// <summary>
        /// Returns to StateCtrlable or StateInit depending on whether the hero can currently be
        /// controlled.
        /// </summary>
        protected void _GoBack()
        {
            if (_mopt.canCtrl)
            {
                _mopt.ChangeState(new StateCtrlable());
            }
            else
            {
                _mopt.ChangeState(new StateInit());
            }
        }
    }
    public class StateInit : StateBase
    {
        public override void Enter()
        {
            _mopt.HideAll();
        }
        /// <summary>
        /// CtrlDisable is ignored here. Any unlisted event goes through _GoBack, which can move to
        /// StateCtrlable if control has become possible, and is then logged.
        /// </summary>
        public override void Process(OptEvent e, PointerEventData data)
        {
            switch (e)
            {
                case OptEvent.CtrlEnable:
                    if (_mopt.canCtrl)
                    {
                        _mopt.ChangeState(new StateCtrlable());
                    }
                    break;
                case OptEvent.CtrlDisable:
                    break;
                case OptEvent.PointDown:
                    _mopt.ChangeState(new StateAttackArea(data));
                    break;
                default:
                    _GoBack();
                    Debug.Log(" can not process event " + e + " in state" + StateName());
                    break;
            }
        }
        public override string StateName()
        {
            return "StateInit";
        }
    }
    public class StateCtrlable : StateBase
    {
        public override void Enter()
        {
            base.Enter();
            _mopt.HideAll();
        }
        /// <summary>
        /// Click re-enters a fresh StateCtrlable through _GoBack, and its Enter hides all displays.
        /// </summary>
        public override void Process(OptEvent e, PointerEventData data)
        {
            switch (e)
            {
                case OptEvent.CtrlDisable:
                    _mopt.ChangeState(new StateInit());
                    break;
                case OptEvent.PointDown:
                    _mopt.ChangeState(new StateMovableAndAttackArea(data));
                    break;
                case OptEvent.Click:
                    _GoBack();
                    break;
                case OptEvent.DoubleClick:
                    _mopt.TryHoldPositionAttack();
                    break;
                default:
                    _GoBack();
                    Debug.Log(" can not process event " + e + " in state" + StateName());
                    break;
            }
        }
        public override string StateName()
        {
            return "StateCtrlable";
        }
    }

    public class StateMovableAndAttackArea : StateBase
    {
        private PointerEventData _data;
        public StateMovableAndAttackArea(PointerEventData data)
        {
            _data = data;
        }
        /// <summary>
        /// Shows the marker, the attack area and the movable area, which also fills _pathCache for
        /// the later path and move calls.
        /// </summary>
        public override void Enter()
        {
            base.Enter();
            _mopt.MarkChoose();
            _mopt.ShowAttackArea();//显示攻击区域
            _mopt.ShowMovableArea();//显示移动区域
        }
        /// <summary>
        /// BeginDrag hands over to StateMovableAndCircle. PointUp and every other event leave
        /// through _GoBack, whose next state's Enter hides everything shown here.
        /// </summary>
        public override void Process(OptEvent e, PointerEventData data)
        {
            switch (e)
            {
                case OptEvent.CtrlDisable:
                    _GoBack();
                    break;
                case OptEvent.BeginDrag:
                    _mopt.ChangeState(new StateMovableAndCircle(data));
                    break;
                case OptEvent.PointUp:
                    _GoBack();
                    break;
                default:
                    _GoBack();
                    Debug.Log(" can not process event " + e + " in state" + StateName());
                    break;
            }
        }
        public override string StateName()
        {
            return "StateMovableAndAttackArea";
        }
    }



}

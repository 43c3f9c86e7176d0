/*
 * Places a unit that spans a rectangle of map grids onto a Map and tracks which grids it occupies.
 * Awake sizes the occupancy array from _needGridSize and fetches the BattleHero, Attachment or
 * Tower component that matches the configured type, and UID and camp later read from that
 * component. Placement works from a left-bottom index. _CanBeSet checks every cell of the
 * footprint, and PutIn registers the unit in each cell, records the left-bottom grid and center,
 * and raises onGridChange. AddToMap must run before any placement, test or path query, because all
 * of them read _map. Paths come from the map as indices and are turned back into Grid lists.
 */
using UnityEngine;
using System.Collections.Generic;
using static common.battle_unit;

namespace core
{
    public partial class MapUnit : MonoBehaviour
    {
        /// <summary>
        /// Footprint size in grids, where row 1 and col 1 means a single cell. Awake reads it once
        /// to size _grids, so changing it later does not resize the footprint.
        /// </summary>
        [SerializeField] private Index _needGridSize = new Index { row = 1, col = 1 };
        /// <summary>
        /// Chooses which sibling component Awake fetches. Any type other than Hero, Block, Mine,
        /// Apple or Tower makes Awake, UID and camp throw.
        /// </summary>
        [SerializeField] private unit_type _type;

        /// <summary>
        /// Midpoint of the occupied grids' anchors, set by PutIn. ResetPositon moves the transform
        /// here.
        /// </summary>
        private Vector3 _center;
        /// <summary>
        /// Occupied grids indexed by [row offset, col offset] from the left-bottom grid.
        /// </summary>
        private Grid[,] _grids;
        private Map _map;
        private Grid _leftBottom;
        private BattleHero _hero;
        private Attachment _attach;
        private Tower _tower;
        /// <summary>
        /// Starts with an empty lambda so it can be invoked without a null check even when nothing
        /// has subscribed.
        /// </summary>
        private util.functional<Grid> _onGridChange = (Grid a) => { };

        public event util.functional<Grid> onGridChange
        {
            add { _onGridChange += value; }
            remove { _onGridChange -= value; }
        }

        public unit_type Type { get { return _type; } }

        /// <summary>
        /// Forwards to the component fetched in Awake for this type, so it only works after Awake
        /// has run.
        /// </summary>
        public long UID
        {
            get
            {
                if (_type == unit_type.Hero)
                {
                    return _hero.UID;
                }
                else if (_type == unit_type.Block || _type == unit_type.Mine || _type == unit_type.Apple)
                {
                    return _attach.UID;
                }
                else if (_type == unit_type.Tower)
                {
                    return _tower.UID;
                }
                else
                {
                    throw new System.Exception($" unrecognized unit type {_type}");
                }
            }
        }
        void Awake()
        {
            _grids = new Grid[_needGridSize.row, _needGridSize.col];
            if (_type == unit_type.Hero)
            {
                _hero = GetComponent<BattleHero>();
            }
            else if (_type == unit_type.Block || _type == unit_type.Mine || _type == unit_type.Apple)
            {
                _attach = GetComponent<Attachment>();
            }
            else if (_type == unit_type.Tower)
            {
                _tower = GetComponent<Tower>();
            }
            else
            {
                throw new System.Exception($" unrecognized unit type {_type}");
            }
        }
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
        public Vector3 center
        {
            get { return _center; }
        }
        public Map map
        {
            get { return _map; }
        }
        public Grid leftBottom
        {
            get { return _leftBottom; }
        }
        public Index needGridSize
        {
            get { return _needGridSize; }
        }

        public BattleHero hero
        {
            get { return _hero; }
        }
        public Attachment attach
        {
            get { return _attach; }
        }
        public Tower tower
        {
            get { return _tower; }
        }

        public common.Camp camp
        {
            get
            {
                if (_type == unit_type.Block || _type == unit_type.Mine || _type == unit_type.Apple)
                {
                    return _attach.Camp;
                }
                else if (_type == unit_type.Hero)
                {
                    return _hero.camp;
                }
                else if (_type == unit_type.Tower)
                {
                    return _tower.camp;
                }
                else
                {
                    throw new System.Exception($" unrecognized unit type {_type}");
                }
            }
        }

        /// <summary>
        /// Binds the map, then tries placement at the given left-bottom index. It returns false and
        /// leaves the unit off the grids if any footprint cell is missing or refuses it, but _map
        /// stays set either way.
        /// </summary>
        public bool AddToMap(Index realIndexLeftBottom, Map map)
        {
            _map = map;
            return _TryPutIn(realIndexLeftBottom);
        }
        /// <summary>
        /// Converts a world point into a left-bottom grid and places the unit there without
        /// checking the cells. A point that maps to no grid does nothing.
        /// </summary>
        public void PutIn(Vector3 point)
        {
            var leftBottom = _CalculateLeftBottomGrid(point);
            if (leftBottom)
            {
                PutIn(leftBottom.realIndex);
            }
        }

        /// <summary>
        /// Places the unit without any validation, so callers that need a check use TestSet or
        /// _TryPutIn first. For example, a 2x2 unit at (3,5) registers in (3,5), (3,6), (4,5) and
        /// (4,6). It does not leave the grids it held before; MoveCustom calls TakeOut before
        /// calling this.
        /// </summary>
        public void PutIn(Index realIndexLeftBottom)
        {
            for (int i = 0; i < _grids.GetLength(0); ++i)
            {
                for (int j = 0; j < _grids.GetLength(1); ++j)
                {
                    var grid = _map.GetGridWithView(new Index { row = realIndexLeftBottom.row + i, col = realIndexLeftBottom.col + j });
                    grid.Add(this);
                    _grids[i, j] = grid;
                }
            }
            _leftBottom = _map.GetGridWithView(realIndexLeftBottom);
            _center = _CalculateCenter(this._grids);
            // Listeners receive the new left-bottom grid only after _grids and _center have been
            // updated.
            _onGridChange(leftBottom);
        }
        private bool _TryPutIn(Index realIndexLeftBottom)
        {
            if (_CanBeSet(realIndexLeftBottom))
            {
                PutIn(realIndexLeftBottom);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the left-bottom grid that a drop at this point would use. It returns null if the
        /// point is off the map or any footprint cell refuses the unit.
        /// </summary>
        public Grid CanBeSet(Vector3 point)
        {
            Grid leftBottom = _CalculateLeftBottomGrid(point);
            if (leftBottom && _CanBeSet(leftBottom.realIndex))
            {
                return leftBottom;
            }
            return null;
        }
        /// <summary>
        /// Runs the same check as placement without changing any grid.
        /// </summary>
        public bool TestSet(Index realIndexLeftBottom)
        {
            return _CanBeSet(realIndexLeftBottom);
        }

        /// <summary>
        /// Removes this unit from each grid it occupies, and the callback also nulls the grid
        /// reference it is given. _leftBottom and _center keep their old values.
        /// </summary>
        public void TakeOut()
        {
            _ForeachGrids((ref Grid grid) =>
            {
                grid.Remove(this);
                grid = null;
            });
        }

        /// <summary>
        /// Computes where the unit's center would sit if dropped at the point, without placing it.
        /// outPoint is left untouched when part of the footprint falls off the map.
        /// </summary>
        public bool CalculateCenter(Vector3 point, ref Vector3 outPoint)
        {
            Grid[,] grids = null;
            if (_CalculateGrids(point, out grids))
            {
                outPoint = _CalculateCenter(grids);
                return true;
            }
            return false;
        }

        public void ResetPositon()
        {
            transform.position = center;
        }

        public bool TakeMultiGrid()
        {
            return _needGridSize.col > 1 || needGridSize.row > 1;
        }

        /// <summary>
        /// If the unit cannot stand at g, this returns a one-element list holding the current
        /// left-bottom grid. Callers treat such a length-1 result as no move, and ShowMovableArea
        /// requires Count &gt; 1.
        /// </summary>
        public System.Collections.Generic.List<Grid> PathTo(Grid g)
        {
            if (!g.CanBeSet(this))
            {
                List<Grid> l = new List<Grid>();
                l.Add(_leftBottom);
                return l;
            }
            return PathTo(g.realIndex);
        }

        public System.Collections.Generic.List<Grid> PathTo(Grid g, util.functional_ret<Grid,bool> reachFun)
        {
            if (!g.CanBeSet(this))
            {
                List<Grid> l = new List<Grid>();
                l.Add(_leftBottom);
                return l;
            }
            return PathTo(g.realIndex, reachFun);
        }

        /// <summary>
        /// Default passability lets a grid through when it is empty or when its Block check returns
        /// false for this unit. The path searches from the current left-bottom index, and the
        /// result keeps FindPath's order.
        /// </summary>
        public System.Collections.Generic.List<Grid> PathTo(Index ri)
        {
            System.Collections.Generic.List<Index> path = _map.FindPath(leftBottom.realIndex, ri,
                (Grid grid) =>
                {
                    if (!grid.empty && grid.Block(this))
                    {
                        return false;
                    }
                    return true;
                });
            List<Grid> path2 = new List<Grid>();
            foreach (Index i in path)
            {
                path2.Add(_map.GetGridWithView(i));
            }
            return path2;
        }

        /// <summary>
        /// The caller decides which grids are passable; MoveOperate passes _Reachable here.
        /// </summary>
        public System.Collections.Generic.List<Grid> PathTo(Index ri, util.functional_ret<Grid,bool> reachFun)
        {
            System.Collections.Generic.List<Index> path = _map.FindPath(leftBottom.realIndex, ri, reachFun);
            List<Grid> path2 = new List<Grid>();
            foreach (Index i in path)
            {
                path2.Add(_map.GetGridWithView(i));
            }
            return path2;
        }

        /// <summary>
        /// Every footprint cell must exist and accept this unit, and the first failure returns
        /// false. Cells the unit already stands on are judged by Grid.CanBeSet like any others.
        /// </summary>
        bool _CanBeSet(Index realIndexLeftBottom)
        {
            for (int i = 0; i < _grids.GetLength(0); ++i)
            {
                for (int j = 0; j < _grids.GetLength(1); ++j)
                {
                    var grid = _map.GetGridWithView(new Index { row = realIndexLeftBottom.row + i, col = realIndexLeftBottom.col + j });
                    if (!_CanBeSetInGrid(grid))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// For footprints larger than one cell, the point is treated as the footprint's center and
        /// shifted back by half the extra cells. For a unit with row 2 and col 3 on 1x1 grids, x
        /// moves left by 1.0 and y moves down by 0.5, which lands in the left-bottom cell. z is
        /// forced to -0.2 before the lookup.
        /// </summary>
        Grid _CalculateLeftBottomGrid(Vector3 point)
        {
            if (_needGridSize.row == 1 && _needGridSize.col == 1)
            {
                return _map.GetGrid(point);
            }
            else
            {
                Vector3 p = point;
                p.x -= (_needGridSize.col - 1) * _map.gridSize.x / 2.0f;
                p.y -= (_needGridSize.row - 1) * _map.gridSize.y / 2.0f;
                p.z = -0.2f;
                return _map.GetGrid(p);
            }
        }

        /// <summary>
        /// Fills grids with the footprint cells at a point using GetGrid. It returns false if the
        /// left-bottom cell or any later cell is null, in which case grids may be only partly
        /// filled.
        /// </summary>
        bool _CalculateGrids(Vector3 point, out Grid[,] grids)
        {
            grids = new Grid[_needGridSize.row, _needGridSize.col];
            var leftBottom = _CalculateLeftBottomGrid(point);
            if (leftBottom != null)
            {
                for (int i = 0; i < _grids.GetLength(0); ++i)
                {
                    for (int j = 0; j < _grids.GetLength(1); ++j)
                    {
                        var grid = _map.GetGrid(new Index { row = leftBottom.index.row + i, col = leftBottom.index.col + j });
                        if (grid == null)
                        {
                            return false;
                        }
                        grids[i, j] = grid;
                    }
                }
                return true;
            }
            return false;
        }
        bool _CanBeSetInGrid(Grid grid)
        {
            if (grid == null || !grid.CanBeSet(this))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A single cell returns its own anchor. Otherwise the result is the midpoint of the first
        /// and last anchors in x and y, with z fixed at -0.2; anchors (0,0) and (2,1) give (1, 0.5,
        /// -0.2).
        /// </summary>
        Vector3 _CalculateCenter(Grid[,] grids)
        {
            Vector3 result;
            if (grids.Length == 1)
            {
                return grids[0, 0].anchor;
            }
            else
            {
                Vector3 first = grids[0, 0].anchor;
                Vector3 last = grids[_grids.GetLength(0) - 1, grids.GetLength(1) - 1].anchor;
                result.x = first.x + (last.x - first.x) * 0.5f;
                result.y = first.y + (last.y - first.y) * 0.5f;
                result.z = -0.2f;
                return result;
            }
        }
    }
}

/*
 * Builds and queries the battle board: a row-major list of grids laid over a terrain scaled to the
 * camera. Load uses the main camera when none is set and, unless grids were already generated,
 * runs _GenerateMap. That turns the uv corners into world bounds and a cell size, then makes one
 * grid per cell. Cells can be looked up by board index, by an index mirrored for the blue view, or
 * by world position. FindPath first tries two L-shaped routes, then falls back to an A* search
 * over four-way neighbours.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using common;
using util;

namespace core
{
	public class MapUICtrl : MonoBehaviour
	{
		[SerializeField]
		MapUIData _mapUIData;

		[SerializeField]
		Grid _gridPrefab;

		[SerializeField]
		protected Vector3 _gridSize;

		[SerializeField]
		protected Vector3 _leftBottom;

		[SerializeField]
		protected Vector3 _rightTop;

		[SerializeField]
		float _hight;

		[SerializeField]
		float _width;

		[SerializeField]
		List<Grid> _grids;

		/// <summary>
		/// Serialized so grids built in the editor through the GenerateUI menu survive and Load
		/// does not rebuild them.
		/// </summary>
		[SerializeField]
		bool _UIGenerated;

		Camp _campView;

        Dictionary<int, MapUnit> _allUnits = new Dictionary<int, MapUnit>();

		public Vector3 leftBottom{ get { return _leftBottom; } }
		public Vector3 rightTop{ get { return _rightTop; } }
		public List<Grid> grids{ get { return _grids; } }

		bool _optable = true;

		protected void Awake()
		{
			if (!_CheckEditorField())
			{
				Debug.LogError("editor set field invalid.");
			}
		}

		protected void Start()
		{
		}

		protected void Update()
		{
		}

		public void Load()
		{
			if (_mapUIData.camera == null)
			{
				_mapUIData.camera = Camera.main;
			}
			if (!_UIGenerated)
			{
				_GenerateMap();
			}
		}

		public void ShowFovAnimation(functional finished)
		{
			TweenFOV tween = _mapUIData.camera.GetComponent<TweenFOV>();
			tween.SetOnFinished(functional_tool.adapt_to(finished));
			tween.PlayForward();
		}

		public bool operatable
		{
			get{ return _optable;}
		}


		//the actual Index in the story
		public Grid GetGrid(Index realIndex)
		{
			// Cells are stored row by row, matching _InitGrids; with 5 columns, row 2 col 3 is
			// element 13. Out-of-range indices give null.
			if (0 <= realIndex.col && realIndex.col < colNum && 0 <= realIndex.row && realIndex.row < rowNum)
			{
				return _grids[colNum * realIndex.row + realIndex.col];
			}
			return null;
		}

		//the actual Index in the story
		public Grid GetGridWithView(Index realIndex)
		{
			_IndexByView(ref realIndex);
			return GetGrid(realIndex);
		}

		//Index at this map UI
		public Grid GetRealGrid(Index viewIndex)
		{
			_IndexByView(ref viewIndex); 
			return GetGrid(viewIndex);
		}

		public Index IndexByView(Index index)
		{
			Index idx=new Index();
			idx.col = index.col;
			idx.row = index.row;
			_IndexByView(ref idx);
			return idx;
		}

		void _IndexByView(ref Index index)
		{
			// The blue view turns the board 180 degrees: with 8 rows and 6 columns, row 0 col 1
			// becomes row 7 col 4. Other camps keep the index, and mirroring twice restores it.
			if (campView == Camp.BLUE)
			{
				index.row = _mapUIData.row - index.row - 1;
				index.col = _mapUIData.column - index.col - 1;
			}
		}


		public Grid GetGrid(Vector3 pos)
		{
			// Points outside the bounds from _GenTerrain give null. With leftBottom.x -3 and cell
			// width 1.5, x 0.2 gives 3.2/1.5, truncated to column 2. No view mirroring is applied
			// here.
			if (pos.x < leftBottom.x || pos.y < leftBottom.y || pos.x > rightTop.x || pos.y > rightTop.y)
			{
				return null;
			}

			Index index;
			index.col = (int)((pos.x - _leftBottom.x) / _gridSize.x);
			index.row = (int)((pos.y - _leftBottom.y) / _gridSize.y);
			return GetGrid(index);

		}

		public Grid GetGridByDelta(Index index, Index deltaIndex, Camp camp)
		{
			// For the viewed camp the offset is added; for any other camp it is subtracted, so one
			// step up points the other way.
			if (_campView == camp)
			{
				return GetGrid(index + deltaIndex);
			}
			return GetGrid(index - deltaIndex);
		}

		bool _TryRow(ref List<Index> path, Index from, Index to, functional_ret<Grid, bool> reachFun)
		{
			// Steps one row at a time and appends each cell. The first unreachable cell empties
			// the whole path and returns false, which lets FindPath start its next try clean.
			if (from.row != to.row)
			{
				Index dir = from.row < to.row ? Index.up_dir : Index.down_dir;
				Index p = from;
				while (p.row != to.row)
				{
					p += dir;
					if (!_reachable(p, reachFun))
					{
						path.Clear();
						return false;
					}
					path.Add(p);
				}
			}
			return true;
		}

		bool _TryCol(ref List<Index> path, Index from, Index to, functional_ret<Grid, bool> reachFun)
		{
			if (from.col != to.col)
			{
				Index dir = from.col < to.col ? Index.right_dir : Index.left_dir;
				Index p = from;
				while (p.col != to.col)
				{
					p += dir;
					if (!_reachable(p, reachFun))
					{
						path.Clear();
						return false;
					}
					path.Add(p);
				}
			}
			return true;
		}

		public List<Index> FindPath( Index from, Index to, functional_ret<Grid, bool> reachFun)
		{
			List<Index> path = new List<Index>();

			// A path always begins with from; when from equals to, or the target itself is
			// unreachable, the result is just from.
			if (from == to)
			{
				path.Add(from);
				return path;
			}

			if(!_reachable(to, reachFun))
			{
				path.Add(from);
				return path;
			}

			Index p = from;
			path.Add(from);
			// First try goes vertical then horizontal. A failed leg has already cleared the path,
			// so from is added again before the horizontal-then-vertical try.
			if (_TryRow(ref path, p, to, reachFun))
			{
				p.row = to.row;
				if (_TryCol(ref path, p, to, reachFun))
				{
					return path;
				}
			}


			p = from;
			path.Add(from);
			if (_TryCol(ref path, p, to, reachFun))
			{
				p.col = to.col;
				if (_TryRow(ref path, p, to, reachFun))
				{
					return path;
				}
			}

			// A * star
			List<PathNode> openList = new List<PathNode>();
			List<PathNode> closeList = new List<PathNode>();

			_AddToOpen(openList, from);
			PathNode end=null;
			while(openList.Count!=0)
			{
				// sort F from large to small
				openList.Sort(new PathNode.CmpF());

				// remove the last in list and move it to close list
				PathNode current = openList[openList.Count-1];
				// The list is sorted by descending F, so the last node has the lowest F and
				// removing it shifts nothing.
				openList.RemoveAt(openList.Count-1);
				closeList.Add(current);

				// surround nodes
				List<Index> roundIndexes = _SurroundBy(current.index, closeList, to, reachFun);
				foreach (var roundIndex in roundIndexes)
				{
					PathNode round = openList.Find( node=>{return node.index == roundIndex; });
					if (round != null)
					{
						// A node already open is re-parented when reaching it through current
						// costs less; a step between neighbours costs 1.
						float newG = current.G + _CalcH(current.index, round.index);
						if(newG < round.G)
						{
							round.parent = current;
							round.G = newG;
						}
					}
					else
					{
						PathNode node = _AddToOpen(openList, roundIndex);
						node.parent = current;
						node.G = _CalcG(current, node);
						node.H = _CalcH(node.index, to);
					}
				}

				// if target is included break
				end = openList.Find(node=>{return node.index==to;});
				// The search stops as soon as the target is added to the open list, before it is
				// taken from it.
				if (end != null)
				{
					break;
				}
			}

			// If the open list runs dry first, end stays null; the failed straight tries left path
			// empty, so an empty list is returned.
			if(end==null)
			{
				end = openList.Find(node=>{return node.index==to;});
			}

			// Walking parents from the target back to from, whose parent is null, gathers the
			// route backwards; Reverse puts from first.
			while(end!=null)
			{
				path.Add(end.index);
				end = end.parent;
			}

			path.Reverse();
			return path;
		}

        class PathNode
        {
            public class CmpF : IComparer<PathNode>
            {
                public int Compare(PathNode x, PathNode y)
                {
                    return (int)((y.F - x.F) * 10);
                }
            }

            public Index index;
            public PathNode parent;
            public float G;
            public float H;
            public float F { get { return G + H; } }
            public override string ToString()
            {
                return "index " + index + " G " + G + " H " + H + " F " + F;
            }
        }

		[ContextMenu("GenerateUI")]
		public void _GenerateMap()
		{
			_GenTerrain();

			//remove all grids and the data
			foreach (var grid in _grids)
			{
				// Old grids are destroyed at once so the menu command also works in the editor,
				// then rebuilt for the current rows and columns.
				DestroyImmediate(grid.gameObject);
			}
			_grids.Clear();

			_InitGrids(_width, _hight, _mapUIData.row, _mapUIData.column);

			_UIGenerated = true;
		}

		bool _CheckEditorField()
		{
			// Needs a grid prefab and a uv rectangle whose left-bottom corner lies strictly left
			// of and below its right-top corner.
			return _gridPrefab != null && _mapUIData.left_bottom_uv.x < _mapUIData.right_top_uv.x && _mapUIData.left_bottom_uv.y < _mapUIData.right_top_uv.y;
		}

		//priveate methods for map ui genneration
		void _GenTerrain()
		{
			Vector3[] sides = NGUITools.GetSides(_mapUIData.camera);

			Transform terrainTransForm = transform.FindChild("terrain");

			Vector3 localScale = terrainTransForm.localScale;
			// NGUI sides are left, top, right, bottom; height scale is twice the top y over
			// show_right_top_uv.y, so a value of 1 spans the full view height.
			localScale.y = sides[1].y / _mapUIData.show_right_top_uv.y * 2;
			localScale.x = sides[2].x / _mapUIData.show_right_top_uv.x * 2;
			terrainTransForm.localScale = localScale;

			Vector3 offset=new Vector3(0.5f,0.5f,0);

			Vector3 left_bottom_point = _mapUIData.left_bottom_uv;
			// Moves uv from 0..1 to the terrain's local -0.5..0.5 range; uv (0.1, 0.2) becomes
			// (-0.4, -0.3).
			left_bottom_point-=offset;
				
			Vector3 right_top_point = _mapUIData.right_top_uv;
			right_top_point-=offset;

			_leftBottom = terrainTransForm.TransformPoint(left_bottom_point);
			_rightTop = terrainTransForm.TransformPoint(right_top_point);

			_leftBottom.z=0;
			_rightTop.z=0;


			_hight = _rightTop.y - _leftBottom.y;
			_width = _rightTop.x - _leftBottom.x;

			_gridSize = new Vector3()
			{
				x = _width / _mapUIData.column,
				y = _hight / _mapUIData.row,
				z = 0f,
			};
		}



		void _InitGrids(float width, float hight, int row_num, int col_num)
		{
			Transform transform = this.transform.FindChild("grids");
			for (int i = 0; i < row_num; ++i)
			{
				for (int j = 0; j < col_num; ++j)
				{
					GameObject instance = GameObject.Instantiate(_gridPrefab.gameObject) as GameObject;
					instance.name = "grid_" + i + "_" + j;

					Grid grid = instance.GetComponent<Grid>();
					// Each grid sits at its cell's left-bottom corner, at z -0.1, just off the
					// terrain plane.
					Vector3 pos = new Vector3() { x = _leftBottom.x + j * _gridSize.x, y = _leftBottom.y + i * _gridSize.y, z = -0.1f };

					grid.Init(pos, new Index() { col = j, row = i }, _gridSize);

					_grids.Add(grid);
					instance.transform.SetParent(transform, true);
				}
			}
		}

        public Vector3 gridSize { get { return _gridSize; } }
        
        public int colNum { get { return _mapUIData.column; } }
        public int rowNum { get { return _mapUIData.row; } }

        public Camp campView
        {
            get { return _campView; }
            set { _campView=value; }
        }

		List<Index> _SurroundBy(Index index, List<PathNode> close_list, Index to, functional_ret<Grid, bool> reachFun)
		{
			List<Index> roundDelta = new List<Index>();
			if(_reachable(index+Index.down_dir, close_list, to, reachFun))
			{
				roundDelta.Add(index+Index.down_dir);
			}
			if(_reachable(index+Index.left_dir, close_list, to, reachFun))
			{
				roundDelta.Add(index+Index.left_dir);
			}
			if(_reachable(index+Index.right_dir, close_list, to, reachFun))
			{
				roundDelta.Add(index+Index.right_dir);
			}
			if(_reachable(index+Index.up_dir, close_list, to, reachFun))
			{
				roundDelta.Add(index+Index.up_dir);
			}
			return roundDelta;
		}

		bool _reachable(Index index, List<PathNode> close_list, Index to, functional_ret<Grid, bool> reachFun)
		{
			// The target always counts as reachable, even when occupied, so the search can end on
			// it.
			if (index == to)
			{
				return true;
			}
            return _reachable(index, reachFun) && close_list.Find(node => { return node.index == index; }) == null;
		}

		bool _reachable(Index index, functional_ret<Grid, bool> reachFun)
		{
			// This lookup is view-mirrored, so path indices are in the viewing camp's frame; with
			// no reachFun, only empty cells can be walked.
			Grid grid = GetGridWithView(index);
			if (grid == null)
			{
				return false;
			}
			if (reachFun == null)
			{
				return grid.empty;
			}
			return reachFun(grid);
		}

        float _CalcG(PathNode start, PathNode to)
        {
            // G is the parent's G plus the Manhattan step to this node, which is 1 for neighbours.
            float selfG = Mathf.Abs(start.index.col - to.index.col) + Mathf.Abs(start.index.row - to.index.row);
            float parentG = to.parent == null ? 0 : to.parent.G;
            return selfG + parentG;
        }

        float _CalcH(Index from, Index to)
        {
            // Manhattan distance: from col 1 row 2 to col 4 row 0 gives 3 + 2 = 5.
            return Mathf.Abs(from.col - to.col) + Mathf.Abs(from.row - to.row);
        }

        PathNode _AddToOpen(List<PathNode> openList, Index index)
        {
            PathNode node = new PathNode { index = index };
            openList.Add(node);
            return node;
        }

        public void ShowDefendBlock()
        {
            print("显示防御区~");
        }
	}
}

/*
 * Highlights the grids reached from a center grid through the configured coordinate offsets, taken
 * relative to a camp, and removes that highlight again. Init must run before Show. Show rebuilds
 * the grid list only when the center index changes, unmarking the old set first, and then marks
 * every grid in the current list with the given color.
 */
using UnityEngine;
using System.Collections.Generic;

namespace core {
	using common;
	using util;

	public class ShowAttackArea {
		private Map _map;
		private config.AttackRadius _radius;
		private common.Camp _camp;

		private bool _inited = false;
		public bool inited {
			get { return _inited; }
		}

		public void Init (Map map, config.AttackRadius radius, common.Camp camp, functional_ret<MapUnit,bool> targetable) {
			_map = map;
			_radius = radius;
			_camp = camp;
			_targetable = targetable;
			_inited = true;
		}

		private Index _lastIndex;
		private bool _set = false;
		private functional_ret<MapUnit,bool> _targetable;
		public void Show (Vector3 position, Color c) {
			Grid grid = _map.GetGrid (position);
			if (grid != null) {
				Show (grid.index, c);
			}
		}

		public void Show (Index index, Color c) {
			if (!_set) {
				_lastIndex = index;
				_CalculateAttackArea (index);
				_set = true;
			}

			// When the center moves, the previous grids are unmarked before the list is rebuilt,
			// so no old highlight remains.
			if (_lastIndex != index) {
				_lastIndex = index;
				Hide ();
				_CalculateAttackArea (index);
			}

			foreach (Grid grid in _markedGrid) {
				grid.MarkAttack (c, _targetable);
			}
		}

		public void Hide () {
			// Hide keeps the list, so a later Show at the same index marks the same grids again.
			foreach (Grid grid in _markedGrid) {
				grid.UnmarkAttack (_targetable);
			}
		}

		private List<Grid> _markedGrid = new List<Grid> ();
		private void _CalculateAttackArea(Index index) {
			_markedGrid.Clear ();
			foreach (config.CoordinateHolder co in _radius.Coordinate) {
				// Offsets that fall off the map give a null grid and are skipped.
				Grid grid = _map.GetGridByDelta (index, co.Convert (), _camp);
				if (grid != null) {
					_markedGrid.Add (grid);
				}
			}
		}
	}
}

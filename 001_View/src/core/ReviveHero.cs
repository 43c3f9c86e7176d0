/*
 * Drives a revive slot for one fallen hero and lets the player drag its icon onto the map to
 * revive it there. The slot is usable only while the hero is dead, the team has enough steps and
 * it is the team's turn. Initialize must be called first: it binds the team and subscribes to step
 * changes so the slot refreshes when energy changes, and OnDestroy unsubscribes. While dragging, a
 * one-cell ShowAttackArea highlights the grid under the pointer when that grid is in the first two
 * rows. EndDrag asks the battle to revive the hero there if the grid accepts a hero of the team's
 * camp.
 */
namespace core {

    using common;
    using UnityEngine;
    using util;

    public class ReviveHero : MonoBehaviour
    {
        public UISprite _icon;
        public UISprite checkFg;
        public BoxCollider _collider;

        private BattleTeam _team;
        private long _heroUID;
        private int _heroID;
        private bool _heroDie;

        private ShowAttackArea _attackArea = new ShowAttackArea();
        private bool _attackAreaShowed;

        private static functional_ret<MapUnit, bool> wt;

        /// <summary>
        /// The step cost of a revive; with the default of 4, a team holding 3 current steps cannot
        /// revive.
        /// </summary>
        public int needEnergy = 4;
        public long uid
        {
            get { return _heroUID; }
        }

        public BattleTeam team
        {
            get { return _team; }
        }

        public bool canRevive
        {
            get
            {
                return _heroDie
                    && team.currentSteps >= needEnergy
                    && team.isMyTurn;
            }
        }

        private void OnDestroy()
        {
            if (_team != null)
            {
                _team.onStepChange -= EnergyChanged;
            }
            if (_attackAreaShowed)
            {
                _attackArea.Hide();
            }
        }

        public void Initialize(long heroUID, int heroID, BattleTeam team)
        {
            _heroUID = heroUID;
            _heroID = heroID;
            _team = team;

            _heroDie = false;
            _team.onStepChange += EnergyChanged;
            // The radius holds a single offset (0, 0), so only the grid under the pointer is
            // marked, and the targetable callback accepts every unit.
            config.AttackRadius radius = new config.AttackRadius();

            radius.Coordinate = new System.Collections.Generic.List<config.CoordinateHolder>();
            radius.Coordinate.Add(new config.CoordinateHolder());
            radius.Coordinate[0].col = 0;
            radius.Coordinate[0].row = 0;
            _attackArea.Init(_team.battle.map, radius, _team.battle.map.campView, delegate(MapUnit target) { return true; });

            // The icon sprite comes from the hero config entry keyed by heroID.
            _icon.spriteName = SingletonObject<Game>.instance.configObject.Heros[_heroID].Icon;
            _RefreshUI();
        }

        public void EnergyChanged(int currentEnergy, bool isReset)
        {
            _RefreshUI();
        }

        public void HeroDie()
        {
            _heroDie = true;
            _RefreshUI();
        }

        public void HeroRevived()
        {
            _heroDie = false;
            _RefreshUI();
        }

        public void Drag(Vector3 pos)
        {
            if (!canRevive)
            {
                return;
            }
            // Drag returns early when no revive is possible, so the revive area is shown only when
            // it can be used.
            if (_ValidGrid(team.battle.map.GetGrid(pos)))
            {
                _attackAreaShowed = true;
                _attackArea.Show(pos, Color.black);
            }
            _team.battle.map.reviveArea.SetActive(true);
        }

        public void Draging(Vector3 pos)
        {
            if (!canRevive)
            {
                return;
            }
            if (_ValidGrid(team.battle.map.GetGrid(pos)))
            {
                _attackAreaShowed = true;
                _attackArea.Show(pos, Color.black);
            }
            else
            {
                // Leaving the valid rows clears the highlight, but _attackAreaShowed stays true,
                // so OnDestroy and EndDrag still call Hide.
                if (_attackAreaShowed)
                {
                    _attackArea.Hide();
                }
            }
        }

        public void EndDrag(Vector3 pos)
        {
            // Cleanup runs before the canRevive check, so the highlight and the revive area are
            // removed even when the drop is refused.
            _team.battle.map.reviveArea.SetActive(false);
            _attackAreaShowed = false;
            _attackArea.Hide();

            if (!canRevive)
            {
                return;
            }
            // The drop grid must pass both the row limit and CanBeSet for a hero of this team's
            // camp; otherwise nothing happens.
            Grid grid = team.battle.map.GetGrid(pos);
            if (_ValidGrid(team.battle.map.GetGrid(pos)))
            {
                if (grid.CanBeSet(common.battle_unit.unit_type.Hero, team.camp))
                {
                    team.battle.ReviveHero(uid, grid);
                }
            }
        }

        public void BegingRound()
        {
            _RefreshUI();
        }

        public void EndRound()
        {
            _RefreshUI();
        }

        public void check()
        {
            NGUITools.SetActive(checkFg.gameObject, true);
        }

        public void uncheck()
        {
            NGUITools.SetActive(checkFg.gameObject, false);
        }

        /// <summary>
        /// Only rows 0 and 1 are valid: row 1 passes, row 2 fails, and a position off the map gives
        /// a null grid, which fails.
        /// </summary>
        private bool _ValidGrid(Grid grid)
        {
            return grid != null
                ? grid.index.row < 2
                : false;
        }

        private void _RefreshUI()
        {
            // A white icon with an enabled collider means a revive is possible right now;
            // otherwise the collider is disabled and the icon tinted black.
            if (canRevive)
            {
                _collider.enabled = true;
                _icon.color = Color.white;
            }
            else
            {
                _collider.enabled = false;
                _icon.color = Color.black;
            }
        }


    }
}

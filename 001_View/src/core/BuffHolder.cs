/*
 * Wraps the owner a buff belongs to, which is a hero, a team or a battle, and records which kind
 * through holderType. Each constructor sets one reference and leaves the other two null.
 */
using UnityEngine;
using util;

namespace core
{
    public class BuffHolder
    {
        private BattleTeam _team = null;
        private BattleHero _hero = null;
        private BattleCtrl _battle = null;
        private HolderType _holderType = HolderType.HERO;

        public enum HolderType
        {
            TEAM,
            BATTLE,
            HERO
        }

        public BuffHolder(BattleHero hero)
        {
            _holderType = HolderType.HERO;
            _hero = hero;
        }

        public BuffHolder(BattleCtrl battle)
        {
            _holderType = HolderType.BATTLE;
            _battle = battle;
        }

        public BuffHolder(BattleTeam team)
        {
            _holderType = HolderType.TEAM;
            _team = team;
        }

        public HolderType holderType
        {
            get
            {
                return _holderType;
            }
        }

        public BattleTeam team
        {
            get
            {
                return _team;
            }
        }

        public BattleHero hero
        {
            get
            {
                return _hero;
            }
        }

        public BattleCtrl battle
        {
            get
            {
                return _battle;
            }
        }

        /// <summary>
        /// Returns the buff manager of the held hero or team. A BATTLE holder has no manager here,
        /// so it gets null.
        /// </summary>
        public BuffManager buffMgr
        {
            get
            {
                switch (_holderType)
                {
                    case HolderType.HERO:
                        return _hero.buffMgr;
                    case HolderType.TEAM:
                        return _team.buffMgr;
                    default:
                        return null;
                }
            }
        }
    }
}

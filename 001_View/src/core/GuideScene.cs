using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace core
{
    /// <summary>
    /// Root of the tutorial battle scene; in guide mode BattleCtrl hands it the player's moves and
    /// end of turn instead of sending them to the server. The battle is the data file
    /// Scene/GuideBattle, fought by the player against a small AI team, and its rules are the
    /// plainest: a move's skill hits the enemy heroes within the hero's attack radius for its ap,
    /// the enemy's turn passes at once, and the player wins when the enemy has no hero left.
    /// </summary>
    public class GuideScene : MonoBehaviour
    {
        private BattleCtrl _battle;

        void Awake()
        {
            _battle = GetComponentInChildren<BattleCtrl>();
            _battle.guideModel = true;
        }

        IEnumerator Start()
        {
            common.battle data = JsonConvert.DeserializeObject<common.battle>((Resources.Load("Scene/GuideBattle") as TextAsset).text);
            data.team_data[0].player = Game.instance.dataObject.data;
            Game.instance.GameMode = data.game_mode;
            yield return _battle.StartCoroutine(_battle.Load(data));
            _battle.StartCoroutine(_battle.ReadyToFight(null));
        }

        public void OnHeroMove(BattleHero hero, List<Grid> path)
        {
            slg_message.battle_eff_data eff = new slg_message.battle_eff_data();
            eff.remainsteps = _battle.myTeam.currentSteps;
            int alive = 0;
            foreach (BattleHero h in _battle.otherTeam.members)
            {
                alive += h.alive ? 1 : 0;
            }
            foreach (config.CoordinateHolder c in Game.instance.configObject.GetAttackAreaByHeroID(hero.data.ID))
            {
                Grid grid = _battle.map.GetGridByDelta(path[path.Count - 1].index, c.Convert(), hero.camp);
                if (grid == null)
                {
                    continue;
                }
                foreach (MapUnit unit in grid.units)
                {
                    BattleHero target = unit.GetComponent<BattleHero>();
                    if (target != null && target.alive && target.camp != hero.camp)
                    {
                        common.opt_effected hit = new common.opt_effected();
                        hit.hero_uid = target.UID;
                        hit.skill_delta_hero = new common.battle_hero();
                        hit.skill_delta_hero.current_property = new common.hero_property();
                        hit.skill_delta_hero.current_property.hp = -hero.Cur_Property.ap;
                        hit.str_data = ((int)common.DamageType.PuTong).ToString();
                        eff.effs.Add(hit);
                        alive -= target.Cur_Property.hp <= hero.Cur_Property.ap ? 1 : 0;
                    }
                }
            }
            if (alive == 0)
            {
                eff.reward = new slg_message.battle_reward_push();
                eff.reward.winner = Game.instance.dataObject.data.uid;
                eff.mvp = new common.mvp_data();
            }
            hero.Opt(path, eff, null);
        }

        /// <summary>
        /// The turn goes to the enemy, which passes it back at once.
        /// </summary>
        public void OnClickTurnToNext()
        {
            for (int i = 0; i < 2; i++)
            {
                slg_message.next_turn_push turn = new slg_message.next_turn_push();
                turn.current_energy = _battle.myTeam.data.current_energy;
                turn.timeout = (int)_battle.timeOutSeconds;
                _battle.TurnToNext(turn);
            }
        }
    }
}

// Stand-in for the game server's combat rules: the plainest ones that let the client's battle code run, taken from
// the shipped config rows. A hero's move or in-place attack casts its skill (Heros -> Skill) on each enemy hero within
// the skill's AttackRadius of the cell where it stops: the hero's ap comes off the target's hp and the skill's
// SkillBuff is added for its Buff row's Round turns of the holder; a heal skill (SkillType 2) gives its own side's
// heroes within it the hero's cure instead, up to their full hp; an outside skill does the same with its own
// OutSideSkill row (no damage field, so its buff) on the cells around the one it was dropped on; a hero at 0 hp is
// dead; hero 100024's skill lays a mine instead (no hit), which an enemy hero stopping on it sets off with the layer's
// ap; the extra energy adds its amount once; a revive brings a dead hero back on the cell with full hp for the
// revive slot's cost; the side with no hero left loses. The fight keeps each side's damage and healing for the result.
using System;
using System.Collections.Generic;
using System.Linq;
using common;
using slg_message;

namespace GameServer
{
    // The config rows the combat rules read (Config.cs holds the tables).
    static class Rows
    {
        public static int Int(string table, long id, string field)
        {
            return Config.Row(table, (int)id).Int(field);
        }

        // The cells of an AttackRadius row as (row, col) offsets.
        public static IEnumerable<(int row, int col)> Radius(int id)
        {
            return Config.Row("AttackRadius", id).GetProperty("Coordinate").EnumerateArray().Select(c => (c.Int("row"), c.Int("col")));
        }

        // A hero's HerosLevel row field at its level.
        public static int Level(int heroId, int level, string field)
        {
            return Config.List("HerosLevel").First(l => l.Int("HerosId") == heroId && l.Int("Level") == level).Int(field);
        }

        // A BattleConfig value by PropName.
        public static int Battle(string propName)
        {
            return Config.Rows("BattleConfig").First(v => v.GetProperty("PropName").GetString() == propName).Int("DefaultValue");
        }
    }

    partial class Session
    {
        const string PuTong = "0";  // common.DamageType.PuTong: the scripts read the damage type as str_data's last field
        const string JiaXue = "3";  // common.DamageType.JiaXue: a heal
        const int ReviveCost = 4;   // what a revive slot costs (core.ReviveHero.needEnergy)
        const int MineSkill = 100024; // its script (outScript.Skill100024) lays a mine from an "addHero" entry (LSkillBase.CreateMineData)
        const int MapRows = 8, MapColumns = 6; // Map10002, the map of every fight

        static bool Alive(battle_hero h) { return h.current_property.hp > 0; }

        // The effects of one action of this player's team, or null when it names no hero or cell it can act with.
        battle_eff_data Act(Fight fight, opt_data opt)
        {
            battle_team team = fight.teams.First(t => t.player.uid == _player.uid);
            battle_hero hero = team.battle_heros.Find(h => h.unit_data.uid == opt.hero_uid);
            index to = opt.to_indexes.LastOrDefault();
            battle_eff_data eff = new battle_eff_data();
            switch (opt.opt)
            {
                case opt_data.opt_type.MOVE:
                    if (hero == null || !Alive(hero) || to == null) return null;
                    team.current_energy -= opt.to_indexes.Count - 1 + hero.current_property.energy;
                    hero.unit_data.index_r = to.to_index_r;
                    hero.unit_data.index_c = to.to_index_c;
                    eff.effs_after_opt.AddRange(StepOnMine(fight, team, hero));
                    if (!Alive(hero)) break;
                    int skill = Rows.Int("Heros", hero.hero_data.ID, "Skill");
                    bool heal = Rows.Int("Skill", skill, "SkillType") == 2;
                    if (skill == MineSkill) eff.effs.AddRange(LayMine(fight, team, hero, Rows.Int("Skill", skill, "Radius")));
                    else eff.effs.AddRange(Hit(fight, team, to, Rows.Int("Skill", skill, "Radius"), heal ? 2 : 1, heal ? -hero.current_property.cure : hero.current_property.ap,
                        Rows.Int("Skill", skill, "SkillBuff"), hero.unit_data.uid));
                    break;
                case opt_data.opt_type.SKILL:
                    int slot = opt.outside_skill == team.skill_1 ? 1 : opt.outside_skill == team.skill_2 ? 2 : 0;
                    if (slot == 0 || to == null) return null;
                    int round = Rows.Int("OutSideSkill", opt.outside_skill, "Round");
                    if (slot == 1) team.skill_cast_turn_1 = fight.round + round; else team.skill_cast_turn_2 = fight.round + round;
                    eff.effs.AddRange(Hit(fight, team, to, Rows.Int("OutSideSkill", opt.outside_skill, "Radius"), Rows.Int("OutSideSkill", opt.outside_skill, "Type"),
                        0, Rows.Int("OutSideSkill", opt.outside_skill, "Buff"), 0));
                    break;
                case opt_data.opt_type.ADDENERGY:
                    team.current_energy += team.addtional_energy;
                    team.addtional_energy = 0;
                    break;
                case opt_data.opt_type.REVIVE:
                    if (hero == null || Alive(hero) || to == null) return null;
                    team.current_energy -= ReviveCost;
                    hero.unit_data.index_r = to.to_index_r;
                    hero.unit_data.index_c = to.to_index_c;
                    hero.current_property = Wire.Clone(hero.max_property);
                    hero.buffs.Clear();
                    eff.revived = Wire.Clone(hero);
                    break;
                default:
                    return null;
            }
            eff.remainsteps = team.current_energy;
            battle_team lost = fight.teams.FirstOrDefault(t => !t.battle_heros.Any(Alive));
            if (lost != null)
            {
                eff.reward = Reward(fight, fight.teams.First(t => t != lost).player.uid);
                eff.mvp = Mvp(fight, eff.reward.winner);
            }
            return eff;
        }

        // At the end of a camp's turn its heroes' buffs have a turn less (Buff.Round at the start); at none left they go.
        static List<opt_effected> EndTurn(Fight fight)
        {
            List<opt_effected> effs = new List<opt_effected>();
            foreach (battle_hero h in fight.teams?.First(t => t.camp == fight.turn).battle_heros.Where(Alive) ?? Enumerable.Empty<battle_hero>())
            {
                if (h.buffs.Count == 0) continue;
                opt_effected e = new opt_effected { hero_uid = h.unit_data.uid };
                foreach (battle_buff b in h.buffs)
                {
                    b.leftTurn -= 1;
                    b.changeType = b.leftTurn > 0 ? battle_buff.ChangeType.UPDATE : battle_buff.ChangeType.REMOVE;
                    e.buff_delta_data.Add(Wire.Clone(b));
                }
                h.buffs.RemoveAll(b => b.leftTurn <= 0);
                effs.Add(e);
            }
            return effs;
        }

        // Skill 100024 lays a mine, with the caster's ap, on the first cell of its radius (forward, as Hit) that is on the
        // map and holds no hero or other mine; the mine stays with the caster's team (its battle_assist_unit).
        List<opt_effected> LayMine(Fight fight, battle_team caster, battle_hero hero, int radius)
        {
            int sign = caster.camp == Camp.RED ? 1 : -1;
            foreach ((int row, int col) in Rows.Radius(radius))
            {
                int r = hero.unit_data.index_r + sign * row, c = hero.unit_data.index_c + sign * col;
                if (r < 0 || r >= MapRows || c < 0 || c >= MapColumns || fight.teams.Any(t => t.battle_heros.Any(h => Alive(h) && h.unit_data.index_r == r && h.unit_data.index_c == c)
                    || t.battle_assist_unit.Any(a => a.unit_data.index_r == r && a.unit_data.index_c == c))) continue;
                battle_assist_unit mine = new battle_assist_unit { changeType = battle_assist_unit.AssistChangeType.ASISTADD, assist_property = new hero_property { ap = hero.current_property.ap } };
                mine.unit_data = new battle_unit { uid = fight.nextUid++, my_type = battle_unit.unit_type.Mine, index_r = r, index_c = c };
                caster.battle_assist_unit.Add(Wire.Clone(mine));
                return new List<opt_effected> { new opt_effected { hero_uid = hero.unit_data.uid, str_data = "addHero", delta_assist = mine } };
            }
            return new List<opt_effected>();
        }

        // A hero stopping on a mine of the other camp sets it off: a "mine0" entry names the mine, then its hit on the
        // hero (the mine's ap off hp), as the attachment scripts read them; the mine is gone.
        static List<opt_effected> StepOnMine(Fight fight, battle_team team, battle_hero hero)
        {
            List<opt_effected> effs = new List<opt_effected>();
            foreach (battle_team t in fight.teams.Where(t => t != team))
            {
                battle_assist_unit mine = t.battle_assist_unit.Find(a => a.unit_data.my_type == battle_unit.unit_type.Mine
                    && a.unit_data.index_r == hero.unit_data.index_r && a.unit_data.index_c == hero.unit_data.index_c);
                if (mine == null) continue;
                t.battle_assist_unit.Remove(mine);
                int damage = Math.Min(mine.assist_property.ap, hero.current_property.hp);
                hero.current_property.hp -= damage;
                fight.damage[t.camp] = fight.damage.GetValueOrDefault(t.camp) + damage;
                effs.Add(new opt_effected { hero_uid = mine.unit_data.uid, str_data = "mine0" });
                effs.Add(new opt_effected { hero_uid = hero.unit_data.uid, str_data = "mine1," + PuTong,
                    skill_delta_hero = new battle_hero { current_property = new hero_property { hp = -damage } } });
            }
            return effs;
        }

        // The heroes a skill reaches from a cell: the radius runs forward for the caster's camp (RED up the rows, BLUE
        // down); targetType 1 = the other camp, 2 = the caster's own, else both. Each hit takes ap off hp (down to 0; a
        // negative ap heals, up to full hp) and adds the buff (an update when the hero already has it), made by the
        // creator (0: the team). The caster's side counts the damage or healing, the creator the damage.
        List<opt_effected> Hit(Fight fight, battle_team caster, index at, int radius, int targetType, int ap, int buffId, long creator)
        {
            int sign = caster.camp == Camp.RED ? 1 : -1;
            List<opt_effected> hits = new List<opt_effected>();
            foreach ((int row, int col) in Rows.Radius(radius))
            {
                foreach (battle_team t in fight.teams.Where(t => targetType == 1 ? t != caster : targetType != 2 || t == caster))
                {
                    foreach (battle_hero h in t.battle_heros.Where(h => Alive(h) && h.unit_data.index_r == at.to_index_r + sign * row && h.unit_data.index_c == at.to_index_c + sign * col))
                    {
                        int damage = Math.Max(Math.Min(ap, h.current_property.hp), h.current_property.hp - h.max_property.hp);
                        h.current_property.hp -= damage;
                        if (ap > 0)
                        {
                            fight.damage[caster.camp] = fight.damage.GetValueOrDefault(caster.camp) + damage;
                            fight.dealt[creator] = fight.dealt.GetValueOrDefault(creator) + damage;
                        }
                        else fight.cure[caster.camp] = fight.cure.GetValueOrDefault(caster.camp) - damage;
                        opt_effected e = new opt_effected { hero_uid = h.unit_data.uid, str_data = ap < 0 ? JiaXue : PuTong };
                        e.skill_delta_hero = new battle_hero { current_property = new hero_property { hp = -damage } };
                        if (buffId > 0)
                        {
                            battle_buff held = h.buffs.Find(b => b.buff_id == buffId);
                            battle_buff buff = new battle_buff { buff_uid = fight.nextUid++, buff_id = buffId, leftTurn = Rows.Int("Buff", buffId, "Round"), creater_uid = creator };
                            buff.changeType = held == null ? battle_buff.ChangeType.ADD : battle_buff.ChangeType.UPDATE;
                            if (held == null) h.buffs.Add(Wire.Clone(buff)); else held.leftTurn = buff.leftTurn;
                            e.buff_delta_data.Add(buff);
                        }
                        hits.Add(e);
                    }
                }
            }
            return hits;
        }
    }
}

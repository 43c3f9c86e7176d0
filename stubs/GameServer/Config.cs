// Stand-in for the game server's copy of the shipped config tables (001_View/Resources/Common/config.json):
// the rows the stand-in reads where the real server would take its values from them (prices, chest and task rewards).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using common;

namespace GameServer
{
    static class Config
    {
        static readonly JsonElement Tables = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "config.json"))).RootElement;

        public static JsonElement Row(string table, int id)
        {
            return Tables.GetProperty(table).GetProperty(id.ToString());
        }

        public static IEnumerable<JsonElement> Rows(string table)
        {
            return Tables.GetProperty(table).EnumerateObject().Select(p => p.Value);
        }

        // The DefaultValue of a one-row table.
        public static JsonElement Prop(string table)
        {
            return Rows(table).First().GetProperty("DefaultValue");
        }

        // A table kept as a list of rows (HerosLevel).
        public static IEnumerable<JsonElement> List(string table)
        {
            return Tables.GetProperty(table).EnumerateArray();
        }

        public static int Int(this JsonElement row, string name)
        {
            return row.GetProperty(name).GetInt32();
        }

        // A RewardPool's drops: every fixed one (rate 10000) and one of the others; a count is the drop's cmin.
        // Gold, diamonds and material (300001) go to the money and material parts, a hero card or blueprint
        // (ExtraReward rows, which name the id) to card and forge; the player keeps them.
        public static chest_reward Reward(player_info player, int poolId, Func<long> newId)
        {
            JsonElement pool = Row("RewardPool", poolId);
            List<JsonElement> drops = pool.GetProperty("Reward").EnumerateArray().Concat(pool.GetProperty("ExtraReward").EnumerateArray()).ToList();
            List<JsonElement> given = drops.Where(d => d.Int("rate") == 10000).ToList();
            List<JsonElement> random = drops.Where(d => d.Int("rate") != 10000).ToList();
            if (random.Count > 0)
            {
                given.Add(random[Random.Shared.Next(random.Count)]);
            }
            chest_reward reward = new chest_reward { money = new chest_reward_money() };
            foreach (JsonElement d in given)
            {
                int count = d.Int("cmin");
                int id = d.TryGetProperty("id", out JsonElement e) ? e.GetInt32() : 0;
                switch (d.Int("type"))
                {
                    case 1: player.Coin += count; reward.money.gold += count; break;
                    case 2: player.Diamond += count; reward.money.diamond += count; break;
                    case 3: reward.card.Add(AddPieces(player, id, count, newId)); break;
                    case 4:
                        player.material.amount += count;
                        reward.material = new chest_reward_item { itemid = player.material.ID, count = (reward.material?.count ?? 0) + count };
                        break;
                    case 5:
                        player.forges.Add(new forge { ID = id });
                        reward.forge.Add(id);
                        break;
                }
            }
            return reward;
        }

        // The hero's pieces go up (a hero not owned is added at level 1); the card tells the new total.
        public static simple_hero AddPieces(player_info player, int heroId, int count, Func<long> newId)
        {
            hero h = player.heros.Find(x => x.ID == heroId);
            if (h == null)
            {
                player.heros.Add(h = new hero { UID = newId(), ID = heroId, Level = 1 });
            }
            h.Piece += count;
            return new simple_hero { hero_uid = h.UID, itemid = heroId, count = h.Piece };
        }
    }
}

// Stand-in for the real game server's GM tools (Operator.cs): the console lines for mail, tasks, the ladder season and
// shop discounts. Each keeps the player's state in step with what it pushes.
using System.Linq;
using System.Text.Json;
using common;
using slg_message;

namespace GameServer
{
    partial class Session
    {
        static void RegisterShopLines()
        {
            // AddMailPush <Mail id>: a mail made from that Mail row (with a chest: a reward mail, else a notice).
            Line("AddMailPush", (s, a) =>
            {
                JsonElement row = Config.Row("Mail", int.Parse(a[0]));
                mail m = new mail { uid = s.store.NewId(), title = row.GetProperty("Title").GetString(), content = row.GetProperty("Content").GetString(),
                    icon = row.GetProperty("Icon").GetString(), chest = row.Int("ChestId"), send_time = Now };
                m.type = m.chest > 0 ? mail_type.Normal : mail_type.System;
                s._player.mails.Add(m);
                s.Push("AddMailPush", new add_mail_push { err_code = Code(true), mail = m });
            });
            // TaskUpdatePush <pos> <progress>: progress added to the task in that slot.
            Line("TaskUpdatePush", (s, a) =>
            {
                task t = s._player.tasks.Find(x => x.pos == int.Parse(a[0]));
                t.progress += int.Parse(a[1]);
                s.Push("TaskUpdatePush", new task_update_push { uid = t.uid, add_progress = int.Parse(a[1]) });
            });
            // TaskFinshedPush <pos>: the task in that slot is done; its Task row's reward (RewardType 1 gold, 2 diamonds,
            // 3 hero cards of the RewardPool that Reward names, 4 material) or medal is the player's.
            Line("TaskFinshedPush", (s, a) =>
            {
                task t = s._player.tasks.Find(x => x.pos == int.Parse(a[0]));
                JsonElement row = Config.Row("Task", t.id);
                int amount = row.Int("Reward");
                task_completed_push push = new task_completed_push { uid = t.uid, medal = row.Int("MedalId"), rewards = new chest_reward { money = new chest_reward_money() } };
                switch (row.Int("RewardType"))
                {
                    case 1: s._player.Coin += push.rewards.money.gold = amount; break;
                    case 2: s._player.Diamond += push.rewards.money.diamond = amount; break;
                    case 3: push.rewards = Config.Reward(s._player, amount, s.store.NewId); break;
                    case 4:
                        s._player.material.amount += amount;
                        push.rewards.material = new chest_reward_item { itemid = s._player.material.ID, count = amount };
                        break;
                }
                if (push.medal > 0)
                {
                    s._player.medals.Add(push.medal);
                }
                s._player.tasks.Remove(t);
                s.Push("TaskFinshedPush", push);
            });
            // NewSeasonStartPush <cups>: the new season starts the player at these cups.
            Line("NewSeasonStartPush", (s, a) =>
            {
                s._player.Cup = int.Parse(a[0]);
                s.Push("NewSeasonStartPush", new season_start_push { cup = s._player.Cup });
            });
            // UpdateDiscountPush <shop_id> <discount price>: that chest or gold pack now sells at the discount price.
            Line("UpdateDiscountPush", (s, a) =>
            {
                s._player.shop_statics.Where(x => x.shop_id == int.Parse(a[0])).ToList().ForEach(x => x.discount = int.Parse(a[1]));
                update_discount_push push = new update_discount_push();
                push.shop_statics.AddRange(s._player.shop_statics);
                s.Push("UpdateDiscountPush", push);
            });
        }
    }
}

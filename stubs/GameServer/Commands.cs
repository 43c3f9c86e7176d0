// Stand-in for the game server's account, player and social commands:
// plain answers that keep the player state in the Store; prices and rewards only as the config rows name them (Config).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using common;
using ProtoBuf;
using slg_message;

namespace GameServer
{
    partial class Session
    {
        static Session()
        {
            On<auth_request>("Auth.VerifyAccount", (s, r) => s.VerifyAccount(r));
            On<register_request>("Auth.RegisterAccount", (s, r) => s.RegisterAccount(r));
            On<guest_account_request>("Auth.GuestRegister", (s, r) => s.GuestRegister(r));
            On<login_request>("Game.Login", (s, r) => s.Login(r));
            On<player_friend_login_request>("Friend.Login", (s, r) => s.FriendLogin(r));
            On<random_name_request>("Auth.RandomName", (s, r) => s.RandomName(r));
            On<confirm_name_request>("Auth.ConfirmRandomName", (s, r) => s.ConfirmName(r));
            On<refresh_task_request>("Game.TaskRefresh", (s, r) => s.RefreshTask(r));
            On<replace_task_request>("Game.TaskReplace", (s, r) => s.ReplaceTask(r));
            On<refresh_shop_request>("Game.RefreshShop", (s, r) => s.RefreshShop(r));
            On<buy_item_request>("Game.BuyItem", (s, r) => s.BuyItem(r));
            On<buy_auth_request>("Game.BuyAuth", (s, r) => s.BuyAuth(r));
            On<see_other_request>("Game.SeeOther", (s, r) => s.SeeOther(r));
            On<update_avatar_request>("Game.UpdateAvatar", (s, r) => s.UpdateAvatar(r));
            On<copy_team_req>("Game.CopyTeam", (s, r) => s.CopyTeam(r));
            On<mail_opt_request>("Game.MailOpt", (s, r) => s.MailOpt(r));
            On<get_ladder_request>("Game.PlayerLadder", (s, r) => s.Ladder(r));
            On<search_player_request>("Game.SearchPlayer", (s, r) => s.SearchPlayer(r));
            On<active_team_request>("Game.SetActiveTeam", (s, r) => s.SetActiveTeam(r));
            On<selected_hero_request>("Game.SelectHero", (s, r) => s.SelectHero(r));
            On<select_skill_request>("Game.SelectSkill", (s, r) => s.SelectSkill(r));
            On<upgrade_hero_request>("Game.UpgradeHero", (s, r) => s.UpgradeHero(r));
            On<equip_request>("Game.EquipHeroEquipment", (s, r) => s.Equip(r));
            On<unequip_request>("Game.UnEquipEquipment", (s, r) => s.UnEquip(r));
            On<forge_opt_request>("Game.ForgeOpt", (s, r) => s.Forge(r));
            On<friend_chat_request>("Friend.Chat", (s, r) => s.FriendChat(r));
            On<global_chat_request>("Chat.Chat", (s, r) => s.GlobalChat(r));
            On<add_friend_request>("Friend.AddFriendReq", (s, r) => s.AddFriend(r));
            On<confirm_add_friend_notify>("Friend.ConfirmAddFriendNotify", (s, r) => s.ConfirmFriend(r));
            On<delete_request_notify>("Friend.DeletRequestNotify", (s, r) => s.RefuseFriend(r));
            On<delete_friend_notify>("Friend.DeleteFriendNotify", (s, r) => s.DeleteFriend(r));
            On<read_offline_msg_notify>("Friend.ReadOfflineMsgNotify", (s, r) => s.ReadOfflineMsg(r));
            On<friend_challenge_request>("Friend.Challenge", (s, r) => s.Challenge(r));
            On<cancel_challenge_request>("Friend.CancelChallenge", (s, r) => s.CancelChallenge(r));
            On<online_list_request>("Game.OnlineList", (s, r) => s.OnlineList(r));
            On<guide_finish_request>("Game.GuideFinish", (s, r) => s.GuideFinish(r));
            RegisterBattle();
            RegisterShopLines();
            RegisterNotices();
        }

        // Account login; a social login (token set) names its account by the token's user id and creates it on first use.
        // A wrong password or unknown account fails with detailCode AuthFailed.
        IExtensible VerifyAccount(auth_request r)
        {
            bool social = !string.IsNullOrEmpty(r.token);
            string name = social ? "fb" + System.Text.Json.JsonDocument.Parse(r.token).RootElement.GetProperty("user_id").GetString() : r.account;
            Store.Account account;
            store.accounts.TryGetValue(name, out account);
            if (social && account == null)
            {
                account = store.Register(name, "");
            }
            auth_response res = new auth_response();
            res.err_code = Code(account != null && (social || string.Equals(account.pwd, r.pwd, StringComparison.OrdinalIgnoreCase)));
            if (res.err_code.err_code == error_code.code.SUCCESS)
            {
                res.info = new account_info { account_uid = account.uid, player_id = account.playerId };
            }
            else
            {
                res.detailCode = auth_response.DetailCode.AuthFailed;
            }
            return res;
        }

        IExtensible RegisterAccount(register_request r)
        {
            return new register_response { err_code = Code(store.Register(r.account, r.pwd) != null) };
        }

        IExtensible GuestRegister(guest_account_request r)
        {
            string account = "guest" + store.NewId();
            string pwd = new string(Enumerable.Range(0, 8).Select(i => "abcdefghijkmnpqrstuvwxyz23456789"[Random.Shared.Next(32)]).ToArray());
            store.Register(account, Store.Md5(pwd));
            return new guest_account_response { err_code = Code(true), account = account, pwd = pwd };
        }

        IExtensible Login(login_request r)
        {
            login_response res = new login_response();
            res.err_code = Code(store.players.TryGetValue(r.player_id, out _player));
            if (_player != null)
            {
                _player.SystemStamp = Now;
                _player.ShopStamp = Math.Max(_player.ShopStamp, Now + 86400);
                _player.TaskStamp = Math.Max(_player.TaskStamp, Now + 86400);
                res.info = _player;
                res.battleId = store.fights.Values.Where(f => f.started && !f.over && (f.red == _player || f.blue == _player)).Select(f => f.id).FirstOrDefault();
                PushStatus(friend_online_status.ONLINE_STATUS);
            }
            return res;
        }

        // Marks the guide step guide_<id> done.
        IExtensible GuideFinish(guide_finish_request r)
        {
            typeof(guide).GetProperty("guide_" + r.id).SetValue(_player.guide, true);
            return new guide_finish_response { err_code = Code(true) };
        }

        IExtensible FriendLogin(player_friend_login_request r)
        {
            player_friend_login_response res = new player_friend_login_response();
            res.err_code = Code(true);
            res.friends.AddRange(store.friends[_player.uid].Select(FriendInfo));
            // the chats each friend sent while this player was offline
            res.friends.ForEach(f => f.msgs.AddRange(store.offlineMsgs[_player.uid].Where(m => m.player_id == f.player_id)));
            res.friend_requests.AddRange(store.friendRequests[_player.uid].Select(FriendInfo));
            return res;
        }

        friend_info FriendInfo(long playerId)
        {
            player_info p = store.players[playerId];
            friend_info f = new friend_info();
            f.player_id = p.uid;
            f.show_id = p.show_id;
            f.name = p.nick_name;
            f.avatar = p.avatar;
            f.cup = p.Cup;
            f.request_time = f.create_time = Now;
            f.status = Online(playerId) ? friend_online_status.ONLINE_STATUS : friend_online_status.OFFLINE_STATUS;
            return f;
        }

        // FriendStatusPush to every friend who is online.
        void PushStatus(friend_online_status status)
        {
            foreach (long friend in store.friends[_player.uid])
            {
                PushTo(friend, "FriendStatusPush", new friend_status_push { player_id = _player.uid, status = status });
            }
        }

        IExtensible RandomName(random_name_request r)
        {
            return new random_name_response { err_code = Code(true), name = "Player" + Random.Shared.Next(1000, 10000) };
        }

        IExtensible ConfirmName(confirm_name_request r)
        {
            _player.nick_name = r.name;
            _player.change_name -= 1;
            return new confirm_name_response { err_code = Code(true), name = r.name };
        }

        IExtensible RefreshTask(refresh_task_request r)
        {
            refresh_task_response res = new refresh_task_response { err_code = Code(true), left_replace = _player.leftTaskReplace };
            res.taskList.AddRange(_player.tasks);
            res.task_stamp = _player.TaskStamp = Now + 86400;
            return res;
        }

        // The replaced task comes back in the same slot under a new uid, progress reset, as another Task row of its Type
        // that the player does not hold (the same one when there is none).
        IExtensible ReplaceTask(replace_task_request r)
        {
            task t = _player.tasks.Find(x => x.uid == r.uid);
            if (t == null)
            {
                return new replace_task_response { err_code = Code(false) };
            }
            int type = Config.Row("Task", t.id).Int("Type");
            t.id = Config.Rows("Task").Where(row => row.Int("Type") == type && !_player.tasks.Exists(x => x.id == row.Int("Id"))).Select(row => row.Int("Id")).DefaultIfEmpty(t.id).First();
            t.uid = store.NewId();
            t.progress = 0;
            _player.leftTaskReplace -= 1;
            return new replace_task_response { err_code = Code(true), new_task = t };
        }

        // Each shelf takes one of its ShopPool rows, another item than the one it holds where the shelf has more.
        IExtensible RefreshShop(refresh_shop_request r)
        {
            refresh_shop_response res = new refresh_shop_response { err_code = Code(true), shopItems = new shop_infos() };
            foreach (shop_item item in _player.shopItems)
            {
                List<JsonElement> rows = Config.Rows("ShopPool").Where(p => p.Int("ShelveId") == item.shop_id).ToList();
                List<JsonElement> others = rows.Where(p => p.Int("ItemId") != item.goods_id).ToList();
                List<JsonElement> pick = others.Count > 0 ? others : rows;
                JsonElement row = pick[Random.Shared.Next(pick.Count)];
                item.goods_type = row.Int("Type");
                item.goods_id = row.Int("ItemId");
                item.buy_num = 0;
            }
            res.shopItems.item.AddRange(_player.shopItems);
            res.ShopStamp = _player.ShopStamp = Now + 86400;
            return res;
        }

        // A shelf item costs its config row's Price x (buy_num + 1), a chest or gold pack its discount (if set) or price,
        // in the row's PriceType (1 gold, 2 diamonds). The player owns what was bought: a hero piece (hero_uid tells
        // which hero), material, a blueprint, a gold pack's Count coins, a chest's rewards.
        IExtensible BuyItem(buy_item_request r)
        {
            buy_item_response res = new buy_item_response { err_code = Code(true), reward = new chest_reward() };
            shop_item item = _player.shopItems.Find(x => x.shop_id == r.shop_index);
            shop_statics_info statics = _player.shop_statics.Find(x => x.shop_id == r.shop_index);
            if (item != null)
            {
                string table = item.goods_type == 0 ? "Heros" : item.goods_type == 1 ? "Material" : "Forge";
                JsonElement row = Config.Row(table, item.goods_id);
                Pay(row.Int("PriceType"), row.Int("Price") * (item.buy_num + 1));
                item.buy_num += 1;
                if (item.goods_type == 0)
                {
                    res.hero_uid = Config.AddPieces(_player, item.goods_id, 1, store.NewId).hero_uid;
                }
                else if (item.goods_type == 1)
                {
                    _player.material.amount += 1;
                }
                else if (!_player.forges.Exists(f => f.ID == item.goods_id))
                {
                    _player.forges.Add(new forge { ID = item.goods_id });
                }
            }
            else if (statics != null)
            {
                JsonElement row = Config.Row(statics.goods_type == 1 ? "Chest" : "Gold", statics.goods_id);
                Pay(row.Int("PriceType"), statics.discount > 0 ? statics.discount : statics.price);
                if (statics.goods_type == 1)
                {
                    res.reward = Config.Reward(_player, row.Int("RewardPool"), store.NewId);
                }
                else
                {
                    _player.Coin += row.Int("Count");
                }
            }
            return res;
        }

        void Pay(int priceType, int price)
        {
            if (priceType == 1)
            {
                _player.Coin -= price;
            }
            else if (priceType == 2)
            {
                _player.Diamond -= price;
            }
        }

        // A paid store purchase: the receipt names the Product's store SKU, whose Diamond row's Count is added.
        IExtensible BuyAuth(buy_auth_request r)
        {
            JsonElement product = Config.Rows("Product").First(p => p.GetProperty("GoogleProductID").GetString() == r.key || p.GetProperty("AppleProductID").GetString() == r.key);
            _player.Diamond += Config.Row("Diamond", product.Int("ItemId")).Int("Count");
            return new buy_auth_response { err_code = Code(true), current_diamond = _player.Diamond };
        }

        IExtensible SeeOther(see_other_request r)
        {
            player_info p = store.players[r.other_id];
            other_see_me me = new other_see_me { show_id = p.show_id, avatar = p.avatar, max_cup = p.MaxCup, team = new others_select_team() };
            select_team team = p.select_teams[p.active_team];
            me.team.select_heros.AddRange(team.select_heros.Select(uid => p.heros.Find(h => h.UID == uid).ID));
            me.team.select_skills.AddRange(team.select_skills);
            return new see_other_response { err_code = Code(true), res = me };
        }

        IExtensible UpdateAvatar(update_avatar_request r)
        {
            _player.avatar = r.medal;
            return new update_avatar_response { err_code = Code(true) };
        }

        // Copies another player's team with the own heroes of the same ids; fails listing the hero and skill ids not owned.
        IExtensible CopyTeam(copy_team_req r)
        {
            player_info other = store.players[r.target_uid];
            select_team source = other.select_teams[r.team_id];
            copy_team_res res = new copy_team_res { team = new select_team() };
            foreach (long uid in source.select_heros)
            {
                int id = other.heros.Find(h => h.UID == uid).ID;
                hero own = _player.heros.Find(h => h.ID == id);
                if (own == null)
                {
                    res.miss_hero.Add(id);
                }
                else
                {
                    res.team.select_heros.Add(own.UID);
                }
            }
            res.miss_skill.AddRange(source.select_skills.Where(id => !_player.skills.Exists(s => s.ID == id)));
            res.team.select_skills.AddRange(source.select_skills);
            bool complete = res.miss_hero.Count == 0 && res.miss_skill.Count == 0;
            res.err_code = Code(complete);
            if (complete)
            {
                _player.select_teams[r.team_id] = res.team;
            }
            return res;
        }

        // READ with uid -1 marks every mail read; FETCH_REWARD takes the mail away and gives its chest's rewards.
        IExtensible MailOpt(mail_opt_request r)
        {
            chest_reward reward = new chest_reward();
            if (r.opt == mail_opt_type.READ)
            {
                _player.mails.ForEach(m => m.read |= r.uid == -1 || m.uid == r.uid);
            }
            else
            {
                _player.mails.FindAll(m => m.uid == r.uid && m.chest > 0).ForEach(m => reward = Config.Reward(_player, Config.Row("Chest", m.chest).Int("RewardPool"), store.NewId));
                _player.mails.RemoveAll(m => m.uid == r.uid);
            }
            return new mail_opt_response { err_code = Code(true), reward = reward };
        }

        // Every known player by cups, one season running for a week from now (close_time: the seconds left, as
        // PersonalRanking shows it), its rewards shown.
        IExtensible Ladder(get_ladder_request r)
        {
            get_ladder_response res = new get_ladder_response { err_code = Code(true), season_id = 1, close_time = 7 * 86400, show_reward = true };
            int rank = 0;
            foreach (player_info p in store.players.Values.OrderByDescending(p => p.Cup))
            {
                res.ladders.Add(new player_ladder { cup = p.Cup, player_id = p.uid, player_name = p.nick_name, avatar = p.avatar, rank = ++rank });
            }
            return res;
        }

        IExtensible SearchPlayer(search_player_request r)
        {
            player_info p = store.players.Values.FirstOrDefault(x => (!string.IsNullOrEmpty(r.show_id) && x.show_id == r.show_id)
                || (!string.IsNullOrEmpty(r.name) && x.nick_name == r.name));
            if (p == null)
            {
                return new search_player_response { err_code = Code(false) };
            }
            return new search_player_response { err_code = Code(true), player_id = p.uid, name = p.nick_name, avatar = p.avatar, cup = p.Cup };
        }

        IExtensible SetActiveTeam(active_team_request r)
        {
            _player.active_team = r.team_id;
            return new active_team_response { err_code = Code(true) };
        }

        // The same swap HeroPage makes: the target slot takes the source hero, a source already in the team takes the target.
        IExtensible SelectHero(selected_hero_request r)
        {
            List<long> heros = _player.select_teams[r.team_id].select_heros;
            for (int i = 0; i < heros.Count; i++)
            {
                if (heros[i] == r.hero_t && r.hero_t != -1)
                {
                    heros[i] = r.hero_s;
                }
                else if (heros[i] == r.hero_s && r.index_s != -1)
                {
                    heros[i] = r.hero_t;
                }
            }
            return new selected_hero_response { err_code = Code(true) };
        }

        IExtensible SelectSkill(select_skill_request r)
        {
            List<int> skills = _player.select_teams[r.team_id].select_skills;
            int i = skills.IndexOf(r.skill_t);
            if (i >= 0)
            {
                skills[i] = r.skill_s;
            }
            return new select_skill_response { err_code = Code(true) };
        }

        IExtensible UpgradeHero(upgrade_hero_request r)
        {
            hero h = _player.heros.Find(x => x.UID == r.hero_uid);
            h.Level += 1;
            // HerosLevel's Cost and Piece are totals: a level costs the difference from the last one, as HeroDetailsPage charges it
            _player.Coin -= Rows.Level(h.ID, h.Level, "Cost") - Rows.Level(h.ID, h.Level - 1, "Cost");
            h.Piece -= Rows.Level(h.ID, h.Level, "Piece") - Rows.Level(h.ID, h.Level - 1, "Piece");
            return new upgrade_hero_response { err_code = Code(true), hero = h };
        }

        IExtensible Equip(equip_request r)
        {
            _player.heros.FindAll(h => h.UID == r.source_id).ForEach(h => h.Equipment = 0);
            _player.heros.FindAll(h => h.UID == r.target_id).ForEach(h => h.Equipment = r.equip_id);
            _player.equipments.FindAll(e => e.ID == r.equip_id).ForEach(e => e.equipnum = 1);
            return new equip_response { err_code = Code(true) };
        }

        IExtensible UnEquip(unequip_request r)
        {
            hero h = _player.heros.Find(x => x.UID == r.hero_uid);
            _player.equipments.FindAll(e => e.ID == h.Equipment).ForEach(e => e.equipnum = 0);
            h.Equipment = 0;
            return new unequip_response { err_code = Code(true) };
        }

        // The forged item is the equipment of the blueprint's id (as ForgeDetailsPage adds it), for the Forge row's
        // coins and material.
        IExtensible Forge(forge_opt_request r)
        {
            JsonElement row = Config.Row("Forge", r.forge_id);
            _player.Coin -= row.Int("Cost");
            _player.material.amount -= row.Int("NormalMater");
            if (!_player.equipments.Exists(e => e.ID == r.forge_id))
            {
                _player.equipments.Add(new equipment { ID = r.forge_id });
            }
            return new forge_opt_response { err_code = Code(true) };
        }

        // A chat to an offline friend is kept for its next Friend.Login, until it reads it.
        IExtensible FriendChat(friend_chat_request r)
        {
            friend_chat_push push = new friend_chat_push { player_id = _player.uid, time = Now, msg = r.msg, voice = r.voice };
            if (Online(r.player_id))
            {
                PushTo(r.player_id, "FriendChatPush", push);
            }
            else
            {
                store.offlineMsgs[r.player_id].Add(push);
            }
            return new friend_chat_response { err_code = Code(true) };
        }

        IExtensible ReadOfflineMsg(read_offline_msg_notify r)
        {
            store.offlineMsgs[_player.uid].RemoveAll(m => m.player_id == r.player_id);
            return null;
        }

        // GlobalPush to everyone else logged in; the sender shows its own line itself.
        IExtensible GlobalChat(global_chat_request r)
        {
            global_chat_push push = new global_chat_push { player_id = _player.uid, show_id = _player.show_id, time = Now, msg = r.msg, voice = r.voice, avatar = _player.avatar, name = _player.nick_name };
            foreach (Session session in _host.sessions)
            {
                if (session != this && session._player != null)
                {
                    session.Push("GlobalPush", push);
                }
            }
            return new global_chat_response { err_code = Code(true) };
        }

        IExtensible AddFriend(add_friend_request r)
        {
            bool ok = store.players.ContainsKey(r.target_id) && r.target_id != _player.uid && !store.friends[_player.uid].Contains(r.target_id);
            if (ok && !store.friendRequests[r.target_id].Contains(_player.uid))
            {
                store.friendRequests[r.target_id].Add(_player.uid);
                PushTo(r.target_id, "FriendUpdatePush", new add_friend_push { request = FriendInfo(_player.uid) });
            }
            return new add_friend_response { err_code = Code(ok) };
        }

        // Accepting drops the reverse request too; a friend already is not added again.
        IExtensible ConfirmFriend(confirm_add_friend_notify r)
        {
            if (store.friendRequests[_player.uid].Remove(r.target_id) && !store.friends[_player.uid].Contains(r.target_id))
            {
                store.friendRequests[r.target_id].Remove(_player.uid);
                store.friends[_player.uid].Add(r.target_id);
                store.friends[r.target_id].Add(_player.uid);
                Push("FriendUpdatePush", new add_friend_push { friend = FriendInfo(r.target_id) });
                PushTo(r.target_id, "FriendUpdatePush", new add_friend_push { friend = FriendInfo(_player.uid) });
            }
            return null;
        }

        IExtensible RefuseFriend(delete_request_notify r)
        {
            store.friendRequests[_player.uid].Remove(r.player_id);
            return null;
        }

        IExtensible DeleteFriend(delete_friend_notify r)
        {
            if (store.friends[_player.uid].Remove(r.target_id))
            {
                store.friends[r.target_id].Remove(_player.uid);
                Push("FriendUpdatePush", new add_friend_push { delete = FriendInfo(r.target_id) });
                PushTo(r.target_id, "FriendUpdatePush", new add_friend_push { delete = FriendInfo(_player.uid) });
            }
            return null;
        }

        // The challenged friend sees this player in CHALLENGE_STATUS; accepting starts a friend battle (Battle.cs).
        IExtensible Challenge(friend_challenge_request r)
        {
            bool ok = Online(r.player_id);
            if (ok)
            {
                PushTo(r.player_id, "FriendStatusPush", new friend_status_push { player_id = _player.uid, status = friend_online_status.CHALLENGE_STATUS });
            }
            return new friend_challenge_response { err_code = Code(ok) };
        }

        IExtensible CancelChallenge(cancel_challenge_request r)
        {
            PushTo(r.player_id, "FriendStatusPush", new friend_status_push { player_id = _player.uid, status = friend_online_status.ONLINE_STATUS });
            return new cancel_challenge_response { err_code = Code(true) };
        }

        IExtensible OnlineList(online_list_request r)
        {
            online_list_response res = new online_list_response { err_code = Code(true) };
            res.info.AddRange(_host.sessions.Where(s => s._player != null && s != this).Select(s => s._player));
            return res;
        }
    }
}

// Stand-in for the game server's account and player database: kept in memory, seeded from player.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using common;
using slg_message;

namespace GameServer
{
    class Store
    {
        class Seed
        {
            public string account { get; set; }
            public string password { get; set; }
            public player_info player { get; set; }
            public List<Seed> accounts { get; set; }
            public List<player_info> others { get; set; }
        }

        public class Account
        {
            public long uid;
            public string pwd;
            public long playerId;
        }

        readonly player_info _seed;
        long _nextId;
        public readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        public readonly Dictionary<long, player_info> players = new Dictionary<long, player_info>();
        public readonly Dictionary<long, List<long>> friends = new Dictionary<long, List<long>>();
        public readonly Dictionary<long, List<long>> friendRequests = new Dictionary<long, List<long>>();
        public readonly Dictionary<long, List<slg_message.friend_chat_push>> offlineMsgs = new Dictionary<long, List<slg_message.friend_chat_push>>();
        public readonly Dictionary<long, Fight> fights = new Dictionary<long, Fight>();
        public readonly Dictionary<long, invite_push> invites = new Dictionary<long, invite_push>();
        public readonly List<Waiting> waiting = new List<Waiting>();

        public Store(string path)
        {
            JsonSerializerOptions options = new JsonSerializerOptions { PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate };
            Seed seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), options);
            _seed = seed.player;
            _nextId = _seed.uid;
            Add(seed.account, Md5(seed.password), Wire.Clone(_seed));
            // more accounts play copies of the seed player
            seed.accounts?.ForEach(other => Add(other.account, Md5(other.password), Copy(other.account)));
            seed.others?.ForEach(AddOther);
        }

        // Another player (no account; on the ladder, to look at): a copy of the seed player under its own id, name, cups
        // and badge, with its own heroes, skills and teams where it names them.
        void AddOther(player_info other)
        {
            player_info player = Wire.Clone(_seed);
            player.uid = other.uid;
            player.show_id = other.uid.ToString();
            player.nick_name = other.nick_name;
            player.Cup = player.MaxCup = other.Cup;
            player.avatar = other.avatar;
            if (other.heros.Count > 0)
            {
                player.heros.Clear();
                player.heros.AddRange(other.heros);
                player.skills.Clear();
                player.skills.AddRange(other.skills);
                player.select_teams.Clear();
                player.select_teams.AddRange(other.select_teams);
            }
            players[player.uid] = player;
            friends[player.uid] = new List<long>();
            friendRequests[player.uid] = new List<long>();
            offlineMsgs[player.uid] = new List<slg_message.friend_chat_push>();
        }

        // The client sends MD5(password) as hex (GameStartPage); the case is not compared.
        public static string Md5(string text)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }

        public long NewId()
        {
            return ++_nextId;
        }

        // A new account plays a copy of the seed player with no guide step done and without the ladder medal (a medal
        // task or the console grants it).
        public Account Register(string account, string pwd)
        {
            if (accounts.ContainsKey(account))
            {
                return null;
            }
            player_info player = Copy(account);
            player.guide = new guide();
            player.medals.Remove(Config.Prop("LadderMedalId").GetInt32());
            return Add(account, pwd, player);
        }

        // A copy of the seed player under its own ids and the account's name.
        player_info Copy(string account)
        {
            player_info player = Wire.Clone(_seed);
            player.uid = NewId();
            player.show_id = player.uid.ToString();
            player.nick_name = account;
            foreach (hero h in player.heros)
            {
                long uid = NewId();
                foreach (select_team t in player.select_teams)
                {
                    for (int i = 0; i < t.select_heros.Count; i++)
                    {
                        t.select_heros[i] = t.select_heros[i] == h.UID ? uid : t.select_heros[i];
                    }
                }
                h.UID = uid;
            }
            return player;
        }

        Account Add(string account, string pwd, player_info player)
        {
            players[player.uid] = player;
            friends[player.uid] = new List<long>();
            friendRequests[player.uid] = new List<long>();
            offlineMsgs[player.uid] = new List<slg_message.friend_chat_push>();
            return accounts[account] = new Account { uid = NewId(), pwd = pwd, playerId = player.uid };
        }
    }
}

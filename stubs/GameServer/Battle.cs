// Stand-in for the game server's matchmaking and battle service: no matchmaking. A match is against an AI copy of
// the player; the fight's state (heroes, places, hp, buffs, energy) is kept here and changed by the combat rules
// (Combat.cs); a turn passes when it is ended or its RoundTime is up, a surrender loses.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using common;
using ProtoBuf;
using slg_message;

namespace GameServer
{
    class Fight
    {
        public long id;
        public Game_Mode mode;
        public long turnStart; // Environment.TickCount64 when the running turn began
        public player_info red, blue; // blue.uid < 0: the AI
        public Camp turn = Camp.RED;
        public int round = 1;
        public int ready;
        public bool started, over;
        public battle.battle_model model;
        public List<battle_team> teams; // RED, BLUE: made when the first player enters, then changed by every action
        public int nextUid = 1;
        // for the result page: camp -> damage dealt, healing, milliseconds its turns took; hero uid -> damage it dealt
        public readonly Dictionary<Camp, int> damage = new Dictionary<Camp, int>(), cure = new Dictionary<Camp, int>();
        public readonly Dictionary<Camp, long> used = new Dictionary<Camp, long>();
        public readonly Dictionary<long, int> dealt = new Dictionary<long, int>();
        // player uid -> what the server sent that player in this fight (Game.Replay answers it)
        public readonly Dictionary<long, List<replay_data>> records = new Dictionary<long, List<replay_data>>();
    }

    partial class Session
    {
        const int Energy = 5;

        static void RegisterBattle()
        {
            On<match_request>("Game.MatchingNotify", (s, r) => s.Matching(r));
            On<match_request>("Game.MatchCancelNotify", (s, r) => s.MatchCancel(r));
            On<accept_challenge_notify>("Friend.AcceptChallengeNotify", (s, r) => s.AcceptChallenge(r));
            On<invite_request>("Game.Invite", (s, r) => s.Invite(r));
            On<invite_accept_notify>("Game.InviteAcceptNotify", (s, r) => s.InviteAccept(r));
            On<enter_battle_request>("BattleService.EnterBattle", (s, r) => s.EnterBattle(r));
            On<battle_reconnection_request>("BattleService.BattleReconnection", (s, r) => s.Reconnection(r));
            On<battle_ready_notify>("BattleService.BattleReadyNotify", (s, r) => s.BattleReady(r));
            On<battle_opt_request>("BattleService.OptRequest", (s, r) => s.Opt(r));
            On<next_turn_notify>("BattleService.NextTurnNotify", (s, r) => s.NextTurn(s.store.fights[r.battle_id]));
            On<next_turn_notify_ai>("BattleService.NextTurnNotifyAI", (s, r) => s.NextTurn(s.store.fights[r.battle_id]));
            On<quick_content_notify>("BattleService.QuickContent", (s, r) => s.QuickContent(r));
            On<replay_request>("Game.Replay", (s, r) => s.Replay(r));
        }

        Fight NewFight(Game_Mode mode, player_info red, player_info blue)
        {
            // between players a stronghold battle (revives allowed), against the AI a duel
            Fight fight = new Fight { id = store.NewId(), mode = mode, red = red, blue = blue, model = blue.uid < 0 ? battle.battle_model.DUEL_MODEL : battle.battle_model.HOLD_MODEL };
            store.fights[fight.id] = fight;
            PushFight(fight, "EnterBattlePush", new enter_battle_push { battle_id = fight.id });
            return fight;
        }

        IExtensible AcceptChallenge(accept_challenge_notify r)
        {
            NewFight(Game_Mode.GAME_MODEL_FRIEND, store.players[r.target_id], _player);
            return null;
        }

        // The invited player (online) is pushed the invite; an accepted one starts a friend fight, the inviter red.
        IExtensible Invite(invite_request r)
        {
            invite_push invite = new invite_push { map_id = r.map_id, invite_id = store.NewId(), info = _player };
            bool ok = Online(r.player_uid);
            if (ok)
            {
                store.invites[invite.invite_id] = invite;
                PushTo(r.player_uid, "InvitePush", invite);
            }
            return new invite_response { err_code = Code(ok), invite_id = invite.invite_id };
        }

        IExtensible InviteAccept(invite_accept_notify r)
        {
            invite_push invite;
            if (store.invites.Remove(r.invite_id, out invite) && r.accept)
            {
                NewFight(Game_Mode.GAME_MODEL_FRIEND, invite.info, _player);
            }
            return null;
        }

        static readonly Dictionary<string, replay_data.net_type> Recorded = new Dictionary<string, replay_data.net_type>
        {
            { "ReadyTOFightPush", replay_data.net_type.READY }, { "BattleOptPush", replay_data.net_type.OPT }, { "NextTurnPush", replay_data.net_type.NEXT },
        };

        // A recorded push is recorded for every player, the sender too: its own move's response carries the same opt and effects.
        void PushFight(Fight fight, string command, IExtensible msg, bool toSelf = true)
        {
            foreach (player_info p in new[] { fight.red, fight.blue })
            {
                if (p.uid > 0 && (toSelf || p.uid != _player.uid))
                {
                    PushTo(p.uid, command, msg);
                }
                if (p.uid > 0 && Recorded.ContainsKey(command))
                {
                    Record(fight, p.uid, Recorded[command], msg);
                }
            }
        }

        // The body as net.Buffer.ProtoBufBodyDynamic reads it: the message's type name (BinaryWriter string), then its bytes.
        static void Record(Fight fight, long playerId, replay_data.net_type type, IExtensible msg)
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(body);
            writer.Write(msg.GetType().FullName);
            writer.Write(Wire.ToBytes(msg));
            writer.Flush();
            if (!fight.records.ContainsKey(playerId))
            {
                fight.records[playerId] = new List<replay_data>();
            }
            fight.records[playerId].Add(new replay_data { cmd = type.ToString(), stamp = Now, data = body.ToArray() });
        }

        // The player's last finished fight as recorded, closed by a "Finish" record; empty if there is none.
        IExtensible Replay(replay_request r)
        {
            replay_response res = new replay_response { err_code = Code(true) };
            Fight fight = store.fights.Values.Where(f => f.over && f.records.ContainsKey(_player.uid)).OrderBy(f => f.id).LastOrDefault();
            if (fight != null)
            {
                res.data.AddRange(fight.records[_player.uid]);
                res.data.Add(new replay_data { cmd = "Finish", stamp = Now, data = new byte[0] });
            }
            return res;
        }

        // The snapshot as this player sees it: RED heroes on row 0, BLUE on row 7, one column per team slot.
        IExtensible EnterBattle(enter_battle_request r)
        {
            Fight fight = store.fights[r.battle_id];
            battle data = new battle();
            data.battle_id = fight.id;
            data.map_data = new battle_map { map_id = 10002 };
            data.my_camp = fight.red.uid == _player.uid ? Camp.RED : Camp.BLUE;
            data.current_turn = fight.turn;
            data.model = fight.model;
            data.fighting = fight.started;
            data.currentTurns = fight.round;
            data.currentTurnLeftTime = TurnLeft(fight);
            data.game_mode = fight.mode;
            lock (fight)
            {
                fight.teams = fight.teams ?? new List<battle_team> { Team(Camp.RED, fight.red, 0, fight), Team(Camp.BLUE, fight.blue, 7, fight) };
                data.team_data.AddRange(fight.teams.Select(Wire.Clone));
            }
            enter_battle_response res = new enter_battle_response { err_code = Code(true), battle_data = data };
            Record(fight, _player.uid, replay_data.net_type.ENTER_RESP, res);
            return res;
        }

        // Hero hp, ap and cure from its HerosLevel row, its aura from its Heros row's Halo; the extra energy is the
        // BattleConfig PreRoundAddEnergy.
        static battle_team Team(Camp camp, player_info p, int row, Fight fight)
        {
            battle_team team = new battle_team { camp = camp, player = p, current_energy = Energy, addtional_energy = Rows.Battle("PreRoundAddEnergy") };
            select_team selected = p.select_teams[p.active_team];
            team.skill_1 = selected.select_skills.ElementAtOrDefault(0);
            team.skill_2 = selected.select_skills.ElementAtOrDefault(1);
            foreach (long uid in selected.select_heros)
            {
                battle_hero h = new battle_hero();
                h.hero_data = p.heros.Find(x => x.UID == uid);
                h.unit_data = new battle_unit { uid = uid, my_type = battle_unit.unit_type.Hero, index_r = row, index_c = team.battle_heros.Count };
                h.max_property = new hero_property { energy = 1 };
                h.max_property.hp = Rows.Level(h.hero_data.ID, h.hero_data.Level, "Hp");
                h.max_property.ap = Rows.Level(h.hero_data.ID, h.hero_data.Level, "Attack");
                h.max_property.cure = Rows.Level(h.hero_data.ID, h.hero_data.Level, "Cure");
                h.current_property = Wire.Clone(h.max_property);
                int halo = Rows.Int("Heros", h.hero_data.ID, "Halo");
                if (halo != 0)
                {
                    h.auras.Add(new battle_aura_unit { aura_uid = fight.nextUid++, aura_id = halo, changeType = battle_aura_unit.AuraChangeType.ASISTADD });
                }
                team.battle_heros.Add(h);
            }
            return team;
        }

        // During the AI's turn the AI ends it again, since the client that would have answered it left.
        IExtensible Reconnection(battle_reconnection_request r)
        {
            Fight fight = store.fights[r.battle_id];
            if (fight.turn == Camp.BLUE && fight.blue.uid < 0)
            {
                Push("BattleOptPush", new battle_opt_push { data = new opt_data { opt = opt_data.opt_type.AIENDROUND } });
            }
            return new battle_reconnection_response { current_energy = fight.teams.First(t => t.camp == fight.turn).current_energy, cur_camp = fight.turn, cur_turn = fight.round, leftTime = TurnLeft(fight), game_mode = fight.mode };
        }

        // ReadyTOFightPush once every player in the fight is ready.
        IExtensible BattleReady(battle_ready_notify r)
        {
            Fight fight = store.fights[r.battle_id];
            fight.ready += 1;
            if (fight.ready == (fight.blue.uid > 0 ? 2 : 1))
            {
                fight.started = true;
                Turned(fight);
                PushFight(fight, "ReadyTOFightPush", new ready_to_fight_push());
            }
            return null;
        }

        // An action goes through the combat rules; the other player sees it as BattleOptPush. A surrender (FAIL) ends
        // the fight, lost.
        IExtensible Opt(battle_opt_request r)
        {
            Fight fight = store.fights[r.battle_id];
            battle_eff_data eff = new battle_eff_data();
            if (r.data.opt != opt_data.opt_type.FAIL)
            {
                lock (fight)
                {
                    eff = fight.teams != null && !fight.over ? Act(fight, r.data) : null;
                }
                if (eff == null)
                {
                    return new battle_opt_response { err_code = Code(false), eff_data = new battle_eff_data() };
                }
            }
            else
            {
                eff.remainsteps = fight.teams.First(t => t.camp == fight.turn).current_energy;
                eff.reward = Reward(fight, (fight.red.uid == _player.uid ? fight.blue : fight.red).uid);
                eff.mvp = Mvp(fight, eff.reward.winner);
            }
            PushFight(fight, "BattleOptPush", new battle_opt_push { data = r.data, eff_data = eff }, false);
            return new battle_opt_response { err_code = Code(true), eff_data = eff };
        }

        // The turn passes to the other camp; on the AI's turn the AI ends it at once (AIENDROUND), and the
        // client answers with NextTurnNotifyAI. A finished fight has no turns (a replay's AI turn end sends one).
        IExtensible NextTurn(Fight fight)
        {
            if (fight.over)
            {
                return null;
            }
            next_turn_push push = new next_turn_push { current_energy = Energy, timeout = Rows.Battle("RoundTime") };
            lock (fight)
            {
                push.effs_end_round.AddRange(EndTurn(fight));
            }
            fight.used[fight.turn] = Used(fight, fight.turn);
            fight.turn = fight.turn == Camp.RED ? Camp.BLUE : Camp.RED;
            if (fight.turn == Camp.RED)
            {
                fight.round += 1;
            }
            Turned(fight);
            fight.teams?.ForEach(t => t.current_energy = t.camp == fight.turn ? Energy : t.current_energy);
            PushFight(fight, "NextTurnPush", push);
            if (fight.turn == Camp.BLUE && fight.blue.uid < 0)
            {
                PushFight(fight, "BattleOptPush", new battle_opt_push { data = new opt_data { opt = opt_data.opt_type.AIENDROUND } });
            }
            return null;
        }

        IExtensible QuickContent(quick_content_notify r)
        {
            PushFight(store.fights[r.battle_id], "QuickContentPush", new quick_content_push { content_id = r.content_id }, false);
            return null;
        }
    }
}

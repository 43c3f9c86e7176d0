// Stand-in for the game server's matchmaking and battle results. A player asking for a match waits a few seconds:
// two players waiting for the same mode are paired, one still waiting then plays an AI copy of itself. A finished
// fight's reward push carries what the config's battle-reward rows give for its mode, and the players keep it; its
// mvp_data the fight's totals. A turn ends by itself when its RoundTime is up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using common;
using ProtoBuf;
using slg_message;

namespace GameServer
{
    class Waiting
    {
        public Session session;
        public Game_Mode mode;
    }

    partial class Session
    {
        const int MatchWaitMs = 3000;
        // Seconds left of the running turn (BattleConfig RoundTime from the turn's start).
        static int TurnLeft(Fight fight)
        {
            return Math.Max(0, Rows.Battle("RoundTime") - (int)((Environment.TickCount64 - fight.turnStart) / 1000));
        }

        // The running turn starts now; when its RoundTime is up and it still runs, it passes as on NextTurnNotify.
        Fight Turned(Fight fight)
        {
            long start = fight.turnStart = Environment.TickCount64;
            Task.Delay(Rows.Battle("RoundTime") * 1000).ContinueWith(t =>
            {
                lock (_host.sync)
                {
                    if (fight.turnStart == start)
                    {
                        NextTurn(fight);
                    }
                }
            });
            return fight;
        }

        // The milliseconds a camp's turns took, the running one's so far too.
        static long Used(Fight fight, Camp camp)
        {
            return fight.used.GetValueOrDefault(camp) + (camp == fight.turn ? Environment.TickCount64 - fight.turnStart : 0);
        }

        // The result page's totals: each side's damage dealt, healing and seconds used; the MVP is the winner's hero
        // that dealt the most (none when none dealt any).
        static mvp_data Mvp(Fight fight, long winner)
        {
            Camp win = fight.red.uid == winner ? Camp.RED : Camp.BLUE, lose = win == Camp.RED ? Camp.BLUE : Camp.RED;
            player_info winPlayer = win == Camp.RED ? fight.red : fight.blue;
            mvp_data mvp = new mvp_data
            {
                winner_damage = fight.damage.GetValueOrDefault(win), winner_cure = fight.cure.GetValueOrDefault(win), winner_use_time = Used(fight, win) / 1000,
                loser_damage = fight.damage.GetValueOrDefault(lose), loser_cure = fight.cure.GetValueOrDefault(lose), loser_use_time = Used(fight, lose) / 1000,
            };
            mvp.mvp_uid = fight.dealt.Where(d => d.Value > 0 && winPlayer.heros.Exists(h => h.UID == d.Key)).OrderByDescending(d => d.Value).Select(d => d.Key).FirstOrDefault();
            return mvp;
        }

        IExtensible Matching(match_request r)
        {
            bool withAI = r.game_mode == Game_Mode.GAME_MODEL_AI_SIMPLE || r.game_mode == Game_Mode.GAMe_MODEL_AI_DIFFCULT;
            Waiting other = store.waiting.Find(w => !withAI && w.mode == r.game_mode && w.session != this && _host.sessions.Contains(w.session));
            if (other != null)
            {
                store.waiting.Remove(other);
                NewFight(r.game_mode, other.session._player, _player);
                return null;
            }
            Waiting me = new Waiting { session = this, mode = r.game_mode };
            store.waiting.Add(me);
            Task.Delay(MatchWaitMs).ContinueWith(t =>
            {
                lock (_host.sync)
                {
                    if (store.waiting.Remove(me) && _host.sessions.Contains(this))
                    {
                        NewFight(me.mode, _player, AICopy());
                    }
                }
            });
            return null;
        }

        // Closes the match overlay when the player was still waiting.
        IExtensible MatchCancel(match_request r)
        {
            Push("MatchCancelPush", new match_cancel_push { err_code = Code(store.waiting.RemoveAll(w => w.session == this) > 0) });
            return null;
        }

        // The AI side: a copy of the player under negative ids.
        player_info AICopy()
        {
            player_info ai = Wire.Clone(_player);
            ai.uid = -1;
            ai.nick_name = "AI";
            ai.heros.ForEach(h => h.UID = -h.UID);
            foreach (select_team t in ai.select_teams)
            {
                for (int i = 0; i < t.select_heros.Count; i++)
                {
                    t.select_heros[i] = -t.select_heros[i];
                }
            }
            return ai;
        }

        // The result for the winner: casual games give WinGold / LoseGold and, on the winner's first win, the
        // FirstWinMaterial; ladder games LadderWinGold / LadderLoseGold and the cups of each side's CupDivision
        // (Win_Add, Lose_Deduct); a range gives its min. Gold, cups and material go to the players.
        static battle_reward_push Reward(Fight fight, long winner)
        {
            fight.over = true;
            player_info win = fight.red.uid == winner ? fight.red : fight.blue, lose = win == fight.red ? fight.blue : fight.red;
            battle_reward_push reward = new battle_reward_push { winner = winner, unlock = new unlock_info() };
            bool ladder = fight.mode == Game_Mode.GAME_MODEL_LADDER;
            if (ladder || fight.mode == Game_Mode.GAME_MODEL_RELAXED)
            {
                reward.win_gold = Config.Prop(ladder ? "LadderWinGold" : "WinGold").Int("min");
                reward.lose_gold = Config.Prop(ladder ? "LadderLoseGold" : "LoseGold").Int("min");
                win.Coin += reward.win_gold;
                lose.Coin += reward.lose_gold;
                reward.finish_first_win = !win.finish_first_win;
                if (reward.finish_first_win)
                {
                    win.finish_first_win = true;
                    int count = Config.Prop("FirstWinMaterial").GetInt32();
                    win.material.amount += count;
                    reward.reward = new chest_reward { material = new chest_reward_item { itemid = win.material.ID, count = count } };
                }
            }
            if (ladder)
            {
                reward.win_add = Division(win).Int("Win_Add");
                reward.lose_deduct = Division(lose).Int("Lose_Deduct");
                win.Cup += reward.win_add;
                win.MaxCup = Math.Max(win.MaxCup, win.Cup);
                lose.Cup = Math.Max(0, lose.Cup - reward.lose_deduct);
            }
            return reward;
        }

        static JsonElement Division(player_info p)
        {
            return Config.Rows("CupDivision").Last(d => d.Int("Min_Cup") <= p.Cup);
        }
    }
}

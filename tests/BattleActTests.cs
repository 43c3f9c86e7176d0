using System.Linq;
using common;
using core;
using slg_message;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Acting in a battle against the AI with the hand — drags, taps and holds reach the
    /// battle through NGUI and Unity's EventSystem; the server stand-in's combat rules decide the outcomes.
    /// The player is RED: own heroes (uids 1-5) on row 0, the AI's copies (uids -1..-5) on row 7, column = slot.
    /// </summary>
    public class BattleActTests
    {
        const string Units = "Battle/Map10002(Clone)/units/";
        const string Grids = "Battle/Map10002(Clone)/grids/";
        const string Page = "BattlePVEPage/";

        static string Own(int slot) { return Units + "Hero_10000" + slot + "_back(Clone)"; }
        static string Enemy(int slot) { return Units + "Hero_10000" + slot + "_front(Clone)"; }
        static string Grid(int row, int col) { return Grids + "grid_" + row + "_" + col; }

        static BattleCtrl Battle { get { return EngineHost.Find("Battle").GetComponent<BattleCtrl>(); } }

        const string Casual = "HomePage/menuInfoScrollView/menuInfosGrid/2/MainPage/commonScene";

        // The seed player logged in, on the hub with the casual match button ready.
        static void Login(Harness h)
        {
            h.Login();
            Assert.True(h.AtHub());
            Assert.True(h.RunUntil(() => EngineHost.Find(Casual).GetComponent<UIEventListener>() != null, 20));
        }

        // Logged in as the seed player, a casual match (against the AI), on the first own turn.
        static Harness InBattle()
        {
            Harness h = new Harness();
            Assert.True(h.AtStart());
            Login(h);
            h.Tap(Casual);
            Assert.True(h.RunUntil(() => EngineHost.Find("Battle") && Battle.isFighting && Battle.isMyTurn && Battle.optEnable, 60));
            return h;
        }

        static void Drag(Harness h, string from, string to)
        {
            Assert.True(UICamera.Drag(EngineHost.Find(from), EngineHost.Find(to)), "cannot drag " + from);
            Settle(h);
        }

        // The answer has come and its replay is over.
        static void Settle(Harness h)
        {
            h.RunFrames(5);
            Assert.True(h.RunUntil(() => Battle.optEnable && !Battle.myTeam.hasOpting, 20));
            h.RunFrames(30);
        }

        // The other side plays its turn (the AI ends it; a rival does what it is told).
        static void EndTurn(Harness h, System.Action other = null)
        {
            Assert.True(h.RunUntil(() => h.Active(Page + "bottom/roundComponent/roundUnlock"), 10));
            h.Tap(Page + "bottom/roundComponent/roundUnlock");
            Assert.True(h.RunUntil(() => !Battle.isMyTurn, 10));
            other?.Invoke();
            Assert.True(h.RunUntil(() => Battle.isMyTurn && Battle.optEnable, 30));
            h.RunFrames(5);
        }

        static BattleHero Hero(long uid) { return Battle.GetBattleHero(uid); }

        static Index At(long uid) { return Hero(uid).mapUnit.leftBottom.index; }

        // Hero 2 (slot 1, level 1, ap 50) walks up to row 6 over two turns; its skill (a row ahead) hits all of row 7.
        static void Hero2InFront(Harness h)
        {
            Drag(h, Own(2), Grid(4, 1));
            EndTurn(h);
            Drag(h, Own(2), Grid(6, 1));
        }

        [Fact]
        public void MoveDragHeroWalksThePathAndItsSkillHitsWhereItStops()
        {
            using (Harness h = InBattle())
            {
                Drag(h, Own(2), Grid(4, 1));
                Assert.Equal(new Index { row = 4, col = 1 }, At(2));
                Assert.Equal("0/5", h.Label(Page + "energyLabel"));
                Assert.Equal(100, Hero(-2).battleHeroData.current_property.hp);

                EndTurn(h);
                Assert.True(UICamera.Drag(EngineHost.Find(Own(2)), EngineHost.Find(Grid(6, 1))));
                Assert.True(h.RunUntil(() => h.Label(Enemy(2) + "/View/HP/HPLabel") == "50", 20));
                Assert.Contains("-50", EngineHost.Roots.SelectMany(r => r.GetComponentsInChildren<View.MeshTextComponent>()).Select(t => t.Text));
                Settle(h);
                Assert.Equal(new Index { row = 6, col = 1 }, At(2));
                // the AI's hero 3 is level 3 (hp 160)
                Assert.Equal(new[] { "50", "50", "110", "50", "50" }, Enumerable.Range(1, 5).Select(i => h.Label(Enemy(i) + "/View/HP/HPLabel")));
                Assert.Equal("2/5", h.Label(Page + "energyLabel"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void HoldPositionAttackDoubleTapCastsFromWhereItStandsAndKills()
        {
            using (Harness h = InBattle())
            {
                Hero2InFront(h);
                EndTurn(h);
                h.Tap(Own(2));
                h.Tap(Own(2));
                Settle(h);
                Assert.Equal(new Index { row = 6, col = 1 }, At(2));
                Assert.All(new long[] { -1, -2, -4, -5 }, uid => Assert.Null(Hero(uid)));
                Assert.Equal(60, Hero(-3).battleHeroData.current_property.hp);
                Assert.True(h.RunUntil(() => !h.Active(Enemy(1)), 10));
                Assert.Equal("4/5", h.Label(Page + "energyLabel"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void OutsideSkillDroppedOnTheMapAddsItsBuffAndStartsItsCooldown()
        {
            using (Harness h = InBattle())
            {
                Drag(h, Page + "bottom/mySkill1", Grid(7, 3));
                // OutSideSkill 100001: radius 2 (the cell and its four neighbours), buff 100001 on the other camp
                Assert.Equal(new[] { false, true, true, true, false }, new long[] { -2, -3, -4, -5, -1 }.Select(uid => Hero(uid).buffComponent.BuffIds.ContainsKey(100001)));
                Assert.False(Battle.myTeam.outSideSkill_1.CanOptNow());
                Assert.Equal("cd_no3", EngineHost.Find(Page + "bottom/mySkill1/cdSprite").GetComponent<UISprite>().spriteName);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void ExtraEnergyAddsItsAmountOnce()
        {
            using (Harness h = InBattle())
            {
                Assert.True(h.Active(Page + "bottom/energyButton"));
                h.Tap(Page + "bottom/energyButton");
                Settle(h);
                Assert.Equal("7/5", h.Label(Page + "energyLabel"));
                UICamera.Tap(EngineHost.Find(Page + "bottom/energyButton"));
                Settle(h);
                Assert.Equal("7/5", h.Label(Page + "energyLabel"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void InspectLongPressShowsTheHerosStatsAndBuffs()
        {
            using (Harness h = InBattle())
            {
                Drag(h, Page + "bottom/mySkill1", Grid(7, 3));
                Assert.True(UICamera.Press(EngineHost.Find(Enemy(3))));
                h.RunFrames(45);
                Assert.True(h.Active(Page + "heroInfoParent"));
                Assert.Equal("Hero 3", h.Label(Page + "heroInfoParent/heroName"));
                Assert.Equal("160", h.Label(Page + "heroInfoParent/heroHP"));
                Assert.Equal("60", h.Label(Page + "heroInfoParent/heroAttack"));
                Assert.Equal("Buff 1", h.Label(Page + "heroInfoParent/buffColumn/0/buffName"));
                UICamera.Release();
                h.RunFrames(1);
                Assert.False(h.Active(Page + "heroInfoParent"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void DefeatingEveryEnemyHeroWinsTheBattle()
        {
            using (Harness h = InBattle())
            {
                Hero2InFront(h);
                h.Tap(Page + "bottom/energyButton");
                Settle(h);
                Drag(h, Own(3), Grid(3, 2));
                EndTurn(h);
                h.Tap(Own(2));
                h.Tap(Own(2));
                Settle(h);
                Drag(h, Own(3), Grid(5, 2));
                EndTurn(h);
                System.Threading.Thread.Sleep(1000); // a second of this side's time
                // hero 3 (level 3, ap 60) finishes the AI's hero 3 (60 left)
                Assert.True(UICamera.Drag(EngineHost.Find(Own(3)), EngineHost.Find(Grid(6, 2))));
                Assert.True(h.RunUntil(() => h.Active("Battle/BattleResultPage"), 20));
                Assert.Equal(BattleCtrl.BattleState.Finished, Battle.state);
                Assert.Equal("win_bg1", EngineHost.Find("Battle/BattleResultPage/cupBG").GetComponent<UISprite>().spriteName);
                // the totals: hero 2 hit row 7 twice (250 each), hero 3 the last 60; the MVP is hero 2
                Assert.True(h.RunUntil(() => h.Label("Battle/BattleResultPage/myAttackTotal") == "560", 10));
                Assert.Equal("0", h.Label("Battle/BattleResultPage/otherAttackTotal"));
                Assert.NotEqual("00:00", h.Label("Battle/BattleResultPage/myTimeTotal"));
                Assert.Equal("hero_2", EngineHost.Find("Battle/BattleResultPage/myMVPIcon").GetComponent<UISprite>().spriteName);
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// The other player of a casual match between two: the seed's second account on a NetService of its own (the
        /// game's net class). It plays BLUE on the server's real cells (row 7 at the start) and ends its own turns.
        /// </summary>
        sealed class Rival
        {
            readonly net.NetService net;
            long battle;
            public player_info player;

            public Rival()
            {
                GameObject go = new GameObject("Rival");
                Object.DontDestroyOnLoad(go);
                net = go.AddComponent<net.NetService>();
                net.ip = "127.0.0.1";
                net.port = Game.instance.netObject.port;
                net.Register<enter_battle_push>("EnterBattlePush", push =>
                {
                    battle = ((enter_battle_push)push).battle_id;
                    net.Request<enter_battle_response>("BattleService.EnterBattle", new enter_battle_request { battle_id = battle },
                        res => net.Notify("BattleService.BattleReadyNotify", new battle_ready_notify { battle_id = battle }));
                });
                net.StartCoroutine(Login());
            }

            System.Collections.IEnumerator Login()
            {
                yield return net.Connect();
                auth_request auth = new auth_request { account = "tester2", pwd = View.MD5Code.code("tester234"), version = net.netVersion };
                net.Request<auth_response>("Auth.VerifyAccount", auth, res =>
                    net.Request<login_response>("Game.Login", new login_request { player_id = ((auth_response)res).info.player_id },
                        login => player = ((login_response)login).info));
            }

            public void Match() { net.Notify("Game.MatchingNotify", new match_request { game_mode = common.Game_Mode.GAME_MODEL_RELAXED }); }

            // A move of its hero in the active team's slot along real cells (one cell: in place); then the turn ends.
            public void Move(int slot, params (int row, int col)[] path)
            {
                opt_data opt = new opt_data { opt = opt_data.opt_type.MOVE, hero_uid = player.select_teams[player.active_team].select_heros[slot] };
                opt.to_indexes.AddRange(path.Select(c => new index { to_index_r = c.row, to_index_c = c.col }));
                net.Request<battle_opt_response>("BattleService.OptRequest", new battle_opt_request { battle_id = battle, data = opt },
                    res => net.Notify("BattleService.NextTurnNotify", new next_turn_notify { battle_id = battle }));
            }
        }

        [Fact]
        public void ReviveDragsADeadHeroBackOntoAFreeCellInAStrongholdBattle()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                Login(h);
                Rival rival = new Rival();
                Assert.True(h.RunUntil(() => rival.player != null, 20));
                h.Tap(Casual);
                rival.Match();
                Assert.True(h.RunUntil(() => EngineHost.Find("Battle") && Battle.isFighting && Battle.isMyTurn && Battle.optEnable, 60));
                Assert.True(Battle.canReviveHero);

                // the rival's hero in slot 1 comes down column 1 and hits row 0 twice: the level-1 heroes die
                EndTurn(h, () => rival.Move(1, (7, 1), (6, 1), (5, 1), (4, 1), (3, 1)));
                EndTurn(h, () => rival.Move(1, (3, 1), (2, 1), (1, 1)));
                Assert.True(h.RunUntil(() => h.Label(Own(1) + "/View/HP/HPLabel") == "50", 10));
                // the healer (hero 5, slot 4) heals in place: itself and its neighbour in slot 3, its cure 10 each
                h.Tap(Own(5));
                h.Tap(Own(5));
                Settle(h);
                Assert.Equal(new[] { "60", "60" }, new[] { h.Label(Own(4) + "/View/HP/HPLabel"), h.Label(Own(5) + "/View/HP/HPLabel") });
                Assert.Contains("+10", EngineHost.Roots.SelectMany(r => r.GetComponentsInChildren<View.MeshTextComponent>()).Select(t => t.Text));
                EndTurn(h, () => rival.Move(1, (1, 1)));
                Assert.True(h.RunUntil(() => Hero(1) == null, 10));

                h.Tap(Page + "reviveButton");
                Assert.True(h.Active(Page + "reviveHeros/0"));
                // a drop beyond the first two rows sends nothing
                Assert.True(UICamera.Drag(EngineHost.Find(Page + "reviveHeros/0"), EngineHost.Find(Grid(3, 0))));
                h.RunFrames(30);
                Assert.Null(Hero(1));
                Drag(h, Page + "reviveHeros/0", Grid(0, 0));
                Assert.True(h.RunUntil(() => Hero(1) != null && Hero(1).alive, 10));
                Assert.Equal(new Index { row = 0, col = 0 }, At(1));
                Assert.Equal("100", h.Label(Own(1) + "/View/HP/HPLabel"));
                Assert.Equal("1/5", h.Label(Page + "energyLabel"));
                // too little energy left for another revive: the slot takes no touch
                Assert.False(UICamera.Drag(EngineHost.Find(Page + "reviveHeros/1"), EngineHost.Find(Grid(0, 1))));

                // a surrender keeps the energy; the totals: the rival hit row 0 twice (250 each), the healer healed 20
                h.Tap(Page + "top/failButton");
                Assert.True(h.RunUntil(() => h.Label("Battle/BattleResultPage/otherAttackTotal") == "500", 30));
                Assert.Equal("1/5", h.Label(Page + "energyLabel"));
                Assert.Equal(new[] { "0", "20", "0" }, new[] { "myAttackTotal", "myTreatmentTotal", "otherTreatmentTotal" }.Select(l => h.Label("Battle/BattleResultPage/" + l)));
                Assert.True(h.Active("Battle/BattleResultPage/otherMVPParent"));
                Assert.False(h.Active("Battle/BattleResultPage/myMVPParent"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void AMineLaidByHero24GoesOffUnderTheEnemyHeroThatStopsOnIt()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                Login(h);
                // the third team has hero 100024 (uid 8) in slot 4
                h.Tap("HomePage/menuButtons/1");
                h.RunFrames(30);
                h.Tap("HomePage/menuInfoScrollView/menuInfosGrid/1/HeroPage/tabs/2");
                Assert.True(h.RunUntil(() => Game.instance.dataObject.data.active_team == 2, 20));
                h.Tap("HomePage/menuButtons/2");
                h.RunFrames(30);
                Rival rival = new Rival();
                Assert.True(h.RunUntil(() => rival.player != null, 20));
                h.Tap(Casual);
                rival.Match();
                Assert.True(h.RunUntil(() => EngineHost.Find("Battle") && Battle.isFighting && Battle.isMyTurn && Battle.optEnable, 60));

                // its skill (a row ahead) lays a mine there: the mine view with its script
                Drag(h, Units + "Hero_100024_back(Clone)", Grid(2, 4));
                Assert.True(h.RunUntil(() => EngineHost.Find(Units + "Attachment_3(Clone)") != null, 10));
                Attachment mine = EngineHost.Find(Units + "Attachment_3(Clone)").GetComponent<Attachment>();
                Assert.Equal("AttachmentMine", mine.skillClassName);
                Assert.Same(mine, Battle.GetAttachment(mine.UID));

                // the rival's healer (slot 4, hp 100) comes down column 4 and stops on it: 50 off, the mine is gone; then
                // its skill heals it by its cure (10)
                EndTurn(h, () => rival.Move(4, (7, 4), (6, 4), (5, 4), (4, 4), (3, 4)));
                Assert.True(h.RunUntil(() => h.Label(Enemy(5) + "/View/HP/HPLabel") == "60", 10));
                Assert.Contains("-50", EngineHost.Roots.SelectMany(r => r.GetComponentsInChildren<View.MeshTextComponent>()).Select(t => t.Text));
                Assert.Null(Battle.GetAttachment(mine.UID));
                Assert.Null(EngineHost.Find(Units + "Attachment_3(Clone)"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void CanActChecksSendNothing()
        {
            using (Harness h = InBattle())
            {
                // an unaffordable cell: 5 cells + the hero's energy 1 > 5
                Drag(h, Own(1), Grid(5, 0));
                Assert.Equal(new Index { row = 0, col = 0 }, At(1));
                // an unreachable cell: a teammate stands on it
                Drag(h, Own(1), Grid(0, 1));
                Assert.Equal(new Index { row = 0, col = 0 }, At(1));
                // an outside skill dropped off the map
                Drag(h, Page + "bottom/mySkill1", Page + "top/failButton");
                Assert.True(Battle.myTeam.outSideSkill_1.CanOptNow());
                Assert.Equal("5/5", h.Label(Page + "energyLabel"));

                // a teammate mid-action: the second drag comes before the first move's answer
                Assert.True(UICamera.Drag(EngineHost.Find(Own(1)), EngineHost.Find(Grid(2, 0))));
                Assert.True(UICamera.Drag(EngineHost.Find(Own(3)), EngineHost.Find(Grid(2, 2))));
                Settle(h);
                Assert.Equal(new Index { row = 2, col = 0 }, At(1));
                Assert.Equal(new Index { row = 0, col = 2 }, At(3));
                Assert.Equal("2/5", h.Label(Page + "energyLabel"));
                // a hero that already acted this turn
                Drag(h, Own(1), Grid(3, 0));
                Assert.Equal(new Index { row = 2, col = 0 }, At(1));

                // the other side's turn: no move, no extra energy
                h.Tap(Page + "bottom/roundComponent/roundUnlock");
                Assert.True(h.RunUntil(() => !Battle.isMyTurn, 10));
                UICamera.Drag(EngineHost.Find(Own(3)), EngineHost.Find(Grid(1, 2)));
                UICamera.Tap(EngineHost.Find(Page + "bottom/energyButton"));
                Assert.True(h.RunUntil(() => Battle.isMyTurn && Battle.optEnable, 30));
                h.RunFrames(10);
                Assert.Equal(new Index { row = 0, col = 2 }, At(3));
                Assert.True(Battle.myTeam.hasAddtionalEnergy);
                // a duel against the AI has no revive
                Assert.False(Battle.canReviveHero);
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}

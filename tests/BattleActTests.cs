using System.Linq;
using core;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Issue 13's jobs (J38, J39): acting in a battle against the AI with the hand — drags, taps and holds reach the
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

        // Logged in as the seed player, a casual match (against the AI), on the first own turn.
        static Harness InBattle()
        {
            Harness h = new Harness();
            Assert.True(h.AtStart());
            h.Tap(Harness.Page + "startArea");
            h.Tap(Harness.Page + "chooseLoginPage/registerButton");
            h.Type(Harness.Page + "loginPage/username", "tester");
            h.Type(Harness.Page + "loginPage/password", "tester123");
            h.Tap(Harness.Page + "loginPage/login");
            Assert.True(h.AtHub());
            const string casual = "HomePage/menuInfoScrollView/menuInfosGrid/2/MainPage/commonScene";
            Assert.True(h.RunUntil(() => EngineHost.Find(casual).GetComponent<UIEventListener>() != null, 20));
            h.Tap(casual);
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

        static void EndTurn(Harness h)
        {
            h.Tap(Page + "bottom/roundUnlock");
            Assert.True(h.RunUntil(() => !Battle.isMyTurn, 10));
            Assert.True(h.RunUntil(() => Battle.isMyTurn && Battle.optEnable, 30));
            h.RunFrames(5);
        }

        static BattleHero Hero(long uid) { return Battle.GetBattleHero(uid); }

        static Index At(long uid) { return Hero(uid).mapUnit.leftBottom.index; }

        // Hero 2 (slot 1) walks up to row 6 over two turns; its skill hits row 7, columns 0-2, for 50.
        static void Hero2InFront(Harness h)
        {
            Drag(h, Own(2), Grid(4, 1));
            EndTurn(h);
            Drag(h, Own(2), Grid(6, 1));
        }

        [Fact]
        public void J38_MoveDragHeroWalksThePathAndItsSkillHitsWhereItStops()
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
                Assert.Equal(new[] { "50", "50", "50", "100", "100" }, Enumerable.Range(1, 5).Select(i => h.Label(Enemy(i) + "/View/HP/HPLabel")));
                Assert.Equal("2/5", h.Label(Page + "energyLabel"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void J38_HoldPositionAttackDoubleTapCastsFromWhereItStandsAndKills()
        {
            using (Harness h = InBattle())
            {
                Hero2InFront(h);
                EndTurn(h);
                h.Tap(Own(2));
                h.Tap(Own(2));
                Settle(h);
                Assert.Equal(new Index { row = 6, col = 1 }, At(2));
                Assert.All(new long[] { -1, -2, -3 }, uid => Assert.Null(Hero(uid)));
                Assert.True(h.RunUntil(() => !h.Active(Enemy(1)), 10));
                Assert.Equal("4/5", h.Label(Page + "energyLabel"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void J38_OutsideSkillDroppedOnTheMapAddsItsBuffAndStartsItsCooldown()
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
        public void J38_ExtraEnergyAddsItsAmountOnce()
        {
            using (Harness h = InBattle())
            {
                Assert.True(h.Active(Page + "energyButton"));
                h.Tap(Page + "energyButton");
                Settle(h);
                Assert.Equal("7/5", h.Label(Page + "energyLabel"));
                UICamera.Tap(EngineHost.Find(Page + "energyButton"));
                Settle(h);
                Assert.Equal("7/5", h.Label(Page + "energyLabel"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void J38_InspectLongPressShowsTheHerosStatsAndBuffs()
        {
            using (Harness h = InBattle())
            {
                Drag(h, Page + "bottom/mySkill1", Grid(7, 3));
                Assert.True(UICamera.Press(EngineHost.Find(Enemy(3))));
                h.RunFrames(45);
                Assert.True(h.Active(Page + "heroInfoParent"));
                Assert.Equal("Hero 3", h.Label(Page + "heroName"));
                Assert.Equal("100", h.Label(Page + "heroHP"));
                Assert.Equal("50", h.Label(Page + "heroAttack"));
                Assert.Equal("Buff 1", h.Label(Page + "heroInfoParent/buffColumn/0/buffName"));
                UICamera.Release();
                h.RunFrames(1);
                Assert.False(h.Active(Page + "heroInfoParent"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void J39_DefeatingEveryEnemyHeroWinsTheBattle()
        {
            using (Harness h = InBattle())
            {
                Hero2InFront(h);
                h.Tap(Page + "energyButton");
                Settle(h);
                Drag(h, Own(3), Grid(3, 2));
                EndTurn(h);
                h.Tap(Own(2));
                h.Tap(Own(2));
                Settle(h);
                Drag(h, Own(3), Grid(3, 4));
                EndTurn(h);
                Drag(h, Own(3), Grid(6, 4));
                EndTurn(h);
                h.Tap(Own(3));
                h.Tap(Own(3));
                Assert.True(h.RunUntil(() => h.Active("Battle/BattleResultPage"), 20));
                Assert.Equal(BattleCtrl.BattleState.Finished, Battle.state);
                Assert.Equal("win_bg1", EngineHost.Find("Battle/BattleResultPage/cupBG").GetComponent<UISprite>().spriteName);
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
                h.Tap(Page + "bottom/roundUnlock");
                Assert.True(h.RunUntil(() => !Battle.isMyTurn, 10));
                UICamera.Drag(EngineHost.Find(Own(3)), EngineHost.Find(Grid(1, 2)));
                UICamera.Tap(EngineHost.Find(Page + "energyButton"));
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

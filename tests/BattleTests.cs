/*
 * Checks matchmaking, entering a battle, turns, surrender, results and the return to the hub by
 * driving the whole client through the Harness frame loop. Each test reaches the hub, taps a mode
 * button on the main menu and then uses Fighting to wait until the object named "Battle" reports a
 * running fight. From there it acts with taps, a unit drag or a second protocol client built by
 * SocialTests.OtherPlayer, and asserts on labels, the game mode and the client's data. The Battle
 * property looks the object up again on every read, so the checks follow a new battle after a
 * relaunch. Each test ends by requiring EngineHost.Errors to be empty, so any error the engine
 * logged fails it.
 */
using System.Linq;
using common;
using core;
using slg_message;
using UnityEngine;
using View;
using Xunit;

namespace Tests
{
    /// <summary>Matchmaking, entering the battle, turns, surrender, result and return.</summary>
    public class BattleTests
    {
        /// <summary>
        /// Reuses the harness's start page prefix so the paths tapped here match the ones
        /// Harness.Login and Harness.Register tap.
        /// </summary>
        const string StartPage = Harness.Page;
        /// <summary>
        /// Prefix of the hub's main page in grid cell 2; the mode buttons, the ladder lock and the
        /// replay button are addressed by appending their names to it.
        /// </summary>
        const string Main = "HomePage/menuInfoScrollView/menuInfosGrid/2/MainPage/";
        /// <summary>
        /// The end-turn button only appears part-way through a turn, so EndTurn waits for it before
        /// tapping.
        /// </summary>
        const string RoundUnlock = "BattlePVEPage/bottom/roundComponent/roundUnlock";

        /// <summary>
        /// Each stage is asserted so that a failure points at the step: the start page shows, the
        /// default account logs in, and the hub counts as reached once its nickname label is
        /// non-empty.
        /// </summary>
        static void LoginToHub(Harness h)
        {
            Assert.True(h.AtStart());
            h.Login();
            Assert.True(h.AtHub());
            h.RunFrames(30); // the hub's pages wire their buttons at Start
        }

        /// <summary>
        /// Returns null while no object named "Battle" exists or it has no BattleCtrl. Because it
        /// is not cached, reads after a relaunch or after a battle ends see the current object.
        /// </summary>
        static BattleCtrl Battle
        {
            get { GameObject go = EngineHost.Find("Battle"); return go ? go.GetComponent<BattleCtrl>() : null; }
        }

        /// <summary>
        /// The timeout is 90 game seconds, which is 2700 frames of 1/30 s. That is long enough to
        /// cover both the matchmaking wait and the loading of the battle.
        /// </summary>
        static bool Fighting(Harness h)
        {
            return h.RunUntil(() => Battle != null && Battle.isFighting, 90);
        }

        // The round button shows once the turn's reminder has played.
        static void EndTurn(Harness h)
        {
            // If the button has not shown within 10 game seconds the assertion fails, so the test
            // never taps a hidden button.
            Assert.True(h.RunUntil(() => h.Active(RoundUnlock), 10));
            h.Tap(RoundUnlock);
        }

        /// <summary>
        /// The alpha of the hub's match overlay; the tests read 1 as matching in progress and 0 as
        /// the overlay closed.
        /// </summary>
        static float MatchAlpha
        {
            get { return HomePage.instance.matchPanel.alpha; }
        }

        /// <summary>
        /// Casual mode against the AI: the match first waits on the overlay and then loads. The
        /// first turn belongs to the player, with 10 occupied grids and 5/5 energy. Surrender shows
        /// a defeat worth 10 gold, and that gold reaches the hub.
        /// </summary>
        [Fact]
        public void CasualMatchWaitsLoadsFightsThenSurrenderShowsResultAndReturnsToHub()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "commonScene");
                h.RunFrames(20);
                // After 20 frames the overlay is fully shown and no battle object exists yet, so
                // matching is a wait rather than an immediate load.
                Assert.Equal(1f, MatchAlpha);
                Assert.StartsWith("Tip ", h.Label("HomePage/tipLabel"));
                Assert.Null(Battle);

                Assert.True(Fighting(h));
                Assert.Equal(Game_Mode.GAME_MODEL_RELAXED, Game.instance.GameMode);
                Assert.Equal("AI", h.Label("BattlePVEPage/otherNickname"));
                // Counts the grids that hold at least one unit, not the number of units.
                Assert.Equal(10, Battle.map.grids.Count(g => g.units.Count > 0));
                Assert.True(Battle.isMyTurn);
                Assert.Equal("5/5", h.Label("BattlePVEPage/energyLabel"));

                // The top fail button is the surrender; the result page's reward parent must
                // appear within 30 game seconds.
                h.Tap("BattlePVEPage/top/failButton");
                Assert.True(h.RunUntil(() => h.Active("Battle/BattleResultPage/rewardParent"), 30));
                Assert.Equal("10", h.Label("Battle/BattleResultPage/rewardGold"));
                Assert.Equal("lose_bg1", EngineHost.Find("Battle/BattleResultPage/cupBG").GetComponent<UISprite>().spriteName);
                h.RunFrames(150); // the result's animations end before a tap returns
                h.Tap("Battle/BattleResultPage/blockArea");
                // Polled because the hub label updates some frames after the return; 5010 is the
                // account's gold with the 10 reward counted.
                Assert.True(h.RunUntil(() => h.Label("HomePage/gold") == "5010", 30));
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// A newly registered account meets a locked ladder: the lock shows, a tap only prompts the
        /// medal's description, and no battle starts. Once the GM console grants the medal and the
        /// app relaunches, the lock is gone and a ladder fight starts. Surrendering it shows 20
        /// cups lost.
        /// </summary>
        [Fact]
        public void LadderIsLockedForANewAccountUntilTheLadderMedalThenADefeatCostsCups()
        {
            using (Harness h = new Harness())
            {
                // a new account, past its tutorial and naming (the guide's two requests), at the hub
                Assert.True(h.AtStart());
                h.Register("climber", "secret12");
                Assert.True(h.AtGuide());
                h.Launch();
                // Finishes the two guide steps through a second connection on the same account
                // instead of playing the tutorial. The client is then expected back at its start
                // page.
                using (SocialTests.OtherPlayer guide = new SocialTests.OtherPlayer("climber", "secret12"))
                {
                    guide.Request<guide_finish_response>("Game.GuideFinish", new guide_finish_request { id = 1 });
                    guide.Request<guide_finish_response>("Game.GuideFinish", new guide_finish_request { id = 2 });
                }
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                Assert.True(h.AtHub());
                h.RunFrames(30);

                // The medal id comes from the client's config, and the new account must not hold
                // it yet.
                int ladderMedal = Game.instance.configObject.GetLadderMedalId();
                Assert.DoesNotContain(ladderMedal, Game.instance.dataObject.data.medals);
                Assert.True(h.Active(Main + "highLadderLock"));
                h.Tap(Main + "highLadderScene");
                Assert.Contains(Game.instance.configObject.Medal[ladderMedal].Des, h.Prompts);
                // About 3.3 game seconds, enough for a battle to appear if the locked tap had
                // started one; Battle must still be null.
                h.RunFrames(100);
                Assert.Null(Battle);

                // The GM push reaches the client's data asynchronously, so the medal list is
                // polled.
                h.Operate("GMPush medal " + ladderMedal);
                Assert.True(h.RunUntil(() => Game.instance.dataObject.data.medals.Contains(ladderMedal), 10));
                // Relaunching rebuilds the hub from the updated data, which is why the lock is
                // inactive afterwards.
                h.Launch();
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                Assert.True(h.AtHub());
                h.RunFrames(30);
                Assert.False(h.Active(Main + "highLadderLock"));
                h.Tap(Main + "highLadderScene");
                Assert.True(Fighting(h));
                Assert.Equal(Game_Mode.GAME_MODEL_LADDER, Game.instance.GameMode);
                h.Tap("BattlePVEPage/top/failButton");
                // The defeat shows 20 cups on the result page, and the hub's cup label is polled
                // until it reads 80 after the return.
                Assert.True(h.RunUntil(() => h.Label("Battle/BattleResultPage/obtainCup") == "20", 30));
                h.RunFrames(150); // the result's animations end before a tap returns
                h.Tap("Battle/BattleResultPage/blockArea");
                Assert.True(h.RunUntil(() => h.Label("HomePage/cup") == "80", 30));
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Cancelling normally closes the overlay and stops matching, even after 1000 frames. With
        /// the client's guide_3 flag cleared, the same cancel tap neither closes the overlay nor
        /// stops the match, and a fight begins.
        /// </summary>
        [Fact]
        public void CancelClosesTheMatchOverlayOnlyAfterGuideStep3()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "commonScene");
                h.RunFrames(20);
                Assert.Equal(1f, MatchAlpha);
                h.Tap("HomePage/matchCancelButton");
                // The result is ignored here; the Assert on the next line gives the clearer
                // failure.
                h.RunUntil(() => MatchAlpha == 0f, 10);
                Assert.Equal(0f, MatchAlpha);
                h.RunFrames(1000); // longer than the server's wait for a match
                Assert.Null(Battle);

                // Changes only the client's in-memory guide data, with no request to the server.
                Game.instance.dataObject.data.guide.guide_3 = false;
                h.Tap(Main + "commonScene");
                // Only the single frame that Tap runs separates these two taps.
                h.Tap("HomePage/matchCancelButton");
                Assert.True(Fighting(h));
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// The athletics button only shows a prompt. Practice through AIBattlePage's easy button
        /// offers no cancel button and fights an AI team in the simple AI mode.
        /// </summary>
        [Fact]
        public void PracticeAgainstTheAIHasNoCancelAndAthleticsOnlyTells()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "athleticsScene");
                Assert.Contains("TipPage_100023", h.Prompts);

                h.Tap(Main + "practiceButton");
                h.RunFrames(5);
                h.Tap("Game/UIPool/AIBattlePage/easyButton");
                Assert.False(h.Active("HomePage/matchCancelButton"));
                Assert.True(Fighting(h));
                Assert.Equal(Game_Mode.GAME_MODEL_AI_SIMPLE, Game.instance.GameMode);
                // The AI opponent's team is recognised by a negative player uid.
                Assert.True(Battle.otherTeam.playerUID < 0);
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Covers the turn cycle. An early surrender is ignored before the fight starts, and a
        /// second emote is held back while the first plays. Ending a turn hands play to the AI and
        /// back, and an idle turn ends by itself.
        /// </summary>
        [Fact]
        public void TurnsPassThroughTheAIAndEmotesWaitAndSurrenderOnlyWhileFighting()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "commonScene");
                // Waits for the battle page to exist while the fight has not yet begun, so the
                // surrender tap lands before the start. The fight must still begin and no result
                // page may appear.
                Assert.True(h.RunUntil(() => Battle != null && BattlePVEPage.instance && !Battle.isFighting, 60));
                h.Tap("BattlePVEPage/top/failButton");
                Assert.True(Fighting(h));
                Assert.False(h.Active("Battle/BattleResultPage/blockArea"));

                // Two quick taps on entries 0 and 1 leave the first entry's text on the label, so
                // the second emote is not shown over the first. Later, entry 1 shows
                // BattlePage_100012.
                h.Tap("BattlePVEPage/shortcutDialogButton");
                h.Tap("BattlePVEPage/shortcutDialogParent/0");
                h.Tap("BattlePVEPage/shortcutDialogParent/1");
                Assert.Equal("BattlePage_100011", h.Label("BattlePVEPage/myInteractionAnimation/myInteractionInfo"));

                EndTurn(h);
                // Once the AI has the turn, the round button must stay hidden 15 frames later.
                Assert.True(h.RunUntil(() => !Battle.isMyTurn, 10));
                h.RunFrames(15);
                Assert.False(h.Active(RoundUnlock));
                // The AI plays its turn and hands it back within 30 game seconds, and the round
                // counter and its label move to 2.
                Assert.True(h.RunUntil(() => Battle.isMyTurn, 30));
                Assert.Equal(2, Battle.roundNumber);
                Assert.Equal("Round 2", h.Label("BattlePVEPage/roundNumberLabel"));
                // The test waits until the page allows a new emote again; the tap on entry 1 then
                // shows its own text.
                Assert.True(h.RunUntil(() => BattlePVEPage.instance.IsMyInteraction, 10));
                h.Tap("BattlePVEPage/shortcutDialogParent/1");
                Assert.Equal("BattlePage_100012", h.Label("BattlePVEPage/myInteractionAnimation/myInteractionInfo"));

                // an idle turn passes when its RoundTime (30 s) is up
                Assert.True(h.RunUntil(() => !Battle.isMyTurn, 600));
                // After the idle turn passes, the AI plays and the player's turn returns as round
                // 3.
                Assert.True(h.RunUntil(() => Battle.isMyTurn && Battle.roundNumber == 3, 30));
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Relaunching in round 2 after moving a hero, then tapping start, goes straight back into
        /// the same fight. The round, the turn and the remaining energy are all kept.
        /// </summary>
        [Fact]
        public void RelaunchDuringAFightReconnectsIntoIt()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "commonScene");
                Assert.True(Fighting(h));
                EndTurn(h);
                Assert.True(h.RunUntil(() => Battle.roundNumber == 2 && Battle.isMyTurn, 30));
                // hero 1 steps a cell: 1 + its energy 1
                Assert.True(UICamera.Drag(EngineHost.Find("Battle/Map10002(Clone)/units/Hero_100001_back(Clone)"), EngineHost.Find("Battle/Map10002(Clone)/grids/grid_1_0")));
                Assert.True(h.RunUntil(() => h.Label("BattlePVEPage/energyLabel") == "3/5", 20));

                // The relaunch keeps dataPath, so the start tap leads into the fight without
                // another login.
                h.Launch();
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                Assert.True(Fighting(h));
                Assert.Equal(2, Battle.roundNumber);
                Assert.True(Battle.isMyTurn);
                // the energy it had (the page takes its count for the turn's full energy, RoundMax)
                Assert.Equal(3, Battle.myTeam.currentSteps);
                Assert.StartsWith("3/", h.Label("BattlePVEPage/energyLabel"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Two players are paired for the same mode. tester2's emote shows on the game's side.
        /// tester2's surrender over the protocol gives the game's player the win, and the fight can
        /// be replayed to its result.
        /// </summary>
        [Fact]
        public void TwoPlayersWaitingForOneModeArePairedSeeEachOthersEmoteAndASurrenderWinsTheOtherCups()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                using (SocialTests.OtherPlayer other = new SocialTests.OtherPlayer("tester2", "tester234"))
                {
                    other.Notify("Game.MatchingNotify", new match_request { game_mode = Game_Mode.GAME_MODEL_LADDER });
                    h.RunFrames(10); // the server takes tester2's request first, so tester2 is RED
                    h.Tap(Main + "highLadderScene");
                    // Polls the other client's push queue until exactly one EnterBattlePush has
                    // arrived.
                    Assert.True(h.RunUntil(() => other.Pushes<enter_battle_push>("EnterBattlePush").Length == 1, 20));
                    long id = other.Pushes<enter_battle_push>("EnterBattlePush")[0].battle_id;
                    // The other side must enter the battle and send BattleReadyNotify before the
                    // game's player sees the fight start.
                    Assert.Equal(Camp.RED, other.Request<enter_battle_response>("BattleService.EnterBattle", new enter_battle_request { battle_id = id }).battle_data.my_camp);
                    other.Notify("BattleService.BattleReadyNotify", new battle_ready_notify { battle_id = id });
                    Assert.True(Fighting(h));
                    Assert.Equal("tester2", h.Label("BattlePVEPage/otherNickname"));
                    Assert.False(Battle.isMyTurn);

                    // Quick content id 2 shows BattlePage_100012 on the opponent's animation.
                    other.Notify("BattleService.QuickContent", new quick_content_notify { battle_id = id, content_id = 2 });
                    Assert.True(h.RunUntil(() => h.Label("BattlePVEPage/otherInteractionAnimation/otherInteractionInfo") == "BattlePage_100012", 20));
                    // The surrender is an opt request of type FAIL. Its response carries the
                    // reward, which names the game's player as winner with 20 cups deducted from
                    // the loser.
                    battle_reward_push reward = other.Request<battle_opt_response>("BattleService.OptRequest",
                        new battle_opt_request { battle_id = id, data = new opt_data { opt = opt_data.opt_type.FAIL } }).eff_data.reward;
                    Assert.Equal(Game.instance.dataObject.data.uid, reward.winner);
                    Assert.Equal(20, reward.lose_deduct);
                    // The winner's result shows 30 cups and 60 gold.
                    Assert.True(h.RunUntil(() => h.Label("Battle/BattleResultPage/obtainCup") == "30", 30));
                    Assert.Equal("60", h.Label("Battle/BattleResultPage/rewardGold"));

                    // the replay of a fight against a player plays its records to the result too
                    h.RunFrames(150);
                    h.Tap("Battle/BattleResultPage/blockArea");
                    Assert.True(h.AtHub());
                    h.RunFrames(30);
                    h.Tap(Main + "replayButton");
                    // The replay button loads a battle object in replay mode that plays through to
                    // the result page.
                    Assert.True(h.RunUntil(() => Battle != null && Battle.replayModel, 30));
                    Assert.True(h.RunUntil(() => h.Active("Battle/BattleResultPage/rewardParent"), 60));
                    Assert.Empty(EngineHost.Errors);
                }
            }
        }
    }
}

/*
 * Runs two long flows: a surrendered fight replayed after a fresh launch, and a new guest's
 * tutorial battle in the Guide scene followed by naming the player. Both drive the game with
 * Harness taps, with UICamera drags on battle units, and with RunUntil waits on labels, page
 * states and BattleCtrl fields. The Battle helper looks up the BattleCtrl under a scene root, or
 * returns null while that root does not exist, so waits can poll for a scene to load. Each flow
 * relaunches at the end to check what the server kept: the replay record in one and the nickname
 * and finished guide in the other.
 */
using core;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The replay of a finished battle and the tutorial battle of the Guide scene.</summary>
    public class ReplayGuideTests
    {
        const string StartPage = Harness.Page;
        const string Main = "HomePage/menuInfoScrollView/menuInfosGrid/2/MainPage/";
        const string Map = "Guide/Battle/Map10002(Clone)/";

        /// <summary>
        /// The conditional uses UnityEngine.Object's bool conversion, which is false for a
        /// destroyed object as well as for null, so a missing or unloaded root yields null.
        /// </summary>
        static BattleCtrl Battle(string root)
        {
            GameObject go = EngineHost.Find(root);
            return go ? go.GetComponentInChildren<BattleCtrl>() : null;
        }

        [Fact]
        public void ReplayPlaysTheLastFinishedFightInOrderToItsResult()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Login();
                Assert.True(h.AtHub());
                // Thirty frames pass on the hub before the replay button is tapped, and sixty more
                // before checking that no battle appeared.
                h.RunFrames(30);
                h.Tap(Main + "replayButton"); // no finished fight yet: the answer is empty and no scene loads
                h.RunFrames(60);
                // No BattleCtrl under "Battle" means no replay scene was loaded.
                Assert.Null(Battle("Battle"));

                h.Tap(Main + "commonScene");
                // The limit of 90 covers loading the battle scene; the wait ends once the fight
                // has actually started.
                Assert.True(h.RunUntil(() => Battle("Battle") != null && Battle("Battle").isFighting, 90));
                Assert.True(h.RunUntil(() => h.Active("BattlePVEPage/bottom/roundComponent/roundUnlock"), 10));
                h.Tap("BattlePVEPage/bottom/roundComponent/roundUnlock"); // to the AI and back: round 2
                Assert.True(h.RunUntil(() => Battle("Battle").roundNumber == 2 && Battle("Battle").isMyTurn, 30));
                // failButton surrenders, which ends the fight and brings up the result page.
                h.Tap("BattlePVEPage/top/failButton");
                Assert.True(h.RunUntil(() => h.Active("Battle/BattleResultPage/rewardParent"), 30));
                // The result page is given 150 frames before its blockArea is tapped to go back to
                // the hub; the guide's result page gets the same wait.
                h.RunFrames(150);
                h.Tap("Battle/BattleResultPage/blockArea");
                Assert.True(h.AtHub());

                h.Launch(); // a new session: the server keeps the record, the replay brings its game mode
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                Assert.True(h.AtHub());
                h.RunFrames(30);
                h.Tap(Main + "replayButton");
                // The replay's BattleCtrl is marked by replayModel, which tells it apart from a
                // live fight under the same root.
                Assert.True(h.RunUntil(() => Battle("Battle") != null && Battle("Battle").replayModel, 30));
                Assert.True(h.RunUntil(() => h.Active("Battle/BattleResultPage/rewardParent"), 60));
                Assert.Equal(2, Battle("Battle").roundNumber); // the turns came before the surrender
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void Guide_NewGuestWinsTheTutorialNamesThePlayerAndLogsInStraightToTheHub()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                // Guest sign-in: start area, guest button, wait for the generated username, then
                // confirm, which leads into the Guide scene.
                h.Tap(StartPage + "startArea");
                h.Tap(StartPage + "chooseLoginPage/guestButton");
                Assert.True(h.RunUntil(() => !string.IsNullOrEmpty(h.Label(StartPage + "visitorPage/guestUsername")), 20));
                h.Tap(StartPage + "visitorPage/guestConfirmButton");
                // The first tip names team skill 1, and the tap on the tip afterwards dismisses it
                // before the first drag.
                Assert.True(h.RunUntil(() => h.Label("Guide/tip") == "Team Skill 1\nTeam Skill 1 description", 60));
                BattleCtrl battle = Battle("Guide");
                // The battle must be in guide mode and already fighting when the first tip shows.
                Assert.True(battle.guideModel && battle.isFighting);
                h.Tap("Guide/tip");

                // out of reach: no hit; the turn goes to the enemy and back at once, and the second skill's hint shows
                Assert.True(UICamera.Drag(EngineHost.Find(Map + "units/Hero_100001_back(Clone)"), EngineHost.Find(Map + "grids/grid_1_0")));
                // Ninety frames let the move play out; the enemy's HP label still reads "10", so
                // the skill missed.
                h.RunFrames(90);
                Assert.Equal("10", h.Label(Map + "units/Hero_100003_front(Clone)/View/HP/HPLabel"));
                Assert.False(h.Active("Guide/tip"));
                Assert.True(h.RunUntil(() => h.Active("BattlePVEPage/bottom/roundComponent/roundUnlock"), 10));
                // Round unlock is checked without waiting: the turn is back to the player and the
                // round is 2 straight after the tap.
                h.Tap("BattlePVEPage/bottom/roundComponent/roundUnlock");
                Assert.True(battle.isMyTurn);
                Assert.Equal(2, battle.roundNumber);
                Assert.True(h.RunUntil(() => h.Label("Guide/tip") == "Team Skill 2\nTeam Skill 2 description", 10));
                h.Tap("Guide/tip");

                // both enemies within the three-cell radius: the enemy has no hero left, the hero's hint, then the win
                Assert.True(UICamera.Drag(EngineHost.Find(Map + "units/Hero_100002_back(Clone)"), EngineHost.Find(Map + "grids/grid_2_1")));
                // The hero's tip appears only after the second drag has defeated the whole enemy
                // team, which is checked next.
                Assert.True(h.RunUntil(() => h.Label("Guide/tip") == "Hero 2\nHero 2 description", 30));
                // AllMemberDie on the other team confirms the second skill reached both enemies.
                Assert.True(battle.otherTeam.AllMemberDie());
                h.Tap("Guide/tip");
                Assert.True(h.RunUntil(() => h.Active("Guide/Battle/BattleResultPage/myNickname"), 30));
                // guide_1 is set in the player's data once the tutorial battle is won.
                Assert.True(h.RunUntil(() => Game.instance.dataObject.data.guide.guide_1, 10));
                h.RunFrames(150);
                h.Tap("Guide/Battle/BattleResultPage/blockArea");

                const string GuideNickname = "Game/UIPool/NicknamePage/guideParent/";
                // After the result page, the guide's own nickname panel opens under
                // NicknamePage/guideParent rather than the normal nickname panel.
                Assert.True(h.RunUntil(() => h.Active(GuideNickname + "guideConfirm"), 60));
                h.RunFrames(60); // the hub's own requests are answered first (one request at a time)
                h.Tap(GuideNickname + "guideDice");
                Assert.True(h.RunUntil(() => !string.IsNullOrEmpty(h.Label(GuideNickname + "guideNickName")), 10));
                string name = h.Label(GuideNickname + "guideNickName");
                h.Tap(GuideNickname + "guideConfirm");
                // Confirming a diced name both renames the player on the hub and sets guide_2 in
                // the player's data.
                Assert.True(h.RunUntil(() => h.Label("HomePage/nickname") == name && Game.instance.dataObject.data.guide.guide_2, 10));

                // After a relaunch the start area leads straight to the hub with the chosen name,
                // with no Guide scene and no guide nickname panel.
                h.Launch();
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                Assert.True(h.AtHub());
                Assert.Equal(name, h.Label("HomePage/nickname"));
                // EngineHost.Find returns null for "Guide", so the tutorial scene was not loaded
                // again.
                Assert.Null(EngineHost.Find("Guide"));
                Assert.False(h.Active(GuideNickname + "guideConfirm"));
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}

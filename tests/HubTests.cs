/*
 * Drives the home hub end to end through a Harness, asserting on labels, sprites, saved
 * PlayerPrefs, live game data and the sounds and errors that EngineHost records. Each fact builds
 * its own Harness in a using block and starts with LoginToHub, so every flow begins on the hub.
 * Page paths are built from the shared UIPool prefixes, and the small helpers read a sprite name
 * or wait for a pooled page to go inactive. Every fact ends by asserting that EngineHost.Errors is
 * empty, so any error logged during the flow fails it even when the visible checks pass.
 */
using System.Linq;
using UnityEngine;
using View;
using Xunit;

namespace Tests
{
    /// <summary>The home hub: profile and badge, settings, language, nickname, pushes, red dots, audio.</summary>
    public class HubTests
    {
        /// <summary>
        /// Pool is the root of the pooled pages, and each constant below adds a page name with a
        /// trailing slash so callers can append a child directly; Info, for example, resolves to
        /// "Game/UIPool/PlayerInfoPage/".
        /// </summary>
        const string Pool = "Game/UIPool/";
        const string Info = Pool + "PlayerInfoPage/";
        /// <summary>
        /// Badges points at the table holding one BadgeItem per listed medal, whose children are
        /// named by the medal number padded to ten digits, as the "0000000001" paths below show.
        /// </summary>
        const string Badges = Pool + "BadgePage/itemPanel/itemTable/";
        const string Set = Pool + "HomeSetPage/";
        const string Nick = Pool + "NicknamePage/nicknameParent/";

        /// <summary>
        /// Checking the start screen before Login reports a failed launch as a failed launch, and
        /// the hub check after it gives every fact the same starting point.
        /// </summary>
        static void LoginToHub(Harness h)
        {
            Assert.True(h.AtStart());
            h.Login();
            Assert.True(h.AtHub());
        }

        /// <summary>
        /// Reads the spriteName of the UISprite on the object found at path, which tells which icon
        /// a widget currently shows.
        /// </summary>
        static string Sprite(string path)
        {
            return EngineHost.Find(path).GetComponent<UISprite>().spriteName;
        }

        /// <summary>
        /// Takes a page name relative to Pool, so "LoadingPage" becomes "Game/UIPool/LoadingPage",
        /// and returns whether that page went inactive within RunUntil's limit of 10.
        /// </summary>
        static bool Hidden(Harness h, string page)
        {
            return h.RunUntil(() => !h.Active(Pool + page), 10);
        }

        [Fact]
        public void OwnProfileShowsTeamAndChangesBadge()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/playerInfoButton");
                // The profile is polled until the uid appears, because it fills in after the page
                // opens; once it has, the cup and card labels are read directly.
                Assert.True(h.RunUntil(() => h.Label(Info + "uidLabel") == "ID:10001", 10));
                Assert.Equal("100", h.Label(Info + "cupLabel"));
                Assert.Equal("hero_5", Sprite(Info + "heroCards/4"));
                Assert.Equal("outside_2", Sprite(Info + "outsideSkillCards/1"));

                h.Tap(Info + "badgeButton");
                // the seed's medals are 0, 1, 2 and 3; 0 and the hidden 3 are not listed
                string[] listed = EngineHost.Find(Pool + "BadgePage").GetComponentsInChildren<BadgeItem>().Select(b => b.name).ToArray();
                // The names are sorted before comparing, so the order of children under the badge
                // table does not affect the check.
                Assert.Equal(new[] { "0000000001", "0000000002" }, listed.OrderBy(n => n));
                // UICamera.Tap returns false when nothing takes the tap; the message is what xUnit
                // reports if the already-worn badge does take it.
                Assert.False(UICamera.Tap(EngineHost.Find(Badges + "0000000001/selectButton")), "the current badge can be picked");

                // Picking badge 2 must update both the hub's badge icon and the profile's badge
                // button; the hub icon is polled first, and once it changes the profile icon is
                // checked without waiting.
                h.Tap(Badges + "0000000002/selectButton");
                Assert.True(h.RunUntil(() => Sprite("HomePage/badgeIcon") == "badge_2", 10));
                Assert.Equal("badge_2", Sprite(Info + "badgeButton/badgeIcon"));
                // No LoadingPage may remain open once the badge change has finished.
                Assert.True(Hidden(h, "LoadingPage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void SettingsOpenCreditsAndTurnMusicAndSoundOff()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/setButton");
                h.Tap(Set + "helpButton");
                // The help button is only checked for adding "TipPage_100010" to h.Prompts; no
                // page is asserted for it.
                Assert.Contains("TipPage_100010", h.Prompts);

                // Turning music off hides the check mark, saves 0 under "MusicAudio" and sets the
                // live music volume to 0; the -1 default makes a missing key fail the check
                // instead of reading as 0.
                h.Tap(Set + "musicButton");
                Assert.False(h.Active(Set + "musicButton/check"));
                Assert.Equal(0f, PlayerPrefs.GetFloat("MusicAudio", -1f));
                Assert.Equal(0f, Game.instance.audioObject.MusicAudioMgr.volume);
                h.Tap(Set + "soundButton");
                Assert.Equal(0f, PlayerPrefs.GetFloat("SoundAudio", -1f));
                // Turning music back on sets the volume to exactly 1, not to a remembered level,
                // and typing into Game/musicVolume then moves both the saved value and the live
                // volume to 0.5.
                h.Tap(Set + "musicButton");
                Assert.Equal(1f, Game.instance.audioObject.MusicAudioMgr.volume);
                h.Type("Game/musicVolume", "0.5");
                Assert.Equal(0.5f, PlayerPrefs.GetFloat("MusicAudio", -1f));
                Assert.Equal(0.5f, Game.instance.audioObject.MusicAudioMgr.volume);

                // The planner button opens PlannerPage, which closes by itself; HomeSetPage must
                // still be open afterwards, so closing the credits does not close the settings.
                h.Tap(Set + "plannerButton");
                Assert.True(h.Active(Pool + "PlannerPage"));
                Assert.True(Hidden(h, "PlannerPage"), "the credits close when their tween ends");
                Assert.True(h.Active(Pool + "HomeSetPage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void LanguageRowSetsLanguageAndMovesCheck()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/setButton");
                h.Tap(Set + "languageButton");
                // The rows are collected in child order, so the label check also fixes the order
                // English, simplified Chinese, traditional Chinese.
                LanguageButton[] rows = EngineHost.Find(Pool + "HomeLanguagePage").GetComponentsInChildren<LanguageButton>();
                Assert.Equal(new[] { "English", "简体中文", "繁体中文" }, rows.Select(r => r.languageLabel.text));

                // The "[2]" suffix picks the third LanguageButton clone, which is the same row as
                // rows[2] in the checks below.
                h.Tap(Pool + "HomeLanguagePage/parent/LanguageButton(Clone)[2]");
                Assert.Equal("繁体中文", Localization.language);
                // The markCheck object is moved to the chosen row's height, so its y must equal
                // that of rows[2].
                Assert.Equal(rows[2].transform.position.y, EngineHost.Find(Pool + "HomeLanguagePage/markCheck").transform.position.y);
                // Expected background sprite per row after picking the third row, in row order,
                // where null means the middle row's UISprite has no sprite name.
                Assert.Equal(new[] { "bg4", null, "bg5" }, rows.Select(r => r.bg.spriteName));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void DiceThenConfirmRenames()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/setButton");
                h.Tap(Set + "nicenameButton");
                h.Tap(Nick + "dice");
                // An empty label means the dice answer has not come back yet, so the test waits
                // for any non-empty name and then keeps it for comparison.
                Assert.True(h.RunUntil(() => h.Label(Nick + "nickName") != "", 10));
                string name = h.Label(Nick + "nickName");

                h.Tap(Nick + "confirm");
                // Confirming shows the chosen name on the hub, which is polled because it does not
                // change in the same step as the tap.
                Assert.True(h.RunUntil(() => h.Label("HomePage/nickname") == name, 10));
                // After this one rename the player's change_name counter reads 0.
                Assert.Equal(0, Game.instance.dataObject.data.change_name);
                Assert.True(Hidden(h, "NicknamePage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void NicknameChecks_EmptyPunctuationLeadingDigitTooLongAndNoneLeft()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/setButton");
                h.Tap(Set + "nicenameButton");
                // Confirming an empty name puts "TipPage_100031" in the page's prompt label, and
                // the name is not sent.
                h.Tap(Nick + "confirm");
                Assert.Equal("TipPage_100031", h.Label(Nick + "prompt"));
                // An underscore and a leading digit are both refused with the same prompt,
                // "TipPage_100041".
                foreach (string bad in new[] { "a_b", "9lives" })
                {
                    h.Type(Nick + "nickName", bad);
                    h.Tap(Nick + "confirm");
                    Assert.Equal("TipPage_100041", h.Label(Nick + "prompt"));
                }
                // Twenty-six ASCII letters take one byte each, so a limit of 6*3 = 18 bytes keeps
                // "a" through "r"; the label is polled because the trim is applied after typing.
                h.Type(Nick + "nickName", "abcdefghijklmnopqrstuvwxyz");
                Assert.True(h.RunUntil(() => h.Label(Nick + "nickName") == "abcdefghijklmnopqr", 2), "trimmed to 6*3 bytes");
                // Typing alone does not rename: the hub still shows the seed's name "Tester" until
                // confirm is tapped.
                Assert.Equal("Tester", h.Label("HomePage/nickname"));

                // After one successful rename, reopening the page shows "TipPage_100029", and
                // neither dice nor confirm takes taps, as checked below.
                h.Type(Nick + "nickName", "Renamed");
                h.Tap(Nick + "confirm");
                Assert.True(h.RunUntil(() => h.Label("HomePage/nickname") == "Renamed", 10));
                Assert.True(Hidden(h, "NicknamePage"));
                h.Tap("HomePage/setButton");
                h.Tap(Set + "nicenameButton");
                Assert.Equal("TipPage_100029", h.Label(Nick + "prompt"));
                Assert.False(UICamera.Tap(EngineHost.Find(Nick + "dice")));
                Assert.False(UICamera.Tap(EngineHost.Find(Nick + "confirm")));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void NoticesRunInBannerAndGMPushesGrant()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                // A Normal_Message notice runs in the hub's promptInfo banner, while an
                // Emergecy_Message (the enum name as the code spells it) goes to h.Prompts
                // instead.
                h.Operate("NoticePush Normal_Message Maintenance at noon");
                Assert.True(h.RunUntil(() => h.Label("HomePage/promptInfo") == "Maintenance at noon", 10));
                h.Operate("NoticePush Emergecy_Message Restart in 5 minutes");
                Assert.True(h.RunUntil(() => h.Prompts.Contains("Restart in 5 minutes"), 10));

                // Five GM pushes are sent, and the test waits only for the medal, which is sent
                // last, before checking what the others added.
                h.Operate("GMPush hero 100006");
                h.Operate("GMPush skill 100003");
                h.Operate("GMPush forge 200003");
                h.Operate("GMPush cup 50");
                h.Operate("GMPush medal 4");
                Assert.True(h.RunUntil(() => Game.instance.dataObject.data.medals.Contains(4), 10));
                // The cup push adds to the seed's 100, so 100 + 50 shows as "150".
                Assert.Equal("150", h.Label("HomePage/cup"));
                Assert.Contains(Game.instance.dataObject.data.heros, x => x.ID == 100006);
                Assert.Contains(Game.instance.dataObject.data.forges, x => x.ID == 200003);
                Assert.Contains(Game.instance.dataObject.data.skills, x => x.ID == 100003);
                // All three tips must appear among the prompts; which push produced which tip is
                // not checked.
                foreach (string tip in new[] { "TipPage_100004", "TipPage_100005", "TipPage_100006" })
                    Assert.Contains(tip, h.Prompts);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void GrantRedDotIsKeptAcrossRestartAndClearedWhenSeen()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Operate("GMPush hero 100006");
                // The hero push records a HERO red dot for id 100006 in the prompt manager.
                Assert.True(h.RunUntil(() => Game.instance.promptManager.GetPrompt(PromptManager.DataType.HERO, 100006), 10));

                // Launch starts a new session; tapping startArea then reaches the hub without
                // Login, and the menu button's red dot must still be there.
                h.Launch();
                Assert.True(h.AtStart());
                h.Tap(Harness.Page + "startArea");
                Assert.True(h.AtHub());
                // Menu button 1 shows a dot because one of its heroes carries the red dot kept
                // from before the restart.
                Assert.True(h.Active("HomePage/menuButtons/1/promptIcon"));
                h.Tap("HomePage/menuButtons/1");
                string card = "HomePage/menuInfoScrollView/menuInfosGrid/1/HeroPage/itemPanel/battleInfoTable/unlockHeroCardsTable/0000100006";
                Assert.True(h.RunUntil(() => h.Active(card + "/promptIcon"), 2));
                h.RunFrames(2); // the shown cards start
                h.Tap(card);
                // Tapping the card clears its own dot, then the menu button's dot, and
                // GetPrompt(HERO) with no id must report no hero dot left at all.
                Assert.True(h.RunUntil(() => !h.Active(card + "/promptIcon"), 2));
                Assert.False(h.Active("HomePage/menuButtons/1/promptIcon"));
                // Called without an id, GetPrompt asks whether any HERO red dot remains, not just
                // the one for 100006.
                Assert.False(Game.instance.promptManager.GetPrompt(PromptManager.DataType.HERO));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void HubMusicAndPageSoundPlayAtChosenVolumes()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                // EngineHost.Sounds lists what played on an object as "object = clip volume v loop
                // True" or "once"; the hub music loops at 0.2.
                Assert.Contains("Game = HomePageBGMusic001 volume 0.2 loop True", EngineHost.Sounds(EngineHost.Find("Game")));
                h.Tap("HomePage/setButton");
                // Sound is switched off and the settings page closed, so that reopening it plays
                // its button sound at the new volume.
                h.Tap(Set + "soundButton");
                h.Tap(Set + "closeButton");
                Assert.True(Hidden(h, "HomeSetPage"));
                h.Tap("HomePage/setButton");
                // the settings page sounds when it opens again, at the sound volume now off
                Assert.Contains("Game = button volume 0 once", EngineHost.Sounds(EngineHost.Find("Game")));
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}

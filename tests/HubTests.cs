using System.Linq;
using UnityEngine;
using View;
using Xunit;

namespace Tests
{
    /// <summary>Issue 8's jobs on the home hub: profile and badge, settings, language, nickname, pushes, red dots, audio.</summary>
    public class HubTests
    {
        const string Pool = "Game/UIPool/";
        const string Info = Pool + "PlayerInfoPage/";
        const string Badges = Pool + "BadgePage/itemPanel/itemTable/";
        const string Set = Pool + "HomeSetPage/";
        const string Nick = Pool + "NicknamePage/nicknameParent/";

        static void LoginToHub(Harness h)
        {
            Assert.True(h.AtStart());
            h.Tap(Harness.Page + "startArea");
            h.Tap(Harness.Page + "chooseLoginPage/registerButton");
            h.Type(Harness.Page + "loginPage/username", "tester");
            h.Type(Harness.Page + "loginPage/password", "tester123");
            h.Tap(Harness.Page + "loginPage/login");
            Assert.True(h.AtHub());
        }

        static string Sprite(string path)
        {
            return EngineHost.Find(path).GetComponent<UISprite>().spriteName;
        }

        static bool Hidden(Harness h, string page)
        {
            return h.RunUntil(() => !h.Active(Pool + page), 10);
        }

        [Fact]
        public void J9_OwnProfileShowsTeamAndChangesBadge()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/playerInfoButton");
                Assert.True(h.RunUntil(() => h.Label(Info + "uidLabel") == "ID:10001", 10));
                Assert.Equal("100", h.Label(Info + "cupLabel"));
                Assert.Equal("hero_5", Sprite(Info + "heroCards/4"));
                Assert.Equal("outside_2", Sprite(Info + "outsideSkillCards/1"));

                h.Tap(Info + "badgeButton");
                // the seed's medals are 0, 1, 2 and 3; 0 and the hidden 3 are not listed
                string[] listed = EngineHost.Find(Pool + "BadgePage").GetComponentsInChildren<BadgeItem>().Select(b => b.name).ToArray();
                Assert.Equal(new[] { "0000000001", "0000000002" }, listed.OrderBy(n => n));
                Assert.False(UICamera.Tap(EngineHost.Find(Badges + "0000000001/selectButton")), "the current badge can be picked");

                h.Tap(Badges + "0000000002/selectButton");
                Assert.True(h.RunUntil(() => Sprite("HomePage/badgeIcon") == "badge_2", 10));
                Assert.Equal("badge_2", Sprite(Info + "badgeButton/badgeIcon"));
                Assert.True(Hidden(h, "LoadingPage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void J11_SettingsOpenCreditsAndTurnMusicAndSoundOff()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/setButton");
                h.Tap(Set + "helpButton");
                Assert.Contains("TipPage_100010", h.Prompts);

                h.Tap(Set + "musicButton");
                Assert.False(h.Active(Set + "musicButton/check"));
                Assert.Equal(0f, PlayerPrefs.GetFloat("MusicAudio", -1f));
                Assert.Equal(0f, Game.instance.audioObject.MusicAudioMgr.volume);
                h.Tap(Set + "soundButton");
                Assert.Equal(0f, PlayerPrefs.GetFloat("SoundAudio", -1f));
                h.Tap(Set + "musicButton");
                Assert.Equal(1f, Game.instance.audioObject.MusicAudioMgr.volume);

                h.Tap(Set + "plannerButton");
                Assert.True(h.Active(Pool + "PlannerPage"));
                Assert.True(Hidden(h, "PlannerPage"), "the credits close when their tween ends");
                Assert.True(h.Active(Pool + "HomeSetPage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void J12_LanguageRowSetsLanguageAndMovesCheck()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/setButton");
                h.Tap(Set + "languageButton");
                LanguageButton[] rows = EngineHost.Find(Pool + "HomeLanguagePage").GetComponentsInChildren<LanguageButton>();
                Assert.Equal(new[] { "English", "简体中文", "繁体中文" }, rows.Select(r => r.languageLabel.text));

                h.Tap(Pool + "HomeLanguagePage/parent/LanguageButton(Clone)[2]");
                Assert.Equal("繁体中文", Localization.language);
                Assert.Equal(rows[2].transform.position.y, EngineHost.Find(Pool + "HomeLanguagePage/markCheck").transform.position.y);
                Assert.Equal(new[] { "bg4", null, "bg5" }, rows.Select(r => r.bg.spriteName));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void J13_DiceThenConfirmRenames()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap("HomePage/setButton");
                h.Tap(Set + "nicenameButton");
                h.Tap(Nick + "dice");
                Assert.True(h.RunUntil(() => h.Label(Nick + "nickName") != "", 10));
                string name = h.Label(Nick + "nickName");

                h.Tap(Nick + "confirm");
                Assert.True(h.RunUntil(() => h.Label("HomePage/nickname") == name, 10));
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
                h.Tap(Nick + "confirm");
                Assert.Equal("TipPage_100031", h.Label(Nick + "prompt"));
                foreach (string bad in new[] { "a_b", "9lives" })
                {
                    h.Type(Nick + "nickName", bad);
                    h.Tap(Nick + "confirm");
                    Assert.Equal("TipPage_100041", h.Label(Nick + "prompt"));
                }
                h.Type(Nick + "nickName", "abcdefghijklmnopqrstuvwxyz");
                Assert.True(h.RunUntil(() => h.Label(Nick + "nickName") == "abcdefghijklmnopqr", 2), "trimmed to 6*3 bytes");
                Assert.Equal("Tester", h.Label("HomePage/nickname"));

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
    }
}

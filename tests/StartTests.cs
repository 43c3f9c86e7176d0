/*
 * Drives the start scene and the hub through a Harness built fresh in each test's using block, so
 * whatever it sets up is disposed when the test ends. Each test taps, types and runs frames by
 * object path, then asserts on labels, active objects, PlayerPrefs and files under dataPath.
 * Several tests call Launch partway through to start again on the saved state, which is how
 * remembered login, auto-login and reset are checked. Every test ends by asserting that
 * EngineHost.Errors is empty, so an exception logged along the way fails it even when the visible
 * flow succeeded.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using View;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Launch, sign-in (account, register, guest, Facebook), reset, the fatal-error window, the hub's stats and the
    /// login checks, played with the hand on the start scene and the hub.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Prefix for every start-scene path; child names such as "markStart" or
        /// "loginPage/username" are joined to it by plain concatenation.
        /// </summary>
        const string StartPage = Harness.Page;

        [Fact]
        public void LaunchUpdatesResourcesThenShowsTapToStart()
        {
            using (Harness h = new Harness())
            {
                // The update page being inactive while the tap-to-start mark and the reset button
                // show is what marks the resource update as done.
                Assert.True(h.AtStart());
                Assert.True(h.Active(StartPage + "markStart"));
                Assert.False(h.Active(StartPage + "versionUpdatePage"));
                Assert.True(h.Active(StartPage + "resetButton"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void AccountLoginReachesHubAndIsRememberedForAutoLogin()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Login();
                Assert.True(h.AtHub());
                Assert.Equal("tester", PlayerPrefs.GetString("Username"));

                // PlayerPrefs survive the relaunch, so a tap on the start area signs in with the
                // saved account and never opens the login chooser. The nickname label then shows
                // the display name "Tester", not the username "tester".
                h.Launch();
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                Assert.False(h.Active(StartPage + "chooseLoginPage"));
                Assert.True(h.AtHub());
                Assert.Equal("Tester", h.Label("HomePage/nickname"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void RegisterNewAccountStartsTheTutorial()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Register("newcomer", "secret12");
                Assert.True(h.AtGuide()); // a new account starts with the tutorial
                // The nick_name is read from the game's data object rather than a label: a newly
                // registered account carries its username as its nickname.
                Assert.Equal("newcomer", Game.instance.dataObject.data.nick_name);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void GuestAccountIsShownThenLogsIn()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                h.Tap(StartPage + "chooseLoginPage/guestButton");
                // The guest account arrives asynchronously, so RunUntil waits, with a limit of 20,
                // until the username label is filled. That account is then expected both as the
                // nickname and as the saved Username.
                Assert.True(h.RunUntil(() => !string.IsNullOrEmpty(h.Label(StartPage + "visitorPage/guestUsername")), 20));
                string account = h.Label(StartPage + "visitorPage/guestUsername");
                Assert.NotEmpty(h.Label(StartPage + "visitorPage/guestPassword"));
                h.Tap(StartPage + "visitorPage/guestConfirmButton");
                Assert.True(h.AtGuide());
                Assert.Equal(account, Game.instance.dataObject.data.nick_name);
                Assert.Equal(account, PlayerPrefs.GetString("Username"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void FacebookSignInStartsTheTutorialAndResetSignsOut()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                // The Facebook route is used only when enableFaceBook is on, so asserting it first
                // tells a disabled button apart from a failed sign-in.
                Assert.True(Game.instance.enableFaceBook);
                h.Tap(StartPage + "startArea");
                h.Tap(StartPage + "chooseLoginPage/facebookButton");
                Assert.True(h.AtGuide());
                // The channel is stored as the enum's int under the key "chanel", as the game
                // spells it, and the saved token string must contain an access_token field.
                Assert.Equal((int)common.game_channel.FACEBOOK, PlayerPrefs.GetInt("chanel"));
                Assert.Contains("access_token", PlayerPrefs.GetString("token"));

                h.Launch();
                Assert.True(h.AtStart());
                // After a relaunch, reset must also log out of the Facebook SDK, not only clear
                // the local prefs.
                h.Tap(StartPage + "resetButton");
                Assert.False(Facebook.Unity.FB.IsLoggedIn);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void ResetClearsSavedLoginAndLocalData()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Login();
                Assert.True(h.AtHub());
                h.Launch();
                // The chat file is checked after the relaunch, which gives reset a local file that
                // is known to exist.
                string chat = Path.Combine(h.dataPath, "chatMessage.dat");
                Assert.True(File.Exists(chat));
                Assert.True(h.AtStart());

                h.Tap(StartPage + "resetButton");
                Assert.Equal("", PlayerPrefs.GetString("Username"));
                // Reading PlayerPrefs.json directly shows that the cleared username reached the
                // saved file, not only the prefs in memory.
                Assert.DoesNotContain("tester", File.ReadAllText(Path.Combine(h.dataPath, "PlayerPrefs.json")));
                Assert.False(File.Exists(chat));
                // With no saved login, tapping start must now open the login chooser; ten frames
                // run first so that it can appear.
                h.Tap(StartPage + "startArea");
                h.RunFrames(10);
                Assert.True(h.Active(StartPage + "chooseLoginPage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void FatalErrorWindowForcesFreshLogin()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Login();
                Assert.True(h.AtHub());
                // Keeps the Game from before the error. A destroyed UnityEngine.Object converts to
                // false, so the asserts below show that the close button destroyed this Game and
                // that a new one was built.
                Game old = Game.instance;

                PromptInfoPage.instance.ShowWindowPrompt("fatal");
                Assert.Equal("fatal", h.Label("Game/PromptInfoPage/windowPromptParent/promptLabel"));
                h.Tap("Game/PromptInfoPage/windowPromptParent/CloseButton");
                Assert.True(h.AtStart());
                Assert.False(old);
                Assert.True(Game.instance);
                // HomePage is gone, yet the saved login survives: the next tap on start goes
                // straight back to the hub.
                Assert.Null(EngineHost.Find("HomePage"));

                h.Tap(StartPage + "startArea");
                Assert.True(h.AtHub());
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void HubShowsPlayerStatsAndEachMenuButtonCentresItsSection()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Login();
                Assert.True(h.AtHub());
                Assert.Equal("Tester", h.Label("HomePage/nickname"));
                Assert.Equal("5000", h.Label("HomePage/gold"));
                Assert.Equal("200", h.Label("HomePage/diamond"));
                Assert.Equal("100", h.Label("HomePage/cup"));
                // The badge sprite must come from the Medal entry with key 1. The next line checks
                // that the icon name is not empty, so the comparison cannot pass merely because
                // both sides are empty.
                Assert.Equal(Game.instance.configObject.Medal[1].Icon, EngineHost.Find("HomePage/badgeIcon").GetComponent<UISprite>().spriteName);
                Assert.NotEmpty(Game.instance.configObject.Medal[1].Icon);

                HomePage home = HomePage.instance;
                // The taps go out of numeric order, so each one moves the centre from a different
                // section than a plain 0 to 4 sweep would, and the last tap lands in the middle of
                // the row.
                foreach (int i in new[] { 0, 1, 3, 4, 2 })
                {
                    h.Tap("HomePage/menuButtons/" + i);
                    h.RunFrames(10);
                    Assert.Equal(i.ToString(), home.centerObj.centeredObject.name);
                    // Exactly one section, the one with the tapped index, has its first child
                    // active in the hierarchy. For example, tapping 3 expects only menuInfoList[3]
                    // to show.
                    for (int j = 0; j < 5; j++)
                        Assert.Equal(i == j, home.menuInfoList[j].transform.GetChild(0).gameObject.activeInHierarchy);
                    // Only the pressed button's background is checked for button_bg2; the other
                    // buttons' sprites are not asserted.
                    Assert.Equal("button_bg2", home.menuButtonList[i].bg.spriteName);
                }
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void LoginChecksEmptyFieldAndPatternsAndWrongPassword()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                h.Tap(StartPage + "startArea");
                h.Tap(StartPage + "chooseLoginPage/registerButton");
                // Each tuple holds a username, a password and the expected error key: an empty
                // username, a username containing '$', then a password with a space. Each must be
                // refused on the page without the loading page ever showing.
                foreach (var c in new[] { ("", "tester123", "TipPage_100035"), ("te$ter", "tester123", "TipPage_100036"), ("tester", "pass word", "TipPage_100037") })
                {
                    // Both fields are retyped every round, so one case's text never carries into
                    // the next.
                    h.Type(StartPage + "loginPage/username", c.Item1);
                    h.Type(StartPage + "loginPage/password", c.Item2);
                    h.Tap(StartPage + "loginPage/login");
                    Assert.Equal(c.Item3, h.Label(StartPage + "loginPage/errorLabel"));
                    Assert.False(h.Active(StartPage + "loadingPage"));
                }

                // A well-formed but wrong password passes the page's checks, and its refusal
                // arrives later as a prompt, so the test waits for it. The password must not be
                // saved.
                h.Type(StartPage + "loginPage/username", "tester");
                h.Type(StartPage + "loginPage/password", "wrong123");
                h.Tap(StartPage + "loginPage/login");
                Assert.True(h.RunUntil(() => h.Prompts.Contains("TipPage_100043"), 20));
                Assert.False(h.Active(StartPage + "loadingPage"));
                Assert.Equal("", PlayerPrefs.GetString("Password"));
                Assert.Null(EngineHost.Find("HomePage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void RegisterChecksConfirmationAndTakenAccount()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.AtStart());
                // The third argument is the confirmation; a mismatch is reported on the register
                // page's own error label.
                h.Register("tester", "secret12", "secret13");
                Assert.Equal("TipPage_100038", h.Label(StartPage + "registerPage/registerErrorLabel"));

                // Correcting only the confirmation resubmits the username "tester", which the
                // login tests already sign in with. The answer is therefore a prompt, and no hub
                // opens.
                h.Type(StartPage + "registerPage/registerConfirmPassword", "secret12");
                h.Tap(StartPage + "registerPage/register");
                Assert.True(h.RunUntil(() => h.Prompts.Contains("TipPage_100021"), 20));
                Assert.False(h.Active(StartPage + "loadingPage"));
                Assert.Null(EngineHost.Find("HomePage"));
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}

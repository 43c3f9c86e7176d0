/*
 * Drives the game's scenes end to end through a Harness: each test opens one scene, taps or drags
 * its objects by hierarchy path, steps the game until a condition holds, and checks the resulting
 * objects, files, network pushes or log output. The config tool test builds an .xlsx workbook with
 * MiniExcel, points the tool at it through a JSON settings file and parses the produced file back
 * with ConfigData. The lobby test adds a second NetService as a rival client on the game's own
 * port. Each harness is disposed at the end of its test by its using block.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using common;
using config;
using MiniExcelLibs;
using net;
using Newtonsoft.Json;
using slg_message;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests
{
    public class ToolTests
    {
        // Every sheet the tool reads (row 0 descriptions, row 1 field names, then data): one hero with the given
        // skill and a level row, one skill, DefaultData's 41 rows read by number; the other sheets without rows.
        static string Workbook(string folder, string name, int heroSkill)
        {
            // ToDictionary boxes each sheet to object so the data sheets added below can be stored
            // in the same map.
            Dictionary<string, object> sheets = "CupDivision Equipment Halo AttackRadius Buff Material Chest Forge Shop Medal ShopPool Gold Diamond OutsideSkill Task RewardPool UnlockPool EloS EloK EloReward RankUnlock MessageList Mail Activity Product Tips API"
                .Split(' ').ToDictionary(s => s, s => (object)Sheet(new object[] { "Id" }));
            sheets["Heros"] = Sheet(new object[] { "Heroid", "Name", "Skill" }, new object[] { 100001, "Knight", heroSkill });
            sheets["HerosLevel"] = Sheet(new object[] { "HerosId", "Level", "Hp" }, new object[] { 100001, 1, 120 });
            sheets["Skill"] = Sheet(new object[] { "SkillId", "SkillName" }, new object[] { 1, "Slash" });
            // Range(2, 39) yields ids 2 through 40. The outer array is passed as Sheet's params
            // array itself, so its first element, the field-name row, sets the two columns.
            sheets["DefaultData"] = Sheet(new[] { new object[] { "Id", "PropName" } }.Concat(Enumerable.Range(2, 39).Select(i => new object[] { i, "Prop" + i })).ToArray());
            string path = Path.Combine(folder, name);
            // printHeader: false keeps the C0, C1 keys out of the file, so the description row is
            // each sheet's first row and the field names its second.
            MiniExcel.SaveAs(path, sheets, printHeader: false);
            return path;
        }

        /// <summary>
        /// Prepends the description row and maps each row to keys C0 to Cn-1, where n is the length
        /// of the first passed row; shorter rows, such as the one-cell description, are padded with
        /// null. Example: Sheet(["Id"]) gives {C0: "description"} and {C0: "Id"}.
        /// </summary>
        static List<Dictionary<string, object>> Sheet(params object[][] rows)
        {
            // every row has all the sheet's columns: the writer takes them from the first row
            return new[] { new object[] { "description" } }.Concat(rows)
                .Select(r => Enumerable.Range(0, rows[0].Length).ToDictionary(i => "C" + i, i => i < r.Length ? r[i] : null)).ToList();
        }

        [Fact]
        public void ConfigToolTurnsAWorkbookIntoTheConfigAndRefusesAHeroWithoutItsSkill()
        {
            using (Harness tool = new Harness("OutConfig"))
            {
                string output = Path.Combine(tool.dataPath, "config.json"), settings = Path.Combine(tool.dataPath, "ConfigToolConfig.json");
                // The settings file sits in the harness's data path and is rewritten before each
                // tap, naming the workbook to read and the file to write.
                File.WriteAllText(settings, JsonConvert.SerializeObject(new ConfigToolConfig { input = Workbook(tool.dataPath, "good.xlsx", 1), output = output }));
                tool.Tap("OutConfig/OutPut");

                // The written JSON is parsed back, so the checks below run on the parsed tables
                // rather than on raw text.
                ConfigData config = ConfigData.Create(File.ReadAllText(output));
                Assert.Equal(new[] { 100001 }, config.Heros.Keys);
                Assert.Equal("Knight", config.Heros[100001].Name);
                Assert.Equal("Slash", config.Skill[config.Heros[100001].Skill].SkillName);
                // HerosLevel rows are grouped under the hero id in GenedHerosLevel; the single
                // level row gives a single entry.
                Assert.Equal(120, Assert.Single(config.GenedHerosLevel[100001]).Hp);
                // DefaultData rows are keyed by their Id in BattleConfig: id 6 is the fifth data
                // row, named Prop6.
                Assert.Equal("Prop6", config.BattleConfig[6].PropName);
                // An empty sheet still yields a table, only without entries.
                Assert.Empty(config.Shop);

                // the hero names skill 2, which the Skill sheet lacks: refused with the tool's message, nothing written
                File.Delete(output);
                File.WriteAllText(settings, JsonConvert.SerializeObject(new ConfigToolConfig { input = Workbook(tool.dataPath, "broken.xlsx", 2), output = output }));
                tool.Tap("OutConfig/OutPut");
                // The refusal is recorded as an exception in EngineHost.Errors; GetBaseException
                // unwraps any wrappers down to the tool's own message.
                Assert.Equal("英雄技能id不存在 heroid=100001", EngineHost.Errors.Last().GetBaseException().Message);
                // The output was deleted before the second tap, so this shows the refused run
                // wrote nothing.
                Assert.False(File.Exists(output));
            }
        }

        // The seeded player signs in on the start page; the developer scene opens in Main's place.
        static void SignIn(Harness game)
        {
            // Checked first, so a scene that is not on its start page fails here rather than
            // inside Login.
            Assert.True(game.AtStart());
            game.Login();
        }

        [Fact]
        public void TestLobbyListsTheOnlinePlayerInvitesItAndAnAcceptedInviteStartsTheFight()
        {
            using (Harness lobby = new Harness("TestLobby"))
            {
                // the rival: a guest signed in on a connection of its own
                GameObject go = new GameObject("Rival");
                // DontDestroyOnLoad keeps the rival's connection alive across the scene loads that
                // follow.
                Object.DontDestroyOnLoad(go);
                NetService rival = go.AddComponent<NetService>();
                rival.ip = "127.0.0.1";
                // Same port as the game's own NetService, on the local host, so both clients reach
                // the same server.
                rival.port = Game.instance.netObject.port;
                player_info rivalInfo = null;
                invite_push invited = null;
                bool rivalFights = false;
                // Each request is sent from the previous one's callback. Guest register gives an
                // account and password; verify takes the password's MD5 and returns the player id;
                // login with that id fills rivalInfo, which ends the wait below.
                IEnumerator RivalSignIn()
                {
                    yield return rival.Connect();
                    // Handlers are registered before signing in, so no push sent once the rival is
                    // online is missed.
                    rival.Register<invite_push>("InvitePush", p => invited = (invite_push)p);
                    rival.Register<enter_battle_push>("EnterBattlePush", p => rivalFights = true);
                    rival.Request<guest_account_response>("Auth.GuestRegister", new guest_account_request { area = area_code.CN }, g =>
                        rival.Request<auth_response>("Auth.VerifyAccount", new auth_request { account = ((guest_account_response)g).account, pwd = View.MD5Code.code(((guest_account_response)g).pwd) }, a =>
                            rival.Request<login_response>("Game.Login", new login_request { player_id = ((auth_response)a).info.player_id }, l => rivalInfo = ((login_response)l).info)));
                }
                rival.StartCoroutine(RivalSignIn());
                Assert.True(lobby.RunUntil(() => rivalInfo != null, 30));

                // signed in, the player enters the lobby, which lists the rival; a tap on its row invites it
                SignIn(lobby);
                const string Row = "UIRoot/TestBattleRequest/uiTable/Info(Clone)/";
                // The row's label shows the uid in NGUI color markup inside square brackets, then
                // the nickname. The wait also covers the list arriving from the server.
                Assert.True(lobby.RunUntil(() => lobby.Label(Row + "info") == "[[66FA33]" + rivalInfo.uid + "[-]] " + rivalInfo.nick_name, 30));

                // a match cancelled in the lobby is cancelled on the server: no fight against the AI comes
                lobby.Tap("UIRoot/TestBattleRequest/match");
                lobby.Tap("UIRoot/TestBattleRequest/matchCancelButton");
                lobby.RunFrames(1000); // longer than the server's wait for a match
                Assert.Null(EngineHost.Find("Battle"));
                // Each row holds a button named by that player's uid.
                lobby.Tap(Row + "Panel/" + rivalInfo.uid);
                Assert.True(lobby.RunUntil(() => invited != null && lobby.Active("UIRoot/TestBattleRequest/promptLabel"), 30));
                // The invite pushed to the rival carries the seeded player's info, whose nickname
                // is Tester.
                Assert.Equal("Tester", invited.info.nick_name);
                Assert.Equal("请求挑战：" + rivalInfo.nick_name, lobby.Label("UIRoot/TestBattleRequest/promptLabel"));

                // the rival's invite opens the response; its buttons come once the text is typed; accepted, the fight starts
                rival.Request<invite_response>("Game.Invite", new invite_request { map_id = 1, player_uid = invited.info.uid }, r => { });
                Assert.True(lobby.RunUntil(() => lobby.Active("TestBattleResponse/trueButton"), 30));
                Assert.Equal(rivalInfo.nick_name + " 向你挑战!!!", lobby.Label("TestBattleResponse/requestInfo"));
                lobby.Tap("TestBattleResponse/trueButton");
                // Both sides must move on: the rival receives the battle push, and the player's
                // game switches to friend mode.
                Assert.True(lobby.RunUntil(() => rivalFights && Game.instance.GameMode == Game_Mode.GAME_MODEL_FRIEND, 30));
            }
        }

        [Fact]
        public void TestFindPathMarksThePathOnTheMapAndTestLineDrawsWhileTheUnitIsDragged()
        {
            using (Harness scene = new Harness("TestFindPath"))
            {
                // from (row 0, col 4) up to row 5, then left to col 2: start, straight pieces, the turn, the end
                string[] marked = EngineHost.Find("TestFindPath/Map10002/grids").GetComponentsInChildren<SpriteRenderer>()
                    .Where(r => r.sprite != null).Select(r => r.transform.parent.name + "=" + r.sprite.name).ToArray();
                // GetComponentsInChildren walks the hierarchy in order, so the expected list
                // follows the grids' order in the hierarchy, not the path's order. The sprite
                // names give each piece: markLine4 at the start, markLine2 on straight cells,
                // markLine3 at the turn (5,4), markLine1 at the end.
                Assert.Equal(new[] { "grid_0_4=markLine4", "grid_1_4=markLine2", "grid_2_4=markLine2", "grid_3_4=markLine2", "grid_4_4=markLine2",
                    "grid_5_2=markLine1", "grid_5_3=markLine2", "grid_5_4=markLine3" }, marked);

                GameObject unit = EngineHost.Find("TestFindPath/unit");
                Assert.True(UICamera.Press(unit));
                // The pointer moves to the screen point over grid_5_2, the path's end, while the
                // unit is still held.
                EventSystem.Move(Camera.main.WorldToScreenPoint(EngineHost.Find("TestFindPath/Map10002/grids/grid_5_2").transform.position));
                Assert.True(unit.GetComponent<LineRenderer>().enabled);
                // The touch marker is a scene root instantiated as a clone and looked up by its
                // clone name; Single fails if there is none or more than one.
                GameObject touch = EngineHost.Roots.Single(r => r.name == "Circle_Touch(Clone)");
                Assert.True(touch.activeSelf);
                // The exact world position is compared, so any change to the map's layout or to
                // the marker's offset breaks this check.
                Assert.Equal(new Vector3(-0.5f, 1.5f, -0.2f), touch.transform.position);
                UICamera.Release();
                // Release must hide both the line and the marker.
                Assert.False(unit.GetComponent<LineRenderer>().enabled);
                Assert.False(touch.activeSelf);
            }
        }

        [Fact]
        public void TestAnimationPlaysTheSkillAnimationTurnsTheCameraAndRunsTheTimers()
        {
            using (Harness scene = new Harness("TestAnimation"))
            {
                StringWriter log = new StringWriter();
                System.IO.TextWriter before = System.Console.Error;
                // Console.Error is swapped for a StringWriter so the strings the scene writes can
                // be read back. The finally block restores the original writer even when an
                // assertion throws.
                System.Console.SetError(log);
                try
                {
                    SignIn(scene);
                    Assert.True(scene.RunUntil(() => scene.Active("TestAnimation/Hero"), 30));
                    Animator animator = EngineHost.Find("TestAnimation/Hero").GetComponent<core.BattleHero>().animator;
                    // The attack flag must be set and then cleared again, each within a limit of
                    // 2.
                    Assert.True(scene.RunUntil(() => animator.GetBool("IsAttack"), 2));
                    Assert.True(scene.RunUntil(() => !animator.GetBool("IsAttack"), 2));
                    // The log is read again on each step. The second string is checked as soon as
                    // the first one appears.
                    Assert.True(scene.RunUntil(() => log.ToString().Contains("骚货~"), 3));
                    Assert.Contains("小明", log.ToString());
                    // A rotation other than identity shows the camera was turned.
                    Assert.NotEqual(Quaternion.identity, EngineHost.Find("TestAnimation/Main Camera").transform.rotation);
                }
                finally
                {
                    System.Console.SetError(before);
                }
            }
        }
    }
}

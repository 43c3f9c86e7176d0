/*
 * Exercises the hub's hero and forge pages on the seeded player: switching team tabs and swapping
 * heroes, upgrading, the conditions that turn upgrade and forge off, equipping and removing gear,
 * replacing a team skill, and forging from a blueprint. Tests tap UI object paths built from the
 * constants and run frames while pages animate. They then read labels, sprite names and whether a
 * button's BoxCollider is enabled. Most tests relaunch against the same server and check that the
 * reloaded player_info keeps the change. Some set up cases by writing straight to the client's
 * copy of the data.
 */
using System.Linq;
using UnityEngine;
using View;
using Xunit;

namespace Tests
{
    /// <summary>Heroes and forge, played with the hand on the seeded player, and their checks.</summary>
    public class HeroTests
    {
        /// <summary>
        /// The hero section is slot 1 of the hub's menu grid and the forge is slot 0, matching the
        /// numbers passed to Section.
        /// </summary>
        const string Hero = "HomePage/menuInfoScrollView/menuInfosGrid/1/HeroPage/";
        /// <summary>
        /// Team cards sit under the team table. Spare and locked hero cards sit in their own
        /// tables, named by the card object's name.
        /// </summary>
        const string Team = Hero + "itemPanel/battleInfoTable/teamHeroCardsTable/";
        const string Unlock = Hero + "itemPanel/battleInfoTable/unlockHeroCardsTable/";
        const string Lock = Hero + "itemPanel/battleInfoTable/lockHeroCardsTable/";
        const string Details = "Game/UIPool/HeroDetailsPage/";
        const string Warehouse = "Game/UIPool/WarehousePage/";
        const string Skills = "Game/UIPool/OutsideSkillPage/";
        const string Forge = "HomePage/menuInfoScrollView/menuInfosGrid/0/ForgePage/";
        const string Blueprints = Forge + "itemPanel/itemTable/";
        const string ForgeDetails = "Game/UIPool/ForgeDetailsPage/";

        /// <summary>
        /// The client's live player data. Tests read it for checks and write Coin and equipments
        /// here to set up a case. Those writes never reach the server.
        /// </summary>
        static common.player_info Data { get { return Game.instance.dataObject.data; } }

        /// <summary>
        /// Unlike BattleTests.LoginToHub, this runs no frames afterwards. Section supplies the wait
        /// before cards are tapped.
        /// </summary>
        static void EnterHub(Harness h)
        {
            Assert.True(h.AtStart());
            h.Login();
            Assert.True(h.AtHub());
        }

        // a relaunch of the app against the same server, logging in with the saved account
        static void Relaunch(Harness h)
        {
            h.Launch();
            Assert.True(h.AtStart());
            h.Tap(Harness.Page + "startArea");
            Assert.True(h.AtHub());
        }

        // a section and its cards pop in over a second
        static void Section(Harness h, int no)
        {
            // `no` indexes the hub's menu buttons: 0 opens the forge, 1 the heroes.
            h.Tap("HomePage/menuButtons/" + no);
            h.RunFrames(30);
        }

        static void OpenPage(Harness h, string button)
        {
            h.Tap(button);
            h.RunFrames(5);
        }

        // a page hides over a few frames before another can open
        static void Close(Harness h, string button)
        {
            // The page is the button path's first three segments:
            // "Game/UIPool/HeroDetailsPage/closeButton" gives "Game/UIPool/HeroDetailsPage". The
            // test fails if that page is still active after the bound of 2.
            string page = string.Join("/", button.Split('/').Take(3));
            h.Tap(button);
            Assert.True(h.RunUntil(() => !h.Active(page), 2));
        }

        /// <summary>
        /// Taps the card first, then the infoButton under its operation node, which opens the hero
        /// details page.
        /// </summary>
        static void OpenDetails(Harness h, string card)
        {
            h.Tap(card);
            OpenPage(h, card + "/operation/infoButton");
        }

        static string Sprite(string path) { return EngineHost.Find(path).GetComponent<UISprite>().spriteName; }

        /// <summary>
        /// An enabled collider is how these tests tell that a button takes taps. Several disabled
        /// buttons stay visible.
        /// </summary>
        static bool Collider(string path) { return EngineHost.Find(path).GetComponent<BoxCollider>().enabled; }

        [Fact]
        public void TeamTabShowsThatTeamAndReplaceSwapsTwoHeroes()
        {
            using (Harness h = new Harness())
            {
                EnterHub(h);
                Section(h, 1);
                // Team 0 is active at first. Tab 1 shows the other team, whose fifth card changes
                // from hero_5 to hero_7.
                Assert.Equal("hero_5", Sprite(Team + "4/icon"));
                h.Tap(Hero + "tabs/1");
                Assert.True(h.RunUntil(() => Sprite(Team + "4/icon") == "hero_7", 20));
                h.RunFrames(30);
                Assert.True(h.Active(Unlock + "0000100005"));

                // A locked hero only prompts its cup requirement.
                h.Tap(Lock + "1000100006");
                Assert.Contains("Reach 200 cups to unlock", h.Prompts);

                // Replace mode turns the tab colliders off. Tapping the slide area leaves the mode
                // and turns them back on.
                h.Tap(Unlock + "0000100005");
                h.Tap(Unlock + "0000100005/operation/replaceButton");
                Assert.True(HeroPage.instance.IsReplaceHero);
                Assert.False(Collider(Hero + "tabs/0"));
                h.Tap(Hero + "slideArea");
                Assert.False(HeroPage.instance.IsReplaceHero);
                Assert.True(Collider(Hero + "tabs/0"));

                h.Tap(Unlock + "0000100005");
                h.Tap(Unlock + "0000100005/operation/replaceButton");
                // Choosing team card 1 swaps the two heroes: the slot now shows hero_5, and the
                // spare card shows hero_2.
                h.Tap(Team + "1");
                Assert.True(h.RunUntil(() => Sprite(Team + "1/icon") == "hero_5", 20));
                Assert.Equal("hero_2", Sprite(Unlock + "0000100005/icon"));

                // After a relaunch, tab 1 is still the active team. Only its list changed, with
                // hero 5 in place of hero 2; team 0 keeps 1 to 5.
                Relaunch(h);
                Assert.Equal(1, Data.active_team);
                Assert.Equal(new long[] { 1, 5, 3, 4, 6 }, Data.select_teams[1].select_heros);
                Assert.Equal(new long[] { 1, 2, 3, 4, 5 }, Data.select_teams[0].select_heros);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void UpgradeRaisesLevelAndSpendsCoinsAndPieces()
        {
            using (Harness h = new Harness())
            {
                EnterHub(h);
                Section(h, 1);
                OpenDetails(h, Team + "0");
                // Hero 1's upgrade costs 100 coins and adds 5 attack.
                Assert.Equal("Hero 1", h.Label(Details + "heroName"));
                Assert.Equal("100", h.Label(Details + "levelButton/levelGoldLabel"));
                Assert.Equal("+5", h.Label(Details + "addAttackLabel"));

                h.Tap(Details + "levelButton");
                // Waits for the success prompt. The upgrade gives level 2 and 130 hp, the team
                // card's level follows, and gold goes from 5000 to 4900.
                Assert.True(h.RunUntil(() => h.Prompts.Contains("TipPage_100011"), 20));
                Assert.Equal("2", h.Label(Details + "levelLabel"));
                Assert.Equal("130", h.Label(Details + "hpLabel"));
                Assert.Equal("2", h.Label(Team + "0/levelLabel"));
                Assert.Equal("4900", h.Label("HomePage/gold"));
                Assert.Equal(5, Data.heros.Find(x => x.UID == 1).Piece);
                Assert.True(h.RunUntil(() => !h.Active("Game/UIPool/LoadingPage"), 2));

                // Clothing is not available; it only shows a tip prompt.
                h.Tap(Details + "clothingButton");
                Assert.Contains("TipPage_100022", h.Prompts);

                // Level, pieces and coins all come back from the server after the relaunch.
                Relaunch(h);
                Assert.Equal(2, Data.heros.Find(x => x.UID == 1).Level);
                Assert.Equal(5, Data.heros.Find(x => x.UID == 1).Piece);
                Assert.Equal(4900, Data.Coin);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void UpgradeAndForgeAreOffWithTooFewPiecesMaterialOrCoinsAndUpgradeAtMaxOrForHeroNotOwned()
        {
            using (Harness h = new Harness())
            {
                EnterHub(h);
                Section(h, 1);
                // Team card 1 shows a price of 100 but can't be upgraded. Team card 2 shows MAX at
                // its top level. Both get the grey background and no collider.
                foreach (var c in new[] { (Team + "1", "100"), (Team + "2", "MAX") })
                {
                    OpenDetails(h, c.Item1);
                    Assert.Equal(c.Item2, h.Label(Details + "levelButton/levelGoldLabel"));
                    Assert.False(Collider(Details + "levelButton"));
                    Assert.Equal("button_bg9", Sprite(Details + "levelButton/levelBG"));
                    Close(h, Details + "closeButton");
                }
                // For a hero the player doesn't own, the upgrade button is hidden and equipment
                // can't be opened.
                OpenDetails(h, Lock + "0000100008");
                Assert.Equal("Hero 8", h.Label(Details + "heroName"));
                Assert.False(h.Active(Details + "levelButton"));
                Assert.False(Collider(Details + "equipmentButton"));
                Close(h, Details + "closeButton");

                // With Data.Coin set directly, hero 1's 100-coin upgrade is on at 150 coins and
                // off at 50.
                Data.Coin = 150;
                OpenDetails(h, Team + "0");
                Assert.True(Collider(Details + "levelButton"));
                Close(h, Details + "closeButton");
                Data.Coin = 50;
                OpenDetails(h, Team + "0");
                Assert.False(Collider(Details + "levelButton"));
                Close(h, Details + "closeButton");

                // At 300 coins the forge shows this blueprint's material and gold in red and turns
                // synthesis off.
                Data.Coin = 300;
                Section(h, 0);
                OpenPage(h, Blueprints + "0000200004");
                Assert.Equal(Color.red, EngineHost.Find(ForgeDetails + "unlockParent/unlockMaterial").GetComponent<UILabel>().color);
                Assert.Equal(Color.red, EngineHost.Find(ForgeDetails + "unlockParent/unlockGold").GetComponent<UILabel>().color);
                Assert.False(Collider(ForgeDetails + "unlockParent/synthesisButton"));
                Assert.Equal("button_bg9", Sprite(ForgeDetails + "unlockParent/synthesisButton/synthesisButtonBG"));
                Close(h, ForgeDetails + "blockArea");

                // The Sword costs 200 coins (ForgeFromBlueprint sees 5000 fall to 4800). So 300
                // coins allow forging, but at 100 only the gold turns red while the material stays
                // white.
                OpenPage(h, Blueprints + "0000200001");
                Assert.True(Collider(ForgeDetails + "unlockParent/synthesisButton"));
                Close(h, ForgeDetails + "blockArea");
                Data.Coin = 100;
                OpenPage(h, Blueprints + "0000200001");
                Assert.Equal(Color.white, EngineHost.Find(ForgeDetails + "unlockParent/unlockMaterial").GetComponent<UILabel>().color);
                Assert.Equal(Color.red, EngineHost.Find(ForgeDetails + "unlockParent/unlockGold").GetComponent<UILabel>().color);
                Assert.False(Collider(ForgeDetails + "unlockParent/synthesisButton"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void EquipThenRemoveFromTheWarehouseAndNoneOwnedShowsTip()
        {
            using (Harness h = new Harness())
            {
                EnterHub(h);
                Section(h, 0);
                h.Tap(Forge + "protectTab");
                // The card object is kept. The same BlueprintCard later shows Use after the shield
                // is equipped from another section.
                BlueprintCard shield = EngineHost.Find(Blueprints + "0000200002").GetComponent<BlueprintCard>();
                Assert.Equal(common.EquipmentState.Have, shield.State);
                Section(h, 1);
                OpenDetails(h, Team + "0");
                OpenPage(h, Details + "equipmentButton");
                // The warehouse lists the owned Shield with use but no remove button, since no
                // hero wears it.
                Assert.Equal("Shield", h.Label(Warehouse + "nameLabel"));
                Assert.False(h.Active(Warehouse + "disboardButton"));
                h.Tap(Warehouse + "useButton");
                Assert.True(h.RunUntil(() => !h.Active("Game/UIPool/WarehousePage"), 20));
                // Using it closes the warehouse, sets hero 1's equipment to 200002 and shows its
                // icon on the details page.
                Assert.Equal(200002, Data.heros.Find(x => x.UID == 1).Equipment);
                Assert.Equal("equip_2", Sprite(Details + "equipmentButton/icon"));
                Assert.Equal(common.EquipmentState.Use, shield.State);

                Relaunch(h);
                Assert.Equal(200002, Data.heros.Find(x => x.UID == 1).Equipment);
                Section(h, 1);
                OpenDetails(h, Team + "0");
                OpenPage(h, Details + "equipmentButton");
                // After the relaunch the warehouse shows hero 1 as the wearer and offers remove
                // instead of use.
                Assert.Equal("Hero 1", h.Label(Warehouse + "heroParent/heroNameLabel"));
                Assert.False(h.Active(Warehouse + "useButton"));
                h.Tap(Warehouse + "disboardButton");
                Assert.True(h.RunUntil(() => !h.Active("Game/UIPool/WarehousePage"), 20));
                // Removing leaves the hero with equipment 0. The player's only equipment entry
                // shows equipnum 0.
                Assert.Equal(0, Data.heros.Find(x => x.UID == 1).Equipment);
                Assert.Equal(0, Data.equipments.Single().equipnum);

                // Only the client's list is emptied, so the "none owned" check reads local data. A
                // tip shows, and the warehouse stays closed.
                Data.equipments.Clear();
                h.Tap(Details + "equipmentButton");
                Assert.Contains("TipPage_100015", h.Prompts);
                Assert.False(h.Active("Game/UIPool/WarehousePage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void ReplaceTeamSkillOnlyWithOneNotInTheTeam()
        {
            using (Harness h = new Harness())
            {
                EnterHub(h);
                Section(h, 1);
                OpenPage(h, Hero + "skillSlots/1");
                // The page opens on the slot's current skill, with no replace button until another
                // skill is chosen.
                Assert.Equal("Team Skill 2", h.Label(Skills + "selectSkillName"));
                Assert.False(h.Active(Skills + "replaceButton"));

                string list = Skills + "itemPanel/outsideSkillTable/";
                // A locked skill only prompts its cup requirement. Choosing skill 0 still offers
                // no replace.
                h.Tap(list + "0000000003");
                Assert.Contains("Reach 200 cups to unlock", h.Prompts);
                Assert.False(h.Active(Skills + "replaceButton"));
                h.Tap(list + "0000000000");
                Assert.False(h.Active(Skills + "replaceButton"));
                // A skill not in the team offers replace. Replacing updates the slot's title and
                // closes the page.
                h.Tap(list + "0000000002");
                Assert.Equal("Team Skill 4", h.Label(Skills + "selectSkillName"));
                h.Tap(Skills + "replaceButton");
                Assert.True(h.RunUntil(() => h.Label(Hero + "skillSlots/1/title") == "Team Skill 4", 20));
                Assert.True(h.RunUntil(() => !h.Active("Game/UIPool/OutsideSkillPage"), 2));

                Relaunch(h);
                // The saved team keeps slot 0's skill and takes the new one in slot 1.
                Assert.Equal(new[] { 100001, 100004 }, Data.select_teams[0].select_skills);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void ForgeFromBlueprintSpendsMaterialAndCoinsAndOwnsTheItem()
        {
            using (Harness h = new Harness())
            {
                EnterHub(h);
                // Sets the client's new-item flag for blueprint 200001, so its card shows the
                // prompt icon.
                Game.instance.promptManager.SetPrompt(PromptManager.DataType.BLUEPRINT, 200001);
                Section(h, 0);
                Assert.True(h.Active(Blueprints + "0000200001/promptIcon"));
                // The material button only shows a tip prompt.
                h.Tap(Forge + "materialButton");
                Assert.Contains("TipPage_100034", h.Prompts);

                // Opening the blueprint clears both the icon and the flag in the prompt manager.
                OpenPage(h, Blueprints + "0000200001");
                Assert.Equal("Sword", h.Label(ForgeDetails + "unlockParent/unlockName"));
                Assert.False(h.Active(Blueprints + "0000200001/promptIcon"));
                Assert.False(Game.instance.promptManager.GetPrompt(PromptManager.DataType.BLUEPRINT, 200001));
                h.Tap(ForgeDetails + "unlockParent/synthesisButton");
                // After the success prompt, material shows 5 and gold falls from 5000 to 4800 (a
                // 200-coin cost). The card switches to its owned view.
                Assert.True(h.RunUntil(() => h.Prompts.Contains("TipPage_100012"), 20));
                Assert.Equal("5", h.Label(Forge + "materialNumber"));
                Assert.Equal("4800", h.Label("HomePage/gold"));
                Assert.Equal("Sword", h.Label(Blueprints + "0000200001/haveParent/haveName"));
                Assert.True(h.RunUntil(() => !h.Active("Game/UIPool/ForgeDetailsPage"), 2));

                // Ownership, material and coins all come back from the server after the relaunch.
                Relaunch(h);
                Assert.Contains(Data.equipments, e => e.ID == 200001);
                Assert.Equal(5, Data.material.amount);
                Assert.Equal(4800, Data.Coin);
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}

/*
 * Drives the shop, chests, paid packs, daily tasks, mail, the ladder and copying another player's
 * team through the hub, asserting on labels, the player's data and the prompt manager's red dots.
 * LoginToHub also waits until the MainPage task button has started, and Shown waits for a page and
 * then two more frames, because buttons are wired in Start and a tap before that does nothing.
 * Prompted polls h.Prompts for a text, and RedDot asks the prompt manager whether a data type has
 * a dot. Some facts set up their conditions by writing to the player's data, to a static store
 * flag, or to a private timer field through reflection.
 */
using System.Linq;
using System.Reflection;
using core.service;
using UnityEngine;
using View;
using Xunit;

namespace Tests
{
    /// <summary>Shop, chests and diamonds, daily tasks and the forced re-login, mail, the ladder, copy team.</summary>
    public class ShopTests
    {
        /// <summary>
        /// Shop and Main are paths under the hub's scrolling menu grid, while the rest are pooled
        /// pages under Pool.
        /// </summary>
        const string Pool = "Game/UIPool/";
        const string Shop = "HomePage/menuInfoScrollView/menuInfosGrid/3/ShopPage/shopInfoPanel/";
        const string Main = "HomePage/menuInfoScrollView/menuInfosGrid/2/MainPage/";
        const string Items = Pool + "TaskPage/Items/";
        const string Ladder = Pool + "HighLadderPage/";
        const string Info = Pool + "PlayerInfoPage/";

        /// <summary>
        /// Data reads the live player data on each access, so writes made through it here are seen
        /// by the game at once.
        /// </summary>
        static common.player_info Data { get { return Game.instance.dataObject.data; } }

        static void LoginToHub(Harness h)
        {
            Assert.True(h.AtStart());
            h.Login();
            Assert.True(h.AtHub());
            // Waiting for the task button ensures MainPage's buttons have started before any fact
            // taps them.
            Assert.True(Shown(h, Main + "taskButton"));
        }

        static void OpenShop(Harness h)
        {
            h.Tap("HomePage/menuButtons/3");
            // Two frames after opening the shop let its shelf buttons run Start, the same reason
            // Shown waits.
            h.RunFrames(2);
        }

        /// <summary>The page's object is out and has started (its buttons are wired in Start).</summary>
        static bool Shown(Harness h, string path)
        {
            // The two extra frames run even when the wait failed, and the result of the wait is
            // what is returned.
            bool shown = h.RunUntil(() => h.Active(path), 10);
            h.RunFrames(2);
            return shown;
        }

        static bool Prompted(Harness h, string text)
        {
            return h.RunUntil(() => h.Prompts.Contains(text), 10);
        }

        static bool RedDot(PromptManager.DataType type)
        {
            return Game.instance.promptManager.GetPrompt(type);
        }

        [Fact]
        public void ShelfItemIsBoughtAtItsScaledPriceAndTheTimerRefreshesTheShelves()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                OpenShop(h);
                h.Tap(Shop + "dynamic/1");
                Assert.True(Shown(h, Pool + "ShopItemDetailsPage"));
                // The shelf item first costs 100 gold, so buying it takes gold from 5000 to 4900,
                // and the same slot's price then reads 200.
                Assert.Equal("100", h.Label(Pool + "ShopItemDetailsPage/heroParent/heroBuyButton/heroPriceLabel"));
                h.Tap(Pool + "ShopItemDetailsPage/heroParent/heroBuyButton");
                Assert.True(Prompted(h, "Got Hero 6 x1"));
                Assert.Equal("4900", h.Label("HomePage/gold"));
                Assert.Equal("200", h.Label(Shop + "dynamic/1/priceLabel"));
                // Buying the hero gives one piece of hero 100006.
                Assert.Equal(1, Data.heros.Single(x => x.ID == 100006).Piece);

                // the countdown reaches 0: Game.RefreshShop gives the shelves other ShopPool items
                typeof(DataServiceObject).GetField("shopRefreshTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Game.instance.dataObject, 1L);
                // The private shopRefreshTime is set to 1 through reflection; the boxed value has
                // to be a long to fit the field, and the countdown then refills the shelf, which
                // now shows "Hero 1" at 100.
                Assert.True(h.RunUntil(() => h.Label(Shop + "dynamic/1/itemName") == "Hero 1", 10));
                Assert.Equal("100", h.Label(Shop + "dynamic/1/priceLabel"));
                // The refill also replaces what the data holds for shop_id 3, and the SHOP red dot
                // is raised.
                Assert.Equal(200001, Data.shopItems.Single(x => x.shop_id == 3).goods_id);
                Assert.True(RedDot(PromptManager.DataType.SHOP));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void ChestRevealsItsRewardsGoldPackAddsCoinsAndADiscountRedrawsThePrice()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                OpenShop(h);
                h.Tap(Shop + "box/1");
                Assert.True(Shown(h, Pool + "ShopOtherDetailsPage"));
                // The chest lists a fixed reward of 100 and a random reward shown as the range
                // "5~10".
                Assert.Equal("100", h.Label(Pool + "ShopOtherDetailsPage/boxParent/itemPanel/itemTable/fixedItemBG/1/numberLabel"));
                Assert.Equal("5~10", h.Label(Pool + "ShopOtherDetailsPage/boxParent/itemPanel/itemTable/randomItemBG/1/numberLabel"));
                h.Tap(Pool + "ShopOtherDetailsPage/boxParent/boxBuy");
                Assert.True(Shown(h, Pool + "OpenChestPage/chestButton"));
                h.Tap(Pool + "OpenChestPage/chestButton");
                Assert.True(h.RunUntil(() => h.Label(Pool + "OpenChestPage/itemPanel/itemTable/1/item/card/numberLabel") == "100", 10));
                Assert.True(h.RunUntil(() => h.Label(Pool + "OpenChestPage/itemPanel/itemTable/2/item/card/numberLabel") == "5", 10));
                // Opening the chest adds its 100 gold to 5000 and draws 5 of the random item, so
                // material goes from the seed's 15 to 20; diamonds now read 150.
                Assert.Equal("5100", h.Label("HomePage/gold"));
                Assert.Equal("150", h.Label("HomePage/diamond"));
                Assert.Equal(15 + 5, Data.material.amount);
                h.Tap(Pool + "OpenChestPage/blockArea");

                h.Tap(Shop + "gold/1");
                h.Tap(Pool + "ShopOtherDetailsPage/goldParent/goldBuy");
                // The gold pack adds 1000 gold, 5100 to 6100, and costs 20 diamonds, 150 to 130.
                Assert.True(Prompted(h, "Got 1000 gold"));
                Assert.Equal("6100", h.Label("HomePage/gold"));
                Assert.Equal("130", h.Label("HomePage/diamond"));

                // A discount push for chest 11 at 30 closes the open details page, redraws the box
                // price with "30" and raises the SHOP red dot.
                h.Operate("UpdateDiscountPush 11 30");
                Assert.True(h.RunUntil(() => !h.Active(Pool + "ShopOtherDetailsPage"), 10));
                Assert.Contains("30", h.Label(Shop + "box/1/priceLabel"));
                Assert.True(RedDot(PromptManager.DataType.SHOP));

                // a chest page closed mid-reveal still opens the next chest
                h.Tap(Shop + "box/1");
                // Closing the chest page right after tapping the chest, before the reveal ends,
                // must still let the next chest open and show its first item.
                h.Tap(Pool + "ShopOtherDetailsPage/boxParent/boxBuy");
                Assert.True(Shown(h, Pool + "OpenChestPage/chestButton"));
                h.Tap(Pool + "OpenChestPage/chestButton");
                h.Tap(Pool + "OpenChestPage/blockArea");
                Assert.True(h.RunUntil(() => !h.Active(Pool + "OpenChestPage"), 10));
                h.Tap(Shop + "box/1");
                h.Tap(Pool + "ShopOtherDetailsPage/boxParent/boxBuy");
                Assert.True(Shown(h, Pool + "OpenChestPage/chestButton"));
                h.Tap(Pool + "OpenChestPage/chestButton");
                Assert.True(h.RunUntil(() => h.Active(Pool + "OpenChestPage/itemPanel/itemTable/1"), 10));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void PurchaseChecks_UnaffordableButtonsOffStoreUnpaidUnknownProductRefusedPaidCredited()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                OpenShop(h);
                // Coin and Diamond are set directly below the 100-gold hero price and the chest
                // price, so both buy buttons become unaffordable.
                Data.Coin = 99;
                Data.Diamond = 10;
                h.Tap(Shop + "dynamic/1");
                Assert.True(Shown(h, Pool + "ShopItemDetailsPage"));
                // "button_bg9" is the sprite the hero buy button gets when the player cannot
                // afford it; the tap is then refused as well.
                Assert.Equal("button_bg9", EngineHost.Find(Pool + "ShopItemDetailsPage/heroParent/heroBuyButton/heroBuyBG").GetComponent<UISprite>().spriteName);
                Assert.False(UICamera.Tap(EngineHost.Find(Pool + "ShopItemDetailsPage/heroParent/heroBuyButton")), "an unaffordable hero can be bought");
                h.Tap(Pool + "ShopItemDetailsPage/blockArea");
                Assert.True(h.RunUntil(() => !h.Active(Pool + "ShopItemDetailsPage"), 10));
                h.Tap(Shop + "box/1");
                Assert.True(Shown(h, Pool + "ShopOtherDetailsPage"));
                Assert.False(UICamera.Tap(EngineHost.Find(Pool + "ShopOtherDetailsPage/boxParent/boxBuy")), "an unaffordable chest can be bought");
                h.Tap(Pool + "ShopOtherDetailsPage/blockArea");
                Assert.True(h.RunUntil(() => !h.Active(Pool + "ShopOtherDetailsPage"), 10));

                // a Diamond pack with no Product row never reaches the store
                h.Tap(Shop + "diamond/2");
                // Prompted times out, because a diamond pack with no Product row never reaches the
                // store and prints nothing.
                Assert.False(Prompted(h, "purchase failed."));
                h.Tap(Shop + "diamond/1");
                // With Store.AppStore.Paid false, the purchase fails with "purchase failed." and
                // Diamond stays at 10.
                Assert.True(Prompted(h, "purchase failed."));
                Assert.Equal(10, Data.Diamond);

                // The finally block resets the static Paid flag, so a failed assertion here cannot
                // leave later facts buying for free.
                try
                {
                    Store.AppStore.Paid = true;
                    h.Tap(Shop + "diamond/1");
                    // A paid purchase of diamond/1 credits 250 diamonds, taking the label from 10
                    // to 260.
                    Assert.True(h.RunUntil(() => h.Label("HomePage/diamond") == "260", 10));
                }
                finally
                {
                    Store.AppStore.Paid = false;
                }
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void TasksShowProgressReplaceCompleteAndRefresh()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "taskButton");
                Assert.True(Shown(h, Pool + "TaskPage"));
                // Task 1 shows its progress as "1 / 3" and a diamond reward icon, while task 0 has
                // no replace button.
                Assert.Equal("1 / 3", h.Label(Items + "1/taskParent/taskProgess"));
                Assert.Equal("type_diamond", EngineHost.Find(Items + "1/taskParent/rewardIcon").GetComponent<UISprite>().spriteName);
                Assert.False(h.Active(Items + "0/taskParent/updateButton"));

                // Replacing task 1 draws "Task 3" in its place and removes that row's replace
                // button.
                h.Tap(Items + "1/taskParent/updateButton");
                Assert.True(h.RunUntil(() => h.Label(Items + "1/taskParent/taskName") == "Task 3", 10));
                Assert.False(h.Active(Items + "1/taskParent/updateButton"));

                // TaskUpdatePush sets task 0's progress to 1, which the row shows as "1 / 1".
                h.Operate("TaskUpdatePush 0 1");
                Assert.True(h.RunUntil(() => h.Label(Items + "0/taskParent/taskProgess") == "1 / 1", 10));
                h.Operate("TaskFinshedPush 0");
                Assert.True(h.RunUntil(() => h.Label(Pool + "TaskRewardPage/rewardParent/1/item/card/numberLabel") == "100", 10));
                // Finishing task 0 opens the reward page with 100 gold and takes Coin from 5000 to
                // 5100; the row gets its completed icon.
                Assert.Equal(5100, Data.Coin);
                Assert.True(h.Active(Items + "0/completedIcon"));
                // Finishing task 2 only adds the prompt "TipPage_100027".
                h.Operate("TaskFinshedPush 2");
                Assert.True(Prompted(h, "TipPage_100027"));

                // Closing the task page clears the TASK red dot; the refresh request called next
                // brings it back with two tasks.
                h.Tap(Pool + "TaskPage/closeButton");
                Assert.False(RedDot(PromptManager.DataType.TASK));
                // the refresh timer's request (TaskStamp is a day away)
                Game.instance.dataObject.RefreshTaskRequest();
                Assert.True(h.RunUntil(() => RedDot(PromptManager.DataType.TASK), 10));
                Assert.Equal(2, Data.tasks.Count);
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void TaskRewardOfTwoItemsOpensTheFatalWindowWhichLogsInAgain()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                // TaskFinshedPush 3 gives a reward of two items, which opens the fatal prompt
                // window instead of the reward page.
                h.Operate("TaskFinshedPush 3");
                Assert.True(h.RunUntil(() => h.Active("Game/PromptInfoPage/windowPromptParent"), 10));
                // The window's text includes "RewardLength\t2", tab-separated as written.
                Assert.Contains("RewardLength\t2", h.Label("Game/PromptInfoPage/windowPromptParent/promptLabel"));
                // Closing the window returns to the start screen, and the start area then logs in
                // to the hub again.
                h.Tap("Game/PromptInfoPage/windowPromptParent/CloseButton");
                Assert.True(h.AtStart());
                h.Tap(Harness.Page + "startArea");
                Assert.True(h.AtHub());
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void MailNoticeShowsItsPictureAChestMailIsClaimedAndClosingReadsAll()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                // The seed holds unread mail, so the MAIL red dot is up right after login.
                Assert.True(RedDot(PromptManager.DataType.MAIL));
                h.Tap(Main + "mailboxButton");
                Assert.True(Shown(h, Pool + "MailPage"));
                string table = Pool + "MailPage/itemPanel/itemTable/";
                Assert.True(h.RunUntil(() => h.Label(table + "0000000202/title") == "Welcome", 10));
                Assert.Equal("Server notice", h.Label(table + "0000000201/title"));
                // The notice mail's content shows its picture through a UITexture whose
                // mainTexture must be set.
                Assert.NotNull(EngineHost.Find(table + "0000000201/content").GetComponent<UITexture>().mainTexture);

                // Claiming mail 202 opens the chest page with the "chest_2_open" icon and adds
                // diamonds up to 210.
                Assert.True(Shown(h, table + "0000000202/receive"));
                h.Tap(table + "0000000202/receive");
                Assert.True(Shown(h, Pool + "OpenChestPage/chestButton"));
                Assert.Equal("chest_2_open", EngineHost.Find(Pool + "OpenChestPage/boxIcon").GetComponent<UISprite>().spriteName);
                Assert.Equal("210", h.Label("HomePage/diamond"));
                // The claimed mail is already gone from Data.mails while the chest page is still
                // open; its row hides only after the page closes.
                Assert.DoesNotContain(Data.mails, m => m.uid == 202);
                h.Tap(Pool + "OpenChestPage/blockArea");
                Assert.True(h.RunUntil(() => !h.Active(table + "0000000202"), 10));

                // Closing the mail page marks every mail as read, so the MAIL dot goes.
                h.Tap(Pool + "MailPage/closeButton");
                Assert.True(h.RunUntil(() => !RedDot(PromptManager.DataType.MAIL), 10));
                Assert.All(Data.mails, m => Assert.True(m.read));
                // A new mail push raises the MAIL dot again and shows MainPage's mail icon.
                h.Operate("AddMailPush 1");
                Assert.True(h.RunUntil(() => RedDot(PromptManager.DataType.MAIL), 10));
                Assert.True(h.Active(Main + "mailPromptIcon"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void LadderListsTheRanksWithOwnRowRewardsRulesAndNewSeason()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "highLadderButton");
                Assert.True(Shown(h, Ladder + "itemPanel/uiWrapContent"));
                // The player's row is at index 11 of the wrapped list, which is rank NO.12
                // counting from 1; row 0 is "Copycat".
                Assert.True(h.RunUntil(() => h.Label(Ladder + "itemPanel/uiWrapContent/11/nickname") == "Tester", 10));
                Assert.Equal("Copycat", h.Label(Ladder + "itemPanel/uiWrapContent/0/nickname"));
                Assert.Equal("NO.12", h.Label(Ladder + "personalRanking/myRank/noLabel"));
                Assert.Equal("Season 1", h.Label(Ladder + "personalRanking/localParent/localCompetitionLabel"));
                // The season's remaining time is drawn as days plus hh:mm:ss.
                Assert.Equal("Ends in 7d 00:00:00", h.Label(Ladder + "personalRanking/residualTime"));

                h.Tap(Ladder + "personalRanking/rewardButton");
                // The reward page is active right after the tap, before Shown waits for it to
                // start, and the same holds for the rule page.
                Assert.True(h.Active(Pool + "CompetitionRewardPage/rewards/2"));
                Assert.True(Shown(h, Pool + "CompetitionRewardPage"));
                h.Tap(Pool + "CompetitionRewardPage/closeButton");
                h.Tap(Ladder + "personalRanking/ruleButton");
                Assert.True(h.Active(Pool + "CompetitionRulePage"));
                Assert.True(Shown(h, Pool + "CompetitionRulePage"));
                h.Tap(Pool + "CompetitionRulePage/closeButton");
                // The team ranking tab is not opened; it only adds the prompt "TipPage_100010".
                h.Tap(Ladder + "teamRanking");
                Assert.True(Prompted(h, "TipPage_100010"));

                // NewSeasonStartPush 0 resets the player's Cup to 0.
                h.Operate("NewSeasonStartPush 0");
                Assert.True(h.RunUntil(() => Data.Cup == 0, 10));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void LadderChecks_FewerThanTenEntriesHideTheListAndShowNoRewards()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "highLadderButton");
                Assert.True(Shown(h, Ladder + "itemPanel/uiWrapContent"));
                // Setting LocalDatas to nine entries, which is fewer than ten, hides the wrapped
                // list at once and adds "TipPage_100025".
                HighLadderPage.instance.personalRanking.LocalDatas = Enumerable.Range(1, 9).Select(i => new common.player_ladder { player_id = i, player_name = "p" + i, avatar = 1 }).ToList();
                Assert.False(h.Active(Ladder + "itemPanel/uiWrapContent"));
                Assert.True(Prompted(h, "TipPage_100025"));
                // With fewer than ten entries, the reward button adds "TipPage_100026" and the
                // reward page stays closed.
                h.Tap(Ladder + "personalRanking/rewardButton");
                Assert.True(Prompted(h, "TipPage_100026"));
                Assert.False(h.Active(Pool + "CompetitionRewardPage"));
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void AnotherPlayersTeamIsCopiedMissingHeroAndSkillRefusedOwnProfileHasNoCopy()
        {
            using (Harness h = new Harness())
            {
                LoginToHub(h);
                h.Tap(Main + "highLadderButton");
                Assert.True(Shown(h, Ladder + "itemPanel/uiWrapContent"));
                Assert.True(h.RunUntil(() => h.Label(Ladder + "itemPanel/uiWrapContent/0/nickname") == "Copycat", 10));
                // Tapping row 0 opens Copycat's profile with a copy button, and uid 20001 shows
                // once it has loaded.
                h.Tap(Ladder + "itemPanel/uiWrapContent/0/rankItem");
                Assert.True(Shown(h, Info + "copyButton"));
                Assert.True(h.RunUntil(() => h.Label(Info + "uidLabel") == "ID:20001", 10));
                h.Tap(Info + "copyButton");
                // Copying into group 1 replaces that team's heroes with 5, 4, 3, 2, 1 in that
                // order and its skills with 100002, 100001.
                h.Tap(Info + "selectGroup/1");
                Assert.True(Prompted(h, "TipPage_100007"));
                Assert.Equal(new long[] { 5, 4, 3, 2, 1 }, Data.select_teams[1].select_heros);
                Assert.Equal(new[] { 100002, 100001 }, Data.select_teams[1].select_skills);
                h.Tap(Info + "closeButton");
                Assert.True(h.RunUntil(() => !h.Active(Pool + "PlayerInfoPage"), 10));

                h.Tap(Ladder + "itemPanel/uiWrapContent/1/rankItem");
                Assert.True(Shown(h, Info + "copyButton"));
                Assert.True(h.RunUntil(() => h.Label(Info + "uidLabel") == "ID:20002", 10));
                // The second player's team holds hero 6 and team skill 3, which the player does
                // not own, so both are named in prompts.
                h.Tap(Info + "copyButton");
                h.Tap(Info + "selectGroup/0");
                Assert.True(Prompted(h, "Hero 6 is not owned"));
                Assert.True(Prompted(h, "Team Skill 3 is not owned"));
                // The refused copy leaves team 0 exactly as it was, with heroes 1 to 5.
                Assert.Equal(new long[] { 1, 2, 3, 4, 5 }, Data.select_teams[0].select_heros);
                h.Tap(Info + "closeButton");
                Assert.True(h.RunUntil(() => !h.Active(Pool + "PlayerInfoPage"), 10));

                h.Tap(Ladder + "personalRanking/myRank/rankItem");
                Assert.True(Shown(h, Info + "copyButton"));
                Assert.True(h.RunUntil(() => h.Label(Info + "uidLabel") == "ID:10001", 10));
                // On the player's own profile the copy button takes no tap; the message is what
                // xUnit reports if it did.
                Assert.False(UICamera.Tap(EngineHost.Find(Info + "copyButton")), "the own profile can be copied");
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}

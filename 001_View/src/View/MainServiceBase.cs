/*
 * Handles the main menu's button clicks as virtual methods that each take the clicked GameObject.
 * These cover player info, badges, mail, ladder, friends and chat, heroes and skills, equipment,
 * the forge and the shop. Most handlers read the selection from a component on the clicked object
 * (or its parent) or from a page's static instance, fill an slg_message request, and send it
 * through netObject.Request with a private callback, or through netObject.Notify when no reply is
 * awaited. Each callback casts the IExtensible reply, checks err_code with
 * NetService.CheckSuccess, and on success updates the shared data on SingletonObject<Game> and the
 * open pages. Callbacks rely on values the click handler stored on a page instance (UID, TeamNO,
 * ChooseBadgeItem, MailReward, ShopItem), so those values must be unchanged when the reply
 * arrives. Many handlers open a LoadingPage first, and the callback later closes a page through
 * ButtonOnClick_Close.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using util;
using net;
using ProtoBuf;
using common;

namespace View
{
    /// <summary>
    /// 主服务列表
    /// </summary>
    public class MainServiceBase : MonoBehaviour
    {
        // 加载特效
        private GameObject loadEffect;

        /// <summary>
        /// 启动时执行
        /// </summary>
        private void Start()
        {
            // Resources.Load searches the project's Resources folders by path; the as cast leaves
            // loadEffect null when the asset is missing or is not a GameObject.
            loadEffect = Resources.Load("Prefab/Loading/SMBlindsTransition") as GameObject;
        }
        #region 主页
        /// <summary>
        /// 查看其他玩家信息
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_OtherPlayerInfoButton(GameObject obj)
        {
            // PlayerInfoPage.instance is written to immediately after this call, so the page has
            // to be created before any of the fields below are set.
            UIManager.CreateUI("PlayerInfoPage", false, false);

            // All four values start empty. If the button's parent carries neither a
            // PersonalRankButton nor a FriendItem, SetInfo still receives empty strings and
            // PlayerInfoPage.instance.UID keeps whatever value it held before.
            string Cup = String.Empty;
            string nickName = String.Empty;
            string GuildName = String.Empty;
            string Icon = String.Empty;
            //如果是从排位返回的
            PersonalRankButton pcard = obj.transform.parent.GetComponent<PersonalRankButton>();
            //如果是从好友返回的
            FriendItem friendCard = obj.transform.parent.GetComponent<FriendItem>();

            // The ranking card is tested first, so if a parent had both components, the ranking
            // card's data would be used and the friend card ignored.
            if (pcard != null)
            {
                PlayerInfoPage.instance.UID = pcard.UID;
                Cup = (pcard.cup.text);
                nickName = pcard.nickname.text;
                // The guild name is the same fixed literal in both branches; it is not read from
                // the card.
                GuildName = "老司机俱乐部";
                Icon = pcard.badge.spriteName;
            }
            else if (friendCard != null)
            {
                PlayerInfoPage.instance.UID = friendCard.FriendId;
                Cup = friendCard.cup.text;
                nickName = friendCard.nickName.text;
                GuildName = "老司机俱乐部";
                Icon = friendCard.icon.spriteName;
            }

            // This first SetInfo only shows what the clicked card already displays. When the
            // server answers, _SeeOtherResponse calls the other SetInfo overload with the full
            // record from the reply.
            PlayerInfoPage.instance.SetInfo(Cup, nickName,
                    GuildName, Icon);

            // ButtonOnClick_SeeOther builds its request from PlayerInfoPage.instance.UID, so it
            // must run after the UID has been assigned above.
            ButtonOnClick_SeeOther(obj);
        }

        /// <summary>
        /// 查看你玩家信息
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_PlayerInfoButton(GameObject obj)
        {
            UIManager.CreateUI("PlayerInfoPage", true, true);
            // For the own profile every value comes from the local player data on
            // SingletonObject<Game>, not from a clicked card.
            PlayerInfoPage.instance.UID = SingletonObject<Game>.instance.dataObject.data.uid;
            string cup = SingletonObject<Game>.instance.dataObject.data.Cup.ToString();
            string nickName = SingletonObject<Game>.instance.dataObject.data.nick_name;
            string s_GuildName = "老司机俱乐部";
            // The avatar number is used as a key into the Medal config to find the icon name. For
            // example, avatar 3 yields Medal[3].Icon; a number with no Medal entry fails at this
            // lookup.
            int id = SingletonObject<Game>.instance.dataObject.data.avatar;
            string icon = SingletonObject<Game>.instance.configObject.Medal[id].Icon
                ;

            PlayerInfoPage.instance.SetInfo(cup, nickName,
                     s_GuildName, icon);

            // The own profile is still requested from the server, so the page is first filled from
            // local data and then refreshed by _SeeOtherResponse.
            ButtonOnClick_SeeOther(obj);
        }

        /// <summary>
        /// Requests the full profile of whichever player's UID is currently on PlayerInfoPage. Both
        /// info buttons above call it, and obj is never read, so any caller can pass null.
        /// </summary>
        public virtual void ButtonOnClick_SeeOther(GameObject obj)
        {
            var request = new slg_message.see_other_request();

            request.other_id = PlayerInfoPage.instance.UID;

            // The reply for route "Game.SeeOther" is delivered to _SeeOtherResponse as an
            // IExtensible.
            SingletonObject<Game>.instance.netObject.Request<slg_message.see_other_response>("Game.SeeOther",
                request, _SeeOtherResponse, false);
        }

        private void _SeeOtherResponse(IExtensible obj)
        {
            // The as cast yields null if the reply is of another type. err_code is read right
            // after, so the route and the generic type argument must match the message the server
            // sends.
            var response = obj as slg_message.see_other_response;

            // On failure nothing changes, and the page keeps the card data set by the click
            // handler.
            if (NetService.CheckSuccess(response.err_code))
            {
                print("获取个人信息成功~");
                PlayerInfoPage.instance.SetInfo(response.res);
            }
        }
        /// <summary>
        /// 查看玩家勋章
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_BadgeButton(GameObject obj)
        {
            UIManager.CreateUI("BadgePage", false, false);
        }


        /// <summary>
        /// 修改玩家勋章
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_UpdateBadgeButton(GameObject obj)
        {
            // The LoadingPage opened here is closed by the ButtonOnClick_Close call at the end of
            // _UpdateAvatarResponse.
            UIManager.CreateUI("LoadingPage", false, false);
            var component = obj.transform.parent.GetComponent<BadgeItem>();
            var request = new slg_message.update_avatar_request();
            // The chosen BadgeItem is stored on BadgePage so the reply handler knows which badge
            // to apply. Clicking another badge before the reply arrives would replace it.
            BadgePage.instance.ChooseBadgeItem = component;
            request.medal = component.BadgeId;

            SingletonObject<Game>.instance.netObject.Request<slg_message.update_avatar_response>("Game.UpdateAvatar",
                request, _UpdateAvatarResponse, false);
        }

        private void _UpdateAvatarResponse(IExtensible obj)
        {
            var response = obj as slg_message.update_avatar_response;

            if (NetService.CheckSuccess(response.err_code))
            {

                print("修改勋章成功~");
                // The local avatar changes only after the server accepts. Then the badge list, the
                // info page icon and the home UI are refreshed, in that order, from the new value.
                SingletonObject<Game>.instance.dataObject.data.avatar = BadgePage.instance.ChooseBadgeItem.BadgeId;
                BadgePage.instance.ResetList();
                PlayerInfoPage.instance.UpdateBadgeIcon();
                HomePage.instance.EditUI();
            }

            // This close runs on both success and failure, so the LoadingPage never stays open
            // after the reply.
            ButtonOnClick_Close(null);
        }

        /// <summary>
        /// 复制对手队伍
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_CopyTeam(GameObject obj)
        {
            // The clicked button's GameObject name must be an integer string. A button named "2"
            // copies team 2, while any non-numeric name makes int.Parse throw FormatException
            // before a request is built.
            PlayerInfoPage.instance.TeamNO = int.Parse(obj.name);
            var request = new slg_message.copy_team_req();
            // target_uid is the profile currently shown on PlayerInfoPage, so copying only works
            // while that page holds the other player's UID.
            request.target_uid = PlayerInfoPage.instance.UID;
            request.team_id = PlayerInfoPage.instance.TeamNO;
            SingletonObject<Game>.instance.netObject.Request<slg_message.copy_team_res>("Game.CopyTeam",
                request, _CopyTeamResponse, false);
        }
        private void _CopyTeamResponse(IExtensible obj)
        {
            var response = obj as slg_message.copy_team_res;

            if (NetService.CheckSuccess(response.err_code))
            {
                string str = Localization.Get("TipPage_100007");//复制成功
                PromptInfoPage.instance.ShowPromptInfo(str, Color.green);
                // The copied team goes into the slot given by TeamNO, saved when the button was
                // clicked, rather than into a slot taken from the reply.
                HeroPage.instance.UpdateSelectTeamsData(PlayerInfoPage.instance.TeamNO, response.team);
            }
            else
            {
                // On failure each hero and each skill the reply lists as missing gets its own red
                // prompt. For example, two missing heroes and one missing skill show three
                // prompts; empty lists show none.
                foreach (int HeroId in response.miss_hero)
                {
                    // The hero id from the reply is used as a key into the Heros config. Its Name
                    // is itself a localization key, so it is translated before being inserted into
                    // the format string.
                    string str = string.Format(Localization.Get("TipPage_100008"),Localization.Get(SingletonObject<Game>.instance.configObject.Heros[HeroId].Name));
                    PromptInfoPage.instance.ShowPromptInfo(str, Color.red, 1);
                }

                foreach (int SkillId in response.miss_skill)
                {
                    // Skills work the same way, except they are looked up in the OutSideSkill
                    // config.
                    string str = string.Format(Localization.Get("TipPage_100009"), Localization.Get(SingletonObject<Game>.instance.configObject.OutSideSkill[SkillId].Name));
                    PromptInfoPage.instance.ShowPromptInfo(str, Color.red, 1);
                }
            }
        }
        /// <summary>
        /// 设置页按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_SetButton(GameObject obj)
        {
            UIManager.CreateUI("HomeSetPage", true, true);
        }
        /// <summary>
        /// 任务页按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_TaskButton(GameObject obj)
        {
            UIManager.CreateUI("TaskPage", true, true);
        }
        #region Mail

        /// <summary>
        /// 邮件界面按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_MailButton(GameObject obj)
        {
            UIManager.CreateUI("MailPage", true, true);
        }

        /// <summary>
        /// 一键阅读所有邮件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_ReadMailButton(GameObject obj)
        {
            var request = new slg_message.mail_opt_request();
            request.opt = slg_message.mail_opt_type.READ;
            // uid -1 is sent with the READ operation in place of a single mail id; the summary
            // describes this as reading every mail at once. ButtonOnClick_ReceiveButton below
            // sends a real MailUID.
            request.uid = -1;

            SingletonObject<Game>.instance.netObject.Request<slg_message.mail_opt_response>("Game.MailOpt",
                request, _GetMailReadResponse, false);
        }

        private void _GetMailReadResponse(IExtensible obj)
        {
            var response = obj as slg_message.mail_opt_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("设置邮件读取成功~");
                //同时设置客户端邮件已读
                SingletonObject<Game>.instance.dataObject.SetMailsRead();

                //创建邮件页重设红点显示.
                if (MainPage.instance != null)
                {
                    MainPage.instance.SetRedDot();
                }
            }
        }

        /// <summary>
        /// 邮件领取奖励
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_ReceiveButton(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);

            // The MailReward component sits on the button's parent and supplies both the mail uid
            // and, later, the icon shown in the chest view.
            var component = obj.transform.parent.GetComponent<MailReward>();
            var request = new slg_message.mail_opt_request();
            request.opt = slg_message.mail_opt_type.FETCH_REWARD;
            // The component is kept on MailPage because _GetMailOptResponse reads it again after
            // the reply to find the reward icon.
            MailPage.instance.MailReward = component;
            request.uid = component.MailUID;

            SingletonObject<Game>.instance.netObject.Request<slg_message.mail_opt_response>("Game.MailOpt",
                request, _GetMailOptResponse, false);
        }

        private void _GetMailOptResponse(IExtensible obj)
        {
            var response = obj as slg_message.mail_opt_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("邮件领取成功~");

                // The claimed mail is removed before ShowMail redraws the list, so the redrawn
                // list no longer contains it.
                MailPage.instance.DeleteMailReward();
                MailPage.instance.ShowMail();

                // Uses the same BuyBox routine as shop chests: it applies the reward to local data
                // and opens OpenChestPage. It reads items[0], so the claimed mail's reward must
                // have at least one item entry.
                BuyBox(response.reward, MailPage.instance.MailReward.items[0].icon.spriteName);
            }
        }
        #endregion

        #region 排行榜
        /// <summary>
        /// 排行榜按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_HighLadderButton(GameObject obj)
        {
            UIManager.CreateUI("HighLadderPage", true, true);
            // The personal list is set up only after the ladder page has been created, because the
            // call goes through HighLadderPage.instance.
            HighLadderPage.instance.SetPersonalList();
        }

        /// <summary>
        /// 获取排行榜数据
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_GetHighLadderList(GameObject obj)
        {
            var request = new slg_message.get_ladder_request();
            // The ladder type is whichever one is currently selected on the page. The reply
            // handler reads LadderType again, so switching type before the reply arrives changes
            // where the data is stored.
            request.type = HighLadderPage.instance.personalRanking.LadderType;

            SingletonObject<Game>.instance.netObject.Request<slg_message.get_ladder_response>("Game.PlayerLadder",
                request, _GetLadderRequestResponse, false);
        }

        private void _GetLadderRequestResponse(IExtensible obj)
        {
            var response = obj as slg_message.get_ladder_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("获取排行榜数据成功~");
                // Both reward visibility and season id are copied straight from the reply onto the
                // page's ranking component.
                HighLadderPage.instance.personalRanking.IsShowReward = response.show_reward;
                HighLadderPage.instance.personalRanking.SeasonId = response.season_id;
                long openTime = response.open_time;
                long closeTime = response.close_time;
                // Only one of the two times is stored. With close_time 0 and open_time 1000,
                // OpenTime becomes 1000 and CloseTime keeps its old value; with close_time 500,
                // only CloseTime is set, to 500.
                if (closeTime > 0)
                {
                    HighLadderPage.instance.personalRanking.CloseTime = closeTime;
                }
                else
                {
                    HighLadderPage.instance.personalRanking.OpenTime = openTime;
                }

                // Ladder entries go to the local or global list depending on LadderType at reply
                // time. Any other type stores nothing, but the sort below still runs.
                if (HighLadderPage.instance.personalRanking.LadderType == slg_message.ladder_type.PERSONAL_LOCAL)
                {
                    HighLadderPage.instance.personalRanking.LocalDatas = response.ladders;
                }
                else if (HighLadderPage.instance.personalRanking.LadderType == slg_message.ladder_type.PRESONAL_GLOBAL)
                {
                    HighLadderPage.instance.personalRanking.GlobalDatas = response.ladders;
                }
                // The sort is called after the lists are filled, so it works on the data just
                // received.
                HighLadderPage.instance.personalRanking.SortBasedOnScrollMovement();
            }
        }

        /// <summary>
        /// 练习按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_PracticeButton(GameObject obj)
        {
            UIManager.CreateUI("AIBattlePage", true, true);
        }
        #endregion

        #region 好友
        /// <summary>
        /// 搜索好友界面按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_FindFriendsButton(GameObject obj)
        {
            UIManager.CreateUI("FindFriendsPage", false, false);
        }
        /// <summary>
        /// 好友请求按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_FriendRequestButton(GameObject obj)
        {
            UIManager.CreateUI("FriendRequestPage", false, false);
        }
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_QueryButton(GameObject obj)
        {
            // This LoadingPage is closed at the end of _SearchPlayerResponse, whether or not the
            // search succeeds.
            UIManager.CreateUI("LoadingPage", false, false);
            var request = new slg_message.search_player_request();

            // The two flags are checked independently. Name and show_id can both be sent, or
            // neither, in which case the request goes out with its default field values.
            if (FindFriendsPage.instance.IsQueryContentStr)
            {
                request.name = FindFriendsPage.instance.QueryContentStr;
            }
            if (FindFriendsPage.instance.IsQueryContentNo)
            {
                request.show_id = FindFriendsPage.instance.QueryContentNo;
            }

            SingletonObject<Game>.instance.netObject.Request<slg_message.search_player_response>("Game.SearchPlayer",
                request, _SearchPlayerResponse, false);
        }
        private void _SearchPlayerResponse(IExtensible obj)
        {
            var response = obj as slg_message.search_player_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                // The avatar number in the reply is resolved to an icon through the Medal config,
                // the same lookup the own-profile button uses.
                int id = response.avatar;
                string icon = SingletonObject<Game>.instance.configObject.Medal[id].Icon
                ;
                FindFriendsPage.instance.ShowFriend(response.player_id, icon,
                    response.name, response.cup);
            }
            else
            {
                FindFriendsPage.instance.prompt.text = Localization.Get("FriendSearch_100001");// "未找到玩家";
            }
            // Closes the LoadingPage after either the found player or the not-found prompt has
            // been shown.
            ButtonOnClick_Close(null);

        }
        /// <summary>
        /// 发送好友请求按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_SendFriendRequestButton(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            var request = new slg_message.add_friend_request();
            // The target is the FriendId that FindFriendsPage stored when it showed the search
            // result.
            request.target_id = FindFriendsPage.instance.FriendId;
            SingletonObject<Game>.instance.netObject.Request<slg_message.add_friend_response>("Friend.AddFriendReq",
                request, _AddFriendResponse, false);
        }
        private void _AddFriendResponse(IExtensible obj)
        {
            var response = obj as slg_message.add_friend_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                FindFriendsPage.instance.SendSuccess();
            }
            else
            {
                FindFriendsPage.instance.prompt.text = Localization.Get("FriendSearch_100004");// "请求失败";
            }
            // Closes the LoadingPage on both outcomes.
            ButtonOnClick_Close(null);
        }
        /// <summary>
        /// 拒绝加好友请求按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_RefuseButton(GameObject obj)
        {
            // The FriendRequestItem sits on the parent of the clicked button and supplies the
            // requesting player's id.
            var friendRequestItem = obj.transform.parent.GetComponent<FriendRequestItem>();
            var request = new slg_message.delete_request_notify();
            request.player_id = friendRequestItem.FriendId;
            // Notify sends without a reply callback, so RefuseSuccess updates the item at once,
            // without knowing whether the server applied the refusal.
            SingletonObject<Game>.instance.netObject.Notify("Friend.DeletRequestNotify", request);
            friendRequestItem.RefuseSuccess();

        }


        /// <summary>
        /// 同意加好友请求按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_ConsentButton(GameObject obj)
        {
            var friendRequestItem = obj.transform.parent.GetComponent<FriendRequestItem>();
            var request = new slg_message.confirm_add_friend_notify();
            request.target_id = friendRequestItem.FriendId;
            // Consent also uses Notify, so ConsentButton updates the item immediately without
            // waiting for the server.
            SingletonObject<Game>.instance.netObject.Notify("Friend.ConfirmAddFriendNotify", request);
            friendRequestItem.ConsentButton();
        }

        /// <summary>
        /// 发送世界聊天请求按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_GlobalChatSendButton(GameObject obj)
        {
            var request = new slg_message.global_chat_request();
            // The message text is read from SocialityPage when the button is pressed. No
            // LoadingPage is opened for chat.
            request.msg = SocialityPage.instance.WorldChatContent;
            SingletonObject<Game>.instance.netObject.Request<slg_message.global_chat_response>("Chat.Chat",
                request, _GlobalChatText, false);

        }
        private void _GlobalChatText(IExtensible obj)
        {
            var response = obj as slg_message.global_chat_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                // Only on success is the page told the message went out; a failure is just
                // printed.
                SocialityPage.instance.WorldChatSendSuccess();
            }
            else
            {
                print("世界聊天发送失败");
            }
        }

        /// <summary>
        /// 好友挑战按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_FriendChallengeButton(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            var request = new slg_message.friend_challenge_request();

            // The target comes from a FriendItem on the button's parent; failing that, from the
            // friend chat if it is active. If neither applies, player_id keeps the request's
            // default value.
            FriendItem friendItem = obj.transform.parent.GetComponent<FriendItem>();

            if (friendItem != null)
            {
                request.player_id = friendItem.FriendId;
            }
            else
            {
                if (SocialityPage.instance.friendChat.gameObject.activeSelf)
                {
                    request.player_id = SocialityPage.instance.friendChat.FriendId;
                }
            }

            SingletonObject<Game>.instance.netObject.Request<slg_message.friend_challenge_response>("Friend.Challenge",
                request, _FriendChallengeResponse, false);
        }

        private void _FriendChallengeResponse(IExtensible obj)
        {
            var response = obj as slg_message.friend_challenge_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("好友挑战成功");


                // Closes the LoadingPage first, then puts the friend chat into its waiting state
                // and brings it to the front.
                ButtonOnClick_Close(null);
                SocialityPage.instance.friendChat.WaitChallenge();
                SocialityPage.instance.ShowFriendChat();
            }
            else
            {
                print("好友挑战失败");

            }
        }

        /// <summary>
        /// 接受好友挑战按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_AcceptChallengeButton(GameObject obj)
        {
            var request = new slg_message.accept_challenge_notify();

            // Uses the same target lookup as the challenge button, but sends a Notify, so no reply
            // or loading page is involved.
            FriendItem friendItem = obj.transform.parent.GetComponent<FriendItem>();

            if (friendItem != null)
            {
                request.target_id = friendItem.FriendId;
            }
            else
            {
                if (SocialityPage.instance.friendChat.gameObject.activeSelf)
                {
                    request.target_id = SocialityPage.instance.friendChat.FriendId;
                }
            }

            SingletonObject<Game>.instance.netObject.Notify("Friend.AcceptChallengeNotify", request);
        }

        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_DeleteFriendButton(GameObject obj)
        {
            var request = new slg_message.delete_friend_notify();
            // FriendId was stored on DeleteFriendsPage by ButtonOnClick_DeleteFriendPage when that
            // page was opened.
            request.target_id = DeleteFriendsPage.instance.FriendId;
            SingletonObject<Game>.instance.netObject.Notify("Friend.DeleteFriendNotify", request);

            // The local chat history for that friend is removed right away rather than after a
            // reply, because Notify has none.
            SingletonObject<Game>.instance.chatMessage.DeleteRecord(DeleteFriendsPage.instance.FriendId);
            // Closes the delete confirmation page; the obj argument is passed along, but
            // ButtonOnClick_Close does not read it.
            ButtonOnClick_Close(obj);
        }

        /// <summary>
        /// 取消挑战按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_CancelChallengeButton(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            var request = new slg_message.cancel_challenge_request();
            // The challenge to cancel is identified by the friend shown in the open friend chat.
            request.player_id = SocialityPage.instance.friendChat.FriendId;

            SingletonObject<Game>.instance.netObject.Request<slg_message.cancel_challenge_response>(
                    "Friend.CancelChallenge",
                request, _CancelChallengeResponse, false);
        }

        private void _CancelChallengeResponse(IExtensible obj)
        {
            var response = obj as slg_message.cancel_challenge_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("取消好友挑战成功");
                SocialityPage.instance.friendChat.CancelChallenge();
            }
            else
            {
                print("取消好友挑战失败");
            }

            // Closes the LoadingPage on both outcomes, after the chat has been updated on success.
            ButtonOnClick_Close(null);
        }

        /// <summary>
        /// 读取所有离线信息
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ReadOfflineMessage(GameObject obj)
        {
            var request = new slg_message.read_offline_msg_notify();
            // Marks the open chat friend's offline messages as read through a Notify, so no reply
            // is processed here.
            request.player_id = SocialityPage.instance.friendChat.FriendId;
            SingletonObject<Game>.instance.netObject.Notify("Friend.ReadOfflineMsgNotify", request);
        }
        #endregion

        /// <summary>
        /// 删除好友页按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_DeleteFriendPage(GameObject obj)
        {
            // The page is created before FriendId is assigned because the assignment goes through
            // DeleteFriendsPage.instance.
            UIManager.CreateUI("DeleteFriendsPage", false, false);
            FriendItem friendItem = obj.transform.parent.GetComponent<FriendItem>();
            // The id stored here is what ButtonOnClick_DeleteFriendButton sends later.
            DeleteFriendsPage.instance.FriendId = friendItem.FriendId;
        }
        #endregion

        #region 首页
        /// <summary>
        /// 公告页按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_PlannerButton(GameObject obj)
        {
            UIManager.CreateUI("PlannerPage", false, false);
        }
        /// <summary>
        /// 兑换码按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_ExchangeButton(GameObject obj)
        {
            // Exchange and Help both show the same localized prompt and open no page.
            PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100010"), Color.white);
        }
        /// <summary>
        /// 更改语言按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_LanguageButton(GameObject obj)
        {
            UIManager.CreateUI("HomeLanguagePage", false, false);
        }
        /// <summary>
        /// 帮助按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_HelpButton(GameObject obj)
        {
            PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100010"), Color.white);
        }

        /// <summary>
        /// 修改昵称按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_NicknameButton(GameObject obj)
        {
            UIManager.CreateUI("NicknamePage", false, false);
            NicknamePage.instance.Init(false);
        }

        /// <summary>
        /// 外勤技能按钮
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_OutsideSkillButton(GameObject obj)
        {

            // HeroPage may not exist yet. When it does, its pending hero-card click action is
            // cleared and any hero replacement in progress is hidden before the skill page opens.
            if (HeroPage.instance != null)
            {
                HeroPage.instance.HeroCardOnclick = null;
                if (HeroPage.instance.IsReplaceHero)
                {
                    HeroPage.instance.HiddenHeroCardPend(null);
                }
            }
            UIManager.CreateUI("OutsideSkillPage", true, true);

            // The skill data is read from the clicked object itself, not from its parent as in
            // most other handlers.
            OutsideSkillButton so = obj.GetComponent<OutsideSkillButton>();
            OutsideSkillPage.instance.SetOutsideSkill(so.OutsideSkillData);
        }

        /// <summary>
        /// 队伍标签按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_TeamTab(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            var request = new slg_message.active_team_request();

            // The team number comes from the TeamTabButton on the clicked object.
            TeamTabButton teamtab = obj.GetComponent<TeamTabButton>();
            print("替换的队伍NO:" + teamtab.no);
            request.team_id = teamtab.no;
            // TeamTabNo is stored before the request, not from the reply. UpdateTeamCard and the
            // later hero and skill swaps, which send it as team_id, rely on it.
            HeroPage.instance.TeamTabNo = teamtab.no;
            SingletonObject<Game>.instance.netObject.Request<slg_message.active_team_response>("Game.SetActiveTeam",
                request, _ActiveTeamResponse, false);
        }

        private void _ActiveTeamResponse(IExtensible obj)
        {
            var response = obj as slg_message.active_team_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("替换队伍成功");
                // Refreshes the team card and closes the LoadingPage only inside the success
                // branch.
                HeroPage.instance.UpdateTeamCard();
                ButtonOnClick_Close(null);
            }
        }

        /// <summary>
        /// 英雄卡按钮
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_HeroCard(GameObject obj)
        {
            UIManager.CreateUI("HeroDetailsPage", true, true);

            // The HeroCard is three levels above the clicked button in the hierarchy, so moving
            // the button within the card prefab breaks this lookup.
            HeroCard hcard = obj.transform.parent.parent.parent.GetComponent<HeroCard>();
            HeroDetailsPage.instance.HeroData = hcard.HeroData;

        }

        /// <summary>
        /// 替换英雄卡
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_ReplaceHero(GameObject obj)
        {
            // Nothing happens unless HeroPage is in replace mode and the tapped card's IsUse is
            // set.
            if (HeroPage.instance.IsReplaceHero)
            {
                Debug.Log("替换英雄卡");
                //UI层级无法控制，必须用此方法准确得到HeroCard
                HeroCard hcard = obj.GetComponent<HeroCard>();
                //如果按钮激活
                if (hcard.IsUse)
                {
                    // SetTargetHeroData must run first, because every request field below is
                    // copied from HeroPage.instance.ReplaceData after this call.
                    HeroPage.instance.SetTargetHeroData(hcard);
                    print("准备替换英雄卡：");
                    print("源UID：" + HeroPage.instance.ReplaceData.SourceID);
                    print("源Position：" + HeroPage.instance.ReplaceData.SourcePosition);
                    print("目标UID：" + HeroPage.instance.ReplaceData.TargetID);
                    print("目标Position：" + HeroPage.instance.ReplaceData.TargetPosition);
                    var request = new slg_message.selected_hero_request();
                    request.hero_s = HeroPage.instance.ReplaceData.SourceID;
                    request.hero_t = HeroPage.instance.ReplaceData.TargetID;
                    request.index_s = HeroPage.instance.ReplaceData.SourcePosition;
                    request.index_t = HeroPage.instance.ReplaceData.TargetPosition;
                    // The team id is the TeamTabNo set by ButtonOnClick_TeamTab.
                    request.team_id = HeroPage.instance.TeamTabNo;
                    SingletonObject<Game>.instance.netObject.Request<slg_message.selected_hero_response>("Game.SelectHero",
                        request, _SelectHeroResponse, false);
                }
            }
        }

        private void _SelectHeroResponse(IExtensible obj)
        {
            var response = obj as slg_message.selected_hero_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                // The swap is only shown after the server confirms; on failure the page keeps its
                // previous display.
                HeroPage.instance.ShowReplaceHeroDisplay();
            }
        }

        /// <summary>
        /// 英雄升级按钮
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_Upgrade(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            var request = new slg_message.upgrade_hero_request();
            // The hero is identified by the UID of the HeroData shown on HeroDetailsPage.
            request.hero_uid = HeroDetailsPage.instance.HeroData.UID;


            SingletonObject<Game>.instance.netObject.Request<slg_message.upgrade_hero_response>("Game.UpgradeHero",
                request, _upgradeHeroResponse, false);

        }

        private void _upgradeHeroResponse(IExtensible obj)
        {
            var response = obj as slg_message.upgrade_hero_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                // Updates the details display before closing the LoadingPage and showing the green
                // prompt.
                HeroDetailsPage.instance.ShowUpgradeDisplay();

                // The shop entry for this hero is refreshed by its config ID, not by its UID.
                ShopPage.instance.SetDynamicItem(GoodsType.HERO, HeroDetailsPage.instance.HeroData.ID);
                ButtonOnClick_Close(null);
                string str = Localization.Get("TipPage_100011");
                PromptInfoPage.instance.ShowPromptInfo(str, Color.green);
            }
        }

        /// <summary>
        /// 外勤技能卡
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_OutsideSkillCard(GameObject obj)
        {

            OutsideSkillButton so = obj.GetComponent<OutsideSkillButton>();
            // Only the selection is stored here; the actual swap is sent by
            // ButtonOnClick_ReplaceSkill.
            OutsideSkillPage.instance.SelectOutsideSkill = so;
        }

        /// <summary>
        /// 替换外勤技能卡
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_ReplaceSkill(GameObject obj)
        {
            // Outside replace mode nothing happens, and no LoadingPage is opened.
            if (OutsideSkillPage.instance.IsReplaceSkill)
            {
                UIManager.CreateUI("LoadingPage", false, false);
                Debug.Log("替换技能卡");
                print("准备替换技能卡：");
                print("源UID：" + OutsideSkillPage.instance.ReplaceData.SourceID);
                print("源Position：" + OutsideSkillPage.instance.ReplaceData.SourcePosition);
                print("目标UID：" + OutsideSkillPage.instance.ReplaceData.TargetID);
                print("目标Position：" + OutsideSkillPage.instance.ReplaceData.TargetPosition);
                var request = new slg_message.select_skill_request();
                request.skill_s = OutsideSkillPage.instance.ReplaceData.SourceID;
                request.skill_t = OutsideSkillPage.instance.ReplaceData.TargetID;
                request.index_s = OutsideSkillPage.instance.ReplaceData.SourcePosition;
                request.index_t = OutsideSkillPage.instance.ReplaceData.TargetPosition;
                // The team id is read from HeroPage, so HeroPage.instance must exist when a skill
                // is swapped.
                request.team_id = HeroPage.instance.TeamTabNo;
                SingletonObject<Game>.instance.netObject.Request<slg_message.select_skill_response>("Game.SelectSkill",
                    request, _SelectSkillResponse, false);
            }
        }

        private void _SelectSkillResponse(IExtensible obj)
        {
            var response = obj as slg_message.select_skill_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                HeroPage.instance.ShowReplaceSkillDisplay();
                // After a successful skill swap, every open page is closed through
                // ButtonOnClick_CloseAll instead of just the loading page.
                ButtonOnClick_CloseAll(null);
            }
        }

        /// <summary>
        /// 装备按钮
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_EquipButton(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            print("装备装备！");
            // Target hero, equipment id and source are all taken from the ReplaceData that
            // WarehousePage holds.
            print("TargetUID:" + WarehousePage.instance.ReplaceData.TargetUID);
            print("EquipmentID:" + WarehousePage.instance.ReplaceData.EquipmentID);
            print("SourceUID:" + WarehousePage.instance.ReplaceData.SourceUID);
            var request = new slg_message.equip_request();
            request.source_id = -1;
            request.target_id = WarehousePage.instance.ReplaceData.TargetUID;
            request.equip_id = WarehousePage.instance.ReplaceData.EquipmentID;
            request.source_id = WarehousePage.instance.ReplaceData.SourceUID;
            SingletonObject<Game>.instance.netObject.Request<slg_message.equip_response>("Game.EquipHeroEquipment",
                request, _EquipEquipmentResponse, false);
        }

        private void _EquipEquipmentResponse(IExtensible obj)
        {
            var response = obj as slg_message.equip_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                // The warehouse page is told about the success before any page is closed.
                WarehousePage.instance.EquipSuccess();
                // There are two close calls after a single LoadingPage, so each UIManager.CloseUI
                // call closes one more page beneath the loading page.
                ButtonOnClick_Close(null);
                ButtonOnClick_Close(null);
            }
        }

        /// <summary>
        /// 卸下装备按钮
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_DisboardButton(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            print("卸下装备！");
            print("UID:" + WarehousePage.instance.ReplaceData.TargetUID);
            var request = new slg_message.unequip_request();
            // The hero to unequip is taken from ReplaceData.TargetUID, the same field the equip
            // request uses as its target.
            request.hero_uid = WarehousePage.instance.ReplaceData.TargetUID;
            SingletonObject<Game>.instance.netObject.Request<slg_message.unequip_response>("Game.UnEquipEquipment",
                request, _UnEquipEquipmentResponse, false);
        }

        private void _UnEquipEquipmentResponse(IExtensible obj)
        {
            var response = obj as slg_message.unequip_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                WarehousePage.instance.DisboardSuccess();
                // Like the equip reply, this closes twice.
                ButtonOnClick_Close(null);
                ButtonOnClick_Close(null);
            }
        }
        /// <summary>
        /// 选择装备
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_SelectEquipment(GameObject obj)
        {
            var component = obj.GetComponent<EquipmentCard>();
            // Only the selected EquipmentCard is recorded; no request is sent until equip or
            // unequip is pressed.
            WarehousePage.instance.SelectedCard = component;
        }

        /// <summary>
        /// 蓝图卡按钮
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_BlueprintCard(GameObject obj)
        {
            UIManager.CreateUI("ForgeDetailsPage", true, true);
            var component = obj.GetComponent<BlueprintCard>();
            // The card's prompt icon is turned off before the details page is filled with the
            // card's ID and State.
            component.SetPromptIcon(false);
            ForgeDetailsPage.instance.SetInfo(component.ID, component.State);

        }

        /// <summary>
        /// 熔炉按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_ForgeButton(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            var request = new slg_message.forge_opt_request();
            // The forge id is the ID currently shown on ForgeDetailsPage.
            request.forge_id = ForgeDetailsPage.instance.ID;
            SingletonObject<Game>.instance.netObject.Request<slg_message.forge_opt_response>("Game.ForgeOpt",
                request, _FurnaceOPTResponse, false);
        }

        private void _FurnaceOPTResponse(IExtensible obj)
        {
            var response = obj as slg_message.forge_opt_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                ForgeDetailsPage.instance.SynthesisFinish();
                // The forge list page is updated with the same ID, so the details page must still
                // hold it when the reply arrives.
                ForgePage.instance.SynthesisFinish(ForgeDetailsPage.instance.ID);
                // Closes every open page before the green prompt is shown.
                ButtonOnClick_CloseAll(null);
                string str = Localization.Get("TipPage_100012");
                PromptInfoPage.instance.ShowPromptInfo(str, Color.green);
            }
        }
        /// <summary>
        /// 商店静态物品
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_StaticItemDetails(GameObject obj)
        {
            var component = obj.GetComponent<ShopStaticItemButton>();
            UIManager.CreateUI("ShopOtherDetailsPage", false, false);
            // The details page gets the ShopItem from the clicked ShopStaticItemButton; the buy
            // handler later sends ShopOtherDetailsPage.instance.ID.
            ShopOtherDetailsPage.instance.SetDetails(component.ShopItem);
        }

        /// <summary>
        /// 商店动态物品
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_DynamicItemDetails(GameObject obj)
        {
            var component = obj.GetComponent<ShopDynamicItemButton>();
            UIManager.CreateUI("ShopItemDetailsPage", false, false);
            ShopItemDetailsPage.instance.SetDetails(component.ShopItem);
        }

        /// <summary>
        /// 购买动态物品
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_BuyDynamicItem(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            Debug.Log("购买：ShopID\t" + ShopItemDetailsPage.instance.ShopItem.shop_id);
            var request = new slg_message.buy_item_request();
            // The purchase is identified by the shop_id of the item currently held by
            // ShopItemDetailsPage.
            request.shop_index = ShopItemDetailsPage.instance.ShopItem.shop_id;

            SingletonObject<Game>.instance.netObject.Request<slg_message.buy_item_response>("Game.BuyItem",
                request, _BuyDynamicItemResponse, false);
        }
        private void _BuyDynamicItemResponse(IExtensible obj)
        {
            var response = obj as slg_message.buy_item_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("购买物品成功~");

                // The item is read again from the details page at reply time, so it must still be
                // the item that was bought.
                shop_item shopItem = ShopItemDetailsPage.instance.ShopItem;
                switch (shopItem.goods_type)
                {
                    case (int)GoodsType.HERO:
                        // The price is deducted locally before buy_num is raised at the end of
                        // this method, so the charge uses the count from before this purchase.
                        BuyConsume(shopItem);
                        // A bought hero is added with a count of 1, and HeroPage is flagged so it
                        // reloads its data.
                        HeroPage.instance.UpdateData(response.hero_uid, shopItem.goods_id, 1);
                        HeroPage.instance.IsUpdateData = true;
                        string str1 = string.Format(Localization.Get("TipPage_100013"), Localization.Get(SingletonObject<Game>.instance.configObject.Heros[shopItem.goods_id].Name), 1);
                        PromptInfoPage.instance.ShowPromptInfo(str1, Color.green);
                        break;
                    case (int)GoodsType.MATERIAL:
                        BuyConsume(shopItem);
                        // A bought material raises the local stock of that material by 1.
                        SingletonObject<Game>.instance.dataObject.SetMaterialData(shopItem.goods_id, 1);
                        print("材料ID:" + shopItem.goods_id + "\t数量：" + 1);
                        break;
                    case (int)GoodsType.FORGE:
                        BuyConsume(shopItem);
                        print("图纸ID:" + shopItem.goods_id);
                        // Before a blueprint is added, the owned forges are scanned for the same
                        // ID. Buying blueprint 5 while forge 5 is already owned adds nothing.
                        bool isSameFoege = false;

                        foreach (forge same in SingletonObject<Game>.instance.dataObject.data.forges)
                        {
                            if (same.ID == shopItem.goods_id)
                            {
                                isSameFoege = true;
                                break;
                            }
                        }
                        if (!isSameFoege)
                        {
                            forge newForge = new forge();
                            newForge.ID = shopItem.goods_id;
                            SingletonObject<Game>.instance.dataObject.data.forges.Add(newForge);
                        }
                        break;
                }

                // Raising buy_num makes the next purchase cost more. With a hero Price of 50, the
                // first buy (buy_num 0) charges 50, buy_num becomes 1, and the next buy charges
                // 100.
                shopItem.buy_num += 1;
                // The shop list and the details page are both redrawn from the updated item before
                // the LoadingPage is closed.
                ShopPage.instance.SetDynamicItem(shopItem);
                ShopItemDetailsPage.instance.SetDetails(shopItem);
                ButtonOnClick_Close(null);
            }
        }

        /// <summary>
        /// 购买静态物品
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_BuyStaticItem(GameObject obj)
        {
            UIManager.CreateUI("LoadingPage", false, false);
            Debug.Log("购买：ShopID\t" + ShopOtherDetailsPage.instance.ID);
            var request = new slg_message.buy_item_request();
            // The shop index sent is the ID stored on ShopOtherDetailsPage, not a field of its
            // ShopItem.
            request.shop_index = ShopOtherDetailsPage.instance.ID;

            SingletonObject<Game>.instance.netObject.Request<slg_message.buy_item_response>("Game.BuyItem",
                request, _BuyStaticItemResponse, false);
        }
        private void _BuyStaticItemResponse(IExtensible obj)
        {
            var response = obj as slg_message.buy_item_response;

            if (NetService.CheckSuccess(response.err_code))
            {
                print("购买物品成功~");

                shop_statics_info shopItem = ShopOtherDetailsPage.instance.ShopItem;
                switch (shopItem.goods_type)
                {
                    case (int)GoodsType.CHEST:
                        // BuyConsume runs first and overwrites ShopOtherDetailsPage.instance.ID
                        // with shopItem.shop_id; the icon lookup below then reads that ID.
                        BuyConsume(shopItem);
                        string icon = string.Empty;
                        if (ShopOtherDetailsPage.instance != null)
                        {
                            // The chest icon is found in two steps: the shop config entry for the
                            // ID gives GoodsId, and the Chest config entry for GoodsId gives the
                            // icon.
                            icon = SingletonObject<Game>.instance.configObject.Chest[SingletonObject<Game>.instance.configObject.Shop[ShopOtherDetailsPage.instance.ID].GoodsId].icon;
                        }
                        // BuyBox applies the chest contents, closes the LoadingPage and opens the
                        // chest view.
                        BuyBox(response.reward, icon);
                        break;
                    case (int)GoodsType.GOLD:
                        BuyConsume(shopItem);
                        // Gold is charged through BuyConsume, and BuyGold then adds the configured
                        // coin amount.
                        BuyGold(shopItem);
                        break;
                }
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        /// <param name="shopItem">购买物品信息</param>
        private void BuyConsume(shop_statics_info shopItem)
        {
            // Price stays 0 for LADDER_TICKET and for any unlisted type, and no currency is
            // deducted for them.
            int Price = 0;
            switch (shopItem.goods_type)
            {
                case (int)GoodsType.GOLD:
                    config.Gold gold = SingletonObject<Game>.instance.configObject.Gold[shopItem.goods_id];
                    // A positive discount replaces the list price. Price 500 with discount 400
                    // charges 400; discount 0 or below charges 500.
                    Price = shopItem.discount <= 0 ? shopItem.price : shopItem.discount;
                    BuyConsume(gold.PriceType, Price);

                    break;
                case (int)GoodsType.CHEST:
                    config.Chest chest = SingletonObject<Game>.instance.configObject.Chest[shopItem.goods_id];
                    Price = shopItem.discount <= 0 ? shopItem.price : shopItem.discount;
                    BuyConsume(chest.PriceType, Price);

                    break;
                case (int)GoodsType.LADDER_TICKET:
                    break;
            }
            HomePage.instance.EditUI();
            // Setting ID to shop_id here is what the chest icon lookup in _BuyStaticItemResponse
            // reads afterwards.
            ShopOtherDetailsPage.instance.ID = shopItem.shop_id;
        }
        /// <summary>
        /// 消费
        /// </summary>
        /// <param name="shopItem">购买物品信息</param>
        private void BuyConsume(shop_item shopItem)
        {
            switch (shopItem.goods_type)
            {
                case (int)GoodsType.HERO:
                    config.Heros hero = SingletonObject<Game>.instance.configObject.Heros[shopItem.goods_id];
                    // The cost grows with the number already bought: Price 100 with buy_num 2
                    // charges 100 × 3 = 300. Materials and forges use the same rule.
                    BuyConsume(hero.PriceType, hero.Price * (shopItem.buy_num + 1));

                    break;
                case (int)GoodsType.MATERIAL:
                    config.ItemMaterial material = SingletonObject<Game>.instance.configObject.Material[shopItem.goods_id];
                    BuyConsume(material.PriceType, material.Price * (shopItem.buy_num + 1));

                    break;
                case (int)GoodsType.FORGE:
                    config.Forge forge = SingletonObject<Game>.instance.configObject.Forge[shopItem.goods_id];
                    BuyConsume(forge.PriceType, forge.Price * (shopItem.buy_num + 1));

                    break;
            }
            // The home UI is refreshed so the reduced currency is shown.
            HomePage.instance.EditUI();
        }

        private void BuyConsume(int type, int data)
        {
            // type is compared against PriceType. GOLD takes the amount from Coin and DIAMOND from
            // Diamond, while ACTIVE and any other type leave both balances unchanged.
            switch (type)
            {
                case PriceType.GOLD:
                    SingletonObject<Game>.instance.dataObject.data.Coin -= data;

                    break;
                case PriceType.DIAMOND:
                    SingletonObject<Game>.instance.dataObject.data.Diamond -= data;
                    break;
                case PriceType.ACTIVE:
                    break;
            }
        }

        /// <summary>
        /// 打开宝箱
        /// </summary>
        /// <param name="reward">购买宝箱奖励</param>
        private void BuyBox(chest_reward reward, string boxIcon)
        {
            // Entries are added in a fixed order (gold, diamond, material, blueprints, hero
            // cards), and OpenChestPage receives them in that order.
            List<RewardItem.DataModel> rewards = new List<RewardItem.DataModel>();
            // Money is skipped when it is null, and each currency is added only when it is above
            // zero, so a zero amount produces no entry.
            if (reward.money != null && reward.money.gold > 0)
            {
                SingletonObject<Game>.instance.dataObject.data.Coin += reward.money.gold;
                RewardItem.DataModel goldReward = new RewardItem.DataModel();
                goldReward.Type = ItemType.GOLD;
                goldReward.Icon = "task_gold";
                goldReward.ItemName = Localization.Get("ShopPage_100004");
                goldReward.Number = reward.money.gold;

                rewards.Add(goldReward);
            }
            if (reward.money != null && reward.money.diamond > 0)
            {
                SingletonObject<Game>.instance.dataObject.data.Diamond += reward.money.diamond;
                RewardItem.DataModel diamondReward = new RewardItem.DataModel();

                diamondReward.Type = ItemType.DIAMOND;
                diamondReward.Icon = "task_diamond";
                diamondReward.ItemName = Localization.Get("ShopPage_100003");
                diamondReward.Number = reward.money.diamond;

                rewards.Add(diamondReward);
            }
            // SetMaterialData runs only when material is non-null, and its return value decides
            // whether the material entry is shown.
            if (reward.material != null
                && SingletonObject<Game>.instance.dataObject.SetMaterialData(reward.material.itemid, reward.material.count))
            {
                RewardItem.DataModel materialReward = new RewardItem.DataModel();
                materialReward.Type = ItemType.MATERIAL;
                materialReward.Icon = "task_material";
                materialReward.ItemName = Localization.Get("ShopPage_100008");
                materialReward.Number = reward.material.count;

                rewards.Add(materialReward);

            }
            // Each blueprint id in the reply becomes a new forge entry. Its icon and name come
            // from the Equipment config, keyed by the same id.
            foreach (int forgeid in reward.forge)
            {
                forge forge = new forge();
                forge.ID = forgeid;
                SingletonObject<Game>.instance.dataObject.data.forges.Add(forge);

                RewardItem.DataModel forgeReward = new RewardItem.DataModel();
                forgeReward.Type = ItemType.BLUEPRINT;
                forgeReward.Icon = SingletonObject<Game>.instance.configObject.Equipment[forgeid].Icon;
                forgeReward.ItemName = Localization.Get(SingletonObject<Game>.instance.configObject.Equipment[forgeid].Name);
                forgeReward.Number = 1;

                rewards.Add(forgeReward);
            }
            // ForgePage is only flagged for reload if it currently exists.
            if (ForgePage.instance != null)
            {
                ForgePage.instance.IsUpdateData = true;
            }

            HomePage.instance.EditUI();

            // For each hero card, the count shown is the reply's count minus the Piece of the
            // local hero with the same UID. With count 12 and Piece 8 it shows 4; with no local
            // hero it shows 12.
            foreach (simple_hero simpleHero in reward.card)
            {
                int num = 0;
                num = simpleHero.count;

                foreach (hero hero in SingletonObject<Game>.instance.dataObject.data.heros)
                {
                    if (hero.UID == simpleHero.hero_uid)
                    {
                        num = simpleHero.count - hero.Piece;
                        break;
                    }
                }


                RewardItem.DataModel heroCardReward = new RewardItem.DataModel();
                heroCardReward.Type = ItemType.HERO;
                heroCardReward.Icon = SingletonObject<Game>.instance.configObject.Heros[simpleHero.itemid].Icon;
                heroCardReward.ItemName = Localization.Get(SingletonObject<Game>.instance.configObject.Heros[simpleHero.itemid].Name);
                heroCardReward.Number = num;

                rewards.Add(heroCardReward);

                // CoverData receives the reply's total count, and it is called after num has been
                // taken from the local Piece.
                HeroPage.instance.CoverData(simpleHero.hero_uid, simpleHero.itemid, simpleHero.count);
                ShopPage.instance.SetDynamicItem(GoodsType.HERO, simpleHero.itemid);
            }
            // Unity's bool conversion of the instance tests whether HeroPage exists before it is
            // flagged for reload.
            if (HeroPage.instance)
            {
                HeroPage.instance.IsUpdateData = true;
            }

            // The LoadingPage is closed first, and then the chest page is created and filled with
            // the rewards and the box icon.
            ButtonOnClick_Close(null);
            UIManager.CreateUI("OpenChestPage", false, false);
            OpenChestPage.instance.SetData(rewards, boxIcon);
        }

        /// <summary>
        /// 购买金币
        /// </summary>
        /// <param name="shopItem">购买物品信息</param>
        private void BuyGold(shop_statics_info shopItem)
        {
            // The coin amount comes from the Gold config for goods_id; the price was already
            // deducted by BuyConsume before this runs.
            int count = SingletonObject<Game>.instance.configObject.Gold[shopItem.goods_id].Count;
            SingletonObject<Game>.instance.dataObject.data.Coin += count;

            string str = String.Format(Localization.Get("TipPage_100014"), count);
            PromptInfoPage.instance.ShowPromptInfo(str, Color.green);
            // Closes the LoadingPage, and the home UI is then redrawn with the new coin total.
            ButtonOnClick_Close(null);
            HomePage.instance.EditUI();
        }
        #endregion


        /// <summary>
        /// 关闭所有界面
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_CloseAll(GameObject obj)
        {
            // UIManager.OrderCloseAll closes every open page; obj is not used.
            UIManager.OrderCloseAll();
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="obj">按钮点击对象</param>
        public virtual void ButtonOnClick_Close(GameObject obj)
        {
            // Closes one page through UIManager.CloseUI. obj is never read, which is why the
            // response callbacks pass null.
            UIManager.CloseUI();
        }
    }
}

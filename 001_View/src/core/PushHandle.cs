/*
 * Handles server push messages on the client. RegisterAll binds each protobuf push type and
 * message name to a static handler on the game's net object. Each handler casts the incoming
 * message, updates the data, state and prompt objects held by Game.instance, and refreshes
 * whichever UI pages currently have a live instance; closed pages are skipped. Entering a battle
 * takes two steps: the push triggers a request, and the response to that request loads the Battle
 * scene.
 */
using System.Security.Cryptography;
using UnityEngine;
using ProtoBuf;

using System.Collections.Generic;

using common;
using net;



namespace core
{
	public static class PushHandle
	{
		/// <summary>
		/// Must run after Game.instance.netObject exists. The string is the name each push arrives
		/// under, and the generic argument is the type it is read as.
		/// </summary>
		public static void RegisterAll()
		{
			Game.instance.netObject.Register<slg_message.match_cancel_push>("MatchCancelPush",OnMatchCancelPush);
			Game.instance.netObject.Register<slg_message.enter_battle_push>("EnterBattlePush", OnPushEnterBattle);

			Game.instance.netObject.Register<slg_message.task_completed_push>("TaskFinshedPush", OnPushTaskCompleted);
			Game.instance.netObject.Register<slg_message.task_update_push>("TaskUpdatePush",OnPushUpdateTask);
			Game.instance.netObject.Register<slg_message.add_mail_push>("AddMailPush",OnPushAddMail);
			Game.instance.netObject.Register<slg_message.notice_push>("NoticePush",OnPushNotice);

			Game.instance.netObject.Register<slg_message.gm_push>("GMPush", OnGMPush);

			Game.instance.netObject.Register<slg_message.friend_chat_push>("FriendChatPush", OnFriendChat);
			Game.instance.netObject.Register<slg_message.global_chat_push>("GlobalPush", OnGlobalChat);
			Game.instance.netObject.Register<slg_message.add_friend_push>("FriendUpdatePush", OnFriendUpdate);
			Game.instance.netObject.Register<slg_message.friend_status_push>("FriendStatusPush", OnFriendStatus);

			Game.instance.netObject.Register<slg_message.season_start_push>("NewSeasonStartPush", OnNewSeasonStart);
           	Game.instance.netObject.Register<slg_message.update_discount_push>("UpdateDiscountPush", OnUpdateDiscount);
			Game.instance.netObject.Register<slg_message.invite_push>("InvitePush", OnInvitePush);
		}

		/// <summary>
		/// An invite from another player (the test lobby): stored for TestBattleResponse, which it opens.
		/// </summary>
		public static void OnInvitePush(ProtoBuf.IExtensible obj)
		{
			// Stores the invite before the prefab is created, so the page finds it already in
			// place.
			Game.instance.dataObject.PushData("inviteData", obj);
			View.ViewUtils.CreateUIPrefab("TestBattleResponse");
		}

		/// <summary>
		/// Acts only when err_code reports success: it closes the match page if one is open and
		/// clears the Matching flag.
		/// </summary>
		public static void OnMatchCancelPush(ProtoBuf.IExtensible obj)
		{

			slg_message.match_cancel_push data = obj as slg_message.match_cancel_push;
			if(NetService.CheckSuccess(data.err_code))
			{	
				if(View.HomePage.instance!=null)
				{
					View.HomePage.instance.CloseMatchPage();
				}
				Game.instance.stateObject.ClearMatch();
			}
		}
		
		public static void OnPushEnterBattle(ProtoBuf.IExtensible obj)
		{
			Debug.Log("--------------------OnPushEnterBattle"+Game.instance.stateObject.CanBattleNow());
			slg_message.enter_battle_push data = obj as slg_message.enter_battle_push;

			// CanBattleNow checks only the Login flag; when it fails, the push is dropped with no
			// reply.
			if(Game.instance.stateObject.CanBattleNow() == true )
			{
				slg_message.enter_battle_request sdata = new slg_message.enter_battle_request();
				sdata.battle_id = data.battle_id;

				// The answer arrives in EnterBattleResponse.
				Game.instance.netObject.Request<slg_message.enter_battle_response>(
					"BattleService.EnterBattle",
					sdata,
					EnterBattleResponse);
			}
		}


		public static void EnterBattleResponse(ProtoBuf.IExtensible obj)
		{
			// The pools are emptied first, whether or not the entry succeeds.
			Game.instance.uiPoolMgr.PoolDespawnAll();
            Game.instance.chatPoolMgr.PoolDespawnAll();
			Game.instance.effectPoolMgr.PoolDespawnAll();
			
			slg_message.enter_battle_response data = obj as slg_message.enter_battle_response;
			
			// The game mode is taken before err_code is checked, so it changes on failure too.
			Game.instance.GameMode = data.battle_data.game_mode;
			if(NetService.CheckSuccess(data.err_code))
			{	
				Game.instance.dataObject.PushData("battleData", data.battle_data);
				// ChangeToBattle swaps the Matching flag for Battle before the Battle scene starts
				// loading asynchronously.
				Game.instance.stateObject.ChangeToBattle();
				
				if(View.HomePage.instance != null)
				{
					View.HomePage.instance.CloseMatchCancel();
				}
			  
			  UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Battle");
			}
			else
			{
				Debug.LogError("enter battle failed");
				string tex = Localization.Get("TipPage_100003");
				if(View.PromptInfoPage.instance != null)
				{
					View.PromptInfoPage.instance.ShowPromptInfo(tex,Color.white,0.0f);
				}
				
				// On failure, the player goes back to the match page if the home page is open;
				// otherwise the Main scene is loaded.
				if(View.HomePage.instance != null)
				{
					View.HomePage.instance.CloseMatchPage();
				}
				else
				{
					UnityEngine.SceneManagement.SceneManager.LoadScene("Main");
				}
			   
			}
		}

		public static void OnPushTaskCompleted(ProtoBuf.IExtensible obj)
		{
			slg_message.task_completed_push data = obj as slg_message.task_completed_push;
			Debug.Log("OnPushTaskCompleted" + data.uid);
			View.TaskPage.MissionCompleted(data);
		}

		public static void OnPushUpdateTask(ProtoBuf.IExtensible obj)
		{
			slg_message.task_update_push data = obj as slg_message.task_update_push;
			Debug.Log("OnPushUpdateTask" + data.uid);
			// Pushes for an unknown task uid are ignored. Otherwise add_progress is added to the
			// stored progress, and the task's row at task.pos is marked dirty and redrawn.
			common.task task =  Game.instance.dataObject.data.tasks.Find( d => {return (data.uid == d.uid);} );
			if(task == null)
			{
				return;
			}
			task.progress += data.add_progress;
			if(View.TaskPage.instance!=null)
			{
				View.TaskPage.instance.SetDirty(task.pos);
				View.TaskPage.instance.Refresh();
			}
		}

		public static void OnPushAddMail(ProtoBuf.IExtensible obj)
		{
			slg_message.add_mail_push  data = obj as slg_message.add_mail_push;
			Debug.Log("data.mail.uid:" + data.mail.uid);
			// Each push appends one mail and calls SetPrompt for MAIL with the value 1.
			Game.instance.dataObject.data.mails.Add(data.mail);
			Game.instance.promptManager.SetPrompt(View.PromptManager.DataType.MAIL, 1);
			if (View.MainPage.instance != null)
			{
				View.MainPage.instance.SetRedDot();
			}
		}

		public static void OnPushNotice(ProtoBuf.IExtensible obj)
		{
			  slg_message.notice_push  data = obj as slg_message.notice_push;
			  // Normal and champion notices go to the home page banner and are dropped if it is
			  // closed. Emergency and server-close notices show in red on the prompt page, or are
			  // kept in EmegencyNotice when that page does not exist. Any other type is ignored.
			  switch(data.type)
			  {
			  	 case slg_message.message_push_type.Normal_Message:
				 case slg_message.message_push_type.Champion_Change:
				 {
				 	if(View.HomePage.instance!=null)
			  		{
			  			View.HomePage.instance.SetPromptInfo(data.notice.content);
			  		}
					break;
				 }
				 case slg_message.message_push_type.Emergecy_Message:
				 case slg_message.message_push_type.Server_Close:
				 {
				 	if(View.PromptInfoPage.instance!=null)
					{
				 	  View.PromptInfoPage.instance.ShowPromptInfo(data.notice.content,Color.red,2.0f);
					}
					else
					{
						Game.instance.dataObject.EmegencyNotice = data.notice.content;

					}
					break;
				 }
			  }

		}
		
		public static void OnGMPush(ProtoBuf.IExtensible obj)
		{
			slg_message.gm_push  data = obj as slg_message.gm_push;
			
			// Each part is applied on its own: unlock data when present, a non-zero cup adjustment
			// added to Cup, and a non-zero medal appended to the medal list.
			if(data.unlock != null)
			{
				Game.instance.dataObject.SetUnlockData(data.unlock.unlock_hero,data.unlock.unlock_skill, data.unlock.unlock_forge);
			}
			if(data.adjust_cup != 0)
			{
				Game.instance.dataObject.data.Cup+=data.adjust_cup;
				if(View.HomePage.instance!=null)
				{
					View.HomePage.instance.EditUI();
				}
			}
			if(data.medal != 0)
			{
				Game.instance.dataObject.data.medals.Add(data.medal);
			}
		}

		public static void OnFriendChat(ProtoBuf.IExtensible obj)
		{
			slg_message.friend_chat_push  data = obj as slg_message.friend_chat_push;

			// Text wins when both fields are set; a push with neither is only logged.
			if(!string.IsNullOrEmpty(data.msg))
			{
				Game.instance.chatMessage.NewTextMessageComming(data.player_id,data.msg);

				if(View.SocialityPage.instance!=null)
				{
					View.SocialityPage.instance.SetFriendOfflineMsgState(data.player_id, true);
				}
			}
			else if(!string.IsNullOrEmpty(data.voice))
			{
				Game.instance.chatMessage.NewVoiceMessageComming(data.player_id,data.voice);

				if(View.SocialityPage.instance!=null)
				{
					View.SocialityPage.instance.SetFriendOfflineMsgState(data.player_id, true);
				}
			}
			else
			{
				Debug.LogError("[PushHandle.OnFriendChat] empty content. ");
			}
		}

		public static void OnGlobalChat(ProtoBuf.IExtensible obj)
		{
			slg_message.global_chat_push  data = obj as slg_message.global_chat_push;

			// World chat is shown only while the social page is open; otherwise the message is not
			// kept.
			if(View.SocialityPage.instance!=null)
			{
				Debug.Log("data.name:" + data.name);
				View.SocialityPage.instance.SetWorldChat(data.name,data.msg);
			}		
		}

		public static void OnFriendUpdate(ProtoBuf.IExtensible obj)
		{
			slg_message.add_friend_push  data = obj as slg_message.add_friend_push;

			// One push may carry any mix of delete, friend, request and update sections, handled
			// in that order.
			if(data.delete != null)
			{
				Debug.Log("有好友删除信息");
				foreach(var item in Game.instance.dataObject.Friends)
				{
					if(item.player_id ==  data.delete.player_id)
					{
						Game.instance.dataObject.Friends.Remove(item);
						// Leaves the loop right after Remove, so enumeration does not continue
						// over a collection that has just changed.
						break;
					}
				}

				if(View.SocialityPage.instance!=null)
				{
					// An open friend chat is closed before the list is re-sorted.
					if(View.SocialityPage.instance.friendChat.gameObject.activeSelf)
					{
						View.SocialityPage.instance.friendChat.ButtonOnClick_Return(null);
					}
									
					View.SocialityPage.instance.SortBasedOnScrollMovement();
				}
			}

			if(data.friend != null)
			{
				Debug.Log("有好友添加信息");
				// An accepted friend is added, then the pending request with the same player id
				// and its FRIEND prompt are removed. show_id must parse as an integer, or
				// int.Parse throws.
				Game.instance.dataObject.Friends.Add(data.friend);
				foreach(var item in Game.instance.dataObject.FriendRequests)
				{
					if(item.player_id == data.friend.player_id)
					{
						Game.instance.dataObject.FriendRequests.Remove(item);
						Game.instance.promptManager.RemoveData(View.PromptManager.DataType.FRIEND, int.Parse(item.show_id));
						break;
					}
				}

				if(View.SocialityPage.instance!=null)
				{
					View.SocialityPage.instance.SortBasedOnScrollMovement();
				}
			}

			if(data.request != null)
			{
				Debug.Log("有好友请求信息");

				if(View.PromptInfoPage.instance != null)
				{
					View.PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100033"), Color.white, 0.0f);
				}

				Game.instance.dataObject.FriendRequests.Add(data.request);
				// show_id must parse as an integer here too, since it becomes the FRIEND prompt
				// id.
				Game.instance.promptManager.SetPrompt(View.PromptManager.DataType.FRIEND, int.Parse(data.request.show_id));

				if(View.FriendRequestPage.instance != null)
				{
					View.FriendRequestPage.instance.ResetList();
				}
			}

			if(data.update != null)
			{
				Debug.Log("有好友更新信息");
				for(int i = 0; i < Game.instance.dataObject.Friends.Count; i++)
				{
					if(Game.instance.dataObject.Friends[i].player_id == data.update.player_id)
					{
						Game.instance.dataObject.Friends[i] = data.update;
						// When the update matches a friend, this return ends the handler, skipping
						// the red-dot and request-effect refresh below. Only ids that no friend
						// matches fall through to the request list.
						return;
					}
				}

				for(int i = 0; i < Game.instance.dataObject.FriendRequests.Count; i++)
				{
					if(Game.instance.dataObject.FriendRequests[i].player_id == data.update.player_id)
					{
						Game.instance.dataObject.FriendRequests[i] = data.update;
						break;
					}
				}
			}

			if(View.HomePage.instance!=null)
			{
				View.HomePage.instance.SetRedDot();
			}

			if(View.SocialityPage.instance!=null)
			{
				View.SocialityPage.instance.SetFriendRequestEffect();
			}
		}

		public static void OnFriendStatus(ProtoBuf.IExtensible obj)
		{
			slg_message.friend_status_push  data = obj as slg_message.friend_status_push;
			Debug.Log("有好友状态信息");
			// Unknown player ids change nothing.
			for(int i = 0; i < Game.instance.dataObject.Friends.Count; i++)
			{
				if(Game.instance.dataObject.Friends[i].player_id == data.player_id )
				{
					Game.instance.dataObject.Friends[i].status = data.status;
					if(View.SocialityPage.instance!=null)
					{
						View.SocialityPage.instance.UpdateFriendState(data.player_id, data.status);
					}
					break;
				}
			}
		}
		
		public static void OnNewSeasonStart(ProtoBuf.IExtensible obj)
		{
			slg_message.season_start_push  data = obj as slg_message.season_start_push;
			Debug.Log("开始新赛季");
			
			// Replaces the stored cup value with the season value rather than adding to it.
			Game.instance.dataObject.data.Cup = data.cup;
			
		}

        //折扣更新
        public static void OnUpdateDiscount(ProtoBuf.IExtensible obj)
        {
            slg_message.update_discount_push switchend = obj as slg_message.update_discount_push;
            // Replaces the discount list as a whole.
            Game.instance.dataObject.data.shop_statics.Clear();
            Game.instance.dataObject.data.shop_statics.AddRange(switchend.shop_statics);
            Game.instance.promptManager.SetPrompt(View.PromptManager.DataType.SHOP, 1);
			if(View.HomePage.instance!=null)
			{
				View.HomePage.instance.SetRedDot();
			}
            // If the shop details page is active, every page is closed in order.
            if (View.ShopOtherDetailsPage.instance != null && View.ShopOtherDetailsPage.instance.isActiveAndEnabled)
            {
                View.UIManager.OrderCloseAll();
            }
            if (View.ShopPage.instance != null)
            {
                View.ShopPage.instance.SetStaticItem();
            }
        }

   


	}
}

/*
 * Keeps the client's session data for the logged-in player and drives the login sequence. That
 * sequence is Auth.VerifyAccount, then Game.Login, then Friend.Login, and it ends in _EnterGame,
 * which picks the scene. On login, _InitData stores the player_info and starts two coroutines that
 * wait out the task and shop refresh periods, computed as the server stamp minus a stored
 * baseline. Each successful refresh response replaces the list, moves the baseline forward and
 * restarts its coroutine. The object also holds a one-shot key/value store for passing proto
 * messages across scenes, task-reward and unlock data, and red-dot prompts set through the Game's
 * promptManager.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using ProtoBuf;
using System.Collections;
using System.Collections.Generic;
using util;
using common;
using net;
using View;
using slg_message;

namespace core.service
{
	public class DataServiceObject : MonoBehaviour
	{
		/// <summary>
		/// Null until a successful login reaches _InitData; the task, shop, mail and unlock methods
		/// all read it.
		/// </summary>
		private global::common.player_info _data;
		private List<friend_info> friends;//添加上次登录好友列表
		private List<friend_info> friendRequests;//添加上次登录好友申请列表
        private TDGAAccount _account;
		private string emegencyNotice; // 当前紧急公告

        // 跳过新手引导
        public bool needGuide = true;

		/// <summary>
		/// Seconds left before the shop refresh. _RefreshShop lowers it by one each second, so it
		/// can be shown as a live countdown.
		/// </summary>
		public long ShopRefreshTime
		{
			get { return shopRefreshTime; }
		}

		public common.player_info data
		{
			get
			{
				return _data;
			}
		}

		public List<friend_info> Friends
		{
			get
			{
				return friends;
			}
		}

        public List<friend_info> FriendRequests
        {
            get
            {
                return friendRequests;
            }
        }

		public string EmegencyNotice
		{
			get { return emegencyNotice; }
			set { emegencyNotice = value; }
		}

		public List<global::slg_message.task_completed_push> TaskRewardData
		{
			get { return taskRewardData; }
		}

		//Store battle ID when login in case user left the game when game in battle.
        long _banLeftTime;//封号剩余时间
        /// <summary>
        /// Set from the login response; a value above zero makes _EnterGame rejoin that battle
        /// instead of loading a scene.
        /// </summary>
        long _battleIDWhenLogin;

        /// <summary>
        /// Holds one value per key: PushData overwrites, and PopData removes the entry, so each
        /// pushed value can be read only once.
        /// </summary>
        Dictionary<string, ProtoBuf.IExtensible> _dataStore = new Dictionary<string, ProtoBuf.IExtensible>();

		List<global::slg_message.task_completed_push> taskRewardData = new List<global::slg_message.task_completed_push>();

        bool _valid = false;

		/// <summary>
		/// The two baselines hold the previous stamp; each countdown is the current stamp minus its
		/// baseline, e.g. baseline 1000 and ShopStamp 1600 give 600 seconds.
		/// </summary>
		long shopRefreshTime = 0;
		long shopLastRefreshTime = 0;
		long lastRefreshTaskTime = 0;
        #region MonoBehavior Functions
		private void OnDestory()
		{
			this.StopAllCoroutines();
		}
        #endregion

		#region Data Refresh And Update
		/// <summary>
		/// Inits the data. Called when login.
		/// </summary>
		/// <param name="data">Data.</param>
		private void _InitData(global::common.player_info data)
		{
			this._data = data;
            // Marking the guide steps done on the received data sends _EnterGame to Main through
            // Loading instead of the Guide scene, since it checks guide_1.
            if(!needGuide)
            {
                data.guide.guide_1 = true;
                data.guide.guide_2 = true;
                data.guide.guide_3 = true;
            }

			// At login both baselines are the server's current time, so the first countdowns run
			// until the stamps sent by the server.
			shopLastRefreshTime = data.SystemStamp;
			lastRefreshTaskTime = data.SystemStamp;
			StartCoroutine(_RefreshTask());
			StartCoroutine(_RefreshShop());
            _valid = true;
		}

		/// <summary>
		/// Registers the player.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="pwd">Password.</param>
		public void RegisterPlayer(string name, string pwd)
		{
		}

		/// <summary>
		/// Logins the player.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="pwd">Pwd.</param>
		public void LoginPlayer(string name, string pwd,string token, game_channel chanel, functional<Exception> finished)
		{			
			auth_request req = new auth_request();
			req.account = name;
			req.pwd = pwd;
			req.token = token;
			req.channel = chanel;
			req.version = SingletonObject<Game>.instance.netObject.netVersion;

            // Saved so the parameterless LoginPlayer overload can repeat the login with the same
            // account, token and channel.
            PlayerPrefs.SetString("Username", name);
            PlayerPrefs.SetString("Password", req.pwd);
            PlayerPrefs.SetString("token", token);
            PlayerPrefs.SetInt("chanel", (int)chanel);

			SingletonObject<Game>.instance.netObject.Request<auth_response>(
				"Auth.VerifyAccount", req, delegate(IExtensible obj)
			{
				_AuthRes(obj,name, finished);
			});
		}

		public void LoginPlayer(functional<Exception> finished)
		{			
			// Reads back what the other overload saved; after a failed auth, _AuthRes has blanked
			// the username and password, but the token and channel remain.
			string name = PlayerPrefs.GetString("Username");
			string pwd = PlayerPrefs.GetString("Password");
            string token = PlayerPrefs.GetString("token");
            game_channel chanel = (game_channel)PlayerPrefs.GetInt("chanel");

			auth_request req = new auth_request();
			req.account = name;
			req.pwd = pwd;
            req.token = token;
            req.channel = chanel;
			req.version = SingletonObject<Game>.instance.netObject.netVersion;

			SingletonObject<Game>.instance.netObject.Request<auth_response>(
				"Auth.VerifyAccount", req, delegate(IExtensible obj)
				{
					_AuthRes(obj,name, finished);
				});
		}

		/// <summary>
		/// Pushes the data, for scene transition.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="data">Data.</param>
		public void PushData(string key, ProtoBuf.IExtensible data)
		{
			_dataStore[key] = data;
		}
		
		/// <summary>
		/// Pops the data.
		/// </summary>
		/// <returns>The data.</returns>
		/// <param name="key">Key.</param>
		public ProtoBuf.IExtensible PopData(string key)
		{
			// Returns null both for a missing key and for a stored null, and removes the entry on
			// a hit.
			ProtoBuf.IExtensible ret = null;
			if (_dataStore.TryGetValue(key, out ret))
			{
				_dataStore.Remove(key);
				return ret;
			}
			return null;
		}
		
		#endregion
		
		#region Communication with server
		/// <summary>
		/// Refresh task request.
		/// </summary>
		public void RefreshTaskRequest()
		{
			refresh_task_request req = new refresh_task_request();

			SingletonObject<Game>.instance.netObject.Request<refresh_task_response>("Game.TaskRefresh",
				req, _RefreshTaskResponse, true);

			Debug.Log("[DataServiceObject.RefreshTaskRequest]");
		}


		/// <summary>
		/// Refresh dynamic item list.
		/// </summary>
		private void RefreshDynamicItemList()
		{
			//如果在商店购买英雄，信息界面还在的情况下，将他关闭
			if(ShopItemDetailsPage.instance!=null && ShopItemDetailsPage.instance.isActiveAndEnabled)
			{
           		 UIManager.OrderCloseAll();
			}

			refresh_shop_request req = new refresh_shop_request();
			
			SingletonObject<Game>.instance.netObject.Request<refresh_shop_response>("Game.RefreshShop",
			                                                                       req, _RefreshDynamicItemListResponse);
		}
		
		#endregion

		#region HandleResponse

		/// <summary>
		/// Sets the TaskShopReward data.
		/// </summary>
		/// <param name="rewardData">Reward data.</param>
		public void SetTaskRewardData(task_completed_push rewardData)
		{
			taskRewardData.Add(rewardData);
		}

		public void RemoveTaskRewarduUnlockData(long uid)
		{
			// Only the first entry with a matching uid loses its unlock data; the entry itself
			// stays in the list.
			foreach (var item in taskRewardData)
			{
				if (item.uid == uid)
				{
					item.unlock = null;
					break;
				}
			}
		}

		public void ClearTaskRewardData()
		{
			taskRewardData.Clear();
		}

		/// <summary>
		/// Adds the unlock data. Handles task complete push.
		/// </summary>
		/// <param name="heros">Heros.</param>
		/// <param name="skills">Skills.</param>
		/// <param name="forges">Forges.</param>
		public void SetUnlockData(List<simple_hero> heros, List<extra_skill> skills, List<forge> forges)
		{
			// With nothing unlocked, no prompt is shown and no data changes.
			if (heros.Count == 0 && skills.Count == 0 && forges.Count == 0)
				return;
			
			// One tip per category, however many items of that category arrived.
			if (heros.Count > 0)
			{
				string heroUnlock = Localization.Get("TipPage_100004");
				PromptInfoPage.instance.ShowPromptInfo(heroUnlock, Color.green, 2.0f);
			}
			if (skills.Count > 0)
			{
				string skillUnlock = Localization.Get("TipPage_100005");
				PromptInfoPage.instance.ShowPromptInfo(skillUnlock, Color.green, 2.0f);
			}
			if (forges.Count > 0)
			{
				string forgeUnlock = Localization.Get("TipPage_100006");
				PromptInfoPage.instance.ShowPromptInfo(forgeUnlock, Color.green, 2.0f);
			}
			
			foreach (var h in heros)
			{			
				print("有解锁数据：英雄 ID:" + h.itemid +
				                    "\tUID:" + h.hero_uid + "\tCount:" + h.count);
				//Duplicated?
				bool found = false;
				// Heroes are matched by item ID against those already owned; a duplicate is
				// skipped and sets no prompt.
				foreach (var uid in data.heros)
				{
					if (uid.ID == h.itemid)
					{
						found = true;
						break;
					}
				}
				if (found)
					continue;
				
				var hero = new common.hero();
				hero.ID = h.itemid;
				hero.UID = h.hero_uid;
				// A count of -1 becomes 0 pieces; any other count is kept, e.g. 5 gives Piece 5.
				hero.Piece = h.count != -1 ? h.count : 0;
				hero.Level = 1;
				data.heros.Add(hero);
				SingletonObject<Game>.instance.promptManager.SetPrompt(PromptManager.DataType.HERO, h.itemid);
			}
			
			
			foreach (var s in skills)
			{
				print("有解锁数据：技能 ID:" + s.ID);
				//Duplicated?
				bool found = false;
				foreach (var uid in data.skills)
				{
					if (uid.ID == s.ID)
					{
						found = true;
						break;
					}
				}
				if (found)
					continue;
				
				var skill = new common.extra_skill();
				skill.ID = s.ID;
				data.skills.Add(skill);
			}
			
			foreach (var f in forges)
			{
				print("有解锁数据：图纸 ID:" + f.ID);
				//Duplicated?
				bool found = false;
				foreach (var existing in data.forges)
				{
					if (existing.ID == f.ID)
					{
						found = true;
						break;
					}
				}
				if (found)
					continue;
				
				var forge = new common.forge();
				forge.ID = f.ID;
				data.forges.Add(forge);
				SingletonObject<Game>.instance.promptManager.SetPrompt(PromptManager.DataType.BLUEPRINT, f.ID);
			}
		}
		
		/// <summary>
		/// Sets the material data.
		/// </summary>
		public bool SetMaterialData(int id, int number)
		{
			// Only one material is held: null creates it, the same ID adds to the amount, and a
			// different ID returns false and changes nothing. E.g. holding ID 3 with 10, (3, 5)
			// gives 15 and true, while (4, 1) gives false.
			if (data.material == null)
			{
				material mat = new material();
				mat.ID = id;
				mat.amount = number;
				data.material = mat;
				return true;
			}
			else if(data.material != null && data.material.ID==id )
			{
				data.material.amount += number;
				return true;
			}
			else
				return false;
		}
		#endregion
		
		#region Communication With Persistent Data And Scene
		/// <summary>
		/// Login from server, after handling datas, enter next scene and then destroy self.
		/// </summary>
		private void _EnterGame()
		{
			// 初始化 iap 服务
			SingletonObject<Game>.instance.iapManager.Initialize();

			// Rejoining a pending battle takes priority over the guide check.
			if (_battleIDWhenLogin > 0)
			{
				SingletonObject<Game>.instance.stateObject.ChangeToBattle();

				enter_battle_request req = new global::slg_message.enter_battle_request();
				req.battle_id = _battleIDWhenLogin;
				SingletonObject<Game>.instance.netObject.Request<enter_battle_response>(
					"BattleService.EnterBattle", req, PushHandle.EnterBattleResponse);
			}
			else if (data.guide.guide_1)
			{
				// The target scene name is set before the Loading scene is loaded.
				CommonDefines.Loading.LOAD_SCENE_NAME = "Main";
				SceneManager.LoadScene("Loading");
			}
			else
			{
				SceneManager.LoadScene("Guide");
			}
		}
		#endregion

		#region HandleResponse
		/// <summary>
		/// Inner function handles auth_response.
		/// If success, invoke login to do next steps.
		/// Otherwise invoke finished with error.
		/// </summary>
		/// <param name="obj">Object.</param>
		/// <param name="name">Name.</param>
		/// <param name="finished">Finished.</param>
		private void _AuthRes(IExtensible obj, string name, functional<Exception> finished)
		{
			auth_response res = obj as auth_response;
			// On success, the player_id from the auth reply is used for the Game.Login request and
			// to register the account with name and type.
			if (NetService.CheckSuccess(res.err_code))
			{
				login_request req = new global::slg_message.login_request();
				req.player_id = res.info.player_id;
                _account = TDGAAccount.SetAccount(res.info.player_id.ToString());
                _account.SetAccountName(name);
                _account.SetAccountType(AccountType.REGISTERED);
				SingletonObject<Game>.instance.netObject.Request<login_response>(
					"Game.Login", req, delegate(IExtensible d)
				{
					_LoginRes(d, finished);
				});
			}
			else
			{
				// A version mismatch gets its own message and every other failure gets a general
				// one; both paths then blank the stored username and password.
				if ((int)res.detailCode == (int)auth_response.DetailCode.InvalidVersion)
				{
					if (finished != null)
					{
						finished(new Exception(Localization.Get("TipPage_100042")));
					}
				}
				else
				if (finished != null)
				{
					finished(new Exception(Localization.Get("TipPage_100043")));
				}
                //清除存储的密码
                PlayerPrefs.SetString("Username", string.Empty);
                PlayerPrefs.SetString("Password", string.Empty);
			}
		}
		
		/// <summary>
		/// Inner function handles login_response.
		/// If success, invoke _InitData, and then finished without error.
		/// </summary>
		/// <param name="obj">Object.</param>
		/// <param name="finished">Finished.</param>
		private void _LoginRes(IExtensible obj, functional<Exception> finished)
		{			
			login_response res = obj as login_response;
			if (NetService.CheckSuccess(res.err_code))
			{
				// finished(null) runs after the state change and _InitData but before the ban time
				// and battle id are stored and before the friend data arrives.
				SingletonObject<Game>.instance.stateObject.Login();
				
				_InitData(res.info);
				if (finished != null)
				{
					finished(null);
				}
				_banLeftTime = res.banLeftTime;
				_battleIDWhenLogin = res.battleId;

				//将好友列表与申请列表存起来
				_SetFriends();
				SetMailRedDot();
				SetTaskAndShopRedDot();
			}
			else
			{
				if (finished != null)
				{
					finished(new Exception(Localization.Get("TipPage_100043")));
				}
			}
		}

		/// <summary>
		/// Refresh task response. Just set data when success.
		/// </summary>
		/// <param name="obj">Object.</param>
		private void _RefreshTaskResponse(IExtensible obj)
		{
			refresh_task_response res = obj as refresh_task_response;
			
			if (NetService.CheckSuccess(res.err_code))
			{
				// An empty task list leaves the data as it is and starts no new coroutine, so the
				// timed task refresh stops there.
				if(res.taskList.Count!=0)
				{//左侧按钮上的次数刷新
					_data.leftTaskReplace = res.left_replace;
					
					_data.tasks.Clear();
					_data.tasks.AddRange(res.taskList);		
					//刷新任务界面
					if(TaskPage.instance!=null)
						TaskPage.instance.ForceRefreshAll();

					// The old stamp becomes the baseline and the new stamp the target, e.g. old
					// 1000 and new 1600 make the next wait 600 seconds.
					lastRefreshTaskTime = _data.TaskStamp;
					_data.TaskStamp = res.task_stamp;

					SingletonObject<Game>.instance.promptManager.SetPrompt(PromptManager.DataType.TASK, 1);
					if (HomePage.instance != null)
					{
						HomePage.instance.SetRedDot();
					}
					
					// Restarts the one-shot countdown for the next task refresh.
					StartCoroutine(_RefreshTask());
				}
			}
			else
			{
				Debug.Log("refresh task failed.");
			}
		}

		
		/// <summary>
		/// Refresh dynamic item list response.
		/// </summary>
		/// <param name="obj">Object.</param>
		private void _RefreshDynamicItemListResponse(IExtensible obj)
		{
			refresh_shop_response res = obj as refresh_shop_response;

			// On failure nothing changes and no coroutine restarts, so the shop countdown stays at
			// or below zero.
			if (NetService.CheckSuccess(res.err_code))
			{
				print("刷新动态物品成功~");
				_data.shopItems.Clear();
				foreach(var item in res.shopItems.item)
				{
					_data.shopItems.Add(item);
				}

				shopLastRefreshTime = _data.ShopStamp;
				_data.ShopStamp = res.ShopStamp;

				SingletonObject<Game>.instance.promptManager.SetPrompt(PromptManager.DataType.SHOP, 1);

				if (HomePage.instance != null)
				{
					HomePage.instance.SetRedDot();
				}

				StartCoroutine(_RefreshShop());

				if(ShopPage.instance!=null)
				{
					ShopPage.instance.SetDynamicItem();
				}
			}
		}
		
		private void _SetFriends()
		{
			player_friend_login_request req = new global::slg_message.player_friend_login_request();
			// Reads the player's uid through the Game singleton's dataObject, which _InitData has
			// already filled by this point.
			req.player_id = SingletonObject<Game>.instance.dataObject.data.uid;
			SingletonObject<Game>.instance.netObject.Request<player_friend_login_response>(
				"Friend.Login", req, _PlayerFriendLoginResponse,false);
		}
		//新增刷新好友列表
		private void _PlayerFriendLoginResponse(IExtensible obj)
		{
			player_friend_login_response res = obj as player_friend_login_response;
			if (NetService.CheckSuccess(res.err_code))
			{
				print("res.friends.Count:"+res.friends.Count);
				friends = res.friends;
				print("res.friend_requests.Count:"+res.friend_requests.Count);
                friendRequests = res.friend_requests;

                SetFriendRedDot();
			}
			// Runs whether or not the friend request succeeded, so a failed friend login still
			// enters the game.
			_EnterGame();
		}
		#endregion
		
		#region Coroutine
		/// <summary>
		/// Coroutine, Refresh task until left none.
		/// </summary>
		/// <returns>The task.</returns>
		private IEnumerator _RefreshTask()
		{
			// The wait happens once and ends in a request; a stamp not later than the baseline
			// gives a zero or negative wait, so the request goes out almost at once.
			long seconds = _data.TaskStamp - lastRefreshTaskTime;
			
			Debug.Log("[DataServiceObject._RefreshTask] left " + seconds + " seconds.");
			yield return new WaitForSeconds(seconds);
			
			RefreshTaskRequest();
		}

		/// <summary>
		/// Refresh dynamic items in shop when the countdown runs out.
		/// </summary>
		/// <returns>The shop.</returns>
		private IEnumerator _RefreshShop()
		{
			shopRefreshTime = _data.ShopStamp - shopLastRefreshTime;

			Debug.Log("[DataServiceObject._RefreshShop] left " + shopRefreshTime + " seconds.");
			// The loop ends when the countdown reaches zero or when the application stops playing;
			// only the first case sends the refresh request.
			while (Application.isPlaying)
			{
				yield return new WaitForSeconds(1);
				--shopRefreshTime;
				if (shopRefreshTime <= 0)
				{
                    RefreshDynamicItemList();
                    break;
				}
			}
        }

		#endregion

        #region RedDot
        /// <summary>
        /// 设置好友红点
        /// </summary>
        private void SetFriendRedDot()
        {
            if (friendRequests != null && friendRequests.Count > 0)
            {
                foreach (friend_info info in friendRequests)
                {
                    // show_id is parsed as an int and used as the prompt key, which gives one
                    // friend prompt per pending request.
                    SingletonObject<Game>.instance.promptManager.SetPrompt(View.PromptManager.DataType.FRIEND, int.Parse(info.show_id));
                }
            }
        }

        /// <summary>
        /// 设置邮件红点
        /// </summary>
        private void SetMailRedDot()
        {
            if(data.mails !=  null && data.mails.Count >0)
            {
                foreach(mail info in data.mails)
                {
                    if(!info.read)//有未读消息
                    {
                        // A single unread mail is enough for the mail prompt, so the loop stops at
                        // the first one.
                        SingletonObject<Game>.instance.promptManager.SetPrompt(View.PromptManager.DataType.MAIL, 1);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 设置任务按钮和商店按钮的红点
        /// </summary>
        private void SetTaskAndShopRedDot()
        {
			System.DateTime logoutTime = View.TimestampUtils.NormalizeTimpstamp(_data.logout_time);
			System.DateTime currentTime = View.TimestampUtils.NormalizeTimpstamp(_data.SystemStamp);

            // Only the day-of-month of the two normalized times is compared, e.g. a logout at
            // 23:50 on the 3rd and a login at 00:10 on the 4th set both prompts.
            if (logoutTime.Day != currentTime.Day)
            {
                SingletonObject<Game>.instance.promptManager.SetPrompt(View.PromptManager.DataType.TASK, 1);
                SingletonObject<Game>.instance.promptManager.SetPrompt(View.PromptManager.DataType.SHOP, 1);
            }
        }

        /// <summary>
        /// 阅读过全部邮件
        /// </summary>
        public void SetMailsRead()
        {
            if (data.mails != null && data.mails.Count > 0)
            {
                foreach (mail info in data.mails)
                {
                    info.read = true;
                }
            }
            // Removes the mail prompt under key 1, the same key SetMailRedDot sets.
            SingletonObject<Game>.instance.promptManager.RemoveData(View.PromptManager.DataType.MAIL, 1);
        }
        #endregion
    }
}

/*
 * Home-screen panel, kept as a single instance, that wires its buttons to match, mail, task and
 * practice actions. InitUI runs from Start and does three things. It binds the mail, task,
 * practice and ladder-menu buttons to handlers on the shared main page service. It binds the scene
 * tiles to local match handlers and locks or unlocks the ladder tile from the player's medals. It
 * then refreshes the mail and task red dots. Match handlers switch the game state to matching,
 * send a match notify and open the match page on HomePage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using util;
using net;
using ProtoBuf;

namespace View
{
	public class MainPage : UIViewBase
	{
		public static MainPage instance;

		public UIButton taskButton;
		public UISprite taskPromptIcon;

		public UIButton highLadderButton;

		public UIButton mailboxButton;
		public UISprite mailPromptIcon;

		public UIButton practiceButton;

		public UIButton commonScene;
		public UIButton highLadderScene;
		public UISprite highLadderLock;
		public UIButton athleticsScene;

		public AudioClip lockAudio;
		public AudioClip unlockAudio;

		private UIPlaySound highLadderSound;

		void Awake()
		{
			// A second copy destroys its own GameObject, so instance keeps pointing at the first
			// one.
			if (MainPage.instance != null && MainPage.instance != this)
			{
				GameObject.Destroy(this.gameObject);
			}
			else
			{
				MainPage.instance = this;
			}
		}

		void Start()
		{
			InitUI();
		}

		public override void InitUI()
		{
			// The sound component is cached here because SetHighLadderLock swaps its clip, so this
			// line must run before that call.
			highLadderSound = highLadderScene.GetComponent<UIPlaySound>();
			UIEventListener.Get(highLadderButton.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_HighLadderButton;
			UIEventListener.Get(mailboxButton.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_MailButton;
			UIEventListener.Get(taskButton.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_TaskButton;
			UIEventListener.Get(practiceButton.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_PracticeButton;
			UIEventListener.Get(commonScene.gameObject).onClick = CommonMatch;

			// Chooses the ladder tile's click handler, so the ladder tile has no handler until
			// this runs.
			SetHighLadderLock();
			UIEventListener.Get(athleticsScene.gameObject).onClick = AthleticsMatch;
			SetRedDot();
		}

		void CommonMatch(GameObject obj)
		{
			// Builds a relaxed-mode request on map 0. The same three steps as
			// HighLadderMatchRequest follow, differing only in game mode.
			slg_message.match_request request = new slg_message.match_request();
			request.map_id = 0;
			request.game_mode = common.Game_Mode.GAME_MODEL_RELAXED;
			SingletonObject<Game>.instance.stateObject.changeToMatching();
			SingletonObject<Game>.instance.netObject.Notify("Game.MatchingNotify", request);
			HomePage.instance.ShowMatchPage();
		}

		void SetHighLadderLock()
		{
			// The tile unlocks when any owned medal id equals the configured ladder medal id. For
			// example, medals {3, 7} with ladder id 7 unlock on the second pass and return early,
			// skipping the locked branch below.
			foreach (int id in SingletonObject<Game>.instance.dataObject.data.medals)
			{
				if (id == SingletonObject<Game>.instance.configObject.GetLadderMedalId())
				{
					NGUITools.SetActive(highLadderLock.gameObject, false);
					highLadderSound.audioClip = unlockAudio;
					UIEventListener.Get(highLadderScene.gameObject).onClick = HighLadderMatch;
					return;
				}
			}
			// Reached only when no medal matched, including when the medal list is empty.
			NGUITools.SetActive(highLadderLock.gameObject, true);
			highLadderSound.audioClip = lockAudio;
			UIEventListener.Get(highLadderScene.gameObject).onClick = HighLadderLoackMatch;
		}

		void HighLadderMatch(GameObject obj)
		{
			// While guide step 5 is unfinished, the guide runs first and is given
			// HighLadderMatchRequest as its callback, so the match request is deferred rather than
			// skipped.
			if (!SingletonObject<Game>.instance.dataObject.data.guide.guide_5)
			{
				GuideUI.instance.Guide_5(HighLadderMatchRequest);
				return;
			}
			HighLadderMatchRequest();
		}
		void HighLadderMatchRequest()
		{
			slg_message.match_request request = new slg_message.match_request();
			request.map_id = 0;
			request.game_mode = common.Game_Mode.GAME_MODEL_LADDER;
			SingletonObject<Game>.instance.stateObject.changeToMatching();
			SingletonObject<Game>.instance.netObject.Notify("Game.MatchingNotify", request);
			HomePage.instance.ShowMatchPage();
		}

		void HighLadderLoackMatch(GameObject obj)
		{
			// A locked tile shows the localized description of the ladder medal, found by its id
			// in the config medal table.
			int ladderID = SingletonObject<Game>.instance.configObject.GetLadderMedalId();
			string Str = Localization.Get(SingletonObject<Game>.instance.configObject.Medal[ladderID].Des);
			PromptInfoPage.instance.ShowPromptInfo(Str, Color.white, 0.0f);
		}

		void AthleticsMatch(GameObject obj)
		{
			// The athletics tile only shows a fixed localized tip and starts no match.
			string Str = Localization.Get("TipPage_100023");
			PromptInfoPage.instance.ShowPromptInfo(Str, Color.white, 0.0f);
		}

		public void Replay(GameObject obj)
		{
			slg_message.replay_request request = new slg_message.replay_request();
			// Asks for the replay with uid 1; the answer arrives in _ReplayResponse.
			request.replay_uid = 1;

			SingletonObject<Game>.instance.netObject.Request
			<slg_message.replay_response>("Game.Replay", request, _ReplayResponse);

			Debug.Log(" replay request ");
		}

		void _ReplayResponse(IExtensible obj)
		{
			slg_message.replay_response response = obj as slg_message.replay_response;

			if (net.NetService.CheckSuccess(response.err_code))
			{
				// Data is accepted only if it is non-empty and its last command is Finish. The
				// whole response is stored under the replayData key before the battle scene loads.
				if (response.data.Count > 0 && response.data[response.data.Count - 1].cmd == "Finish")
				{
					SingletonObject<Game>.instance.dataObject.PushData("replayData", response);
					SceneManager.LoadScene("TestPVEBattle");
				}
				else
				{
					Debug.Log("invalid replay data format.");
					return;
				}
			}
			else
			{
				Debug.Log(" fetch replay data failed. ");
			}
		}

		public void SetRedDot()
		{
            // Each red dot is active exactly when the prompt manager reports a pending mail or
            // task prompt. It can be called again at any time to re-sync both dots.
            NGUITools.SetActive(mailPromptIcon.gameObject, SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.MAIL));
            NGUITools.SetActive(taskPromptIcon.gameObject, SingletonObject<Game>.instance.promptManager.GetPrompt(PromptManager.DataType.TASK));
		}
	}
}

/*
 * Shows the AI practice dialog and turns its two difficulty buttons into a match request. Each
 * handler closes every open UI at once and builds a match_request for map 0 with its own game
 * mode. It then puts the game state into matching, sends the request through the network notify
 * channel, and shows the match page on HomePage. The easy and hard handlers differ only in the
 * game mode they send.
 */
using UnityEngine;
using common;
using slg_message;

namespace View
{

    public class AIBattlePage : UIViewBase
    {
        public static AIBattlePage instance;

        public UISprite blockArea;
        public GameObject closeButton;
        public UIButton easyButton;
        public UIButton hardButton;


        void Awake()
        {
            // Only the first instance is kept in the static field; a later copy destroys its own
            // game object.
            if (instance != null && instance != this)
            {
                Destroy(gameObject);
            }
            else
            {
                instance = this;
            }

            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        // Use this for initialization
        void Start()
        {
            InitUI();
        }

        public override void InitUI()
        {
            // The block area and the close button share the close-all handler, so both dismiss
            // every open page rather than just this one.
            UIEventListener.Get(blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(closeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(easyButton.gameObject).onClick = PracticeEasyButton;
            UIEventListener.Get(hardButton.gameObject).onClick = PracticeHardButton;
        }

        public void PracticeEasyButton(GameObject obj)
        {
            UIManager.ImmediatelyCloseAll();

            match_request request = new match_request();
            request.map_id = 0;
            request.game_mode = Game_Mode.GAME_MODEL_AI_SIMPLE;
            util.SingletonObject<Game>.instance.stateObject.changeToMatching();
            util.SingletonObject<Game>.instance.netObject.Notify("Game.MatchingNotify", request);

            HomePage.instance.ShowMatchPage();
            HomePage.instance.CloseMatchCancel();
        }

        public void PracticeHardButton(GameObject obj)
        {
            UIManager.ImmediatelyCloseAll();

            match_request request = new match_request();
            request.map_id = 0;
            request.game_mode = Game_Mode.GAMe_MODEL_AI_DIFFCULT;
            util.SingletonObject<Game>.instance.stateObject.changeToMatching();
            util.SingletonObject<Game>.instance.netObject.Notify("Game.MatchingNotify", request);

            HomePage.instance.ShowMatchPage();
            HomePage.instance.CloseMatchCancel();
        }
    }
}

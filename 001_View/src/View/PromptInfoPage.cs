/*
 * Shows floating HUD text prompts and a window prompt whose close button resets the session and
 * forces a new login. Awake keeps the first instance. Start hides the window, spawns the HUD text
 * prefab under HUDRoot, wires the close button and shows any pending emergency notice.
 */
using System;
using UnityEngine;

namespace View
{
    public class PromptInfoPage : MonoBehaviour
    {
        public static PromptInfoPage instance;
        public GameObject prefab;
        public GameObject windowPromptParent;
        public UILabel promptLabel;
        public UIButton CloseButton;

        private HUDText mText;

        private void Awake ()
        {
            if (instance != null && instance != this) {
                Destroy (gameObject);
                return;
            }

            instance = this;
        }

        private void Start ()
        {
            // Without a HUD root no text can be spawned, so the component removes itself; its
            // GameObject stays.
            if (HUDRoot.go == null) {
                Destroy (this);
                return; 
            }
            NGUITools.SetActive(windowPromptParent, false);
            GameObject go = NGUITools.AddChild (HUDRoot.go,prefab);
            mText = go.GetComponentInChildren<HUDText> ();

            UIEventListener.Get(CloseButton.gameObject).onClick = ButtonOnClick_Close;

            ShowEmegencyNotice();
        }

        private void ShowEmegencyNotice()
        {
            if (! string.IsNullOrEmpty(Game.instance.dataObject.EmegencyNotice)) {
                string info = Game.instance.dataObject.EmegencyNotice;
                ShowPromptInfo (info, Color.red, 5);
                // Clearing the notice after it is shown means it is displayed only once.
                Game.instance.dataObject.EmegencyNotice = String.Empty;
            }
        }

        public void ShowPromptInfo (string info, Color? c = null, float stay = 0f)
        {
            // A null colour falls back to white. The stay time is passed through to HUDText.Add.
            mText.Add (info, c ?? Color.white, stay);
        }

        public void ShowWindowPrompt(string prompt)
        {
            promptLabel.text = prompt;
            NGUITools.SetActive(windowPromptParent, true);
        }

        private void ButtonOnClick_Close(GameObject obj)
        {
            // Closes all UI and returns pooled effects and chat objects before forcing login.
            UIManager.ImmediatelyCloseAll();
            Game.instance.effectPoolMgr.PoolDespawnAll();
            Game.instance.chatPoolMgr.PoolDespawnAll();
            Game.instance.ForcedLogin();
        }
    }
}

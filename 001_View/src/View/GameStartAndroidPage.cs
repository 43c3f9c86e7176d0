/*
 * Android start screen. Before login it offers account, guest, Twitter and Facebook choices on
 * chooseLoginPage, using the login routines inherited from GameStartPage. ShowLoginPage logs in
 * straight away when a username and password are saved in PlayerPrefs, and otherwise opens the
 * choice page.
 */
using UnityEngine;
using common;
using slg_message;
using util;

namespace View
{
    public class GameStartAndroidPage : GameStartPage
    {
        public UIPlayTween chooseLoginPage;

        public UIButton registerButton;
        public UIButton guestButton;
        public UIButton twitterButton;
        public UIButton facebookButton;

        public UIButton loginReturn;

        #region override
        void Start()
        {
            InitUI();

            UIEventListener.Get(registerButton.gameObject).onClick = OpenLoginPage;
            UIEventListener.Get(guestButton.gameObject).onClick = OpenGuestPage;
            UIEventListener.Get(twitterButton.gameObject).onClick = OpenTwitterPage;
            UIEventListener.Get(facebookButton.gameObject).onClick = OpenFacebookPage;

            UIEventListener.Get(loginReturn.gameObject).onClick = LoginReturn;
        }
        #endregion

        private void OpenLoginPage(GameObject obj)
        {
            chooseLoginPage.Play(true);
            loginPage.Play(true);
        }

        private void OpenGuestPage(GameObject obj)
        {
            chooseLoginPage.Play(true);

            GuestRegister();
            visitorPage.Play(true);
            currentPage = visitorPage;
        }

        /// <summary>
        /// Only prints; no login happens for this button.
        /// </summary>
        private void OpenTwitterPage(GameObject obj)
        {
            print("twitter");
        }

        /// <summary>
        /// Shows the loading page, subscribes to the login result and starts
        /// Game.instance.facebookLogin. The result arrives later in _OnFacebookLogin.
        /// </summary>
        private void OpenFacebookPage(GameObject obj)
        {
            print("facebook");
            loadingPage.SetActive(true);
            Game.instance.facebookLogin.onlogin += _OnFacebookLogin;
            Game.instance.facebookLogin.Init();
        }

        /// <summary>
        /// A non-empty error goes to _Failed. Otherwise the returned data is passed to the login
        /// routine with no username or password and the FACEBOOK channel.
        /// </summary>
        void _OnFacebookLogin(string data, string err)
        {
            if (!string.IsNullOrEmpty(err))
            {
                _Failed(err);
                return;
            }

            StartCoroutine(_LoginRoutine((string)null, (string)null, data, game_channel.FACEBOOK));
        }

        public override void ShowLoginPage(GameObject obj)
        {
            NGUITools.SetActive(startArea, false); NGUITools.SetActive(markStart, false);

            string username = PlayerPrefs.GetString("Username");
            string password = PlayerPrefs.GetString("Password");
            // Both saved values must be non-empty; otherwise the player picks a login method.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                loadingPage.SetActive(true);
                StartCoroutine(_LoginRoutine(_CheckRes));
            }
            else
            {
                chooseLoginPage.Play(true);
            }
        }

        private void LoginReturn(GameObject obj)
        {
            chooseLoginPage.Play(true);
            loginPage.Play(true);
        }


    }
}

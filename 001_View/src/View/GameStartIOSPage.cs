/*
 * iOS start screen with no method choice. Saved PlayerPrefs credentials are put into the inherited
 * input fields and Login runs at once; otherwise the login page opens for manual entry.
 */
using UnityEngine;
using common;
using slg_message;
using util;

namespace View
{
    public class GameStartIOSPage : GameStartPage
    {
        public UIButton visitorPageButton;

        #region override
        void Start()
        {
            InitUI();

            UIEventListener.Get(visitorPageButton.gameObject).onClick = ShowVisitorPage;
        }

        #endregion

        public override void ShowLoginPage(GameObject obj)
        {
            NGUITools.SetActive(startArea, false); NGUITools.SetActive(markStart, false);
            string username = PlayerPrefs.GetString("Username");
            string password = PlayerPrefs.GetString("Password");

            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                loginPage.Play(true);
                loadingPage.SetActive(true);
                this.username.value = username;
                this.password.value = password;
                Login(null);
            }
            else
            {
                loginPage.Play(true);
            }
        }

        /// <summary>
        /// Guest path: registers a guest, shows the visitor page and records it as currentPage.
        /// </summary>
        private void ShowVisitorPage(GameObject obj)
        {
            loginPage.Play(true);

            GuestRegister();
            visitorPage.Play(true);
            currentPage = visitorPage;
        }

    }
}

/*
 * Runs the game's start screen: it shows an update page first, then, once UpdateBundleComplete is
 * called, shows the start area that leads to login, registration or guest sign-up. InitUI wires
 * button clicks to handlers that check input with CheckInput and then start coroutines. Each
 * coroutine first makes sure of a TCP connection through _TryConnect and only then sends a request
 * or calls LoginPlayer. Every password this page sends is first hashed with MD5Code.code. Replies
 * come back through _CheckRes, _RegisteRes and _GuestAccountResponse, which show a prompt and
 * reset the panels through InitPage, using currentPage to know which tweened panel to reverse.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using util;
using net;
using common;
using config;
using slg_message;
using ProtoBuf;

namespace View
{
    public class GameStartPage:UIViewBase
    {
        /// <summary>
        /// Static handle to the live page; Awake assigns it.
        /// </summary>
        public static GameStartPage instance;

        //start开始界面
        public GameObject markStart;
        //点击屏幕任何时候进入登录界面
        public GameObject startArea;
        //加载提示
        public GameObject loadingPage;
        //重置游戏按钮
        public GameObject resetButton;

        //登录按钮界面
        public UIPlayTween loginPage;
        public GameObject usernameParent;
        public UIInput username;
        public GameObject passwordParent;
        public UIInput password;
        public UILabel errorLabel;
        public UIButton login;
        //注册按钮界面
        public UIButton registerPageButton;
        public UIPlayTween registerPage;
        public GameObject registerUsernameParent;
        public UIInput registerUsername;
        public GameObject registerPasswordParent;
        public UIInput registerPassword;
        public GameObject registerConfirmPasswordParent;
        public UIInput registerConfirmPassword;
        public UILabel registerErrorLabel;
        public UIButton register;
        public UIButton registerReturn;

        //快速登录A
        public UIPlayTween visitorPage;
        public UILabel guestUsername;
        public UILabel guestPassword;
        public UIButton guestConfirmButton;

        //资源更新界面
        public GameObject versionUpdatePage;
        public UISlider progress;
        public UILabel progressLabel;

        //UI跳转控制
        protected UIPlayTween currentPage;

        /// <summary>
        /// Keeps one page: if another instance is already registered, this copy's GameObject is
        /// destroyed, otherwise this becomes the instance.
        /// </summary>
        void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }
        }

        /// <summary>
        /// Must run before any button works, since click handlers are only attached here.
        /// </summary>
        public override void InitUI()
        {
            UIEventListener.Get(startArea).onClick = ShowLoginPage;
            UIEventListener.Get(login.gameObject).onClick = Login;
            UIEventListener.Get(registerPageButton.gameObject).onClick = ShowRegisterPage;
            UIEventListener.Get(register.gameObject).onClick = Register;
            UIEventListener.Get(registerReturn.gameObject).onClick = RegisterReturn;
            UIEventListener.Get(resetButton.gameObject).onClick = ResetLoginData;
            UIEventListener.Get(guestConfirmButton.gameObject).onClick = GuestConfirm;
            SingletonObject<Game>.instance.audioObject.PlayBG("HomePageBGMusic001");

            // The start mark, start area and reset button stay hidden and the update page stays
            // shown until UpdateBundleComplete reverses all four.
            NGUITools.SetActive(markStart, false);
            NGUITools.SetActive(startArea, false);
            NGUITools.SetActive(versionUpdatePage, true);
            NGUITools.SetActive(resetButton.gameObject, false);
        }

        //清除登录界面缓存
        void ResetLoginData(GameObject obj)
        {
            // Deletes every PlayerPrefs key, not only login fields, so all locally stored settings
            // go; the language is then reset and chat records cleared.
            PlayerPrefs.DeleteAll();
            CommonDefines.ResetLanguage();
            SingletonObject<Game>.instance.chatMessage.CleanMessageRecord();
            if (SingletonObject<Game>.instance.enableFaceBook)
            {
                SingletonObject<Game>.instance.facebookLogin.Logout();
            }
        }
        /// <summary>
        /// Empty here, yet every click on startArea is routed to it, so what that click does
        /// depends on an override.
        /// </summary>
        public virtual void ShowLoginPage(GameObject obj)
        {
        }

        /// <summary>
        /// Plays both panel tweens and records the register panel, so InitPage or RegisterReturn
        /// can play it again to go back.
        /// </summary>
        void ShowRegisterPage(GameObject obj)
        {
            loginPage.Play(true);
            registerPage.Play(true);
            currentPage = registerPage;
        }

        /// <summary>
        /// Plays the same two tweens as ShowRegisterPage, in the opposite order, and marks the
        /// login panel as current.
        /// </summary>
        void RegisterReturn(GameObject obj)
        {
            registerPage.Play(true);
            loginPage.Play(true);
            currentPage = loginPage;
        }


        ///* 传统登录方式相关操作 */
        protected void Login(GameObject obj)
        {
            // Null confirm arguments make CheckInput skip the password-match rule, which only
            // applies to registration.
            string str = CheckInput(usernameParent, username.value, passwordParent, password.value, null, null);
            if (string.IsNullOrEmpty(str))
            {
                // str is empty on this path, so this clears any earlier error text.
                errorLabel.text = str;
                loadingPage.SetActive(true);
                //MD5加密
                StartCoroutine(_LoginRoutine(username.value, MD5Code.code(password.value), null, game_channel.Default));
            }
            else
            {
                errorLabel.text = str;
                errorLabel.color = Color.red;
            }
        }

        //TCP连接
        IEnumerator _TryConnect()
        {
            // Returns at once if a connection is already being made or is open; callers then check
            // the state themselves before sending.
            if (SingletonObject<Game>.instance.netObject.currentState == netState.CONNECTING)
            {
                yield break;
            }
            if (SingletonObject<Game>.instance.netObject.currentState == netState.CONNECTED)
            {
                yield break;
            }
            yield return SingletonObject<Game>.instance.netObject.Connect();
            // Connect finished without reaching CONNECTED, so a red prompt is shown and InitPage
            // hides the loading page.
            if (SingletonObject<Game>.instance.netObject.currentState != netState.CONNECTED)
            {
                _Failed(Localization.Get("TipPage_100040"));
            }
        }

        /// <summary>
        /// Credential login: shows loading and sends the request only once connected; errors come
        /// back through _CheckRes.
        /// </summary>
        protected IEnumerator _LoginRoutine(string name, string pwd, string token, game_channel channel)
        {
            loadingPage.SetActive(true);
            yield return _TryConnect();
            if (SingletonObject<Game>.instance.netObject.currentState == netState.CONNECTED)
            {
                SingletonObject<Game>.instance.dataObject.LoginPlayer(name, pwd, token, channel, _CheckRes);
            }
        }

        /// <summary>
        /// Same flow without the loading page or credentials; the caller's callback receives the
        /// result.
        /// </summary>
        protected IEnumerator _LoginRoutine(functional<Exception> finished)
        {
            yield return _TryConnect();
            if (SingletonObject<Game>.instance.netObject.currentState == netState.CONNECTED)
            {
                SingletonObject<Game>.instance.dataObject.LoginPlayer(finished);
            }
        }

        /* 传统登录方式相关操作 */
        void Register(GameObject obj)
        {
            // Same checks as login, plus the confirm field must match the password.
            string str = CheckInput(registerUsernameParent, registerUsername.value,
                registerPasswordParent, registerPassword.value,
                registerConfirmPasswordParent, registerConfirmPassword.value);
            if (string.IsNullOrEmpty(str))
            {
                registerErrorLabel.text = str;
                loadingPage.SetActive(true);
                StartCoroutine(_DoRegister());
            }
            else
            {
                registerErrorLabel.text = str;
                registerErrorLabel.color = Color.red;
            }
        }

        IEnumerator _DoRegister()
        {
            yield return _TryConnect();
            if (SingletonObject<Game>.instance.netObject.currentState == netState.CONNECTED)
            {
                // The request carries the account name, the hashed password and a fixed CN area
                // code.
                register_request req = new register_request();
                req.account = registerUsername.value;
                req.pwd = MD5Code.code(registerPassword.value);
                req.area = area_code.CN;
                SingletonObject<Game>.instance.netObject.Request<register_response>("Auth.RegisterAccount", req, _RegisteRes,false);
            }
        }

        void _RegisteRes(IExtensible obj)
        {
            // On success a green prompt hides the loading page and login follows; on failure
            // _Failed also resets the panels.
            register_response res = obj as register_response;
            if (NetService.CheckSuccess(res.err_code))
            {
                _Success(Localization.Get("TipPage_100020"));
                // Logs straight in with the just-registered account, hashing the password again
                // from the still-filled input field.
                if (!string.IsNullOrEmpty(registerPassword.value))
                {
                    string pwd = MD5Code.code(registerPassword.value);
                    SingletonObject<Game>.instance.dataObject.LoginPlayer(registerUsername.value, pwd, null, game_channel.Default, _CheckRes);
                }
            }
            else
            {
                _Failed(Localization.Get("TipPage_100021"));
            }
        }

        /// <summary>
        /// Only errors are handled: a null exception does nothing here, otherwise its message goes
        /// to _Failed.
        /// </summary>
        protected void _CheckRes(Exception e)
        {
            if (e != null)
            {
                _Failed(e.Message);
            }
        }

        /// <summary>
        /// Shows a red prompt, then InitPage hides loading and returns to the login panel.
        /// </summary>
        protected void _Failed(string desc)
        {
            PromptInfoPage.instance.ShowPromptInfo(desc, Color.red);
            InitPage();
        }

        /// <summary>
        /// Unlike _Failed, this leaves the panels as they are and only hides loading.
        /// </summary>
        void _Success(string desc)
        {
            PromptInfoPage.instance.ShowPromptInfo(desc, Color.green);
            loadingPage.SetActive(false);
        }

        /* 传统登录方式相关操作 */
        string CheckInput(GameObject usernameObj, string username, GameObject passwordObj, string password, GameObject confirmPasswordObj, string confirmPassword)
        {

            // Empty fields shake both inputs and end the check before the pattern rules run.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                ObjectShakeController.instance.SetShake(usernameObj.transform);
                ObjectShakeController.instance.SetShake(passwordObj.transform);
                return Localization.Get("TipPage_100035");
            }
            else if (!Regex.IsMatch(username, @"^[a-zA-Z0-9@_.]{5,25}$"))
            {
                // Usernames need 5 to 25 characters from letters, digits, @, _ and .; "abc" fails
                // on length and "abc def" on the space.
                ObjectShakeController.instance.SetShake(usernameObj.transform);
                return Localization.Get("TipPage_100036");
            }
            else if (!Regex.IsMatch(password, @"^[a-zA-Z0-9]{5,25}$"))
            {
                // Passwords need 5 to 25 letters or digits only, so "pass_word" fails on the
                // underscore.
                ObjectShakeController.instance.SetShake(passwordObj.transform);
                return Localization.Get("TipPage_100037");
            }
            else if (confirmPassword != null && password != confirmPassword)
            {
                // Runs only when a confirm value was passed, which only registration does.
                ObjectShakeController.instance.SetShake(passwordObj.transform);
                ObjectShakeController.instance.SetShake(confirmPasswordObj.transform);
                return Localization.Get("TipPage_100038");
            }
            // Null means every rule passed; callers test for null or empty.
            return null;
        }


        /* 游戏更新回调 */
        public void UpdateBundleComplete()
        {
            ////หากมีการอัพเดตเกม ให้ตั้งค่าภาษาที่นี่
            CommonDefines.InitLanguage();

            // Reverses InitUI's visibility: the update page is hidden and the start screen and
            // reset button are shown.
            NGUITools.SetActive(versionUpdatePage, false);
            NGUITools.SetActive(markStart, true);
            NGUITools.SetActive(startArea, true);
            NGUITools.SetActive(resetButton.gameObject, true);
        }

        //快速游戏注册账号A
        public void GuestRegister()
        {
            // Fills the guest labels from the server; GuestConfirm then logs in with them.
            StartCoroutine(_GuestAccountRequest());
        }


        //初始化界面
        public void InitPage()
        {
            // Always hides loading; panels are reversed only when a non-login panel is current.
            if (loadingPage.activeSelf)
            {
                loadingPage.SetActive(false);
            }
            if (currentPage != null)
            {
                if (currentPage != loginPage)
                {
                    // Plays the current panel and the login panel again to swap back, then clears
                    // currentPage.
                    currentPage.Play(true);
                    loginPage.Play(true);
                    currentPage = null;
                }
            }
        }


        IEnumerator _GuestAccountRequest()
        {
            // Loading is shown before connecting and hidden in _GuestAccountResponse whatever the
            // result.
            loadingPage.SetActive(true);
            yield return _TryConnect();
            if (SingletonObject<Game>.instance.netObject.currentState == netState.CONNECTED)
            {
                guest_account_request req = new guest_account_request();
                req.area = area_code.CN;
                SingletonObject<Game>.instance.netObject.Request<guest_account_response>("Auth.GuestRegister", req, _GuestAccountResponse,false);
            }
        }

        void _GuestAccountResponse(IExtensible obj)
        {
            // The server's plain account and password go into labels, where GuestConfirm later
            // reads them.
            guest_account_response res = obj as guest_account_response;
            if (NetService.CheckSuccess(res.err_code))
            {
                guestUsername.text = res.account;
                guestPassword.text = res.pwd;
            }
            else
            {
                print("游客快速注册失败");
            }
            // Runs on both branches, so a failed guest request only prints a message.
            loadingPage.SetActive(false);
        }

        void GuestConfirm(GameObject obj)
        {
            // Hashes the shown guest password the same way as typed passwords before logging in.
            SingletonObject<Game>.instance.dataObject.LoginPlayer(guestUsername.text, MD5Code.code(guestPassword.text), null, game_channel.Default, _CheckRes);
        }
    }
}

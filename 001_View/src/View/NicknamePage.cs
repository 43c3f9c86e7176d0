/*
 * Nickname entry page, kept as a single instance, used both inside the new-player guide and as the
 * normal rename dialog. Init chooses which of the two control sets is visible, and most handlers
 * read from or write to the matching set. The dice button asks the server for a random name, and
 * confirm validates the typed name and sends it. A single _messageSending flag allows only one of
 * these requests in flight at a time. On a successful rename, the page updates the player data,
 * refreshes the home page, closes the UI and invokes renameSuccess subscribers.
 */
using UnityEngine;
using ProtoBuf;
using util;
using net;
using System.Text.RegularExpressions;
using System.Text;

/// <summary>
/// 名字Page
/// </summary>
namespace View
{
    public class NicknamePage : UIViewBase
    {
        public static NicknamePage instance;
        #region 绑定参数
        /// <summary>
        /// 新手引导背景
        /// </summary>
        public UISprite guideBlockArea;
        /// <summary>
        /// 新手引导UI所有控件
        /// </summary>
        public GameObject guideParent;
        /// <summary>
        /// 新手引导昵称
        /// </summary>
        public UIInput guideNickName;
        /// <summary>
        /// 新手引导骰子按钮
        /// </summary>
        public UIButton guideDice;
        /// <summary>
        /// 新手引导确定按钮
        /// </summary>
        public UIButton guideConfirm;
        /// <summary>
        /// 新手引导提示
        /// </summary>
        public UILabel guidePrompt;

        /// <summary>
        /// 和新手引导一样的属性
        /// </summary>
        public UISprite blockArea;
        public GameObject nicknameParent;
        public GameObject closeButton;
        public UIInput nickName;
        public UIButton dice;
        public UIButton confirm;
        public UISprite confirmBG;
        public UILabel prompt;

        public int textNumber;

        private bool isGuide;
        private string nickNameData;
        private bool _messageSending;
        #endregion
        /// <summary>
        /// 修改名字成功回调函数
        /// </summary>
        public event functional renameSuccess
        {
            add
            {
                renameSuccessHandler += value;
            }
            remove
            {
                renameSuccessHandler -= value;
            }
        }
        /// <summary>
        /// Starts as an empty delegate, so it can be invoked without a null check even when nobody
        /// has subscribed.
        /// </summary>
        private functional renameSuccessHandler = () => { };
        void Awake()
        {
            if (instance != null && instance != this)
            {
                GameObject.Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }
            // Anchors both block area sprites to the UI camera transform.
            blockArea.SetAnchor(UICamera.mainCamera.transform);
            guideBlockArea.SetAnchor(UICamera.mainCamera.transform);
        }
        void Start()
        {
            InitUI();
            // The inspector value is tripled once, after InitUI. For example, 6 becomes an 18-byte
            // limit for LateUpdate.
            textNumber *= 3;
        }
        void OnEnable()
        {
            nickNameData = string.Empty;
            guidePrompt.text = string.Empty;
            // change_name counts remaining renames. At zero or below, the dice and confirm
            // colliders are disabled, and a tip and a different button sprite are shown.
            if (SingletonObject<Game>.instance.dataObject.data.change_name > 0)
            {
                confirm.GetComponent<BoxCollider>().enabled = true;
                dice.GetComponent<BoxCollider>().enabled = true;
                prompt.text = string.Empty;
                confirmBG.spriteName = "button_bg6";
            }
            else
            {
                //客户端暂时不处理免费更名是否已到，此处代码就是免费更名数量以及之后扣费处理，服务器已处理
                confirm.GetComponent<BoxCollider>().enabled = false;
                dice.GetComponent<BoxCollider>().enabled = false;
                prompt.text = Localization.Get("TipPage_100029");
                confirmBG.spriteName = "button_bg9";
            }
        }
        /// <summary>
        /// 底层限制在中英文大概相差2个字
        /// </summary>
        void LateUpdate()
        {
            if (isGuide)
            {
                // The active input is measured in bytes of the platform default encoding. While it
                // is over a positive limit, one trailing character is dropped per frame until it
                // fits. A limit of zero or less turns the check off.
                byte[] byte_len = Encoding.Default.GetBytes(guideNickName.value);
                if (textNumber > 0 && byte_len.Length > textNumber)
                {
                    guideNickName.value = guideNickName.value.Substring(0, guideNickName.value.Length - 1);
                }
            }
            else
            {
                byte[] byte_len = Encoding.Default.GetBytes(nickName.value);
                if (textNumber > 0 && byte_len.Length > textNumber)
                {
                    nickName.value = nickName.value.Substring(0, nickName.value.Length - 1);
                }
            }
        }
        public override void InitUI()
        {
            // The block area and close button both close the page through the main page service.
            // Both dice buttons share one handler, and so do both confirm buttons; each handler
            // reads isGuide to pick the input.
            UIEventListener.Get(blockArea.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(closeButton).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(dice.gameObject).onClick = ButtonOnClick_RandomNickName;
            UIEventListener.Get(guideDice.gameObject).onClick = ButtonOnClick_RandomNickName;
            UIEventListener.Get(guideConfirm.gameObject).onClick = ButtonOnClick_Confirm;
            UIEventListener.Get(confirm.gameObject).onClick = ButtonOnClick_Confirm;
        }
        /// <summary>
        /// 初始化一个page的属性
        /// </summary>
        public void Init(bool isGuide)
        {
            this.isGuide = isGuide;
            if (this.isGuide)
            {
                NGUITools.SetActive(guideParent, true);
                NGUITools.SetActive(nicknameParent, false);
            }
            else
            {
                NGUITools.SetActive(nicknameParent, true);
                NGUITools.SetActive(guideParent, false);
            }
        }

        private void ButtonOnClick_RandomNickName(GameObject obj)
        {
            // Taps are ignored while any request is pending, so repeated taps send at most one
            // request.
            if (!_messageSending)
            {
                //message send
                slg_message.random_name_request m = new slg_message.random_name_request();
                SingletonObject<Game>.instance.netObject.Request<slg_message.random_name_response>("Auth.RandomName", m, _RandomNameRes);
                _messageSending = true;
            }
        }
        private void _RandomNameRes(IExtensible obj)
        {
            //message handle
            slg_message.random_name_response response = obj as slg_message.random_name_response;
            // On success, the random name fills both inputs and nickNameData. On failure, the
            // error tip goes to both prompts.
            if (NetService.CheckSuccess(response.err_code))
            {
                guideNickName.value = response.name;
                nickName.value = response.name;
                nickNameData = response.name;
            }
            else
            {
                prompt.text = Localization.Get("TipPage_100030");
                guidePrompt.text = Localization.Get("TipPage_100030");
            }
            // Cleared on success and on failure alike, which lets dice and confirm send again.
            _messageSending = false;
        }
        private void ButtonOnClick_Confirm(GameObject obj)
        {
            if (_messageSending)
                return;

            //只有重命名按钮修改数据
            print("确定");
            // nickNameData takes the trimmed text, while CheckInput below receives the untrimmed
            // value.
            if (isGuide)
            {
                nickNameData = guideNickName.value.Trim();
            }
            else
            {
                nickNameData = nickName.value.Trim();
            }

            // Invalid input shakes the active field instead of sending, so only a name that passes
            // CheckInput reaches Rename.
            if (!isGuide && CheckInput(nickName.value))
            {
                ObjectShakeController.instance.SetShake(nickName.transform, 0.5f, 20);
            }
            else if (isGuide && CheckInput(guideNickName.value))
            {
                ObjectShakeController.instance.SetShake(guideNickName.transform, 0.5f, 20);
            }
            else
            {
                Rename();
            }
        }
        /// <summary>
        /// 检测输入是否合法
        /// 输入为空返回true，否则返回false
        /// </summary>
        /// <returns></returns>
        private bool CheckInput(string nickname)
        {
            bool flag = false;
            // Both checks always run; if both fail, the second prompt overwrites the first. A name
            // made only of whitespace fails this first check.
            if (string.IsNullOrEmpty(nickname.Trim()))
            {
                prompt.text = Localization.Get("TipPage_100031");
                guidePrompt.text = Localization.Get("TipPage_100031");
                flag = true;
            }
            // Fails on any printable ASCII character that is not a letter or digit, such as an
            // underscore, or on a name starting with a digit. For example, abc_1 and 9abc fail
            // while abc9 passes. Characters outside that ASCII range, including spaces, are not
            // matched.
            if (Regex.IsMatch(nickname, @"((?=[\x21-\x7e]+)[^A-Za-z0-9])|(^[0-9]{1,})"))
            {
                prompt.text = Localization.Get("TipPage_100041");
                guidePrompt.text = Localization.Get("TipPage_100041");
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// 重命名
        /// </summary>
        public void Rename()
        {
            // Also guarded against an empty nickNameData, which Confirm sets to the trimmed text
            // just before.
            if (!_messageSending && !string.IsNullOrEmpty(nickNameData))
            {
                //message send
                slg_message.confirm_name_request m = new slg_message.confirm_name_request();
                m.name = nickNameData;
                SingletonObject<Game>.instance.netObject.Request<slg_message.confirm_name_response>("Auth.ConfirmRandomName", m, _ChangeNameRes);
                _messageSending = true;
            }
        }
        private void _ChangeNameRes(IExtensible obj)
        {
            //message handle
            slg_message.confirm_name_response response = obj as slg_message.confirm_name_response;
            if (NetService.CheckSuccess(response.err_code))
            {
                //rename成功提示服务器发过来的通知：tipNotify
                SingletonObject<Game>.instance.dataObject.data.nick_name = nickNameData;
                SingletonObject<Game>.instance.dataObject.data.change_name -= 1;
                HomePage.instance.EditUI();
                UIManager.CloseUI();
                renameSuccessHandler();
            }
            else
            {
                // Failure keeps the page open and shows an error tip on both prompts.
                prompt.text = Localization.Get("TipPage_100032");
                guidePrompt.text = Localization.Get("TipPage_100032");
            }
            _messageSending = false;
        }
    }
}

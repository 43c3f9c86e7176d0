/*
 * Base behaviour for one chat bubble. Subclasses supply the data and type, and _Initialize fills
 * in the name and icon and then shows the current state. Own messages take the local player's
 * nickname and medal icon from game data. Other messages take the name and badge stored in the
 * message. OnState shows the optional state icon for Sending and Error and hides it on Done.
 */
using UnityEngine;

namespace chat
{
    public abstract class MessageItem : MonoBehaviour
    {
        public UILabel nickName;
        public UISprite icon;
        public UISprite stateIcon;
        /// <summary>
        /// UID reads through data, so it is valid only after the subclass's Initialize has set its
        /// data.
        /// </summary>
        public string UID { get { return data.UID; } }
        public abstract Data data { get;  }
        public abstract MessageType msgType { get; }
        public bool isDone { get { return data.isDone; } }
        public bool isVoice { get { return data.isVoice; } }
        protected void _Initialize()
        {
			// For own messages, the name and icon come from the current player data at display
			// time, not from the stored message.
			if (msgType == MessageType.MyTEXT || msgType == MessageType.MyVOICE)
            {
                nickName.text = util.SingletonObject<Game>.instance.dataObject.data.nick_name;
                int avatarId = util.SingletonObject<Game>.instance.dataObject.data.avatar;
                icon.spriteName = util.SingletonObject<Game>.instance.configObject.Medal[avatarId].Icon;
            }
            else
            {
                nickName.text = data.otherName;
                icon.spriteName = data.otherBadge;
            }
            // Applying the stored state here makes a reloaded or newly created item show the right
            // icon without waiting for another state change.
            OnState(data.state);
        }
        // on Sending/Done/Error
        public void OnState(MessageState toState)
        {
            switch(toState)
            {
                // Init changes nothing on screen.
                case MessageState.Init:
                    break;
                case MessageState.Sending:
                    // stateIcon is optional; an item without one ignores state changes.
                    if(null != stateIcon)
                    {
                        stateIcon.spriteName = "send_icon";//发送
                        NGUITools.SetActive(stateIcon.gameObject, true);
                    }
                    break;
                case MessageState.Done:
                    if (null != stateIcon)
                    {
                        NGUITools.SetActive(stateIcon.gameObject, false);
                    }
                    break;
                case MessageState.Error:
                    if (null != stateIcon)
                    {
                        stateIcon.spriteName = "error_icon";//faliure
                        NGUITools.SetActive(stateIcon.gameObject, true);
                    }
                    break;
                default:
                    Logger.OnLog(Logger.LogLevel.ERROR, "[MessageItem.OnState] unsupport state "+toState);
                    break;
            }
        }
    };
}

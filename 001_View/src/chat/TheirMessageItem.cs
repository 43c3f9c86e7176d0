/*
 * Bubbles for messages received from a friend. They report TheirTEXT and TheirVoice, so
 * MessageItem shows the friend's stored name and badge.
 */
using UnityEngine;

namespace chat
{
    public class TheirTextMessageItem : MessageItem
    {
        public UILabel content;
        TextData _myData = null;
        public override Data data { get { return _myData; } }
        public TextData textData { get { return _myData; } }
        public override MessageType msgType { get { return MessageType.TheirTEXT; } }

        void Start()
        {
        }

        void Update()
        {
        }
        public void Initialize(TextData data)
        {
            _myData = data;
            // The text is set before _Initialize, which then fills in the friend's name, badge and
            // state icon.
            content.text = _myData.content;
            _Initialize();
        }
    }
    public class TheirVoiceMessageItem : VoiceMessageItem
    {
        public override MessageType msgType { get { return MessageType.TheirVoice; } }
        void Start()
        {
            // Unity invokes this Start rather than the base one, so calling base.Start is what
            // binds the play button.
            base.Start();
        }
        void Update()
        {

        }
    }
}

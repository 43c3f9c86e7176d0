/*
 * Bubbles for the local player's own messages. The text variant keeps its TextData and shows the
 * content. The voice variant only fixes its type to MyVOICE and reuses VoiceMessageItem.
 */
using UnityEngine;

namespace chat
{
    public class MyTextMessageItem : MessageItem
    {
        public UILabel content;
        TextData _myData = null;
        public override Data data { get { return _myData; } }
        public TextData textData { get { return _myData; } }
        public override MessageType msgType { get { return MessageType.MyTEXT; } }

        void Start()
        {
        }
        void Update()
        {
        }
        public void Initialize(TextData data)
        {
            _myData = data;
            content.text = _myData.content;
            _Initialize();
        }
    }

    public class MyVoiceMessageItem : VoiceMessageItem
    {
        public override MessageType msgType { get { return MessageType.MyVOICE; } }

        void Start()
        {
            // Unity calls this Start and not the base one, so base.Start is what wires the play
            // button's click handler.
            base.Start();
        }
    }
}

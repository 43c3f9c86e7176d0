/*
 * Plain message records shared by the chat store, the save file and the view items. The state and
 * msgType fields drive the derived flags, and the two subclasses add the text and voice payloads.
 */
using UnityEngine;

namespace chat
{
    public class Data
    {
        public string UID;
        public int sequence;
        public long otherUID;
        public string otherName;
        public string otherBadge;
        public MessageState state;
        public MessageType msgType;
        public bool isDone { get { return state == MessageState.Done; } }
        /// <summary>
        /// Voice and text are judged only from msgType, so a message of any other type counts as
        /// neither.
        /// </summary>
        public bool isVoice { get { return msgType == MessageType.TheirVoice || msgType == MessageType.MyVOICE; } }
        public bool isText { get { return msgType == MessageType.TheirTEXT || msgType == MessageType.MyTEXT; } }
    };

    public class TextData : Data
    {
        public string content;
    };

    public class VoiceData : Data
    {
        public string content;//text
        public string gvoiceID;
    };
}

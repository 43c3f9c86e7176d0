/*
 * Labels chat messages by sender and medium, and tracks each message's send state.
 */
namespace chat
{
    public enum MessageType
    {
        MyTEXT,
        MyVOICE,
        TheirTEXT,
        TheirVoice
    }

    public enum MessageState
    {
        Invalid,
        Init,
        Sending,
        Done,
        Error
    }
}

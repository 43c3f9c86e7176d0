using System;
using ProtoBuf;
using util;

namespace net
{
    public enum netState
    {
        INVALID,
        CONNECTING,
        CONNECTED
    }

    /// <summary>
    /// A registered response or push handler and the message type its bytes decode to.
    /// </summary>
    public class HandleData
    {
        public Type ptype;
        public functional<IExtensible> handle;
    }
}

using System;
using System.IO;

namespace net
{
    /// <summary>
    /// Message (de)serialization through the precompiled protobuf model; no length prefix.
    /// </summary>
    public static class ProtoSerializer
    {
        private static readonly gen_serializer_proj _model = new gen_serializer_proj();

        public static void SerializeTo(Stream stream, object message)
        {
            _model.Serialize(stream, message);
        }

        /// <summary>
        /// Reads the rest of the stream as one message of that type.
        /// </summary>
        public static object Deserialize(Stream stream, Type type)
        {
            return _model.Deserialize(stream, null, type);
        }
    }
}

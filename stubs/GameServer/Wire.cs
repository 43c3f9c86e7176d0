// Stand-in for the game server's wire layer: the framing NetService reads and writes
// (4-byte big-endian length + DES-ECB over a serialized common.net_proto) and the precompiled model.
using System.Buffers.Binary;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using common;

namespace GameServer
{
    static class Wire
    {
        // NetService.desKey: key and IV are its ASCII bytes.
        public const string DesKey = "Original";

        static readonly gen_serializer_proj Model = new gen_serializer_proj();

        public static DES CreateDes()
        {
            DES des = DES.Create();
            des.Key = Encoding.ASCII.GetBytes(DesKey);
            return des;
        }

        public static byte[] ToBytes(object msg)
        {
            MemoryStream stream = new MemoryStream();
            Model.Serialize(stream, msg);
            return stream.ToArray();
        }

        public static T FromBytes<T>(byte[] data)
        {
            return (T)Model.Deserialize(new MemoryStream(data ?? new byte[0]), null, typeof(T));
        }

        public static T Clone<T>(T msg)
        {
            return (T)Model.DeepClone(msg);
        }

        public static net_proto ReadFrame(Stream stream, DES des)
        {
            byte[] length = new byte[4];
            stream.ReadExactly(length);
            byte[] body = new byte[BinaryPrimitives.ReadInt32BigEndian(length)];
            stream.ReadExactly(body);
            return FromBytes<net_proto>(des.DecryptEcb(body, PaddingMode.PKCS7));
        }

        public static byte[] Frame(net_proto proto, DES des)
        {
            byte[] body = des.EncryptEcb(ToBytes(proto), PaddingMode.PKCS7);
            byte[] frame = new byte[4 + body.Length];
            BinaryPrimitives.WriteInt32BigEndian(frame, body.Length);
            body.CopyTo(frame, 4);
            return frame;
        }
    }
}

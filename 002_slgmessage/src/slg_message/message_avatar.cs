/*
 * Carries an avatar change as two protobuf-net contracts: the request holds one medal number and
 * the reply an err_code. Both keep unknown fields in an extension object so they pass through a
 * round trip.
 */
using System;
using ProtoBuf;

namespace slg_message
{
    [Serializable, ProtoContractAttribute(Name=@"update_avatar_request")]
    public partial class update_avatar_request : IExtensible
    {
        
        private int _medal;
        /// <summary>
        /// TwosComplement writes the int as an ordinary varint, so a negative medal takes ten bytes
        /// on the wire rather than one or two.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"medal", DataFormat = DataFormat.TwosComplement)]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"update_avatar_response")]
    public partial class update_avatar_response : IExtensible
    {
        
        private common.error_code _err_code;
        [ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = DataFormat.Default)]
        public common.error_code err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

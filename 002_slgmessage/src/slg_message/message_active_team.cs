/*
 * Defines the protobuf-net contracts for a request that carries a single team_id and a response
 * that carries only err_code. Both are plain data holders, and each keeps an extension object so
 * that unknown fields survive a decode and re-encode.
 */
using System;
using ProtoBuf;

namespace slg_message
{
    [Serializable, ProtoContractAttribute(Name=@"active_team_request")]
    public partial class active_team_request : IExtensible
    {
        
        private int _team_id;
        /// <summary>
        /// IsRequired makes the serializer always write tag 1, so a team_id of zero still appears
        /// on the wire instead of being dropped.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"team_id", DataFormat = DataFormat.TwosComplement)]
        public int team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"active_team_response")]
    public partial class active_team_response : IExtensible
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

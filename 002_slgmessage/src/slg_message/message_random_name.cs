/*
 * Carries a random-name exchange: the request gives a player_id and the response an err_code plus
 * the name. Both are protobuf-net contracts whose extension object keeps unknown fields through a
 * round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace slg_message
{
    [Serializable, ProtoContractAttribute(Name=@"random_name_request")]
    public partial class random_name_request : IExtensible
    {
        
        private long _player_id;
        /// <summary>
        /// player_id is a required 64-bit varint, written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
        public long player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"random_name_response")]
    public partial class random_name_response : IExtensible
    {
        
        private common.error_code _err_code;
        [ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = DataFormat.Default)]
        public common.error_code err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// Starts as "", so name is never null on a fresh or decoded response unless someone sets
        /// it to null; an empty name is omitted from the wire.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

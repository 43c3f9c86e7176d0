/*
 * Holds a purchase verification exchange: buy_auth_request sends channel, key and an optional
 * signature, and buy_auth_response returns err_code and current_diamond. Both are protobuf-net
 * contracts whose optional fields are omitted on the wire when they hold their default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace slg_message
{
    [Serializable, ProtoContractAttribute(Name=@"buy_auth_request")]
    public partial class buy_auth_request : IExtensible
    {
        
        private common.game_channel _channel;
        [ProtoMember(1, IsRequired = true, Name=@"channel", DataFormat = DataFormat.TwosComplement)]
        public common.game_channel channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// key has no initializer, so it is null until assigned, unlike signature, which starts as
        /// "".
        /// </summary>
        private string _key;
        [ProtoMember(2, IsRequired = true, Name=@"key", DataFormat = DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _signature = "";
        /// <summary>
        /// An empty signature is not written, and a receiver reads "" when tag 3 is missing.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"signature", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"buy_auth_response")]
    public partial class buy_auth_response : IExtensible
    {
        
        private common.error_code _err_code;
        [ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = DataFormat.Default)]
        public common.error_code err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private int _current_diamond;
        /// <summary>
        /// A current_diamond of 0 is not written and decodes back as 0 when tag 2 is absent, so a
        /// zero balance and a missing value look the same on receipt.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"current_diamond", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int current_diamond
        {
            get { return _current_diamond; }
            set { _current_diamond = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

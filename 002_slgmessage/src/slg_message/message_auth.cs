/*
 * Holds the login request and its reply as protobuf-net contracts. The request sends version,
 * account, pwd, token and channel. The reply returns err_code, optional account info, a DetailCode
 * reason and ban_time. Tag numbers, not declaration order, fix the wire layout, so version is tag
 * 1 even though it is declared last. Optional members carry DefaultValue attributes: a value equal
 * to its default is left off the wire, and a missing field decodes back to that default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace slg_message
{
    [Serializable, ProtoContractAttribute(Name=@"auth_request")]
    public partial class auth_request : IExtensible
    {
        
        /// <summary>
        /// Starts as "" rather than null, so reading account on a fresh message, or on a decoded
        /// one without tag 2, yields an empty string; pwd and token behave the same way.
        /// </summary>
        private string _account = "";
        [ProtoMember(2, IsRequired = false, Name=@"account", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        private string _pwd = "";
        [ProtoMember(3, IsRequired = false, Name=@"pwd", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        private string _token = "";
        [ProtoMember(4, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private common.game_channel _channel;
        /// <summary>
        /// Encoded as a plain varint; because it is required, it is written even when it holds the
        /// zero member.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"channel", DataFormat = DataFormat.TwosComplement)]
        public common.game_channel channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        private int _version;
        [ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"auth_response")]
    public partial class auth_response : IExtensible
    {
        
        private common.error_code _err_code;
        private common.account_info _info;
        /// <summary>
        /// Has no initializer, so it starts as AuthFailed, the enum member with value 0, and a
        /// reply without tag 3 also reads as AuthFailed.
        /// </summary>
        private auth_response.DetailCode _detailCode;
        /// <summary>
        /// With DefaultValue(0), a ban_time of 0 is not sent, and a missing tag 4 reads back as 0.
        /// </summary>
        private long _ban_time;
        private IExtension extensionObject;

        [ProtoContractAttribute(Name=@"DetailCode")]
        public enum DetailCode
        {
            
            /// <summary>
            /// ProtoEnum Value is the number sent on the wire; renumbering these members breaks
            /// peers that still use the old numbers.
            /// </summary>
            [ProtoEnum(Name=@"AuthFailed", Value=0)]
            AuthFailed = 0,
            
            [ProtoEnum(Name=@"InvalidVersion", Value=1)]
            InvalidVersion = 1
        }

        [ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = DataFormat.Default)]
        public common.error_code err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// DefaultValue(null) means a null info is simply omitted, and a receiver gets null back
        /// when tag 2 is absent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public common.account_info info
        {
            get { return _info; }
            set { _info = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"detailCode", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(auth_response.DetailCode.AuthFailed)]
        public auth_response.DetailCode detailCode
        {
            get { return _detailCode; }
            set { _detailCode = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"ban_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long ban_time
        {
            get { return _ban_time; }
            set { _ban_time = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

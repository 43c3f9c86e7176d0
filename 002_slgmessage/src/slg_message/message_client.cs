/*
 * Defines the protobuf-net contracts that the two ends exchange: requests and their responses,
 * pushes and notifies. Each is a mutable class whose ProtoMember numbers, not its C# names, fix
 * the wire format. Every class pairs private backing fields with get/set properties, and repeated
 * fields are read-only lists that the deserializer fills in place. Optional members carry a
 * DefaultValue matching their initializer, so a value equal to it is left off the wire and an
 * absent field reads back as that value. Every class also keeps an extension object, so fields it
 * has no member for survive a read and a rewrite.
 */
namespace slg_message {
  /// <summary>
  /// Holds one required long, target_id, at field 1. Being required, it is written even when 0. As
  /// a TwosComplement varint, 300 goes out as 08 AC 02, and any negative id takes ten bytes after
  /// the tag byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"accept_challenge_notify")]
  public class accept_challenge_notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor before reading, so every field initializer
    /// in the class is already in place when a field is missing from the stream.
    /// </summary>
    public accept_challenge_notify() {}
    
    private long _target_id;
    /// <summary>
    /// The number 1 is what the wire carries. The Name string and the C# property name are not
    /// sent, so renaming is harmless, but renumbering breaks every peer still using 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
  
    /// <summary>
    /// Backing store for unknown fields. On read, protobuf-net puts any field number this class
    /// does not map here and writes it back on serialize, so an instance passed through keeps data
    /// added by a peer with a wider schema.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member, reachable only through that interface.
    /// Extensible.GetExtensionObject creates the store when createIfMissing is true and otherwise
    /// returns whatever is already there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds four optional friend_info slots, fields 1 to 4, each null until set. Only non-null slots
  /// are written, each as a length-prefixed nested friend_info under tag bytes 0A, 12, 1A and 22.
  /// After reading, a null property means the sender did not fill that slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"add_friend_push")]
  public class add_friend_push : global::ProtoBuf.IExtensible
  {
    public add_friend_push() {}
    
    /// <summary>
    /// The initializer and the DefaultValue are both null, so an unset slot equals its default and
    /// is not written.
    /// </summary>
    private slg_message.friend_info _friend = null;
    /// <summary>
    /// friend_info is defined in this file, so any change to its members alters the inner bytes of
    /// all four slots here and of every list that holds friend_info.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public slg_message.friend_info friend
    {
      get { return _friend; }
      set { _friend = value; }
    }
  
    private slg_message.friend_info _request = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public slg_message.friend_info request
    {
      get { return _request; }
      set { _request = value; }
    }
  
    private slg_message.friend_info _delete = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"delete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public slg_message.friend_info delete
    {
      get { return _delete; }
      set { _delete = value; }
    }
  
    private slg_message.friend_info _update = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"update", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public slg_message.friend_info update
    {
      get { return _update; }
      set { _update = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same single required target_id as accept_challenge_notify, so the two encode to
  /// identical bytes. A target_id of 7 is 08 07 in both, and only the context a message arrives in
  /// tells them apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"add_friend_request")]
  public class add_friend_request : global::ProtoBuf.IExtensible
  {
    public add_friend_request() {}
    
    private long _target_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only err_code, required at field 1, so it is always present on the wire. Its encoding
  /// follows from the common.error_code type, which DataFormat.Default leaves to protobuf-net.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"add_friend_response")]
  public class add_friend_response : global::ProtoBuf.IExtensible
  {
    public add_friend_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written. mail at field 2 defaults to null and is written only when set, so
  /// code reading this push has to handle a null mail.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"add_mail_push")]
  public class add_mail_push : global::ProtoBuf.IExtensible
  {
    public add_mail_push() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.mail _mail = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.mail mail
    {
      get { return _mail; }
      set { _mail = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a single required battle_id at field 1. battle_reconnection_request, enter_battle_push,
  /// enter_battle_request, next_turn_notify and next_turn_notify_ai share this exact layout, so
  /// battle_id 5 is 08 05 in all six, and the receiving side picks the class from context.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"battle_ready_notify")]
  public class battle_ready_notify : global::ProtoBuf.IExtensible
  {
    public battle_ready_notify() {}
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same one-field layout as battle_ready_notify. A battle_id of 0 is still written, as 08
  /// 00, because the field is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"battle_reconnection_request")]
  public class battle_reconnection_request : global::ProtoBuf.IExtensible
  {
    public battle_reconnection_request() {}
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Four required fields always go out: current_energy (1), cur_camp (2), cur_turn (3) and
  /// game_mode (6). The other four are optional and skipped when equal to their defaults: reward
  /// and mvp when null, leftTime when 0, and log when empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"battle_reconnection_response")]
  public class battle_reconnection_response : global::ProtoBuf.IExtensible
  {
    public battle_reconnection_response() {}
    
    /// <summary>
    /// Required int, so it is written even at 0 as 08 00; an energy of 12 is 08 0C.
    /// </summary>
    private int _current_energy;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"current_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int current_energy
    {
      get { return _current_energy; }
      set { _current_energy = value; }
    }
  
    private common.Camp _cur_camp;
    /// <summary>
    /// cur_camp is an enum sent with TwosComplement, as the varint of its underlying value under
    /// tag 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cur_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public common.Camp cur_camp
    {
      get { return _cur_camp; }
      set { _cur_camp = value; }
    }
  
    /// <summary>
    /// Required int under tag 0x18; turn 20 goes out as 18 14.
    /// </summary>
    private int _cur_turn;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cur_turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cur_turn
    {
      get { return _cur_turn; }
      set { _cur_turn = value; }
    }
  
    /// <summary>
    /// Null means field 4 is absent after reading; a non-null value is written under field number
    /// 4.
    /// </summary>
    private slg_message.battle_reward_push _reward = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public slg_message.battle_reward_push reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
  
    /// <summary>
    /// Optional with a default of 0. A leftTime of 0 is not written and a missing field reads back
    /// as 0, so a reader cannot tell a sent 0 from an unsent value.
    /// </summary>
    private int _leftTime = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftTime
    {
      get { return _leftTime; }
      set { _leftTime = value; }
    }
  
    private common.Game_Mode _game_mode;
    /// <summary>
    /// Field 6 is declared after the optional fields 4 and 5 but is required, so it is always
    /// written. protobuf-net writes fields in number order, which places it between leftTime and
    /// log.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"game_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public common.Game_Mode game_mode
    {
      get { return _game_mode; }
      set { _game_mode = value; }
    }
  
    /// <summary>
    /// Optional string. The empty default is skipped; any other text is written as length-prefixed
    /// UTF-8 under tag 0x3A.
    /// </summary>
    private string _log = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string log
    {
      get { return _log; }
      set { _log = value; }
    }
  
    /// <summary>
    /// Optional field 8, written only when non-null and null after reading when absent.
    /// </summary>
    private common.mvp_data _mvp = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.mvp_data mvp
    {
      get { return _mvp; }
      set { _mvp = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds one required int, shop_index. A TwosComplement int is a plain varint, so index 2 is 08
  /// 02, while a negative index is sign-extended and costs ten bytes after the tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"buy_item_request")]
  public class buy_item_request : global::ProtoBuf.IExtensible
  {
    public buy_item_request() {}
    
    private int _shop_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_index
    {
      get { return _shop_index; }
      set { _shop_index = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written. reward at field 2 is written only when non-null, and hero_uid at
  /// field 3 only when nonzero, since 0 is its DefaultValue and reads back as 0 when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"buy_item_response")]
  public class buy_item_response : global::ProtoBuf.IExtensible
  {
    public buy_item_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.chest_reward _reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.chest_reward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
  
    /// <summary>
    /// A hero_uid of 42 goes out as 18 2A; 0 produces no bytes at all.
    /// </summary>
    private long _hero_uid = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long hero_uid
    {
      get { return _hero_uid; }
      set { _hero_uid = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required player_id at field 1. friend_challenge_request, delete_request_notify, login_request,
  /// player_friend_login_request and read_offline_msg_notify share this layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cancel_challenge_request")]
  public class cancel_challenge_request : global::ProtoBuf.IExtensible
  {
    public cancel_challenge_request() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds only the required err_code, like the other single-field responses in this namespace.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cancel_challenge_response")]
  public class cancel_challenge_response : global::ProtoBuf.IExtensible
  {
    public cancel_challenge_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three required strings at fields 1 to 3, each starting null because none has an initializer,
  /// so a sender sets all three. Each is written as length-prefixed UTF-8: an account of "ab"
  /// becomes 0A 02 61 62, and being required, an empty string still goes out as a tag plus length
  /// 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"change_password_request")]
  public class change_password_request : global::ProtoBuf.IExtensible
  {
    public change_password_request() {}
    
    private string _account;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
  
    /// <summary>
    /// Field 2, tag 0x12, written in the same length-prefixed form as account.
    /// </summary>
    private string _old_pwd;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"old_pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string old_pwd
    {
      get { return _old_pwd; }
      set { _old_pwd = value; }
    }
  
    private string _new_pwd;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"new_pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string new_pwd
    {
      get { return _new_pwd; }
      set { _new_pwd = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code alone, required at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"change_password_response")]
  public class change_password_response : global::ProtoBuf.IExtensible
  {
    public change_password_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required target_id only, byte for byte the same layout as add_friend_request and
  /// delete_friend_notify.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"confirm_add_friend_notify")]
  public class confirm_add_friend_notify : global::ProtoBuf.IExtensible
  {
    public confirm_add_friend_notify() {}
    
    private long _target_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One required string, name, at field 1, null until set. The name is sent as its UTF-8 bytes
  /// with a length prefix, so a multi-byte character counts more than one byte toward that length.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"confirm_name_request")]
  public class confirm_name_request : global::ProtoBuf.IExtensible
  {
    public confirm_name_request() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required; name and detail_code are optional. detail_code defaults to NAME_EMPTY,
  /// which is 0, so setting NAME_EMPTY writes nothing for field 3 and a response without field 3
  /// reads as NAME_EMPTY. NAME_HAS_ILLEGAL_CHAR goes out as 18 01.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"confirm_name_response")]
  public class confirm_name_response : global::ProtoBuf.IExtensible
  {
    public confirm_name_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    /// <summary>
    /// Optional name at field 2; an empty name is not written and an absent one reads as "".
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private slg_message.confirm_name_response.confirm_name_code _detail_code = slg_message.confirm_name_response.confirm_name_code.NAME_EMPTY;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(slg_message.confirm_name_response.confirm_name_code.NAME_EMPTY)]
    public slg_message.confirm_name_response.confirm_name_code detail_code
    {
      get { return _detail_code; }
      set { _detail_code = value; }
    }
  
    /// <summary>
    /// The ProtoEnum Value attributes fix the wire numbers, so these members can be reordered in
    /// source without changing what is sent; only changing a Value changes the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"confirm_name_code")]
    public enum confirm_name_code
    {
      [global::ProtoBuf.ProtoEnum(Name=@"NAME_EMPTY", Value=0)]
      NAME_EMPTY = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"NAME_HAS_ILLEGAL_CHAR", Value=1)]
      NAME_HAS_ILLEGAL_CHAR = 1
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required fields: target_uid as a long at field 1 and team_id as an int at field 2. With
  /// target_uid 9 and team_id 2, the body is 08 09 10 02.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"copy_team_req")]
  public class copy_team_req : global::ProtoBuf.IExtensible
  {
    public copy_team_req() {}
    
    private long _target_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_uid
    {
      get { return _target_uid; }
      set { _target_uid = value; }
    }
  
    private int _team_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds err_code, two repeated int lists and an optional team. The lists are created with the
  /// instance and have no setter, so they are never null. protobuf-net appends what it reads to
  /// them, and an empty list writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"copy_team_res")]
  public class copy_team_res : global::ProtoBuf.IExtensible
  {
    public copy_team_res() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _miss_hero = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated and not packed, so each element carries its own tag: miss_hero holding 3 and 7 is
    /// written 10 03 10 07. Reading into an instance that already holds items adds after them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"miss_hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> miss_hero
    {
      get { return _miss_hero; }
    }
  
    /// <summary>
    /// Uses the same unpacked repeated encoding as miss_hero, under tag 0x18; 5 and 6 become 18 05
    /// 18 06.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _miss_skill = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"miss_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> miss_skill
    {
      get { return _miss_skill; }
    }
  
    /// <summary>
    /// Optional team at field 4, written only when non-null.
    /// </summary>
    private common.select_team _team = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.select_team team
    {
      get { return _team; }
      set { _team = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required target_id at field 1, giving the same bytes as confirm_add_friend_notify for the same
  /// id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"delete_friend_notify")]
  public class delete_friend_notify : global::ProtoBuf.IExtensible
  {
    public delete_friend_notify() {}
    
    private long _target_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required player_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"delete_request_notify")]
  public class delete_request_notify : global::ProtoBuf.IExtensible
  {
    public delete_request_notify() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Four required fields in number order: battle_id and hero_uid as longs, to_index_r and
  /// to_index_c as ints. Values 1, 2, 3 and 4 encode as 08 01 10 02 18 03 20 04, and all four are
  /// written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"deploy_request")]
  public class deploy_request : global::ProtoBuf.IExtensible
  {
    public deploy_request() {}
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
  
    private long _hero_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long hero_uid
    {
      get { return _hero_uid; }
      set { _hero_uid = value; }
    }
  
    /// <summary>
    /// to_index_r and to_index_c are ints, so a negative value is sign-extended to ten bytes after
    /// its tag (0x18 or 0x20).
    /// </summary>
    private int _to_index_r;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"to_index_r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int to_index_r
    {
      get { return _to_index_r; }
      set { _to_index_r = value; }
    }
  
    private int _to_index_c;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"to_index_c", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int to_index_c
    {
      get { return _to_index_c; }
      set { _to_index_c = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"deploy_response")]
  public class deploy_response : global::ProtoBuf.IExtensible
  {
    public deploy_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required battle_id, the same layout as battle_ready_notify.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enter_battle_push")]
  public class enter_battle_push : global::ProtoBuf.IExtensible
  {
    public enter_battle_push() {}
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required battle_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enter_battle_request")]
  public class enter_battle_request : global::ProtoBuf.IExtensible
  {
    public enter_battle_request() {}
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written. battle_data is optional and null by default, so it is absent from
  /// the stream, and null after reading, whenever the sender left it unset.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enter_battle_response")]
  public class enter_battle_response : global::ProtoBuf.IExtensible
  {
    public enter_battle_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.battle _battle_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.battle battle_data
    {
      get { return _battle_data; }
      set { _battle_data = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three required fields: source_id and target_id as longs (fields 1 and 2) and equip_id as an
  /// int (field 3). Source 1, target 2 and equip 3 encode as 08 01 10 02 18 03.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"equip_request")]
  public class equip_request : global::ProtoBuf.IExtensible
  {
    public equip_request() {}
    
    private long _source_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long source_id
    {
      get { return _source_id; }
      set { _source_id = value; }
    }
  
    private long _target_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
  
    private int _equip_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"equip_response")]
  public class equip_response : global::ProtoBuf.IExtensible
  {
    public equip_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares a single field numbered 3, tag byte 0x18, so forge_id 5 is 18 05 and nothing is sent
  /// for numbers 1 or 2. If a peer does send field 1 or 2, the extension store keeps it rather than
  /// dropping it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"forge_opt_request")]
  public class forge_opt_request : global::ProtoBuf.IExtensible
  {
    public forge_opt_request() {}
    
    private int _forge_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"forge_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int forge_id
    {
      get { return _forge_id; }
      set { _forge_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written; coin is written only when nonzero and reads back as 0 when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"forge_opt_response")]
  public class forge_opt_response : global::ProtoBuf.IExtensible
  {
    public forge_opt_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    /// <summary>
    /// A coin of 150 is 10 96 01, because 150 needs two varint bytes.
    /// </summary>
    private int _coin = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required player_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_challenge_request")]
  public class friend_challenge_request : global::ProtoBuf.IExtensible
  {
    public friend_challenge_request() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_challenge_response")]
  public class friend_challenge_response : global::ProtoBuf.IExtensible
  {
    public friend_challenge_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// player_id and time are required longs; msg and voice are optional strings defaulting to empty.
  /// A push with both strings empty carries only fields 1 and 2, and the reader sees "" for each.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_chat_push")]
  public class friend_chat_push : global::ProtoBuf.IExtensible
  {
    public friend_chat_push() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    /// <summary>
    /// Required long under tag 0x10; a time of 0 is still written as 10 00.
    /// </summary>
    private long _time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
  
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
  
    /// <summary>
    /// Optional field 4; the empty default is skipped and otherwise written length-prefixed under
    /// tag 0x22.
    /// </summary>
    private string _voice = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// player_id is required; msg at field 2 and voice at field 3 are optional. The numbering differs
  /// from friend_chat_push, where time takes 2, msg 3 and voice 4, so bytes of one read as the
  /// other would put values in the wrong members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_chat_request")]
  public class friend_chat_request : global::ProtoBuf.IExtensible
  {
    public friend_chat_request() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
  
    private string _voice = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_chat_response")]
  public class friend_chat_response : global::ProtoBuf.IExtensible
  {
    public friend_chat_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has seven required fields (player_id, show_id, request_time, create_time, name, avatar, cup),
  /// plus optional status and unread_msg and a repeated msgs list. show_id and name start null, so
  /// a sender fills them. cup is numbered 10 even though it is declared last, after unread_msg at
  /// 9.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_info")]
  public class friend_info : global::ProtoBuf.IExtensible
  {
    public friend_info() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    /// <summary>
    /// Required string at field 2, null until assigned and written length-prefixed under tag 0x12.
    /// </summary>
    private string _show_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"show_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string show_id
    {
      get { return _show_id; }
      set { _show_id = value; }
    }
  
    /// <summary>
    /// request_time and create_time are required longs under tags 0x18 and 0x20, written even when
    /// 0.
    /// </summary>
    private long _request_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"request_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long request_time
    {
      get { return _request_time; }
      set { _request_time = value; }
    }
  
    private long _create_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long create_time
    {
      get { return _create_time; }
      set { _create_time = value; }
    }
  
    private string _name;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    /// <summary>
    /// Required int at field 6; an avatar of 3 is 30 03.
    /// </summary>
    private int _avatar;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
  
    /// <summary>
    /// Defaults to OFFLINE_STATUS, so that value is never written and an absent field reads as it.
    /// friend_status_push, by contrast, sends its status as required.
    /// </summary>
    private slg_message.friend_online_status _status = slg_message.friend_online_status.OFFLINE_STATUS;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(slg_message.friend_online_status.OFFLINE_STATUS)]
    public slg_message.friend_online_status status
    {
      get { return _status; }
      set { _status = value; }
    }
  
    /// <summary>
    /// Each chat entry is a nested friend_chat_push written under its own 0x42 tag, one per
    /// element, and read back by appending to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<slg_message.friend_chat_push> _msgs = new global::System.Collections.Generic.List<slg_message.friend_chat_push>();
    [global::ProtoBuf.ProtoMember(8, Name=@"msgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<slg_message.friend_chat_push> msgs
    {
      get { return _msgs; }
    }
  
    private bool _unread_msg = false;
    /// <summary>
    /// Optional bool: false is skipped, and true goes out as 48 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"unread_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool unread_msg
    {
      get { return _unread_msg; }
      set { _unread_msg = value; }
    }
  
    /// <summary>
    /// The tag byte for field 10 is 0x50, so a cup of 100 is 50 64.
    /// </summary>
    private int _cup;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cup
    {
      get { return _cup; }
      set { _cup = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// player_id and status, both required, so even the default status value is always on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_status_push")]
  public class friend_status_push : global::ProtoBuf.IExtensible
  {
    public friend_status_push() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private slg_message.friend_online_status _status;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.friend_online_status status
    {
      get { return _status; }
      set { _status = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required type at field 1, an enum sent as the varint of its value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"get_ladder_request")]
  public class get_ladder_request : global::ProtoBuf.IExtensible
  {
    public get_ladder_request() {}
    
    private slg_message.ladder_type _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.ladder_type type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required and the rest is optional: ladders is a repeated list of
  /// common.player_ladder, season_id, open_time and close_time are skipped when 0, and show_reward
  /// is skipped when false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"get_ladder_response")]
  public class get_ladder_response : global::ProtoBuf.IExtensible
  {
    public get_ladder_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    /// <summary>
    /// Each ladder entry is its own field-2 record, and the list keeps the order in which entries
    /// arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.player_ladder> _ladders = new global::System.Collections.Generic.List<common.player_ladder>();
    [global::ProtoBuf.ProtoMember(2, Name=@"ladders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.player_ladder> ladders
    {
      get { return _ladders; }
    }
  
    private int _season_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"season_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int season_id
    {
      get { return _season_id; }
      set { _season_id = value; }
    }
  
    /// <summary>
    /// open_time and close_time are separate optional longs, so either can be absent while the
    /// other is present, and each reads 0 when missing.
    /// </summary>
    private long _open_time = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"open_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long open_time
    {
      get { return _open_time; }
      set { _open_time = value; }
    }
  
    private long _close_time = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"close_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long close_time
    {
      get { return _close_time; }
      set { _close_time = value; }
    }
  
    /// <summary>
    /// Optional bool under tag 0x30; only true is written, as 30 01.
    /// </summary>
    private bool _show_reward = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"show_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool show_reward
    {
      get { return _show_reward; }
      set { _show_reward = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has four required fields (player_id, show_id, time, msg) and three optional ones (voice,
  /// avatar, name). msg is required here, so an empty msg is still sent as 22 00, unlike
  /// friend_chat_push, where an empty msg is left out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"global_chat_push")]
  public class global_chat_push : global::ProtoBuf.IExtensible
  {
    public global_chat_push() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private string _show_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"show_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string show_id
    {
      get { return _show_id; }
      set { _show_id = value; }
    }
  
    private long _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
  
    /// <summary>
    /// msg and show_id have no initializer and start null, so a sender assigns them.
    /// </summary>
    private string _msg;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
  
    private string _voice = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
  
    /// <summary>
    /// Optional avatar at field 6; 0 is not sent and reads back as 0.
    /// </summary>
    private int _avatar = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
  
    /// <summary>
    /// Optional name at field 7, skipped when empty and written under tag 0x3A otherwise.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both fields are optional with empty defaults, so a request with no msg and no voice serializes
  /// to zero bytes, apart from anything held in the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"global_chat_request")]
  public class global_chat_request : global::ProtoBuf.IExtensible
  {
    public global_chat_request() {}
    
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
  
    private string _voice = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only err_code, which is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"global_chat_response")]
  public class global_chat_response : global::ProtoBuf.IExtensible
  {
    public global_chat_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Every field is optional, so a fresh instance serializes to nothing; each scalar is written
  /// only when it differs from its default (0, false or ""). uid and uid_list are separate fields,
  /// 3 and 4, and both may be sent together.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_add_mail_req")]
  public class gm_add_mail_req : global::ProtoBuf.IExtensible
  {
    public gm_add_mail_req() {}
    
    private int _medal_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"medal_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medal_id
    {
      get { return _medal_id; }
      set { _medal_id = value; }
    }
  
    /// <summary>
    /// Optional bool: only true is written, as 10 01.
    /// </summary>
    private bool _is_global = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_global", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool is_global
    {
      get { return _is_global; }
      set { _is_global = value; }
    }
  
    private long _uid = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  
    private readonly global::System.Collections.Generic.List<long> _uid_list = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// Repeated long, unpacked: uid_list holding 1 and 2 goes out as 20 01 20 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> uid_list
    {
      get { return _uid_list; }
    }
  
    private string _title = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
  
    private string _content = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
  
    private int _chest_id = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"chest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chest_id
    {
      get { return _chest_id; }
      set { _chest_id = value; }
    }
  
    /// <summary>
    /// Optional long at field 8; 0 is skipped, and a nonzero value is written as a varint under tag
    /// 0x40.
    /// </summary>
    private long _destory_time = default(long);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"destory_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long destory_time
    {
      get { return _destory_time; }
      set { _destory_time = value; }
    }
  
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
  
    /// <summary>
    /// Field 10 uses tag byte 0x50, so mail_id 1 is 50 01; 0 is not sent.
    /// </summary>
    private int _mail_id = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// uid, type and num, all required. num is an int sent as a varint, so a negative adjustment such
  /// as -1 takes ten bytes after its 0x18 tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_adjust_rank_req")]
  public class gm_adjust_rank_req : global::ProtoBuf.IExtensible
  {
    public gm_adjust_rank_req() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  
    private slg_message.gm_adjust_type _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.gm_adjust_type type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    private int _num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// uid and ban_time, both required longs at fields 1 and 2, written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_ban_req")]
  public class gm_ban_req : global::ProtoBuf.IExtensible
  {
    public gm_ban_req() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  
    private long _ban_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ban_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ban_time
    {
      get { return _ban_time; }
      set { _ban_time = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single required enum, type, at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_export_req")]
  public class gm_export_req : global::ProtoBuf.IExtensible
  {
    public gm_export_req() {}
    
    private slg_message.gm_export_type _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.gm_export_type type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All fields are optional: unlock and the two lists are left out when null or empty, and
  /// adjust_cup and medal when 0. task_list and shop_list are never null, because they are created
  /// with the instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_push")]
  public class gm_push : global::ProtoBuf.IExtensible
  {
    public gm_push() {}
    
    private common.unlock_info _unlock = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.unlock_info unlock
    {
      get { return _unlock; }
      set { _unlock = value; }
    }
  
    /// <summary>
    /// Optional int: 0 is skipped, and a negative value is sign-extended to ten bytes after tag
    /// 0x10.
    /// </summary>
    private int _adjust_cup = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"adjust_cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int adjust_cup
    {
      get { return _adjust_cup; }
      set { _adjust_cup = value; }
    }
  
    /// <summary>
    /// Each task is its own field-3 entry; reading appends to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.task> _task_list = new global::System.Collections.Generic.List<common.task>();
    [global::ProtoBuf.ProtoMember(3, Name=@"task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.task> task_list
    {
      get { return _task_list; }
    }
  
    private readonly global::System.Collections.Generic.List<common.shop_item> _shop_list = new global::System.Collections.Generic.List<common.shop_item>();
    [global::ProtoBuf.ProtoMember(4, Name=@"shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.shop_item> shop_list
    {
      get { return _shop_list; }
    }
  
    private int _medal = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medal
    {
      get { return _medal; }
      set { _medal = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// start_time and end_time, both required longs, always written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_query_req")]
  public class gm_query_req : global::ProtoBuf.IExtensible
  {
    public gm_query_req() {}
    
    private long _start_time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
  
    private long _end_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// uid as a long and type as an enum, both required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_refresh_req")]
  public class gm_refresh_req : global::ProtoBuf.IExtensible
  {
    public gm_refresh_req() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  
    private slg_message.gm_refresh_type _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.gm_refresh_type type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// uid and name, both required; name starts null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_rename_player_req")]
  public class gm_rename_player_req : global::ProtoBuf.IExtensible
  {
    public gm_rename_player_req() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// uid and type, both required, in the same layout as gm_refresh_req, though the enum types
  /// differ.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gm_unlock_item_req")]
  public class gm_unlock_item_req : global::ProtoBuf.IExtensible
  {
    public gm_unlock_item_req() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  
    private slg_message.gm_unlock_type _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.gm_unlock_type type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only area, a required enum at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"guest_account_request")]
  public class guest_account_request : global::ProtoBuf.IExtensible
  {
    public guest_account_request() {}
    
    private common.area_code _area;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"area", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public common.area_code area
    {
      get { return _area; }
      set { _area = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code, account and pwd, all required. The two strings start null on a new instance and hold
  /// whatever text arrived after reading.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"guest_account_response")]
  public class guest_account_response : global::ProtoBuf.IExtensible
  {
    public guest_account_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private string _account;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
  
    private string _pwd;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pwd
    {
      get { return _pwd; }
      set { _pwd = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// account, pwd and phoneNumber, all required strings numbered 1 to 3 and null until assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"guest_bind_request")]
  public class guest_bind_request : global::ProtoBuf.IExtensible
  {
    public guest_bind_request() {}
    
    private string _account;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
  
    private string _pwd;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pwd
    {
      get { return _pwd; }
      set { _pwd = value; }
    }
  
    private string _phoneNumber;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"phoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string phoneNumber
    {
      get { return _phoneNumber; }
      set { _phoneNumber = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"guest_bind_response")]
  public class guest_bind_response : global::ProtoBuf.IExtensible
  {
    public guest_bind_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required int id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"guide_finish_request")]
  public class guide_finish_request : global::ProtoBuf.IExtensible
  {
    public guide_finish_request() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"guide_finish_response")]
  public class guide_finish_response : global::ProtoBuf.IExtensible
  {
    public guide_finish_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// invite_id as a long and accept as a bool, both required. A bool is a varint 0 or 1, and
  /// because the field is required, a refusal still goes out as 10 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"invite_accept_notify")]
  public class invite_accept_notify : global::ProtoBuf.IExtensible
  {
    public invite_accept_notify() {}
    
    private long _invite_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"invite_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long invite_id
    {
      get { return _invite_id; }
      set { _invite_id = value; }
    }
  
    private bool _accept;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool accept
    {
      get { return _accept; }
      set { _accept = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// map_id and invite_id are required. info is an optional common.player_info, written only when
  /// non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"invite_push")]
  public class invite_push : global::ProtoBuf.IExtensible
  {
    public invite_push() {}
    
    private int _map_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
  
    private long _invite_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"invite_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long invite_id
    {
      get { return _invite_id; }
      set { _invite_id = value; }
    }
  
    private common.player_info _info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.player_info info
    {
      get { return _info; }
      set { _info = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// map_id as an int and player_uid as a long, both required; map 3 and player 8 encode as 08 03
  /// 10 08.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"invite_request")]
  public class invite_request : global::ProtoBuf.IExtensible
  {
    public invite_request() {}
    
    private int _map_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
  
    private long _player_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"player_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_uid
    {
      get { return _player_uid; }
      set { _player_uid = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required; detail_code and invite_id are optional. success is detail 0 and also the
  /// default, so a success detail is not written, while fail goes out as 10 01. invite_id is
  /// written only when nonzero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"invite_response")]
  public class invite_response : global::ProtoBuf.IExtensible
  {
    public invite_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private slg_message.invite_response.detail _detail_code = slg_message.invite_response.detail.success;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"detail_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(slg_message.invite_response.detail.success)]
    public slg_message.invite_response.detail detail_code
    {
      get { return _detail_code; }
      set { _detail_code = value; }
    }
  
    private long _invite_id = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invite_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long invite_id
    {
      get { return _invite_id; }
      set { _invite_id = value; }
    }
  
    /// <summary>
    /// The ProtoEnum attributes set the wire values: success is 0 and fail is 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"detail")]
    public enum detail
    {
      [global::ProtoBuf.ProtoEnum(Name=@"success", Value=0)]
      success = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"fail", Value=1)]
      fail = 1
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// id, type and opt_code, all required. type is a plain int here while opt_code is an
  /// item_opt_code enum, and both are sent as varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"item_opt_request")]
  public class item_opt_request : global::ProtoBuf.IExtensible
  {
    public item_opt_request() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
  
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    private slg_message.item_opt_code _opt_code;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"opt_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.item_opt_code opt_code
    {
      get { return _opt_code; }
      set { _opt_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written; reward only when non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"item_opt_response")]
  public class item_opt_response : global::ProtoBuf.IExtensible
  {
    public item_opt_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.chest_reward _reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.chest_reward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required player_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"login_request")]
  public class login_request : global::ProtoBuf.IExtensible
  {
    public login_request() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required; info, battleId and banLeftTime are optional. battleId and banLeftTime
  /// read back as 0 both when the sender wrote 0 and when it wrote nothing, so 0 is the only "none"
  /// a reader can see.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"login_response")]
  public class login_response : global::ProtoBuf.IExtensible
  {
    public login_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.player_info _info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.player_info info
    {
      get { return _info; }
      set { _info = value; }
    }
  
    /// <summary>
    /// A battleId of 10 goes out as 18 0A; 0 produces no bytes.
    /// </summary>
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
  
    private long _banLeftTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"banLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long banLeftTime
    {
      get { return _banLeftTime; }
      set { _banLeftTime = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// uid as a long and opt as a mail_opt_type enum, both required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"mail_opt_request")]
  public class mail_opt_request : global::ProtoBuf.IExtensible
  {
    public mail_opt_request() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  
    private slg_message.mail_opt_type _opt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.mail_opt_type opt
    {
      get { return _opt; }
      set { _opt = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written; reward only when non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"mail_opt_response")]
  public class mail_opt_response : global::ProtoBuf.IExtensible
  {
    public mail_opt_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.chest_reward _reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.chest_reward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required; reason is optional and skipped when empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"match_cancel_push")]
  public class match_cancel_push : global::ProtoBuf.IExtensible
  {
    public match_cancel_push() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private string _reason = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// map_id and game_mode, both required. game_mode goes out as the varint of its enum value under
  /// tag 0x10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"match_request")]
  public class match_request : global::ProtoBuf.IExtensible
  {
    public match_request() {}
    
    private int _map_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
  
    private common.Game_Mode _game_mode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"game_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public common.Game_Mode game_mode
    {
      get { return _game_mode; }
      set { _game_mode = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"match_response")]
  public class match_response : global::ProtoBuf.IExtensible
  {
    public match_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only err_code. Its field 1 matches match_cancel_push, so a match_cancel_push body read as this
  /// class parses cleanly, and its reason, field 2, lands in the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"matchcancel_push")]
  public class matchcancel_push : global::ProtoBuf.IExtensible
  {
    public matchcancel_push() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required map_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"matchcancel_request")]
  public class matchcancel_request : global::ProtoBuf.IExtensible
  {
    public matchcancel_request() {}
    
    private int _map_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required battle_id at field 1; next_turn_notify_ai has exactly the same layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"next_turn_notify")]
  public class next_turn_notify : global::ProtoBuf.IExtensible
  {
    public next_turn_notify() {}
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required battle_id at field 1, identical in bytes to next_turn_notify.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"next_turn_notify_ai")]
  public class next_turn_notify_ai : global::ProtoBuf.IExtensible
  {
    public next_turn_notify_ai() {}
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// current_energy is the only required field. Three repeated opt_effected lists follow at fields
  /// 2 to 4; they are never null and are omitted when empty. reward and mvp are sent only when
  /// non-null, timeout, redScore and blueScore only when nonzero, and log only when non-empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"next_turn_push")]
  public class next_turn_push : global::ProtoBuf.IExtensible
  {
    public next_turn_push() {}
    
    private int _current_energy;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"current_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int current_energy
    {
      get { return _current_energy; }
      set { _current_energy = value; }
    }
  
    /// <summary>
    /// Each element is written separately under tag 0x12, and the list order is kept on the wire,
    /// so readers see entries in the order the sender added them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.opt_effected> _effs_end_round = new global::System.Collections.Generic.List<common.opt_effected>();
    [global::ProtoBuf.ProtoMember(2, Name=@"effs_end_round", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.opt_effected> effs_end_round
    {
      get { return _effs_end_round; }
    }
  
    /// <summary>
    /// Field 3 under tag 0x1A; it is separate from effs_end_round, so each list keeps its own order
    /// and count.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.opt_effected> _effs_begin_round = new global::System.Collections.Generic.List<common.opt_effected>();
    [global::ProtoBuf.ProtoMember(3, Name=@"effs_begin_round", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.opt_effected> effs_begin_round
    {
      get { return _effs_begin_round; }
    }
  
    /// <summary>
    /// Field 4 under tag 0x22, filled by appending on read like the other two lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.opt_effected> _defend_block_effs = new global::System.Collections.Generic.List<common.opt_effected>();
    [global::ProtoBuf.ProtoMember(4, Name=@"defend_block_effs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.opt_effected> defend_block_effs
    {
      get { return _defend_block_effs; }
    }
  
    private slg_message.battle_reward_push _reward = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public slg_message.battle_reward_push reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
  
    /// <summary>
    /// Optional int; a timeout of 30 is 30 1E, and 0 is skipped and reads back as 0.
    /// </summary>
    private int _timeout = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeout
    {
      get { return _timeout; }
      set { _timeout = value; }
    }
  
    private string _log = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string log
    {
      get { return _log; }
      set { _log = value; }
    }
  
    private common.mvp_data _mvp = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.mvp_data mvp
    {
      get { return _mvp; }
      set { _mvp = value; }
    }
  
    private int _redScore = default(int);
    /// <summary>
    /// redScore 0 and blueScore 0 are both skipped, so a push that omits them reads as a score of 0
    /// to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"redScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int redScore
    {
      get { return _redScore; }
      set { _redScore = value; }
    }
  
    private int _blueScore = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"blueScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blueScore
    {
      get { return _blueScore; }
      set { _blueScore = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// type is a required enum; notice is optional and null when not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"notice_push")]
  public class notice_push : global::ProtoBuf.IExtensible
  {
    public notice_push() {}
    
    private slg_message.message_push_type _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.message_push_type type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    private common.notice _notice = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.notice notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required map_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"online_list_request")]
  public class online_list_request : global::ProtoBuf.IExtensible
  {
    public online_list_request() {}
    
    private int _map_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required. info is a repeated list of common.player_info, empty when none were
  /// sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"online_list_response")]
  public class online_list_response : global::ProtoBuf.IExtensible
  {
    public online_list_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private readonly global::System.Collections.Generic.List<common.player_info> _info = new global::System.Collections.Generic.List<common.player_info>();
    [global::ProtoBuf.ProtoMember(2, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.player_info> info
    {
      get { return _info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required chest_uid, a long at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"open_chest_req")]
  public class open_chest_req : global::ProtoBuf.IExtensible
  {
    public open_chest_req() {}
    
    private long _chest_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chest_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long chest_uid
    {
      get { return _chest_uid; }
      set { _chest_uid = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written; reward only when non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"open_chest_res")]
  public class open_chest_res : global::ProtoBuf.IExtensible
  {
    public open_chest_res() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.chest_reward _reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.chest_reward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required player_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"player_friend_login_request")]
  public class player_friend_login_request : global::ProtoBuf.IExtensible
  {
    public player_friend_login_request() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds err_code plus two repeated friend_info lists: friends at field 2 and friend_requests at
  /// field 3. Each element is tagged with its own field number, 0x12 or 0x1A, so the reader sorts
  /// entries into the right list by tag however they are interleaved.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"player_friend_login_response")]
  public class player_friend_login_response : global::ProtoBuf.IExtensible
  {
    public player_friend_login_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private readonly global::System.Collections.Generic.List<slg_message.friend_info> _friends = new global::System.Collections.Generic.List<slg_message.friend_info>();
    [global::ProtoBuf.ProtoMember(2, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<slg_message.friend_info> friends
    {
      get { return _friends; }
    }
  
    private readonly global::System.Collections.Generic.List<slg_message.friend_info> _friend_requests = new global::System.Collections.Generic.List<slg_message.friend_info>();
    [global::ProtoBuf.ProtoMember(3, Name=@"friend_requests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<slg_message.friend_info> friend_requests
    {
      get { return _friend_requests; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// player_uid and desc, both required; desc is a desc_code enum sent as a varint.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"player_leave")]
  public class player_leave : global::ProtoBuf.IExtensible
  {
    public player_leave() {}
    
    private long _player_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_uid
    {
      get { return _player_uid; }
      set { _player_uid = value; }
    }
  
    private slg_message.desc_code _desc;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public slg_message.desc_code desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required player_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"read_offline_msg_notify")]
  public class read_offline_msg_notify : global::ProtoBuf.IExtensible
  {
    public read_offline_msg_notify() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both fields are optional: team_data is written only when non-null and log only when non-empty,
  /// so an empty push is zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ready_to_fight_push")]
  public class ready_to_fight_push : global::ProtoBuf.IExtensible
  {
    public ready_to_fight_push() {}
    
    private common.battle_team _team_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.battle_team team_data
    {
      get { return _team_data; }
      set { _team_data = value; }
    }
  
    private string _log = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string log
    {
      get { return _log; }
      set { _log = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no fields. The request is its type alone and serializes to zero bytes unless the extension
  /// store holds something.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"refresh_shop_request")]
  public class refresh_shop_request : global::ProtoBuf.IExtensible
  {
    public refresh_shop_request() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required. shopItems is written only when non-null, and ShopStamp only when
  /// nonzero, reading back 0 otherwise.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"refresh_shop_response")]
  public class refresh_shop_response : global::ProtoBuf.IExtensible
  {
    public refresh_shop_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.shop_infos _shopItems = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shopItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.shop_infos shopItems
    {
      get { return _shopItems; }
      set { _shopItems = value; }
    }
  
    private long _ShopStamp = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ShopStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ShopStamp
    {
      get { return _ShopStamp; }
      set { _ShopStamp = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no fields and serializes to zero bytes, apart from extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"refresh_task_request")]
  public class refresh_task_request : global::ProtoBuf.IExtensible
  {
    public refresh_task_request() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required, and taskList is repeated and never null. left_replace and task_stamp are
  /// optional, and each reads 0 when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"refresh_task_response")]
  public class refresh_task_response : global::ProtoBuf.IExtensible
  {
    public refresh_task_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private readonly global::System.Collections.Generic.List<common.task> _taskList = new global::System.Collections.Generic.List<common.task>();
    [global::ProtoBuf.ProtoMember(2, Name=@"taskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.task> taskList
    {
      get { return _taskList; }
    }
  
    /// <summary>
    /// Optional int under tag 0x18; a left_replace of 2 is 18 02.
    /// </summary>
    private int _left_replace = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"left_replace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int left_replace
    {
      get { return _left_replace; }
      set { _left_replace = value; }
    }
  
    private long _task_stamp = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"task_stamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long task_stamp
    {
      get { return _task_stamp; }
      set { _task_stamp = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// account and pwd are required strings that start null; area is a required enum at field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"register_request")]
  public class register_request : global::ProtoBuf.IExtensible
  {
    public register_request() {}
    
    private string _account;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
  
    private string _pwd;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pwd
    {
      get { return _pwd; }
      set { _pwd = value; }
    }
  
    private common.area_code _area;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"area", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public common.area_code area
    {
      get { return _area; }
      set { _area = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"register_response")]
  public class register_response : global::ProtoBuf.IExtensible
  {
    public register_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// cmd and stamp are required. data is optional raw bytes, null by default and written
  /// length-prefixed under tag 0x1A only when non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"replay_data")]
  public class replay_data : global::ProtoBuf.IExtensible
  {
    public replay_data() {}
    
    /// <summary>
    /// Required string. NetType depends on it holding a net_type member name or a number.
    /// </summary>
    private string _cmd;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
  
    private long _stamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long stamp
    {
      get { return _stamp; }
      set { _stamp = value; }
    }
  
    private byte[] _data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] data
    {
      get { return _data; }
      set { _data = value; }
    }
  
    /// <summary>
    /// What a recorded message is; cmd holds the member's name. Not on the wire.
    /// </summary>
    public enum net_type
    {
      /// <summary>
      /// The explicit values run from 0 to 4. Since NetType parses by name, renaming a member
      /// changes which cmd strings parse, while the numbers matter only when cmd is numeric.
      /// </summary>
      ENTER_RESP = 0,
      READY = 1,
      OPT = 2,
      NEXT = 3,
      Finish = 4
    }
    /// <summary>
    /// Parses cmd on every read, matching the member name exactly and case-sensitively. "OPT" gives
    /// OPT (2), while "opt" throws ArgumentException and a null cmd throws ArgumentNullException. A
    /// numeric string such as "3" is accepted as NEXT, and an out-of-range number like "9" yields
    /// an undefined net_type without throwing.
    /// </summary>
    public net_type NetType
    {
      get { return (net_type)global::System.Enum.Parse(typeof(net_type), cmd); }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required replay_uid, a long at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"replay_request")]
  public class replay_request : global::ProtoBuf.IExtensible
  {
    public replay_request() {}
    
    private long _replay_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"replay_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long replay_uid
    {
      get { return _replay_uid; }
      set { _replay_uid = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required. data is a repeated list of nested replay_data, one length-prefixed entry
  /// per element under tag 0x12, kept in order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"replay_response")]
  public class replay_response : global::ProtoBuf.IExtensible
  {
    public replay_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private readonly global::System.Collections.Generic.List<slg_message.replay_data> _data = new global::System.Collections.Generic.List<slg_message.replay_data>();
    [global::ProtoBuf.ProtoMember(2, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<slg_message.replay_data> data
    {
      get { return _data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both fields are optional with empty defaults: only a non-empty name or show_id is sent, and an
  /// unset one reads as "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"search_player_request")]
  public class search_player_request : global::ProtoBuf.IExtensible
  {
    public search_player_request() {}
    
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private string _show_id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"show_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string show_id
    {
      get { return _show_id; }
      set { _show_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is required. player_id, name, avatar and cup are optional, and each is skipped when
  /// at its default, 0 or "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"search_player_response")]
  public class search_player_response : global::ProtoBuf.IExtensible
  {
    public search_player_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private long _player_id = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
  
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private int _avatar = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
  
    /// <summary>
    /// Optional cup at field 5; 0 is not sent and reads back as 0.
    /// </summary>
    private int _cup = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cup
    {
      get { return _cup; }
      set { _cup = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required cup at field 1, always written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"season_start_push")]
  public class season_start_push : global::ProtoBuf.IExtensible
  {
    public season_start_push() {}
    
    private int _cup;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cup
    {
      get { return _cup; }
      set { _cup = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required other_id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"see_other_request")]
  public class see_other_request : global::ProtoBuf.IExtensible
  {
    public see_other_request() {}
    
    private long _other_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long other_id
    {
      get { return _other_id; }
      set { _other_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code is always written; res only when non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"see_other_response")]
  public class see_other_response : global::ProtoBuf.IExtensible
  {
    public see_other_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private common.other_see_me _res = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.other_see_me res
    {
      get { return _res; }
      set { _res = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five required ints, skill_s, skill_t, index_s, index_t and team_id, at fields 1 to 5, all
  /// written even when 0. Values 1 to 5 give 08 01 10 02 18 03 20 04 28 05.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"select_skill_request")]
  public class select_skill_request : global::ProtoBuf.IExtensible
  {
    public select_skill_request() {}
    
    private int _skill_s;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_s", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_s
    {
      get { return _skill_s; }
      set { _skill_s = value; }
    }
  
    private int _skill_t;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_t
    {
      get { return _skill_t; }
      set { _skill_t = value; }
    }
  
    private int _index_s;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"index_s", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index_s
    {
      get { return _index_s; }
      set { _index_s = value; }
    }
  
    private int _index_t;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"index_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index_t
    {
      get { return _index_t; }
      set { _index_t = value; }
    }
  
    private int _team_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"select_skill_response")]
  public class select_skill_response : global::ProtoBuf.IExtensible
  {
    public select_skill_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses the same five field numbers as select_skill_request, but hero_s and hero_t are longs. For
  /// values that fit in an int the bytes match, so only context separates the two requests.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"selected_hero_request")]
  public class selected_hero_request : global::ProtoBuf.IExtensible
  {
    public selected_hero_request() {}
    
    private long _hero_s;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_s", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long hero_s
    {
      get { return _hero_s; }
      set { _hero_s = value; }
    }
  
    private long _hero_t;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long hero_t
    {
      get { return _hero_t; }
      set { _hero_t = value; }
    }
  
    private int _index_s;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"index_s", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index_s
    {
      get { return _index_s; }
      set { _index_s = value; }
    }
  
    private int _index_t;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"index_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index_t
    {
      get { return _index_t; }
      set { _index_t = value; }
    }
  
    private int _team_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the required err_code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"selected_hero_response")]
  public class selected_hero_response : global::ProtoBuf.IExtensible
  {
    public selected_hero_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single repeated list of common.shop_statics_info at field 1; an empty list serializes to
  /// zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"update_discount_push")]
  public class update_discount_push : global::ProtoBuf.IExtensible
  {
    public update_discount_push() {}
    
    private readonly global::System.Collections.Generic.List<common.shop_statics_info> _shop_statics = new global::System.Collections.Generic.List<common.shop_statics_info>();
    [global::ProtoBuf.ProtoMember(1, Name=@"shop_statics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.shop_statics_info> shop_statics
    {
      get { return _shop_statics; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

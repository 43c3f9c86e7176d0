/*
 * Defines the protobuf-net contract classes that the battle messages share: account identity,
 * effect records and battle state snapshots. An adBattleOpt carries a list of adeffect records.
 * Each adeffect nests a required adeffectSource, an optional effectTarget and an optional
 * effectResult. The battle and opt_effected classes hold further nested types such as battle_map,
 * battle_team and battle_hero. None of the classes has logic beyond property storage, so all wire
 * behaviour comes from protobuf-net reading each ProtoMember tag, format and default. Every class
 * keeps an extension store, so fields it does not declare survive a read-then-write round trip.
 */
namespace common {

  /// <summary>
  /// Both members are required, so protobuf-net writes them even when they are 0. A freshly built
  /// instance therefore sends explicit zeros for both ids rather than leaving them out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"account_info")]
  public class account_info : global::ProtoBuf.IExtensible
  {
    public account_info() {}
    
    private long _account_uid;
    /// <summary>
    /// Tag 1 is this field's wire identity; the Name only labels it in schema output.
    /// TwosComplement is a plain varint, so a small positive id costs one byte and any negative id
    /// costs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long account_uid
    {
      get { return _account_uid; }
      set { _account_uid = value; }
    }
    private long _player_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Holds fields this contract does not declare. protobuf-net stores them here while reading and
    /// writes them back out, so an instance can relay a message that has extra tags without
    /// dropping them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net. It creates the store on first use only when createIfMissing is
    /// true, so a message with no unknown fields leaves it null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Records where an effect came from. The required sourceType picks one of four kinds, and the
  /// optional fields narrow it down. Any optional field left at its default is not put on the wire
  /// at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"adeffectSource")]
  public class adeffectSource : global::ProtoBuf.IExtensible {
    public adeffectSource() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"effectSourceType")]
    public enum effectSourceType
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"ES_SKILL", Value=1)]
      ES_SKILL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ES_OUTSIDESKILL", Value=2)]
      ES_OUTSIDESKILL = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"ES_BUFF", Value=3)]
      ES_BUFF = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"ES_AURA", Value=4)]
      ES_AURA = 4
    }
    
    /// <summary>
    /// The enum is numbered from 1, so a new adeffectSource holds 0 here. That value matches none
    /// of the four members until sourceType is assigned. Because the field is required, it is
    /// written whatever it holds.
    /// </summary>
    private adeffectSource.effectSourceType _sourceType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public adeffectSource.effectSourceType sourceType
    {
      get { return _sourceType; }
      set { _sourceType = value; }
    }

    /// <summary>
    /// Each optional member pairs a field initializer with a matching DefaultValue. protobuf-net
    /// skips writing a value equal to the DefaultValue, and a reader that finds the tag absent
    /// keeps the initializer. The two must therefore stay equal, or values change in transit.
    /// Example: heroID 0 is omitted and read back as 0.
    /// </summary>
    private long _heroID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long heroID
    {
      get { return _heroID; }
      set { _heroID = value; }
    }

    /// <summary>
    /// Camp.NONE is both the initializer and the skip value. A source with no team set sends
    /// nothing for tag 3, and the receiver sees Camp.NONE.
    /// </summary>
    private Camp _team = Camp.NONE;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Camp.NONE)]
    public Camp team
    {
      get { return _team; }
      set { _team = value; }
    }

    private int _skillSlot = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skillSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillSlot
    {
      get { return _skillSlot; }
      set { _skillSlot = value; }
    }

    private int _ID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// An empty additional is omitted. A null assigned here is not written either, and the reader
    /// then gets an empty string from the initializer rather than null.
    /// </summary>
    private string _additional = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"additional", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string additional
    {
      get { return _additional; }
      set { _additional = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes what an effect landed on. Every member is optional, so an all-default target encodes
  /// as an empty body. It is still written as a present, zero-length nested value when
  /// adeffect.target is non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"effectTarget")]
  public class effectTarget : global::ProtoBuf.IExtensible
  {
    public effectTarget() {}
    
    private long _heroID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long heroID
    {
      get { return _heroID; }
      set { _heroID = value; }
    }

    private Camp _team = Camp.NONE;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Camp.NONE)]
    public Camp team
    {
      get { return _team; }
      set { _team = value; }
    }

    private int _buffID = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buffID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buffID
    {
      get { return _buffID; }
      set { _buffID = value; }
    }

    /// <summary>
    /// The bool uses a one-byte varint. False equals the DefaultValue and is omitted, so only true
    /// ever reaches the wire.
    /// </summary>
    private bool _battle = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool battle
    {
      get { return _battle; }
      set { _battle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries the outcome of an effect as signed deltas plus descriptive strings and buff data.
  /// Fields left at zero or empty cost nothing on the wire. A result that only sets deltaHp sends
  /// tag 1 alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"effectResult")]
  public class effectResult : global::ProtoBuf.IExtensible
  {
    public effectResult() {}
    
    /// <summary>
    /// The deltas are signed ints under TwosComplement, so negative values encode as ten-byte
    /// varints. For example, deltaHp -50 takes ten bytes after its tag, while +50 takes one.
    /// </summary>
    private int _deltaHp = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deltaHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deltaHp
    {
      get { return _deltaHp; }
      set { _deltaHp = value; }
    }

    private string _hpChangeType = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hpChangeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hpChangeType
    {
      get { return _hpChangeType; }
      set { _hpChangeType = value; }
    }

    private int _deltaAp = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deltaAp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deltaAp
    {
      get { return _deltaAp; }
      set { _deltaAp = value; }
    }

    private int _deltaCp = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deltaCp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deltaCp
    {
      get { return _deltaCp; }
      set { _deltaCp = value; }
    }

    private int _stepUse = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stepUse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stepUse
    {
      get { return _stepUse; }
      set { _stepUse = value; }
    }

    /// <summary>
    /// FixedSize makes roundTime a fixed four-byte float rather than a varint. A value of 0 equals
    /// the default and is skipped.
    /// </summary>
    private float _roundTime = default(float);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roundTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float roundTime
    {
      get { return _roundTime; }
      set { _roundTime = value; }
    }

    private int _step = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int step
    {
      get { return _step; }
      set { _step = value; }
    }

    /// <summary>
    /// additional and subEvent share the empty-string default. An empty or null value is not
    /// written and reads back as an empty string.
    /// </summary>
    private string _additional = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"additional", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string additional
    {
      get { return _additional; }
      set { _additional = value; }
    }

    private string _subEvent = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"subEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string subEvent
    {
      get { return _subEvent; }
      set { _subEvent = value; }
    }

    private int _buffID = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buffID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buffID
    {
      get { return _buffID; }
      set { _buffID = value; }
    }

    /// <summary>
    /// buffCreater is a long, unlike the int buffID at tag 10, so it holds values beyond the int
    /// range. Its default is 0, which is omitted.
    /// </summary>
    private long _buffCreater = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"buffCreater", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long buffCreater
    {
      get { return _buffCreater; }
      set { _buffCreater = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One effect entry. The source and event name are required, sequence numbers the entry, and
  /// target and result are optional nested messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"adeffect")]
  public class adeffect : global::ProtoBuf.IExtensible
  {
    public adeffect() {}
    
    /// <summary>
    /// Required but with no initializer, so a new adeffect holds null here until a source is
    /// assigned. effectEvent at tag 2 is in the same position.
    /// </summary>
    private common.adeffectSource _effectSource;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"effectSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.adeffectSource effectSource
    {
      get { return _effectSource; }
      set { _effectSource = value; }
    }

    private string _effectEvent;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"effectEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string effectEvent
    {
      get { return _effectEvent; }
      set { _effectEvent = value; }
    }

    /// <summary>
    /// sequence is required, so it is written even when 0. Its value travels with the entry,
    /// independent of the entry's position in adBattleOpt.effects.
    /// </summary>
    private int _sequence;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }

    /// <summary>
    /// A null target is not written, and a reader that sees no tag 4 leaves it null. Consumers must
    /// check target, and likewise result at tag 5, for null before reading their fields.
    /// </summary>
    private common.effectTarget _target = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.effectTarget target
    {
      get { return _target; }
      set { _target = value; }
    }

    private common.effectResult _result = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.effectResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a batch of adeffect records, and the list is its only payload. Entries go on the wire
  /// one tag-1 record each, in list order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"adBattleOpt")]
  public class adBattleOpt : global::ProtoBuf.IExtensible
  {
    public adBattleOpt() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills it by appending. Deserializing
    /// into an instance that already holds effects adds to them rather than replacing them. An
    /// empty list writes nothing for tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.adeffect> _effects = new global::System.Collections.Generic.List<common.adeffect>();
    [global::ProtoBuf.ProtoMember(1, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.adeffect> effects
    {
      get { return _effects; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"battle")]
  public class battle : global::ProtoBuf.IExtensible
  {
    public battle() {}
    
    /// <summary>
    /// DUEL_MODEL is 0, so a battle built without setting model reports DUEL_MODEL. Because model
    /// is required, that 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"battle_model")]
    public enum battle_model
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"DUEL_MODEL", Value=0)]
      DUEL_MODEL = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"HOLD_MODEL", Value=1)]
      HOLD_MODEL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"DESTORY_MODEL", Value=2)]
      DESTORY_MODEL = 2
    }
    
    private long _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }

    /// <summary>
    /// map_data is required but has no initializer, so a new battle holds null here until a map is
    /// assigned.
    /// </summary>
    private common.battle_map _map_data;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"map_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.battle_map map_data
    {
      get { return _map_data; }
      set { _map_data = value; }
    }

    /// <summary>
    /// Appends on read like the other repeated members here. Each battle_team is written as its own
    /// tag-3 entry in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.battle_team> _team_data = new global::System.Collections.Generic.List<common.battle_team>();
    [global::ProtoBuf.ProtoMember(3, Name=@"team_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.battle_team> team_data
    {
      get { return _team_data; }
    }

    /// <summary>
    /// my_camp and current_turn are required Camp values with no initializer. They start at Camp's
    /// zero value and are written even then.
    /// </summary>
    private Camp _my_camp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"my_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Camp my_camp
    {
      get { return _my_camp; }
      set { _my_camp = value; }
    }

    private Camp _current_turn;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"current_turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Camp current_turn
    {
      get { return _current_turn; }
      set { _current_turn = value; }
    }

    private battle.battle_model _model;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public battle.battle_model model
    {
      get { return _model; }
      set { _model = value; }
    }

    private bool _fighting;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"fighting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool fighting
    {
      get { return _fighting; }
      set { _fighting = value; }
    }

    /// <summary>
    /// currentTurns and currentTurnLeftTime are optional with default 0. A value of 0 is omitted
    /// and read back as 0, so a receiver cannot tell a sent zero from an absent field.
    /// </summary>
    private int _currentTurns = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currentTurns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentTurns
    {
      get { return _currentTurns; }
      set { _currentTurns = value; }
    }

    private int _currentTurnLeftTime = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"currentTurnLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentTurnLeftTime
    {
      get { return _currentTurnLeftTime; }
      set { _currentTurnLeftTime = value; }
    }

    /// <summary>
    /// game_mode has tag 10 and is required, so it is always present, even though tags 8 and 9
    /// before it may be absent.
    /// </summary>
    private Game_Mode _game_mode;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"game_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Game_Mode game_mode
    {
      get { return _game_mode; }
      set { _game_mode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Records the changes applied to one hero. hero_uid is the only required member. The rest are
  /// optional deltas, nested units, a string and a buff list, each sent only when set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"opt_effected")]
  public class opt_effected : global::ProtoBuf.IExtensible
  {
    public opt_effected() {}
    
    private long _hero_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long hero_uid
    {
      get { return _hero_uid; }
      set { _hero_uid = value; }
    }

    /// <summary>
    /// skill_delta_hero defaults to null and is written only when assigned.
    /// </summary>
    private common.battle_hero _skill_delta_hero = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_delta_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.battle_hero skill_delta_hero
    {
      get { return _skill_delta_hero; }
      set { _skill_delta_hero = value; }
    }

    /// <summary>
    /// buff_delta_data appends on read. An empty list sends no tag-3 entries, and a receiver gets
    /// an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<common.battle_buff> _buff_delta_data = new global::System.Collections.Generic.List<common.battle_buff>();
    [global::ProtoBuf.ProtoMember(3, Name=@"buff_delta_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<common.battle_buff> buff_delta_data
    {
      get { return _buff_delta_data; }
    }

    private string _str_data = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"str_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string str_data
    {
      get { return _str_data; }
      set { _str_data = value; }
    }

    /// <summary>
    /// Unlike the other Camp fields in these contracts, this one defaults to Camp.RED. A delta_camp
    /// of RED is omitted and a reader with no tag 5 sees RED, while Camp.NONE is written
    /// explicitly.
    /// </summary>
    private Camp _delta_camp = Camp.RED;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"delta_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Camp.RED)]
    public Camp delta_camp
    {
      get { return _delta_camp; }
      set { _delta_camp = value; }
    }

    private int _delta_data = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"delta_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int delta_data
    {
      get { return _delta_data; }
      set { _delta_data = value; }
    }

    /// <summary>
    /// delta_assist and delta_aura default to null and are written only when set. A reader must
    /// null-check each one separately.
    /// </summary>
    private common.battle_assist_unit _delta_assist = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"delta_assist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.battle_assist_unit delta_assist
    {
      get { return _delta_assist; }
      set { _delta_assist = value; }
    }

    private common.battle_aura_unit _delta_aura = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"delta_aura", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.battle_aura_unit delta_aura
    {
      get { return _delta_aura; }
      set { _delta_aura = value; }
    }

    /// <summary>
    /// assist_creater is optional with default 0, so 0 is omitted and reads back as 0.
    /// </summary>
    private long _assist_creater = default(long);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"assist_creater", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long assist_creater
    {
      get { return _assist_creater; }
      set { _assist_creater = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

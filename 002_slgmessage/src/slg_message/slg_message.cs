/*
 * Defines protobuf-net request, response and push contracts for daily tasks and hero actions. Each
 * request carries a single id. Each response leads with a required err_code at tag 1, followed in
 * some cases by an optional payload that stays null when not sent. The two pushes carry a uid with
 * either a required progress increment or optional reward, unlock and medal data. As in the common
 * contracts, every class keeps an extension store so that unknown fields survive a round trip.
 */
namespace slg_message {
  /// <summary>
  /// 替换日常任务请求
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"replace_task_request")]
  public class replace_task_request : global::ProtoBuf.IExtensible
  {
    public replace_task_request() {}
    
    /// <summary>
    /// uid is required, so it is written even when 0.
    /// </summary>
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Unknown tags read into this message are kept here and written back out when it is serialized
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 替换日常任务回应
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"replace_task_response")]
  public class replace_task_response : global::ProtoBuf.IExtensible
  {
    public replace_task_response() {}
    
    /// <summary>
    /// err_code is required at tag 1, so every response writes it, whatever else is sent.
    /// </summary>
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// new_task stays null unless the sender set it. A reader must check it for null before use.
    /// </summary>
    private common.task _new_task = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"new_task", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.task new_task
    {
      get { return _new_task; }
      set { _new_task = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 任务完成推送
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"task_completed_push")]
  public class task_completed_push : global::ProtoBuf.IExtensible
  {
    public task_completed_push() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// rewards and unlock are optional nested messages, so a push may carry either, both or
    /// neither. A null field is not written.
    /// </summary>
    private common.chest_reward _rewards = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.chest_reward rewards
    {
      get { return _rewards; }
      set { _rewards = value; }
    }

    private common.unlock_info _unlock = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.unlock_info unlock
    {
      get { return _unlock; }
      set { _unlock = value; }
    }

    /// <summary>
    /// A medal value of 0 is omitted and read back as 0.
    /// </summary>
    private int _medal = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// 任务进度更新推送
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"task_update_push")]
  public class task_update_push : global::ProtoBuf.IExtensible
  {
    public task_update_push() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// add_progress is required, so it is written even when 0.
    /// </summary>
    private int _add_progress;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"add_progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int add_progress
    {
      get { return _add_progress; }
      set { _add_progress = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 摘除英雄
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"unequip_request")]
  public class unequip_request : global::ProtoBuf.IExtensible
  {
    public unequip_request() {}
    
    private long _hero_uid;
    /// <summary>
    /// The only member uses tag 2, not 1. A peer encoding this request must put hero_uid under tag
    /// 2. A value sent under tag 1 would not reach hero_uid; it would land in the extension store
    /// instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// 摘除英雄
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"unequip_response")]
  public class unequip_response : global::ProtoBuf.IExtensible
  {
    public unequip_response() {}
    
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
  /// upgrade_hero
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"upgrade_hero_request")]
  public class upgrade_hero_request : global::ProtoBuf.IExtensible
  {
    public upgrade_hero_request() {}
    
    private long _hero_uid;
    /// <summary>
    /// Here hero_uid sits at tag 1. So although unequip_request and upgrade_hero_request both carry
    /// one hero id, they are not interchangeable on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// uprade hero
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"upgrade_hero_response")]
  public class upgrade_hero_response : global::ProtoBuf.IExtensible
  {
    public upgrade_hero_response() {}
    
    private common.error_code _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public common.error_code err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// hero is null unless the sender set it, so a reader checks it before use.
    /// </summary>
    private common.hero _hero = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public common.hero hero
    {
      get { return _hero; }
      set { _hero = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Defines the battle messages as protobuf-net contracts whose wire form is set by tag numbers.
 * battle_opt_request carries a battle_id and an opt_data that names the operation type, hero_uid,
 * outside_skill and any index pairs. battle_opt_response returns err_code, the resulting
 * battle_eff_data and a log string, and battle_opt_push carries the same opt_data together with
 * its effects. battle_eff_data can embed a battle_reward_push with winner, last_time, gold
 * changes, unlock and chest rewards. The quick_content pair, chest_info and the
 * battle_server_status pair carry ids, and the status response returns a common.battle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace slg_message
{
    [Serializable, ProtoContractAttribute(Name=@"index")]
    public partial class index : IExtensible
    {
        
        /// <summary>
        /// Both to_index_r and to_index_c are required, so tags 1 and 2 are written even when a
        /// value is 0; a pair at 0,0 still yields two fields on the wire.
        /// </summary>
        private int _to_index_r;
        [ProtoMember(1, IsRequired = true, Name=@"to_index_r", DataFormat = DataFormat.TwosComplement)]
        public int to_index_r
        {
            get { return _to_index_r; }
            set { _to_index_r = value; }
        }
        private int _to_index_c;
        [ProtoMember(2, IsRequired = true, Name=@"to_index_c", DataFormat = DataFormat.TwosComplement)]
        public int to_index_c
        {
            get { return _to_index_c; }
            set { _to_index_c = value; }
        }
        /// <summary>
        /// GetExtensionObject creates the store only when createIfMissing is true, so a message
        /// with no unknown fields carries none.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"opt_data")]
    public partial class opt_data : IExtensible
    {
        
        /// <summary>
        /// Readonly and created eagerly, so to_indexes is never null. protobuf-net appends decoded
        /// entries to this existing list, which is why the property needs no setter. An empty list
        /// writes nothing for tag 4.
        /// </summary>
        private readonly List<index> _to_indexes = new List<index>();

        /// <summary>
        /// The ProtoEnum values 0 to 7 are the wire numbers of each operation; MOVE is 0, so an
        /// opt_data whose opt was never set is sent as MOVE.
        /// </summary>
        [ProtoContractAttribute(Name=@"opt_type")]
        public enum opt_type
        {
            
            [ProtoEnum(Name=@"MOVE", Value=0)]
            MOVE = 0,
            
            [ProtoEnum(Name=@"SKILL", Value=1)]
            SKILL = 1,
            
            [ProtoEnum(Name=@"FAIL", Value=2)]
            FAIL = 2,
            
            [ProtoEnum(Name=@"RESERVE", Value=3)]
            RESERVE = 3,
            
            [ProtoEnum(Name=@"AIENDROUND", Value=4)]
            AIENDROUND = 4,
            
            [ProtoEnum(Name=@"ADDENERGY", Value=5)]
            ADDENERGY = 5,
            
            [ProtoEnum(Name=@"ADSKILL", Value=6)]
            ADSKILL = 6,
            
            [ProtoEnum(Name=@"REVIVE", Value=7)]
            REVIVE = 7
        }

        /// <summary>
        /// Required, so the operation type is written on every message, even when it is MOVE.
        /// </summary>
        private opt_data.opt_type _opt;
        [ProtoMember(1, IsRequired = true, Name=@"opt", DataFormat = DataFormat.TwosComplement)]
        public opt_data.opt_type opt
        {
            get { return _opt; }
            set { _opt = value; }
        }
        private long _hero_uid;
        /// <summary>
        /// With DefaultValue(0), a hero_uid of 0 is not written, and a receiver reads 0 when tag 2
        /// is absent, so 0 cannot be told apart from not set.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"hero_uid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long hero_uid
        {
            get { return _hero_uid; }
            set { _hero_uid = value; }
        }
        private int _outside_skill;
        /// <summary>
        /// outside_skill follows the same rule: 0 is not sent, and 0 is what a receiver sees when
        /// tag 3 is missing.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"outside_skill", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int outside_skill
        {
            get { return _outside_skill; }
            set { _outside_skill = value; }
        }
        /// <summary>
        /// A repeated field: each index is written as its own length-delimited tag 4 entry in list
        /// order, and decoding keeps that order.
        /// </summary>
        [ProtoMember(4, Name=@"to_indexes", DataFormat = DataFormat.Default)]
        public List<index> to_indexes
        {
            get { return _to_indexes; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"battle_opt_request")]
    public partial class battle_opt_request : IExtensible
    {
        
        private long _battle_id;
        /// <summary>
        /// Required, so battle_id is written on every request as a 64-bit varint, including when it
        /// is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = DataFormat.TwosComplement)]
        public long battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }
        private opt_data _data;
        /// <summary>
        /// Required, but it has no initializer, so data stays null until the caller assigns an
        /// opt_data.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"data", DataFormat = DataFormat.Default)]
        public opt_data data
        {
            get { return _data; }
            set { _data = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"battle_eff_data")]
    public partial class battle_eff_data : IExtensible
    {
        
        /// <summary>
        /// effs_after_opt (tag 1) and effs (tag 2) are separate repeated lists. Both are readonly
        /// and never null, each keeps its own order, and an empty list writes nothing.
        /// </summary>
        private readonly List<common.opt_effected> _effs_after_opt = new List<common.opt_effected>();
        [ProtoMember(1, Name=@"effs_after_opt", DataFormat = DataFormat.Default)]
        public List<common.opt_effected> effs_after_opt
        {
            get { return _effs_after_opt; }
        }
        
        private readonly List<common.opt_effected> _effs = new List<common.opt_effected>();
        [ProtoMember(2, Name=@"effs", DataFormat = DataFormat.Default)]
        public List<common.opt_effected> effs
        {
            get { return _effs; }
        }
        
        /// <summary>
        /// Null by default and omitted when null. This reward is a battle_reward_push, a different
        /// type from the common.chest_reward held in battle_reward_push.reward, so the two reward
        /// members must not be confused.
        /// </summary>
        private battle_reward_push _reward;
        [ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public battle_reward_push reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private int _remainsteps;
        /// <summary>
        /// A remainsteps of 0 is dropped on the wire by its DefaultValue and reads back as 0.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"remainsteps", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int remainsteps
        {
            get { return _remainsteps; }
            set { _remainsteps = value; }
        }
        private common.mvp_data _mvp;
        /// <summary>
        /// mvp, adEffs and revived are optional nested messages: each is written only when non-null
        /// and reads back as null when its tag is absent.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"mvp", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public common.mvp_data mvp
        {
            get { return _mvp; }
            set { _mvp = value; }
        }
        private common.adBattleOpt _adEffs;
        [ProtoMember(6, IsRequired = false, Name=@"adEffs", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public common.adBattleOpt adEffs
        {
            get { return _adEffs; }
            set { _adEffs = value; }
        }
        private common.battle_hero _revived;
        [ProtoMember(7, IsRequired = false, Name=@"revived", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public common.battle_hero revived
        {
            get { return _revived; }
            set { _revived = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"battle_opt_response")]
    public partial class battle_opt_response : IExtensible
    {
        
        /// <summary>
        /// The fields are declared ahead of the properties; the ProtoMember tags on the properties,
        /// not the field order, decide the wire layout.
        /// </summary>
        private common.error_code _err_code;
        private battle_eff_data _eff_data;
        private string _log = "";
        private IExtension extensionObject;

        /// <summary>
        /// err_code is the only required member, so a reply can consist of the error code alone,
        /// with eff_data null and log empty.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = DataFormat.Default)]
        public common.error_code err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"eff_data", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public battle_eff_data eff_data
        {
            get { return _eff_data; }
            set { _eff_data = value; }
        }
        /// <summary>
        /// log starts as "", and an empty log is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"log", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string log
        {
            get { return _log; }
            set { _log = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"battle_opt_push")]
    public partial class battle_opt_push : IExtensible
    {
        
        private opt_data _data;
        /// <summary>
        /// The push reuses the opt_data contract from the request, so opt, hero_uid and to_indexes
        /// are encoded the same way in both.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"data", DataFormat = DataFormat.Default)]
        public opt_data data
        {
            get { return _data; }
            set { _data = value; }
        }
        private battle_eff_data _eff_data;
        /// <summary>
        /// Optional here, unlike data: a push may carry the operation without its effects, and
        /// eff_data then reads as null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"eff_data", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public battle_eff_data eff_data
        {
            get { return _eff_data; }
            set { _eff_data = value; }
        }
        private string _log = "";
        [ProtoMember(3, IsRequired = false, Name=@"log", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string log
        {
            get { return _log; }
            set { _log = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"battle_reward_push")]
    public partial class battle_reward_push : IExtensible
    {
        
        private long _winner;
        /// <summary>
        /// winner and last_time are both required, so they are written even when 0; winner is
        /// 64-bit and last_time is 32-bit.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"winner", DataFormat = DataFormat.TwosComplement)]
        public long winner
        {
            get { return _winner; }
            set { _winner = value; }
        }
        private int _last_time;
        [ProtoMember(2, IsRequired = true, Name=@"last_time", DataFormat = DataFormat.TwosComplement)]
        public int last_time
        {
            get { return _last_time; }
            set { _last_time = value; }
        }
        private int _win_add;
        /// <summary>
        /// win_add and lose_deduct, like win_gold and lose_gold below, are omitted when 0 and
        /// decode to 0 when missing.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"win_add", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int win_add
        {
            get { return _win_add; }
            set { _win_add = value; }
        }
        private int _lose_deduct;
        [ProtoMember(4, IsRequired = false, Name=@"lose_deduct", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int lose_deduct
        {
            get { return _lose_deduct; }
            set { _lose_deduct = value; }
        }
        private bool _finish_first_win;
        /// <summary>
        /// Only true is written; false matches the DefaultValue and is left off the wire.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"finish_first_win", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool finish_first_win
        {
            get { return _finish_first_win; }
            set { _finish_first_win = value; }
        }
        private common.unlock_info _unlock;
        /// <summary>
        /// unlock and reward are optional nested messages, written only when non-null and null when
        /// their tags are absent.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"unlock", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public common.unlock_info unlock
        {
            get { return _unlock; }
            set { _unlock = value; }
        }
        private int _win_gold;
        [ProtoMember(7, IsRequired = false, Name=@"win_gold", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int win_gold
        {
            get { return _win_gold; }
            set { _win_gold = value; }
        }
        private int _lose_gold;
        [ProtoMember(8, IsRequired = false, Name=@"lose_gold", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int lose_gold
        {
            get { return _lose_gold; }
            set { _lose_gold = value; }
        }
        private common.chest_reward _reward;
        [ProtoMember(9, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public common.chest_reward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"chest_info")]
    public partial class chest_info : IExtensible
    {
        
        /// <summary>
        /// chest_id is a 32-bit int while chest_uid is 64-bit; both are required and always
        /// written.
        /// </summary>
        private int _chest_id;
        [ProtoMember(1, IsRequired = true, Name=@"chest_id", DataFormat = DataFormat.TwosComplement)]
        public int chest_id
        {
            get { return _chest_id; }
            set { _chest_id = value; }
        }
        private long _chest_uid;
        [ProtoMember(2, IsRequired = true, Name=@"chest_uid", DataFormat = DataFormat.TwosComplement)]
        public long chest_uid
        {
            get { return _chest_uid; }
            set { _chest_uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"quick_content_notify")]
    public partial class quick_content_notify : IExtensible
    {
        
        /// <summary>
        /// The notify carries battle_id and content_id, while quick_content_push below carries only
        /// content_id; both fields here are required 64-bit values.
        /// </summary>
        private long _battle_id;
        [ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = DataFormat.TwosComplement)]
        public long battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }
        private long _content_id;
        [ProtoMember(2, IsRequired = true, Name=@"content_id", DataFormat = DataFormat.TwosComplement)]
        public long content_id
        {
            get { return _content_id; }
            set { _content_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"quick_content_push")]
    public partial class quick_content_push : IExtensible
    {
        
        private long _content_id;
        [ProtoMember(1, IsRequired = true, Name=@"content_id", DataFormat = DataFormat.TwosComplement)]
        public long content_id
        {
            get { return _content_id; }
            set { _content_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"battle_server_status_req")]
    public partial class battle_server_status_req : IExtensible
    {
        
        /// <summary>
        /// Carries only a required battle_id, which is written even when it is 0.
        /// </summary>
        private long _battle_id;
        [ProtoMember(1, IsRequired = true, Name=@"battle_id", DataFormat = DataFormat.TwosComplement)]
        public long battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContractAttribute(Name=@"battle_server_status_res")]
    public partial class battle_server_status_res : IExtensible
    {
        
        /// <summary>
        /// _battle_data, a common.battle, stays null unless set, and _log starts as "".
        /// </summary>
        private common.error_code _err_code;
        private common.battle _battle_data;
        private string _log = "";
        private IExtension extensionObject;

        /// <summary>
        /// Only err_code is required; battle_data and log are omitted when null or empty, so an
        /// error reply can carry the code alone.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"err_code", DataFormat = DataFormat.Default)]
        public common.error_code err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"battle_data", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public common.battle battle_data
        {
            get { return _battle_data; }
            set { _battle_data = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"log", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string log
        {
            get { return _log; }
            set { _log = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

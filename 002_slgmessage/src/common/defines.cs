/*
 * Declares protobuf-net message contracts that are turned into, and read back from, the
 * protocol-buffers wire format. Small records such as furnace, hero, material and mail stand alone
 * or nest inside larger ones. net_proto is an envelope that carries a request type, a command
 * string and an opaque byte payload. player_info gathers many of these records into one object.
 * Each class keeps its data in private fields behind plain properties, and the ProtoMember
 * attribute on each property sets its field number, its encoding and whether it is written when it
 * holds its default. Collections are get-only lists over readonly, pre-created fields, so they are
 * never null and the serializer fills them in place.
 */
namespace common
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// The ProtoContract Name is the message name this class uses in protobuf schemas, and
    /// Serializable also allows .NET runtime serialization. All three members are required, so each
    /// one is written on every serialize, even when it is 0 or false.
    /// </summary>
    [Serializable, ProtoContract(Name="furnace")]
    public class furnace : IExtensible
    {
        private int _forge_id;
        private long _start_time;
        private bool _open;
        /// <summary>
        /// Holds fields read off the wire that this contract does not declare. It stays null until
        /// GetExtensionObject is asked to create it, and the next serialize writes those fields
        /// back out, so they survive a read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Field 1 is a varint in two's complement. 300 takes two bytes, but any negative value
        /// takes ten, because the int is sign-extended to 64 bits before it is encoded.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="forge_id", DataFormat=DataFormat.TwosComplement)]
        public int forge_id
        {
            get
            {
                return this._forge_id;
            }
            set
            {
                this._forge_id = value;
            }
        }
        /// <summary>
        /// A long, so values beyond int range fit. Because it is required, 0 is still written
        /// rather than skipped.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="start_time", DataFormat=DataFormat.TwosComplement)]
        public long start_time
        {
            get
            {
                return this._start_time;
            }
            set
            {
                this._start_time = value;
            }
        }
        /// <summary>
        /// DataFormat.Default for a bool writes a varint of 0 or 1.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="open", DataFormat=DataFormat.Default)]
        public bool open
        {
            get
            {
                return this._open;
            }
            set
            {
                this._open = value;
            }
        }
        /// <summary>
        /// The implementation is explicit, so it is reachable only through IExtensible. The field
        /// is passed by ref so that Extensible.GetExtensionObject can assign a new store when
        /// createIfMissing is true. When the argument is false and no store exists yet, the result
        /// is null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Five booleans. guide_1 to guide_4 are required and written every time, while guide_5 is
    /// written only when it is true.
    /// </summary>
    [Serializable, ProtoContract(Name="guide")]
    public class guide : IExtensible
    {
        private bool _guide_1;
        private bool _guide_2;
        private bool _guide_3;
        private bool _guide_4;
        private bool _guide_5;
        /// <summary>
        /// This is the unknown-field store, with the same role as in furnace.
        /// </summary>
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=true, Name="guide_1", DataFormat=DataFormat.Default)]
        public bool guide_1
        {
            get
            {
                return this._guide_1;
            }
            set
            {
                this._guide_1 = value;
            }
        }
        [ProtoMember(2, IsRequired=true, Name="guide_2", DataFormat=DataFormat.Default)]
        public bool guide_2
        {
            get
            {
                return this._guide_2;
            }
            set
            {
                this._guide_2 = value;
            }
        }
        [ProtoMember(3, IsRequired=true, Name="guide_3", DataFormat=DataFormat.Default)]
        public bool guide_3
        {
            get
            {
                return this._guide_3;
            }
            set
            {
                this._guide_3 = value;
            }
        }
        [ProtoMember(4, IsRequired=true, Name="guide_4", DataFormat=DataFormat.Default)]
        public bool guide_4
        {
            get
            {
                return this._guide_4;
            }
            set
            {
                this._guide_4 = value;
            }
        }
        /// <summary>
        /// Optional with DefaultValue(false): false is left out on write, and a reader that finds
        /// no field 5 keeps the backing field at its initial false, so both ends agree.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="guide_5", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool guide_5
        {
            get
            {
                return this._guide_5;
            }
            set
            {
                this._guide_5 = value;
            }
        }
        /// <summary>
        /// This works the same way as furnace's extension accessor, acting on this instance's own
        /// store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Five required integers: UID is a long and the other four are ints, and every one is written
    /// on each serialize, zeros included.
    /// </summary>
    [Serializable, ProtoContract(Name="hero")]
    public class hero : IExtensible
    {
        private long _UID;
        private int _ID;
        private int _Level;
        private int _Piece;
        private int _Equipment;
        private IExtension extensionObject;
        /// <summary>
        /// UID is the only 64-bit member here, encoded as a two's-complement varint, so small
        /// non-negative values stay short on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="UID", DataFormat=DataFormat.TwosComplement)]
        public long UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                this._UID = value;
            }
        }
        /// <summary>
        /// Fields 2 to 5 share the int varint encoding, so a negative value in any of them costs
        /// ten bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }
        [ProtoMember(3, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
        public int Level
        {
            get
            {
                return this._Level;
            }
            set
            {
                this._Level = value;
            }
        }
        [ProtoMember(4, IsRequired=true, Name="Piece", DataFormat=DataFormat.TwosComplement)]
        public int Piece
        {
            get
            {
                return this._Piece;
            }
            set
            {
                this._Piece = value;
            }
        }
        [ProtoMember(5, IsRequired=true, Name="Equipment", DataFormat=DataFormat.TwosComplement)]
        public int Equipment
        {
            get
            {
                return this._Equipment;
            }
            set
            {
                this._Equipment = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three required members, with hero_uid a long of the same width as hero.UID, so the two can
    /// hold the same values without narrowing.
    /// </summary>
    [Serializable, ProtoContract(Name="simple_hero")]
    public class simple_hero : IExtensible
    {
        private long _hero_uid;
        private int _itemid;
        private int _count;
        private IExtension extensionObject;
        /// <summary>
        /// Field numbers are per message, so field 1 here does not clash with field 1 in hero.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="hero_uid", DataFormat=DataFormat.TwosComplement)]
        public long hero_uid
        {
            get
            {
                return this._hero_uid;
            }
            set
            {
                this._hero_uid = value;
            }
        }
        [ProtoMember(2, IsRequired=true, Name="itemid", DataFormat=DataFormat.TwosComplement)]
        public int itemid
        {
            get
            {
                return this._itemid;
            }
            set
            {
                this._itemid = value;
            }
        }
        /// <summary>
        /// count is a signed int with no range check in this class, so a negative number is
        /// accepted and written as-is.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="count", DataFormat=DataFormat.TwosComplement)]
        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Every member is optional with a zero or false default, so an instance with all values at
    /// their defaults serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="hero_property")]
    public class hero_property : IExtensible
    {
        private int _hp;
        private int _ap;
        private int _energy;
        private int _cure;
        private bool _die;
        private IExtension extensionObject;
        /// <summary>
        /// Written only when it is not zero. With hp = 0 no bytes appear for field 1, and the
        /// reader's backing field stays 0, so a zero and a missing value read back the same. With
        /// hp = 5, field 1 is written and read back as 5.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="hp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int hp
        {
            get
            {
                return this._hp;
            }
            set
            {
                this._hp = value;
            }
        }
        [ProtoMember(2, IsRequired=false, Name="ap", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int ap
        {
            get
            {
                return this._ap;
            }
            set
            {
                this._ap = value;
            }
        }
        [ProtoMember(3, IsRequired=false, Name="energy", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int energy
        {
            get
            {
                return this._energy;
            }
            set
            {
                this._energy = value;
            }
        }
        [ProtoMember(4, IsRequired=false, Name="cure", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int cure
        {
            get
            {
                return this._cure;
            }
            set
            {
                this._cure = value;
            }
        }
        /// <summary>
        /// Like the int members, die is skipped when false. A decoded instance therefore reports
        /// false both when the sender set false and when the sender omitted the field.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="die", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool die
        {
            get
            {
                return this._die;
            }
            set
            {
                this._die = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Fields 1 to 4 are required and always written, while game and rank are optional and dropped
    /// when they equal their defaults.
    /// </summary>
    [Serializable, ProtoContract(Name="player_ladder")]
    public class player_ladder : IExtensible
    {
        private int _cup;
        private long _player_id;
        private string _player_name;
        private int _avatar;
        /// <summary>
        /// The initializer matches the DefaultValue on the game property. A value equal to it is
        /// not written, and a reader that sees no field 5 keeps this same initial value, so
        /// changing only one of the two would make that value read back differently.
        /// </summary>
        private string _game = "";
        private int _rank;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=true, Name="cup", DataFormat=DataFormat.TwosComplement)]
        public int cup
        {
            get
            {
                return this._cup;
            }
            set
            {
                this._cup = value;
            }
        }
        [ProtoMember(2, IsRequired=true, Name="player_id", DataFormat=DataFormat.TwosComplement)]
        public long player_id
        {
            get
            {
                return this._player_id;
            }
            set
            {
                this._player_id = value;
            }
        }
        /// <summary>
        /// A required string with no initializer, so a newly built instance holds null here until
        /// it is assigned or decoded.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="player_name", DataFormat=DataFormat.Default)]
        public string player_name
        {
            get
            {
                return this._player_name;
            }
            set
            {
                this._player_name = value;
            }
        }
        [ProtoMember(4, IsRequired=true, Name="avatar", DataFormat=DataFormat.TwosComplement)]
        public int avatar
        {
            get
            {
                return this._avatar;
            }
            set
            {
                this._avatar = value;
            }
        }
        [ProtoMember(5, IsRequired=false, Name="game", DataFormat=DataFormat.Default), DefaultValue("")]
        public string game
        {
            get
            {
                return this._game;
            }
            set
            {
                this._game = value;
            }
        }
        /// <summary>
        /// rank is optional with default 0, so an unranked row with rank 0 adds no bytes for field
        /// 6.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int rank
        {
            get
            {
                return this._rank;
            }
            set
            {
                this._rank = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Fields 1 to 7 are required, and chest, fetch_reward and destroy_time are optional, each
    /// skipped when it equals its declared default.
    /// </summary>
    [Serializable, ProtoContract(Name="mail")]
    public class mail : IExtensible
    {
        private long _uid;
        private string _icon;
        /// <summary>
        /// Typed as the mail_type enum, which travels as its integer value under the
        /// two's-complement varint format set on the property.
        /// </summary>
        private mail_type _type;
        private long _send_time;
        private string _title;
        private string _content;
        private bool _read;
        private int _chest;
        private bool _fetch_reward;
        private long _destroy_time;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=true, Name="uid", DataFormat=DataFormat.TwosComplement)]
        public long uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }
        /// <summary>
        /// icon, title and content are required strings, each written as a length-prefixed UTF-8
        /// field.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="icon", DataFormat=DataFormat.Default)]
        public string icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                this._icon = value;
            }
        }
        [ProtoMember(3, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public mail_type type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        [ProtoMember(4, IsRequired=true, Name="send_time", DataFormat=DataFormat.TwosComplement)]
        public long send_time
        {
            get
            {
                return this._send_time;
            }
            set
            {
                this._send_time = value;
            }
        }
        [ProtoMember(5, IsRequired=true, Name="title", DataFormat=DataFormat.Default)]
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }
        [ProtoMember(6, IsRequired=true, Name="content", DataFormat=DataFormat.Default)]
        public string content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }
        [ProtoMember(7, IsRequired=true, Name="read", DataFormat=DataFormat.Default)]
        public bool read
        {
            get
            {
                return this._read;
            }
            set
            {
                this._read = value;
            }
        }
        /// <summary>
        /// chest defaults to 0, so a mail with chest 0 carries no field 8 at all.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="chest", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int chest
        {
            get
            {
                return this._chest;
            }
            set
            {
                this._chest = value;
            }
        }
        /// <summary>
        /// fetch_reward is written only when true. A reader that finds no field 9 leaves it false.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="fetch_reward", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool fetch_reward
        {
            get
            {
                return this._fetch_reward;
            }
            set
            {
                this._fetch_reward = value;
            }
        }
        /// <summary>
        /// DefaultValue(0L) gives the default as a long, the same type as the property.
        /// </summary>
        [ProtoMember(10, IsRequired=false, Name="destroy_time", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long destroy_time
        {
            get
            {
                return this._destroy_time;
            }
            set
            {
                this._destroy_time = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A required ID and amount pair. It appears as the single optional material in player_info and
    /// as repeated entries in release_material.
    /// </summary>
    [Serializable, ProtoContract(Name="material")]
    public class material : IExtensible
    {
        private int _ID;
        private int _amount;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }
        [ProtoMember(2, IsRequired=true, Name="amount", DataFormat=DataFormat.TwosComplement)]
        public int amount
        {
            get
            {
                return this._amount;
            }
            set
            {
                this._amount = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A wrapper with one repeated member. An empty list encodes to zero bytes, and decoding those
    /// zero bytes gives an empty list, not null.
    /// </summary>
    [Serializable, ProtoContract(Name="release_material")]
    public class release_material : IExtensible
    {
        /// <summary>
        /// The field is readonly and created with the object, and the property has no setter, so
        /// protobuf-net adds decoded items to this existing list. Deserializing into an instance
        /// that already holds items keeps those items and appends the new ones after them.
        /// </summary>
        private readonly List<material> _materials = new List<material>();
        private IExtension extensionObject;
        /// <summary>
        /// Each material is written as its own length-delimited entry under field 1, so three
        /// materials produce three tagged entries in list order.
        /// </summary>
        [ProtoMember(1, Name="materials", DataFormat=DataFormat.Default)]
        public List<material> materials
        {
            get
            {
                return this._materials;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An envelope: ptype and version are always written, and the rest are optional. msg carries a
    /// further payload as raw bytes, so that payload is encoded and decoded separately from this
    /// message.
    /// </summary>
    [Serializable, ProtoContract(Name="net_proto")]
    public class net_proto : IExtensible
    {
        private proto_type _ptype;
        /// <summary>
        /// The initializer matches the DefaultValue on command, so a value equal to it is not sent,
        /// and a reader with no field 2 keeps the same initial value.
        /// </summary>
        private string _command = "";
        private int _version;
        private int _reqID;
        /// <summary>
        /// No initializer, so msg starts as null, which matches its DefaultValue of null.
        /// </summary>
        private byte[] _msg;
        private string _errorInfo = "";
        private string _showInfo = "";
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=true, Name="ptype", DataFormat=DataFormat.TwosComplement)]
        public proto_type ptype
        {
            get
            {
                return this._ptype;
            }
            set
            {
                this._ptype = value;
            }
        }
        /// <summary>
        /// Declared before command but numbered 3. The wire number, not the order in which
        /// properties are declared, identifies a field, so reordering properties changes nothing on
        /// the wire, while renumbering one breaks reading of data already encoded.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="version", DataFormat=DataFormat.TwosComplement)]
        public int version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }
        [ProtoMember(2, IsRequired=false, Name="command", DataFormat=DataFormat.Default), DefaultValue("")]
        public string command
        {
            get
            {
                return this._command;
            }
            set
            {
                this._command = value;
            }
        }
        /// <summary>
        /// reqID is optional with default 0, so a value of 0 is not written and reads back the same
        /// as an envelope that never set it.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="reqID", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int reqID
        {
            get
            {
                return this._reqID;
            }
            set
            {
                this._reqID = value;
            }
        }
        /// <summary>
        /// Written as a length-delimited bytes field. DefaultValue((string)null) means a null array
        /// is left out, and a reader that finds no field 5 keeps msg null, so code that reads the
        /// payload needs to handle null before decoding it.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="msg", DataFormat=DataFormat.Default), DefaultValue((string)null)]
        public byte[] msg
        {
            get
            {
                return this._msg;
            }
            set
            {
                this._msg = value;
            }
        }
        /// <summary>
        /// errorInfo and showInfo follow the same rule as command: both start at their DefaultValue
        /// and are sent only when they hold something else.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="errorInfo", DataFormat=DataFormat.Default), DefaultValue("")]
        public string errorInfo
        {
            get
            {
                return this._errorInfo;
            }
            set
            {
                this._errorInfo = value;
            }
        }
        [ProtoMember(7, IsRequired=false, Name="showInfo", DataFormat=DataFormat.Default), DefaultValue("")]
        public string showInfo
        {
            get
            {
                return this._showInfo;
            }
            set
            {
                this._showInfo = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Nested in net_proto, so outside code refers to it as net_proto.proto_type. Each
        /// ProtoEnum Value equals the C# value, so the integer on the wire is the same as the
        /// member's cast: PUSH travels as 3 and CONNECTED as 7.
        /// </summary>
        [ProtoContract(Name="proto_type")]
        public enum proto_type
        {
            [ProtoEnum(Name="HEARTBEAT", Value=0)]
            HEARTBEAT = 0,
            [ProtoEnum(Name="REQUEST", Value=1)]
            REQUEST = 1,
            [ProtoEnum(Name="RESPONSE", Value=2)]
            RESPONSE = 2,
            [ProtoEnum(Name="PUSH", Value=3)]
            PUSH = 3,
            [ProtoEnum(Name="NOTIFY", Value=4)]
            NOTIFY = 4,
            [ProtoEnum(Name="ERRROR", Value=5)]
            ERRROR = 5,
            [ProtoEnum(Name="DISCONNECTED", Value=6)]
            DISCONNECTED = 6,
            [ProtoEnum(Name="CONNECTED", Value=7)]
            CONNECTED = 7
        }
    }

    /// <summary>
    /// Three required members: a string and two longs, all written on every serialize.
    /// </summary>
    [Serializable, ProtoContract(Name="notice")]
    public class notice : IExtensible
    {
        private string _content;
        /// <summary>
        /// begTime and duration are both longs with two's-complement varint encoding, so a negative
        /// value in either one costs ten bytes.
        /// </summary>
        private long _begTime;
        private long _duration;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=true, Name="content", DataFormat=DataFormat.Default)]
        public string content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }
        [ProtoMember(2, IsRequired=true, Name="begTime", DataFormat=DataFormat.TwosComplement)]
        public long begTime
        {
            get
            {
                return this._begTime;
            }
            set
            {
                this._begTime = value;
            }
        }
        [ProtoMember(3, IsRequired=true, Name="duration", DataFormat=DataFormat.TwosComplement)]
        public long duration
        {
            get
            {
                return this._duration;
            }
            set
            {
                this._duration = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An aggregate with field numbers from 1 to 32, written partly in hex and partly in decimal,
    /// and 23 is not used. Scalars, nested messages and get-only lists sit side by side, and only
    /// some members are required.
    /// </summary>
    [Serializable, ProtoContract(Name="player_info")]
    public class player_info : IExtensible
    {
        private long _uid;
        /// <summary>
        /// The initializer matches the DefaultValue on nick_name, so an unset name is neither
        /// written nor changed on read.
        /// </summary>
        private string _nick_name = "";
        private int _Camp;
        private int _Coin;
        private int _Diamond;
        private int _Cup;
        /// <summary>
        /// Every list field is readonly and initialized here, so the properties that expose them
        /// have no setter and decoding appends to these instances instead of replacing them.
        /// </summary>
        private readonly List<hero> _heros = new List<hero>();
        private readonly List<select_team> _select_teams = new List<select_team>();
        private readonly List<equipment> _equipments = new List<equipment>();
        private readonly List<chest> _chests = new List<chest>();
        /// <summary>
        /// A single optional nested material. It stays null until it is assigned or decoded, and
        /// with its DefaultValue of null a null value is not written.
        /// </summary>
        private material _material;
        private readonly List<extra_skill> _skills = new List<extra_skill>();
        private int _MaxCup;
        private readonly List<forge> _forges = new List<forge>();
        private readonly List<shop_item> _shopItems = new List<shop_item>();
        private long _ShopStamp;
        private readonly List<task> _tasks = new List<task>();
        private int _active_team;
        /// <summary>
        /// A nested guide message marked as required, with no initializer, so it is null until it
        /// is assigned or decoded.
        /// </summary>
        private guide _guide;
        private bool _finish_first_win;
        private int _leftTaskReplace;
        /// <summary>
        /// A repeated int field that is not packed, so each element is written as its own field-22
        /// key and varint. Three medals produce three key-and-value pairs, and a negative medal
        /// costs ten bytes.
        /// </summary>
        private readonly List<int> _medals = new List<int>();
        private long _ban_time;
        private readonly List<mail> _mails = new List<mail>();
        private string _show_id;
        private int _avatar;
        private int _change_name;
        private long _TaskStamp;
        private long _SystemStamp;
        private readonly List<shop_statics_info> _shop_statics = new List<shop_statics_info>();
        private long _logout_time;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=true, Name="uid", DataFormat=DataFormat.TwosComplement)]
        public long uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }
        [ProtoMember(2, IsRequired=false, Name="nick_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string nick_name
        {
            get
            {
                return this._nick_name;
            }
            set
            {
                this._nick_name = value;
            }
        }
        [ProtoMember(3, IsRequired=false, Name="Camp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int Camp
        {
            get
            {
                return this._Camp;
            }
            set
            {
                this._Camp = value;
            }
        }
        [ProtoMember(4, IsRequired=false, Name="Coin", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int Coin
        {
            get
            {
                return this._Coin;
            }
            set
            {
                this._Coin = value;
            }
        }
        [ProtoMember(5, IsRequired=false, Name="Diamond", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int Diamond
        {
            get
            {
                return this._Diamond;
            }
            set
            {
                this._Diamond = value;
            }
        }
        [ProtoMember(6, IsRequired=false, Name="Cup", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int Cup
        {
            get
            {
                return this._Cup;
            }
            set
            {
                this._Cup = value;
            }
        }
        /// <summary>
        /// Repeated field 7: each hero is written as a separate length-delimited entry, and an
        /// empty list writes nothing.
        /// </summary>
        [ProtoMember(7, Name="heros", DataFormat=DataFormat.Default)]
        public List<hero> heros
        {
            get
            {
                return this._heros;
            }
        }
        [ProtoMember(8, Name="select_teams", DataFormat=DataFormat.Default)]
        public List<select_team> select_teams
        {
            get
            {
                return this._select_teams;
            }
        }
        [ProtoMember(9, Name="equipments", DataFormat=DataFormat.Default)]
        public List<equipment> equipments
        {
            get
            {
                return this._equipments;
            }
        }
        [ProtoMember(10, Name="chests", DataFormat=DataFormat.Default)]
        public List<chest> chests
        {
            get
            {
                return this._chests;
            }
        }
        /// <summary>
        /// DefaultValue((string)null) applies to this message-typed member, so a null material is
        /// skipped on write.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="material", DataFormat=DataFormat.Default), DefaultValue((string)null)]
        public material material
        {
            get
            {
                return this._material;
            }
            set
            {
                this._material = value;
            }
        }
        [ProtoMember(12, Name="skills", DataFormat=DataFormat.Default)]
        public List<extra_skill> skills
        {
            get
            {
                return this._skills;
            }
        }
        [ProtoMember(13, IsRequired=false, Name="MaxCup", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int MaxCup
        {
            get
            {
                return this._MaxCup;
            }
            set
            {
                this._MaxCup = value;
            }
        }
        [ProtoMember(14, Name="forges", DataFormat=DataFormat.Default)]
        public List<forge> forges
        {
            get
            {
                return this._forges;
            }
        }
        [ProtoMember(15, Name="shopItems", DataFormat=DataFormat.Default)]
        public List<shop_item> shopItems
        {
            get
            {
                return this._shopItems;
            }
        }
        /// <summary>
        /// 0x10 is field 16. From 16 upward each field key takes two bytes instead of one, which is
        /// the case for every member after shopItems.
        /// </summary>
        [ProtoMember(0x10, IsRequired=true, Name="ShopStamp", DataFormat=DataFormat.TwosComplement)]
        public long ShopStamp
        {
            get
            {
                return this._ShopStamp;
            }
            set
            {
                this._ShopStamp = value;
            }
        }
        /// <summary>
        /// 0x11 is field 17, repeated, with the same append-on-read behaviour as the other list
        /// members.
        /// </summary>
        [ProtoMember(0x11, Name="tasks", DataFormat=DataFormat.Default)]
        public List<task> tasks
        {
            get
            {
                return this._tasks;
            }
        }
        /// <summary>
        /// 0x12 is field 18. It is required, so an active_team of 0 is still written.
        /// </summary>
        [ProtoMember(0x12, IsRequired=true, Name="active_team", DataFormat=DataFormat.TwosComplement)]
        public int active_team
        {
            get
            {
                return this._active_team;
            }
            set
            {
                this._active_team = value;
            }
        }
        /// <summary>
        /// 0x13 is field 19, a required nested guide written as a length-delimited sub-message.
        /// </summary>
        [ProtoMember(0x13, IsRequired=true, Name="guide", DataFormat=DataFormat.Default)]
        public guide guide
        {
            get
            {
                return this._guide;
            }
            set
            {
                this._guide = value;
            }
        }
        /// <summary>
        /// Field 20 is written in decimal and fits between 0x13 (19) and 0x15 (21).
        /// </summary>
        [ProtoMember(20, IsRequired=true, Name="finish_first_win", DataFormat=DataFormat.Default)]
        public bool finish_first_win
        {
            get
            {
                return this._finish_first_win;
            }
            set
            {
                this._finish_first_win = value;
            }
        }
        /// <summary>
        /// 0x15 is field 21. It is optional, so 0 is omitted and reads back as 0.
        /// </summary>
        [ProtoMember(0x15, IsRequired=false, Name="leftTaskReplace", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int leftTaskReplace
        {
            get
            {
                return this._leftTaskReplace;
            }
            set
            {
                this._leftTaskReplace = value;
            }
        }
        /// <summary>
        /// 0x16 is field 22. The TwosComplement format here applies to each int element of the
        /// list.
        /// </summary>
        [ProtoMember(0x16, Name="medals", DataFormat=DataFormat.TwosComplement)]
        public List<int> medals
        {
            get
            {
                return this._medals;
            }
        }
        /// <summary>
        /// 0x18 is field 24. No member of this class uses field 23.
        /// </summary>
        [ProtoMember(0x18, IsRequired=true, Name="ban_time", DataFormat=DataFormat.TwosComplement)]
        public long ban_time
        {
            get
            {
                return this._ban_time;
            }
            set
            {
                this._ban_time = value;
            }
        }
        [ProtoMember(0x19, Name="mails", DataFormat=DataFormat.Default)]
        public List<mail> mails
        {
            get
            {
                return this._mails;
            }
        }
        /// <summary>
        /// 0x1a is field 26, a required string with no initializer, so it is null on a newly built
        /// instance.
        /// </summary>
        [ProtoMember(0x1a, IsRequired=true, Name="show_id", DataFormat=DataFormat.Default)]
        public string show_id
        {
            get
            {
                return this._show_id;
            }
            set
            {
                this._show_id = value;
            }
        }
        /// <summary>
        /// 0x1b is field 27. player_ladder also has an avatar int, but there it uses field 4,
        /// because numbering is separate for each message.
        /// </summary>
        [ProtoMember(0x1b, IsRequired=true, Name="avatar", DataFormat=DataFormat.TwosComplement)]
        public int avatar
        {
            get
            {
                return this._avatar;
            }
            set
            {
                this._avatar = value;
            }
        }
        /// <summary>
        /// 0x1c is field 28, a required int that is written even when it is 0.
        /// </summary>
        [ProtoMember(0x1c, IsRequired=true, Name="change_name", DataFormat=DataFormat.TwosComplement)]
        public int change_name
        {
            get
            {
                return this._change_name;
            }
            set
            {
                this._change_name = value;
            }
        }
        /// <summary>
        /// 0x1d is field 29. TaskStamp, SystemStamp and ShopStamp are all required longs, so all
        /// three travel on every serialize.
        /// </summary>
        [ProtoMember(0x1d, IsRequired=true, Name="TaskStamp", DataFormat=DataFormat.TwosComplement)]
        public long TaskStamp
        {
            get
            {
                return this._TaskStamp;
            }
            set
            {
                this._TaskStamp = value;
            }
        }
        /// <summary>
        /// 30 in decimal is 0x1e, which continues the sequence between 0x1d and 0x1f.
        /// </summary>
        [ProtoMember(30, IsRequired=true, Name="SystemStamp", DataFormat=DataFormat.TwosComplement)]
        public long SystemStamp
        {
            get
            {
                return this._SystemStamp;
            }
            set
            {
                this._SystemStamp = value;
            }
        }
        /// <summary>
        /// 0x1f is field 31, repeated, and each shop_statics_info is written as its own entry.
        /// </summary>
        [ProtoMember(0x1f, Name="shop_statics", DataFormat=DataFormat.Default)]
        public List<shop_statics_info> shop_statics
        {
            get
            {
                return this._shop_statics;
            }
        }
        /// <summary>
        /// 0x20 is field 32, the highest number in use. A new member needs a number that no member
        /// here already uses.
        /// </summary>
        [ProtoMember(0x20, IsRequired=true, Name="logout_time", DataFormat=DataFormat.TwosComplement)]
        public long logout_time
        {
            get
            {
                return this._logout_time;
            }
            set
            {
                this._logout_time = value;
            }
        }
        /// <summary>
        /// This is the same extension accessor as in the other contracts. Fields numbered outside
        /// this class's set land in its store and are written back on the next serialize.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

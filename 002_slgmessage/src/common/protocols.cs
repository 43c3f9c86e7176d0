/*
 * Defines protobuf-net message contracts for battle state (teams, heroes, units, buffs, auras,
 * assist units, map), end-of-battle statistics, chest rewards, equipment, skills and a result
 * code, with no logic beyond holding values. A battle_team holds lists of battle_hero and
 * battle_assist_unit. Each battle_hero wraps a battle_unit, property snapshots and lists of
 * battle_buff and battle_aura_unit, and each buff or aura can in turn carry a whole battle_hero
 * delta, so the graph nests as deep as callers build it. The tag number in each ProtoMember is the
 * wire identity, so C# members can be renamed freely but tags must stay stable for old and new
 * peers to read each other. Required members are always written; optional ones carrying a
 * DefaultValue are skipped when they equal it.
 */
namespace common
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	using System.Collections.Generic;
	
	/// <summary>
	/// Per-battle statistics for both sides plus an mvp uid. All ten members are required, so each
	/// is written on every serialization even when it is zero.
	/// </summary>
	[Serializable, ProtoContract(Name="mvp_data")]
	public class mvp_data : IExtensible
	{
	
		private long _mvp_uid;
		/// <summary>
		/// TwosComplement means plain varint encoding. A uid of 12345 takes two value bytes, while
		/// any negative long or int costs ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true,Name="mvp_uid", DataFormat = DataFormat.TwosComplement)]
		public long mvp_uid
		{
			get { return _mvp_uid; }
			set { _mvp_uid = value; }
		}
		private int _max_kill;
		[ProtoMember(2, IsRequired = true,Name="max_kill", DataFormat = DataFormat.TwosComplement)]
		public int max_kill
		{
			get { return _max_kill; }
			set { _max_kill = value; }
		}
		private int _winner_damage;
		[ProtoMember(3, IsRequired = true,Name="winner_damage", DataFormat = DataFormat.TwosComplement)]
		public int winner_damage
		{
			get { return _winner_damage; }
			set { _winner_damage = value; }
		}
		private int _winner_cure;
		[ProtoMember(4, IsRequired = true,Name="winner_cure", DataFormat = DataFormat.TwosComplement)]
		public int winner_cure
		{
			get { return _winner_cure; }
			set { _winner_cure = value; }
		}
		private int _loser_damage;
		[ProtoMember(5, IsRequired = true,Name="loser_damage", DataFormat = DataFormat.TwosComplement)]
		public int loser_damage
		{
			get { return _loser_damage; }
			set { _loser_damage = value; }
		}
		private int _loser_cure;
		[ProtoMember(6, IsRequired = true,Name="loser_cure", DataFormat = DataFormat.TwosComplement)]
		public int loser_cure
		{
			get { return _loser_cure; }
			set { _loser_cure = value; }
		}
		private long _winner_use_time;
		[ProtoMember(7, IsRequired = true,Name="winner_use_time", DataFormat = DataFormat.TwosComplement)]
		public long winner_use_time
		{
			get { return _winner_use_time; }
			set { _winner_use_time = value; }
		}
		private long _loser_use_time;
		[ProtoMember(8, IsRequired = true,Name="loser_use_time", DataFormat = DataFormat.TwosComplement)]
		public long loser_use_time
		{
			get { return _loser_use_time; }
			set { _loser_use_time = value; }
		}
		private int _winner_kill;
		[ProtoMember(9, IsRequired = true,Name="winner_kill", DataFormat = DataFormat.TwosComplement)]
		public int winner_kill
		{
			get { return _winner_kill; }
			set { _winner_kill = value; }
		}
		private int _loser_kill;
		[ProtoMember(10, IsRequired = true,Name="loser_kill", DataFormat = DataFormat.TwosComplement)]
		public int loser_kill
		{
			get { return _loser_kill; }
			set { _loser_kill = value; }
		}
		/// <summary>
		/// Holds fields whose tag numbers this class does not declare. A message from a newer
		/// schema therefore keeps its extra fields through a read and a rewrite instead of dropping
		/// them. The same pattern closes every class below.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One buff change on a hero. Only buff_uid and changeType are always sent; the rest travel
	/// only when they differ from their defaults.
	/// </summary>
	[Serializable, ProtoContract(Name="battle_buff")]
	public class battle_buff : IExtensible
	{
		/// <summary>
		/// Wire values 0 to 2 match the C# values. ADD is also what a changeType that was never
		/// assigned holds, because the enum's zero value is ADD.
		/// </summary>
		[ProtoContract(Name="ChangeType")]
		public enum ChangeType
		{
			
			[ProtoEnum(Name="ADD", Value=0)]
			ADD = 0,
			
			[ProtoEnum(Name="REMOVE", Value=1)]
			REMOVE = 1,
			
			[ProtoEnum(Name="UPDATE", Value=2)]
			UPDATE = 2
		}
		
		private int _buff_uid;
		[ProtoMember(1, IsRequired = true,Name="buff_uid", DataFormat = DataFormat.TwosComplement)]
		public int buff_uid
		{
			get { return _buff_uid; }
			set { _buff_uid = value; }
		}
		/// <summary>
		/// There is no initializer, so a new battle_buff reports ADD until changeType is set.
		/// Because the member is required, ADD is still written out explicitly.
		/// </summary>
		private battle_buff.ChangeType _changeType;
		[ProtoMember(2, IsRequired = true,Name="changeType", DataFormat = DataFormat.TwosComplement)]
		public battle_buff.ChangeType changeType
		{
			get { return _changeType; }
			set { _changeType = value; }
		}
		/// <summary>
		/// With IsRequired false and DefaultValue 0, a buff_id of 0 is not written, and a reader
		/// that finds no tag 3 keeps the initializer's 0. A sent 0 and an absent field therefore
		/// cannot be told apart. leftTurn and creater_uid behave the same way.
		/// </summary>
		private int _buff_id = default(int);
		[ProtoMember(3, IsRequired = false,Name="buff_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int buff_id
		{
			get { return _buff_id; }
			set { _buff_id = value; }
		}
		private int _leftTurn = default(int);
		[ProtoMember(4, IsRequired = false,Name="leftTurn", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int leftTurn
		{
			get { return _leftTurn; }
			set { _leftTurn = value; }
		}
		/// <summary>
		/// A nested battle_hero whose own buffs list may hold more buffs with delta heroes, so
		/// encoding size and depth follow whatever nesting the caller builds. Null is simply not
		/// written.
		/// </summary>
		private battle_hero _buff_delta_hero = null;
		[ProtoMember(5, IsRequired = false,Name="buff_delta_hero", DataFormat = DataFormat.Default), DefaultValue(null)]
		public battle_hero buff_delta_hero
		{
			get { return _buff_delta_hero; }
			set { _buff_delta_hero = value; }
		}
		private string _str_data = "";
		[ProtoMember(6, IsRequired = false,Name="str_data", DataFormat = DataFormat.Default), DefaultValue("")]
		public string str_data
		{
			get { return _str_data; }
			set { _str_data = value; }
		}
		private long _creater_uid = default(long);
		[ProtoMember(7, IsRequired = false,Name="creater_uid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
		public long creater_uid
		{
			get { return _creater_uid; }
			set { _creater_uid = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Every member is optional. A reader gets null for any absent sub-message and empty lists for
	/// absent repeated fields, so consumers must null-check unit_data, hero_data and both property
	/// snapshots.
	/// </summary>
	[Serializable, ProtoContract(Name="battle_hero")]
	public class battle_hero : IExtensible
	{
	
		private battle_unit _unit_data = null;
		[ProtoMember(1, IsRequired = false,Name="unit_data", DataFormat = DataFormat.Default), DefaultValue(null)]
		public battle_unit unit_data
		{
			get { return _unit_data; }
			set { _unit_data = value; }
		}
		private hero _hero_data = null;
		[ProtoMember(2, IsRequired = false,Name="hero_data", DataFormat = DataFormat.Default), DefaultValue(null)]
		public hero hero_data
		{
			get { return _hero_data; }
			set { _hero_data = value; }
		}
		private hero_property _max_property = null;
		[ProtoMember(3, IsRequired = false,Name="max_property", DataFormat = DataFormat.Default), DefaultValue(null)]
		public hero_property max_property
		{
			get { return _max_property; }
			set { _max_property = value; }
		}
		/// <summary>
		/// Same type as max_property but a separate tag, so the two snapshots are sent and replaced
		/// independently.
		/// </summary>
		private hero_property _current_property = null;
		[ProtoMember(4, IsRequired = false,Name="current_property", DataFormat = DataFormat.Default), DefaultValue(null)]
		public hero_property current_property
		{
			get { return _current_property; }
			set { _current_property = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter, so callers fill it in place. On read,
		/// protobuf-net adds decoded items to this existing list; merging into an instance that
		/// already has buffs appends rather than replaces. An empty list writes nothing.
		/// </summary>
		private readonly List<battle_buff> _buffs = new List<battle_buff>();
		[ProtoMember(5, Name="buffs", DataFormat = DataFormat.Default)]
		public List<battle_buff> buffs
		{
			get { return _buffs; }
		}
		/// <summary>
		/// Auras are repeated under tag 6, one length-delimited entry per element. Each may carry
		/// its own aura_delta_hero.
		/// </summary>
		private readonly List<battle_aura_unit> _auras = new List<battle_aura_unit>();
		[ProtoMember(6, Name="auras", DataFormat = DataFormat.Default)]
		public List<battle_aura_unit> auras
		{
			get { return _auras; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// An assist unit change. Only changeType is required, so a bare message with just the change
	/// kind is valid on the wire.
	/// </summary>
	[Serializable, ProtoContract(Name="battle_assist_unit")]
	public class battle_assist_unit : IExtensible
	{
		/// <summary>
		/// Uses the same numeric values as battle_buff.ChangeType but is a distinct enum.
		/// Converting between them needs an explicit cast that maps 0 to 0, 1 to 1 and 2 to 2.
		/// </summary>
		[ProtoContract(Name="AssistChangeType")]
		public enum AssistChangeType
		{
			
			[ProtoEnum(Name="ASISTADD", Value=0)]
			ASISTADD = 0,
			
			[ProtoEnum(Name="ASISTREMOVE", Value=1)]
			ASISTREMOVE = 1,
			
			[ProtoEnum(Name="ASISTUPDATE", Value=2)]
			ASISTUPDATE = 2
		}
		
		private battle_unit _unit_data = null;
		[ProtoMember(1, IsRequired = false,Name="unit_data", DataFormat = DataFormat.Default), DefaultValue(null)]
		public battle_unit unit_data
		{
			get { return _unit_data; }
			set { _unit_data = value; }
		}
		private hero_property _assist_property = null;
		[ProtoMember(2, IsRequired = false,Name="assist_property", DataFormat = DataFormat.Default), DefaultValue(null)]
		public hero_property assist_property
		{
			get { return _assist_property; }
			set { _assist_property = value; }
		}
		private hero_property _max_property = null;
		[ProtoMember(3, IsRequired = false,Name="max_property", DataFormat = DataFormat.Default), DefaultValue(null)]
		public hero_property max_property
		{
			get { return _max_property; }
			set { _max_property = value; }
		}
		/// <summary>
		/// With no initializer this starts as ASISTADD (0). It is always written because the member
		/// is required.
		/// </summary>
		private battle_assist_unit.AssistChangeType _changeType;
		[ProtoMember(4, IsRequired = true,Name="changeType", DataFormat = DataFormat.TwosComplement)]
		public battle_assist_unit.AssistChangeType changeType
		{
			get { return _changeType; }
			set { _changeType = value; }
		}
		private int _leftTurn = default(int);
		[ProtoMember(5, IsRequired = false,Name="leftTurn", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int leftTurn
		{
			get { return _leftTurn; }
			set { _leftTurn = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One aura change. aura_uid, aura_id and changeType are always sent, and the delta hero only
	/// when non-null.
	/// </summary>
	[Serializable, ProtoContract(Name="battle_aura_unit")]
	public class battle_aura_unit : IExtensible
	{
		/// <summary>
		/// Member names and values repeat AssistChangeType, but this is its own nested type. Code
		/// must qualify it as battle_aura_unit.AuraChangeType.
		/// </summary>
		[ProtoContract(Name="AuraChangeType")]
		public enum AuraChangeType
		{
			
			[ProtoEnum(Name="ASISTADD", Value=0)]
			ASISTADD = 0,
			
			[ProtoEnum(Name="ASISTREMOVE", Value=1)]
			ASISTREMOVE = 1,
			
			[ProtoEnum(Name="ASISTUPDATE", Value=2)]
			ASISTUPDATE = 2
		}
		
		private int _aura_uid;
		[ProtoMember(1, IsRequired = true,Name="aura_uid", DataFormat = DataFormat.TwosComplement)]
		public int aura_uid
		{
			get { return _aura_uid; }
			set { _aura_uid = value; }
		}
		private int _aura_id;
		[ProtoMember(2, IsRequired = true,Name="aura_id", DataFormat = DataFormat.TwosComplement)]
		public int aura_id
		{
			get { return _aura_id; }
			set { _aura_id = value; }
		}
		private battle_hero _aura_delta_hero = null;
		[ProtoMember(3, IsRequired = false,Name="aura_delta_hero", DataFormat = DataFormat.Default), DefaultValue(null)]
		public battle_hero aura_delta_hero
		{
			get { return _aura_delta_hero; }
			set { _aura_delta_hero = value; }
		}
		private battle_aura_unit.AuraChangeType _changeType;
		[ProtoMember(4, IsRequired = true,Name="changeType", DataFormat = DataFormat.TwosComplement)]
		public battle_aura_unit.AuraChangeType changeType
		{
			get { return _changeType; }
			set { _changeType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries a single required map_id, so even map_id 0 is written as tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name="battle_map")]
	public class battle_map : IExtensible
	{
	
		private int _map_id;
		[ProtoMember(1, IsRequired = true,Name="map_id", DataFormat = DataFormat.TwosComplement)]
		public int map_id
		{
			get { return _map_id; }
			set { _map_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Everything one side brings to a battle. Only camp is required; energy, skill and score ints
	/// are omitted when 0 and read back as 0.
	/// </summary>
	[Serializable, ProtoContract(Name="battle_team")]
	public class battle_team : IExtensible
	{
	
		private Camp _camp;
		[ProtoMember(1, IsRequired = true,Name="camp", DataFormat = DataFormat.TwosComplement)]
		public Camp camp
		{
			get { return _camp; }
			set { _camp = value; }
		}
		private player_info _player = null;
		[ProtoMember(2, IsRequired = false,Name="player", DataFormat = DataFormat.Default), DefaultValue(null)]
		public player_info player
		{
			get { return _player; }
			set { _player = value; }
		}
		/// <summary>
		/// Filled in place like the other repeated members. The order of heroes in this list is the
		/// order they are encoded and decoded.
		/// </summary>
		private readonly List<battle_hero> _battle_heros = new List<battle_hero>();
		[ProtoMember(3, Name="battle_heros", DataFormat = DataFormat.Default)]
		public List<battle_hero> battle_heros
		{
			get { return _battle_heros; }
		}
		private int _current_energy = default(int);
		[ProtoMember(4, IsRequired = false,Name="current_energy", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int current_energy
		{
			get { return _current_energy; }
			set { _current_energy = value; }
		}
		private int _skill_1 = default(int);
		[ProtoMember(5, IsRequired = false,Name="skill_1", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int skill_1
		{
			get { return _skill_1; }
			set { _skill_1 = value; }
		}
		private int _skill_2 = default(int);
		[ProtoMember(6, IsRequired = false,Name="skill_2", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int skill_2
		{
			get { return _skill_2; }
			set { _skill_2 = value; }
		}
		/// <summary>
		/// Inside battle_team, a bare battle_assist_unit in an expression binds to this list
		/// property, not to the class. Reaching the class or its nested enum from here needs the
		/// common.battle_assist_unit form.
		/// </summary>
		private readonly List<battle_assist_unit> _battle_assist_unit = new List<battle_assist_unit>();
		[ProtoMember(7, Name="battle_assist_unit", DataFormat = DataFormat.Default)]
		public List<battle_assist_unit> battle_assist_unit
		{
			get { return _battle_assist_unit; }
		}
		private int _skill_cast_turn_1 = default(int);
		[ProtoMember(8, IsRequired = false,Name="skill_cast_turn_1", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int skill_cast_turn_1
		{
			get { return _skill_cast_turn_1; }
			set { _skill_cast_turn_1 = value; }
		}
		private int _skill_cast_turn_2 = default(int);
		[ProtoMember(9, IsRequired = false,Name="skill_cast_turn_2", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int skill_cast_turn_2
		{
			get { return _skill_cast_turn_2; }
			set { _skill_cast_turn_2 = value; }
		}
		private int _addtional_energy = default(int);
		[ProtoMember(10, IsRequired = false,Name="addtional_energy", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int addtional_energy
		{
			get { return _addtional_energy; }
			set { _addtional_energy = value; }
		}
		/// <summary>
		/// An optional int like the energy and skill members above, so a score of 0 is never sent.
		/// </summary>
		private int _scoring = default(int);
		[ProtoMember(11, IsRequired = false,Name="scoring", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int scoring
		{
			get { return _scoring; }
			set { _scoring = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Identifies a unit by uid and places it by index_r and index_c, with my_type giving its kind.
	/// </summary>
	[Serializable, ProtoContract(Name="battle_unit")]
	public class battle_unit : IExtensible
	{
		/// <summary>
		/// Wire values 0 to 6 match the C# values. Hero at 0 is both the enum's zero value and the
		/// declared default for my_type.
		/// </summary>
		[ProtoContract(Name="unit_type")]
		public enum unit_type
		{
			
			[ProtoEnum(Name="Hero", Value=0)]
			Hero = 0,
			
			[ProtoEnum(Name="Block", Value=1)]
			Block = 1,
			
			[ProtoEnum(Name="Monster", Value=2)]
			Monster = 2,
			
			[ProtoEnum(Name="Mine", Value=3)]
			Mine = 3,
			
			[ProtoEnum(Name="Tower", Value=4)]
			Tower = 4,
			
			[ProtoEnum(Name="Apple", Value=5)]
			Apple = 5,
			
			[ProtoEnum(Name="Unknown", Value=6)]
			Unknown = 6
		}
		
		private long _uid;
		[ProtoMember(1, IsRequired = true,Name="uid", DataFormat = DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// Because the default is Hero, a Hero unit never writes tag 2 and a reader missing tag 2
		/// yields Hero.
		/// </summary>
		private battle_unit.unit_type _my_type = battle_unit.unit_type.Hero;
		[ProtoMember(2, IsRequired = false,Name="my_type", DataFormat = DataFormat.TwosComplement), DefaultValue(battle_unit.unit_type.Hero)]
		public battle_unit.unit_type my_type
		{
			get { return _my_type; }
			set { _my_type = value; }
		}
		/// <summary>
		/// Zeros are skipped, so a Hero with uid 5 at index_r 0 and index_c 0 encodes to just two
		/// bytes: key 0x08 then value 5.
		/// </summary>
		private int _index_r = default(int);
		[ProtoMember(3, IsRequired = false,Name="index_r", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int index_r
		{
			get { return _index_r; }
			set { _index_r = value; }
		}
		private int _index_c = default(int);
		[ProtoMember(4, IsRequired = false,Name="index_c", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int index_c
		{
			get { return _index_c; }
			set { _index_c = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Both amounts are required, so a zero gold or zero diamond is still written.
	/// </summary>
	[Serializable, ProtoContract(Name="chest_reward_money")]
	public class chest_reward_money : IExtensible
	{
	
		private int _gold;
		[ProtoMember(1, IsRequired = true,Name="gold", DataFormat = DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _diamond;
		[ProtoMember(2, IsRequired = true,Name="diamond", DataFormat = DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// itemid and count are both always written.
	/// </summary>
	[Serializable, ProtoContract(Name="chest_reward_item")]
	public class chest_reward_item : IExtensible
	{
	
		private int _itemid;
		[ProtoMember(1, IsRequired = true,Name="itemid", DataFormat = DataFormat.TwosComplement)]
		public int itemid
		{
			get { return _itemid; }
			set { _itemid = value; }
		}
		private int _count;
		[ProtoMember(2, IsRequired = true,Name="count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Bundles optional money and material with repeated forge ids and cards. A reward with nothing
	/// set encodes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="chest_reward")]
	public class chest_reward : IExtensible
	{
	
		private chest_reward_money _money = null;
		[ProtoMember(1, IsRequired = false,Name="money", DataFormat = DataFormat.Default), DefaultValue(null)]
		public chest_reward_money money
		{
			get { return _money; }
			set { _money = value; }
		}
		private chest_reward_item _material = null;
		[ProtoMember(2, IsRequired = false,Name="material", DataFormat = DataFormat.Default), DefaultValue(null)]
		public chest_reward_item material
		{
			get { return _material; }
			set { _material = value; }
		}
		/// <summary>
		/// Not packed, so each id is written with its own tag 3 key. Three ids become three
		/// key/value pairs. Inside chest_reward, a bare forge in an expression means this list, not
		/// the forge class.
		/// </summary>
		private readonly List<int> _forge = new List<int>();
		[ProtoMember(3, Name="forge", DataFormat = DataFormat.TwosComplement)]
		public List<int> forge
		{
			get { return _forge; }
		}
		private readonly List<simple_hero> _card = new List<simple_hero>();
		[ProtoMember(4, Name="card", DataFormat = DataFormat.Default)]
		public List<simple_hero> card
		{
			get { return _card; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// All four members are required, so a chest always carries its ID, both time values and UID,
	/// zeros included.
	/// </summary>
	[Serializable, ProtoContract(Name="chest")]
	public class chest : IExtensible
	{
	
		private int _ID;
		[ProtoMember(1, IsRequired = true,Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private long _start_time;
		[ProtoMember(2, IsRequired = true,Name="start_time", DataFormat = DataFormat.TwosComplement)]
		public long start_time
		{
			get { return _start_time; }
			set { _start_time = value; }
		}
		private long _create_time;
		[ProtoMember(3, IsRequired = true,Name="create_time", DataFormat = DataFormat.TwosComplement)]
		public long create_time
		{
			get { return _create_time; }
			set { _create_time = value; }
		}
		private long _UID;
		[ProtoMember(4, IsRequired = true,Name="UID", DataFormat = DataFormat.TwosComplement)]
		public long UID
		{
			get { return _UID; }
			set { _UID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// ID and equipnum are both required ints.
	/// </summary>
	[Serializable, ProtoContract(Name="equipment")]
	public class equipment : IExtensible
	{
	
		private int _ID;
		[ProtoMember(1, IsRequired = true,Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private int _equipnum;
		[ProtoMember(2, IsRequired = true,Name="equipnum", DataFormat = DataFormat.TwosComplement)]
		public int equipnum
		{
			get { return _equipnum; }
			set { _equipnum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps one required result enum so it can travel as a message of its own.
	/// </summary>
	[Serializable, ProtoContract(Name="error_code")]
	public class error_code : IExtensible
	{
		[ProtoContract(Name="code")]
		public enum code
		{
			
			[ProtoEnum(Name="SUCCESS", Value=0)]
			SUCCESS = 0,
			
			[ProtoEnum(Name="FAILED", Value=1)]
			FAILED = 1
		}
		
		/// <summary>
		/// A fresh error_code reads as SUCCESS, since the field has no initializer and SUCCESS is
		/// 0. Reporting a failure means setting FAILED explicitly.
		/// </summary>
		private error_code.code _err_code;
		[ProtoMember(1, IsRequired = true,Name="err_code", DataFormat = DataFormat.TwosComplement)]
		public error_code.code err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only a required ID, so an extra_skill with ID 0 still encodes as tag 1 with value 0.
	/// </summary>
	[Serializable, ProtoContract(Name="extra_skill")]
	public class extra_skill : IExtensible
	{
	
		private int _ID;
		[ProtoMember(1, IsRequired = true,Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// This single-ID message is separate from the List&lt;int&gt; named forge in chest_reward,
	/// which carries bare ints and not instances of this class.
	/// </summary>
	[Serializable, ProtoContract(Name="forge")]
	public class forge : IExtensible
	{
	
		private int _ID;
		[ProtoMember(1, IsRequired = true,Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Defines protobuf-net contracts for client and server messages: enums and message classes in the
 * common namespace, and enums only in slg_message. Each class pairs a private backing field with a
 * property tagged by ProtoMember. The tag number, not the property name, identifies a field on the
 * wire, so renumbering a tag breaks compatibility with peers that use the old number. Every class
 * implements IExtensible, so fields with undeclared tags are kept in a lazily created extension
 * object and written back out. Repeated fields are getter-only lists that the serializer fills in
 * place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace common
{
	/// <summary>
	/// Each enum member travels as its numeric Value. Renaming a member leaves the wire format
	/// unchanged, but changing a Value does not. Default = 0 is what a zero-initialized field of
	/// this type holds.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"game_channel")]
	public enum game_channel
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Default", Value=0)]
		Default = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"APPLE", Value=1)]
		APPLE = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_PLAYER", Value=2)]
		GOOGLE_PLAYER = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=3)]
		FACEBOOK = 3
	}
	
	/// <summary>
	/// Values run 0 through 6, with GAME_MODE_NONE at 0. A new mode must take an unused number,
	/// since the Value is what is sent and read.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Game_Mode")]
	public enum Game_Mode
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"GAME_MODE_NONE", Value=0)]
		GAME_MODE_NONE = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GAME_MODEL_AI_SIMPLE", Value=1)]
		GAME_MODEL_AI_SIMPLE = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GAME_MODEL_RELAXED", Value=2)]
		GAME_MODEL_RELAXED = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GAME_MODEL_LADDER", Value=3)]
		GAME_MODEL_LADDER = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GAME_MODEL_FRIEND", Value=4)]
		GAME_MODEL_FRIEND = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GAME_MODEL_ARENA", Value=5)]
		GAME_MODEL_ARENA = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GAMe_MODEL_AI_DIFFCULT", Value=6)]
		GAMe_MODEL_AI_DIFFCULT = 6
	}
	
	/// <summary>
	/// Because NONE is 0, a Camp field that was never set reads as NONE rather than as one of the
	/// two sides.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Camp")]
	public enum Camp
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
		NONE = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"RED", Value=1)]
		RED = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"BLUE", Value=2)]
		BLUE = 2
	}
	
	/// <summary>
	/// No member has the value 0, so default(mail_type) is 0 and matches no named member. A switch
	/// over this enum sees an unset field only as an unnamed value.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"mail_type")]
	public enum mail_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=1)]
		Normal = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"System", Value=2)]
		System = 2
	}
	
	/// <summary>
	/// Numbering starts at 1, as in mail_type, so an unassigned area_code field holds 0 and matches
	/// none of the six members.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"area_code")]
	public enum area_code
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"CN", Value=1)]
		CN = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"USA", Value=2)]
		USA = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UK", Value=3)]
		UK = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"HK", Value=4)]
		HK = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TW", Value=5)]
		TW = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"JPN", Value=6)]
		JPN = 6
	}
	
	/// <summary>
	/// A single required 64-bit field. IsRequired makes the serializer emit uid even when it is 0,
	/// so tag 1 is always present in the payload.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"session")]
	public class session : global::ProtoBuf.IExtensible
	{
		private long _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// Null until the first call with createIfMissing true. protobuf-net uses it to hold fields
		/// read from the wire that this class does not declare, so they survive a read-then-write
		/// round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// An explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. Passing the field by ref lets the helper create the extension object and
		/// store it in this instance on demand. The same pattern repeats in every class below.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// All four members are required, so every field is written even when it is zero. With
	/// TwosComplement each int is a plain varint: a value from 0 to 127 takes one byte, while a
	/// negative value such as -1 is sign-extended and takes ten.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"shop_item")]
	public class shop_item : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Public parameterless constructor that the serializer can call to create an instance
		/// before filling its fields.
		/// </summary>
		public shop_item() {}
		
		private int _shop_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shop_id
		{
			get { return _shop_id; }
			set { _shop_id = value; }
		}
		private int _goods_type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goods_type
		{
			get { return _goods_type; }
			set { _goods_type = value; }
		}
		private int _goods_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goods_id
		{
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		private int _buy_num;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buy_num
		{
			get { return _buy_num; }
			set { _buy_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps a repeated list of shop_item, with each entry written as its own length-delimited
	/// record under tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"shop_infos")]
	public class shop_infos : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and exposed without a setter, so the serializer adds to this list instead of
		/// replacing it. For example, deserializing a payload carrying 3 items into an instance
		/// that already holds 2 leaves 5. An empty list writes nothing, so an empty shop_infos with
		/// no extension data serializes to zero bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.shop_item> _item = new global::System.Collections.Generic.List<common.shop_item>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.shop_item> item
		{
			get { return _item; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Mixes required and optional members. The first four are always written, while discount,
	/// start_time and end_time are skipped whenever they equal their DefaultValue of 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"shop_statics_info")]
	public class shop_statics_info : global::ProtoBuf.IExtensible
	{
		public shop_statics_info() {}
		
		private int _shop_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shop_id
		{
			get { return _shop_id; }
			set { _shop_id = value; }
		}
		private int _goods_type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goods_type
		{
			get { return _goods_type; }
			set { _goods_type = value; }
		}
		private int _goods_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goods_id
		{
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		private int _price;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		/// <summary>
		/// Example: a discount of 0 is left out of the output, and a reader that never sees tag 5
		/// keeps this initializer's 0, so the value still round-trips. A discount of 15 is written
		/// as tag 5 followed by the varint 15.
		/// </summary>
		private int _discount = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int discount
		{
			get { return _discount; }
			set { _discount = value; }
		}
		/// <summary>
		/// start_time and end_time are 64-bit and follow the same omit-when-zero rule. After
		/// reading, a value of 0 cannot be told apart from an absent one.
		/// </summary>
		private long _start_time = default(long);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long start_time
		{
			get { return _start_time; }
			set { _start_time = value; }
		}
		private long _end_time = default(long);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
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
	/// id, uid and pos are required and always written. progress, at tag 2, is optional and omitted
	/// while it is 0, so a task with progress 0 produces exactly three fields on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"task")]
	public class task : global::ProtoBuf.IExtensible
	{
		public task() {}
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _progress = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		private long _uid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private int _pos;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds three independent repeated fields, tags 1 to 3, each of sub-messages. Any list may be
	/// empty, in which case its tag is absent from the payload.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"unlock_info")]
	public class unlock_info : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Like every list here, getter-only and filled in place by the serializer, so callers add
		/// items rather than assign a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.forge> _unlock_forge = new global::System.Collections.Generic.List<common.forge>();
		[global::ProtoBuf.ProtoMember(1, Name=@"unlock_forge", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.forge> unlock_forge
		{
			get { return _unlock_forge; }
		}
	  
		private readonly global::System.Collections.Generic.List<common.extra_skill> _unlock_skill = new global::System.Collections.Generic.List<common.extra_skill>();
		[global::ProtoBuf.ProtoMember(2, Name=@"unlock_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.extra_skill> unlock_skill
		{
			get { return _unlock_skill; }
		}
	  
		private readonly global::System.Collections.Generic.List<common.simple_hero> _unlock_hero = new global::System.Collections.Generic.List<common.simple_hero>();
		[global::ProtoBuf.ProtoMember(3, Name=@"unlock_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.simple_hero> unlock_hero
		{
			get { return _unlock_hero; }
		}
	  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		/// <summary>
		/// All sixteen members are required, so each one is written on every serialization,
		/// including counters that are 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"other_see_me")]
		public class other_see_me : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The only 64-bit member of this class; the other numeric members are 32-bit ints.
			/// </summary>
			private long _game_time;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"game_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long game_time
			{
				get { return _game_time; }
				set { _game_time = value; }
			}
			private int _collect_card;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"collect_card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int collect_card
			{
				get { return _collect_card; }
				set { _collect_card = value; }
			}
			private int _game_total;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"game_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int game_total
			{
				get { return _game_total; }
				set { _game_total = value; }
			}
			private int _finish_achieve;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"finish_achieve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int finish_achieve
			{
				get { return _finish_achieve; }
				set { _finish_achieve = value; }
			}
			private int _collect_equip;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"collect_equip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int collect_equip
			{
				get { return _collect_equip; }
				set { _collect_equip = value; }
			}
			private int _finish_challenge;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"finish_challenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int finish_challenge
			{
				get { return _finish_challenge; }
				set { _finish_challenge = value; }
			}
			private int _ladder_win;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"ladder_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ladder_win
			{
				get { return _ladder_win; }
				set { _ladder_win = value; }
			}
			private int _max_cup;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"max_cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int max_cup
			{
				get { return _max_cup; }
				set { _max_cup = value; }
			}
			private int _ladder_mvp;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"ladder_mvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ladder_mvp
			{
				get { return _ladder_mvp; }
				set { _ladder_mvp = value; }
			}
			private int _ladder_hero;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ladder_hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ladder_hero
			{
				get { return _ladder_hero; }
				set { _ladder_hero = value; }
			}
			private int _casual_win;
			[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"casual_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int casual_win
			{
				get { return _casual_win; }
				set { _casual_win = value; }
			}
			private int _casual_mvp;
			[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"casual_mvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int casual_mvp
			{
				get { return _casual_mvp; }
				set { _casual_mvp = value; }
			}
			private int _casual_hero;
			[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"casual_hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int casual_hero
			{
				get { return _casual_hero; }
				set { _casual_hero = value; }
			}
			/// <summary>
			/// A nested message written length-delimited under tag 14. It starts null, and this
			/// class never creates it.
			/// </summary>
			private others_select_team _team;
			[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public others_select_team team
			{
				get { return _team; }
				set { _team = value; }
			}
			/// <summary>
			/// Written as a length-prefixed UTF-8 string under tag 15. Like team, it starts null
			/// until it is assigned.
			/// </summary>
			private string _show_id;
			[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"show_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string show_id
			{
				get { return _show_id; }
				set { _show_id = value; }
			}
			private int _avatar;
			[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int avatar
			{
				get { return _avatar; }
				set { _avatar = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	  
		/// <summary>
		/// Pairs a list of 64-bit entries under tag 1 with a list of 32-bit entries under tag 2.
		/// others_select_team below uses the same tags, but its tag-1 list is 32-bit.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"select_team")]
		public class select_team : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Repeated scalars here are not marked IsPacked, so each element is written as its own
			/// tag-1 varint: a list of three values produces three tag-and-value pairs. Because
			/// this list holds long, a value such as 3000000000 fits here but exceeds int.MaxValue,
			/// 2147483647, for the matching list in others_select_team.
			/// </summary>
			private readonly global::System.Collections.Generic.List<long> _select_heros = new global::System.Collections.Generic.List<long>();
			[global::ProtoBuf.ProtoMember(1, Name=@"select_heros", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<long> select_heros
			{
				get { return _select_heros; }
			}
		  
			private readonly global::System.Collections.Generic.List<int> _select_skills = new global::System.Collections.Generic.List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"select_skills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<int> select_skills
			{
				get { return _select_skills; }
			}
		  
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	  
		/// <summary>
		/// Uses the same two tags as select_team, but both lists hold int, so only values within
		/// the 32-bit range can be carried.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"others_select_team")]
		public class others_select_team : global::ProtoBuf.IExtensible
		{
			private readonly global::System.Collections.Generic.List<int> _select_heros = new global::System.Collections.Generic.List<int>();
			[global::ProtoBuf.ProtoMember(1, Name=@"select_heros", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<int> select_heros
			{
				get { return _select_heros; }
			}
		  
			private readonly global::System.Collections.Generic.List<int> _select_skills = new global::System.Collections.Generic.List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"select_skills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<int> select_skills
			{
				get { return _select_skills; }
			}
		  
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
}

namespace slg_message
{
	/// <summary>
	/// The slg_message namespace holds only enums. Both item_opt_code and mail_opt_type declare
	/// FETCH_REWARD = 2, which causes no clash because each enum is its own type. A raw 2 on the
	/// wire is read as whichever enum the receiving field is declared as.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"item_opt_code")]
	public enum item_opt_code
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"OPT", Value=1)]
		OPT = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FETCH_REWARD", Value=2)]
		FETCH_REWARD = 2
	}
	
	/// <summary>
	/// Values 1 to 4, with nothing at 0, so a field of this type that was never assigned holds no
	/// named member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"message_push_type")]
	public enum message_push_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Normal_Message", Value=1)]
		Normal_Message = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Emergecy_Message", Value=2)]
		Emergecy_Message = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Server_Close", Value=3)]
		Server_Close = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Champion_Change", Value=4)]
		Champion_Change = 4
	}
	
	/// <summary>
	/// The only enum in this namespace with a member at 0, so LEAVE is also the value of a field
	/// that was never set.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"desc_code")]
	public enum desc_code
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"LEAVE", Value=0)]
		LEAVE = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"OFFLINE", Value=1)]
		OFFLINE = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ONLINE", Value=2)]
		ONLINE = 2
	}
	
	/// <summary>
	/// Two values, 1 and 2; 0 has no member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"gm_export_type")]
	public enum gm_export_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"GM_EXPORT_BATTLE", Value=1)]
		GM_EXPORT_BATTLE = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GM_EXPORT_PLAYERS", Value=2)]
		GM_EXPORT_PLAYERS = 2
	}
	
	/// <summary>
	/// Four values numbered 1 through 4 with no gaps. A new kind must take 5 or above so the
	/// existing numbers keep their meaning for peers.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"gm_unlock_type")]
	public enum gm_unlock_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNLOCK_ALL_HERO", Value=1)]
		UNLOCK_ALL_HERO = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNLOCK_ALL_SKILL", Value=2)]
		UNLOCK_ALL_SKILL = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNLOCK_ALL_EQUIP", Value=3)]
		UNLOCK_ALL_EQUIP = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNLOCK_ALL_ACHIEVE", Value=4)]
		UNLOCK_ALL_ACHIEVE = 4
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"mail_opt_type")]
	public enum mail_opt_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"READ", Value=1)]
		READ = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FETCH_REWARD", Value=2)]
		FETCH_REWARD = 2
	}
	
	/// <summary>
	/// OFFLINE_STATUS and ONLINE_STATUS carry the same numbers, 1 and 2, as OFFLINE and ONLINE in
	/// desc_code. The two types are still distinct, so converting between them needs an explicit
	/// cast.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"friend_online_status")]
	public enum friend_online_status
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"OFFLINE_STATUS", Value=1)]
		OFFLINE_STATUS = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ONLINE_STATUS", Value=2)]
		ONLINE_STATUS = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_STATUS", Value=3)]
		CHALLENGE_STATUS = 3
	}
	
	/// <summary>
	/// Four values, 1 to 4. Member names are used exactly as declared, since only the Value reaches
	/// the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ladder_type")]
	public enum ladder_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"PRESONAL_GLOBAL", Value=1)]
		PRESONAL_GLOBAL = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"PERSONAL_LOCAL", Value=2)]
		PERSONAL_LOCAL = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TEAM_GOLBAL", Value=3)]
		TEAM_GOLBAL = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TEAM_LOCAL", Value=4)]
		TEAM_LOCAL = 4
	}
	
	/// <summary>
	/// Two values, 1 and 2, with nothing at 0, so an unset field of this type matches neither.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"gm_adjust_type")]
	public enum gm_adjust_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_RANK", Value=1)]
		ADD_RANK = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"DEDUCT_RANK", Value=2)]
		DEDUCT_RANK = 2
	}
	
	/// <summary>
	/// Like gm_adjust_type, this enum has two values, 1 and 2, and no member for the zero default.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"gm_refresh_type")]
	public enum gm_refresh_type
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"GM_REFRESH_TASK", Value=1)]
		GM_REFRESH_TASK = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GM_REFRESH_SHOP", Value=2)]
		GM_REFRESH_SHOP = 2
	}
}

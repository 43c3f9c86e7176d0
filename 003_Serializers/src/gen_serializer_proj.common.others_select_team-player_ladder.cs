/*
 * Serializes and deserializes three protobuf message types (others_select_team, player_info and
 * player_ladder) with protobuf-net's ProtoWriter and ProtoReader, field by field. Each Write first
 * checks the exact runtime type, then emits the set fields in ascending field-number order and
 * finally appends any unknown fields kept from an earlier read. Nested messages are framed by
 * StartSubItem/EndSubItem around a call to the matching Write or Read overload elsewhere in this
 * partial class. Each Read loops over field headers until the reader reports none left. It creates
 * and registers the target object on the first field, or at the end if the message was empty, and
 * hands unrecognised field numbers to extension data so they survive a later Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;



public sealed partial class gen_serializer_proj : TypeModel
{
	/// <summary>
	/// Writes select_heros as field 1 and select_skills as field 2, one header per element. Because
	/// of that, a list of [3, 5] produces the header byte 0x08 (field 1 shifted left by 3, wire
	/// type 0) before each value rather than one packed block.
	/// </summary>
	private static void Write(common.others_select_team obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. An instance of a derived class goes to
		// ThrowUnexpectedSubtype instead of being written with the base layout. A null obj fails
		// here on GetType.
		if (obj.GetType() != typeof(common.others_select_team))
		{
			ThrowUnexpectedSubtype(typeof(common.others_select_team), obj.GetType());
		}
		// A null list writes nothing for the field, and so does an empty list. Both read back the
		// same way, because the reader never sees field 1.
		List<int> list = obj.select_heros;
		int item;
		if (list != null)
		{
			using (List<int>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		// The shared item variable is reused here. Field 2 follows the same unpacked layout as
		// field 1.
		List<int> list2 = obj.select_skills;
		if (list2 != null)
		{
			using (List<int>.Enumerator enumerator2 = list2.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					item = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		// Re-emits any unknown fields that Read stored on this object, so data from field numbers
		// this code does not know is kept across a read-then-write cycle.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fills obj, or a new instance if obj is null, from the reader, and returns it. Repeated
	/// values are appended to the object's existing lists rather than replacing them, so reading
	/// into a populated object accumulates elements.
	/// </summary>
	private static common.others_select_team Read(common.others_select_team obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Any positive value is a field number to dispatch on.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					// Any field number other than 1 or 2 lands here. Its raw bytes go to the
					// object's extension data instead of being dropped.
					if (obj == null)
					{
						common.others_select_team others_select_team = new common.others_select_team();
						// NoteObject registers the new instance with the reader as soon as it
						// exists. Every branch repeats this, so the object is registered before
						// the first field value is stored on it.
						ProtoReader.NoteObject(others_select_team, reader);
						obj = others_select_team;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						common.others_select_team others_select_team2 = new common.others_select_team();
						ProtoReader.NoteObject(others_select_team2, reader);
						obj = others_select_team2;
					}
					// Values are added after whatever the existing select_skills list already
					// holds.
					List<int> list = obj.select_skills;
					if (list == null)
					{
						list = new List<int>();
					}
					// Both encodings of a repeated int32 are accepted. A length-delimited (String)
					// wire type means a packed block, and anything else is one value per header.
					if (reader.WireType != WireType.String)
					{
						// TryReadFieldHeader consumes the next header only if it has this same
						// field number. A run such as 2,2,2 is therefore read in one pass, and a
						// different header is left for the outer loop.
						int fieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// For a packed block, HasSubValue keeps returning true until the
						// sub-item's length is used up, and each varint inside becomes one list
						// element. EndSubItem then checks that the reader finished exactly at the
						// block's end.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
				}
			}
			else
			{
				// Field 1 (select_heros) mirrors the field 2 handling above, accepting both the
				// unpacked and the packed form.
				if (obj == null)
				{
					common.others_select_team others_select_team3 = new common.others_select_team();
					ProtoReader.NoteObject(others_select_team3, reader);
					obj = others_select_team3;
				}
				List<int> list2 = obj.select_heros;
				if (list2 == null)
				{
					list2 = new List<int>();
				}
				if (reader.WireType != WireType.String)
				{
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						list2.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
				}
				else
				{
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list2.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token2, reader);
				}
			}
		}
		// A message with no fields at all still yields a fresh, registered instance, so callers
		// never get null back from this method.
		if (obj == null)
		{
			common.others_select_team others_select_team4 = new common.others_select_team();
			ProtoReader.NoteObject(others_select_team4, reader);
			obj = others_select_team4;
		}
		return obj;
	}
	/// <summary>
	/// Writes player_info fields 1 to 32, skipping 23. Some scalars are always written, even when
	/// zero: uid, ShopStamp, active_team, finish_first_win, ban_time, avatar, change_name,
	/// TaskStamp, SystemStamp and logout_time. Camp, Coin, Diamond, Cup, MaxCup and leftTaskReplace
	/// are left out when zero, and a reader then sees only their default.
	/// </summary>
	private static void Write(common.player_info obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(common.player_info))
		{
			ThrowUnexpectedSubtype(typeof(common.player_info), obj.GetType());
		}
		// uid is written unconditionally, so even a uid of 0 produces a field 1 entry.
		long uid = obj.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(uid, writer);
		string nick_name = obj.nick_name;
		// nick_name is skipped when null or empty. show_id, by contrast, is written whenever it is
		// non-null, including an empty string.
		if (nick_name != null && nick_name != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(nick_name, writer);
		}
		// Zero-valued ints are omitted here. A reader that starts from a fresh object still ends
		// up with 0, but one that reads into an existing object keeps that object's old value.
		int camp = obj.Camp;
		if (camp != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(camp, writer);
		}
		int coin = obj.Coin;
		if (coin != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(coin, writer);
		}
		int diamond = obj.Diamond;
		if (diamond != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(diamond, writer);
		}
		int cup = obj.Cup;
		if (cup != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(cup, writer);
		}
		// Each hero is written as its own field 7 entry whose length prefix is produced by the
		// sub-item token. The header byte is 58, which is 7 shifted left by 3, plus wire type 2.
		List<common.hero> heros = obj.heros;
		if (heros != null)
		{
			using (List<common.hero>.Enumerator enumerator = heros.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					common.hero current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					// StartSubItem and EndSubItem must bracket the nested Write exactly.
					// EndSubItem closes the length-delimited region that StartSubItem opened.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		List<common.select_team> select_teams = obj.select_teams;
		if (select_teams != null)
		{
			using (List<common.select_team>.Enumerator enumerator2 = select_teams.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					common.select_team current2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
		List<common.equipment> equipments = obj.equipments;
		if (equipments != null)
		{
			using (List<common.equipment>.Enumerator enumerator3 = equipments.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					common.equipment current3 = enumerator3.Current;
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(current3, writer);
					Write(current3, writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
			}
		}
		List<common.chest> chests = obj.chests;
		if (chests != null)
		{
			using (List<common.chest>.Enumerator enumerator4 = chests.GetEnumerator())
			{
				while (enumerator4.MoveNext())
				{
					common.chest current4 = enumerator4.Current;
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					SubItemToken token4 = ProtoWriter.StartSubItem(current4, writer);
					Write(current4, writer);
					ProtoWriter.EndSubItem(token4, writer);
				}
			}
		}
		// material is a single nested message, not a list. It is written once as field 11 only
		// when present.
		common.material material = obj.material;
		if (material != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			SubItemToken token5 = ProtoWriter.StartSubItem(material, writer);
			Write(material, writer);
			ProtoWriter.EndSubItem(token5, writer);
		}
		List<common.extra_skill> skills = obj.skills;
		if (skills != null)
		{
			using (List<common.extra_skill>.Enumerator enumerator5 = skills.GetEnumerator())
			{
				while (enumerator5.MoveNext())
				{
					common.extra_skill current5 = enumerator5.Current;
					ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
					SubItemToken token6 = ProtoWriter.StartSubItem(current5, writer);
					Write(current5, writer);
					ProtoWriter.EndSubItem(token6, writer);
				}
			}
		}
		int maxCup = obj.MaxCup;
		if (maxCup != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxCup, writer);
		}
		List<common.forge> forges = obj.forges;
		if (forges != null)
		{
			using (List<common.forge>.Enumerator enumerator6 = forges.GetEnumerator())
			{
				while (enumerator6.MoveNext())
				{
					common.forge current6 = enumerator6.Current;
					ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
					SubItemToken token7 = ProtoWriter.StartSubItem(current6, writer);
					Write(current6, writer);
					ProtoWriter.EndSubItem(token7, writer);
				}
			}
		}
		List<common.shop_item> shopItems = obj.shopItems;
		if (shopItems != null)
		{
			using (List<common.shop_item>.Enumerator enumerator7 = shopItems.GetEnumerator())
			{
				while (enumerator7.MoveNext())
				{
					common.shop_item current7 = enumerator7.Current;
					ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
					SubItemToken token8 = ProtoWriter.StartSubItem(current7, writer);
					Write(current7, writer);
					ProtoWriter.EndSubItem(token8, writer);
				}
			}
		}
		// ShopStamp is written as a 64-bit varint on every call, independent of its value.
		long shopStamp = obj.ShopStamp;
		ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
		ProtoWriter.WriteInt64(shopStamp, writer);
		List<common.task> tasks = obj.tasks;
		if (tasks != null)
		{
			using (List<common.task>.Enumerator enumerator8 = tasks.GetEnumerator())
			{
				while (enumerator8.MoveNext())
				{
					common.task current8 = enumerator8.Current;
					ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
					SubItemToken token9 = ProtoWriter.StartSubItem(current8, writer);
					Write(current8, writer);
					ProtoWriter.EndSubItem(token9, writer);
				}
			}
		}
		// active_team is always written, so 0 is sent explicitly rather than left to the default.
		int active_team = obj.active_team;
		ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
		ProtoWriter.WriteInt32(active_team, writer);
		common.guide guide = obj.guide;
		if (guide != null)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
			SubItemToken token10 = ProtoWriter.StartSubItem(guide, writer);
			Write(guide, writer);
			ProtoWriter.EndSubItem(token10, writer);
		}
		// The bool is written as a varint, 1 for true and 0 for false, and it is present even when
		// false.
		bool finish_first_win = obj.finish_first_win;
		ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(finish_first_win, writer);
		int leftTaskReplace = obj.leftTaskReplace;
		if (leftTaskReplace != 0)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
			ProtoWriter.WriteInt32(leftTaskReplace, writer);
		}
		// medals are written unpacked, one field 22 header per value. Read accepts this layout as
		// well as a packed block.
		List<int> medals = obj.medals;
		if (medals != null)
		{
			using (List<int>.Enumerator enumerator9 = medals.GetEnumerator())
			{
				while (enumerator9.MoveNext())
				{
					int current9 = enumerator9.Current;
					ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current9, writer);
				}
			}
		}
		// No field 23 is written, and the numbering jumps from 22 to 24. An incoming field 23 is
		// treated by Read as unknown and kept in extension data.
		long ban_time = obj.ban_time;
		ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
		ProtoWriter.WriteInt64(ban_time, writer);
		List<common.mail> mails = obj.mails;
		if (mails != null)
		{
			using (List<common.mail>.Enumerator enumerator10 = mails.GetEnumerator())
			{
				while (enumerator10.MoveNext())
				{
					common.mail current10 = enumerator10.Current;
					ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
					SubItemToken token11 = ProtoWriter.StartSubItem(current10, writer);
					Write(current10, writer);
					ProtoWriter.EndSubItem(token11, writer);
				}
			}
		}
		// Only null suppresses show_id. An empty string is still written as a zero-length field
		// 26.
		string show_id = obj.show_id;
		if (show_id != null)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
			ProtoWriter.WriteString(show_id, writer);
		}
		int avatar = obj.avatar;
		ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
		ProtoWriter.WriteInt32(avatar, writer);
		int change_name = obj.change_name;
		ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
		ProtoWriter.WriteInt32(change_name, writer);
		long taskStamp = obj.TaskStamp;
		ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
		ProtoWriter.WriteInt64(taskStamp, writer);
		long systemStamp = obj.SystemStamp;
		ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
		ProtoWriter.WriteInt64(systemStamp, writer);
		List<common.shop_statics_info> shop_statics = obj.shop_statics;
		if (shop_statics != null)
		{
			using (List<common.shop_statics_info>.Enumerator enumerator11 = shop_statics.GetEnumerator())
			{
				while (enumerator11.MoveNext())
				{
					common.shop_statics_info current11 = enumerator11.Current;
					ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
					SubItemToken token12 = ProtoWriter.StartSubItem(current11, writer);
					Write(current11, writer);
					ProtoWriter.EndSubItem(token12, writer);
				}
			}
		}
		long logout_time = obj.logout_time;
		ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
		ProtoWriter.WriteInt64(logout_time, writer);
		// Unknown fields preserved from Read go last, after all known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Dispatches each field number to the matching property. Scalars overwrite the current value,
	/// while list fields append to the object's existing list and nested single messages merge into
	/// the current instance. Numbers not listed, including 23, fall to the default branch.
	/// </summary>
	private static common.player_info Read(common.player_info obj, ProtoReader reader)
	{
		int num;
		// If the same scalar field appears more than once, the last occurrence wins, because each
		// one simply reassigns the property.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					common.player_info player_info = new common.player_info();
					ProtoReader.NoteObject(player_info, reader);
					obj = player_info;
				}
				obj.uid = reader.ReadInt64();
				break;
			case 2:
			{
				if (obj == null)
				{
					common.player_info player_info2 = new common.player_info();
					ProtoReader.NoteObject(player_info2, reader);
					obj = player_info2;
				}
				// A null result from ReadString leaves nick_name as it was instead of overwriting
				// it.
				string text = reader.ReadString();
				if (text != null)
				{
					obj.nick_name = text;
				}
				break;
			}
			case 3:
				if (obj == null)
				{
					common.player_info player_info3 = new common.player_info();
					ProtoReader.NoteObject(player_info3, reader);
					obj = player_info3;
				}
				obj.Camp = reader.ReadInt32();
				break;
			case 4:
				if (obj == null)
				{
					common.player_info player_info4 = new common.player_info();
					ProtoReader.NoteObject(player_info4, reader);
					obj = player_info4;
				}
				obj.Coin = reader.ReadInt32();
				break;
			case 5:
				if (obj == null)
				{
					common.player_info player_info5 = new common.player_info();
					ProtoReader.NoteObject(player_info5, reader);
					obj = player_info5;
				}
				obj.Diamond = reader.ReadInt32();
				break;
			case 6:
				if (obj == null)
				{
					common.player_info player_info6 = new common.player_info();
					ProtoReader.NoteObject(player_info6, reader);
					obj = player_info6;
				}
				obj.Cup = reader.ReadInt32();
				break;
			case 7:
			{
				if (obj == null)
				{
					common.player_info player_info7 = new common.player_info();
					ProtoReader.NoteObject(player_info7, reader);
					obj = player_info7;
				}
				// New heroes are appended after any already in the existing list.
				List<common.hero> list = obj.heros;
				if (list == null)
				{
					list = new List<common.hero>();
				}
				// Consecutive field 7 entries are read in one pass. Each element is its own
				// length-delimited sub-item, decoded with a fresh (null) target so every element
				// is a new hero.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<common.hero> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The null argument makes the hero Read create its own instance rather than
					// merging into an existing one.
					common.hero item = Read((common.hero)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 8:
			{
				if (obj == null)
				{
					common.player_info player_info8 = new common.player_info();
					ProtoReader.NoteObject(player_info8, reader);
					obj = player_info8;
				}
				List<common.select_team> list2 = obj.select_teams;
				if (list2 == null)
				{
					list2 = new List<common.select_team>();
				}
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					List<common.select_team> target = list2;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					common.select_team item2 = Read((common.select_team)null, reader);
					ProtoReader.EndSubItem(token2, reader);
					target.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				break;
			}
			case 9:
			{
				if (obj == null)
				{
					common.player_info player_info9 = new common.player_info();
					ProtoReader.NoteObject(player_info9, reader);
					obj = player_info9;
				}
				List<common.equipment> list3 = obj.equipments;
				if (list3 == null)
				{
					list3 = new List<common.equipment>();
				}
				int fieldNumber3 = reader.FieldNumber;
				do
				{
					List<common.equipment> target = list3;
					SubItemToken token3 = ProtoReader.StartSubItem(reader);
					common.equipment item3 = Read((common.equipment)null, reader);
					ProtoReader.EndSubItem(token3, reader);
					target.Add(item3);
				}
				while (reader.TryReadFieldHeader(fieldNumber3));
				break;
			}
			case 10:
			{
				if (obj == null)
				{
					common.player_info player_info10 = new common.player_info();
					ProtoReader.NoteObject(player_info10, reader);
					obj = player_info10;
				}
				List<common.chest> list4 = obj.chests;
				if (list4 == null)
				{
					list4 = new List<common.chest>();
				}
				int fieldNumber4 = reader.FieldNumber;
				do
				{
					List<common.chest> target = list4;
					SubItemToken token4 = ProtoReader.StartSubItem(reader);
					common.chest item4 = Read((common.chest)null, reader);
					ProtoReader.EndSubItem(token4, reader);
					target.Add(item4);
				}
				while (reader.TryReadFieldHeader(fieldNumber4));
				break;
			}
			case 11:
			{
				if (obj == null)
				{
					common.player_info player_info11 = new common.player_info();
					ProtoReader.NoteObject(player_info11, reader);
					obj = player_info11;
				}
				// The current material, possibly null, is passed in. A second field 11 in the
				// stream is then merged into the object built by the first instead of replacing
				// it.
				common.material material = obj.material;
				SubItemToken token5 = ProtoReader.StartSubItem(reader);
				common.material material2 = Read(material, reader);
				ProtoReader.EndSubItem(token5, reader);
				material = material2;
				// The property is assigned only when the nested Read returned non-null, so a null
				// result never clears an existing material.
				if (material != null)
				{
					obj.material = material;
				}
				break;
			}
			case 12:
			{
				if (obj == null)
				{
					common.player_info player_info12 = new common.player_info();
					ProtoReader.NoteObject(player_info12, reader);
					obj = player_info12;
				}
				List<common.extra_skill> list5 = obj.skills;
				if (list5 == null)
				{
					list5 = new List<common.extra_skill>();
				}
				int fieldNumber5 = reader.FieldNumber;
				do
				{
					List<common.extra_skill> target = list5;
					SubItemToken token6 = ProtoReader.StartSubItem(reader);
					common.extra_skill item5 = Read((common.extra_skill)null, reader);
					ProtoReader.EndSubItem(token6, reader);
					target.Add(item5);
				}
				while (reader.TryReadFieldHeader(fieldNumber5));
				break;
			}
			case 13:
				if (obj == null)
				{
					common.player_info player_info13 = new common.player_info();
					ProtoReader.NoteObject(player_info13, reader);
					obj = player_info13;
				}
				obj.MaxCup = reader.ReadInt32();
				break;
			case 14:
			{
				if (obj == null)
				{
					common.player_info player_info14 = new common.player_info();
					ProtoReader.NoteObject(player_info14, reader);
					obj = player_info14;
				}
				List<common.forge> list6 = obj.forges;
				if (list6 == null)
				{
					list6 = new List<common.forge>();
				}
				int fieldNumber6 = reader.FieldNumber;
				do
				{
					List<common.forge> target = list6;
					SubItemToken token7 = ProtoReader.StartSubItem(reader);
					common.forge item6 = Read((common.forge)null, reader);
					ProtoReader.EndSubItem(token7, reader);
					target.Add(item6);
				}
				while (reader.TryReadFieldHeader(fieldNumber6));
				break;
			}
			case 15:
			{
				if (obj == null)
				{
					common.player_info player_info15 = new common.player_info();
					ProtoReader.NoteObject(player_info15, reader);
					obj = player_info15;
				}
				List<common.shop_item> list7 = obj.shopItems;
				if (list7 == null)
				{
					list7 = new List<common.shop_item>();
				}
				int fieldNumber7 = reader.FieldNumber;
				do
				{
					List<common.shop_item> target = list7;
					SubItemToken token8 = ProtoReader.StartSubItem(reader);
					common.shop_item item7 = Read((common.shop_item)null, reader);
					ProtoReader.EndSubItem(token8, reader);
					target.Add(item7);
				}
				while (reader.TryReadFieldHeader(fieldNumber7));
				break;
			}
			case 16:
				if (obj == null)
				{
					common.player_info player_info16 = new common.player_info();
					ProtoReader.NoteObject(player_info16, reader);
					obj = player_info16;
				}
				obj.ShopStamp = reader.ReadInt64();
				break;
			case 17:
			{
				if (obj == null)
				{
					common.player_info player_info17 = new common.player_info();
					ProtoReader.NoteObject(player_info17, reader);
					obj = player_info17;
				}
				List<common.task> list8 = obj.tasks;
				if (list8 == null)
				{
					list8 = new List<common.task>();
				}
				int fieldNumber8 = reader.FieldNumber;
				do
				{
					List<common.task> target = list8;
					SubItemToken token9 = ProtoReader.StartSubItem(reader);
					common.task item8 = Read((common.task)null, reader);
					ProtoReader.EndSubItem(token9, reader);
					target.Add(item8);
				}
				while (reader.TryReadFieldHeader(fieldNumber8));
				break;
			}
			case 18:
				if (obj == null)
				{
					common.player_info player_info18 = new common.player_info();
					ProtoReader.NoteObject(player_info18, reader);
					obj = player_info18;
				}
				obj.active_team = reader.ReadInt32();
				break;
			case 19:
			{
				if (obj == null)
				{
					common.player_info player_info19 = new common.player_info();
					ProtoReader.NoteObject(player_info19, reader);
					obj = player_info19;
				}
				// guide follows the same merge-into-existing pattern as material in field 11.
				common.guide guide = obj.guide;
				SubItemToken token10 = ProtoReader.StartSubItem(reader);
				common.guide guide2 = Read(guide, reader);
				ProtoReader.EndSubItem(token10, reader);
				guide = guide2;
				if (guide != null)
				{
					obj.guide = guide;
				}
				break;
			}
			case 20:
				if (obj == null)
				{
					common.player_info player_info20 = new common.player_info();
					ProtoReader.NoteObject(player_info20, reader);
					obj = player_info20;
				}
				obj.finish_first_win = reader.ReadBoolean();
				break;
			case 21:
				if (obj == null)
				{
					common.player_info player_info21 = new common.player_info();
					ProtoReader.NoteObject(player_info21, reader);
					obj = player_info21;
				}
				obj.leftTaskReplace = reader.ReadInt32();
				break;
			case 22:
			{
				if (obj == null)
				{
					common.player_info player_info22 = new common.player_info();
					ProtoReader.NoteObject(player_info22, reader);
					obj = player_info22;
				}
				// medals is the only repeated scalar in player_info, so it is the only list field
				// here that checks for a packed encoding.
				List<int> list9 = obj.medals;
				if (list9 == null)
				{
					list9 = new List<int>();
				}
				// A String wire type means a packed block of varints. Any other wire type is read
				// as repeated single values.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber9 = reader.FieldNumber;
					do
					{
						list9.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber9));
				}
				else
				{
					SubItemToken token11 = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list9.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token11, reader);
				}
				break;
			}
			case 24:
				if (obj == null)
				{
					common.player_info player_info23 = new common.player_info();
					ProtoReader.NoteObject(player_info23, reader);
					obj = player_info23;
				}
				obj.ban_time = reader.ReadInt64();
				break;
			case 25:
			{
				if (obj == null)
				{
					common.player_info player_info24 = new common.player_info();
					ProtoReader.NoteObject(player_info24, reader);
					obj = player_info24;
				}
				List<common.mail> list10 = obj.mails;
				if (list10 == null)
				{
					list10 = new List<common.mail>();
				}
				int fieldNumber10 = reader.FieldNumber;
				do
				{
					List<common.mail> target = list10;
					SubItemToken token12 = ProtoReader.StartSubItem(reader);
					common.mail item9 = Read((common.mail)null, reader);
					ProtoReader.EndSubItem(token12, reader);
					target.Add(item9);
				}
				while (reader.TryReadFieldHeader(fieldNumber10));
				break;
			}
			case 26:
			{
				if (obj == null)
				{
					common.player_info player_info25 = new common.player_info();
					ProtoReader.NoteObject(player_info25, reader);
					obj = player_info25;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.show_id = text;
				}
				break;
			}
			case 27:
				if (obj == null)
				{
					common.player_info player_info26 = new common.player_info();
					ProtoReader.NoteObject(player_info26, reader);
					obj = player_info26;
				}
				obj.avatar = reader.ReadInt32();
				break;
			case 28:
				if (obj == null)
				{
					common.player_info player_info27 = new common.player_info();
					ProtoReader.NoteObject(player_info27, reader);
					obj = player_info27;
				}
				obj.change_name = reader.ReadInt32();
				break;
			case 29:
				if (obj == null)
				{
					common.player_info player_info28 = new common.player_info();
					ProtoReader.NoteObject(player_info28, reader);
					obj = player_info28;
				}
				obj.TaskStamp = reader.ReadInt64();
				break;
			case 30:
				if (obj == null)
				{
					common.player_info player_info29 = new common.player_info();
					ProtoReader.NoteObject(player_info29, reader);
					obj = player_info29;
				}
				obj.SystemStamp = reader.ReadInt64();
				break;
			case 31:
			{
				if (obj == null)
				{
					common.player_info player_info30 = new common.player_info();
					ProtoReader.NoteObject(player_info30, reader);
					obj = player_info30;
				}
				List<common.shop_statics_info> list11 = obj.shop_statics;
				if (list11 == null)
				{
					list11 = new List<common.shop_statics_info>();
				}
				int fieldNumber11 = reader.FieldNumber;
				do
				{
					List<common.shop_statics_info> target = list11;
					SubItemToken token13 = ProtoReader.StartSubItem(reader);
					common.shop_statics_info item10 = Read((common.shop_statics_info)null, reader);
					ProtoReader.EndSubItem(token13, reader);
					target.Add(item10);
				}
				while (reader.TryReadFieldHeader(fieldNumber11));
				break;
			}
			case 32:
				if (obj == null)
				{
					common.player_info player_info31 = new common.player_info();
					ProtoReader.NoteObject(player_info31, reader);
					obj = player_info31;
				}
				obj.logout_time = reader.ReadInt64();
				break;
			// This branch catches unrecognised numbers, including 23 and anything above 32. It
			// creates the object if needed, because extension data has to be attached to an
			// instance.
			default:
				if (obj == null)
				{
					common.player_info player_info32 = new common.player_info();
					ProtoReader.NoteObject(player_info32, reader);
					obj = player_info32;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty player_info message still returns a registered, default-valued instance.
		if (obj == null)
		{
			common.player_info player_info33 = new common.player_info();
			ProtoReader.NoteObject(player_info33, reader);
			obj = player_info33;
		}
		return obj;
	}
	/// <summary>
	/// Writes player_ladder fields 1 to 6. cup, player_id and avatar are always written,
	/// player_name whenever non-null, game only when non-empty, and rank only when non-zero.
	/// </summary>
	private static void Write(common.player_ladder obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(common.player_ladder))
		{
			ThrowUnexpectedSubtype(typeof(common.player_ladder), obj.GetType());
		}
		// cup is written even when 0, unlike player_info's Cup, which is skipped at zero.
		int cup = obj.cup;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(cup, writer);
		long player_id = obj.player_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(player_id, writer);
		string player_name = obj.player_name;
		// An empty player_name is still written as a zero-length field 3. Only null omits it.
		if (player_name != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(player_name, writer);
		}
		int avatar = obj.avatar;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(avatar, writer);
		string game = obj.game;
		// game is omitted for both null and empty, matching how nick_name is treated in
		// player_info.
		if (game != null && game != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(game, writer);
		}
		// A rank of 0 produces no field 6, so a reader sees only the default.
		int rank = obj.rank;
		if (rank != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rank, writer);
		}
		// Unknown fields stored on this player_ladder are appended after field 6.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}

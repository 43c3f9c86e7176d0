/*
 * Reads and writes protocol buffer messages for several slg_message types by hand against
 * protobuf-net's ProtoReader and ProtoWriter, with one Write/Read overload pair per message type
 * plus a pair for the DetailCode enum. Each message writer rejects subclasses and emits fields in
 * ascending field-number order. Each field is a key followed by either a varint or a
 * length-prefixed body, and each message writer ends by re-emitting stored unknown fields. Each
 * reader loops over field headers until the reader reports none, creates the target object when
 * the first field arrives, and switches on the field number. Nested messages such as error_code,
 * friend_info and mail are read and written by calling the matching Read or Write overload between
 * StartSubItem and EndSubItem, chosen by argument type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads field 1 as a varint into target_id. obj may be null: the instance is then created on
	/// the first field header, and an empty body still yields a fresh instance after the loop, so
	/// the caller never gets null back.
	/// </summary>
	private static slg_message.accept_challenge_notify Read(slg_message.accept_challenge_notify obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; a positive value is the field number just read.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.accept_challenge_notify();
				// NoteObject registers the new instance with the reader right after creation,
				// before any field value is stored in it.
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			switch (field)
			{
				case 1:
					obj.target_id = reader.ReadInt64();
					break;
				default:
					// Unknown field numbers are kept in the object's extension data instead of
					// being dropped, so a later Write can put them back on the wire.
					reader.AppendExtensionData(obj);
					break;
			}
		}
		// Reached when the body held no fields at all, for example a zero-length message; every
		// field then keeps the value the new instance starts with.
		if (obj == null)
		{
			obj = new slg_message.accept_challenge_notify();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes team_id as field 1 even when it is 0. With team_id 5 the output is key byte 0x08
	/// (field 1 shifted left three bits, wire type 0) followed by 0x05.
	/// </summary>
	private static void Write(slg_message.active_team_request obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted and a subclass instance throws, because this layout
		// covers only the declared fields of this type.
		if (obj.GetType() != typeof(slg_message.active_team_request))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.active_team_request), obj.GetType());
		}
		int teamId = obj.team_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(teamId, writer);
		// Extension data captured by Read is appended after the known fields, so unknown fields
		// survive a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the writer: field 1 is read as an Int32 into team_id. If field 1 appears twice, the
	/// later value overwrites the earlier one.
	/// </summary>
	private static slg_message.active_team_request Read(slg_message.active_team_request obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.active_team_request();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			switch (field)
			{
				case 1:
					obj.team_id = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.active_team_request();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// err_code is a nested message written as field 1 with the length-delimited wire type. A null
	/// err_code writes nothing, so a response with no error and no extension data has a zero-byte
	/// body.
	/// </summary>
	private static void Write(slg_message.active_team_response obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.active_team_response))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.active_team_response), obj.GetType());
		}
		common.error_code errCode = obj.err_code;
		if (errCode != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested Write so the writer can produce the
			// length prefix of the sub-message; they must stay paired around exactly that one
			// call.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(errCode, writer);
			Write(errCode, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static slg_message.active_team_response Read(slg_message.active_team_response obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.active_team_response();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			switch (field)
			{
				case 1:
				{
					// The token limits the nested Read to the sub-message's length, and EndSubItem
					// returns the reader to the outer message.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The current err_code is passed in, so a second occurrence of field 1 merges
					// into the same instance instead of replacing it. A null result leaves the
					// property unchanged.
					common.error_code errCode = Read(obj.err_code, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (errCode != null)
					{
						obj.err_code = errCode;
					}
					break;
				}
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.active_team_response();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes four optional friend_info sub-messages as fields 1 to 4, taken from friend, request,
	/// delete and update respectively, and skips each one that is null. A single token variable is
	/// reused because each sub-item is closed before the next one opens.
	/// </summary>
	private static void Write(slg_message.add_friend_push obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.add_friend_push))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.add_friend_push), obj.GetType());
		}
		ProtoBuf.SubItemToken token;
		slg_message.friend_info friend = obj.friend;
		if (friend != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(friend, writer);
			Write(friend, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		slg_message.friend_info request = obj.request;
		if (request != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(request, writer);
			Write(request, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		slg_message.friend_info deleted = obj.delete;
		if (deleted != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(deleted, writer);
			Write(deleted, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		slg_message.friend_info update = obj.update;
		if (update != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(update, writer);
			Write(update, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each of fields 1 to 4 goes through the same start, read, end, assign sequence into its own
	/// property. The friend_info already held there is passed to Read, so repeated occurrences
	/// merge.
	/// </summary>
	private static slg_message.add_friend_push Read(slg_message.add_friend_push obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.add_friend_push();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			ProtoBuf.SubItemToken token;
			slg_message.friend_info info;
			switch (field)
			{
				case 1:
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					info = Read(obj.friend, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (info != null)
					{
						obj.friend = info;
					}
					break;
				case 2:
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					info = Read(obj.request, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (info != null)
					{
						obj.request = info;
					}
					break;
				case 3:
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					info = Read(obj.delete, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (info != null)
					{
						obj.delete = info;
					}
					break;
				case 4:
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					info = Read(obj.update, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (info != null)
					{
						obj.update = info;
					}
					break;
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.add_friend_push();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// target_id is written as an Int64 varint even when it is 0. A negative value takes ten bytes
	/// on the wire, because varints carry the 64-bit two's-complement form.
	/// </summary>
	private static void Write(slg_message.add_friend_request obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.add_friend_request))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.add_friend_request), obj.GetType());
		}
		long targetId = obj.target_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(targetId, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same shape as the accept_challenge_notify reader: field 1 goes into target_id and any other
	/// field goes into extension data.
	/// </summary>
	private static slg_message.add_friend_request Read(slg_message.add_friend_request obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.add_friend_request();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			switch (field)
			{
				case 1:
					obj.target_id = reader.ReadInt64();
					break;
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.add_friend_request();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Same layout as active_team_response: an optional err_code as field 1, followed only by
	/// extension data.
	/// </summary>
	private static void Write(slg_message.add_friend_response obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.add_friend_response))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.add_friend_response), obj.GetType());
		}
		common.error_code errCode = obj.err_code;
		if (errCode != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(errCode, writer);
			Write(errCode, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static slg_message.add_friend_response Read(slg_message.add_friend_response obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.add_friend_response();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			switch (field)
			{
				case 1:
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code errCode = Read(obj.err_code, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (errCode != null)
					{
						obj.err_code = errCode;
					}
					break;
				}
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.add_friend_response();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes err_code as field 1 and mail as field 2, each only when non-null. The reader below
	/// does not depend on this order, because it switches on each header as it arrives.
	/// </summary>
	private static void Write(slg_message.add_mail_push obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.add_mail_push))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.add_mail_push), obj.GetType());
		}
		ProtoBuf.SubItemToken token;
		common.error_code errCode = obj.err_code;
		if (errCode != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(errCode, writer);
			Write(errCode, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		common.mail mail = obj.mail;
		if (mail != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(mail, writer);
			Write(mail, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static slg_message.add_mail_push Read(slg_message.add_mail_push obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.add_mail_push();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			// The token is declared once outside the switch and assigned inside the case that
			// runs, since only one case executes per field header.
			ProtoBuf.SubItemToken token;
			switch (field)
			{
				case 1:
				{
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code errCode = Read(obj.err_code, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (errCode != null)
					{
						obj.err_code = errCode;
					}
					break;
				}
				case 2:
				{
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					common.mail mail = Read(obj.mail, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (mail != null)
					{
						obj.mail = mail;
					}
					break;
				}
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.add_mail_push();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// version and channel are always written. account, pwd and token are written only when
	/// non-empty, so null and an empty string both produce no field, and Read then leaves that
	/// property as the object already holds it.
	/// </summary>
	private static void Write(slg_message.auth_request obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.auth_request))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.auth_request), obj.GetType());
		}
		int version = obj.version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(version, writer);
		string account = obj.account;
		if (!string.IsNullOrEmpty(account))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(account, writer);
		}
		string pwd = obj.pwd;
		if (!string.IsNullOrEmpty(pwd))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(pwd, writer);
		}
		string token = obj.token;
		if (!string.IsNullOrEmpty(token))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(token, writer);
		}
		common.game_channel channel = obj.channel;
		// The key for field 5 is written before the value is checked. Only values 0 to 3 are
		// written; for example, channel 2 becomes 0x28 0x02. Any other value throws through
		// ThrowEnumException.
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		switch ((int)channel)
		{
			case 0:
			case 1:
			case 2:
			case 3:
				ProtoBuf.ProtoWriter.WriteInt32((int)channel, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, channel);
				break;
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static slg_message.auth_request Read(slg_message.auth_request obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.auth_request();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			string text;
			switch (field)
			{
				case 1:
					obj.version = reader.ReadInt32();
					break;
				case 2:
					// ReadString's result is assigned only when it is non-null; fields 3 and 4
					// below use the same guard.
					text = reader.ReadString();
					if (text != null)
					{
						obj.account = text;
					}
					break;
				case 3:
					text = reader.ReadString();
					if (text != null)
					{
						obj.pwd = text;
					}
					break;
				case 4:
					text = reader.ReadString();
					if (text != null)
					{
						obj.token = text;
					}
					break;
				case 5:
				{
					// The raw varint is checked against 0 to 3 before the cast, so an unknown
					// channel number from the wire throws instead of being stored as an undefined
					// enum value.
					int raw = reader.ReadInt32();
					switch (raw)
					{
						case 0:
						case 1:
						case 2:
						case 3:
							obj.channel = (common.game_channel)raw;
							break;
						default:
							reader.ThrowEnumException(typeof(common.game_channel), raw);
							break;
					}
					break;
				}
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.auth_request();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Every field here is optional. err_code and info are skipped when null, detailCode when it
	/// equals the enum's zero value, and ban_time when it is 0.
	/// </summary>
	private static void Write(slg_message.auth_response obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.auth_response))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.auth_response), obj.GetType());
		}
		ProtoBuf.SubItemToken token;
		common.error_code errCode = obj.err_code;
		if (errCode != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(errCode, writer);
			Write(errCode, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		common.account_info info = obj.info;
		if (info != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
			Write(info, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		slg_message.auth_response.DetailCode detailCode = obj.detailCode;
		// default(DetailCode) is the enum's zero value, so of the two accepted values only 1 is
		// written. Any value other than 0 or 1 reaches the switch and throws.
		if (detailCode != default(slg_message.auth_response.DetailCode))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			switch ((int)detailCode)
			{
				case 0:
				case 1:
					ProtoBuf.ProtoWriter.WriteInt32((int)detailCode, writer);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, detailCode);
					break;
			}
		}
		// A ban_time of 0 is omitted, and the reader then leaves the property as the object holds
		// it. A value of 300 is sent as key 0x20 followed by the two-byte varint 0xAC 0x02.
		long banTime = obj.ban_time;
		if (banTime != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(banTime, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fields may arrive in any order. Fields 1 and 2 merge into the nested objects already
	/// present, field 3 gets the same 0-or-1 check as the writer, and field 4 is read as an Int64.
	/// </summary>
	private static slg_message.auth_response Read(slg_message.auth_response obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new slg_message.auth_response();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			ProtoBuf.SubItemToken token;
			switch (field)
			{
				case 1:
				{
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code errCode = Read(obj.err_code, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (errCode != null)
					{
						obj.err_code = errCode;
					}
					break;
				}
				case 2:
				{
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					common.account_info info = Read(obj.info, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (info != null)
					{
						obj.info = info;
					}
					break;
				}
				case 3:
				{
					// A detailCode of 0 is never sent by the writer above, but it is still
					// accepted here if it appears on the wire.
					int raw = reader.ReadInt32();
					switch (raw)
					{
						case 0:
						case 1:
							obj.detailCode = (slg_message.auth_response.DetailCode)raw;
							break;
						default:
							reader.ThrowEnumException(typeof(slg_message.auth_response.DetailCode), raw);
							break;
					}
					break;
				}
				case 4:
					obj.ban_time = reader.ReadInt64();
					break;
				default:
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new slg_message.auth_response();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a lone DetailCode as field 1 with the same 0-or-1 check as the field inside
	/// auth_response. Unlike that field, the value is written even when it is 0.
	/// </summary>
	private static void Write(slg_message.auth_response.DetailCode value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch ((int)value)
		{
			case 0:
			case 1:
				ProtoBuf.ProtoWriter.WriteInt32((int)value, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}

	/// <summary>
	/// Reads one Int32 and maps it to DetailCode. The result starts at the enum default and is
	/// replaced only for 0 or 1; any other number throws before the return.
	/// </summary>
	private static slg_message.auth_response.DetailCode Read(slg_message.auth_response.DetailCode value, ProtoBuf.ProtoReader reader)
	{
		slg_message.auth_response.DetailCode result = default(slg_message.auth_response.DetailCode);
		int raw = reader.ReadInt32();
		switch (raw)
		{
			case 0:
			case 1:
				result = (slg_message.auth_response.DetailCode)raw;
				break;
			default:
				reader.ThrowEnumException(typeof(slg_message.auth_response.DetailCode), raw);
				break;
		}
		return result;
	}

	/// <summary>
	/// effs_after_opt (field 1) and effs (field 2) are repeated fields. Each element is written
	/// separately with its own key and length prefix rather than as one packed block, and a null or
	/// empty list emits nothing.
	/// </summary>
	private static void Write(slg_message.battle_eff_data obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(slg_message.battle_eff_data))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_eff_data), obj.GetType());
		}
		ProtoBuf.SubItemToken token;
		global::System.Collections.Generic.List<common.opt_effected> effsAfterOpt = obj.effs_after_opt;
		if (effsAfterOpt != null)
		{
			// With three elements, this loop emits three separate field-1 entries in list order,
			// each a complete length-prefixed opt_effected message.
			foreach (common.opt_effected eff in effsAfterOpt)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				token = ProtoBuf.ProtoWriter.StartSubItem(eff, writer);
				Write(eff, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::System.Collections.Generic.List<common.opt_effected> effs = obj.effs;
		if (effs != null)
		{
			// Uses the same per-element pattern as the loop above, but with field number 2, so the
			// two lists stay distinguishable on the wire even though both hold opt_effected.
			foreach (common.opt_effected eff in effs)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				token = ProtoBuf.ProtoWriter.StartSubItem(eff, writer);
				Write(eff, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		slg_message.battle_reward_push reward = obj.reward;
		if (reward != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
			Write(reward, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// remainsteps is the only scalar field in this message and is skipped when it is 0.
		int remainSteps = obj.remainsteps;
		if (remainSteps != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(remainSteps, writer);
		}
		// Fields 5 to 7 are optional nested messages of three different types. Each is skipped
		// when null and written through its own Write overload.
		common.mvp_data mvp = obj.mvp;
		if (mvp != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(mvp, writer);
			Write(mvp, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		common.adBattleOpt adEffs = obj.adEffs;
		if (adEffs != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(adEffs, writer);
			Write(adEffs, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		common.battle_hero revived = obj.revived;
		if (revived != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(revived, writer);
			Write(revived, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Extension data comes last, after field 7, as in the other message writers above.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}

#endregion

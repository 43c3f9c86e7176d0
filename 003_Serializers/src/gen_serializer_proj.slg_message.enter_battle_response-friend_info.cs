/*
 * Converts a group of game request, response and push messages to and from the protocol buffer
 * wire format, with a static Write and Read pair for each message type. Each Write first requires
 * the object's runtime type to match exactly. It then emits fields in ascending field-number
 * order, frames nested messages as length-delimited sub-items, and ends by replaying any unknown
 * fields kept from an earlier read. Each Read loops over field headers until the reader reports
 * zero, creates the target object on the first field and registers it with the reader. Field
 * numbers it does not recognize go into the object's extension data, so they survive a round trip.
 * The friend_info writer reuses the friend_chat_push writer for each chat entry, and the responses
 * hand their error_code and battle members to the matching overloads.
 */
using System;

public sealed partial class gen_serializer_proj : global::ProtoBuf.Meta.TypeModel {
	private static void Write(slg_message.enter_battle_response obj, global::ProtoBuf.ProtoWriter writer) {
		// The check is for the exact type, so an instance of a subclass is rejected rather than
		// written without its extra members. obj must be non-null, because GetType is called on it
		// before anything else.
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.enter_battle_response))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.enter_battle_response), obj.GetType()); }
		// A null err_code omits field 1 entirely, and on reading err_code then keeps whatever the
		// constructor gave it.
		if (obj.err_code != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			// The token from StartSubItem must go back to EndSubItem in the same nesting order,
			// because the writer uses it to close the length prefix of the nested message. Field 1
			// with WireType.String produces the tag byte (1<<3)|2 = 10.
			global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoWriter.StartSubItem(obj.err_code, writer);
			Write(obj.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_err_code, writer);
		}
		// battle_data is field 2, so its tag byte is (2<<3)|2 = 18, followed by the nested
		// message's length and bytes.
		if (obj.battle_data != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token_battle_data = global::ProtoBuf.ProtoWriter.StartSubItem(obj.battle_data, writer);
			Write(obj.battle_data, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_battle_data, writer);
		}
		// Unknown fields captured by the default branch of Read are written back after the known
		// ones, so a message read and rewritten keeps fields this code does not model.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// obj is either null, in which case a new instance is built, or an existing instance whose
	/// fields are overwritten or merged by what the stream contains.
	/// </summary>
	private static slg_message.enter_battle_response Read(slg_message.enter_battle_response obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					// The instance is created only when the first field arrives. NoteObject
					// registers it with the reader right away, before any nested read runs.
					if(obj == null) {
						obj = new slg_message.enter_battle_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// The current err_code is passed in, so a second field 1 in the same stream
					// merges into the existing object instead of replacing it. On the first
					// occurrence tmp is null and the nested Read supplies the object.
					common.error_code tmp_err_code = obj.err_code;
					global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code newRef_err_code = Read(tmp_err_code, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token_err_code, reader);
					common.error_code local_err_code = newRef_err_code;
					// The result is assigned only when it is non-null, so an existing value is
					// never cleared by this branch.
					if(local_err_code != null) {
						obj.err_code = local_err_code;
					}
					break;
				case 2:
					if(obj == null) {
						obj = new slg_message.enter_battle_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// battle_data follows the same merge rule as err_code: a repeated field 2
					// updates the instance already held.
					common.battle tmp_battle_data = obj.battle_data;
					global::ProtoBuf.SubItemToken token_battle_data = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					common.battle newRef_battle_data = Read(tmp_battle_data, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token_battle_data, reader);
					common.battle local_battle_data = newRef_battle_data;
					if(local_battle_data != null) {
						obj.battle_data = local_battle_data;
					}
					break;
				// Any other field number, for example 7, is stored raw on the object so that Write
				// can emit it again later.
				default:
					if(obj == null) {
						obj = new slg_message.enter_battle_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		// A message with no fields at all, including zero-length input, still yields a new object,
		// so the result is never null.
		if (obj == null) { obj = new slg_message.enter_battle_response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// All three fields are written even when they are zero. For example, source_id 0 costs two
	/// bytes: tag byte 8, then value byte 0.
	/// </summary>
	private static void Write(slg_message.equip_request obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.equip_request))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.equip_request), obj.GetType()); }
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.source_id, writer);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.target_id, writer);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		// equip_id is an Int32. A negative value is encoded as a sign-extended varint, which takes
		// ten bytes on the wire.
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.equip_id, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static slg_message.equip_request Read(slg_message.equip_request obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.equip_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// If field 1 appears twice, the second ReadInt64 overwrites the first, so the
					// last value wins.
					obj.source_id = reader.ReadInt64();
					break;
				case 2:
					if(obj == null) {
						obj = new slg_message.equip_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.target_id = reader.ReadInt64();
					break;
				case 3:
					if(obj == null) {
						obj = new slg_message.equip_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.equip_id = reader.ReadInt32();
					break;
				default:
					if(obj == null) {
						obj = new slg_message.equip_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.equip_request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Only err_code is modelled. A response with a null err_code serializes to nothing beyond its
	/// extension data.
	/// </summary>
	private static void Write(slg_message.equip_response obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.equip_response))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.equip_response), obj.GetType()); }
		if (obj.err_code != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoWriter.StartSubItem(obj.err_code, writer);
			Write(obj.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_err_code, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Same lazy-create, merge and extension pattern as the other responses, with field 1 as the
	/// only known field.
	/// </summary>
	private static slg_message.equip_response Read(slg_message.equip_response obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.equip_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					common.error_code tmp_err_code = obj.err_code;
					global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code newRef_err_code = Read(tmp_err_code, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token_err_code, reader);
					common.error_code local_err_code = newRef_err_code;
					if(local_err_code != null) {
						obj.err_code = local_err_code;
					}
					break;
				default:
					if(obj == null) {
						obj = new slg_message.equip_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.equip_response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Only field 3 is known. Incoming fields 1 and 2 fall to the default branch of Read and are
	/// kept as extension data.
	/// </summary>
	private static void Write(slg_message.forge_opt_request obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.forge_opt_request))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.forge_opt_request), obj.GetType()); }
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		// forge_id is written unconditionally, so a value of 0 still produces tag byte 24 and
		// value byte 0.
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.forge_id, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static slg_message.forge_opt_request Read(slg_message.forge_opt_request obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				// The reader switch lists only case 3, matching the single field that Write emits.
				case 3:
					if(obj == null) {
						obj = new slg_message.forge_opt_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.forge_id = reader.ReadInt32();
					break;
				default:
					if(obj == null) {
						obj = new slg_message.forge_opt_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.forge_opt_request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	private static void Write(slg_message.forge_opt_response obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.forge_opt_response))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.forge_opt_response), obj.GetType()); }
		if (obj.err_code != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoWriter.StartSubItem(obj.err_code, writer);
			Write(obj.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_err_code, writer);
		}
		// coin is skipped when it is 0, unlike the integers of equip_request. A zero coin
		// therefore reads back as whatever the constructor sets.
		if (obj.coin != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.coin, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static slg_message.forge_opt_response Read(slg_message.forge_opt_response obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.forge_opt_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					common.error_code tmp_err_code = obj.err_code;
					global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code newRef_err_code = Read(tmp_err_code, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token_err_code, reader);
					common.error_code local_err_code = newRef_err_code;
					if(local_err_code != null) {
						obj.err_code = local_err_code;
					}
					break;
				case 2:
					if(obj == null) {
						obj = new slg_message.forge_opt_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// A repeated field 2 overwrites coin, so the last value in the stream wins.
					obj.coin = reader.ReadInt32();
					break;
				default:
					if(obj == null) {
						obj = new slg_message.forge_opt_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.forge_opt_response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// player_id is always written, so even an id of 0 is present on the wire.
	/// </summary>
	private static void Write(slg_message.friend_challenge_request obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.friend_challenge_request))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.friend_challenge_request), obj.GetType()); }
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.player_id, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static slg_message.friend_challenge_request Read(slg_message.friend_challenge_request obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.friend_challenge_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Last value wins if field 1 repeats.
					obj.player_id = reader.ReadInt64();
					break;
				default:
					if(obj == null) {
						obj = new slg_message.friend_challenge_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.friend_challenge_request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Only err_code is modelled, serialized as a length-delimited sub-item under field 1.
	/// </summary>
	private static void Write(slg_message.friend_challenge_response obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.friend_challenge_response))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.friend_challenge_response), obj.GetType()); }
		if (obj.err_code != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoWriter.StartSubItem(obj.err_code, writer);
			Write(obj.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_err_code, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the other response readers: field 1 merges into the existing err_code, and
	/// everything else is kept as extension data.
	/// </summary>
	private static slg_message.friend_challenge_response Read(slg_message.friend_challenge_response obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.friend_challenge_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					common.error_code tmp_err_code = obj.err_code;
					global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code newRef_err_code = Read(tmp_err_code, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token_err_code, reader);
					common.error_code local_err_code = newRef_err_code;
					if(local_err_code != null) {
						obj.err_code = local_err_code;
					}
					break;
				default:
					if(obj == null) {
						obj = new slg_message.friend_challenge_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.friend_challenge_response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// player_id and time are always written, while the two text fields are written only when they
	/// hold characters.
	/// </summary>
	private static void Write(slg_message.friend_chat_push obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.friend_chat_push))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.friend_chat_push), obj.GetType()); }
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.player_id, writer);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.time, writer);
		// A null and an empty msg are both omitted, so writing "" and reading back leaves msg at
		// its initial value rather than "".
		string tmp_msg = obj.msg;
		if (tmp_msg != null) {
			if (tmp_msg != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp_msg, writer);
			}
		}
		// voice uses the same null-or-empty rule as msg, under field 4.
		string tmp_voice = obj.voice;
		if (tmp_voice != null) {
			if (tmp_voice != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp_voice, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static slg_message.friend_chat_push Read(slg_message.friend_chat_push obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.friend_chat_push();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Assigned directly from the varint, with the last occurrence winning.
					obj.player_id = reader.ReadInt64();
					break;
				case 2:
					if(obj == null) {
						obj = new slg_message.friend_chat_push();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.time = reader.ReadInt64();
					break;
				case 3:
					if(obj == null) {
						obj = new slg_message.friend_chat_push();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// The result of ReadString is assigned only when it is non-null, so a present
					// field always replaces the previous msg.
					string newRef_msg = reader.ReadString();
					string local_msg = newRef_msg;
					if(local_msg != null) {
						obj.msg = local_msg;
					}
					break;
				case 4:
					if(obj == null) {
						obj = new slg_message.friend_chat_push();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Same rule for voice: a non-null result replaces the stored value.
					string newRef_voice = reader.ReadString();
					string local_voice = newRef_voice;
					if(local_voice != null) {
						obj.voice = local_voice;
					}
					break;
				default:
					if(obj == null) {
						obj = new slg_message.friend_chat_push();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.friend_chat_push(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// The numbering differs from friend_chat_push: msg is field 2 here and time is field 2 there.
	/// Bytes written for one of the two types cannot be read correctly as the other.
	/// </summary>
	private static void Write(slg_message.friend_chat_request obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.friend_chat_request))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.friend_chat_request), obj.GetType()); }
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.player_id, writer);
		// An empty or null msg is dropped, like in friend_chat_push.
		string tmp_msg = obj.msg;
		if (tmp_msg != null) {
			if (tmp_msg != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp_msg, writer);
			}
		}
		// voice follows the same null-or-empty skip, under field 3.
		string tmp_voice = obj.voice;
		if (tmp_voice != null) {
			if (tmp_voice != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp_voice, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static slg_message.friend_chat_request Read(slg_message.friend_chat_request obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.friend_chat_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.player_id = reader.ReadInt64();
					break;
				case 2:
					if(obj == null) {
						obj = new slg_message.friend_chat_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Field 2 is read as a string here, matching the String wire type used by
					// Write.
					string newRef_msg = reader.ReadString();
					string local_msg = newRef_msg;
					if(local_msg != null) {
						obj.msg = local_msg;
					}
					break;
				case 3:
					if(obj == null) {
						obj = new slg_message.friend_chat_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string newRef_voice = reader.ReadString();
					string local_voice = newRef_voice;
					if(local_voice != null) {
						obj.voice = local_voice;
					}
					break;
				default:
					if(obj == null) {
						obj = new slg_message.friend_chat_request();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.friend_chat_request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// Same single-field response layout as equip_response and friend_chat_response.
	/// </summary>
	private static void Write(slg_message.friend_chat_response obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.friend_chat_response))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.friend_chat_response), obj.GetType()); }
		if (obj.err_code != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoWriter.StartSubItem(obj.err_code, writer);
			Write(obj.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_err_code, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// The err_code read merges into any existing value and never clears it.
	/// </summary>
	private static slg_message.friend_chat_response Read(slg_message.friend_chat_response obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					if(obj == null) {
						obj = new slg_message.friend_chat_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					common.error_code tmp_err_code = obj.err_code;
					global::ProtoBuf.SubItemToken token_err_code = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					common.error_code newRef_err_code = Read(tmp_err_code, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token_err_code, reader);
					common.error_code local_err_code = newRef_err_code;
					if(local_err_code != null) {
						obj.err_code = local_err_code;
					}
					break;
				default:
					if(obj == null) {
						obj = new slg_message.friend_chat_response();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) { obj = new slg_message.friend_chat_response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
	/// <summary>
	/// No matching Read for friend_info appears alongside it in this class. Writing puts scalar
	/// fields out unconditionally and skips optional ones by their own rules.
	/// </summary>
	private static void Write(slg_message.friend_info obj, global::ProtoBuf.ProtoWriter writer) {
		if (object.ReferenceEquals(obj.GetType(), typeof(slg_message.friend_info))){}
		else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.friend_info), obj.GetType()); }
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.player_id, writer);
		// show_id is skipped only when null. An empty string is still written, as tag byte 18
		// followed by a zero length.
		if (obj.show_id != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.show_id, writer);
		}
		// request_time and create_time are always written, even when 0.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.request_time, writer);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.create_time, writer);
		// name is skipped only when null, so "" produces tag byte 42 and a zero-length byte.
		if (obj.name != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.name, writer);
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		// avatar is always written as field 6.
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.avatar, writer);
		// A status equal to 1 is omitted, so 1 acts as the implicit value when field 7 is absent.
		// For example, status 3 writes tag byte 56 and then the byte 3.
		if (obj.status != (slg_message.friend_online_status)1) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
	switch (obj.status)
	{
	
		// Each known enum member is written as its integer value.
		case (slg_message.friend_online_status)1:
		global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
		break;
	
		case (slg_message.friend_online_status)2:
		global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
		break;
	
		case (slg_message.friend_online_status)3:
		global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
		break;
	
		default:
		// Any status outside 1 to 3 raises an enum exception through the writer instead of writing
		// an unknown number.
		global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.status);
		break;
	}
		}
		// A null or empty list writes nothing. Otherwise each entry gets its own field-8 header
		// and length prefix, so three chat entries produce three separate sub-items.
		if (obj.msgs != null) {
			foreach(slg_message.friend_chat_push item in obj.msgs) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token_msgs = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				// Each entry is serialized by the friend_chat_push writer, which needs a non-null
				// instance of exactly that type.
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token_msgs, writer);
			}
		}
		// false is omitted. true writes tag byte 72 followed by 1.
		if (obj.unread_msg != default(bool)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(obj.unread_msg, writer);
		}
		// cup is always written, even when it is 0.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.cup, writer);
		// Extension data comes last, after every known field.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}

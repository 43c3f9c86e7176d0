/*
 * Converts a group of battle messages to and from the protobuf wire format through static Write
 * and Read overloads driven by protobuf-net's ProtoWriter and ProtoReader. Each Write emits known
 * fields in ascending number order. Nested messages go into length-delimited sub-items handled by
 * the overload for their type, and any extension data kept from an earlier read is appended last.
 * Each Read loops over field headers until the current message or sub-item ends, creating and
 * registering its instance lazily and keeping unknown fields as extension data. The methods share
 * no state beyond the writer or reader passed down, and they call each other by the static type of
 * their argument, so battle_eff_data and battle_reward_push are reached through the messages that
 * embed them.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class gen_serializer_proj : TypeModel {
	#region Read/Write battle_opt_push
	/// <summary>
	/// Serializes battle_opt_push as field 1 data, field 2 eff_data and field 3 log. A null nested
	/// message, or a null or zero-length log, produces no bytes for that field, so a reader sees
	/// the field as absent.
	/// </summary>
	private static void Write(slg_message.battle_opt_push value, ProtoBuf.ProtoWriter writer) {
		// Compares exact runtime types by reference, so an instance of a subclass throws through
		// ThrowUnexpectedSubtype instead of being written with this layout, which has no place for
		// fields a subclass adds.
		if ((object)value.GetType() != (object)typeof(slg_message.battle_opt_push)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_opt_push), value.GetType());
		slg_message.opt_data tmp;
		tmp = value.data;
		if (tmp != null) {
			// WireType.String is protobuf's length-delimited type. The nested message's length
			// must come before its bytes, so StartSubItem and EndSubItem bracket the recursive
			// Write, and the returned token has to be handed back to EndSubItem in the same
			// nesting order.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
			    Write(tmp, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		slg_message.battle_eff_data tmp1;
		tmp1 = value.eff_data;
		if (tmp1 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
			    Write(tmp1, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		string tmp2;
		tmp2 = value.log;
		if (tmp2 != null) { if (tmp2 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
		} }
		// Re-emits unknown fields that a previous Read stored on this object through
		// AppendExtensionData, so a message passed through unchanged keeps fields this layout does
		// not know; it runs after every known field.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Deserializes into instance, or into a new object when instance is null. The loop ends when
	/// ReadFieldHeader returns 0, which happens at the end of the input or at the end of the
	/// sub-item opened by the caller's StartSubItem.
	/// </summary>
	private static slg_message.battle_opt_push Read(slg_message.battle_opt_push instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1: {
					// The object is created only when the first field arrives and is registered
					// with NoteObject so the reader can track it. Every case repeats this guard
					// because any field number may come first, and the (object) cast keeps the
					// null test a plain reference comparison.
					if ((object)instance == null) { slg_message.battle_opt_push tmp = new slg_message.battle_opt_push(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					slg_message.opt_data tmp1;
					// The current data value is passed to the nested Read as its starting
					// instance, and the result is stored back only when non-null, so a null return
					// never clears a value already present.
					tmp1 = instance.data;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; slg_message.opt_data item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					slg_message.opt_data tmp2;
					tmp2 = item; if (tmp2 != null) instance.data = tmp2;
					break;
				}
				case 2: {
					if ((object)instance == null) { slg_message.battle_opt_push tmp = new slg_message.battle_opt_push(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					slg_message.battle_eff_data tmp1;
					tmp1 = instance.eff_data;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; slg_message.battle_eff_data item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					slg_message.battle_eff_data tmp2;
					tmp2 = item; if (tmp2 != null) instance.eff_data = tmp2;
					break;
				}
				case 3: {
					if ((object)instance == null) { slg_message.battle_opt_push tmp = new slg_message.battle_opt_push(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					string tmp1;
					tmp1 = reader.ReadString();
					// Only a non-null string is assigned, so log is never overwritten with null;
					// when field 3 repeats, the last occurrence wins.
					if (tmp1 != null) instance.log = tmp1;
					break;
				}
				default: {
					if ((object)instance == null) { slg_message.battle_opt_push tmp = new slg_message.battle_opt_push(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					// Unknown field numbers are not dropped. AppendExtensionData keeps their raw
					// bytes on the instance, and the matching Write later re-emits them.
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		// Reached when the input held no fields at all, for example a zero-length sub-item;
		// creating the object here means this Read never returns null.
		if ((object)instance == null) { slg_message.battle_opt_push tmp = new slg_message.battle_opt_push(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion

	#region Read battle_eff_data
	/// <summary>
	/// Fills battle_eff_data from two repeated lists of opt_effected, three nested messages plus
	/// revived, and the int remainsteps. Its reward, mvp, adEffs and revived cases follow the same
	/// nested pattern as elsewhere: the current value seeds the nested Read, and a null result
	/// leaves the field unchanged.
	/// </summary>
	private static slg_message.battle_eff_data Read(slg_message.battle_eff_data instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					System.Collections.Generic.List<common.opt_effected> tmp1;
					// The list comes from the instance when one is present, and a new one is made
					// otherwise.
					tmp1 = instance.effs_after_opt;
					if (tmp1 == null) tmp1 = new System.Collections.Generic.List<common.opt_effected>();
					// Repeated entries arrive as separate records with the same field number, and
					// num holds that number so the do-while can consume a whole run in one visit.
					// Example: three consecutive field 1 records are read here in a row;
					// TryReadFieldHeader(1) returns false at the next different field and leaves
					// its header for the outer ReadFieldHeader.
					int num = reader.FieldNumber;
					do {
						// Each entry is its own length-delimited sub-item, so StartSubItem and
						// EndSubItem pair up once per element, not once per run.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes every entry a fresh opt_effected object instead of
						// reusing one.
						tmp1.Add(Read((common.opt_effected)null, reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while (reader.TryReadFieldHeader(num));
					break;
				}
				case 2: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					System.Collections.Generic.List<common.opt_effected> tmp1;
					tmp1 = instance.effs;
					if (tmp1 == null) tmp1 = new System.Collections.Generic.List<common.opt_effected>();
					// Same run-reading as field 1, applied to effs.
					int num = reader.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						tmp1.Add(Read((common.opt_effected)null, reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while (reader.TryReadFieldHeader(num));
					break;
				}
				case 3: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					slg_message.battle_reward_push tmp1;
					tmp1 = instance.reward;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; slg_message.battle_reward_push item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					slg_message.battle_reward_push tmp2;
					tmp2 = item; if (tmp2 != null) instance.reward = tmp2;
					break;
				}
				case 4: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					int tmp1;
					// remainsteps is a plain varint. If the field appears more than once, the last
					// value read wins, and an absent field leaves the instance's value untouched.
					tmp1 = reader.ReadInt32();
					instance.remainsteps = tmp1;
					break;
				}
				case 5: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					common.mvp_data tmp1;
					tmp1 = instance.mvp;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; common.mvp_data item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					common.mvp_data tmp2;
					tmp2 = item; if (tmp2 != null) instance.mvp = tmp2;
					break;
				}
				case 6: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					common.adBattleOpt tmp1;
					tmp1 = instance.adEffs;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; common.adBattleOpt item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					common.adBattleOpt tmp2;
					tmp2 = item; if (tmp2 != null) instance.adEffs = tmp2;
					break;
				}
				case 7: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					common.battle_hero tmp1;
					tmp1 = instance.revived;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; common.battle_hero item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					common.battle_hero tmp2;
					tmp2 = item; if (tmp2 != null) instance.revived = tmp2;
					break;
				}
				default: {
					if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if ((object)instance == null) { slg_message.battle_eff_data tmp = new slg_message.battle_eff_data(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion

	#region Read/Write battle_opt_response
	/// <summary>
	/// Uses the same layout as battle_opt_push except that field 1 holds an error_code instead of
	/// opt_data. eff_data and log keep numbers 2 and 3, so both messages decode eff_data through
	/// the same battle_eff_data Read.
	/// </summary>
	private static void Write(slg_message.battle_opt_response value, ProtoBuf.ProtoWriter writer) {
		if ((object)value.GetType() != (object)typeof(slg_message.battle_opt_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_opt_response), value.GetType());
		common.error_code tmp;
		tmp = value.err_code;
		if (tmp != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
			    Write(tmp, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		slg_message.battle_eff_data tmp1;
		tmp1 = value.eff_data;
		if (tmp1 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
			    Write(tmp1, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		string tmp2;
		tmp2 = value.log;
		if (tmp2 != null) { if (tmp2 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
		} }
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Mirrors the battle_opt_push reader. Field 1 goes to the error_code overload and field 2 to
	/// the battle_eff_data Read, each seeded with the current value.
	/// </summary>
	private static slg_message.battle_opt_response Read(slg_message.battle_opt_response instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1: {
					if ((object)instance == null) { slg_message.battle_opt_response tmp = new slg_message.battle_opt_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					common.error_code tmp1;
					tmp1 = instance.err_code;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; common.error_code item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					common.error_code tmp2;
					tmp2 = item; if (tmp2 != null) instance.err_code = tmp2;
					break;
				}
				case 2: {
					if ((object)instance == null) { slg_message.battle_opt_response tmp = new slg_message.battle_opt_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					slg_message.battle_eff_data tmp1;
					tmp1 = instance.eff_data;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; slg_message.battle_eff_data item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					slg_message.battle_eff_data tmp2;
					tmp2 = item; if (tmp2 != null) instance.eff_data = tmp2;
					break;
				}
				case 3: {
					if ((object)instance == null) { slg_message.battle_opt_response tmp = new slg_message.battle_opt_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					string tmp1;
					tmp1 = reader.ReadString();
					if (tmp1 != null) instance.log = tmp1;
					break;
				}
				default: {
					if ((object)instance == null) { slg_message.battle_opt_response tmp = new slg_message.battle_opt_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if ((object)instance == null) { slg_message.battle_opt_response tmp = new slg_message.battle_opt_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion

	#region Read/Write battle_opt_request
	/// <summary>
	/// battle_id is written with no zero check, so field 1 is always present, even as 0; only data
	/// is optional.
	/// </summary>
	private static void Write(slg_message.battle_opt_request value, ProtoBuf.ProtoWriter writer) {
		if ((object)value.GetType() != (object)typeof(slg_message.battle_opt_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_opt_request), value.GetType());
		long tmp;
		tmp = value.battle_id;
		
			// Variant is protobuf's varint wire type. A negative id passed to WriteInt64 takes ten
			// bytes, while small positive ids take one or two.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
		
		slg_message.opt_data tmp1;
		tmp1 = value.data;
		if (tmp1 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
			    Write(tmp1, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static slg_message.battle_opt_request Read(slg_message.battle_opt_request instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1: {
					if ((object)instance == null) { slg_message.battle_opt_request tmp = new slg_message.battle_opt_request(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					long tmp1;
					// Each occurrence of field 1 overwrites battle_id, and an input without it
					// leaves whatever value the instance already holds.
					tmp1 = reader.ReadInt64();
					instance.battle_id = tmp1;
					break;
				}
				case 2: {
					if ((object)instance == null) { slg_message.battle_opt_request tmp = new slg_message.battle_opt_request(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					slg_message.opt_data tmp1;
					tmp1 = instance.data;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; slg_message.opt_data item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					slg_message.opt_data tmp2;
					tmp2 = item; if (tmp2 != null) instance.data = tmp2;
					break;
				}
				default: {
					if ((object)instance == null) { slg_message.battle_opt_request tmp = new slg_message.battle_opt_request(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if ((object)instance == null) { slg_message.battle_opt_request tmp = new slg_message.battle_opt_request(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion

	#region Read/Write battle_ready_notify
	/// <summary>
	/// Writes only battle_id, always as field 1, followed by any preserved extension data.
	/// </summary>
	private static void Write(slg_message.battle_ready_notify value, ProtoBuf.ProtoWriter writer) {
		if ((object)value.GetType() != (object)typeof(slg_message.battle_ready_notify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_ready_notify), value.GetType());
		long tmp;
		tmp = value.battle_id;
		
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
		
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Reads field 1 into battle_id and keeps every other field as extension data.
	/// </summary>
	private static slg_message.battle_ready_notify Read(slg_message.battle_ready_notify instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1: {
					if ((object)instance == null) { slg_message.battle_ready_notify tmp = new slg_message.battle_ready_notify(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					long tmp1;
					tmp1 = reader.ReadInt64();
					instance.battle_id = tmp1;
					break;
				}
				default: {
					if ((object)instance == null) { slg_message.battle_ready_notify tmp = new slg_message.battle_ready_notify(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if ((object)instance == null) { slg_message.battle_ready_notify tmp = new slg_message.battle_ready_notify(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion

	#region Read/Write battle_reconnection_request
	/// <summary>
	/// Same single-field shape as battle_ready_notify: battle_id is always written as field 1.
	/// </summary>
	private static void Write(slg_message.battle_reconnection_request value, ProtoBuf.ProtoWriter writer) {
		if ((object)value.GetType() != (object)typeof(slg_message.battle_reconnection_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_reconnection_request), value.GetType());
		long tmp;
		tmp = value.battle_id;
		
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
		
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Reads battle_id from field 1 and keeps other fields as extension data; empty input still
	/// yields a new instance.
	/// </summary>
	private static slg_message.battle_reconnection_request Read(slg_message.battle_reconnection_request instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1: {
					if ((object)instance == null) { slg_message.battle_reconnection_request tmp = new slg_message.battle_reconnection_request(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					long tmp1;
					tmp1 = reader.ReadInt64();
					instance.battle_id = tmp1;
					break;
				}
				default: {
					if ((object)instance == null) { slg_message.battle_reconnection_request tmp = new slg_message.battle_reconnection_request(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if ((object)instance == null) { slg_message.battle_reconnection_request tmp = new slg_message.battle_reconnection_request(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion

	#region Read/Write battle_reconnection_response
	/// <summary>
	/// Writes eight fields. current_energy, cur_camp, cur_turn and game_mode are always emitted,
	/// leftTime only when non-zero, and reward, log and mvp only when set.
	/// </summary>
	private static void Write(slg_message.battle_reconnection_response value, ProtoBuf.ProtoWriter writer) {
		if ((object)value.GetType() != (object)typeof(slg_message.battle_reconnection_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_reconnection_response), value.GetType());
		int tmp;
		tmp = value.current_energy;
		
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
		
		common.Camp tmp1;
		tmp1 = value.cur_camp;
		
			// The field 2 header is written before the enum value is checked, so an unrecognized
			// Camp reaches ThrowEnumException after that header is already on the writer.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		
		// Each Camp member is sent as a fixed number: NONE as 0, RED as 1, BLUE as 2. A value cast
		// from any other integer falls to the default branch and throws instead of being written.
		switch (tmp1) {
			case common.Camp.NONE: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
			case common.Camp.RED: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
			case common.Camp.BLUE: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp1); break;
		}
		int tmp2;
		tmp2 = value.cur_turn;
		
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
		
		slg_message.battle_reward_push tmp3;
		tmp3 = value.reward;
		if (tmp3 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp3, writer);
			    // reward is written through the battle_reward_push overload at the end of this
			    // section, inside its own sub-item.
			    Write(tmp3, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		int tmp4;
		tmp4 = value.leftTime;
		// A leftTime of 0 is left off the wire. After a round trip the reader sees no field 5 and
		// keeps the instance's prior leftTime.
		if (tmp4 != default(int)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
		}
		common.Game_Mode tmp5;
		tmp5 = value.game_mode;
		
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		
		// Game_Mode members are sent as 0 through 6 in the order listed, for example
		// GAME_MODEL_ARENA as 5, and each case matches a member exactly as it is spelled.
		switch (tmp5) {
			case common.Game_Mode.GAME_MODE_NONE: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
			case common.Game_Mode.GAME_MODEL_AI_SIMPLE: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
			case common.Game_Mode.GAME_MODEL_RELAXED: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
			case common.Game_Mode.GAME_MODEL_LADDER: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
			case common.Game_Mode.GAME_MODEL_FRIEND: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
			case common.Game_Mode.GAME_MODEL_ARENA: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
			case common.Game_Mode.GAMe_MODEL_AI_DIFFCULT: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp5); break;
		}
		string tmp6;
		tmp6 = value.log;
		if (tmp6 != null) { if (tmp6 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmp6, writer);
		} }
		common.mvp_data tmp7;
		tmp7 = value.mvp;
		if (tmp7 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp7, writer);
			    Write(tmp7, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Decodes the eight fields written above. Enum fields are checked against their declared
	/// members, and the nested reward and mvp fields are seeded with their current values.
	/// </summary>
	private static slg_message.battle_reconnection_response Read(slg_message.battle_reconnection_response instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					int tmp1;
					tmp1 = reader.ReadInt32();
					instance.current_energy = tmp1;
					break;
				}
				case 2: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					int tmp1;
					// tmp2 starts at the enum default only to satisfy definite assignment. An
					// unrecognized number throws in the default branch, so that default is never
					// stored from a bad input.
					common.Camp tmp2 = default(common.Camp);
					tmp1 = reader.ReadInt32();
					// The integer is accepted only when it equals the integer value of one of the
					// three Camp members; any other number throws instead of producing an
					// undefined enum value.
					switch (tmp1) {
						case (int)common.Camp.NONE: tmp2 = common.Camp.NONE; break;
						case (int)common.Camp.RED: tmp2 = common.Camp.RED; break;
						case (int)common.Camp.BLUE: tmp2 = common.Camp.BLUE; break;
						default: reader.ThrowEnumException(typeof(common.Camp), tmp1); break;
					}
					instance.cur_camp = tmp2;
					break;
				}
				case 3: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					int tmp1;
					tmp1 = reader.ReadInt32();
					instance.cur_turn = tmp1;
					break;
				}
				case 4: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					slg_message.battle_reward_push tmp1;
					tmp1 = instance.reward;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; slg_message.battle_reward_push item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					slg_message.battle_reward_push tmp2;
					tmp2 = item; if (tmp2 != null) instance.reward = tmp2;
					break;
				}
				case 5: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					int tmp1;
					tmp1 = reader.ReadInt32();
					instance.leftTime = tmp1;
					break;
				}
				case 6: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					int tmp1;
					common.Game_Mode tmp2 = default(common.Game_Mode);
					tmp1 = reader.ReadInt32();
					// Applies the same check to Game_Mode. Only the integer values of its seven
					// members are accepted, and each is mapped back to its member.
					switch (tmp1) {
						case (int)common.Game_Mode.GAME_MODE_NONE: tmp2 = common.Game_Mode.GAME_MODE_NONE; break;
						case (int)common.Game_Mode.GAME_MODEL_AI_SIMPLE: tmp2 = common.Game_Mode.GAME_MODEL_AI_SIMPLE; break;
						case (int)common.Game_Mode.GAME_MODEL_RELAXED: tmp2 = common.Game_Mode.GAME_MODEL_RELAXED; break;
						case (int)common.Game_Mode.GAME_MODEL_LADDER: tmp2 = common.Game_Mode.GAME_MODEL_LADDER; break;
						case (int)common.Game_Mode.GAME_MODEL_FRIEND: tmp2 = common.Game_Mode.GAME_MODEL_FRIEND; break;
						case (int)common.Game_Mode.GAME_MODEL_ARENA: tmp2 = common.Game_Mode.GAME_MODEL_ARENA; break;
						case (int)common.Game_Mode.GAMe_MODEL_AI_DIFFCULT: tmp2 = common.Game_Mode.GAMe_MODEL_AI_DIFFCULT; break;
						default: reader.ThrowEnumException(typeof(common.Game_Mode), tmp1); break;
					}
					instance.game_mode = tmp2;
					break;
				}
				case 7: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					string tmp1;
					tmp1 = reader.ReadString();
					if (tmp1 != null) instance.log = tmp1;
					break;
				}
				case 8: {
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					common.mvp_data tmp1;
					tmp1 = instance.mvp;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					       ; common.mvp_data item = Read(tmp1, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					common.mvp_data tmp2;
					tmp2 = item; if (tmp2 != null) instance.mvp = tmp2;
					break;
				}
				default: {
					// As elsewhere, fields this layout does not know are kept on the instance and
					// not discarded.
					if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if ((object)instance == null) { slg_message.battle_reconnection_response tmp = new slg_message.battle_reconnection_response(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion

	#region Write battle_reward_push
	/// <summary>
	/// winner and last_time are always written. win_add, lose_deduct, win_gold and lose_gold are
	/// written only when non-zero, finish_first_win only when true, and unlock and reward only when
	/// non-null.
	/// </summary>
	private static void Write(slg_message.battle_reward_push value, ProtoBuf.ProtoWriter writer) {
		if ((object)value.GetType() != (object)typeof(slg_message.battle_reward_push)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_reward_push), value.GetType());
		long tmp;
		tmp = value.winner;
		
			// winner is a long sent as a varint under field 1 with no default check, so a 0 winner
			// is still emitted.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
		
		int tmp1;
		tmp1 = value.last_time;
		
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
		
		int tmp2;
		tmp2 = value.win_add;
		// A zero win_add is omitted, so a decoder sees it as absent rather than as an explicit 0.
		if (tmp2 != default(int)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
		}
		int tmp3;
		tmp3 = value.lose_deduct;
		if (tmp3 != default(int)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer);
		}
		bool tmp4;
		tmp4 = value.finish_first_win;
		// A false flag produces no field 5, so on the wire an explicit false cannot be told apart
		// from an absent field.
		if (tmp4 != default(bool)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(tmp4, writer);
		}
		common.unlock_info tmp5;
		tmp5 = value.unlock;
		if (tmp5 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp5, writer);
			    Write(tmp5, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		int tmp6;
		tmp6 = value.win_gold;
		if (tmp6 != default(int)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp6, writer);
		}
		int tmp7;
		tmp7 = value.lose_gold;
		if (tmp7 != default(int)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp7, writer);
		}
		// The reward written here is a chest_reward under field 9. It differs from the
		// battle_reward_push held in the reward fields of other messages in this section.
		common.chest_reward tmp8;
		tmp8 = value.reward;
		if (tmp8 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp8, writer);
			    Write(tmp8, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Closes the message with any preserved unknown fields, as every Write here does.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	#endregion
}

/*
 * Pregenerated protobuf-net serialization routines for a group of slg_message types, written as
 * static Read/Write overloads on a TypeModel subclass. Each Write first rejects subclasses, then
 * emits every field with its field number and wire type, brackets nested messages with
 * StartSubItem/EndSubItem, and finishes by appending any stored extension data. Each Read loops
 * over field headers until the reader reports none left, creating the target object the first time
 * it is needed and registering it with NoteObject. Unknown field numbers are kept as extension
 * data so a later Write can re-emit them. Nested types are handled by calling the matching
 * Read/Write overload, and GetKeyImpl maps a type to its key in knownTypes.
 */
using slg_message;
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Reflection;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
/// <summary>Holds the stub methods for pregenerated serializers</summary>
public sealed partial class gen_serializer_proj : TypeModel {
	/// <summary>
	/// Decodes field 1 as uid (int64) and field 2 as add_progress (int32), and keeps any other
	/// field as extension data; a non-null message passed in is updated in place rather than
	/// replaced.
	/// </summary>
	private static slg_message.task_update_push Read(slg_message.task_update_push message, ProtoBuf.ProtoReader reader) {
		int field;
		// The nested checks run inverted: a field that is neither 1 nor 2 goes to
		// AppendExtensionData, 2 sets add_progress, and anything else (1) sets uid. For example,
		// headers 1, 7, 2 give uid, one extension entry, then add_progress, and the loop ends when
		// ReadFieldHeader returns 0. If a field repeats, the last value read wins.
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 1) { if (field != 2) { if (message == null) { task_update_push created = new slg_message.task_update_push(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { task_update_push created = new slg_message.task_update_push(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } int progress = reader.ReadInt32(); message.add_progress = progress; continue; } if (message == null) { task_update_push created = new slg_message.task_update_push(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } long uid = reader.ReadInt64(); message.uid = uid; } 
		
		
		// Even input with no fields yields a new empty instance, so callers never get null back
		// from this method.
		if (message == null) { slg_message.task_update_push created = new slg_message.task_update_push(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// Writes hero_uid as field 2 with varint encoding; there is no default-value check, so zero is
	/// still written.
	/// </summary>
	private static void Write(slg_message.unequip_request message, ProtoBuf.ProtoWriter writer) {
		// The check is an exact type comparison, so a derived type throws instead of being written
		// with only the fields this method knows about.
		if ((object)message.GetType() != typeof(unequip_request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.unequip_request), message.GetType());

		long heroUid = message.hero_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(heroUid, writer);
		// Re-emits the unknown fields that Read stored through AppendExtensionData, so a decode
		// followed by an encode keeps them.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer); }

	/// <summary>
	/// Only field 2 is recognised here, matching the number Write uses; a field 1 would be kept as
	/// extension data, not read as hero_uid.
	/// </summary>
	private static slg_message.unequip_request Read(slg_message.unequip_request message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 2) { if (message == null) { unequip_request created = new slg_message.unequip_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { unequip_request created = new slg_message.unequip_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } long heroUid = reader.ReadInt64(); message.hero_uid = heroUid; } 
		
		
		
		if (message == null) { slg_message.unequip_request created = new slg_message.unequip_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// err_code is optional: when it is null, no header or bytes are written for field 1.
	/// </summary>
	private static void Write(slg_message.unequip_response message, ProtoBuf.ProtoWriter writer) {
		if ((object)message.GetType() != typeof(unequip_response)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.unequip_response), message.GetType());

		if (message.err_code != null) { 
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			// The token returned by StartSubItem must be handed to EndSubItem after the nested
			// Write, so that the length prefix covers exactly the bytes of the error_code.
			SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message.err_code, writer);
			Write(message.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer); }

	private static slg_message.unequip_response Read(slg_message.unequip_response message, ProtoBuf.ProtoReader reader) {
		int field;
		// The current err_code is passed into the nested Read, so a second field 1 merges into the
		// object from the first instead of replacing it. The result is assigned only when it is
		// non-null.
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 1) { if (message == null) { unequip_response created = new slg_message.unequip_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { unequip_response created = new slg_message.unequip_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } common.error_code existing = message.err_code; SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); common.error_code readValue = Read(existing, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); common.error_code errorCode = readValue; if (errorCode != null) { message.err_code = errorCode; }  } 
		
		
		
		if (message == null) { slg_message.unequip_response created = new slg_message.unequip_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// medal is written as field 1 with varint encoding; under standard protobuf varint rules a
	/// negative int32 takes ten bytes on the wire.
	/// </summary>
	private static void Write(slg_message.update_avatar_request message, ProtoBuf.ProtoWriter writer) {
		if ((object)message.GetType() != typeof(update_avatar_request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.update_avatar_request), message.GetType());

		int medal = message.medal;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(medal, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer); }

	/// <summary>
	/// Mirrors Write: field 1 becomes medal, every other field number goes to extension data.
	/// </summary>
	private static slg_message.update_avatar_request Read(slg_message.update_avatar_request message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 1) { if (message == null) { update_avatar_request created = new slg_message.update_avatar_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { update_avatar_request created = new slg_message.update_avatar_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } int medal = reader.ReadInt32(); message.medal = medal; } 
		
		
		
		if (message == null) { slg_message.update_avatar_request created = new slg_message.update_avatar_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// Follows the same optional nested err_code pattern as unequip_response, using field 1.
	/// </summary>
	private static void Write(slg_message.update_avatar_response message, ProtoBuf.ProtoWriter writer) {
		if ((object)message.GetType() != typeof(update_avatar_response)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.update_avatar_response), message.GetType());

		if (message.err_code != null) { 
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message.err_code, writer);
			Write(message.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer); }

	/// <summary>
	/// Decoding matches unequip_response: field 1 merges into any existing err_code and other
	/// fields are kept as extensions.
	/// </summary>
	private static slg_message.update_avatar_response Read(slg_message.update_avatar_response message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 1) { if (message == null) { update_avatar_response created = new slg_message.update_avatar_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { update_avatar_response created = new slg_message.update_avatar_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } common.error_code existing = message.err_code; SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); common.error_code readValue = Read(existing, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); common.error_code errorCode = readValue; if (errorCode != null) { message.err_code = errorCode; }  } 
		
		
		
		if (message == null) { slg_message.update_avatar_response created = new slg_message.update_avatar_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// Writes shop_statics as a repeated field 1 that is not packed. Each element gets its own
	/// header and length-delimited body, so both a null list and an empty list produce no bytes for
	/// the field.
	/// </summary>
	private static void Write(slg_message.update_discount_push message, ProtoBuf.ProtoWriter writer) {
		if ((object)message.GetType() != typeof(update_discount_push)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.update_discount_push), message.GetType());

		if (message.shop_statics != null) { 
			List<common.shop_statics_info> statics = message.shop_statics;
			// Elements are written in list order, and that order is how Read sees them.
			foreach (common.shop_statics_info item in statics) { 
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer); }

	private static slg_message.update_discount_push Read(slg_message.update_discount_push message, ProtoBuf.ProtoReader reader) {
		int field;
		// After the first field 1 header, the do/while reads one element per pass and calls
		// TryReadFieldHeader, which takes the next header only when it is the same field number.
		// For example, three consecutive field-1 items are handled in one pass of the outer loop.
		// A different field number is left for the outer loop. Each element is read from null, so
		// elements are fresh objects and are not merged.
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 1) { if (message == null) { update_discount_push created = new slg_message.update_discount_push(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { update_discount_push created = new slg_message.update_discount_push(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } List<common.shop_statics_info> statics = message.shop_statics; if (statics == null) statics = new List<common.shop_statics_info>(); int fieldNumber = reader.FieldNumber; do { List<common.shop_statics_info> list = statics; SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); common.shop_statics_info item = Read((common.shop_statics_info)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); list.Add(item); } while (reader.TryReadFieldHeader(fieldNumber)); } 
		
		
		
		if (message == null) { slg_message.update_discount_push created = new slg_message.update_discount_push(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// Note the field number differs from unequip_request: here hero_uid is field 1, also varint
	/// and always written.
	/// </summary>
	private static void Write(slg_message.upgrade_hero_request message, ProtoBuf.ProtoWriter writer) {
		if ((object)message.GetType() != typeof(upgrade_hero_request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.upgrade_hero_request), message.GetType());

		long heroUid = message.hero_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(heroUid, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer); }

	/// <summary>
	/// Field 1 is decoded as hero_uid; every other field number is kept as extension data.
	/// </summary>
	private static slg_message.upgrade_hero_request Read(slg_message.upgrade_hero_request message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 1) { if (message == null) { upgrade_hero_request created = new slg_message.upgrade_hero_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { upgrade_hero_request created = new slg_message.upgrade_hero_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } long heroUid = reader.ReadInt64(); message.hero_uid = heroUid; } 
		
		
		
		if (message == null) { slg_message.upgrade_hero_request created = new slg_message.upgrade_hero_request(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// Emits err_code as field 1 and then hero as field 2, in ascending field order, and skips each
	/// one when it is null.
	/// </summary>
	private static void Write(slg_message.upgrade_hero_response message, ProtoBuf.ProtoWriter writer) {
		if ((object)message.GetType() != typeof(upgrade_hero_response)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.upgrade_hero_response), message.GetType());

		if (message.err_code != null) { 
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message.err_code, writer);
			Write(message.err_code, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		if (message.hero != null) { 
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message.hero, writer);
			Write(message.hero, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer); }

	private static slg_message.upgrade_hero_response Read(slg_message.upgrade_hero_response message, ProtoBuf.ProtoReader reader) {
		int field;
		// Dispatch order is inverted: an unknown number goes to extensions, 2 merges into the
		// existing hero, and the remaining case (1) merges into the existing err_code. Each nested
		// value is assigned back only when the nested Read returns non-null.
		while ((field = reader.ReadFieldHeader()) > 0) { if (field != 1) { if (field != 2) { if (message == null) { upgrade_hero_response created = new slg_message.upgrade_hero_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } reader.AppendExtensionData(message); continue; } if (message == null) { upgrade_hero_response created = new slg_message.upgrade_hero_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } common.hero existingHero = message.hero; SubItemToken heroToken = ProtoBuf.ProtoReader.StartSubItem(reader); common.hero readHero = Read(existingHero, reader); ProtoBuf.ProtoReader.EndSubItem(heroToken, reader); common.hero hero = readHero; if (hero != null) { message.hero = hero; } continue; } if (message == null) { upgrade_hero_response created = new slg_message.upgrade_hero_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } common.error_code existingError = message.err_code; SubItemToken errorToken = ProtoBuf.ProtoReader.StartSubItem(reader); common.error_code readError = Read(existingError, reader); ProtoBuf.ProtoReader.EndSubItem(errorToken, reader); common.error_code errorCode = readError; if (errorCode != null) { message.err_code = errorCode; }  } 
		
		
		
		if (message == null) { slg_message.upgrade_hero_response created = new slg_message.upgrade_hero_response(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; } return message; }

	/// <summary>
	/// Returns the key stored for the type in knownTypes, or -1 when the type is not in that table.
	/// </summary>
	protected override int GetKeyImpl(System.Type type) {
		int key;
		if (knownTypes.TryGetValue(type, out key)) {
			return key;
		}
		return -1;
	}
}

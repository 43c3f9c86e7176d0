/*
 * Converts slg_message objects to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each type gets one static Write and one Read overload on the
 * partial gen_serializer_proj model. Each Write rejects any subclass of its exact type, emits the
 * fields by field number, then appends any stored unknown fields. Each Read loops over field
 * headers until none remain and creates the object only when needed, otherwise merging into the
 * instance passed in; unrecognised fields are kept as extension data. Nested messages recurse into
 * the matching overload inside a length-prefixed sub-item, and enums map to fixed wire integers
 * through explicit switches.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CS8981
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using global::System;

public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Merges field 1 (chest_id as int32) and field 2 (chest_uid as int64) into obj, allocating obj
    /// on the first field that arrives when the caller passed null. A later occurrence of the same
    /// field overwrites the earlier value.
    /// </summary>
    private static slg_message.chest_info Read(slg_message.chest_info obj, ProtoReader reader)
    {
        // ReadFieldHeader returns the next field number, or zero at the end of the current message
        // or sub-item, which ends the loop.
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                // The instance is created lazily and registered with the reader through NoteObject
                // right after construction, before any member is set on it.
                if (obj is null) { obj = new slg_message.chest_info(); ProtoReader.NoteObject(obj, reader); }
                obj.chest_id = reader.ReadInt32();
                break;
            case 2:
                if (obj is null) { obj = new slg_message.chest_info(); ProtoReader.NoteObject(obj, reader); }
                obj.chest_uid = reader.ReadInt64();
                break;
            default:
                {
                    // Unknown field numbers are not simply dropped: AppendExtensionData stores
                    // them on obj, so a later Write of the same object can emit them again.
                    if (obj is null) { obj = new slg_message.chest_info(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        // An input with no fields still yields a fresh, empty chest_info rather than null.
        if (obj is null) { obj = new slg_message.chest_info(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes target_id as field 1 on every call, zero included, because no default check guards
    /// it. A target_id of 300 comes out as header byte 0x08 ((1 &lt;&lt; 3) | 0 for varint)
    /// followed by the varint bytes 0xAC 0x02.
    /// </summary>
    private static void Write(slg_message.confirm_add_friend_notify obj, ProtoWriter writer)
    {
        // Only the exact type is accepted; a derived instance goes to ThrowUnexpectedSubtype
        // instead of being written as the base type.
        if (obj.GetType() != typeof(slg_message.confirm_add_friend_notify)) ThrowUnexpectedSubtype(typeof(slg_message.confirm_add_friend_notify), obj.GetType());
        var val = obj.target_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer);
        // Extension data collected by Read is written last, after the known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 is read as int64 into target_id, and every other field is kept as extension data.
    /// </summary>
    private static slg_message.confirm_add_friend_notify Read(slg_message.confirm_add_friend_notify obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.confirm_add_friend_notify(); ProtoReader.NoteObject(obj, reader); }
                obj.target_id = reader.ReadInt64();
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.confirm_add_friend_notify(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.confirm_add_friend_notify(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes name as field 1 whenever it is non-null, so an empty string still produces a header
    /// followed by a zero length.
    /// </summary>
    private static void Write(slg_message.confirm_name_request obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.confirm_name_request)) ThrowUnexpectedSubtype(typeof(slg_message.confirm_name_request), obj.GetType());
        var val = obj.name;
        if (val is not null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(val, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static slg_message.confirm_name_request Read(slg_message.confirm_name_request obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.confirm_name_request(); ProtoReader.NoteObject(obj, reader); }
                // A null result from ReadString leaves the existing name in place instead of
                // clearing it.
                var tmp = reader.ReadString();
                if (tmp is not null) obj.name = tmp;
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.confirm_name_request(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.confirm_name_request(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes up to three fields in this order: err_code as a nested message (field 1), name (field
    /// 2) and detail_code (field 3). The first is skipped when null, the second when null or empty,
    /// and the third when it equals the enum default.
    /// </summary>
    private static void Write(slg_message.confirm_name_response obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.confirm_name_response)) ThrowUnexpectedSubtype(typeof(slg_message.confirm_name_response), obj.GetType());
        var val = obj.err_code;
        if (val is not null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem opens a length-prefixed block (wire type String, header 0x0A for field
            // 1) and returns a token. The recursive Write fills that block, and EndSubItem must
            // receive the same token to close it.
            var tok = ProtoWriter.StartSubItem(val, writer);
            // Resolves by overload to the Write for err_code's declared type.
            Write(val, writer);
            ProtoWriter.EndSubItem(tok, writer);
        }
        var val2 = obj.name;
        // Unlike confirm_name_request, this check skips both null and the empty string, so a
        // reader sees no field 2 and keeps its prior name.
        if (val2 is not null && val2 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val2, writer);
        }
        var val3 = obj.detail_code;
        // A detail_code equal to the enum's default value writes nothing, so the receiver's
        // detail_code stays as it was.
        if (val3 != default)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // Each known member maps to a fixed wire integer, NAME_EMPTY to 0 and
            // NAME_HAS_ILLEGAL_CHAR to 1. Any other value is passed to ThrowEnumException instead
            // of being written as a number.
            switch (val3)
            {
                case slg_message.confirm_name_response.confirm_name_code.NAME_EMPTY:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case slg_message.confirm_name_response.confirm_name_code.NAME_HAS_ILLEGAL_CHAR:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val3);
                    break;
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static slg_message.confirm_name_response Read(slg_message.confirm_name_response obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.confirm_name_response(); ProtoReader.NoteObject(obj, reader); }
                // The current err_code is passed into the nested Read, so a repeated field 1
                // merges into the existing object instead of replacing it.
                var oldVal = obj.err_code;
                var token = ProtoReader.StartSubItem(reader);
                var newVal = Read(oldVal, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result from the nested Read leaves err_code unchanged.
                if (newVal is not null)
                {
                    obj.err_code = newVal;
                }
                break;
            case 2:
                if (obj is null) { obj = new slg_message.confirm_name_response(); ProtoReader.NoteObject(obj, reader); }
                var tmp = reader.ReadString();
                if (tmp is not null) obj.name = tmp;
                break;
            case 3:
                if (obj is null) { obj = new slg_message.confirm_name_response(); ProtoReader.NoteObject(obj, reader); }
                var tmp2 = obj.detail_code;
                // The wire integer is translated back by the same table Write uses: 0 gives
                // NAME_EMPTY and 1 gives NAME_HAS_ILLEGAL_CHAR. Any other number, for example 7,
                // is reported through ThrowEnumException together with the enum type.
                var wireValue = reader.ReadInt32();
                switch (wireValue)
                {
                    case 0:
                        tmp2 = slg_message.confirm_name_response.confirm_name_code.NAME_EMPTY;
                        break;
                    case 1:
                        tmp2 = slg_message.confirm_name_response.confirm_name_code.NAME_HAS_ILLEGAL_CHAR;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(slg_message.confirm_name_response.confirm_name_code), wireValue);
                        break;
                }
                obj.detail_code = tmp2;
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.confirm_name_response(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.confirm_name_response(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes a bare confirm_name_code as field 1 with the same 0 and 1 mapping used for
    /// detail_code. No default check applies here, so NAME_EMPTY is still emitted, as header 0x08
    /// followed by 0x00.
    /// </summary>
    private static void Write(slg_message.confirm_name_response.confirm_name_code obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case slg_message.confirm_name_response.confirm_name_code.NAME_EMPTY:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case slg_message.confirm_name_response.confirm_name_code.NAME_HAS_ILLEGAL_CHAR:
                ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads one int32 and maps it to a member; the value parameter plays no part in the result.
    /// The final return of default only completes the path that follows ThrowEnumException.
    /// </summary>
    private static slg_message.confirm_name_response.confirm_name_code Read(slg_message.confirm_name_response.confirm_name_code value, ProtoReader reader)
    {
        var wireValue = reader.ReadInt32();
        switch (wireValue)
        {
            case 0:
                return slg_message.confirm_name_response.confirm_name_code.NAME_EMPTY;
            case 1:
                return slg_message.confirm_name_response.confirm_name_code.NAME_HAS_ILLEGAL_CHAR;
            default:
                reader.ThrowEnumException(typeof(slg_message.confirm_name_response.confirm_name_code), wireValue);
                return default;

        }
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes target_uid as int64 field 1 and team_id as int32 field 2 unconditionally and in
    /// field-number order, so zeros are sent on the wire.
    /// </summary>
    private static void Write(slg_message.copy_team_req obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.copy_team_req)) ThrowUnexpectedSubtype(typeof(slg_message.copy_team_req), obj.GetType());
        var val = obj.target_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer);
        var val2 = obj.team_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields may arrive in any order; each case sets only its own member, and the last occurrence
    /// of a field wins.
    /// </summary>
    private static slg_message.copy_team_req Read(slg_message.copy_team_req obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.copy_team_req(); ProtoReader.NoteObject(obj, reader); }
                obj.target_uid = reader.ReadInt64();
                break;
            case 2:
                if (obj is null) { obj = new slg_message.copy_team_req(); ProtoReader.NoteObject(obj, reader); }
                obj.team_id = reader.ReadInt32();
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.copy_team_req(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.copy_team_req(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes err_code (field 1) and team (field 4) as nested messages, and the integer lists
    /// miss_hero (field 2) and miss_skill (field 3) as repeated varints.
    /// </summary>
    private static void Write(slg_message.copy_team_res obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.copy_team_res)) ThrowUnexpectedSubtype(typeof(slg_message.copy_team_res), obj.GetType());
        var val = obj.err_code;
        if (val is not null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var tok = ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoWriter.EndSubItem(tok, writer);
        }
        var val2 = obj.miss_hero;
        if (val2 is not null)
        {
            // Each element gets its own header, which is the unpacked encoding. A miss_hero of [5,
            // 9] becomes 0x10 0x05 0x10 0x09, and an empty list writes nothing.
            foreach (var val3 in val2)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val3, writer);
            }
        }
        var val4 = obj.miss_skill;
        if (val4 is not null)
        {
            foreach (var val5 in val4)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val5, writer);
            }
        }
        var val6 = obj.team;
        if (val6 is not null)
        {
            // Field 4 uses header 0x22 ((4 << 3) | 2) and the same sub-item pattern as err_code,
            // recursing into the Write overload for team's type.
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            var tok = ProtoWriter.StartSubItem(val6, writer);
            Write(val6, writer);
            ProtoWriter.EndSubItem(tok, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static slg_message.copy_team_res Read(slg_message.copy_team_res obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.copy_team_res(); ProtoReader.NoteObject(obj, reader); }
                // As in confirm_name_response, the old err_code is merged into, and a null result
                // leaves it unchanged.
                var oldVal = obj.err_code;
                var token = ProtoReader.StartSubItem(reader);
                var newVal = Read(oldVal, reader);
                ProtoReader.EndSubItem(token, reader);
                if (newVal is not null)
                {
                    obj.err_code = newVal;
                }
                break;
            case 2:
                if (obj is null) { obj = new slg_message.copy_team_res(); ProtoReader.NoteObject(obj, reader); }
                List<int> tmp7;
                // When miss_hero already holds a list, values are appended to it, so existing
                // entries are kept and a repeated field 2 extends the list rather than replacing
                // it.
                var list2 = obj.miss_hero;
                if (list2 is null)
                {
                    tmp7 = new List<int>();
                }
                else
                {
                    tmp7 = list2;
                }
                // Both encodings of a repeated int are accepted. A non-String wire type means
                // unpacked elements, while String means a packed, length-prefixed run.
                if (reader.WireType != ProtoBuf.WireType.String)
                {
                    var fieldNumber = reader.FieldNumber;
                    // In the unpacked case, the first value is read under the current header.
                    // TryReadFieldHeader then consumes each following header only while it carries
                    // the same field number, so 0x10 0x05 0x10 0x09 adds 5 and 9 in one pass and
                    // stops at the next field.
                    do
                    {
                        tmp7.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // In the packed case the run sits inside a sub-item, and HasSubValue reports
                    // whether varints remain before its end. The bytes 0x12 0x02 0x05 0x09 add 5
                    // and 9 the same way as the unpacked example.
                    var token2 = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                    {
                        tmp7.Add(reader.ReadInt32());
                    }
                    // EndSubItem must be given token2 so the reader returns to the bounds of the
                    // enclosing message.
                    ProtoReader.EndSubItem(token2, reader);
                }
                break;
            case 3:
                if (obj is null) { obj = new slg_message.copy_team_res(); ProtoReader.NoteObject(obj, reader); }
                List<int> tmp12;
                var list3 = obj.miss_skill;
                if (list3 is null)
                {
                    tmp12 = new List<int>();
                }
                else
                {
                    tmp12 = list3;
                }
                // miss_skill (field 3) follows exactly the same two-path logic as miss_hero,
                // appending to the existing list when one is present.
                if (reader.WireType != ProtoBuf.WireType.String)
                {
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        tmp12.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    var token2 = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                    {
                        tmp12.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token2, reader);
                }
                break;
            case 4:
                if (obj is null) { obj = new slg_message.copy_team_res(); ProtoReader.NoteObject(obj, reader); }
                // The existing team is passed in so its content is merged, and a null result
                // leaves team unchanged.
                var oldVal2 = obj.team;
                var token3 = ProtoReader.StartSubItem(reader);
                var newVal2 = Read(oldVal2, reader);
                ProtoReader.EndSubItem(token3, reader);
                if (newVal2 is not null)
                {
                    obj.team = newVal2;
                }
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.copy_team_res(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.copy_team_res(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Uses the same single-field layout as confirm_add_friend_notify: target_id is always written
    /// as int64 field 1.
    /// </summary>
    private static void Write(slg_message.delete_friend_notify obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.delete_friend_notify)) ThrowUnexpectedSubtype(typeof(slg_message.delete_friend_notify), obj.GetType());
        var val = obj.target_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static slg_message.delete_friend_notify Read(slg_message.delete_friend_notify obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.delete_friend_notify(); ProtoReader.NoteObject(obj, reader); }
                obj.target_id = reader.ReadInt64();
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.delete_friend_notify(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        // Returns an empty instance when no fields arrived.
        if (obj is null) { obj = new slg_message.delete_friend_notify(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes player_id as varint field 1 with no zero check. A negative id takes ten bytes,
    /// because int64 varints are sign-extended to 64 bits.
    /// </summary>
    private static void Write(slg_message.delete_request_notify obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.delete_request_notify)) ThrowUnexpectedSubtype(typeof(slg_message.delete_request_notify), obj.GetType());
        var val = obj.player_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Only field 1 is known; any other field is kept on obj as extension data.
    /// </summary>
    private static slg_message.delete_request_notify Read(slg_message.delete_request_notify obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.delete_request_notify(); ProtoReader.NoteObject(obj, reader); }
                obj.player_id = reader.ReadInt64();
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.delete_request_notify(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.delete_request_notify(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes all four fields unconditionally and in order: battle_id and hero_uid as int64 fields
    /// 1 and 2, then to_index_r and to_index_c as int32 fields 3 and 4. Zero indices are therefore
    /// still sent.
    /// </summary>
    private static void Write(slg_message.deploy_request obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.deploy_request)) ThrowUnexpectedSubtype(typeof(slg_message.deploy_request), obj.GetType());
        var val = obj.battle_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer);
        var val2 = obj.hero_uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val2, writer);
        var val3 = obj.to_index_r;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // With a varint header, to_index_r of 3 is written as header 0x18 ((3 << 3) | 0) followed
        // by the single byte 0x03.
        ProtoWriter.WriteInt32(val3, writer);
        var val4 = obj.to_index_c;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val4, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each of the four cases creates obj if needed and assigns one member. A message carrying only
    /// field 3 therefore leaves the other three members at whatever new deploy_request() or the
    /// passed-in obj held.
    /// </summary>
    private static slg_message.deploy_request Read(slg_message.deploy_request obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.deploy_request(); ProtoReader.NoteObject(obj, reader); }
                obj.battle_id = reader.ReadInt64();
                break;
            case 2:
                if (obj is null) { obj = new slg_message.deploy_request(); ProtoReader.NoteObject(obj, reader); }
                obj.hero_uid = reader.ReadInt64();
                break;
            case 3:
                if (obj is null) { obj = new slg_message.deploy_request(); ProtoReader.NoteObject(obj, reader); }
                obj.to_index_r = reader.ReadInt32();
                break;
            case 4:
                if (obj is null) { obj = new slg_message.deploy_request(); ProtoReader.NoteObject(obj, reader); }
                obj.to_index_c = reader.ReadInt32();
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.deploy_request(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.deploy_request(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Carries only err_code, written as a nested message in field 1 when non-null; when err_code
    /// is null, only extension data is written.
    /// </summary>
    private static void Write(slg_message.deploy_response obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.deploy_response)) ThrowUnexpectedSubtype(typeof(slg_message.deploy_response), obj.GetType());
        var val = obj.err_code;
        if (val is not null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var tok = ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoWriter.EndSubItem(tok, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static slg_message.deploy_response Read(slg_message.deploy_response obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.deploy_response(); ProtoReader.NoteObject(obj, reader); }
                // Passing the old err_code lets the nested Read merge into it, and a null result
                // leaves it unchanged.
                var oldVal = obj.err_code;
                var token = ProtoReader.StartSubItem(reader);
                var newVal = Read(oldVal, reader);
                ProtoReader.EndSubItem(token, reader);
                if (newVal is not null)
                {
                    obj.err_code = newVal;
                }
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.deploy_response(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.deploy_response(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes a desc_code as varint field 1 using the table LEAVE 0, OFFLINE 1, ONLINE 2. The
    /// switch is by member, so the wire numbers do not depend on the enum's underlying values.
    /// </summary>
    private static void Write(slg_message.desc_code obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case slg_message.desc_code.LEAVE:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case slg_message.desc_code.OFFLINE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case slg_message.desc_code.ONLINE:
                ProtoWriter.WriteInt32(2, writer);
                break;
            // Any value outside the three members, such as an arbitrary integer cast to desc_code,
            // is passed to ThrowEnumException.
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reverses the desc_code Write above: 0, 1 and 2 map back to LEAVE, OFFLINE and ONLINE, and
    /// any other number, say 3, goes to ThrowEnumException. The value argument does not affect the
    /// result.
    /// </summary>
    private static slg_message.desc_code Read(slg_message.desc_code value, ProtoReader reader)
    {
        var wireValue = reader.ReadInt32();
        switch (wireValue)
        {
            case 0:
                return slg_message.desc_code.LEAVE;
            case 1:
                return slg_message.desc_code.OFFLINE;
            case 2:
                return slg_message.desc_code.ONLINE;
            default:
                reader.ThrowEnumException(typeof(slg_message.desc_code), wireValue);
                return default;

        }
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes battle_id as int64 field 1 on every call, followed by any extension data.
    /// </summary>
    private static void Write(slg_message.enter_battle_push obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.enter_battle_push)) ThrowUnexpectedSubtype(typeof(slg_message.enter_battle_push), obj.GetType());
        var val = obj.battle_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 into battle_id and keeps any other field as extension data.
    /// </summary>
    private static slg_message.enter_battle_push Read(slg_message.enter_battle_push obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.enter_battle_push(); ProtoReader.NoteObject(obj, reader); }
                obj.battle_id = reader.ReadInt64();
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.enter_battle_push(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        if (obj is null) { obj = new slg_message.enter_battle_push(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Has the same wire layout as enter_battle_push, so the bytes of the two messages cannot be
    /// told apart without knowing which type is expected.
    /// </summary>
    private static void Write(slg_message.enter_battle_request obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(slg_message.enter_battle_request)) ThrowUnexpectedSubtype(typeof(slg_message.enter_battle_request), obj.GetType());
        var val = obj.battle_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static slg_message.enter_battle_request Read(slg_message.enter_battle_request obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
        {
            case 1:
                if (obj is null) { obj = new slg_message.enter_battle_request(); ProtoReader.NoteObject(obj, reader); }
                obj.battle_id = reader.ReadInt64();
                break;
            default:
                {
                    if (obj is null) { obj = new slg_message.enter_battle_request(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                }
                break;
        }
        // As in every Read here, an input that is empty or holds only unknown fields still returns
        // a new instance, never null.
        if (obj is null) { obj = new slg_message.enter_battle_request(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}

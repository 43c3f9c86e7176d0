/*
 * Converts a series of slg_message types to and from protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, with one Write and one Read overload per type inside the partial
 * TypeModel gen_serializer_proj. Each Write checks the exact runtime type and emits its known
 * fields in ascending field-number order. It recurses into the overloads for nested common types
 * between StartSubItem and EndSubItem, then re-emits any stored unknown fields. Each Read loops
 * over field headers until the reader returns zero and creates its target lazily on the first
 * field. Any unrecognized field number goes into the object's extension data. The static parameter
 * type picks the nested serializer, so the right overload is chosen by the compiler, not at run
 * time.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class gen_serializer_proj : TypeModel {
    /// <summary>
    /// Writes player_id as a field 1 varint unconditionally, so a zero id still costs a header byte
    /// and a value byte, unlike the zero-skipping long fields further down.
    /// </summary>
    private static void Write(slg_message.read_offline_msg_notify obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact type passes; an instance of a derived class is rejected through
        // ThrowUnexpectedSubtype instead of being written with this layout. A null obj is not
        // accepted either, because GetType is called on it directly.
        if(obj.GetType() != typeof(slg_message.read_offline_msg_notify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.read_offline_msg_notify), obj.GetType());
        long var1 = obj.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var1, dest);
        // Unknown fields kept by an earlier Read are written after the known ones, so a message
        // round-trips fields this model does not declare.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// obj is either null or an existing instance to read into; fields present on the wire
    /// overwrite its properties, and absent fields leave them as they were.
    /// </summary>
    private static slg_message.read_offline_msg_notify Read(slg_message.read_offline_msg_notify obj, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-message,
        // which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                // The instance is created on the first field seen and registered with the reader
                // through NoteObject before any of its fields are filled.
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.read_offline_msg_notify(), source);
                long var1 = source.ReadInt64();
                obj.player_id = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.read_offline_msg_notify(), source);
                // Any field number other than 1 is kept in obj's extension data rather than
                // skipped, which is what lets Write emit it again.
                source.AppendExtensionData(obj);
                break;
        }
        // Covers an empty payload: with no fields the loop never ran, so a default instance is
        // created here and the method never returns null.
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.read_offline_msg_notify(), source);
        return obj;
    }
    private static void Write(slg_message.ready_to_fight_push obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.ready_to_fight_push)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.ready_to_fight_push), obj.GetType());
        common.battle_team var1 = obj.team_data;
        // A null team_data writes nothing for field 1; a non-null one is written as a
        // length-delimited nested message.
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested Write so the writer can place the
            // nested message's length ahead of its bytes; the token from the start must be handed
            // to the matching end.
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            // Resolves to the common.battle_team overload through the static type of var1.
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        string var3 = obj.log;
        // Both null and empty log are skipped, so after a round trip an empty log is not restored;
        // the reading side keeps whatever log its target already held.
        if(var3 != null) if(var3 != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.ready_to_fight_push Read(slg_message.ready_to_fight_push obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.ready_to_fight_push(), source);
                // The current team_data is handed to the nested Read as its starting instance, and
                // only a non-null result replaces the property.
                common.battle_team var1 = obj.team_data;
                // StartSubItem confines the nested Read to the sub-message's length-delimited
                // bytes, and EndSubItem returns the reader to the enclosing message before the
                // loop reads the next header.
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                common.battle_team var3 = var1;
                if(var3 != null) obj.team_data = var3;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.ready_to_fight_push(), source);
                string var4 = source.ReadString();
                // The string read replaces log only when non-null; an empty string on the wire
                // does overwrite it.
                if(var4 != null) obj.log = var4;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.ready_to_fight_push(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.ready_to_fight_push(), source);
        return obj;
    }
    /// <summary>
    /// Declares no fields of its own, so the only output is whatever extension data the object
    /// carries.
    /// </summary>
    private static void Write(slg_message.refresh_shop_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.refresh_shop_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.refresh_shop_request), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.refresh_shop_request Read(slg_message.refresh_shop_request obj, ProtoBuf.ProtoReader source) {
        int num;
        // With no known fields there is no switch: every header, whatever its number, is routed to
        // extension data.
        while ((num = source.ReadFieldHeader()) > 0) {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_shop_request(), source);
            source.AppendExtensionData(obj);
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_shop_request(), source);
        return obj;
    }
    private static void Write(slg_message.refresh_shop_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.refresh_shop_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.refresh_shop_response), obj.GetType());
        common.error_code var1 = obj.err_code;
        // err_code and shopItems follow the same rule: a null reference means that field is absent
        // from the output.
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        common.shop_infos var3 = obj.shopItems;
        if(var3 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // This var2 is scoped to its own if block, separate from the one above, so each nested
            // write has its own token.
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var3, dest);
            Write(var3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        long var4 = obj.ShopStamp;
        // Zero ShopStamp is skipped. For example, ShopStamp 0 produces no field 3, and a reader
        // then keeps its existing value, which for a new instance is the property's default.
        if(var4 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(var4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.refresh_shop_response Read(slg_message.refresh_shop_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_shop_response(), source);
                common.error_code var1 = obj.err_code;
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                common.error_code var3 = var1;
                if(var3 != null) obj.err_code = var3;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_shop_response(), source);
                common.shop_infos var4 = obj.shopItems;
                // var2 is reused from case 1's declaration because all switch sections share one
                // scope; it is assigned here before use.
                var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var4 = Read(var4, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                common.shop_infos var5 = var4;
                if(var5 != null) obj.shopItems = var5;
                break;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_shop_response(), source);
                long var6 = source.ReadInt64();
                // The value is stored even when the wire carries an explicit 0, so a present field
                // 3 always overwrites the stamp.
                obj.ShopStamp = var6;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_shop_response(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_shop_response(), source);
        return obj;
    }
    /// <summary>
    /// Like refresh_shop_request, this type has no declared fields and writes only its extension
    /// data.
    /// </summary>
    private static void Write(slg_message.refresh_task_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.refresh_task_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.refresh_task_request), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.refresh_task_request Read(slg_message.refresh_task_request obj, ProtoBuf.ProtoReader source) {
        int num;
        // Every field header is routed to extension data, and the instance is created on the first
        // one.
        while ((num = source.ReadFieldHeader()) > 0) {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_request(), source);
            source.AppendExtensionData(obj);
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_request(), source);
        return obj;
    }
    private static void Write(slg_message.refresh_task_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.refresh_task_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.refresh_task_response), obj.GetType());
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        System.Collections.Generic.List<common.task> var3 = obj.taskList;
        // Each list element gets its own field-2 header and nested body. A list of three tasks
        // writes three separate field-2 records in list order, and a null or empty list writes
        // none.
        if(var3 != null) foreach(common.task var4 in var3) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var4, dest);
            Write(var4, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        int var5 = obj.left_replace;
        // left_replace and task_stamp are written only when non-zero. A negative left_replace is
        // still written, taking ten bytes as a varint in the usual protobuf int32 encoding.
        if(var5 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(var5, dest);
        }
        long var6 = obj.task_stamp;
        if(var6 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(var6, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.refresh_task_response Read(slg_message.refresh_task_response obj, ProtoBuf.ProtoReader source) {
        int num;
        // The switch sits inside a block so var1 and var2 are declared once and shared by cases 1
        // and 2.
        while ((num = source.ReadFieldHeader()) > 0) {
            ProtoBuf.SubItemToken var1;
            common.error_code var2;
            switch(num) {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_response(), source);
                    common.error_code var3 = obj.err_code;
                    var1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var3 = Read(var3, source);
                    ProtoBuf.ProtoReader.EndSubItem(var1, source);
                    var2 = var3;
                    if(var2 != null) obj.err_code = var2;
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_response(), source);
                    // Starts from the existing taskList, or from a new list when the property is
                    // null.
                    System.Collections.Generic.List<common.task> var4 = obj.taskList;
                    if(var4 == null) var4 = new System.Collections.Generic.List<common.task>();
                    // The current field number is captured so the loop below can keep consuming
                    // headers for the same field.
                    int fieldNumber = source.FieldNumber;
                    // TryReadFieldHeader consumes the next header only when it matches fieldNumber
                    // and otherwise leaves it for the outer loop. Example: headers 2, 2, 3 read
                    // two tasks here, then case 3 handles the third header on the next outer pass.
                    do {
                        System.Collections.Generic.List<common.task> var5 = var4;
                        var1 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element starts from null, so every occurrence yields a new task
                        // instead of merging into an earlier one.
                        common.task var6 = Read((common.task)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(var1, source);
                        var5.Add(var6);
                    } while(source.TryReadFieldHeader(fieldNumber));
                    break;
                case 3:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_response(), source);
                    // left_replace is read as a varint int32 and stored even when zero.
                    int var7 = source.ReadInt32();
                    obj.left_replace = var7;
                    break;
                case 4:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_response(), source);
                    long var8 = source.ReadInt64();
                    obj.task_stamp = var8;
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_response(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.refresh_task_response(), source);
        return obj;
    }
    private static void Write(slg_message.register_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.register_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.register_request), obj.GetType());
        string var1 = obj.account;
        // account and pwd are skipped only when null. An empty string still writes a header and a
        // zero length, unlike log in ready_to_fight_push.
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var1, dest);
        }
        string var2 = obj.pwd;
        if(var2 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var2, dest);
        }
        common.area_code var3 = obj.area;
        // area has no default-skip, so its field 3 header is always written, followed by the
        // mapped number.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        common.area_code var4 = var3;
        // Maps each of the six named area_code members to the wire numbers shown, CN to 1 through
        // JPN to 6, matching by member and not by the enum's underlying value. Any other value
        // makes ThrowEnumException throw after the field 3 header has already gone out.
        if(var4 == common.area_code.CN) ProtoBuf.ProtoWriter.WriteInt32(1, dest); else if(var4 == common.area_code.USA) ProtoBuf.ProtoWriter.WriteInt32(2, dest); else if(var4 == common.area_code.UK) ProtoBuf.ProtoWriter.WriteInt32(3, dest); else if(var4 == common.area_code.HK) ProtoBuf.ProtoWriter.WriteInt32(4, dest); else if(var4 == common.area_code.TW) ProtoBuf.ProtoWriter.WriteInt32(5, dest); else if(var4 == common.area_code.JPN) ProtoBuf.ProtoWriter.WriteInt32(6, dest); else ProtoBuf.ProtoWriter.ThrowEnumException(dest, var4);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.register_request Read(slg_message.register_request obj, ProtoBuf.ProtoReader source) {
        // var1 lives outside the loop and is set by case 3 from the wire number before being
        // copied into area.
        common.area_code var1 = default(common.area_code);
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_request(), source);
                string var2 = source.ReadString();
                if(var2 != null) obj.account = var2;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_request(), source);
                // var2 is reused from case 1 because it sits in the same switch scope.
                var2 = source.ReadString();
                if(var2 != null) obj.pwd = var2;
                break;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_request(), source);
                int var3 = source.ReadInt32();
                // This is the inverse of the Write mapping: 1 to 6 become CN through JPN. Any
                // other number, such as 7 or 0, throws through ThrowEnumException, so area is not
                // assigned and the exception leaves the Read.
                if(var3 == 1) var1 = common.area_code.CN; else if(var3 == 2) var1 = common.area_code.USA; else if(var3 == 3) var1 = common.area_code.UK; else if(var3 == 4) var1 = common.area_code.HK; else if(var3 == 5) var1 = common.area_code.TW; else if(var3 == 6) var1 = common.area_code.JPN; else source.ThrowEnumException(typeof(common.area_code), var3);
                obj.area = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_request(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_request(), source);
        return obj;
    }
    private static void Write(slg_message.register_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.register_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.register_response), obj.GetType());
        // Carries only err_code, so a response with null err_code and no extension data writes
        // nothing.
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.register_response Read(slg_message.register_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_response(), source);
                common.error_code var1 = obj.err_code;
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                common.error_code var3 = var1;
                if(var3 != null) obj.err_code = var3;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_response(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.register_response(), source);
        return obj;
    }
    private static void Write(slg_message.replace_task_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.replace_task_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.replace_task_request), obj.GetType());
        // uid is always written as field 1, including when it is zero.
        long var1 = obj.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var1, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.replace_task_request Read(slg_message.replace_task_request obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replace_task_request(), source);
                long var1 = source.ReadInt64();
                obj.uid = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replace_task_request(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replace_task_request(), source);
        return obj;
    }
    private static void Write(slg_message.replace_task_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.replace_task_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.replace_task_response), obj.GetType());
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        // new_task is nested as field 2 the same way err_code is nested as field 1, and it is
        // skipped when null.
        common.task var3 = obj.new_task;
        if(var3 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var3, dest);
            Write(var3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.replace_task_response Read(slg_message.replace_task_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            // Declared once so that both nested cases share one token variable.
            ProtoBuf.SubItemToken var1;
            switch(num) {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replace_task_response(), source);
                    common.error_code var2 = obj.err_code;
                    var1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var2 = Read(var2, source);
                    ProtoBuf.ProtoReader.EndSubItem(var1, source);
                    common.error_code var3 = var2;
                    if(var3 != null) obj.err_code = var3;
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replace_task_response(), source);
                    common.task var4 = obj.new_task;
                    var1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing new_task is passed to the task overload as its starting
                    // instance, unlike the list elements in refresh_task_response, which always
                    // start from null.
                    var4 = Read(var4, source);
                    ProtoBuf.ProtoReader.EndSubItem(var1, source);
                    common.task var5 = var4;
                    if(var5 != null) obj.new_task = var5;
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replace_task_response(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replace_task_response(), source);
        return obj;
    }
    private static void Write(slg_message.replay_data obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.replay_data)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.replay_data), obj.GetType());
        string var1 = obj.cmd;
        // cmd is skipped only when null; an empty cmd is still written with a zero length.
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var1, dest);
        }
        long var2 = obj.stamp;
        // stamp is always written, even when 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var2, dest);
        byte[] var3 = obj.data;
        // A zero-length array still writes a header and length 0, while null writes nothing.
        if(var3 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteBytes(var3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.replay_data Read(slg_message.replay_data obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_data(), source);
                string var1 = source.ReadString();
                if(var1 != null) obj.cmd = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_data(), source);
                long var2 = source.ReadInt64();
                obj.stamp = var2;
                break;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_data(), source);
                // AppendBytes receives the current data array, so if field 3 occurs more than
                // once, its bytes are concatenated onto what was read earlier instead of replacing
                // it.
                byte[] var3 = ProtoBuf.ProtoReader.AppendBytes(obj.data, source);
                if(var3 != null) obj.data = var3;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_data(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_data(), source);
        return obj;
    }
    private static void Write(slg_message.replay_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.replay_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.replay_request), obj.GetType());
        // replay_uid is always written, including zero.
        long var1 = obj.replay_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var1, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static slg_message.replay_request Read(slg_message.replay_request obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_request(), source);
                long var1 = source.ReadInt64();
                obj.replay_uid = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_request(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_request(), source);
        return obj;
    }
    private static void Write(slg_message.replay_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.replay_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.replay_response), obj.GetType());
        // Writes err_code as field 1, then each replay_data in data as its own field-2 record
        // through the replay_data Write above.
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        System.Collections.Generic.List<slg_message.replay_data> var3 = obj.data;
        // A null element would reach the replay_data Write, whose GetType check cannot run on
        // null, so data must hold no null entries.
        if(var3 != null) foreach(slg_message.replay_data var4 in var3) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var4, dest);
            Write(var4, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        // Extension data follows the list, after every field-2 record.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}

public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads replay_response fields until ReadFieldHeader returns zero or less, which marks the end
    /// of the current message or sub-item. obj may be null: an instance is then created on the
    /// first field, or after the loop if no field came at all, so the result is never null. Passing
    /// an existing obj merges the stream into it instead of replacing it.
    /// </summary>
    private static slg_message.replay_response Read(slg_message.replay_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                // Every case repeats this lazy creation because any field may arrive first.
                // NoteObject registers the new instance with the reader before any of its fields
                // are filled in.
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_response(), source);
                // The current err_code is handed to the nested Read, so an error_code field seen
                // twice merges into the same object. When the value is null, the nested Read
                // builds a new one.
                common.error_code var1 = obj.err_code;
                // StartSubItem limits the reader to the length-delimited body of this field.
                // EndSubItem must follow with the same token to return to the outer message;
                // without it the reader stays inside the sub-item and misreads the remaining
                // fields.
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                // A null result leaves the existing err_code untouched instead of clearing it.
                if(var1 != null) obj.err_code = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_response(), source);
                // Entries are appended to the existing list, which is never cleared here. obj.data
                // must therefore already be a non-null list, and reading into an object that holds
                // entries appends to them. For example, a list of 2 entries plus a stream carrying
                // 3 field-2 entries ends with 5.
                System.Collections.Generic.List<slg_message.replay_data> var3 = obj.data;
                // The field number is saved so the inner loop continues only while the next header
                // repeats it, reading a run of repeated entries in one pass. A different number
                // ends the run without consuming it, and the outer while loop handles that header.
                int fieldNumber = source.FieldNumber;
                do {
                    ProtoBuf.SubItemToken var4 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each entry is read with a null target, so every list element is a fresh
                    // instance and no earlier element is merged into.
                    slg_message.replay_data var5 = Read((slg_message.replay_data)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(var4, source);
                    var3.Add(var5);
                } while(source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_response(), source);
                // Unknown field numbers are stored on obj as extension data instead of being
                // dropped. The matching writer's AppendExtensionData then emits them again, so a
                // read-then-write round trip keeps fields this code does not know.
                source.AppendExtensionData(obj);
                break;
        }
        // Reached only when the body held no fields at all, which yields an empty instance instead
        // of null.
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.replay_response(), source);
        return obj;
    }
    /// <summary>
    /// Writes search_player_request as two optional string fields. Null and empty strings are both
    /// left out, so a reader cannot tell them apart, and Read then leaves the property at whatever
    /// the target already held.
    /// </summary>
    private static void Write(slg_message.search_player_request obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived class throws through
        // ThrowUnexpectedSubtype, because this method writes only this type's own fields.
        if(obj.GetType() != typeof(slg_message.search_player_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.search_player_request), obj.GetType());
        string var1 = obj.name;
        if(var1 != null && var1 != "") {
            // WireType.String is the length-delimited wire type. Field 1 therefore gets the header
            // byte 0x0A, which is (1 << 3) | 2, followed by the UTF-8 byte length and the bytes
            // themselves.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var1, dest);
        }
        string var2 = obj.show_id;
        if(var2 != null && var2 != "") {
            // The same scheme applies with field 2, whose header byte is 0x12, that is (2 << 3) |
            // 2.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var2, dest);
        }
        // Extension data kept from an earlier Read is written last, after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the writer above: fields 1 and 2 fill name and show_id. A field that occurs more
    /// than once keeps its last value, and unknown numbers go to extension data.
    /// </summary>
    private static slg_message.search_player_request Read(slg_message.search_player_request obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_request(), source);
                string var1 = source.ReadString();
                // The property is assigned only for a non-null result, so the existing name
                // survives a null read.
                if(var1 != null) obj.name = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_request(), source);
                string var2 = source.ReadString();
                if(var2 != null) obj.show_id = var2;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_request(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_request(), source);
        return obj;
    }
    /// <summary>
    /// Writes the error sub-message and four scalar fields, each only when it differs from its
    /// default. A null err_code, a zero number, or a null or empty name is omitted, so a response
    /// with everything at default encodes to nothing but its extension data.
    /// </summary>
    private static void Write(slg_message.search_player_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.search_player_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.search_player_response), obj.GetType());
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            // The nested error_code goes out as a length-delimited sub-item. StartSubItem opens
            // it, the nested Write fills the body, and EndSubItem closes it with its length, so
            // the three calls must stay paired in this order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        long var3 = obj.player_id;
        // A zero id is skipped. An id of 5 is written as header byte 0x10, which is (2 << 3) | 0,
        // followed by the varint byte 0x05. Negative values are sign-extended to 64 bits and take
        // ten varint bytes.
        if(var3 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(var3, dest);
        }
        string var4 = obj.name;
        if(var4 != null && var4 != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var4, dest);
        }
        int var5 = obj.avatar;
        // Like player_id, avatar and cup are skipped at zero. Read therefore never sees an
        // explicit zero for them and leaves those properties as the target already had them.
        if(var5 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(var5, dest);
        }
        int var6 = obj.cup;
        if(var6 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(var6, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the five fields written above into a new or existing search_player_response, keyed by
    /// field number. Any other number is kept as extension data.
    /// </summary>
    private static slg_message.search_player_response Read(slg_message.search_player_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_response(), source);
                common.error_code var1 = obj.err_code;
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                // The existing err_code is passed in so repeated error sub-messages merge. The
                // assignment below skips a null result.
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                if(var1 != null) obj.err_code = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_response(), source);
                // Numeric fields are assigned without a null check because the read always yields
                // a value. A field absent from the stream leaves its property untouched instead of
                // resetting it to zero.
                long var3 = source.ReadInt64();
                obj.player_id = var3;
                break;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_response(), source);
                string var4 = source.ReadString();
                if(var4 != null) obj.name = var4;
                break;
            case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_response(), source);
                int var5 = source.ReadInt32();
                obj.avatar = var5;
                break;
            case 5:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_response(), source);
                int var6 = source.ReadInt32();
                obj.cup = var6;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_response(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.search_player_response(), source);
        return obj;
    }
    /// <summary>
    /// Unlike the optional fields of the response messages, cup is written even when it is zero, so
    /// every encoded season_start_push carries field 1.
    /// </summary>
    private static void Write(slg_message.season_start_push obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.season_start_push)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.season_start_push), obj.GetType());
        int var1 = obj.cup;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var1, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the single cup field. A stream without field 1 leaves cup as the target instance
    /// already had it.
    /// </summary>
    private static slg_message.season_start_push Read(slg_message.season_start_push obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.season_start_push(), source);
                int var1 = source.ReadInt32();
                obj.cup = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.season_start_push(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.season_start_push(), source);
        return obj;
    }
    /// <summary>
    /// other_id is always written, zero included, as a 64-bit varint under field 1.
    /// </summary>
    private static void Write(slg_message.see_other_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.see_other_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.see_other_request), obj.GetType());
        long var1 = obj.other_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var1, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Only field 1 is known here, and it is read as a 64-bit value to match the writer. Everything
    /// else becomes extension data.
    /// </summary>
    private static slg_message.see_other_request Read(slg_message.see_other_request obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.see_other_request(), source);
                long var1 = source.ReadInt64();
                obj.other_id = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.see_other_request(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.see_other_request(), source);
        return obj;
    }
    /// <summary>
    /// Writes two optional sub-messages: err_code as field 1 and res as field 2. Each is written
    /// only when non-null and each gets its own StartSubItem and EndSubItem pair.
    /// </summary>
    private static void Write(slg_message.see_other_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.see_other_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.see_other_response), obj.GetType());
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        common.other_see_me var3 = obj.res;
        if(var3 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var4 = ProtoBuf.ProtoWriter.StartSubItem(var3, dest);
            // The call resolves by overload to the common.other_see_me writer, so the nested
            // body's layout comes from that overload and not from this method.
            Write(var3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the two sub-messages of see_other_response. Either can be missing, in which case the
    /// matching property is left as it was.
    /// </summary>
    private static slg_message.see_other_response Read(slg_message.see_other_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.see_other_response(), source);
                common.error_code var1 = obj.err_code;
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                if(var1 != null) obj.err_code = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.see_other_response(), source);
                // As with err_code, the existing res is handed to the nested Read so that repeated
                // field 2 sub-messages merge. A null result keeps the old value.
                common.other_see_me var3 = obj.res;
                ProtoBuf.SubItemToken var4 = ProtoBuf.ProtoReader.StartSubItem(source);
                var3 = Read(var3, source);
                ProtoBuf.ProtoReader.EndSubItem(var4, source);
                if(var3 != null) obj.res = var3;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.see_other_response(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.see_other_response(), source);
        return obj;
    }
    /// <summary>
    /// All five int fields are written unconditionally in field order 1 to 5, zeros included. Each
    /// field takes one header byte and at least one varint byte, so an encoded request is at least
    /// ten bytes before any extension data.
    /// </summary>
    private static void Write(slg_message.select_skill_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.select_skill_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.select_skill_request), obj.GetType());
        int var1 = obj.skill_s;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var1, dest);
        int var2 = obj.skill_t;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // Writing zeros explicitly means a reader that merges into an existing object still
        // overwrites these properties with zero, unlike the fields that are skipped at default.
        ProtoBuf.ProtoWriter.WriteInt32(var2, dest);
        int var3 = obj.index_s;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var3, dest);
        int var4 = obj.index_t;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var4, dest);
        int var5 = obj.team_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var5, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field numbers map 1 to skill_s, 2 to skill_t, 3 to index_s, 4 to index_t and 5 to team_id,
    /// matching the writer. Changing one side without the other breaks round trips.
    /// </summary>
    private static slg_message.select_skill_request Read(slg_message.select_skill_request obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_request(), source);
                int var1 = source.ReadInt32();
                obj.skill_s = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_request(), source);
                int var2 = source.ReadInt32();
                obj.skill_t = var2;
                break;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_request(), source);
                int var3 = source.ReadInt32();
                obj.index_s = var3;
                break;
            case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_request(), source);
                int var4 = source.ReadInt32();
                obj.index_t = var4;
                break;
            case 5:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_request(), source);
                int var5 = source.ReadInt32();
                obj.team_id = var5;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_request(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_request(), source);
        return obj;
    }
    /// <summary>
    /// Writes only the optional err_code sub-message, skipped when null, followed by any extension
    /// data.
    /// </summary>
    private static void Write(slg_message.select_skill_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.select_skill_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.select_skill_response), obj.GetType());
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the err_code sub-message, merging into the existing value. A stream with no fields
    /// yields a fresh instance whose err_code is whatever its constructor set.
    /// </summary>
    private static slg_message.select_skill_response Read(slg_message.select_skill_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_response(), source);
                common.error_code var1 = obj.err_code;
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                if(var1 != null) obj.err_code = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_response(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.select_skill_response(), source);
        return obj;
    }
    /// <summary>
    /// Same layout as select_skill_request, except that fields 1 and 2 are the 64-bit hero_s and
    /// hero_t. All five fields are written even when zero.
    /// </summary>
    private static void Write(slg_message.selected_hero_request obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.selected_hero_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.selected_hero_request), obj.GetType());
        long var1 = obj.hero_s;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var1, dest);
        long var2 = obj.hero_t;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var2, dest);
        int var3 = obj.index_s;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var3, dest);
        int var4 = obj.index_t;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var4, dest);
        int var5 = obj.team_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var5, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fields 1 and 2 are read with ReadInt64 to match the 64-bit writes. Fields 3 to 5 use
    /// ReadInt32.
    /// </summary>
    private static slg_message.selected_hero_request Read(slg_message.selected_hero_request obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_request(), source);
                long var1 = source.ReadInt64();
                obj.hero_s = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_request(), source);
                long var2 = source.ReadInt64();
                obj.hero_t = var2;
                break;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_request(), source);
                int var3 = source.ReadInt32();
                obj.index_s = var3;
                break;
            case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_request(), source);
                int var4 = source.ReadInt32();
                obj.index_t = var4;
                break;
            case 5:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_request(), source);
                int var5 = source.ReadInt32();
                obj.team_id = var5;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_request(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_request(), source);
        return obj;
    }
    /// <summary>
    /// Writes only the optional err_code sub-message, skipped when null, followed by any extension
    /// data.
    /// </summary>
    private static void Write(slg_message.selected_hero_response obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.selected_hero_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.selected_hero_response), obj.GetType());
        common.error_code var1 = obj.err_code;
        if(var1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoWriter.StartSubItem(var1, dest);
            Write(var1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the err_code sub-message into a new or existing selected_hero_response. Unknown
    /// numbers are preserved as extension data.
    /// </summary>
    private static slg_message.selected_hero_response Read(slg_message.selected_hero_response obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_response(), source);
                common.error_code var1 = obj.err_code;
                ProtoBuf.SubItemToken var2 = ProtoBuf.ProtoReader.StartSubItem(source);
                var1 = Read(var1, source);
                ProtoBuf.ProtoReader.EndSubItem(var2, source);
                if(var1 != null) obj.err_code = var1;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_response(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.selected_hero_response(), source);
        return obj;
    }
    /// <summary>
    /// uid is always written. rewards and unlock are sub-messages written only when non-null, and
    /// medal only when non-zero, so a push holding just a uid encodes to a single field plus
    /// extension data.
    /// </summary>
    private static void Write(slg_message.task_completed_push obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.task_completed_push)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.task_completed_push), obj.GetType());
        long var1 = obj.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var1, dest);
        common.chest_reward var2 = obj.rewards;
        if(var2 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var3 = ProtoBuf.ProtoWriter.StartSubItem(var2, dest);
            // The call resolves by overload to the common.chest_reward writer inside its own
            // length-delimited sub-item.
            Write(var2, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var3, dest);
        }
        common.unlock_info var4 = obj.unlock;
        if(var4 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var5 = ProtoBuf.ProtoWriter.StartSubItem(var4, dest);
            // The call resolves to the common.unlock_info writer, bracketed by a separate token so
            // its length is fixed up independently of field 2.
            Write(var4, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var5, dest);
        }
        int var6 = obj.medal;
        if(var6 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(var6, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads uid, the two sub-messages and medal. Each sub-message merges into the object's current
    /// value, and a null result never overwrites it.
    /// </summary>
    private static slg_message.task_completed_push Read(slg_message.task_completed_push obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch(num) {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.task_completed_push(), source);
                long var1 = source.ReadInt64();
                obj.uid = var1;
                break;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.task_completed_push(), source);
                // The existing rewards object, possibly null, is the merge target. The nested Read
                // returns either that object or a new one.
                common.chest_reward var2 = obj.rewards;
                ProtoBuf.SubItemToken var3 = ProtoBuf.ProtoReader.StartSubItem(source);
                var2 = Read(var2, source);
                ProtoBuf.ProtoReader.EndSubItem(var3, source);
                if(var2 != null) obj.rewards = var2;
                break;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.task_completed_push(), source);
                common.unlock_info var4 = obj.unlock;
                ProtoBuf.SubItemToken var5 = ProtoBuf.ProtoReader.StartSubItem(source);
                var4 = Read(var4, source);
                ProtoBuf.ProtoReader.EndSubItem(var5, source);
                if(var4 != null) obj.unlock = var4;
                break;
            case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.task_completed_push(), source);
                // medal is assigned whenever field 4 appears. When the writer skipped it for being
                // zero, the target keeps its previous medal.
                int var6 = source.ReadInt32();
                obj.medal = var6;
                break;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.task_completed_push(), source);
                source.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new slg_message.task_completed_push(), source);
        return obj;
    }
    /// <summary>
    /// Both uid and add_progress are always written, zero included: uid as a 64-bit varint under
    /// field 1 and add_progress as a 32-bit varint under field 2.
    /// </summary>
    private static void Write(slg_message.task_update_push obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(slg_message.task_update_push)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.task_update_push), obj.GetType());
        long var1 = obj.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var1, dest);
        int var2 = obj.add_progress;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var2, dest);
        // Extension data collected by an earlier read of this message is appended after the two
        // known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}

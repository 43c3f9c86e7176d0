public sealed partial class gen_serializer_proj : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or fills a gm_unlock_item_req from the reader. The loop runs until ReadFieldHeader
    /// returns 0, which marks the end of the message or of the current sub-item. If value is
    /// non-null, the fields found are written into that existing instance, so this call can merge
    /// into an object instead of always producing a new one.
    /// </summary>
    private static slg_message.gm_unlock_item_req Read(slg_message.gm_unlock_item_req value, global::ProtoBuf.ProtoReader source)
    {
        // Holds the validated enum number. It is assigned only on the accepting branch of the
        // inner switch, because the default branch throws before value.type is reached.
        slg_message.gm_unlock_type read0 = default(slg_message.gm_unlock_type);
        int num14;
        while((num14 = source.ReadFieldHeader()) > 0) switch(num14) {
        case 1:
            // The instance is created only when the first field arrives. NoteObject registers it
            // with the reader straight away, so reference tracking knows about it before any later
            // field is read.
            if(((object)value) == null) {value = new slg_message.gm_unlock_item_req(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            // Field 1 is read as an int64 varint. If field 1 appears twice, the later occurrence
            // overwrites uid, so the last value wins.
            long fieldValue18 = source.ReadInt64();
            value.uid = fieldValue18;
            continue;
        case 2:
            if(((object)value) == null) {value = new slg_message.gm_unlock_item_req(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            int num31 = (int)source.ReadInt32();
            // Only the numbers 1 to 4 are accepted. For example, 3 becomes gm_unlock_type 3, while
            // 0 or 5 reach ThrowEnumException, which throws a ProtoException, so type is never set
            // from an unlisted number.
            switch(num31) {
            case 1:
            case 2:
            case 3:
            case 4:
                read0 = (slg_message.gm_unlock_type)num31;
                break;
            default:
                source.ThrowEnumException(typeof(slg_message.gm_unlock_type), num31);
                break;
            }
            value.type = read0;
            continue;
        // Field numbers not listed above are not dropped. AppendExtensionData stores them on the
        // instance through IExtensible, so a writer that calls AppendExtensionData can emit them
        // again.
        default:
            if(((object)value) == null) {value = new slg_message.gm_unlock_item_req(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        // When the stream holds no fields at all, an empty instance is still created and
        // registered here, so the caller never gets null back, even when it passed null in.
        if(((object)value) == null) {value = new slg_message.gm_unlock_item_req(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes a bare gm_unlock_type as if it were field 1 of a wrapper message. The header is
    /// always emitted, then the number as a varint; for example, value 2 gives the tag byte 0x08
    /// ((1&lt;&lt;3)|0) followed by 0x02.
    /// </summary>
    private static void Write(slg_message.gm_unlock_type value, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        slg_message.gm_unlock_type write0 = (slg_message.gm_unlock_type)value;
        // The accepted set 1 to 4 matches the readers in this class. Any other number throws, but
        // only after the field header has already gone to dest, so dest is left holding a partial
        // field.
        switch((int)write0) {
        case 1:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        case 2:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        case 3:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        case 4:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest,value);
            break;
        }
    }
    /// <summary>
    /// Reads the raw int32 without reading a field header, so the caller must already have consumed
    /// the header. The value parameter is ignored and the result depends only on the number read.
    /// </summary>
    private static slg_message.gm_unlock_type Read(slg_message.gm_unlock_type value, global::ProtoBuf.ProtoReader source)
    {
        slg_message.gm_unlock_type read1 = default(slg_message.gm_unlock_type);
        // The same 1 to 4 rule as the message reader applies. For example, 4 is returned as
        // gm_unlock_type 4, while 9 throws through ThrowEnumException.
        int num51 = (int)source.ReadInt32();
        switch(num51) {
        case 1:
        case 2:
        case 3:
        case 4:
            read1 = (slg_message.gm_unlock_type)num51;
            break;
        default:
            source.ThrowEnumException(typeof(slg_message.gm_unlock_type), num51);
            break;
        }
        return read1;
    }
    /// <summary>
    /// Writes a guest_account_request. The exact-type check throws for any subclass instance,
    /// because this writer only knows the fields of this one type.
    /// </summary>
    private static void Write(slg_message.guest_account_request message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.guest_account_request)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.guest_account_request), ((object)message).GetType());}
        // area is always written, with no skip for a default value. Its number must be one of 1 to
        // 6, so an area still at the enum's zero value ends in ThrowEnumException after the
        // field-1 header has been written.
        common.area_code fieldValue22 = message.area;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        common.area_code write2 = (common.area_code)fieldValue22;
        // Each listed case writes the same number it tests. For example, area 5 gives bytes 0x08
        // 0x05.
        switch((int)write2) {
        case 1:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        case 2:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        case 3:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        case 4:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
        case 5:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
        case 6:
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest,fieldValue22);
            break;
        }
        // Unknown fields kept from an earlier read are appended after the known fields, so a value
        // that is read and then written again keeps them.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads a guest_account_request. It uses the same lazy-creation and end-of-message loop as the
    /// other readers, with a single enum field limited to 1 to 6.
    /// </summary>
    private static slg_message.guest_account_request Read(slg_message.guest_account_request value, global::ProtoBuf.ProtoReader source)
    {
        common.area_code read3 = default(common.area_code);
        int num89;
        while((num89 = source.ReadFieldHeader()) > 0) switch(num89) {
        case 1:
            if(((object)value) == null) {value = new slg_message.guest_account_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            // For example, 6 is stored as area_code 6, while 0 or 7 throw, and area then keeps
            // whatever it held before.
            int num102 = (int)source.ReadInt32();
            switch(num102) {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
                read3 = (common.area_code)num102;
                break;
            default:
                source.ThrowEnumException(typeof(common.area_code), num102);
                break;
            }
            value.area = read3;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.guest_account_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.guest_account_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes a guest_account_response. A null reference field is skipped entirely, with no header
    /// and no bytes, so a reader leaves that member as it found it.
    /// </summary>
    private static void Write(slg_message.guest_account_response message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.guest_account_response)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.guest_account_response), ((object)message).GetType());}
        common.error_code fieldValue27 = message.err_code;
        if(((object)fieldValue27) != null) {
            // err_code is a nested message, so it uses the length-delimited wire type. Its tag
            // byte is (1<<3)|2 = 0x0A.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested write so the writer can produce the
            // length prefix. The token from StartSubItem must go to the matching EndSubItem, and
            // the pairs must nest in order.
            var _sizedtoken1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)fieldValue27, dest);
            // This calls the error_code overload of Write in this class, which writes that
            // message's own fields inside the sub-item.
            Write(fieldValue27, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(_sizedtoken1, dest);
        } else {}
        // account is written only when it is non-null. An empty string is still written, as field
        // 2 with tag 0x12 and a zero length byte.
        string fieldValue28 = message.account;
        if(((object)fieldValue28) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(fieldValue28, dest);
        } else {}
        // pwd follows the same null rule as field 3, with tag byte (3<<3)|2 = 0x1A.
        string fieldValue29 = message.pwd;
        if(((object)fieldValue29) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(fieldValue29, dest);
        } else {}
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads a guest_account_response. Nested and string fields use the same lazy-creation and
    /// extension-data handling as the other readers.
    /// </summary>
    private static slg_message.guest_account_response Read(slg_message.guest_account_response value, global::ProtoBuf.ProtoReader source)
    {
        int num292;
        while((num292 = source.ReadFieldHeader()) > 0) switch(num292) {
        case 1:
            if(((object)value) == null) {value = new slg_message.guest_account_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            // The current err_code is handed to the nested Read. A second field 1 therefore merges
            // into the same error_code object instead of replacing it, and a null err_code lets
            // the nested Read create one.
            common.error_code read6 = (common.error_code)value.err_code;
            // StartSubItem limits the reader to the nested length, so the nested loop's
            // ReadFieldHeader returns 0 at the end of the sub-message. EndSubItem then returns the
            // reader to the outer message.
            var _sizedtoken2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            common.error_code readItem16 = Read(read6, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_sizedtoken2, source);
            common.error_code assignedValue16 = readItem16;
            // The null guard keeps the previous err_code whenever the nested read returns null.
            if(((object)assignedValue16) != null) value.err_code = assignedValue16;
            continue;
        case 2:
            if(((object)value) == null) {value = new slg_message.guest_account_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            // Strings replace the stored value rather than merge with it. If account appears
            // twice, the second string wins.
            string fieldValue32 = source.ReadString();
            if(((object)fieldValue32) != null) value.account = fieldValue32;
            continue;
        case 3:
            if(((object)value) == null) {value = new slg_message.guest_account_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            string fieldValue33 = source.ReadString();
            if(((object)fieldValue33) != null) value.pwd = fieldValue33;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.guest_account_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.guest_account_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes a guest_bind_request with three optional strings, in field order 1 to 3. Each one is
    /// skipped when it is null.
    /// </summary>
    private static void Write(slg_message.guest_bind_request message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.guest_bind_request)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.guest_bind_request), ((object)message).GetType());}
        string fieldValue38 = message.account;
        if(((object)fieldValue38) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(fieldValue38, dest);
        } else {}
        string fieldValue39 = message.pwd;
        if(((object)fieldValue39) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(fieldValue39, dest);
        } else {}
        // phoneNumber is field 3. Like the other two strings it is emitted only when non-null, and
        // an empty string still counts as present.
        string fieldValue40 = message.phoneNumber;
        if(((object)fieldValue40) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(fieldValue40, dest);
        } else {}
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads a guest_bind_request. Fields 1 to 3 map to account, pwd and phoneNumber in any order
    /// they arrive, and a missing field leaves the member unchanged.
    /// </summary>
    private static slg_message.guest_bind_request Read(slg_message.guest_bind_request value, global::ProtoBuf.ProtoReader source)
    {
        int num394;
        while((num394 = source.ReadFieldHeader()) > 0) switch(num394) {
        case 1:
            if(((object)value) == null) {value = new slg_message.guest_bind_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            string fieldValue43 = source.ReadString();
            if(((object)fieldValue43) != null) value.account = fieldValue43;
            continue;
        case 2:
            if(((object)value) == null) {value = new slg_message.guest_bind_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            string fieldValue44 = source.ReadString();
            if(((object)fieldValue44) != null) value.pwd = fieldValue44;
            continue;
        case 3:
            if(((object)value) == null) {value = new slg_message.guest_bind_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            string fieldValue45 = source.ReadString();
            if(((object)fieldValue45) != null) value.phoneNumber = fieldValue45;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.guest_bind_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.guest_bind_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes a guest_bind_response. With err_code null and no stored extension data, the message
    /// body is empty, which is a valid zero-length encoding.
    /// </summary>
    private static void Write(slg_message.guest_bind_response message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.guest_bind_response)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.guest_bind_response), ((object)message).GetType());}
        common.error_code fieldValue51 = message.err_code;
        if(((object)fieldValue51) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var _sizedtoken3 = global::ProtoBuf.ProtoWriter.StartSubItem((object)fieldValue51, dest);
            Write(fieldValue51, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(_sizedtoken3, dest);
        } else {}
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads a guest_bind_response. It only recognises field 1, and every other field is kept as
    /// extension data.
    /// </summary>
    private static slg_message.guest_bind_response Read(slg_message.guest_bind_response value, global::ProtoBuf.ProtoReader source)
    {
        int num439;
        while((num439 = source.ReadFieldHeader()) > 0) switch(num439) {
        case 1:
            if(((object)value) == null) {value = new slg_message.guest_bind_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            // As in the other responses, the existing err_code is passed in so repeated
            // occurrences merge into one object.
            common.error_code read9 = (common.error_code)value.err_code;
            var _sizedtoken4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            common.error_code readItem17 = Read(read9, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_sizedtoken4, source);
            common.error_code assignedValue17 = readItem17;
            if(((object)assignedValue17) != null) value.err_code = assignedValue17;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.guest_bind_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.guest_bind_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes a guide_finish_request. id is written unconditionally, so id 0 still produces bytes
    /// 0x08 0x00, unlike the zero-skipping invite_id in invite_response.
    /// </summary>
    private static void Write(slg_message.guide_finish_request message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.guide_finish_request)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.guide_finish_request), ((object)message).GetType());}
        int fieldValue55 = message.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Following protobuf int32 rules, a negative id is sign-extended and takes ten bytes on
        // the wire.
        global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue55, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads a guide_finish_request. The field-1 varint is read as int32 into id, and the last
    /// occurrence wins.
    /// </summary>
    private static slg_message.guide_finish_request Read(slg_message.guide_finish_request value, global::ProtoBuf.ProtoReader source)
    {
        int num512;
        while((num512 = source.ReadFieldHeader()) > 0) switch(num512) {
        case 1:
            if(((object)value) == null) {value = new slg_message.guide_finish_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            int fieldValue56 = source.ReadInt32();
            value.id = fieldValue56;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.guide_finish_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.guide_finish_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes a guide_finish_response. It emits the optional nested err_code, followed by any
    /// stored extension data.
    /// </summary>
    private static void Write(slg_message.guide_finish_response message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.guide_finish_response)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.guide_finish_response), ((object)message).GetType());}
        common.error_code fieldValue57 = message.err_code;
        if(((object)fieldValue57) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var _sizedtoken5 = global::ProtoBuf.ProtoWriter.StartSubItem((object)fieldValue57, dest);
            Write(fieldValue57, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(_sizedtoken5, dest);
        } else {}
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads a guide_finish_response. It follows the same merge pattern for err_code as the other
    /// response readers.
    /// </summary>
    private static slg_message.guide_finish_response Read(slg_message.guide_finish_response value, global::ProtoBuf.ProtoReader source)
    {
        int num564;
        while((num564 = source.ReadFieldHeader()) > 0) switch(num564) {
        case 1:
            if(((object)value) == null) {value = new slg_message.guide_finish_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            common.error_code read10 = (common.error_code)value.err_code;
            var _sizedtoken6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            common.error_code readItem18 = Read(read10, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_sizedtoken6, source);
            common.error_code assignedValue18 = readItem18;
            if(((object)assignedValue18) != null) value.err_code = assignedValue18;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.guide_finish_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.guide_finish_response(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes an index. Both coordinates are always written, to_index_r as field 1 and then
    /// to_index_c as field 2; for example, r=2 and c=7 give 0x08 0x02 0x10 0x07.
    /// </summary>
    private static void Write(slg_message.index message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.index)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.index), ((object)message).GetType());}
        int fieldValue59 = message.to_index_r;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue59, dest);
        int fieldValue60 = message.to_index_c;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue60, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads an index. The two fields may arrive in either order, and a coordinate absent from the
    /// stream keeps its previous or default value.
    /// </summary>
    private static slg_message.index Read(slg_message.index value, global::ProtoBuf.ProtoReader source)
    {
        int num610;
        while((num610 = source.ReadFieldHeader()) > 0) switch(num610) {
        case 1:
            if(((object)value) == null) {value = new slg_message.index(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            int fieldValue61 = source.ReadInt32();
            value.to_index_r = fieldValue61;
            continue;
        case 2:
            if(((object)value) == null) {value = new slg_message.index(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            int fieldValue62 = source.ReadInt32();
            value.to_index_c = fieldValue62;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.index(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.index(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes an invite_accept_notify. invite_id (int64) and accept are always written, even when
    /// they are zero or false.
    /// </summary>
    private static void Write(slg_message.invite_accept_notify message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.invite_accept_notify)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.invite_accept_notify), ((object)message).GetType());}
        long fieldValue63 = message.invite_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(fieldValue63, dest);
        bool fieldValue64 = message.accept;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // The bool goes out as a varint, 1 for true and 0 for false; for example, accept=true
        // gives 0x10 0x01.
        global::ProtoBuf.ProtoWriter.WriteBoolean(fieldValue64, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads an invite_accept_notify. ReadBoolean turns the field-2 varint back into accept, and
    /// unlisted fields go to extension data.
    /// </summary>
    private static slg_message.invite_accept_notify Read(slg_message.invite_accept_notify value, global::ProtoBuf.ProtoReader source)
    {
        int num661;
        while((num661 = source.ReadFieldHeader()) > 0) switch(num661) {
        case 1:
            if(((object)value) == null) {value = new slg_message.invite_accept_notify(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            long fieldValue65 = source.ReadInt64();
            value.invite_id = fieldValue65;
            continue;
        case 2:
            if(((object)value) == null) {value = new slg_message.invite_accept_notify(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            bool fieldValue66 = source.ReadBoolean();
            value.accept = fieldValue66;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.invite_accept_notify(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.invite_accept_notify(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes an invite_push. map_id and invite_id are always written, while the nested player_info
    /// in field 3 is written only when info is non-null.
    /// </summary>
    private static void Write(slg_message.invite_push message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.invite_push)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.invite_push), ((object)message).GetType());}
        int fieldValue67 = message.map_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue67, dest);
        long fieldValue68 = message.invite_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(fieldValue68, dest);
        common.player_info fieldValue69 = message.info;
        if(((object)fieldValue69) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // The player_info write is wrapped in its own sub-item token. Nesting a sub-item
            // inside this message's own sub-item works as long as the Start and End calls stay
            // paired.
            var _sizedtoken7 = global::ProtoBuf.ProtoWriter.StartSubItem((object)fieldValue69, dest);
            Write(fieldValue69, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(_sizedtoken7, dest);
        } else {}
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads an invite_push. Two scalar fields are read directly, and info is a nested message that
    /// is merged.
    /// </summary>
    private static slg_message.invite_push Read(slg_message.invite_push value, global::ProtoBuf.ProtoReader source)
    {
        int num716;
        while((num716 = source.ReadFieldHeader()) > 0) switch(num716) {
        case 1:
            if(((object)value) == null) {value = new slg_message.invite_push(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            int fieldValue71 = source.ReadInt32();
            value.map_id = fieldValue71;
            continue;
        case 2:
            if(((object)value) == null) {value = new slg_message.invite_push(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            long fieldValue72 = source.ReadInt64();
            value.invite_id = fieldValue72;
            continue;
        case 3:
            if(((object)value) == null) {value = new slg_message.invite_push(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            // The existing info is passed into the nested Read, so a repeated field 3 adds to the
            // same player_info, and a null info gets a new one.
            common.player_info read11 = (common.player_info)value.info;
            var _sizedtoken8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            common.player_info readItem19 = Read(read11, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_sizedtoken8, source);
            common.player_info assignedValue19 = readItem19;
            // info changes only when the nested read returns non-null.
            if(((object)assignedValue19) != null) value.info = assignedValue19;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.invite_push(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.invite_push(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes an invite_request. map_id (int32, field 1) and player_uid (int64, field 2) are always
    /// written, whatever their values.
    /// </summary>
    private static void Write(slg_message.invite_request message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.invite_request)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.invite_request), ((object)message).GetType());}
        int fieldValue77 = message.map_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fieldValue77, dest);
        long fieldValue78 = message.player_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(fieldValue78, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
    /// <summary>
    /// Reads an invite_request. Both varint fields are read with the last occurrence winning, and
    /// extension data captures anything else.
    /// </summary>
    private static slg_message.invite_request Read(slg_message.invite_request value, global::ProtoBuf.ProtoReader source)
    {
        int num813;
        while((num813 = source.ReadFieldHeader()) > 0) switch(num813) {
        case 1:
            if(((object)value) == null) {value = new slg_message.invite_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            int fieldValue79 = source.ReadInt32();
            value.map_id = fieldValue79;
            continue;
        case 2:
            if(((object)value) == null) {value = new slg_message.invite_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            long fieldValue80 = source.ReadInt64();
            value.player_uid = fieldValue80;
            continue;
        default:
            if(((object)value) == null) {value = new slg_message.invite_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            continue;
        }
        if(((object)value) == null) {value = new slg_message.invite_request(); global::ProtoBuf.ProtoReader.NoteObject((object)value, source);}
        return value;
    }
    /// <summary>
    /// Writes an invite_response. Unlike the writers above, it skips default-valued scalars, so the
    /// encoding is as short as possible.
    /// </summary>
    private static void Write(slg_message.invite_response message, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)message).GetType() != typeof(slg_message.invite_response)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.invite_response), ((object)message).GetType());}
        common.error_code fieldValue83 = message.err_code;
        if(((object)fieldValue83) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var _sizedtoken9 = global::ProtoBuf.ProtoWriter.StartSubItem((object)fieldValue83, dest);
            Write(fieldValue83, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(_sizedtoken9, dest);
        } else {}
        slg_message.invite_response.detail fieldValue84 = message.detail_code;
        // detail_code is written only when it differs from its enum default. Left at the default,
        // it is absent from the stream and a reader keeps its own default.
        if(fieldValue84 != default(slg_message.invite_response.detail)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            slg_message.invite_response.detail write1 = (slg_message.invite_response.detail)fieldValue84;
            // Among non-default values, only 1 is accepted; any other number throws after header 2
            // has been written.
            switch((int)write1) {
            case 0:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case 1:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest,fieldValue84);
                break;
            }
        } else {}
        long fieldValue85 = message.invite_id;
        // invite_id is omitted when it is 0. For example, 42 gives tag 0x18 ((3<<3)|0) followed by
        // 0x2A, while 0 writes nothing.
        if(fieldValue85 != 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(fieldValue85, dest);
        } else {}
        // Extension data is appended last, after all known fields, as in every writer in this
        // class.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
    }
}

public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes every field of a net_proto to dest in field-number order 1 to 7, then any preserved
    /// unknown fields. Fields 1 and 3 are written even when zero. Fields 2, 4, 6 and 7 are written
    /// only when they differ from their empty value. Field 5 is written whenever it is non-null.
    /// Nested Write calls in this class rely on this method to emit only the fields, with no length
    /// prefix of its own.
    /// </summary>
    private static void Write(common.net_proto value, ProtoBuf.ProtoWriter dest)
    {
        // Only an exact common.net_proto is accepted. A derived instance goes to
        // ThrowUnexpectedSubtype, because this writer knows only the base type's seven fields and
        // would drop anything the subclass adds.
        if (((object)value).GetType() != typeof(common.net_proto)) ThrowUnexpectedSubtype(typeof(common.net_proto), ((object)value).GetType());
        {
            common.net_proto.proto_type __typed_pTypevalue = (common.net_proto.proto_type)value.ptype;
            // ptype is always written, even for HEARTBEAT (0), so the header is never omitted for
            // this field.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The enum is mapped case by case rather than cast, so the wire code stays fixed even
            // if the enum's underlying values change. For example, REQUEST gives the tag byte
            // (1<<3)|0 = 0x08 followed by the varint 0x01.
            switch(__typed_pTypevalue)
            {
                case common.net_proto.proto_type.HEARTBEAT: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                case common.net_proto.proto_type.REQUEST: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case common.net_proto.proto_type.RESPONSE: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                case common.net_proto.proto_type.PUSH: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                case common.net_proto.proto_type.NOTIFY: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                case common.net_proto.proto_type.ERRROR: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
                case common.net_proto.proto_type.DISCONNECTED: ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
                case common.net_proto.proto_type.CONNECTED: ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
                // Any value outside the eight named members, such as a raw cast integer, is
                // reported through ThrowEnumException instead of being written with a made-up
                // code. Because the field header has already been written by this point, dest
                // holds a dangling header if the throw is caught.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, __typed_pTypevalue); break;
            }
        }
        {
            string __typed_commandvalue = (string)value.command;
            // Both null and "" are skipped. A reader that sees no field 2 leaves command at
            // whatever the target object already held, so an empty command does not survive a
            // round trip into a reused object.
            if (__typed_commandvalue != null && __typed_commandvalue != "")
            {
                // Wire type String means a length prefix follows. A 3-character ASCII command
                // becomes 0x12 (that is (2<<3)|2), then 0x03, then the three bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(__typed_commandvalue, dest);
            }
        }
        {
            // version has no zero check, so it is always on the wire. This lets a reader tell an
            // explicit version 0 apart from a stream that lacks field 3.
            int __typed_versionvalue = (int)value.version;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_versionvalue, dest);
        }
        {
            int __typed_reqIDvalue = (int)value.reqID;
            // reqID 0 is treated as "no request id" and omitted. A value of 300 is written as tag
            // 0x20 followed by the varint bytes 0xAC 0x02. A negative id is sign-extended by the
            // standard int32 varint rule and takes ten bytes.
            if (__typed_reqIDvalue != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(__typed_reqIDvalue, dest);
            }
        }
        {
            byte[] __typed_msgvalue = (byte[])value.msg;
            // Only null is skipped here. An empty array is still written as header 0x2A with
            // length 0, unlike the string fields, which also skip "".
            if (__typed_msgvalue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(__typed_msgvalue, dest);
            }
        }
        {
            string __typed_errorInfovalue = (string)value.errorInfo;
            // errorInfo and showInfo follow the same null-or-empty rule as command, under fields 6
            // and 7.
            if (__typed_errorInfovalue != null && __typed_errorInfovalue != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(__typed_errorInfovalue, dest);
            }
        }
        {
            string __typed_showInfovalue = (string)value.showInfo;
            if (__typed_showInfovalue != null && __typed_showInfovalue != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(__typed_showInfovalue, dest);
            }
        }
        // Unknown fields captured by an earlier Read into this same object are written back after
        // the known fields. This is how a message from a newer peer can pass through without
        // losing data.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges fields from source into value, or into a new net_proto when value is null, until
    /// ReadFieldHeader returns 0 at the end of the message or sub-item. Fields absent from the
    /// stream keep the values value already had. A field that appears twice ends with its last
    /// value, except msg, which goes through AppendBytes.
    /// </summary>
    private static common.net_proto Read(common.net_proto value, ProtoBuf.ProtoReader source)
    {
        int num;
        // Field order on the wire is not assumed. Each header is dispatched by number, so a stream
        // carrying field 3 before field 1 still decodes correctly.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created lazily, on the first field that needs it, and is
                    // registered with NoteObject at once, before its payload is read. The same
                    // guard appears in every case, so whichever field comes first triggers the
                    // creation.
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        int __typed_pTyperaw;
                        common.net_proto.proto_type __typed_pTypevalue = default(common.net_proto.proto_type);
                        // The raw varint is read as a signed int32 and then mapped back through
                        // the same 0 to 7 table the writer uses.
                        __typed_pTyperaw = source.ReadInt32();
                        switch(__typed_pTyperaw)
                        {
                            case 0: __typed_pTypevalue = common.net_proto.proto_type.HEARTBEAT; break;
                            case 1: __typed_pTypevalue = common.net_proto.proto_type.REQUEST; break;
                            case 2: __typed_pTypevalue = common.net_proto.proto_type.RESPONSE; break;
                            case 3: __typed_pTypevalue = common.net_proto.proto_type.PUSH; break;
                            case 4: __typed_pTypevalue = common.net_proto.proto_type.NOTIFY; break;
                            case 5: __typed_pTypevalue = common.net_proto.proto_type.ERRROR; break;
                            case 6: __typed_pTypevalue = common.net_proto.proto_type.DISCONNECTED; break;
                            case 7: __typed_pTypevalue = common.net_proto.proto_type.CONNECTED; break;
                            // Codes outside 0 to 7 go to ThrowEnumException. If that call returns,
                            // ptype is still assigned default(proto_type) below.
                            default: source.ThrowEnumException(typeof(common.net_proto.proto_type), __typed_pTyperaw); break;
                        }
                        value.ptype = (common.net_proto.proto_type)__typed_pTypevalue;
                    }
                    break;
                case 2:
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string __typed_val;
                        __typed_val = source.ReadString();
                        // ReadString yields "" for a zero-length payload, so an explicitly empty
                        // command on the wire sets command to "". Only a null result would leave
                        // the old value in place.
                        if (__typed_val != null) value.command = (string)__typed_val;
                    }
                    break;
                case 3:
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.version = (int)source.ReadInt32();
                    break;
                case 4:
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.reqID = (int)source.ReadInt32();
                    break;
                case 5:
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        byte[] __typed_val;
                        // The current msg is passed in so that AppendBytes can add the payload to
                        // bytes already held, following protobuf's merge rule for bytes. A second
                        // field 5 in the same stream therefore extends msg instead of replacing
                        // it.
                        __typed_val = ProtoBuf.ProtoReader.AppendBytes(value.msg, source);
                        if (__typed_val != null) value.msg = (byte[])__typed_val;
                    }
                    break;
                case 6:
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string __typed_val;
                        __typed_val = source.ReadString();
                        if (__typed_val != null) value.errorInfo = (string)__typed_val;
                    }
                    break;
                case 7:
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string __typed_val;
                        __typed_val = source.ReadString();
                        if (__typed_val != null) value.showInfo = (string)__typed_val;
                    }
                    break;
                // Unrecognised field numbers are not skipped and discarded. They are stored on the
                // object through AppendExtensionData, so the Write method above can emit them
                // again.
                default:
                    if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields at all, such as an empty sub-item, still produces a registered,
        // default-constructed net_proto, so callers never receive null from this method.
        if(value == null) { value = new common.net_proto(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a bare proto_type as a top-level value, wrapped in field 1, using the same 0 to 7
    /// codes as the ptype field of net_proto. It does not skip any value, HEARTBEAT included.
    /// </summary>
    private static void Write(common.net_proto.proto_type value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case common.net_proto.proto_type.HEARTBEAT: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case common.net_proto.proto_type.REQUEST: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case common.net_proto.proto_type.RESPONSE: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            case common.net_proto.proto_type.PUSH: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
            case common.net_proto.proto_type.NOTIFY: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
            case common.net_proto.proto_type.ERRROR: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
            case common.net_proto.proto_type.DISCONNECTED: ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
            case common.net_proto.proto_type.CONNECTED: ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    /// <summary>
    /// Reads one varint and maps it to proto_type. The incoming value is ignored, because an enum
    /// has nothing to merge into. No field header is read here, so the caller must already have
    /// consumed one.
    /// </summary>
    private static common.net_proto.proto_type Read(common.net_proto.proto_type value, ProtoBuf.ProtoReader source)
    {
        int num;
        num = source.ReadInt32();
        switch(num)
        {
            case 0: return common.net_proto.proto_type.HEARTBEAT;
            case 1: return common.net_proto.proto_type.REQUEST;
            case 2: return common.net_proto.proto_type.RESPONSE;
            case 3: return common.net_proto.proto_type.PUSH;
            case 4: return common.net_proto.proto_type.NOTIFY;
            case 5: return common.net_proto.proto_type.ERRROR;
            case 6: return common.net_proto.proto_type.DISCONNECTED;
            case 7: return common.net_proto.proto_type.CONNECTED;
            default: source.ThrowEnumException(typeof(common.net_proto.proto_type), num); break;
        }
        // This line is reached only if ThrowEnumException returns for an unknown code, and
        // HEARTBEAT, the default, is what comes back then.
        return default(common.net_proto.proto_type);
    }
    /// <summary>
    /// Writes a notice in three fields. content is written under field 1 only when it is non-null,
    /// and an empty string is still written. begTime and duration go under fields 2 and 3 as signed
    /// 64-bit varints and are always written, zero included.
    /// </summary>
    private static void Write(common.notice value, ProtoBuf.ProtoWriter dest)
    {
        // As with net_proto, only the exact type is accepted, so subclass data cannot be lost
        // without notice.
        if (((object)value).GetType() != typeof(common.notice)) ThrowUnexpectedSubtype(typeof(common.notice), ((object)value).GetType());
        {
            string __typed_contentvalue = (string)value.content;
            if (__typed_contentvalue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(__typed_contentvalue, dest);
            }
        }
        {
            // A negative begTime or duration takes ten varint bytes under the int64 encoding,
            // because it is sign-extended rather than zigzag-encoded.
            long __typed_begTimevalue = (long)value.begTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__typed_begTimevalue, dest);
        }
        {
            long __typed_durationvalue = (long)value.duration;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__typed_durationvalue, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges a notice from source, following the same create-on-first-field, last-value-wins
    /// pattern as the net_proto reader. An empty payload returns a new, registered notice.
    /// </summary>
    private static common.notice Read(common.notice value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new common.notice(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string __typed_val;
                        __typed_val = source.ReadString();
                        if (__typed_val != null) value.content = (string)__typed_val;
                    }
                    break;
                case 2:
                    if(value == null) { value = new common.notice(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The fields are read with ReadInt64, which matches the WriteInt64 calls in
                    // Write. Reading them as Int32 would not fit a 64-bit value that needs more
                    // than 32 bits.
                    value.begTime = (long)source.ReadInt64();
                    break;
                case 3:
                    if(value == null) { value = new common.notice(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.duration = (long)source.ReadInt64();
                    break;
                default:
                    if(value == null) { value = new common.notice(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if(value == null) { value = new common.notice(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes one opt_effected. hero_uid always goes on the wire. The nested messages
    /// skill_delta_hero, delta_assist and delta_aura, together with each buff in buff_delta_data,
    /// are written as length-prefixed sub-items through their own Write overloads. The scalar and
    /// string fields 4, 5, 6 and 9 are each omitted at their chosen skip value.
    /// </summary>
    private static void Write(common.opt_effected value, ProtoBuf.ProtoWriter dest)
    {
        // Subclasses are rejected so that the fixed field set below is all that ever represents
        // this type.
        if (((object)value).GetType() != typeof(common.opt_effected)) ThrowUnexpectedSubtype(typeof(common.opt_effected), ((object)value).GetType());
        {
            long __typed_hero_uidvalue = (long)value.hero_uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__typed_hero_uidvalue, dest);
        }
        {
            common.battle_hero __typed_skill_delta_herovalue = value.skill_delta_hero;
            if (__typed_skill_delta_herovalue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem reserves space for the length prefix, and EndSubItem fills it in
                // once the nested Write has finished. The two calls must stay paired around
                // exactly one nested Write.
                ProtoBuf.SubItemToken __token_skill_delta_herovalue = ProtoBuf.ProtoWriter.StartSubItem(__typed_skill_delta_herovalue, dest);
                Write(__typed_skill_delta_herovalue, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token_skill_delta_herovalue, dest);
            }
        }
        {
            System.Collections.Generic.List<common.battle_buff> __typed_buff_delta_datavalue = value.buff_delta_data;
            if (__typed_buff_delta_datavalue != null)
            {
                // The repeated field is not packed: each buff gets its own field-3 header and
                // length prefix. Three buffs therefore produce three separate field-3 entries. A
                // null list writes nothing, and so does an empty one.
                foreach(common.battle_buff item in __typed_buff_delta_datavalue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Write(item, dest) resolves to the battle_buff overload. If item is a null
                    // element, it is handed to StartSubItem and Write as it stands.
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            string __typed_str_datavalue = (string)value.str_data;
            // str_data uses the null-or-empty skip rule, so "" is not distinguishable from an
            // absent value after a round trip.
            if (__typed_str_datavalue != null && __typed_str_datavalue != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(__typed_str_datavalue, dest);
            }
        }
        {
            common.Camp __typed_delta_campvalue = (common.Camp)value.delta_camp;
            // RED is the value left unwritten, although its wire code is 1, not 0. So a
            // missing field 5 on read keeps whatever delta_camp already held. NONE is always
            // written, as code 0.
            if (__typed_delta_campvalue != common.Camp.RED)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                // Codes are fixed at NONE=0, RED=1 and BLUE=2, matching the read-side table. The
                // RED case is unreachable here because of the guard above, but it keeps the table
                // complete.
                switch(__typed_delta_campvalue)
                {
                    case common.Camp.NONE: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                    case common.Camp.RED: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                    case common.Camp.BLUE: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                    // A Camp value outside the three named members throws after header 5 has
                    // already been written.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, __typed_delta_campvalue); break;
                }
            }
        }
        {
            int __typed_delta_datavalue = (int)value.delta_data;
            // A delta_data of 0 is omitted. A reader merging into a reused object keeps its
            // previous delta_data rather than resetting it to 0.
            if (__typed_delta_datavalue != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(__typed_delta_datavalue, dest);
            }
        }
        {
            // delta_assist and delta_aura are written the same way as skill_delta_hero, each in
            // its own sub-item under fields 7 and 8.
            common.battle_assist_unit __typed_delta_assistvalue = value.delta_assist;
            if (__typed_delta_assistvalue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken __token_delta_assistvalue = ProtoBuf.ProtoWriter.StartSubItem(__typed_delta_assistvalue, dest);
                Write(__typed_delta_assistvalue, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token_delta_assistvalue, dest);
            }
        }
        {
            common.battle_aura_unit __typed_delta_auravalue = value.delta_aura;
            if (__typed_delta_auravalue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken __token_delta_auravalue = ProtoBuf.ProtoWriter.StartSubItem(__typed_delta_auravalue, dest);
                Write(__typed_delta_auravalue, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token_delta_auravalue, dest);
            }
        }
        {
            long __typed_assist_creatorvalue = (long)value.assist_creater;
            // An assist_creater of 0 means "none" and is not written. Any other value, negative
            // ones included, is written as an int64 varint under field 9.
            if (__typed_assist_creatorvalue != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(__typed_assist_creatorvalue, dest);
            }
        }
        // Unknown fields kept from an earlier read of this object are re-emitted last.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges an opt_effected from source. Nested messages merge into the instances value already
    /// holds, and each buff element is built from scratch. The method returns a non-null instance
    /// even for an empty payload.
    /// </summary>
    private static common.opt_effected Read(common.opt_effected value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.hero_uid = (long)source.ReadInt64();
                    break;
                case 2:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        common.battle_hero __typed_val;
                        // The existing nested object is passed to Read, so a second field-2 entry,
                        // or a read into a reused opt_effected, merges into that object rather
                        // than building a new one.
                        var __old_val_value = value.skill_delta_hero;
                        // StartSubItem reads the length prefix and limits the nested Read to that
                        // many bytes. The nested loop then sees ReadFieldHeader return 0 at the
                        // boundary, and EndSubItem checks the boundary was reached exactly.
                        ProtoBuf.SubItemToken __token_val = ProtoBuf.ProtoReader.StartSubItem(source);
                        __typed_val = Read(__old_val_value, source);
                        ProtoBuf.ProtoReader.EndSubItem(__token_val, source);
                        // Only a non-null result is stored, so the reference held before the call
                        // is never cleared by this assignment.
                        if((object)__typed_val != null) value.skill_delta_hero = __typed_val;
                    }
                    break;
                case 3:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        var __list_value = value.buff_delta_data;
                        if (__list_value == null) __list_value = new System.Collections.Generic.List<common.battle_buff>();
                        // This holds the current field number, 3, so that the loop below can ask
                        // for more entries with that same number.
                        int __arrayLength_value = source.FieldNumber;
                        // A do-while is used because the header for the first element has already
                        // been consumed by the outer loop. Every later pass consumes its own
                        // header through TryReadFieldHeader.
                        do
                        {
                            System.Collections.Generic.List<common.battle_buff> __old_valueitem = __list_value;
                            ProtoBuf.SubItemToken __token_valueitem = ProtoBuf.ProtoReader.StartSubItem(source);
                            // default(battle_buff) is passed, so each element is read into a fresh
                            // object rather than merged into an existing one.
                            common.battle_buff __newItem_valueitem = Read(default(common.battle_buff), source);
                            ProtoBuf.ProtoReader.EndSubItem(__token_valueitem, source);
                            // TryReadFieldHeader(3) continues only while the very next header is
                            // field 3. If field-3 entries are separated by other fields, the outer
                            // switch reaches case 3 again and starts a new run.
                            __old_valueitem.Add(__newItem_valueitem);
                        } while(source.TryReadFieldHeader(__arrayLength_value));
                    }
                    break;
                case 4:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string __typed_val;
                        __typed_val = source.ReadString();
                        if (__typed_val != null) value.str_data = (string)__typed_val;
                    }
                    break;
                case 5:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        int __typed_delta_campraw;
                        common.Camp __typed_delta_campvalue = default(common.Camp);
                        __typed_delta_campraw = source.ReadInt32();
                        // The mapping is the exact inverse of the table in Write: 0 gives NONE, 1
                        // gives RED and 2 gives BLUE. A stream from this writer that lacks field 5
                        // leaves delta_camp unchanged, which is where a RED value is meant to come
                        // from.
                        switch(__typed_delta_campraw)
                        {
                            case 0: __typed_delta_campvalue = common.Camp.NONE; break;
                            case 1: __typed_delta_campvalue = common.Camp.RED; break;
                            case 2: __typed_delta_campvalue = common.Camp.BLUE; break;
                            // For an unknown camp code, if ThrowEnumException returns, delta_camp
                            // is set to default(Camp).
                            default: source.ThrowEnumException(typeof(common.Camp), __typed_delta_campraw); break;
                        }
                        value.delta_camp = (common.Camp)__typed_delta_campvalue;
                    }
                    break;
                case 6:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.delta_data = (int)source.ReadInt32();
                    break;
                case 7:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        common.battle_assist_unit __typed_val;
                        var __old_val_value = value.delta_assist;
                        ProtoBuf.SubItemToken __token_val = ProtoBuf.ProtoReader.StartSubItem(source);
                        __typed_val = Read(__old_val_value, source);
                        ProtoBuf.ProtoReader.EndSubItem(__token_val, source);
                        if((object)__typed_val != null) value.delta_assist = __typed_val;
                    }
                    break;
                case 8:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        common.battle_aura_unit __typed_val;
                        var __old_val_value = value.delta_aura;
                        ProtoBuf.SubItemToken __token_val = ProtoBuf.ProtoReader.StartSubItem(source);
                        __typed_val = Read(__old_val_value, source);
                        ProtoBuf.ProtoReader.EndSubItem(__token_val, source);
                        if((object)__typed_val != null) value.delta_aura = __typed_val;
                    }
                    break;
                case 9:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // assist_creater is read as a 64-bit varint, matching the WriteInt64 used on
                    // the write side.
                    value.assist_creater = (long)source.ReadInt64();
                    break;
                default:
                    if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if(value == null) { value = new common.opt_effected(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes an other_see_me. Fields 1 to 13 and 16 are always written, even when zero. team
    /// (field 14) is written as a length-prefixed sub-item when it is non-null, and show_id (field
    /// 15) is written when it is non-null. An all-zero instance still costs a header and a zero
    /// byte for each numeric field.
    /// </summary>
    private static void Write(common.other_see_me value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(common.other_see_me)) ThrowUnexpectedSubtype(typeof(common.other_see_me), ((object)value).GetType());
        {
            // game_time is the only 64-bit scalar here, and all the other counters are int32. A
            // reader using ReadInt32 on field 1 would fail to fit a value that needs more than 32
            // bits.
            long __typed_game_timevalue = (long)value.game_time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__typed_game_timevalue, dest);
        }
        {
            // Fields 2 to 13 repeat the same pattern: an unconditional header plus an int32
            // varint. Each costs two bytes when the value is from 0 to 127.
            int __typed_collect_cardvalue = (int)value.collect_card;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_collect_cardvalue, dest);
        }
        {
            int __typed_game_totalvalue = (int)value.game_total;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_game_totalvalue, dest);
        }
        {
            int __typed_finish_achievevalue = (int)value.finish_achieve;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_finish_achievevalue, dest);
        }
        {
            int __typed_collect_equipvalue = (int)value.collect_equip;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_collect_equipvalue, dest);
        }
        {
            int __typed_finish_challengevalue = (int)value.finish_challenge;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_finish_challengevalue, dest);
        }
        {
            int __typed_ladder_winvalue = (int)value.ladder_win;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_ladder_winvalue, dest);
        }
        {
            int __typed_max_cupvalue = (int)value.max_cup;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_max_cupvalue, dest);
        }
        {
            int __typed_ladder_mvpvalue = (int)value.ladder_mvp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_ladder_mvpvalue, dest);
        }
        {
            int __typed_ladder_herovalue = (int)value.ladder_hero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_ladder_herovalue, dest);
        }
        {
            int __typed_casual_winvalue = (int)value.casual_win;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_casual_winvalue, dest);
        }
        {
            int __typed_casual_mvpvalue = (int)value.casual_mvp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_casual_mvpvalue, dest);
        }
        {
            int __typed_casual_herovalue = (int)value.casual_hero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_casual_herovalue, dest);
        }
        {
            common.others_select_team __typed_teamvalue = value.team;
            if (__typed_teamvalue != null)
            {
                // Field 14 takes two tag bytes, because (14<<3)|2 = 114 is under 128 and so fits
                // in a single byte. The larger tag only starts from field 16, as shown below.
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken __token_teamvalue = ProtoBuf.ProtoWriter.StartSubItem(__typed_teamvalue, dest);
                Write(__typed_teamvalue, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token_teamvalue, dest);
            }
        }
        {
            string __typed_show_idvalue = (string)value.show_id;
            // Only null is skipped, so an empty show_id is still sent as header 0x7A with length
            // 0.
            if (__typed_show_idvalue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(__typed_show_idvalue, dest);
            }
        }
        {
            int __typed_avatarvalue = (int)value.avatar;
            // Field 16 is the first that needs a two-byte tag: (16<<3)|0 = 128, which is written
            // as the varint 0x80 0x01. An avatar of 5 therefore takes three bytes in total.
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__typed_avatarvalue, dest);
        }
        // Extension data comes after field 16, so preserved unknown fields always follow the known
        // ones in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges an other_see_me from source. Each numeric field is overwritten only when present in
    /// the stream, team merges into the instance already held, and an empty payload yields a new,
    /// registered object.
    /// </summary>
    private static common.other_see_me Read(common.other_see_me value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.game_time = (long)source.ReadInt64();
                    break;
                case 2:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.collect_card = (int)source.ReadInt32();
                    break;
                case 3:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.game_total = (int)source.ReadInt32();
                    break;
                case 4:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.finish_achieve = (int)source.ReadInt32();
                    break;
                case 5:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.collect_equip = (int)source.ReadInt32();
                    break;
                case 6:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.finish_challenge = (int)source.ReadInt32();
                    break;
                case 7:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.ladder_win = (int)source.ReadInt32();
                    break;
                case 8:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.max_cup = (int)source.ReadInt32();
                    break;
                case 9:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.ladder_mvp = (int)source.ReadInt32();
                    break;
                case 10:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.ladder_hero = (int)source.ReadInt32();
                    break;
                case 11:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.casual_win = (int)source.ReadInt32();
                    break;
                case 12:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.casual_mvp = (int)source.ReadInt32();
                    break;
                case 13:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.casual_hero = (int)source.ReadInt32();
                    break;
                case 14:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        common.others_select_team __typed_val;
                        // The current team is passed to the others_select_team reader so that its
                        // fields are merged in place. The sub-item token bounds that read to the
                        // length of field 14.
                        var __old_val_value = value.team;
                        ProtoBuf.SubItemToken __token_val = ProtoBuf.ProtoReader.StartSubItem(source);
                        __typed_val = Read(__old_val_value, source);
                        ProtoBuf.ProtoReader.EndSubItem(__token_val, source);
                        if((object)__typed_val != null) value.team = __typed_val;
                    }
                    break;
                case 15:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string __typed_val;
                        __typed_val = source.ReadString();
                        // A zero-length show_id on the wire sets show_id to "", because ReadString
                        // does not return null for it.
                        if (__typed_val != null) value.show_id = (string)__typed_val;
                    }
                    break;
                case 16:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.avatar = (int)source.ReadInt32();
                    break;
                default:
                    if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Unknown fields, including any numbered above 16 from a newer schema, are
                    // stored on the object for the matching Write to emit again.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // This guarantees a non-null result, so a parent reader can assign team or any other
        // nested field from this return value without an extra check.
        if(value == null) { value = new common.other_see_me(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
}

public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one friend_info message from the reader, field by field, until ReadFieldHeader
    /// returns 0 at the end of the message or sub-item. The object is created on the first field,
    /// or reused when the caller passes one in. Fields 1–10 go to known members. Any other field
    /// number is stored as extension data. A field that appears twice keeps its last scalar value,
    /// while repeated entries of field 8 accumulate into the msgs list.
    /// </summary>
    private static slg_message.friend_info Read(slg_message.friend_info value, ProtoBuf.ProtoReader source)
    {
        // Holds the decoded status for field 7. It is declared outside the loop, so it starts at
        // the enum's default and is overwritten on each occurrence of field 7.
        slg_message.friend_online_status tmp15 = default;
        int fieldNumber;
        // The loop ends when the header read returns 0 or less. An empty input therefore skips the
        // switch entirely and falls through to the creation step after the loop.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case (1):
                    // Each case repeats this lazy creation, so whichever field arrives first
                    // builds the object. NoteObject registers it with the reader before any member
                    // is filled.
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp0 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        value = tmp0;
                    }
                    // ReadInt64 decodes the varint payload of field 1. A later field 1 in the same
                    // stream simply replaces the stored player_id.
                    long tmp1 = source.ReadInt64();
                    value.player_id = tmp1;
                    break;
                case (2):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp2 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
                    string tmp3 = source.ReadString();
                    // A null result leaves show_id unchanged. A zero-length string is still
                    // assigned, so "" and an absent field are distinct after reading.
                    if(tmp3 != default(string))
                    {
                        value.show_id = tmp3;
                    }
                    break;
                case (3):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp4 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
                    long tmp5 = source.ReadInt64();
                    value.request_time = tmp5;
                    break;
                case (4):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp6 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                        value = tmp6;
                    }
                    long tmp7 = source.ReadInt64();
                    value.create_time = tmp7;
                    break;
                case (5):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp8 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        value = tmp8;
                    }
                    string tmp9 = source.ReadString();
                    if(tmp9 != default(string))
                    {
                        value.name = tmp9;
                    }
                    break;
                case (6):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp10 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                        value = tmp10;
                    }
                    int tmp11 = source.ReadInt32();
                    value.avatar = tmp11;
                    break;
                case (7):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp12 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                        value = tmp12;
                    }
                    int tmp13 = source.ReadInt32();
                    // Wire codes map one-to-one onto the enum: 1 is OFFLINE_STATUS, 2 is
                    // ONLINE_STATUS and 3 is CHALLENGE_STATUS. For example, a varint of 2 on field
                    // 7 sets status to ONLINE_STATUS.
                    switch(tmp13)
                    {
                        case (1):
                            tmp15 = slg_message.friend_online_status.OFFLINE_STATUS;
                            break;
                        case (2):
                            tmp15 = slg_message.friend_online_status.ONLINE_STATUS;
                            break;
                        case (3):
                            tmp15 = slg_message.friend_online_status.CHALLENGE_STATUS;
                            break;
                        default:
                            // Any code outside 1..3, including 0, is passed to ThrowEnumException
                            // for the enum type together with the raw number read.
                            source.ThrowEnumException(typeof(slg_message.friend_online_status), tmp13);
                            break;
                    }
                    // status receives whatever tmp15 holds after the switch, which is the mapping
                    // chosen just above for codes 1–3.
                    slg_message.friend_online_status tmp16 = tmp15;
                    value.status = tmp16;
                    break;
                case (8):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp17 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp17, source);
                        value = tmp17;
                    }
                    // Items are added to the list held in value.msgs, or to a fresh list when that
                    // member is null.
                    System.Collections.Generic.List<slg_message.friend_chat_push> tmp18 = value.msgs;
                    if(tmp18 == default(System.Collections.Generic.List<slg_message.friend_chat_push>))
                    {
                        tmp18 = new System.Collections.Generic.List<slg_message.friend_chat_push>();
                    }
                    // Remembers the current field number (8) so the do/while below keeps consuming
                    // entries only while the very next header carries the same number.
                    int tmp19 = source.FieldNumber;
                    // Each pass reads one friend_chat_push. Three consecutive field-8 entries
                    // yield three Add calls in one visit to this case. A field-8 entry that
                    // appears later, after another field, re-enters case 8 and continues from
                    // value.msgs.
                    do
                    {
                        System.Collections.Generic.List<slg_message.friend_chat_push> tmp20 = tmp18;
                        // StartSubItem bounds reading to this element's length prefix, so the
                        // nested Read stops at the element's end. EndSubItem then returns to the
                        // enclosing message. The two calls have to stay paired around the nested
                        // Read.
                        ProtoBuf.SubItemToken tmp21 = ProtoBuf.ProtoReader.StartSubItem(source);
                        slg_message.friend_chat_push tmp22 = Read(default(slg_message.friend_chat_push), source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp21, source);
                        tmp20.Add(tmp22);
                    }
                    while(source.TryReadFieldHeader(tmp19));
                    break;
                case (9):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp23 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp23, source);
                        value = tmp23;
                    }
                    bool tmp24 = source.ReadBoolean();
                    value.unread_msg = tmp24;
                    break;
                case (10):
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp25 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp25, source);
                        value = tmp25;
                    }
                    int tmp26 = source.ReadInt32();
                    value.cup = tmp26;
                    break;
                // Unrecognised field numbers still force the object into existence, because the
                // extension data has to be attached to an instance.
                default:
                    if(value == default(slg_message.friend_info))
                    {
                        slg_message.friend_info tmp27 = new slg_message.friend_info();
                        ProtoBuf.ProtoReader.NoteObject(tmp27, source);
                        value = tmp27;
                    }
                    // The unknown field is kept on the object, so the matching Write's
                    // AppendExtensionData can emit it again.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Reached when the message had no fields at all. The method then returns a new, registered
        // friend_info with default members rather than null.
        if(value == default(slg_message.friend_info))
        {
            slg_message.friend_info tmp28 = new slg_message.friend_info();
            ProtoBuf.ProtoReader.NoteObject(tmp28, source);
            value = tmp28;
        }
        return value;
    }

    /// <summary>
    /// Writes a bare friend_online_status as field 1, varint-encoded, using the same 1/2/3 codes
    /// the readers accept. CHALLENGE_STATUS, for example, is emitted as field 1 with the value 3.
    /// </summary>
    private static void Write(slg_message.friend_online_status value, ProtoBuf.ProtoWriter dest)
    {
        // The header is written before the switch, so a value outside the three named members has
        // already emitted field 1's header when the enum exception is raised.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case (slg_message.friend_online_status.OFFLINE_STATUS):
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case (slg_message.friend_online_status.ONLINE_STATUS):
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case (slg_message.friend_online_status.CHALLENGE_STATUS):
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                // Values with no mapped code are handed to ThrowEnumException together with the
                // writer.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }

    /// <summary>
    /// Reads one int32 and converts it through the same 1→OFFLINE_STATUS, 2→ONLINE_STATUS,
    /// 3→CHALLENGE_STATUS table used for field 7 of friend_info. The result depends only on the
    /// number read from the source.
    /// </summary>
    private static slg_message.friend_online_status Read(slg_message.friend_online_status value, ProtoBuf.ProtoReader source)
    {
        slg_message.friend_online_status tmp13 = default;
        int tmp0 = source.ReadInt32();
        // Codes other than 1, 2 or 3 reach ThrowEnumException with the raw value.
        switch(tmp0)
        {
            case (1):
                tmp13 = slg_message.friend_online_status.OFFLINE_STATUS;
                break;
            case (2):
                tmp13 = slg_message.friend_online_status.ONLINE_STATUS;
                break;
            case (3):
                tmp13 = slg_message.friend_online_status.CHALLENGE_STATUS;
                break;
            default:
                source.ThrowEnumException(typeof(slg_message.friend_online_status), tmp0);
                break;
        }
        slg_message.friend_online_status tmp14 = tmp13;
        return tmp14;
    }

    /// <summary>
    /// Serialises friend_status_push as player_id on field 1 and status on field 2, then any
    /// retained unknown fields.
    /// </summary>
    private static void Write(slg_message.friend_status_push value, ProtoBuf.ProtoWriter dest)
    {
        // Comparing exact Type objects rejects instances of derived classes. This serializer only
        // knows the members declared on friend_status_push itself.
        if((object)value.GetType() != typeof(slg_message.friend_status_push))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.friend_status_push), value.GetType());
        }
        // player_id has no default check, so field 1 is always written, even when it is 0.
        long tmp0 = value.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmp0, dest);
        slg_message.friend_online_status tmp1 = value.status;
        // status is likewise always written. Its header goes out before the mapping switch.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        switch(tmp1)
        {
            case (slg_message.friend_online_status.OFFLINE_STATUS):
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case (slg_message.friend_online_status.ONLINE_STATUS):
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case (slg_message.friend_online_status.CHALLENGE_STATUS):
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp1);
                break;
        }
        // Re-emits unknown fields captured by the Read below, so a message read and written again
        // keeps fields this model does not name.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Same read pattern as friend_info, limited to player_id (field 1) and status (field 2). Any
    /// other number goes to extension data.
    /// </summary>
    private static slg_message.friend_status_push Read(slg_message.friend_status_push value, ProtoBuf.ProtoReader source)
    {
        // Shared across iterations. If field 2 appears twice, the second mapped code overwrites
        // the first.
        slg_message.friend_online_status tmp10 = default;
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case (1):
                    if(value == default(slg_message.friend_status_push))
                    {
                        slg_message.friend_status_push tmp0 = new slg_message.friend_status_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        value = tmp0;
                    }
                    long tmp1 = source.ReadInt64();
                    value.player_id = tmp1;
                    break;
                case (2):
                    if(value == default(slg_message.friend_status_push))
                    {
                        slg_message.friend_status_push tmp2 = new slg_message.friend_status_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
                    // Field 2 uses the 1..3 status code table. A code of 3, for instance, sets
                    // status to CHALLENGE_STATUS.
                    int tmp3 = source.ReadInt32();
                    switch(tmp3)
                    {
                        case (1):
                            tmp10 = slg_message.friend_online_status.OFFLINE_STATUS;
                            break;
                        case (2):
                            tmp10 = slg_message.friend_online_status.ONLINE_STATUS;
                            break;
                        case (3):
                            tmp10 = slg_message.friend_online_status.CHALLENGE_STATUS;
                            break;
                        default:
                            source.ThrowEnumException(typeof(slg_message.friend_online_status), tmp3);
                            break;
                    }
                    slg_message.friend_online_status tmp11 = tmp10;
                    value.status = tmp11;
                    break;
                default:
                    if(value == default(slg_message.friend_status_push))
                    {
                        slg_message.friend_status_push tmp12 = new slg_message.friend_status_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                        value = tmp12;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message still produces a registered friend_status_push with default members.
        if(value == default(slg_message.friend_status_push))
        {
            slg_message.friend_status_push tmp13 = new slg_message.friend_status_push();
            ProtoBuf.ProtoReader.NoteObject(tmp13, source);
            value = tmp13;
        }
        return value;
    }

    /// <summary>
    /// Writes the ladder type as field 1, then extension data. The type is always written, with no
    /// default check.
    /// </summary>
    private static void Write(slg_message.get_ladder_request value, ProtoBuf.ProtoWriter dest)
    {
        // Derived instances are rejected by exact-type comparison before anything is written.
        if((object)value.GetType() != typeof(slg_message.get_ladder_request))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.get_ladder_request), value.GetType());
        }
        slg_message.ladder_type tmp0 = value.type;
        // Codes on the wire run 1..4 in member order: PRESONAL_GLOBAL 1, PERSONAL_LOCAL 2,
        // TEAM_GOLBAL 3, TEAM_LOCAL 4. Any other value reaches ThrowEnumException after the header
        // is out.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(tmp0)
        {
            case (slg_message.ladder_type.PRESONAL_GLOBAL):
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case (slg_message.ladder_type.PERSONAL_LOCAL):
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case (slg_message.ladder_type.TEAM_GOLBAL):
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case (slg_message.ladder_type.TEAM_LOCAL):
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp0);
                break;
        }
        // Unknown fields collected by the Read below are appended after field 1.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes get_ladder_request, where only field 1 (the ladder type) is named. All other field
    /// numbers are kept as extension data.
    /// </summary>
    private static slg_message.get_ladder_request Read(slg_message.get_ladder_request value, ProtoBuf.ProtoReader source)
    {
        // Receives the decoded ladder type. It is declared before the loop, so a second field 1
        // replaces the earlier one.
        slg_message.ladder_type tmp12 = default;
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case (1):
                    if(value == default(slg_message.get_ladder_request))
                    {
                        slg_message.get_ladder_request tmp0 = new slg_message.get_ladder_request();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        value = tmp0;
                    }
                    int tmp1 = source.ReadInt32();
                    // Code 4 decodes to TEAM_LOCAL. Any code outside 1..4, including 0, throws.
                    switch(tmp1)
                    {
                        case (1):
                            tmp12 = slg_message.ladder_type.PRESONAL_GLOBAL;
                            break;
                        case (2):
                            tmp12 = slg_message.ladder_type.PERSONAL_LOCAL;
                            break;
                        case (3):
                            tmp12 = slg_message.ladder_type.TEAM_GOLBAL;
                            break;
                        case (4):
                            tmp12 = slg_message.ladder_type.TEAM_LOCAL;
                            break;
                        default:
                            source.ThrowEnumException(typeof(slg_message.ladder_type), tmp1);
                            break;
                    }
                    slg_message.ladder_type tmp13 = tmp12;
                    value.type = tmp13;
                    break;
                default:
                    if(value == default(slg_message.get_ladder_request))
                    {
                        slg_message.get_ladder_request tmp14 = new slg_message.get_ladder_request();
                        ProtoBuf.ProtoReader.NoteObject(tmp14, source);
                        value = tmp14;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields still yields a non-null get_ladder_request.
        if(value == default(slg_message.get_ladder_request))
        {
            slg_message.get_ladder_request tmp15 = new slg_message.get_ladder_request();
            ProtoBuf.ProtoReader.NoteObject(tmp15, source);
            value = tmp15;
        }
        return value;
    }

    /// <summary>
    /// Serialises get_ladder_response in field order 1–6, then extension data. Every field here is
    /// optional on the wire: default values are skipped, so the reader leaves those members at
    /// whatever the new object starts with.
    /// </summary>
    private static void Write(slg_message.get_ladder_response value, ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != typeof(slg_message.get_ladder_response))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.get_ladder_response), value.GetType());
        }
        common.error_code tmp0 = value.err_code;
        ProtoBuf.SubItemToken tmp1;
        // err_code is written as a length-delimited sub-message only when it differs from its
        // default. The nested Write fills the body between StartSubItem and EndSubItem.
        if(tmp0 != default(common.error_code))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // The same token variable is reused for err_code and every ladder entry. This works
            // because each Start/End pair closes before the next one opens.
            tmp1 = ProtoBuf.ProtoWriter.StartSubItem(tmp0, dest);
            Write(tmp0, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmp1, dest);
        }
        // A null list writes nothing, and so does an empty list, since the loop body never runs.
        System.Collections.Generic.List<common.player_ladder> tmp2 = value.ladders;
        if(tmp2 != default(System.Collections.Generic.List<common.player_ladder>))
        {
            System.Collections.Generic.List<common.player_ladder> tmp3 = tmp2;
            System.Collections.Generic.List<common.player_ladder>.Enumerator enumerator = tmp3.GetEnumerator();
            while(enumerator.MoveNext())
            {
                common.player_ladder tmp4 = enumerator.Current;
                // Each ladder entry gets its own field-2 header and length-delimited body. Two
                // entries produce two separate field-2 records, which the reader's do/while
                // collects in order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                tmp1 = ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
                Write(tmp4, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp1, dest);
            }
        }
        int tmp5 = value.season_id;
        // Zero is skipped for season_id. The open_time and close_time checks below do the same for
        // 0, so a reader sees no field 3, 4 or 5 for those values.
        if(tmp5 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        }
        long tmp6 = value.open_time;
        if(tmp6 != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp6, dest);
        }
        long tmp7 = value.close_time;
        if(tmp7 != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp7, dest);
        }
        // show_reward is written only when true. false produces no field 6.
        bool tmp8 = value.show_reward;
        if(tmp8)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(tmp8, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes get_ladder_response. It uses the same lazy creation and extension-data fallback as
    /// the other readers, with sub-messages for err_code and each ladder entry.
    /// </summary>
    private static slg_message.get_ladder_response Read(slg_message.get_ladder_response value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case (1):
                    if(value == default(slg_message.get_ladder_response))
                    {
                        slg_message.get_ladder_response tmp0 = new slg_message.get_ladder_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        value = tmp0;
                    }
                    // The current err_code is handed to the nested Read inside a length-bounded
                    // sub-item.
                    common.error_code tmp1 = value.err_code;
                    ProtoBuf.SubItemToken tmp2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    common.error_code tmp3 = Read(tmp1, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp2, source);
                    common.error_code tmp4 = tmp3;
                    // The result is stored only when it is not the default, so a read that yields
                    // the default leaves value.err_code as it was.
                    if(tmp4 != default(common.error_code))
                    {
                        value.err_code = tmp4;
                    }
                    break;
                case (2):
                    if(value == default(slg_message.get_ladder_response))
                    {
                        slg_message.get_ladder_response tmp5 = new slg_message.get_ladder_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                        value = tmp5;
                    }
                    // Ladder entries are added to value.ladders, or to a new list if that member
                    // is null.
                    System.Collections.Generic.List<common.player_ladder> tmp6 = value.ladders;
                    if(tmp6 == default(System.Collections.Generic.List<common.player_ladder>))
                    {
                        tmp6 = new System.Collections.Generic.List<common.player_ladder>();
                    }
                    // Captures field number 2 so the loop keeps reading only while the next header
                    // is also field 2. A run of three entries is read in one visit.
                    int tmp7 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<common.player_ladder> tmp8 = tmp6;
                        // Each player_ladder is read starting from the default, inside its own
                        // length-prefixed sub-item, so entries are never merged with one another.
                        ProtoBuf.SubItemToken tmp9 = ProtoBuf.ProtoReader.StartSubItem(source);
                        common.player_ladder tmp10 = Read(default(common.player_ladder), source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp9, source);
                        tmp8.Add(tmp10);
                    }
                    while(source.TryReadFieldHeader(tmp7));
                    break;
                case (3):
                    if(value == default(slg_message.get_ladder_response))
                    {
                        slg_message.get_ladder_response tmp11 = new slg_message.get_ladder_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp11, source);
                        value = tmp11;
                    }
                    int tmp12 = source.ReadInt32();
                    value.season_id = tmp12;
                    break;
                case (4):
                    if(value == default(slg_message.get_ladder_response))
                    {
                        slg_message.get_ladder_response tmp13 = new slg_message.get_ladder_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp13, source);
                        value = tmp13;
                    }
                    long tmp14 = source.ReadInt64();
                    value.open_time = tmp14;
                    break;
                case (5):
                    if(value == default(slg_message.get_ladder_response))
                    {
                        slg_message.get_ladder_response tmp15 = new slg_message.get_ladder_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp15, source);
                        value = tmp15;
                    }
                    long tmp16 = source.ReadInt64();
                    value.close_time = tmp16;
                    break;
                case (6):
                    if(value == default(slg_message.get_ladder_response))
                    {
                        slg_message.get_ladder_response tmp17 = new slg_message.get_ladder_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp17, source);
                        value = tmp17;
                    }
                    bool tmp18 = source.ReadBoolean();
                    value.show_reward = tmp18;
                    break;
                default:
                    if(value == default(slg_message.get_ladder_response))
                    {
                        slg_message.get_ladder_response tmp19 = new slg_message.get_ladder_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp19, source);
                        value = tmp19;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // No fields at all still returns a fresh, registered get_ladder_response.
        if(value == default(slg_message.get_ladder_response))
        {
            slg_message.get_ladder_response tmp20 = new slg_message.get_ladder_response();
            ProtoBuf.ProtoReader.NoteObject(tmp20, source);
            value = tmp20;
        }
        return value;
    }

    /// <summary>
    /// Writes global_chat_push. The fields are handled unevenly: player_id and time are always
    /// sent; show_id and msg are sent when non-null, even if empty; voice and name are sent only
    /// when non-null and non-empty; avatar only when non-zero.
    /// </summary>
    private static void Write(slg_message.global_chat_push value, ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != typeof(slg_message.global_chat_push))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.global_chat_push), value.GetType());
        }
        // No default check: field 1 is emitted even for player_id 0.
        long tmp0 = value.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmp0, dest);
        // Only null is filtered. show_id = "" still writes field 2 with a zero-length payload.
        string tmp1 = value.show_id;
        if(tmp1 != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        // time is always written as field 3.
        long tmp2 = value.time;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmp2, dest);
        // msg follows the same null-only rule as show_id, so an empty msg is still sent as field
        // 4.
        string tmp3 = value.msg;
        if(tmp3 != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
        }
        // Both null and "" suppress field 5. A reader therefore cannot tell an empty voice from an
        // absent one.
        string tmp4 = value.voice;
        if(tmp4 != default(string))
        {
            if(tmp4 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
            }
        }
        // avatar 0 is omitted from field 6.
        int tmp5 = value.avatar;
        if(tmp5 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        }
        // name uses the same null-or-empty rule as voice, on field 7.
        string tmp6 = value.name;
        if(tmp6 != default(string))
        {
            if(tmp6 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
            }
        }
        // Retained unknown fields go last, after fields 1–7.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes global_chat_push fields 1–7, assigning strings only when ReadString returns
    /// non-null. Numbers outside 1–7 go to extension data.
    /// </summary>
    private static slg_message.global_chat_push Read(slg_message.global_chat_push value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case (1):
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp0 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        value = tmp0;
                    }
                    long tmp1 = source.ReadInt64();
                    value.player_id = tmp1;
                    break;
                case (2):
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp2 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
                    // String fields 2, 4, 5 and 7 share this pattern: a null read leaves the
                    // member untouched, and any other string, including "", is stored.
                    string tmp3 = source.ReadString();
                    if(tmp3 != default(string))
                    {
                        value.show_id = tmp3;
                    }
                    break;
                case (3):
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp4 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
                    long tmp5 = source.ReadInt64();
                    value.time = tmp5;
                    break;
                case (4):
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp6 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                        value = tmp6;
                    }
                    string tmp7 = source.ReadString();
                    if(tmp7 != default(string))
                    {
                        value.msg = tmp7;
                    }
                    break;
                case (5):
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp8 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        value = tmp8;
                    }
                    string tmp9 = source.ReadString();
                    if(tmp9 != default(string))
                    {
                        value.voice = tmp9;
                    }
                    break;
                case (6):
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp10 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                        value = tmp10;
                    }
                    int tmp11 = source.ReadInt32();
                    value.avatar = tmp11;
                    break;
                case (7):
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp12 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                        value = tmp12;
                    }
                    string tmp13 = source.ReadString();
                    if(tmp13 != default(string))
                    {
                        value.name = tmp13;
                    }
                    break;
                default:
                    if(value == default(slg_message.global_chat_push))
                    {
                        slg_message.global_chat_push tmp14 = new slg_message.global_chat_push();
                        ProtoBuf.ProtoReader.NoteObject(tmp14, source);
                        value = tmp14;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message still yields a registered global_chat_push with default members.
        if(value == default(slg_message.global_chat_push))
        {
            slg_message.global_chat_push tmp15 = new slg_message.global_chat_push();
            ProtoBuf.ProtoReader.NoteObject(tmp15, source);
            value = tmp15;
        }
        return value;
    }

    /// <summary>
    /// Writes global_chat_request as msg on field 1 and voice on field 2. Each is skipped when null
    /// or empty, so a request with both empty serialises to extension data only.
    /// </summary>
    private static void Write(slg_message.global_chat_request value, ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != typeof(slg_message.global_chat_request))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.global_chat_request), value.GetType());
        }
        // The outer check removes null and the inner check removes "". Only a non-empty msg
        // produces field 1.
        string tmp0 = value.msg;
        if(tmp0 != default(string))
        {
            if(tmp0 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
            }
        }
        // voice applies the same two checks before field 2 is written.
        string tmp1 = value.voice;
        if(tmp1 != default(string))
        {
            if(tmp1 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
            }
        }
        // Unknown fields kept from an earlier read are written after fields 1 and 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes global_chat_request, mapping field 1 to msg and field 2 to voice. Other numbers
    /// become extension data.
    /// </summary>
    private static slg_message.global_chat_request Read(slg_message.global_chat_request value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case (1):
                    if(value == default(slg_message.global_chat_request))
                    {
                        slg_message.global_chat_request tmp0 = new slg_message.global_chat_request();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        value = tmp0;
                    }
                    // A null string leaves msg unchanged. Any returned string, including "", is
                    // stored.
                    string tmp1 = source.ReadString();
                    if(tmp1 != default(string))
                    {
                        value.msg = tmp1;
                    }
                    break;
                case (2):
                    if(value == default(slg_message.global_chat_request))
                    {
                        slg_message.global_chat_request tmp2 = new slg_message.global_chat_request();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
                    string tmp3 = source.ReadString();
                    if(tmp3 != default(string))
                    {
                        value.voice = tmp3;
                    }
                    break;
                default:
                    if(value == default(slg_message.global_chat_request))
                    {
                        slg_message.global_chat_request tmp4 = new slg_message.global_chat_request();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // With no fields present, the returned object is a new global_chat_request whose strings
        // are not set by this method.
        if(value == default(slg_message.global_chat_request))
        {
            slg_message.global_chat_request tmp5 = new slg_message.global_chat_request();
            ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            value = tmp5;
        }
        return value;
    }

    /// <summary>
    /// Writes global_chat_response, which carries only err_code on field 1 plus extension data.
    /// </summary>
    private static void Write(slg_message.global_chat_response value, ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != typeof(slg_message.global_chat_response))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.global_chat_response), value.GetType());
        }
        // err_code is omitted when it equals its default. Otherwise it is written as a
        // length-delimited sub-message through the nested Write.
        common.error_code tmp0 = value.err_code;
        if(tmp0 != default(common.error_code))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmp1 = ProtoBuf.ProtoWriter.StartSubItem(tmp0, dest);
            Write(tmp0, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmp1, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes global_chat_response, where field 1 is read as a nested error_code. Every other
    /// field number becomes extension data.
    /// </summary>
    private static slg_message.global_chat_response Read(slg_message.global_chat_response value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case (1):
                    if(value == default(slg_message.global_chat_response))
                    {
                        slg_message.global_chat_response tmp0 = new slg_message.global_chat_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        value = tmp0;
                    }
                    // The existing err_code is passed into the nested Read, and the result is kept
                    // below only when it is not the default.
                    common.error_code tmp1 = value.err_code;
                    ProtoBuf.SubItemToken tmp2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    common.error_code tmp3 = Read(tmp1, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp2, source);
                    common.error_code tmp4 = tmp3;
                    if(tmp4 != default(common.error_code))
                    {
                        value.err_code = tmp4;
                    }
                    break;
                default:
                    if(value == default(slg_message.global_chat_response))
                    {
                        slg_message.global_chat_response tmp5 = new slg_message.global_chat_response();
                        ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                        value = tmp5;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // A message without fields returns a fresh global_chat_response instead of null.
        if(value == default(slg_message.global_chat_response))
        {
            slg_message.global_chat_response tmp6 = new slg_message.global_chat_response();
            ProtoBuf.ProtoReader.NoteObject(tmp6, source);
            value = tmp6;
        }
        return value;
    }

    /// <summary>
    /// Serialises gm_add_mail_req across fields 1–10 in order, then extension data. Numbers equal
    /// to 0, false, and null or empty strings are all left out.
    /// </summary>
    private static void Write(slg_message.gm_add_mail_req value, ProtoBuf.ProtoWriter dest)
    {
        // The exact-type comparison rejects subclasses before any field is written.
        if((object)value.GetType() != typeof(slg_message.gm_add_mail_req))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_add_mail_req), value.GetType());
        }
        // medal_id 0 is not written, so a reader sees no field 1 at all.
        int tmp0 = value.medal_id;
        if(tmp0 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        }
        // is_global goes out as field 2 only when true.
        bool tmp1 = value.is_global;
        if(tmp1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(tmp1, dest);
        }
        // A uid of 0 is skipped. Non-zero values are varint-encoded as int64, and a negative uid
        // takes the full ten-byte varint.
        long tmp2 = value.uid;
        if(tmp2 != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp2, dest);
        }
        // uid_list is written unpacked: each element gets its own field-4 header. For example, [7,
        // 9] becomes two field-4 varints, 7 then 9. A null or empty list writes nothing.
        System.Collections.Generic.List<long> tmp3 = value.uid_list;
        if(tmp3 != default(System.Collections.Generic.List<long>))
        {
            System.Collections.Generic.List<long> tmp4 = tmp3;
            System.Collections.Generic.List<long>.Enumerator enumerator = tmp4.GetEnumerator();
            while(enumerator.MoveNext())
            {
                long tmp5 = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(tmp5, dest);
            }
        }
        // title, content and icon each need to be non-null and non-empty before their field (5, 6
        // or 9) is written.
        string tmp6 = value.title;
        if(tmp6 != default(string))
        {
            if(tmp6 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
            }
        }
        string tmp7 = value.content;
        if(tmp7 != default(string))
        {
            if(tmp7 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
            }
        }
        // chest_id, destory_time and mail_id follow the zero-skip rule on fields 7, 8 and 10
        // respectively.
        int tmp8 = value.chest_id;
        if(tmp8 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp8, dest);
        }
        long tmp9 = value.destory_time;
        if(tmp9 != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp9, dest);
        }
        string tmp10 = value.icon;
        if(tmp10 != default(string))
        {
            if(tmp10 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp10, dest);
            }
        }
        int tmp11 = value.mail_id;
        if(tmp11 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp11, dest);
        }
        // Fields retained from a previous read are appended after field 10.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}

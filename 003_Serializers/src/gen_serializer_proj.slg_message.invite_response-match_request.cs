public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills an invite_response from the reader's current message. The object is created
    /// on the first field seen, whatever its number, so a caller can pass null or an existing
    /// instance to merge into. Fields 1 to 3 go into err_code, detail_code and invite_id, and any
    /// other field number is kept as extension data. The loop ends when ReadFieldHeader returns 0,
    /// at the end of the message or sub-item.
    /// </summary>
    private static global::slg_message.invite_response Read(global::slg_message.invite_response value, ProtoBuf.ProtoReader source)
    {
        // detailCode is declared outside the loop and is only assigned from a known wire number.
        // An unknown number throws before detail_code is set.
        global::slg_message.invite_response.detail detailCode = default;
        int num;
        // A field number that repeats overwrites the scalar set by the earlier occurrence, so the
        // last value on the wire wins. The err_code sub-message in field 1 is merged instead.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        // The same lazy-create block sits in every case. Whichever field arrives
                        // first creates the instance, and later fields reuse it.
                        if (value == null)
                        {
                            global::slg_message.invite_response newItem = new global::slg_message.invite_response();
                            // NoteObject registers the new instance with the reader before any
                            // field is stored in it. protobuf-net uses this for object-reference
                            // tracking, so keep this order if you add fields.
                            ProtoBuf.ProtoReader.NoteObject(newItem, source);
                            value = newItem;
                        }
                        // The existing err_code is passed down so that a second occurrence of
                        // field 1 merges into the object already read instead of replacing it.
                        common.error_code currentErrCode = value.err_code;
                        // StartSubItem and EndSubItem must be paired around the nested Read. The
                        // token bounds the length-delimited payload, so the nested loop stops at
                        // its end and not at the end of the outer message.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        common.error_code readErrCode = Read(currentErrCode, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        common.error_code newValue = readErrCode;
                        // If the nested Read returns null, err_code keeps its current value.
                        if (newValue != null)
                            value.err_code = newValue;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::slg_message.invite_response newItem = new global::slg_message.invite_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem, source);
                            value = newItem;
                        }
                        // Wire 0 maps to success and 1 maps to fail. For example, a varint of 1
                        // sets detail_code to fail, and 2 throws through ThrowEnumException.
                        int num2 = source.ReadInt32();
                        switch (num2)
                        {
                            case 0:
                                detailCode = global::slg_message.invite_response.detail.success;
                                break;
                            case 1:
                                detailCode = global::slg_message.invite_response.detail.fail;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::slg_message.invite_response.detail), num2);
                                break;
                        }
                        // This assignment is reached only after a recognised wire value, because
                        // the default branch throws first.
                        global::slg_message.invite_response.detail newValue2 = detailCode;
                        value.detail_code = newValue2;
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::slg_message.invite_response newItem = new global::slg_message.invite_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem, source);
                            value = newItem;
                        }
                        // invite_id is read as a 64-bit varint and stored with no range check.
                        long num3 = source.ReadInt64();
                        value.invite_id = num3;
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            global::slg_message.invite_response newItem = new global::slg_message.invite_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem, source);
                            value = newItem;
                        }
                        // An unrecognised field is copied into the object's extension data so that
                        // it is not lost. Writers in this class that call AppendExtensionData emit
                        // that data again.
                        source.AppendExtensionData(value);
                        continue;
                    }
            }
        // A message with no fields never enters the loop. This block still creates an instance, so
        // the method does not return null when given null.
        if (value == null)
        {
            global::slg_message.invite_response newItem = new global::slg_message.invite_response();
            ProtoBuf.ProtoReader.NoteObject(newItem, source);
            value = newItem;
        }
        return value;
    }

    /// <summary>
    /// Writes a bare invite_response.detail as field 1, which is the form used when the enum is
    /// serialized on its own and not inside a message. success is sent as 0 and fail as 1.
    /// </summary>
    private static void Write(global::slg_message.invite_response.detail value, ProtoBuf.ProtoWriter writer)
    {
        // The header is always field 1, whatever field the enum occupies inside a parent message.
        // Parent writers that hold this enum write their own header.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Because success maps to wire 0, a default-initialised detail is written normally and is
        // not rejected.
        switch (value)
        {
            case global::slg_message.invite_response.detail.success:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::slg_message.invite_response.detail.fail:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// The value parameter is not used. The result depends only on the varint read. For example, 0
    /// returns success, 1 returns fail, and any other number throws.
    /// </summary>
    private static global::slg_message.invite_response.detail Read(global::slg_message.invite_response.detail value, ProtoBuf.ProtoReader source)
    {
        // result starts at the enum's default, but it is returned only after a matching case has
        // assigned it, because the default branch throws.
        global::slg_message.invite_response.detail result = default(global::slg_message.invite_response.detail);
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                result = global::slg_message.invite_response.detail.success;
                break;
            case 1:
                result = global::slg_message.invite_response.detail.fail;
                break;
            default:
                source.ThrowEnumException(typeof(global::slg_message.invite_response.detail), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// item_opt_code has no wire value 0. OPT is sent as 1 and FETCH_REWARD as 2, so a default-initialized
    /// field whose underlying value is 0 throws here rather than being sent.
    /// </summary>
    private static void Write(global::slg_message.item_opt_code value, ProtoBuf.ProtoWriter writer)
    {
        // As with the other standalone enum writers, the header is always field 1 with varint wire
        // type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::slg_message.item_opt_code.OPT:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::slg_message.item_opt_code.FETCH_REWARD:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads a bare item_opt_code. The value parameter is ignored. Wire 1 gives OPT and 2 gives
    /// FETCH_REWARD. Wire 0 is not in the switch, so a zero on the wire throws rather than
    /// producing the enum's default.
    /// </summary>
    private static global::slg_message.item_opt_code Read(global::slg_message.item_opt_code value, ProtoBuf.ProtoReader source)
    {
        global::slg_message.item_opt_code result = default(global::slg_message.item_opt_code);
        int num = source.ReadInt32();
        switch (num)
        {
            case 1:
                result = global::slg_message.item_opt_code.OPT;
                break;
            case 2:
                result = global::slg_message.item_opt_code.FETCH_REWARD;
                break;
            default:
                source.ThrowEnumException(typeof(global::slg_message.item_opt_code), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// Serializes an item_opt_request as fields 1 (id), 2 (type) and 3 (opt_code), followed by any
    /// kept extension data. All three fields are written even when zero, so the output always
    /// carries them.
    /// </summary>
    private static void Write(global::slg_message.item_opt_request obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact item_opt_request type is accepted. A subclass instance is rejected,
        // because this writer knows only the base fields and would drop anything a subclass adds.
        if (obj.GetType() != typeof(global::slg_message.item_opt_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.item_opt_request), obj.GetType());
        // id and type are written as plain int32 varints. A negative int32 varint takes ten bytes
        // on the wire.
        int id = obj.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int type = obj.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        global::slg_message.item_opt_code opt_code = obj.opt_code;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        // This repeats the item_opt_code mapping inline: OPT is 1 and FETCH_REWARD is 2. Any change to that
        // mapping must be made here and in the standalone Write and Read as well.
        switch (opt_code)
        {
            case global::slg_message.item_opt_code.OPT:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::slg_message.item_opt_code.FETCH_REWARD:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, opt_code);
                break;
        }
        // Extension data collected by Read is appended after the known fields, so unknown fields
        // from an earlier read are passed on unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills an item_opt_request from the reader, creating it on the first field if obj is null.
    /// Fields 1 and 2 are int32 values and field 3 is the opt_code enum. Any other field number
    /// goes to extension data.
    /// </summary>
    private static global::slg_message.item_opt_request Read(global::slg_message.item_opt_request obj, ProtoBuf.ProtoReader reader)
    {
        // optCode is shared across loop iterations but always assigned before use in case 3,
        // because the only other branch throws.
        global::slg_message.item_opt_code optCode = default;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::slg_message.item_opt_request newItem = new global::slg_message.item_opt_request();
                            ProtoBuf.ProtoReader.NoteObject(newItem, reader);
                            obj = newItem;
                        }
                        // A repeated field 1 overwrites id, so the last occurrence wins.
                        int num2 = reader.ReadInt32();
                        global::slg_message.item_opt_request item_opt_request = obj;
                        int id = num2;
                        item_opt_request.id = id;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::slg_message.item_opt_request newItem2 = new global::slg_message.item_opt_request();
                            ProtoBuf.ProtoReader.NoteObject(newItem2, reader);
                            obj = newItem2;
                        }
                        // type is stored as the raw int32 from the wire, with no mapping or range
                        // check.
                        int num2 = reader.ReadInt32();
                        global::slg_message.item_opt_request item_opt_request2 = obj;
                        int type = num2;
                        item_opt_request2.type = type;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            global::slg_message.item_opt_request newItem3 = new global::slg_message.item_opt_request();
                            ProtoBuf.ProtoReader.NoteObject(newItem3, reader);
                            obj = newItem3;
                        }
                        int num2 = reader.ReadInt32();
                        // An unknown opt_code number throws, so a request carrying a value outside
                        // OPT or FETCH_REWARD is never returned.
                        switch (num2)
                        {
                            case 1:
                                optCode = global::slg_message.item_opt_code.OPT;
                                break;
                            case 2:
                                optCode = global::slg_message.item_opt_code.FETCH_REWARD;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::slg_message.item_opt_code), num2);
                                break;
                        }
                        // opt_code is assigned only after the inline switch has accepted wire 1 or
                        // 2.
                        global::slg_message.item_opt_code newOptCode = optCode;
                        obj.opt_code = newOptCode;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            global::slg_message.item_opt_request newItem5 = new global::slg_message.item_opt_request();
                            ProtoBuf.ProtoReader.NoteObject(newItem5, reader);
                            obj = newItem5;
                        }
                        // Unknown field numbers are preserved here so that Write can emit them
                        // again through AppendExtensionData.
                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        // An empty message still returns a new, registered instance rather than null.
        if (obj == null)
        {
            global::slg_message.item_opt_request newItem4 = new global::slg_message.item_opt_request();
            ProtoBuf.ProtoReader.NoteObject(newItem4, reader);
            obj = newItem4;
        }
        return obj;
    }

    /// <summary>
    /// Serializes an item_opt_response. err_code goes in field 1 and reward in field 2, both as
    /// length-delimited sub-messages. A null sub-object is left out entirely, so the reader keeps
    /// whatever that field already held.
    /// </summary>
    private static void Write(global::slg_message.item_opt_response obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::slg_message.item_opt_response))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.item_opt_response), obj.GetType());
        // WireType.String marks a length-delimited payload. Nested messages use it, and it is not
        // limited to text.
        common.error_code err_code = obj.err_code;
        if (err_code != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem returns a token that EndSubItem needs to close the length prefix. The
            // nested Write must run between the two calls, and the token must not be reused.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(err_code, writer);
            Write(err_code, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // reward follows the same null-skip and sub-item pattern as err_code, in field 2.
        common.chest_reward reward = obj.reward;
        if (reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
            Write(reward, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills an item_opt_response. Field 1 merges into err_code, field 2 merges into reward, and
    /// other fields go to extension data. Nested messages are passed their current value so that
    /// repeated occurrences merge.
    /// </summary>
    private static global::slg_message.item_opt_response Read(global::slg_message.item_opt_response obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::slg_message.item_opt_response newItem = new global::slg_message.item_opt_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem, reader);
                            obj = newItem;
                        }
                        // If err_code is currently null, the nested Read is given null and is
                        // expected to create the sub-object itself.
                        common.error_code currentErrCode = obj.err_code;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        common.error_code readErrCode = Read(currentErrCode, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        common.error_code err_code = readErrCode;
                        if (err_code != null)
                            obj.err_code = err_code;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::slg_message.item_opt_response newItem2 = new global::slg_message.item_opt_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem2, reader);
                            obj = newItem2;
                        }
                        // Passing the current reward lets the nested Read fill the existing object
                        // rather than replace it.
                        common.chest_reward currentReward = obj.reward;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        common.chest_reward readReward = Read(currentReward, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                        common.chest_reward reward = readReward;
                        // A null from the nested Read leaves reward unchanged.
                        if (reward != null)
                            obj.reward = reward;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            global::slg_message.item_opt_response newItem4 = new global::slg_message.item_opt_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem4, reader);
                            obj = newItem4;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        // Guarantees a non-null return even for a message with no fields.
        if (obj == null)
        {
            global::slg_message.item_opt_response newItem3 = new global::slg_message.item_opt_response();
            ProtoBuf.ProtoReader.NoteObject(newItem3, reader);
            obj = newItem3;
        }
        return obj;
    }

    /// <summary>
    /// Writes a bare ladder_type as field 1. The four members map to wire 1 to 4, and wire 0 is not
    /// used. A default-initialised or out-of-range ladder_type throws instead of being written.
    /// </summary>
    private static void Write(global::slg_message.ladder_type value, ProtoBuf.ProtoWriter writer)
    {
        // The fixed field-1 header matches the other standalone enum writers in this class.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::slg_message.ladder_type.PRESONAL_GLOBAL:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::slg_message.ladder_type.PERSONAL_LOCAL:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::slg_message.ladder_type.TEAM_GOLBAL:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case global::slg_message.ladder_type.TEAM_LOCAL:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Only 1 to 4 are accepted. For example, 3 maps to TEAM_GOLBAL, and 5 throws.
    /// </summary>
    private static global::slg_message.ladder_type Read(global::slg_message.ladder_type value, ProtoBuf.ProtoReader source)
    {
        global::slg_message.ladder_type result = default(global::slg_message.ladder_type);
        int num = source.ReadInt32();
        switch (num)
        {
            case 1:
                result = global::slg_message.ladder_type.PRESONAL_GLOBAL;
                break;
            case 2:
                result = global::slg_message.ladder_type.PERSONAL_LOCAL;
                break;
            case 3:
                result = global::slg_message.ladder_type.TEAM_GOLBAL;
                break;
            case 4:
                result = global::slg_message.ladder_type.TEAM_LOCAL;
                break;
            default:
                source.ThrowEnumException(typeof(global::slg_message.ladder_type), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// Serializes a login_request as field 1 (player_id) plus extension data. player_id is written
    /// even when it is 0.
    /// </summary>
    private static void Write(global::slg_message.login_request obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::slg_message.login_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.login_request), obj.GetType());
        // player_id is a 64-bit value sent as an int64 varint.
        long player_id = obj.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(player_id, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills a login_request from the reader. It branches with if/else rather than a switch because
    /// only field 1 is known. Every other number goes to extension data.
    /// </summary>
    private static global::slg_message.login_request Read(global::slg_message.login_request obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            if (num == 1)
            {
                if (obj == null)
                {
                    global::slg_message.login_request newItem = new global::slg_message.login_request();
                    ProtoBuf.ProtoReader.NoteObject(newItem, reader);
                    obj = newItem;
                }
                // A repeated field 1 overwrites player_id, so the last value wins.
                long num2 = reader.ReadInt64();
                global::slg_message.login_request login_request = obj;
                long player_id = num2;
                login_request.player_id = player_id;
            }
            else
            {
                if (obj == null)
                {
                    global::slg_message.login_request newItem2 = new global::slg_message.login_request();
                    ProtoBuf.ProtoReader.NoteObject(newItem2, reader);
                    obj = newItem2;
                }
                // Unknown fields are kept for re-emission by Write.
                reader.AppendExtensionData(obj);
            }
        // As in the other readers, an empty message still yields a new instance.
        if (obj == null)
        {
            global::slg_message.login_request newItem3 = new global::slg_message.login_request();
            ProtoBuf.ProtoReader.NoteObject(newItem3, reader);
            obj = newItem3;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a login_response. err_code and info are length-delimited sub-messages omitted
    /// when null, and battleId and banLeftTime are int64 varints omitted when 0. Because the zero
    /// values are not written, a receiver cannot tell an explicit 0 from an absent field.
    /// </summary>
    private static void Write(global::slg_message.login_response obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::slg_message.login_response))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.login_response), obj.GetType());
        common.error_code err_code = obj.err_code;
        if (err_code != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(err_code, writer);
            Write(err_code, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // info is written in field 2 with the same null check and sub-item token pairing as
        // err_code.
        common.player_info info = obj.info;
        if (info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
            Write(info, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
        // battleId is sent only when non-zero. For example, 0 produces no bytes for field 3, and
        // 42 produces a field-3 header followed by the varint 42.
        long battleId = obj.battleId;
        if (battleId != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(battleId, writer);
        }
        // banLeftTime follows the same rule in field 4. Any non-zero value is sent, negatives
        // included.
        long banLeftTime = obj.banLeftTime;
        if (banLeftTime != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(banLeftTime, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills a login_response. Fields are dispatched through nested ifs: the num != 1 branch
    /// handles 2, 3, 4 and unknown numbers, and the final else handles field 1 (err_code). Each
    /// branch creates the object lazily before storing into it.
    /// </summary>
    private static global::slg_message.login_response Read(global::slg_message.login_response obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            if (num != 1)
            {
                // Field 2 merges into the existing info sub-message. A null result from the nested
                // Read leaves info as it was.
                if (num == 2)
                {
                    if (obj == null)
                    {
                        global::slg_message.login_response newItem = new global::slg_message.login_response();
                        ProtoBuf.ProtoReader.NoteObject(newItem, reader);
                        obj = newItem;
                    }
                    common.player_info currentInfo = obj.info;
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    common.player_info readInfo = Read(currentInfo, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                    common.player_info info = readInfo;
                    if (info != null)
                        obj.info = info;
                }
                else if (num == 3)
                {
                    if (obj == null)
                    {
                        global::slg_message.login_response newItem2 = new global::slg_message.login_response();
                        ProtoBuf.ProtoReader.NoteObject(newItem2, reader);
                        obj = newItem2;
                    }
                    // Field 3 overwrites battleId with the int64 read. If the field is absent, the
                    // object keeps its current value.
                    long num2 = reader.ReadInt64();
                    global::slg_message.login_response login_response = obj;
                    long battleId = num2;
                    login_response.battleId = battleId;
                }
                else
                {
                    // Field 4 is checked inside this else, and its continue skips the
                    // extension-data call below. Without it, field 4 would also be handed to
                    // AppendExtensionData.
                    if (num == 4)
                    {
                        if (obj == null)
                        {
                            global::slg_message.login_response newItem3 = new global::slg_message.login_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem3, reader);
                            obj = newItem3;
                        }
                        long num3 = reader.ReadInt64();
                        global::slg_message.login_response login_response2 = obj;
                        long banLeftTime = num3;
                        login_response2.banLeftTime = banLeftTime;
                        continue;
                    }
                    if (obj == null)
                    {
                        global::slg_message.login_response newItem4 = new global::slg_message.login_response();
                        ProtoBuf.ProtoReader.NoteObject(newItem4, reader);
                        obj = newItem4;
                    }
                    // Reached only for field numbers other than 1 to 4, which are stored as
                    // extension data.
                    reader.AppendExtensionData(obj);
                }
            }
            else
            {
                if (obj == null)
                {
                    global::slg_message.login_response newItem5 = new global::slg_message.login_response();
                    ProtoBuf.ProtoReader.NoteObject(newItem5, reader);
                    obj = newItem5;
                }
                // Field 1 merges into err_code in the same way as in the other response readers.
                common.error_code currentErrCode = obj.err_code;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                common.error_code readErrCode = Read(currentErrCode, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                common.error_code err_code = readErrCode;
                if (err_code != null)
                    obj.err_code = err_code;
            }
        // A message with no fields still returns a new, registered instance.
        if (obj == null)
        {
            global::slg_message.login_response newItem6 = new global::slg_message.login_response();
            ProtoBuf.ProtoReader.NoteObject(newItem6, reader);
            obj = newItem6;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a mail_opt_request as fields 1 (uid, int64) and 2 (opt, enum), followed by
    /// extension data. Both fields are always written.
    /// </summary>
    private static void Write(global::slg_message.mail_opt_request obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check: subclasses are rejected rather than written with only the base fields.
        if (obj.GetType() != typeof(global::slg_message.mail_opt_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.mail_opt_request), obj.GetType());
        // uid is written even when it is 0.
        long uid = obj.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(uid, writer);
        global::slg_message.mail_opt_type opt = obj.opt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // mail_opt_type is sent as READ = 1 and FETCH_REWARD = 2. No wire 0 exists, so an unset opt
        // throws on write.
        switch (opt)
        {
            case global::slg_message.mail_opt_type.READ:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::slg_message.mail_opt_type.FETCH_REWARD:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, opt);
                break;
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills a mail_opt_request. Field 1 becomes uid, field 2 is mapped to mail_opt_type, and other
    /// field numbers go to extension data. The object is created on the first field if obj is null.
    /// </summary>
    private static global::slg_message.mail_opt_request Read(global::slg_message.mail_opt_request obj, ProtoBuf.ProtoReader reader)
    {
        // index holds the mapped enum between the switch and the assignment. It is declared once
        // outside the loop but set on every pass through case 2 that does not throw.
        global::slg_message.mail_opt_type index = default;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::slg_message.mail_opt_request newItem = new global::slg_message.mail_opt_request();
                            ProtoBuf.ProtoReader.NoteObject(newItem, reader);
                            obj = newItem;
                        }
                        // A repeated field 1 overwrites uid.
                        long num2 = reader.ReadInt64();
                        global::slg_message.mail_opt_request mail_opt_request = obj;
                        long uid = num2;
                        mail_opt_request.uid = uid;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::slg_message.mail_opt_request newItem2 = new global::slg_message.mail_opt_request();
                            ProtoBuf.ProtoReader.NoteObject(newItem2, reader);
                            obj = newItem2;
                        }
                        // Wire 1 maps to READ and 2 to FETCH_REWARD. For example, 0 or 3 throws,
                        // and opt is not changed.
                        int num3 = reader.ReadInt32();
                        switch (num3)
                        {
                            case 1:
                                index = global::slg_message.mail_opt_type.READ;
                                break;
                            case 2:
                                index = global::slg_message.mail_opt_type.FETCH_REWARD;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::slg_message.mail_opt_type), num3);
                                break;
                        }
                        global::slg_message.mail_opt_request mail_opt_request2 = obj;
                        global::slg_message.mail_opt_type opt = index;
                        mail_opt_request2.opt = opt;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            global::slg_message.mail_opt_request newItem4 = new global::slg_message.mail_opt_request();
                            ProtoBuf.ProtoReader.NoteObject(newItem4, reader);
                            obj = newItem4;
                        }
                        // Unknown fields are preserved for Write to emit again.
                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        // Ensures a non-null result for an empty message.
        if (obj == null)
        {
            global::slg_message.mail_opt_request newItem3 = new global::slg_message.mail_opt_request();
            ProtoBuf.ProtoReader.NoteObject(newItem3, reader);
            obj = newItem3;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a mail_opt_response in the same shape as item_opt_response. err_code is in field
    /// 1 and reward in field 2, each a length-delimited sub-message skipped when null.
    /// </summary>
    private static void Write(global::slg_message.mail_opt_response obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::slg_message.mail_opt_response))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.mail_opt_response), obj.GetType());
        common.error_code err_code = obj.err_code;
        if (err_code != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(err_code, writer);
            Write(err_code, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // reward is written only when present, inside its own StartSubItem and EndSubItem pair.
        common.chest_reward reward = obj.reward;
        if (reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
            Write(reward, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills a mail_opt_response. Fields 1 and 2 merge into the existing err_code and reward
    /// through the nested readers, and other fields go to extension data.
    /// </summary>
    private static global::slg_message.mail_opt_response Read(global::slg_message.mail_opt_response obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::slg_message.mail_opt_response newItem = new global::slg_message.mail_opt_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem, reader);
                            obj = newItem;
                        }
                        // The current err_code is passed down so that repeated field-1 payloads
                        // merge into one object.
                        common.error_code currentErrCode = obj.err_code;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        common.error_code readErrCode = Read(currentErrCode, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        common.error_code err_code = readErrCode;
                        if (err_code != null)
                            obj.err_code = err_code;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::slg_message.mail_opt_response newItem2 = new global::slg_message.mail_opt_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem2, reader);
                            obj = newItem2;
                        }
                        // The current reward is passed down, and a null result keeps the old
                        // reward.
                        common.chest_reward currentReward = obj.reward;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        common.chest_reward readReward = Read(currentReward, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                        common.chest_reward reward = readReward;
                        if (reward != null)
                            obj.reward = reward;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            global::slg_message.mail_opt_response newItem4 = new global::slg_message.mail_opt_response();
                            ProtoBuf.ProtoReader.NoteObject(newItem4, reader);
                            obj = newItem4;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        // An empty message still produces a new instance.
        if (obj == null)
        {
            global::slg_message.mail_opt_response newItem3 = new global::slg_message.mail_opt_response();
            ProtoBuf.ProtoReader.NoteObject(newItem3, reader);
            obj = newItem3;
        }
        return obj;
    }

    /// <summary>
    /// Writes a bare mail_opt_type as field 1. READ is sent as 1 and FETCH_REWARD as 2. Any other
    /// value, including the enum's default if it is neither, throws.
    /// </summary>
    private static void Write(global::slg_message.mail_opt_type value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::slg_message.mail_opt_type.READ:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::slg_message.mail_opt_type.FETCH_REWARD:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads a bare mail_opt_type. The value parameter is ignored and only wire 1 and 2 are
    /// accepted. For example, 2 returns FETCH_REWARD.
    /// </summary>
    private static global::slg_message.mail_opt_type Read(global::slg_message.mail_opt_type value, ProtoBuf.ProtoReader source)
    {
        global::slg_message.mail_opt_type result = default(global::slg_message.mail_opt_type);
        int num = source.ReadInt32();
        switch (num)
        {
            case 1:
                result = global::slg_message.mail_opt_type.READ;
                break;
            case 2:
                result = global::slg_message.mail_opt_type.FETCH_REWARD;
                break;
            default:
                source.ThrowEnumException(typeof(global::slg_message.mail_opt_type), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// Serializes a match_cancel_push. err_code is field 1 as a sub-message when not null, reason
    /// is field 2 as a string when neither null nor empty, and extension data follows.
    /// </summary>
    private static void Write(global::slg_message.match_cancel_push obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::slg_message.match_cancel_push))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.match_cancel_push), obj.GetType());
        common.error_code err_code = obj.err_code;
        if (err_code != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(err_code, writer);
            Write(err_code, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Both null and "" are left out. A receiver therefore sees no field 2 in either case and
        // keeps whatever reason it already holds.
        string reason = obj.reason;
        if (reason != null && reason != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(reason, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills a match_cancel_push. Field 1 merges into err_code, field 2 sets reason, and other
    /// fields are kept as extension data.
    /// </summary>
    private static global::slg_message.match_cancel_push Read(global::slg_message.match_cancel_push obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            global::slg_message.match_cancel_push newItem = new global::slg_message.match_cancel_push();
                            ProtoBuf.ProtoReader.NoteObject(newItem, reader);
                            obj = newItem;
                        }
                        common.error_code currentErrCode = obj.err_code;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        common.error_code readErrCode = Read(currentErrCode, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        common.error_code err_code = readErrCode;
                        if (err_code != null)
                            obj.err_code = err_code;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            global::slg_message.match_cancel_push newItem2 = new global::slg_message.match_cancel_push();
                            ProtoBuf.ProtoReader.NoteObject(newItem2, reader);
                            obj = newItem2;
                        }
                        // A repeated field 2 replaces reason, so the last string wins. It does not
                        // concatenate.
                        string text = reader.ReadString();
                        // reason is assigned only when ReadString returns a non-null value, and is
                        // otherwise left as it was.
                        if (text != null)
                            obj.reason = text;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            global::slg_message.match_cancel_push newItem4 = new global::slg_message.match_cancel_push();
                            ProtoBuf.ProtoReader.NoteObject(newItem4, reader);
                            obj = newItem4;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        // Returns a new instance even when the message has no fields.
        if (obj == null)
        {
            global::slg_message.match_cancel_push newItem3 = new global::slg_message.match_cancel_push();
            ProtoBuf.ProtoReader.NoteObject(newItem3, reader);
            obj = newItem3;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a match_request as fields 1 (map_id, int32) and 2 (game_mode, enum), followed by
    /// extension data. Both fields are always written, even when map_id is 0.
    /// </summary>
    private static void Write(global::slg_message.match_request obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check: a subclass of match_request is rejected.
        if (obj.GetType() != typeof(global::slg_message.match_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::slg_message.match_request), obj.GetType());
        // map_id is written as an int32 varint with no range check.
        int map_id = obj.map_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(map_id, writer);
        // game_mode is mapped inline. Only the seven listed Game_Mode members are accepted.
        common.Game_Mode game_mode = obj.game_mode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // The default case is listed first, but C# selects it only when no member matches. The
        // wire numbers follow declaration position. For
        // example, GAME_MODEL_FRIEND is sent as 4 and GAME_MODEL_ARENA as 5. GAME_MODE_NONE is 0, so a default
        // Game_Mode is sent and not rejected.
        switch (game_mode)
        {
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, game_mode);
                break;
            case common.Game_Mode.GAME_MODE_NONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case common.Game_Mode.GAME_MODEL_AI_SIMPLE:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case common.Game_Mode.GAME_MODEL_RELAXED:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case common.Game_Mode.GAME_MODEL_LADDER:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case common.Game_Mode.GAME_MODEL_FRIEND:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case common.Game_Mode.GAME_MODEL_ARENA:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case common.Game_Mode.GAMe_MODEL_AI_DIFFCULT:
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
        }
        // Extension data kept from an earlier Read is appended after the two known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}

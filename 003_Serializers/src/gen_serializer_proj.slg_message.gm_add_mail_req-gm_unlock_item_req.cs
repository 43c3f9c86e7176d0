/*
 * Converts game-management request and push messages, and the enums inside them, to and from the
 * protobuf wire format through static Read and Write overloads on the partial TypeModel class.
 * Each message Read loops over field headers until ReadFieldHeader returns zero. It creates the
 * target object the first time it is needed, registers it with NoteObject, assigns the recognised
 * field numbers, and hands every unrecognised field to AppendExtensionData. Each message Write
 * first rejects subtypes, then emits its fields in ascending field-number order, and finally
 * appends the stored extension data. Enums are never written as their CLR values: each member is
 * mapped by hand to a fixed wire integer, and an unmapped value throws. Nested and repeated
 * messages call the matching overloads inside StartSubItem/EndSubItem pairs, so the Read and Write
 * overloads for a type must change together.
 */
#pragma warning disable CS1591, CS0612, CS3021
    using global::System;
    
    using ProtoBuf;
    using ProtoBuf.Meta;
    
    public sealed partial class gen_serializer_proj : TypeModel
    {
        /// <summary>
        /// Merges a gm_add_mail_req read from the stream into value, or into a new instance when
        /// value is null. Fields absent from the stream keep whatever value already held. Fields
        /// may arrive in any order and may repeat; a repeated scalar field ends up with the last
        /// value read.
        /// </summary>
        private static slg_message.gm_add_mail_req Read(slg_message.gm_add_mail_req value, ProtoReader source)
        {
            // ReadFieldHeader returns zero at the end of the current message or sub-item, which
            // ends the loop. Any positive result is a field number, and the switch dispatches on
            // it.
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        // Every case creates the instance lazily in the same way. NoteObject
                        // registers the new object with the reader immediately after construction,
                        // before any field value is stored on it.
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Field 1 is read as an int32 varint. If field 1 occurs again later in the
                        // stream, that later value overwrites this one.
                        value.medal_id = source.ReadInt32();
                        continue;
                    case 2:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.is_global = source.ReadBoolean();
                        continue;
                    case 3:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // uid is a 64-bit varint, so any negative id takes ten bytes on the wire,
                        // as every negative int64 varint does.
                        value.uid = source.ReadInt64();
                        continue;
                    case 4:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // When value already carries a uid_list, the incoming ids are appended to
                        // it rather than replacing it.
                        System.Collections.Generic.List<long> obj_uid_list = value.uid_list;
                        if (obj_uid_list is null)
                        {
                            obj_uid_list = new System.Collections.Generic.List<long>();
                        }
                        // Both encodings of a repeated int64 are accepted here. A length-delimited
                        // (String wire type) field is the packed form; any other wire type means
                        // one varint per field header.
                        if (source.WireType != WireType.String)
                        {
                            // In the unpacked branch, reading continues while the next header
                            // carries the same field number. TryReadFieldHeader leaves a header
                            // with a different number unread, so the outer loop dispatches it. For
                            // example, ids 7, 8 and 9 sent unpacked arrive as three field-4
                            // entries, and this single pass consumes all three.
                            int uidField = source.FieldNumber;
                            do
                            {
                                obj_uid_list.Add(source.ReadInt64());
                            }
                            while (source.TryReadFieldHeader(uidField));
                        }
                        else
                        {
                            // In the packed form, StartSubItem limits reading to the block's
                            // declared length, and HasSubValue reports whether varints remain
                            // inside it. For ids 5 and 300, the tag 0x22 (field 4, wire type 2) is
                            // followed by length 3 and the bytes 05 AC 02, and the loop adds 5 and
                            // then 300.
                            SubItemToken packedToken = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                obj_uid_list.Add(source.ReadInt64());
                            }
                            // EndSubItem must run after the inner loop so that the reader leaves
                            // the packed block exactly at its end and its sub-item bookkeeping
                            // returns to the enclosing message.
                            ProtoReader.EndSubItem(packedToken, source);
                        }
                        continue;
                    case 5:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        string title = source.ReadString();
                        // The string is stored only when ReadString returns a non-null result; a
                        // null result leaves the earlier title in place. content and icon below
                        // follow the same rule.
                        if (title != null) value.title = title;
                        continue;
                    case 6:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        string content = source.ReadString();
                        if (content != null) value.content = content;
                        continue;
                    case 7:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.chest_id = source.ReadInt32();
                        continue;
                    case 8:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // destory_time is stored exactly as the int64 read from the wire, with no
                        // unit conversion or range check.
                        value.destory_time = source.ReadInt64();
                        continue;
                    case 9:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        string icon = source.ReadString();
                        if (icon != null) value.icon = icon;
                        continue;
                    case 10:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // mail_id uses field number 10. Because cases match on the number, the
                        // order in which fields appear in the stream does not matter.
                        value.mail_id = source.ReadInt32();
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_add_mail_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // An unknown field number is not discarded. It is kept as extension data
                        // on the object, and the Write overloads pass that data back to the writer
                        // through ProtoWriter.AppendExtensionData.
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            // This block is reached with value still null only when the stream held no fields and
            // the caller passed null. An empty message therefore produces a new default instance,
            // never a null result.
            if (value is null)
            {
                value = new slg_message.gm_add_mail_req();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes uid, type and num unconditionally, so zero values still go onto the wire;
        /// gm_push, by contrast, omits its zero and null fields. value must not be null, because
        /// calling GetType on null throws NullReferenceException.
        /// </summary>
        private static void Write(slg_message.gm_adjust_rank_req value, ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass instance is rejected by
            // ThrowUnexpectedSubtype instead of being written as its base-class fields.
            if (value.GetType() != typeof(slg_message.gm_adjust_rank_req)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_adjust_rank_req), value.GetType());
            long uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(uid, dest);
            slg_message.gm_adjust_type type = value.type;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // The enum is mapped case by case to fixed wire numbers (ADD_RANK=1, DEDUCT_RANK=2) instead of
            // being cast, so renumbering the C# enum leaves the wire format unchanged.
            switch (type)
            {
                case slg_message.gm_adjust_type.ADD_RANK:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case slg_message.gm_adjust_type.DEDUCT_RANK:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    // Any value other than the two mapped members, such as a cast integer, throws
                    // here. By that point the field-2 header has already gone to the writer.
                    ProtoWriter.ThrowEnumException(dest, type);
                    break;
            }
            int num = value.num;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
            // Extension data that Read captured for unrecognised fields is re-emitted after the
            // known fields, so those fields survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Follows the same merge-into-value pattern as the other Read overloads. Field 2 is
        /// decoded through an explicit table that maps wire numbers to enum members.
        /// </summary>
        private static slg_message.gm_adjust_rank_req Read(slg_message.gm_adjust_rank_req value, ProtoReader source)
        {
            // Holds the decoded enum between the inner switch and the assignment to value.type. It
            // is overwritten every time field 2 is seen, so its earlier value never leaks into the
            // object.
            slg_message.gm_adjust_type grabbed_slg_message_gm_adjust_rank_req_type = default;
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (value is null)
                        {
                            value = new slg_message.gm_adjust_rank_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.uid = source.ReadInt64();
                        continue;
                    case 2:
                        if (value is null)
                        {
                            value = new slg_message.gm_adjust_rank_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // The enum arrives as a plain int32 and is translated: 1 becomes ADD_RANK
                        // and 2 becomes DEDUCT_RANK. Any other number, such as 0 or 3, throws, so
                        // the whole read fails rather than storing an unmapped value.
                        int rawType = source.ReadInt32();
                        switch (rawType)
                        {
                            case 1:
                                grabbed_slg_message_gm_adjust_rank_req_type = slg_message.gm_adjust_type.ADD_RANK;
                                break;
                            case 2:
                                grabbed_slg_message_gm_adjust_rank_req_type = slg_message.gm_adjust_type.DEDUCT_RANK;
                                break;
                            default:
                                source.ThrowEnumException(typeof(slg_message.gm_adjust_type), rawType);
                                break;
                        }
                        // The assignment follows the inner switch. Because ThrowEnumException
                        // throws, an unmapped wire number never reaches this line.
                        value.type = grabbed_slg_message_gm_adjust_rank_req_type;
                        continue;
                    case 3:
                        if (value is null)
                        {
                            value = new slg_message.gm_adjust_rank_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // num is a signed int32 varint and is stored as read. A negative number is
                        // accepted here without any range check.
                        value.num = source.ReadInt32();
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_adjust_rank_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            if (value is null)
            {
                value = new slg_message.gm_adjust_rank_req();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes a bare gm_adjust_type as field 1 of its own, using the same wire values 1 and 2
        /// that the type field of gm_adjust_rank_req uses.
        /// </summary>
        private static void Write(slg_message.gm_adjust_type value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case slg_message.gm_adjust_type.ADD_RANK:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case slg_message.gm_adjust_type.DEDUCT_RANK:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Reads the enum at the reader's current position. The value argument is ignored, and no
        /// field header is read here, so the caller must already have consumed the header.
        /// </summary>
        private static slg_message.gm_adjust_type Read(slg_message.gm_adjust_type value, ProtoReader source)
        {
            int num;
            switch (num = source.ReadInt32())
            {
                case 1:
                    return slg_message.gm_adjust_type.ADD_RANK;
                case 2:
                    return slg_message.gm_adjust_type.DEDUCT_RANK;
                default:
                    // ThrowEnumException throws, so this return is never reached in practice. The
                    // C# compiler still requires it because it cannot tell that the call never
                    // returns.
                    source.ThrowEnumException(typeof(slg_message.gm_adjust_type), num);
                    return default;
            }
        }

        /// <summary>
        /// Both fields are written even when they are zero. ban_time goes out as an int64 varint
        /// exactly as it is held on the object.
        /// </summary>
        private static void Write(slg_message.gm_ban_req value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(slg_message.gm_ban_req)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_ban_req), value.GetType());
            long uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(uid, dest);
            long banTime = value.ban_time;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt64(banTime, dest);
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Merges fields 1 and 2 into value. If either field repeats in the stream, the last
        /// occurrence wins.
        /// </summary>
        private static slg_message.gm_ban_req Read(slg_message.gm_ban_req value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (value is null)
                        {
                            value = new slg_message.gm_ban_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.uid = source.ReadInt64();
                        continue;
                    case 2:
                        if (value is null)
                        {
                            value = new slg_message.gm_ban_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.ban_time = source.ReadInt64();
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_ban_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            // A ban request with no fields in the stream still comes back as a non-null default
            // instance.
            if (value is null)
            {
                value = new slg_message.gm_ban_req();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// This message has a single enum field, which is always written. Its smallest valid
        /// encoding is therefore the tag byte 0x08 (field 1, varint) followed by 1 or 2, plus any
        /// extension data.
        /// </summary>
        private static void Write(slg_message.gm_export_req value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(slg_message.gm_export_req)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_export_req), value.GetType());
            slg_message.gm_export_type type = value.type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (type)
            {
                case slg_message.gm_export_type.GM_EXPORT_BATTLE:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case slg_message.gm_export_type.GM_EXPORT_PLAYERS:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, type);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// If field 1 never appears, value.type keeps whatever the instance already held. No check
        /// is made that this value is one of the mapped members.
        /// </summary>
        private static slg_message.gm_export_req Read(slg_message.gm_export_req value, ProtoReader source)
        {
            slg_message.gm_export_type grabbed_slg_message_gm_export_req_type = default;
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (value is null)
                        {
                            value = new slg_message.gm_export_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Applies the same strict mapping as the enum Read below: wire value 1 is
                        // GM_EXPORT_BATTLE, 2 is GM_EXPORT_PLAYERS, and anything else throws.
                        int rawType = source.ReadInt32();
                        switch (rawType)
                        {
                            case 1:
                                grabbed_slg_message_gm_export_req_type = slg_message.gm_export_type.GM_EXPORT_BATTLE;
                                break;
                            case 2:
                                grabbed_slg_message_gm_export_req_type = slg_message.gm_export_type.GM_EXPORT_PLAYERS;
                                break;
                            default:
                                source.ThrowEnumException(typeof(slg_message.gm_export_type), rawType);
                                break;
                        }
                        value.type = grabbed_slg_message_gm_export_req_type;
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_export_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            if (value is null)
            {
                value = new slg_message.gm_export_req();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Standalone writer for gm_export_type. It writes field number 1, followed by wire value 1
        /// or 2.
        /// </summary>
        private static void Write(slg_message.gm_export_type value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case slg_message.gm_export_type.GM_EXPORT_BATTLE:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case slg_message.gm_export_type.GM_EXPORT_PLAYERS:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// As with the other enum readers, no header is read here and the incoming value argument
        /// plays no part in the result.
        /// </summary>
        private static slg_message.gm_export_type Read(slg_message.gm_export_type value, ProtoReader source)
        {
            int num;
            switch (num = source.ReadInt32())
            {
                case 1:
                    return slg_message.gm_export_type.GM_EXPORT_BATTLE;
                case 2:
                    return slg_message.gm_export_type.GM_EXPORT_PLAYERS;
                default:
                    source.ThrowEnumException(typeof(slg_message.gm_export_type), num);
                    return default;
            }
        }

        /// <summary>
        /// Unlike the request writers, this method skips fields that hold their defaults. A null
        /// unlock, a zero adjust_cup, a zero medal and null lists produce no bytes, and an empty
        /// list also writes nothing because its loop never runs.
        /// </summary>
        private static void Write(slg_message.gm_push value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(slg_message.gm_push)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_push), value.GetType());
            common.unlock_info unlock = value.unlock;
            if ((object)unlock != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // A nested message is length-prefixed. The header uses the String wire type,
                // StartSubItem opens the sub-item, the nested Write fills it, and EndSubItem
                // closes it so that its length is recorded. The three calls must stay paired and
                // in this order.
                SubItemToken subItemToken = ProtoWriter.StartSubItem(unlock, dest);
                Write(unlock, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
            int adjustCup = value.adjust_cup;
            if (adjustCup != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(adjustCup, dest);
            }
            System.Collections.Generic.List<common.task> taskList = value.task_list;
            if (taskList != null)
            {
                System.Collections.Generic.List<common.task> list = taskList;
                int i = 0;
                int count = list.Count;
                // Each task is written as its own field-3 entry, with a separate header and length
                // prefix. Lists of messages cannot use packed encoding, and the Read side consumes
                // them one header at a time.
                for (; i < count; ++i)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    common.task task = list[i];
                    SubItemToken taskToken = ProtoWriter.StartSubItem(task, dest);
                    Write(task, dest);
                    ProtoWriter.EndSubItem(taskToken, dest);
                }
            }
            System.Collections.Generic.List<common.shop_item> shopList = value.shop_list;
            if (shopList != null)
            {
                System.Collections.Generic.List<common.shop_item> shops = shopList;
                int j = 0;
                int shopCount = shops.Count;
                for (; j < shopCount; ++j)
                {
                    // shop_list uses the same per-element layout under field 4. Two shop items
                    // produce two field-4 headers, each followed by its own length-prefixed item.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    common.shop_item shopItem = shops[j];
                    SubItemToken shopToken = ProtoWriter.StartSubItem(shopItem, dest);
                    Write(shopItem, dest);
                    ProtoWriter.EndSubItem(shopToken, dest);
                }
            }
            int medal = value.medal;
            if (medal != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(medal, dest);
            }
            // Extension fields collected when this push was read are written after fields 1 to 5.
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Merges a gm_push into value. Nested unlock, task and shop data are read through the
        /// matching Read overloads inside sub-item bounds.
        /// </summary>
        private static slg_message.gm_push Read(slg_message.gm_push value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                // token is reused by every nested read in an iteration. Each StartSubItem result
                // is consumed by its matching EndSubItem before the next StartSubItem call.
                SubItemToken token;
                
                switch (source.FieldNumber)
                {
                    case 1:
                        if (value is null)
                        {
                            value = new slg_message.gm_push();
                            ProtoReader.NoteObject(value, source);
                        }
                        common.unlock_info unlock = value.unlock;
                        token = ProtoReader.StartSubItem(source);
                        // The existing unlock is passed in, so the nested Read merges into it when
                        // one is present. The result replaces value.unlock only when it is
                        // non-null.
                        common.unlock_info readUnlock = Read(unlock, source);
                        ProtoReader.EndSubItem(token, source);
                        if (readUnlock != null) value.unlock = readUnlock;
                        continue;
                    case 2:
                        if (value is null)
                        {
                            value = new slg_message.gm_push();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.adjust_cup = source.ReadInt32();
                        continue;
                    case 3:
                        if (value is null)
                        {
                            value = new slg_message.gm_push();
                            ProtoReader.NoteObject(value, source);
                        }
                        System.Collections.Generic.List<common.task> obj_task_list = value.task_list;
                        if (obj_task_list is null)
                        {
                            obj_task_list = new System.Collections.Generic.List<common.task>();
                        }
                        // Each pass reads one length-delimited task into a fresh object, because
                        // default(common.task) makes the nested Read allocate one. The loop
                        // continues while the next header is still field 3.
                        int taskField = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<common.task> tasks = obj_task_list;
                            token = ProtoReader.StartSubItem(source);
                            common.task task = Read(default(common.task), source);
                            ProtoReader.EndSubItem(token, source);
                            tasks.Add(task);
                        }
                        while (source.TryReadFieldHeader(taskField));
                        continue;
                    case 4:
                        if (value is null)
                        {
                            value = new slg_message.gm_push();
                            ProtoReader.NoteObject(value, source);
                        }
                        System.Collections.Generic.List<common.shop_item> obj_shop_list = value.shop_list;
                        if (obj_shop_list is null)
                        {
                            obj_shop_list = new System.Collections.Generic.List<common.shop_item>();
                        }
                        // Shop items are read one per field-4 header in the same way. Each item is
                        // built fresh and appended in stream order.
                        int shopField = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<common.shop_item> shops = obj_shop_list;
                            token = ProtoReader.StartSubItem(source);
                            common.shop_item shopItem = Read(default(common.shop_item), source);
                            ProtoReader.EndSubItem(token, source);
                            shops.Add(shopItem);
                        }
                        while (source.TryReadFieldHeader(shopField));
                        continue;
                    case 5:
                        if (value is null)
                        {
                            value = new slg_message.gm_push();
                            ProtoReader.NoteObject(value, source);
                        }
                        // medal is read as an int32 varint. If the field is absent from the
                        // stream, the value already on the object is kept.
                        value.medal = source.ReadInt32();
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_push();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            if (value is null)
            {
                value = new slg_message.gm_push();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// start_time and end_time are written as int64 varints, in that order, whether or not they
        /// are zero. Nothing checks that start_time precedes end_time.
        /// </summary>
        private static void Write(slg_message.gm_query_req value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(slg_message.gm_query_req)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_query_req), value.GetType());
            long startTime = value.start_time;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(startTime, dest);
            long endTime = value.end_time;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt64(endTime, dest);
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Merges the two time fields into value. If a field repeats, the later value replaces the
        /// earlier one.
        /// </summary>
        private static slg_message.gm_query_req Read(slg_message.gm_query_req value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (value is null)
                        {
                            value = new slg_message.gm_query_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.start_time = source.ReadInt64();
                        continue;
                    case 2:
                        if (value is null)
                        {
                            value = new slg_message.gm_query_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.end_time = source.ReadInt64();
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_query_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            if (value is null)
            {
                value = new slg_message.gm_query_req();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// In field 2, GM_REFRESH_TASK goes on the wire as 1 and GM_REFRESH_SHOP as 2. Any other
        /// value throws after the field-2 header has been written.
        /// </summary>
        private static void Write(slg_message.gm_refresh_req value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(slg_message.gm_refresh_req)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_refresh_req), value.GetType());
            long uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(uid, dest);
            slg_message.gm_refresh_type type = value.type;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch (type)
            {
                case slg_message.gm_refresh_type.GM_REFRESH_TASK:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case slg_message.gm_refresh_type.GM_REFRESH_SHOP:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, type);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// uid and type are merged into value. An unmapped wire number for type throws during the
        /// read, before anything is assigned to value.type.
        /// </summary>
        private static slg_message.gm_refresh_req Read(slg_message.gm_refresh_req value, ProtoReader source)
        {
            slg_message.gm_refresh_type grabbed_slg_message_gm_refresh_req_type = default;
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (value is null)
                        {
                            value = new slg_message.gm_refresh_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.uid = source.ReadInt64();
                        continue;
                    case 2:
                        if (value is null)
                        {
                            value = new slg_message.gm_refresh_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        int rawType = source.ReadInt32();
                        switch (rawType)
                        {
                            case 1:
                                grabbed_slg_message_gm_refresh_req_type = slg_message.gm_refresh_type.GM_REFRESH_TASK;
                                break;
                            case 2:
                                grabbed_slg_message_gm_refresh_req_type = slg_message.gm_refresh_type.GM_REFRESH_SHOP;
                                break;
                            default:
                                source.ThrowEnumException(typeof(slg_message.gm_refresh_type), rawType);
                                break;
                        }
                        value.type = grabbed_slg_message_gm_refresh_req_type;
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_refresh_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            if (value is null)
            {
                value = new slg_message.gm_refresh_req();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Standalone writer for gm_refresh_type. It writes field number 1 with the same wire
        /// values that gm_refresh_req uses.
        /// </summary>
        private static void Write(slg_message.gm_refresh_type value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case slg_message.gm_refresh_type.GM_REFRESH_TASK:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case slg_message.gm_refresh_type.GM_REFRESH_SHOP:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Returns the member for wire value 1 or 2 and throws for any other number. No field
        /// header is consumed here.
        /// </summary>
        private static slg_message.gm_refresh_type Read(slg_message.gm_refresh_type value, ProtoReader source)
        {
            int num;
            switch (num = source.ReadInt32())
            {
                case 1:
                    return slg_message.gm_refresh_type.GM_REFRESH_TASK;
                case 2:
                    return slg_message.gm_refresh_type.GM_REFRESH_SHOP;
                default:
                    source.ThrowEnumException(typeof(slg_message.gm_refresh_type), num);
                    return default;
            }
        }

        /// <summary>
        /// uid is always written, but name is written only when non-null. An empty string is still
        /// written as field 2 with a zero length prefix.
        /// </summary>
        private static void Write(slg_message.gm_rename_player_req value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(slg_message.gm_rename_player_req)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_rename_player_req), value.GetType());
            long uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(uid, dest);
            string name = value.name;
            if (name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(name, dest);
            }
            ProtoWriter.AppendExtensionData(value, dest);
        }
        private static slg_message.gm_rename_player_req Read(slg_message.gm_rename_player_req value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0)
            {
                switch (source.FieldNumber)
                {
                    case 1:
                        if (value is null)
                        {
                            value = new slg_message.gm_rename_player_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.uid = source.ReadInt64();
                        continue;
                    case 2:
                        if (value is null)
                        {
                            value = new slg_message.gm_rename_player_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        // A null result from ReadString leaves the name already on value
                        // unchanged.
                        string name = source.ReadString();
                        if (name != null) value.name = name;
                        continue;
                    default:
                        if (value is null)
                        {
                            value = new slg_message.gm_rename_player_req();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }
            }
            if (value is null)
            {
                value = new slg_message.gm_rename_player_req();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// type maps four members to the wire values 1 to 4: UNLOCK_ALL_HERO is 1, UNLOCK_ALL_SKILL
        /// is 2, UNLOCK_ALL_EQUIP is 3 and UNLOCK_ALL_ACHIEVE is 4. Any other value throws after
        /// the field-2 header has been written.
        /// </summary>
        private static void Write(slg_message.gm_unlock_item_req value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(slg_message.gm_unlock_item_req)) TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.gm_unlock_item_req), value.GetType());
            long uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(uid, dest);
            slg_message.gm_unlock_type type = value.type;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch (type)
            {
                case slg_message.gm_unlock_type.UNLOCK_ALL_HERO:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case slg_message.gm_unlock_type.UNLOCK_ALL_SKILL:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case slg_message.gm_unlock_type.UNLOCK_ALL_EQUIP:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case slg_message.gm_unlock_type.UNLOCK_ALL_ACHIEVE:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, type);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, dest);
        }
    }

    #pragma warning restore CS1591, CS0612, CS3021

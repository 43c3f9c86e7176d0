/*
 * Converts a group of slg_message types to and from the protobuf wire format, with one Write and
 * one Read overload per type inside the partial TypeModel class. Each Write rejects subclasses,
 * emits the known fields in field-number order, nests child messages inside length-delimited
 * sub-items, and ends by replaying stored unknown fields. Each Read loops over field headers until
 * the reader reports the end of the current message, creates the target object lazily and
 * registers it with the reader, and routes any unrecognised field number into the object's
 * extension data. Nested messages and list entries go to the Read or Write overload for their own
 * type, so the overloads call one another by type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serialises open_chest_req. chest_uid is always written, even when it is zero, so the output
    /// is never empty: a value of 5 gives the key byte 0x08 (field 1, varint) followed by 0x05.
    /// </summary>
    private static void Write(slg_message.open_chest_req obj, ProtoBuf.ProtoWriter dest) {
        // GetType returns the runtime type, so the comparison is against the exact class. An
        // object of a derived class fails it, and ThrowUnexpectedSubtype is called before any
        // bytes are written. A null obj fails at GetType itself.
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.open_chest_req))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.open_chest_req), type);
        long chestUid = obj.chest_uid;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(chestUid, dest);
        // Writes back any fields that an earlier Read stored because it did not recognise their
        // numbers, so they survive a read-then-write round trip. It runs last, after all known
        // fields.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Fills obj, or a new instance when obj is null, from the current message in source.
    /// ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop.
    /// Fields may arrive in any order, and a repeated occurrence of field 1 overwrites the earlier
    /// value.
    /// </summary>
    private static slg_message.open_chest_req Read(slg_message.open_chest_req obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                // Unknown field numbers are neither skipped nor lost. They are copied into the
                // object's extension data, which the Write above replays, and that is why the
                // object must exist before this call.
                default: {
                    // Creating the object only when a field arrives lets a caller pass in an
                    // existing instance to merge into. NoteObject registers a new instance with
                    // the reader before any of its fields are read.
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.open_chest_req()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.open_chest_req()), source);
                    obj.chest_uid = source.ReadInt64();
                    break;
                }
            }
        }
        // A message with no field headers at all still yields a fresh, registered instance, so
        // this method never returns null.
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.open_chest_req()), source);
        return obj;
    }
    /// <summary>
    /// Both members are optional child messages. A null reference writes nothing; otherwise the
    /// child goes inside a length-delimited sub-item, with key byte 0x0A for err_code and 0x12 for
    /// reward.
    /// </summary>
    private static void Write(slg_message.open_chest_res obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.open_chest_res))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.open_chest_res), type);
        // A missing err_code is simply left out. Writing an empty sub-item instead would make the
        // reader below create and assign a new error_code.
        common.error_code errCode = obj.err_code;
        if (errCode != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem must bracket the nested Write exactly. The token
            // returned here is what lets EndSubItem complete the length prefix of the child once
            // its bytes are known.
            var token = ProtoWriter.StartSubItem((object)errCode, dest);
            Write(errCode, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        common.chest_reward reward = obj.reward;
        if (reward != null) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            var token = ProtoWriter.StartSubItem((object)reward, dest);
            Write(reward, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads open_chest_res. Both child fields are decoded by the Read overloads for their own
    /// types, inside the bounds opened by StartSubItem.
    /// </summary>
    private static slg_message.open_chest_res Read(slg_message.open_chest_res obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.open_chest_res()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.open_chest_res()), source);
                    // The existing err_code is passed in, so a second occurrence of field 1 merges
                    // into the same child instead of replacing it, in line with protobuf merge
                    // rules for embedded messages. The result is assigned back only when it is
                    // non-null, so a present value is never overwritten with null.
                    common.error_code current = obj.err_code;
                    var token = ProtoReader.StartSubItem(source);
                    common.error_code errCode = Read(current, source);
                    // EndSubItem closes the range that StartSubItem opened, so the outer loop
                    // resumes with the parent's fields. Each StartSubItem in these readers is
                    // paired with exactly one EndSubItem.
                    ProtoReader.EndSubItem(token, source);
                    if (errCode != null)
                        obj.err_code = errCode;
                    break;
                }
                case 2: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.open_chest_res()), source);
                    common.chest_reward current = obj.reward;
                    var token = ProtoReader.StartSubItem(source);
                    common.chest_reward reward = Read(current, source);
                    ProtoReader.EndSubItem(token, source);
                    if (reward != null)
                        obj.reward = reward;
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.open_chest_res()), source);
        return obj;
    }
    /// <summary>
    /// Serialises opt_data. Unlike the request types, hero_uid and outside_skill are skipped when
    /// they are zero, so a reader never sees them and they keep the value of the instance being
    /// filled. to_indexes is a repeated field: each element gets its own field-4 header and
    /// sub-item, and a null or empty list writes nothing.
    /// </summary>
    private static void Write(slg_message.opt_data obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.opt_data))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.opt_data), type);
        slg_message.opt_data.opt_type opt = obj.opt;
        // opt is always written, including MOVE, which goes out as 0, so the field is present
        // even at its default.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // The enum is mapped member by member to fixed wire numbers rather than cast, so the
        // numeric values of the C# members do not affect the output. For example, SKILL goes out
        // as 1 and REVIVE as 7.
        switch (opt) {
            case slg_message.opt_data.opt_type.MOVE:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case slg_message.opt_data.opt_type.SKILL:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case slg_message.opt_data.opt_type.FAIL:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case slg_message.opt_data.opt_type.RESERVE:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case slg_message.opt_data.opt_type.AIENDROUND:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case slg_message.opt_data.opt_type.ADDENERGY:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case slg_message.opt_data.opt_type.ADSKILL:
                ProtoWriter.WriteInt32(6, dest);
                break;
            case slg_message.opt_data.opt_type.REVIVE:
                ProtoWriter.WriteInt32(7, dest);
                break;
            // Any value outside the eight named members, such as one made by casting an arbitrary
            // int, throws instead of writing an unlisted number.
            default:
                ProtoWriter.ThrowEnumException(dest, (object)opt);
                break;
        }
        long heroUid = obj.hero_uid;
        // A hero_uid of 0 emits no bytes at all. A value of 300 emits key 0x10 followed by the two
        // varint bytes 0xAC 0x02.
        if (heroUid != 0L) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(heroUid, dest);
        }
        int outsideSkill = obj.outside_skill;
        if (outsideSkill != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(outsideSkill, dest);
        }
        System.Collections.Generic.List<slg_message.index> toIndexes = obj.to_indexes;
        if (toIndexes != null) {
            // Elements are written one after another, each with its own header, rather than as one
            // packed block. This is the layout the reader's do/while loop consumes.
            foreach (slg_message.index item in toIndexes) {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                var token = ProtoWriter.StartSubItem((object)item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads opt_data. The enum, integer and list fields are each decoded in their own branch, and
    /// the enum branch uses the same value table as the standalone opt_type overloads below.
    /// </summary>
    private static slg_message.opt_data Read(slg_message.opt_data obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.opt_data()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.opt_data()), source);
                    // The value is read as a plain Int32 and translated through the writer's
                    // table, so 0 becomes MOVE and 6 becomes ADSKILL. A number outside 0 to 7
                    // throws rather than being stored as an unnamed enum value.
                    int raw = source.ReadInt32();
                    slg_message.opt_data.opt_type opt = default(slg_message.opt_data.opt_type);
                    switch (raw) {
                        case 0:
                            opt = slg_message.opt_data.opt_type.MOVE;
                            break;
                        case 1:
                            opt = slg_message.opt_data.opt_type.SKILL;
                            break;
                        case 2:
                            opt = slg_message.opt_data.opt_type.FAIL;
                            break;
                        case 3:
                            opt = slg_message.opt_data.opt_type.RESERVE;
                            break;
                        case 4:
                            opt = slg_message.opt_data.opt_type.AIENDROUND;
                            break;
                        case 5:
                            opt = slg_message.opt_data.opt_type.ADDENERGY;
                            break;
                        case 6:
                            opt = slg_message.opt_data.opt_type.ADSKILL;
                            break;
                        case 7:
                            opt = slg_message.opt_data.opt_type.REVIVE;
                            break;
                        default:
                            source.ThrowEnumException(typeof(slg_message.opt_data.opt_type), raw);
                            break;
                    }
                    obj.opt = opt;
                    break;
                }
                case 2: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.opt_data()), source);
                    obj.hero_uid = source.ReadInt64();
                    break;
                }
                case 3: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.opt_data()), source);
                    obj.outside_skill = source.ReadInt32();
                    break;
                }
                case 4: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.opt_data()), source);
                    // Entries of a repeated field arrive as a run of consecutive field-4 headers.
                    // A list is created when the object has none.
                    System.Collections.Generic.List<slg_message.index> list = obj.to_indexes;
                    if (list == null)
                        list = new System.Collections.Generic.List<slg_message.index>();
                    // The current field number is captured so that TryReadFieldHeader consumes
                    // only further headers with that same number. The first header with any other
                    // number stops the inner loop and is left for the outer switch.
                    int listField = source.FieldNumber;
                    // A do/while is used because the header that led into this branch already
                    // belongs to the first element, so at least one element is always read.
                    do {
                        var token = ProtoReader.StartSubItem(source);
                        // Passing null makes the index Read overload build and register a new
                        // instance for every element.
                        slg_message.index item = Read((slg_message.index)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(listField));
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.opt_data()), source);
        return obj;
    }
    /// <summary>
    /// Writes an opt_type value on its own as field 1, using the same number table as the opt_data
    /// writer. MOVE, for instance, is written as key 0x08 followed by 0x00, so even the zero member
    /// produces bytes.
    /// </summary>
    private static void Write(slg_message.opt_data.opt_type obj, ProtoBuf.ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (obj) {
            case slg_message.opt_data.opt_type.MOVE:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case slg_message.opt_data.opt_type.SKILL:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case slg_message.opt_data.opt_type.FAIL:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case slg_message.opt_data.opt_type.RESERVE:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case slg_message.opt_data.opt_type.AIENDROUND:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case slg_message.opt_data.opt_type.ADDENERGY:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case slg_message.opt_data.opt_type.ADSKILL:
                ProtoWriter.WriteInt32(6, dest);
                break;
            case slg_message.opt_data.opt_type.REVIVE:
                ProtoWriter.WriteInt32(7, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, (object)obj);
                break;
        }
    }
    /// <summary>
    /// Reads a bare Int32 from the current field and maps it back to an opt_type. The result
    /// depends only on the stream, not on the obj passed in.
    /// </summary>
    private static slg_message.opt_data.opt_type Read(slg_message.opt_data.opt_type obj, ProtoBuf.ProtoReader source) {
        int value = source.ReadInt32();
        switch (value) {
            case 0: return slg_message.opt_data.opt_type.MOVE;
            case 1: return slg_message.opt_data.opt_type.SKILL;
            case 2: return slg_message.opt_data.opt_type.FAIL;
            case 3: return slg_message.opt_data.opt_type.RESERVE;
            case 4: return slg_message.opt_data.opt_type.AIENDROUND;
            case 5: return slg_message.opt_data.opt_type.ADDENERGY;
            case 6: return slg_message.opt_data.opt_type.ADSKILL;
            case 7: return slg_message.opt_data.opt_type.REVIVE;
            // ThrowEnumException is expected to throw. The return after it is there because C#
            // requires every path of a value-returning method to return.
            default: source.ThrowEnumException(typeof(slg_message.opt_data.opt_type), value); return default(slg_message.opt_data.opt_type);
        }
    }
    /// <summary>
    /// Serialises player_friend_login_request with player_id always present, so a zero id is still
    /// sent explicitly as 0x08 0x00.
    /// </summary>
    private static void Write(slg_message.player_friend_login_request obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.player_friend_login_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.player_friend_login_request), type);
        long playerId = obj.player_id;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(playerId, dest);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Follows the same pattern as the other single-field readers: field 1 sets player_id, any
    /// other field goes to extension data, and the last occurrence of field 1 wins.
    /// </summary>
    private static slg_message.player_friend_login_request Read(slg_message.player_friend_login_request obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_request()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_request()), source);
                    obj.player_id = source.ReadInt64();
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_request()), source);
        return obj;
    }
    /// <summary>
    /// err_code is optional, while friends and friend_requests are two separate repeated fields
    /// that share the friend_info writer. Fields 2 and 3 are told apart only by number, so swapping
    /// them here would swap the lists on the receiving side. Each list is written in list order,
    /// and a null or empty list writes nothing.
    /// </summary>
    private static void Write(slg_message.player_friend_login_response obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.player_friend_login_response))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.player_friend_login_response), type);
        common.error_code errCode = obj.err_code;
        if (errCode != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            var token = ProtoWriter.StartSubItem((object)errCode, dest);
            Write(errCode, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        System.Collections.Generic.List<slg_message.friend_info> friends = obj.friends;
        if (friends != null) {
            foreach (slg_message.friend_info friend in friends) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                var token = ProtoWriter.StartSubItem((object)friend, dest);
                Write(friend, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        System.Collections.Generic.List<slg_message.friend_info> friendRequests = obj.friend_requests;
        if (friendRequests != null) {
            foreach (slg_message.friend_info request in friendRequests) {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                var token = ProtoWriter.StartSubItem((object)request, dest);
                Write(request, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads player_friend_login_response. The two list branches differ only in field number and
    /// target member, and each consumes a run of consecutive entries before control returns to the
    /// outer loop.
    /// </summary>
    private static slg_message.player_friend_login_response Read(slg_message.player_friend_login_response obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_response()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_response()), source);
                    common.error_code current = obj.err_code;
                    var token = ProtoReader.StartSubItem(source);
                    common.error_code errCode = Read(current, source);
                    ProtoReader.EndSubItem(token, source);
                    if (errCode != null)
                        obj.err_code = errCode;
                    break;
                }
                case 2: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_response()), source);
                    System.Collections.Generic.List<slg_message.friend_info> list = obj.friends;
                    if (list == null)
                        list = new System.Collections.Generic.List<slg_message.friend_info>();
                    // The captured number is 2 here, so a following field-3 header stops this run
                    // and is handled by the friend_requests branch.
                    int listField = source.FieldNumber;
                    do {
                        var token = ProtoReader.StartSubItem(source);
                        slg_message.friend_info item = Read((slg_message.friend_info)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(listField));
                    break;
                }
                case 3: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_response()), source);
                    System.Collections.Generic.List<slg_message.friend_info> list = obj.friend_requests;
                    if (list == null)
                        list = new System.Collections.Generic.List<slg_message.friend_info>();
                    // Here the captured number is 3, so the same loop collects friend_requests
                    // until a header with another number appears.
                    int listField = source.FieldNumber;
                    do {
                        var token = ProtoReader.StartSubItem(source);
                        slg_message.friend_info item = Read((slg_message.friend_info)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(listField));
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.player_friend_login_response()), source);
        return obj;
    }
    /// <summary>
    /// Serialises player_leave. player_uid is written as an int64 varint, in which a negative id
    /// takes ten bytes.
    /// </summary>
    private static void Write(slg_message.player_leave obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.player_leave))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.player_leave), type);
        long playerUid = obj.player_uid;
        // player_uid and desc are always written. desc is written even for LEAVE, which is wire
        // value 0.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(playerUid, dest);
        slg_message.desc_code desc = obj.desc;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // The wire values are LEAVE=0, OFFLINE=1 and ONLINE=2. Any other value throws, and the reader
        // below uses the same table.
        switch (desc) {
            case slg_message.desc_code.LEAVE:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case slg_message.desc_code.OFFLINE:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case slg_message.desc_code.ONLINE:
                ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, (object)desc);
                break;
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads player_leave. desc goes through the same three-entry table as the writer, so a stream
    /// value of 1 becomes OFFLINE, and a value of 3 or more, or a negative one, throws.
    /// </summary>
    private static slg_message.player_leave Read(slg_message.player_leave obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_leave()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_leave()), source);
                    obj.player_uid = source.ReadInt64();
                    break;
                }
                case 2: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.player_leave()), source);
                    int raw = source.ReadInt32();
                    slg_message.desc_code desc = default(slg_message.desc_code);
                    switch (raw) {
                        case 0:
                            desc = slg_message.desc_code.LEAVE;
                            break;
                        case 1:
                            desc = slg_message.desc_code.OFFLINE;
                            break;
                        case 2:
                            desc = slg_message.desc_code.ONLINE;
                            break;
                        default:
                            source.ThrowEnumException(typeof(slg_message.desc_code), raw);
                            break;
                    }
                    obj.desc = desc;
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.player_leave()), source);
        return obj;
    }
    /// <summary>
    /// Serialises quick_content_notify. battle_id and content_id are written unconditionally, in
    /// field order 1 then 2, and a zero value still takes two bytes (the header plus 0x00).
    /// </summary>
    private static void Write(slg_message.quick_content_notify obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.quick_content_notify))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.quick_content_notify), type);
        long battleId = obj.battle_id;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(battleId, dest);
        long contentId = obj.content_id;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(contentId, dest);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads quick_content_notify. Either field may be absent from the stream, in which case it
    /// keeps the value of the instance passed in or of the new one.
    /// </summary>
    private static slg_message.quick_content_notify Read(slg_message.quick_content_notify obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.quick_content_notify()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.quick_content_notify()), source);
                    obj.battle_id = source.ReadInt64();
                    break;
                }
                case 2: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.quick_content_notify()), source);
                    obj.content_id = source.ReadInt64();
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.quick_content_notify()), source);
        return obj;
    }
    /// <summary>
    /// content_id is field 1 in this message but field 2 in quick_content_notify, so the two are
    /// not interchangeable on the wire even though they share the member name.
    /// </summary>
    private static void Write(slg_message.quick_content_push obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.quick_content_push))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.quick_content_push), type);
        long contentId = obj.content_id;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(contentId, dest);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads quick_content_push with the single-field pattern: field 1 sets content_id, and every
    /// other field is kept as extension data.
    /// </summary>
    private static slg_message.quick_content_push Read(slg_message.quick_content_push obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.quick_content_push()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.quick_content_push()), source);
                    obj.content_id = source.ReadInt64();
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.quick_content_push()), source);
        return obj;
    }
    /// <summary>
    /// Serialises random_name_request. player_id is always written, so the encoded message has at
    /// least its header and one varint byte.
    /// </summary>
    private static void Write(slg_message.random_name_request obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.random_name_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.random_name_request), type);
        long playerId = obj.player_id;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(playerId, dest);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads random_name_request. The loop ends when ReadFieldHeader returns zero, and a missing
    /// field 1 leaves player_id as it was.
    /// </summary>
    private static slg_message.random_name_request Read(slg_message.random_name_request obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.random_name_request()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.random_name_request()), source);
                    obj.player_id = source.ReadInt64();
                    break;
                }
            }
        }
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.random_name_request()), source);
        return obj;
    }
    /// <summary>
    /// Serialises random_name_response. err_code is an optional nested message and name is an
    /// optional length-delimited string.
    /// </summary>
    private static void Write(slg_message.random_name_response obj, ProtoBuf.ProtoWriter dest) {
        Type type = ((object)obj).GetType();
        if (type != typeof(slg_message.random_name_response))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.random_name_response), type);
        common.error_code errCode = obj.err_code;
        if (errCode != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            var token = ProtoWriter.StartSubItem((object)errCode, dest);
            Write(errCode, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        string name = obj.name;
        // Both null and the empty string count as absent, so an empty name is not written. A name
        // such as "abc" is written as key 0x12, the length byte 0x03 and its three UTF-8 bytes.
        if (name != null && name != "") {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(name, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads random_name_response. err_code merges into any existing child, and name is replaced by
    /// each field-2 occurrence.
    /// </summary>
    private static slg_message.random_name_response Read(slg_message.random_name_response obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.random_name_response()), source);
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
                case 1: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.random_name_response()), source);
                    common.error_code current = obj.err_code;
                    var token = ProtoReader.StartSubItem(source);
                    common.error_code errCode = Read(current, source);
                    ProtoReader.EndSubItem(token, source);
                    if (errCode != null)
                        obj.err_code = errCode;
                    break;
                }
                case 2: {
                    if (obj == null)
                        ProtoReader.NoteObject((object)(obj = new slg_message.random_name_response()), source);
                    // name is assigned only when ReadString returns a non-null string, so this
                    // branch never clears an existing value to null.
                    string name = source.ReadString();
                    if (name != null)
                        obj.name = name;
                    break;
                }
            }
        }
        // As in every reader here, a message with no fields still returns a new registered
        // instance.
        if (obj == null)
            ProtoReader.NoteObject((object)(obj = new slg_message.random_name_response()), source);
        return obj;
    }
}

/*
 * Reads and writes battle-state objects in the protobuf wire format for this TypeModel. The Write
 * overloads emit fields in ascending field-number order and skip nulls and some zero defaults. The
 * Read overloads loop over field headers until the current message or sub-message runs out. Nested
 * messages are framed by StartSubItem/EndSubItem and handed to the overload for their type, so a
 * battle_hero reaches into battle_buff and battle_aura_unit, and those can each hold a battle_hero
 * again. Enums are switched to and from fixed integers, and an unmapped value raises an enum
 * exception. Unknown fields are kept as extension data on read and appended again on write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Fills an existing battle in place, or creates one lazily on the first field seen. Fields may
    /// arrive in any order. A scalar field that occurs twice keeps the later value, because each
    /// case just assigns.
    /// </summary>
    private static common.battle Read(common.battle obj, ProtoReader reader)
    {
        int fieldNumber;
        // i keeps the raw integer so that the throwing branch can report the exact value it could
        // not map.
        int i;
        // ReadFieldHeader returns 0 once the enclosing message or sub-item is exhausted, which
        // ends the loop. A positive result is the field number; for example, header byte 0x08 ((1
        // << 3) | 0) yields field 1.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created and registered with NoteObject before any value is
                    // read into it. The same guard repeats in every case because any field can be
                    // the first one on the wire.
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    obj.battle_id = reader.ReadInt64();
                    break;
                case 2:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    // Field 2 is a length-delimited sub-message. StartSubItem limits the reader to
                    // its length so the nested Read stops at its end. EndSubItem must follow to
                    // restore the outer limit before the loop reads the next header.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current map_data is handed to the battle_map overload as the instance to
                    // fill.
                    common.battle_map value = Read(obj.map_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // Only a non-null result replaces map_data, so a null return keeps the value
                    // already present.
                    if (value != null) { obj.map_data = value; }
                    break;
                case 3:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    var team_data = obj.team_data;
                    if (team_data == null) { team_data = new global::System.Collections.Generic.List<common.battle_team>(); }
                    // listKey4 holds the field number just read (3), so the loop below can keep
                    // taking items while that same number repeats.
                    int listKey4 = reader.FieldNumber;
                    // Each team entry is its own field-3 header plus a length-delimited
                    // sub-message. The first header was already consumed by the outer loop, so the
                    // body runs once before anything is checked. For example, headers 0x1A, 0x1A,
                    // 0x20 give two items, and field 4 is then left for the outer switch.
                    do
                    {
                        global::System.Collections.Generic.List<common.battle_team> list = team_data;
                        SubItemToken token_team_data = ProtoReader.StartSubItem(reader);
                        // The typed null selects the battle_team overload and gives it no existing
                        // instance to fill.
                        common.battle_team item = Read((common.battle_team)null, reader);
                        ProtoReader.EndSubItem(token_team_data, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(listKey4));
                    break;
                case 4:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    // Camp is decoded by explicit mapping: 0, 1 and 2 become NONE, RED and BLUE.
                    // Any other value, such as 3 or -1, goes to ThrowEnumException rather than
                    // being stored as an undefined enum value.
                    switch (i = reader.ReadInt32())
                    {
                        case 0: obj.my_camp = common.Camp.NONE; break;
                        case 1: obj.my_camp = common.Camp.RED; break;
                        case 2: obj.my_camp = common.Camp.BLUE; break;
                        default: reader.ThrowEnumException(typeof(common.Camp), i); break;
                    }
                    break;
                case 5:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    // current_turn uses the same Camp mapping as my_camp, so the two switches have
                    // to change together if Camp gains a member.
                    switch (i = reader.ReadInt32())
                    {
                        case 0: obj.current_turn = common.Camp.NONE; break;
                        case 1: obj.current_turn = common.Camp.RED; break;
                        case 2: obj.current_turn = common.Camp.BLUE; break;
                        default: reader.ThrowEnumException(typeof(common.Camp), i); break;
                    }
                    break;
                case 6:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    // Only 0, 1 and 2 are accepted for model; any other integer reaches
                    // ThrowEnumException.
                    switch (i = reader.ReadInt32())
                    {
                        case 0: obj.model = common.battle.battle_model.DUEL_MODEL; break;
                        case 1: obj.model = common.battle.battle_model.HOLD_MODEL; break;
                        case 2: obj.model = common.battle.battle_model.DESTORY_MODEL; break;
                        default: reader.ThrowEnumException(typeof(common.battle.battle_model), i); break;
                    }
                    break;
                case 7:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    // Booleans travel as varints and ReadBoolean turns them back into bool.
                    var val_obj_fighting = reader.ReadBoolean();
                    obj.fighting = val_obj_fighting;
                    break;
                case 8:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    var val_obj_currentTurns = reader.ReadInt32();
                    obj.currentTurns = val_obj_currentTurns;
                    break;
                case 9:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    var val_obj_currentTurnLeftTime = reader.ReadInt32();
                    obj.currentTurnLeftTime = val_obj_currentTurnLeftTime;
                    break;
                case 10:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    // game_mode accepts exactly 0 through 6, each mapped by hand to the members
                    // named below. A value of 7 or higher, or a negative one, throws.
                    switch (i = reader.ReadInt32())
                    {
                        case 0: obj.game_mode = common.Game_Mode.GAME_MODE_NONE; break;
                        case 1: obj.game_mode = common.Game_Mode.GAME_MODEL_AI_SIMPLE; break;
                        case 2: obj.game_mode = common.Game_Mode.GAME_MODEL_RELAXED; break;
                        case 3: obj.game_mode = common.Game_Mode.GAME_MODEL_LADDER; break;
                        case 4: obj.game_mode = common.Game_Mode.GAME_MODEL_FRIEND; break;
                        case 5: obj.game_mode = common.Game_Mode.GAME_MODEL_ARENA; break;
                        case 6: obj.game_mode = common.Game_Mode.GAMe_MODEL_AI_DIFFCULT; break;
                        default: reader.ThrowEnumException(typeof(common.Game_Mode), i); break;
                    }
                    break;
                // Unknown field numbers are kept rather than skipped. AppendExtensionData stores
                // the raw field on obj, so it can travel on with the object.
                default:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // This is reached with obj still null only when no field was read at all, for example a
        // zero-length sub-message. The caller then still gets a default instance rather than null.
        if (obj == null) { ProtoReader.NoteObject(obj = new common.battle(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes the fields in ascending number. Sub-messages are left out when null and leftTurn when
    /// zero, while changeType is always written.
    /// </summary>
    private static void Write(common.battle_assist_unit obj, ProtoWriter writer)
    {
        // Only an object whose runtime type is exactly battle_assist_unit passes. A derived
        // instance goes to ThrowUnexpectedSubtype instead of being written as its base shape.
        if (((object)obj).GetType() != typeof(common.battle_assist_unit)) { ThrowUnexpectedSubtype(typeof(common.battle_assist_unit), ((object)obj).GetType()); }
        common.battle_unit val_obj_unit_data = obj.unit_data;
        // A null unit_data emits nothing for field 1, so on read the target keeps whatever
        // unit_data it already had.
        if (val_obj_unit_data != null)
        {
            // WireType.String marks length-delimited data; field 1 gives header byte 0x0A ((1 <<
            // 3) | 2). StartSubItem and EndSubItem wrap the nested Write so that its bytes get
            // their length prefix.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token_unit_data = ProtoWriter.StartSubItem(val_obj_unit_data, writer);
            Write(val_obj_unit_data, writer);
            ProtoWriter.EndSubItem(token_unit_data, writer);
        }
        common.hero_property val_obj_assist_property = obj.assist_property;
        if (val_obj_assist_property != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token_assist_property = ProtoWriter.StartSubItem(val_obj_assist_property, writer);
            Write(val_obj_assist_property, writer);
            ProtoWriter.EndSubItem(token_assist_property, writer);
        }
        common.hero_property val_obj_max_property = obj.max_property;
        if (val_obj_max_property != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token_max_property = ProtoWriter.StartSubItem(val_obj_max_property, writer);
            Write(val_obj_max_property, writer);
            ProtoWriter.EndSubItem(token_max_property, writer);
        }
        common.battle_assist_unit.AssistChangeType val_obj_changeType = obj.changeType;
        // changeType is written on every call, even for ASISTADD, so each assist unit carries field 4.
        // For example, ASISTADD costs two bytes: header 0x20 ((4 << 3) | 0) and value 0x00.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        switch (val_obj_changeType)
        {
            case common.battle_assist_unit.AssistChangeType.ASISTADD: ProtoWriter.WriteInt32(0, writer); break;
            case common.battle_assist_unit.AssistChangeType.ASISTREMOVE: ProtoWriter.WriteInt32(1, writer); break;
            case common.battle_assist_unit.AssistChangeType.ASISTUPDATE: ProtoWriter.WriteInt32(2, writer); break;
            // A value outside the three mapped members throws here, so nothing after field 4 is
            // written for this object.
            default: ProtoWriter.ThrowEnumException(writer, val_obj_changeType); break;
        }
        var val_obj_leftTurn = obj.leftTurn;
        // Zero is skipped. A reader that sees no field 5 leaves leftTurn as the target object
        // already holds it, which for a new object is the default.
        if (val_obj_leftTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_obj_leftTurn, writer);
        }
        // Fields captured by Read's AppendExtensionData are written back after the known ones, so
        // unknown data survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the Write overload above. It fills obj in place or creates it lazily, and it accepts
    /// the fields in any order.
    /// </summary>
    private static common.battle_assist_unit Read(common.battle_assist_unit obj, ProtoReader reader)
    {
        int fieldNumber;
        int i;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_assist_unit(), reader); }
                    SubItemToken token_unit_data = ProtoReader.StartSubItem(reader);
                    // The existing unit_data is offered to the battle_unit overload, and only a
                    // non-null result replaces it.
                    common.battle_unit value_unit_data = Read(obj.unit_data, reader);
                    ProtoReader.EndSubItem(token_unit_data, reader);
                    if (value_unit_data != null) { obj.unit_data = value_unit_data; }
                    break;
                case 2:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_assist_unit(), reader); }
                    SubItemToken token_assist_property = ProtoReader.StartSubItem(reader);
                    // The same replace-only-if-non-null rule applies to assist_property and,
                    // below, to max_property, so an empty return never clears a field.
                    common.hero_property value_assist_property = Read(obj.assist_property, reader);
                    ProtoReader.EndSubItem(token_assist_property, reader);
                    if (value_assist_property != null) { obj.assist_property = value_assist_property; }
                    break;
                case 3:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_assist_unit(), reader); }
                    SubItemToken token_max_property = ProtoReader.StartSubItem(reader);
                    common.hero_property value_max_property = Read(obj.max_property, reader);
                    ProtoReader.EndSubItem(token_max_property, reader);
                    if (value_max_property != null) { obj.max_property = value_max_property; }
                    break;
                case 4:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_assist_unit(), reader); }
                    // Decodes with the same table the Write switch encodes with. 0, 1 and 2 return
                    // to ASISTADD, ASISTREMOVE and ASISTUPDATE, and anything else throws.
                    switch (i = reader.ReadInt32())
                    {
                        case 0: obj.changeType = common.battle_assist_unit.AssistChangeType.ASISTADD; break;
                        case 1: obj.changeType = common.battle_assist_unit.AssistChangeType.ASISTREMOVE; break;
                        case 2: obj.changeType = common.battle_assist_unit.AssistChangeType.ASISTUPDATE; break;
                        default: reader.ThrowEnumException(typeof(common.battle_assist_unit.AssistChangeType), i); break;
                    }
                    break;
                case 5:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_assist_unit(), reader); }
                    var val_obj_leftTurn = reader.ReadInt32();
                    obj.leftTurn = val_obj_leftTurn;
                    break;
                default:
                    // Unmatched field numbers are stored as extension data for the Write overload
                    // to append again.
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_assist_unit(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still yields a new battle_assist_unit, with all fields at their
        // defaults.
        if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_assist_unit(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes the enum as a one-field message: a field-1 varint header and then the mapped integer.
    /// For example, ASISTREMOVE becomes bytes 0x08 0x01.
    /// </summary>
    private static void Write(common.battle_assist_unit.AssistChangeType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case common.battle_assist_unit.AssistChangeType.ASISTADD: ProtoWriter.WriteInt32(0, writer); break;
            case common.battle_assist_unit.AssistChangeType.ASISTREMOVE: ProtoWriter.WriteInt32(1, writer); break;
            case common.battle_assist_unit.AssistChangeType.ASISTUPDATE: ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }
    /// <summary>
    /// Reads only a bare varint, with no field header, so any header written before the value must
    /// already be consumed. The incoming obj is overwritten by the decoded member. An unmapped
    /// integer reaches ThrowEnumException.
    /// </summary>
    private static common.battle_assist_unit.AssistChangeType Read(common.battle_assist_unit.AssistChangeType obj, ProtoReader reader)
    {
        int i;
        switch (i = reader.ReadInt32())
        {
            case 0: obj = common.battle_assist_unit.AssistChangeType.ASISTADD; break;
            case 1: obj = common.battle_assist_unit.AssistChangeType.ASISTREMOVE; break;
            case 2: obj = common.battle_assist_unit.AssistChangeType.ASISTUPDATE; break;
            default: reader.ThrowEnumException(typeof(common.battle_assist_unit.AssistChangeType), i); break;
        }
        return obj;
    }
    /// <summary>
    /// aura_uid and aura_id are written unconditionally. An aura_uid of 0 still costs the two bytes
    /// 0x08 0x00, unlike the zero-skipping used for leftTurn elsewhere.
    /// </summary>
    private static void Write(common.battle_aura_unit obj, ProtoWriter writer)
    {
        // The exact-type check rejects derived instances, as in the other Write overloads.
        if (((object)obj).GetType() != typeof(common.battle_aura_unit)) { ThrowUnexpectedSubtype(typeof(common.battle_aura_unit), ((object)obj).GetType()); }
        var val_obj_aura_uid = obj.aura_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val_obj_aura_uid, writer);
        var val_obj_aura_id = obj.aura_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val_obj_aura_id, writer);
        // aura_delta_hero goes through the battle_hero Write overload. That overload can write
        // further battle_aura_unit entries, so how deep the nesting goes follows the object graph.
        common.battle_hero val_obj_aura_delta_hero = obj.aura_delta_hero;
        if (val_obj_aura_delta_hero != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token_aura_delta_hero = ProtoWriter.StartSubItem(val_obj_aura_delta_hero, writer);
            Write(val_obj_aura_delta_hero, writer);
            ProtoWriter.EndSubItem(token_aura_delta_hero, writer);
        }
        common.battle_aura_unit.AuraChangeType val_obj_changeType = obj.changeType;
        // changeType is always written as field 4, including ASISTADD (0).
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        switch (val_obj_changeType)
        {
            case common.battle_aura_unit.AuraChangeType.ASISTADD: ProtoWriter.WriteInt32(0, writer); break;
            case common.battle_aura_unit.AuraChangeType.ASISTREMOVE: ProtoWriter.WriteInt32(1, writer); break;
            case common.battle_aura_unit.AuraChangeType.ASISTUPDATE: ProtoWriter.WriteInt32(2, writer); break;
            // An unmapped changeType throws before the extension data is appended.
            default: ProtoWriter.ThrowEnumException(writer, val_obj_changeType); break;
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads aura fields in any order onto obj, creating it on the first field or after the loop if
    /// none arrived.
    /// </summary>
    private static common.battle_aura_unit Read(common.battle_aura_unit obj, ProtoReader reader)
    {
        int fieldNumber;
        int i;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_aura_unit(), reader); }
                    var val_obj_aura_uid = reader.ReadInt32();
                    obj.aura_uid = val_obj_aura_uid;
                    break;
                case 2:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_aura_unit(), reader); }
                    var val_obj_aura_id = reader.ReadInt32();
                    obj.aura_id = val_obj_aura_id;
                    break;
                case 3:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_aura_unit(), reader); }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current aura_delta_hero is passed to the battle_hero overload, and only
                    // a non-null result replaces it.
                    common.battle_hero value = Read(obj.aura_delta_hero, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) { obj.aura_delta_hero = value; }
                    break;
                case 4:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_aura_unit(), reader); }
                    // Uses the same 0/1/2 table as the Write overload's switch; other values
                    // throw.
                    switch (i = reader.ReadInt32())
                    {
                        case 0: obj.changeType = common.battle_aura_unit.AuraChangeType.ASISTADD; break;
                        case 1: obj.changeType = common.battle_aura_unit.AuraChangeType.ASISTREMOVE; break;
                        case 2: obj.changeType = common.battle_aura_unit.AuraChangeType.ASISTUPDATE; break;
                        default: reader.ThrowEnumException(typeof(common.battle_aura_unit.AuraChangeType), i); break;
                    }
                    break;
                default:
                    // Unknown fields are preserved for the matching Write.
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_aura_unit(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_aura_unit(), reader); }
        return obj;
    }
    /// <summary>
    /// Same one-field encoding as the AssistChangeType writer: header 0x08, then 0, 1 or 2.
    /// </summary>
    private static void Write(common.battle_aura_unit.AuraChangeType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case common.battle_aura_unit.AuraChangeType.ASISTADD: ProtoWriter.WriteInt32(0, writer); break;
            case common.battle_aura_unit.AuraChangeType.ASISTREMOVE: ProtoWriter.WriteInt32(1, writer); break;
            case common.battle_aura_unit.AuraChangeType.ASISTUPDATE: ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }
    /// <summary>
    /// Bare-varint decoder; the header must already be consumed, and the incoming obj value is
    /// replaced.
    /// </summary>
    private static common.battle_aura_unit.AuraChangeType Read(common.battle_aura_unit.AuraChangeType obj, ProtoReader reader)
    {
        int i;
        switch (i = reader.ReadInt32())
        {
            case 0: obj = common.battle_aura_unit.AuraChangeType.ASISTADD; break;
            case 1: obj = common.battle_aura_unit.AuraChangeType.ASISTREMOVE; break;
            case 2: obj = common.battle_aura_unit.AuraChangeType.ASISTUPDATE; break;
            default: reader.ThrowEnumException(typeof(common.battle_aura_unit.AuraChangeType), i); break;
        }
        return obj;
    }
    /// <summary>
    /// Writes a buff. buff_uid and changeType are always present, and the rest are skipped when at
    /// their default. For example, buff_uid 7 with REMOVE and nothing else set gives 0x08 0x07 0x10
    /// 0x01, followed by any extension data.
    /// </summary>
    private static void Write(common.battle_buff obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(common.battle_buff)) { ThrowUnexpectedSubtype(typeof(common.battle_buff), ((object)obj).GetType()); }
        var val_obj_buff_uid = obj.buff_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val_obj_buff_uid, writer);
        common.battle_buff.ChangeType val_obj_changeType = obj.changeType;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        switch (val_obj_changeType)
        {
            case common.battle_buff.ChangeType.ADD: ProtoWriter.WriteInt32(0, writer); break;
            case common.battle_buff.ChangeType.REMOVE: ProtoWriter.WriteInt32(1, writer); break;
            case common.battle_buff.ChangeType.UPDATE: ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, val_obj_changeType); break;
        }
        var val_obj_buff_id = obj.buff_id;
        // A buff_id of 0 is omitted, so it reads back only as the target object's existing
        // buff_id.
        if (val_obj_buff_id != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_obj_buff_id, writer);
        }
        var val_obj_leftTurn = obj.leftTurn;
        if (val_obj_leftTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_obj_leftTurn, writer);
        }
        common.battle_hero val_obj_buff_delta_hero = obj.buff_delta_hero;
        // buff_delta_hero is a nested battle_hero message under field 5, framed with a length
        // prefix.
        if (val_obj_buff_delta_hero != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token_buff_delta_hero = ProtoWriter.StartSubItem(val_obj_buff_delta_hero, writer);
            Write(val_obj_buff_delta_hero, writer);
            ProtoWriter.EndSubItem(token_buff_delta_hero, writer);
        }
        var val_obj_str_data = obj.str_data;
        // Both null and "" are skipped, so an empty string and a missing string look the same on
        // the wire.
        if (val_obj_str_data != null && val_obj_str_data != "")
        {
            // Field 6 as a length-delimited string gives header byte 0x32 ((6 << 3) | 2).
            // WriteString then encodes the string as UTF-8 with its length.
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(val_obj_str_data, writer);
        }
        var val_obj_creater_uid = obj.creater_uid;
        // creater_uid is 64-bit, so it is compared with 0L and written with WriteInt64 under
        // header byte 0x38 ((7 << 3) | 0).
        if (val_obj_creater_uid != 0L)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_obj_creater_uid, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads buff fields in any order into obj, or into a lazily created instance.
    /// </summary>
    private static common.battle_buff Read(common.battle_buff obj, ProtoReader reader)
    {
        int fieldNumber;
        int i;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    var val_obj_buff_uid = reader.ReadInt32();
                    obj.buff_uid = val_obj_buff_uid;
                    break;
                case 2:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    // ChangeType is decoded with the same 0/1/2 table the Write overload uses;
                    // other values throw.
                    switch (i = reader.ReadInt32())
                    {
                        case 0: obj.changeType = common.battle_buff.ChangeType.ADD; break;
                        case 1: obj.changeType = common.battle_buff.ChangeType.REMOVE; break;
                        case 2: obj.changeType = common.battle_buff.ChangeType.UPDATE; break;
                        default: reader.ThrowEnumException(typeof(common.battle_buff.ChangeType), i); break;
                    }
                    break;
                case 3:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    var val_obj_buff_id = reader.ReadInt32();
                    obj.buff_id = val_obj_buff_id;
                    break;
                case 4:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    var val_obj_leftTurn = reader.ReadInt32();
                    obj.leftTurn = val_obj_leftTurn;
                    break;
                case 5:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing buff_delta_hero is handed to the battle_hero overload, and only
                    // a non-null result replaces it.
                    common.battle_hero value = Read(obj.buff_delta_hero, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null) { obj.buff_delta_hero = value; }
                    break;
                case 6:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    var val_obj_str_data = reader.ReadString();
                    // Only a non-null string overwrites str_data, so the field keeps its prior
                    // value when ReadString yields null.
                    if (val_obj_str_data != null) obj.str_data = val_obj_str_data;
                    break;
                case 7:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    // ReadInt64 matches the WriteInt64 used for field 7, so the full 64-bit value
                    // round-trips.
                    var val_obj_creater_uid = reader.ReadInt64();
                    obj.creater_uid = val_obj_creater_uid;
                    break;
                default:
                    if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
                    // Unknown fields are stored on obj for Write to append later.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A buff with no fields at all still comes back as a new default instance.
        if (obj == null) { ProtoReader.NoteObject(obj = new common.battle_buff(), reader); }
        return obj;
    }
    /// <summary>
    /// One-field encoding: header 0x08 followed by 0, 1 or 2 for ADD, REMOVE or UPDATE. For
    /// example, UPDATE becomes 0x08 0x02.
    /// </summary>
    private static void Write(common.battle_buff.ChangeType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case common.battle_buff.ChangeType.ADD: ProtoWriter.WriteInt32(0, writer); break;
            case common.battle_buff.ChangeType.REMOVE: ProtoWriter.WriteInt32(1, writer); break;
            case common.battle_buff.ChangeType.UPDATE: ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }
    /// <summary>
    /// Decodes a bare varint with no header; 0, 1 and 2 map back to ADD, REMOVE and UPDATE, and
    /// other values throw.
    /// </summary>
    private static common.battle_buff.ChangeType Read(common.battle_buff.ChangeType obj, ProtoReader reader)
    {
        int i;
        switch (i = reader.ReadInt32())
        {
            case 0: obj = common.battle_buff.ChangeType.ADD; break;
            case 1: obj = common.battle_buff.ChangeType.REMOVE; break;
            case 2: obj = common.battle_buff.ChangeType.UPDATE; break;
            default: reader.ThrowEnumException(typeof(common.battle_buff.ChangeType), i); break;
        }
        return obj;
    }
    /// <summary>
    /// Writes a hero: four optional sub-messages, then the two repeated lists, then extension data.
    /// Null members and null lists produce no bytes.
    /// </summary>
    private static void Write(common.battle_hero obj, ProtoWriter writer)
    {
        // Rejects any runtime type other than battle_hero itself.
        if (((object)obj).GetType() != typeof(common.battle_hero)) { ThrowUnexpectedSubtype(typeof(common.battle_hero), ((object)obj).GetType()); }
        common.battle_unit val_obj_unit_data = obj.unit_data;
        if (val_obj_unit_data != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token_unit_data = ProtoWriter.StartSubItem(val_obj_unit_data, writer);
            Write(val_obj_unit_data, writer);
            ProtoWriter.EndSubItem(token_unit_data, writer);
        }
        common.hero val_obj_hero_data = obj.hero_data;
        if (val_obj_hero_data != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token_hero_data = ProtoWriter.StartSubItem(val_obj_hero_data, writer);
            Write(val_obj_hero_data, writer);
            ProtoWriter.EndSubItem(token_hero_data, writer);
        }
        common.hero_property val_obj_max_property = obj.max_property;
        if (val_obj_max_property != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token_max_property = ProtoWriter.StartSubItem(val_obj_max_property, writer);
            Write(val_obj_max_property, writer);
            ProtoWriter.EndSubItem(token_max_property, writer);
        }
        common.hero_property val_obj_current_property = obj.current_property;
        // current_property and max_property share the hero_property Write overload but use
        // different field numbers (4 and 3), which is the only thing that tells them apart on the
        // wire.
        if (val_obj_current_property != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token_current_property = ProtoWriter.StartSubItem(val_obj_current_property, writer);
            Write(val_obj_current_property, writer);
            ProtoWriter.EndSubItem(token_current_property, writer);
        }
        var val_obj_buffs = obj.buffs;
        // Each buff gets its own field-5 header (0x2A) and length prefix, in the unpacked repeated
        // form. Three buffs produce three such entries, while a null or empty list writes nothing.
        if (val_obj_buffs != null)
        {
            global::System.Collections.Generic.List<common.battle_buff> value = val_obj_buffs;
            // List order is kept on the wire, so a reader that appends entries as they arrive
            // rebuilds them in the same order.
            foreach (common.battle_buff item in value)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token_item = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token_item, writer);
            }
        }
        var val_obj_auras = obj.auras;
        if (val_obj_auras != null)
        {
            // Auras follow the same pattern under field 6, each entry starting with header byte
            // 0x32.
            global::System.Collections.Generic.List<common.battle_aura_unit> value = val_obj_auras;
            foreach (common.battle_aura_unit item2 in value)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token_item2 = ProtoWriter.StartSubItem(item2, writer);
                Write(item2, writer);
                ProtoWriter.EndSubItem(token_item2, writer);
            }
        }
        // Extension data comes last, after both lists, as in every Write overload here.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}

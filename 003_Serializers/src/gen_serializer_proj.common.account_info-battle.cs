/*
 * Hand-written protobuf-net serialization routines for a set of account, battle-effect and battle
 * messages, added to the gen_serializer_proj type model as pairs of static Write and Read
 * overloads chosen by parameter type. Each Write rejects subclasses and emits numbered fields in
 * ascending order. Nested messages are written by calling the matching Write between StartSubItem
 * and EndSubItem, and the loop ends with AppendExtensionData. Each Read loops over field headers
 * until the current message or sub-item ends, creates its object lazily on the first field, and
 * stores unrecognised fields as extension data. Enum values are checked against the listed members
 * in both directions, and an unlisted value goes to ThrowEnumException.
 */
using System;
using System.Collections.Generic;

public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Static map from a System.Type to an int, shared by the whole model because it is static.
    /// </summary>
    static readonly Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// Writes both ids on every call, even when they are zero, so a reader always receives fields 1
    /// and 2 for an account_info.
    /// </summary>
    private static void Write(common.account_info obj, ProtoBuf.ProtoWriter writer) {
        // The Type objects are compared by reference, so only an exact account_info passes and any
        // derived instance throws before a byte is written.
        if((object)obj.GetType() != (object)typeof(common.account_info)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.account_info), obj.GetType());
        // The one local val carries account_uid and is then reused for player_id, because both are
        // 64-bit varints.
        long val = obj.account_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val, writer);

        val = obj.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val, writer);

        // Written after the known fields, this re-emits any unknown fields that Read stored on the
        // object, so data from newer senders survives a read and write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static common.account_info Read(common.account_info obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 when the current message or sub-item has no bytes left, which
        // ends the loop; fields may come in any order and a repeated number overwrites the earlier
        // value.
        while ((field = reader.ReadFieldHeader()) > 0) {
            long val;
            switch (field)
            {
                // The object is created only when a field arrives and is passed to NoteObject
                // before its fields are set, so the reader can register it for reference tracking;
                // when a caller passes an existing object, fields merge into it.
                case 1: if(obj == null) { common.account_info newObj = new common.account_info(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    val = reader.ReadInt64();
                    obj.account_uid = val;
                    break;
                case 2: if(obj == null) { common.account_info newObj = new common.account_info(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    val = reader.ReadInt64();
                    obj.player_id = val;
                    break;
                // Any field number other than 1 or 2 is kept as extension data on the object
                // rather than dropped, which needs account_info to be IExtensible or the cast
                // throws.
                default: if(obj == null) { common.account_info newObj = new common.account_info(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj); break;
            }
        }
        // An empty message with zero fields still returns a new default account_info, so callers
        // never get null back from this Read.
        if(obj == null) { common.account_info newObj = new common.account_info(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
        return obj;
    }
    /// <summary>
    /// Emits each effect as its own field-1 record; a null effects list writes nothing, and an
    /// empty list also writes no bytes.
    /// </summary>
    private static void Write(common.adBattleOpt obj, ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(common.adBattleOpt)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.adBattleOpt), obj.GetType());
        {
        if(obj.effects != null) {
            List<common.adeffect> effects = obj.effects;
            foreach(common.adeffect effectsItemElement in effects) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem frame the nested adeffect as a length-delimited record,
            // so every token must be ended in the same order it was started.
            ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(effectsItemElement, writer);
            Write(effectsItemElement, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok0, writer); }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
    }
    /// <summary>
    /// Reads an adBattleOpt whose only known field is the repeated effects list.
    /// </summary>
    private static common.adBattleOpt Read(common.adBattleOpt obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field)
            {
                case 1: if(obj == null) { common.adBattleOpt newObj = new common.adBattleOpt(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    List<common.adeffect> effects = obj.effects;
                    if(effects == null) effects = new List<common.adeffect>();
                    // The current field number is kept so the loop below can tell whether the next
                    // header is another effects entry.
                    int fieldNumber = reader.FieldNumber;
                    // A run of consecutive field-1 records is consumed in one pass;
                    // TryReadFieldHeader advances only when the next header matches fieldNumber,
                    // so three back-to-back effects take three loop turns and a single switch
                    // entry.
                    do {
                        ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the adeffect Read create a fresh object for each
                        // element rather than merging into a previous one.
                        common.adeffect effectsItem = Read((common.adeffect)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(tok0, reader);
                        effects.Add(effectsItem);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default: if(obj == null) { common.adBattleOpt newObj = new common.adBattleOpt(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj); break;
            }
        }
        if(obj == null) { common.adBattleOpt newObj = new common.adBattleOpt(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
        return obj;
    }
    /// <summary>
    /// Optional sub-messages and the string are skipped when null, while sequence is always
    /// written, including when it is 0.
    /// </summary>
    private static void Write(common.adeffect obj, ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(common.adeffect)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.adeffect), obj.GetType());
        if(obj.effectSource != null) {
            common.adeffectSource sub = obj.effectSource;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok1 = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
            Write(sub, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok1, writer);
        }
        // A null effectEvent writes no field 2, and Read then leaves the property untouched.
        if(obj.effectEvent != null) {
            string val = obj.effectEvent;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        {
        // Unlike the reference fields above and below, sequence has no default check, so a 0 still
        // costs a header and one varint byte.
        int val = obj.sequence;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.target != null) {
            common.effectTarget sub = obj.target;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok1 = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
            Write(sub, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok1, writer);
        }
        if(obj.result != null) {
            common.effectResult sub = obj.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok1 = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
            Write(sub, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok1, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads an adeffect; sub-message fields are merged into whatever sub-object is already present
    /// rather than replaced.
    /// </summary>
    private static common.adeffect Read(common.adeffect obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // One token variable serves all three sub-message cases because only one case runs per
            // loop turn.
            ProtoBuf.SubItemToken tok0;
            switch (field)
            {
                case 1: if(obj == null) { common.adeffect newObj = new common.adeffect(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    // The existing effectSource is handed to Read, so a second field-1 record in
                    // the same stream updates the same object instead of creating a new one.
                    common.adeffectSource effectSourceSub = obj.effectSource;
                    tok0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    common.adeffectSource tmp0 = Read(effectSourceSub, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, reader);
                    common.adeffectSource effectSource = tmp0;
                    // The assignment happens only for a non-null result, which keeps an existing
                    // sub-object in place.
                    if (effectSource != null) obj.effectSource = effectSource;
                    break;
                case 2: if(obj == null) { common.adeffect newObj = new common.adeffect(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    string effectEvent = reader.ReadString();
                    // The string is assigned only when ReadString returns non-null, so the
                    // previous value otherwise stays.
                    if(effectEvent != null) obj.effectEvent = effectEvent;
                    break;
                case 3: if(obj == null) { common.adeffect newObj = new common.adeffect(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    int sequence = reader.ReadInt32();
                    obj.sequence = sequence;
                    break;
                case 4: if(obj == null) { common.adeffect newObj = new common.adeffect(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    common.effectTarget targetSub = obj.target;
                    tok0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    common.effectTarget tmp1 = Read(targetSub, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, reader);
                    common.effectTarget target = tmp1;
                    if (target != null) obj.target = target;
                    break;
                case 5: if(obj == null) { common.adeffect newObj = new common.adeffect(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    common.effectResult resultSub = obj.result;
                    tok0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    common.effectResult tmp2 = Read(resultSub, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, reader);
                    common.effectResult result = tmp2;
                    if (result != null) obj.result = result;
                    break;
                default: if(obj == null) { common.adeffect newObj = new common.adeffect(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj); break;
            }
        }
        if(obj == null) { common.adeffect newObj = new common.adeffect(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
        return obj;
    }
    /// <summary>
    /// Writes sourceType always, and omits heroID, team, skillSlot and ID when they are zero and
    /// additional when it is null or empty.
    /// </summary>
    private static void Write(common.adeffectSource obj, ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(common.adeffectSource)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.adeffectSource), obj.GetType());
        {
        // sourceType has no default check, so even the zero-valued member is sent; a value outside
        // the four listed members hits ThrowEnumException after the field header has been written.
        common.adeffectSource.effectSourceType val = obj.sourceType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case common.adeffectSource.effectSourceType.ES_SKILL: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_SKILL, writer); break;
            case common.adeffectSource.effectSourceType.ES_OUTSIDESKILL: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_OUTSIDESKILL, writer); break;
            case common.adeffectSource.effectSourceType.ES_BUFF: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_BUFF, writer); break;
            case common.adeffectSource.effectSourceType.ES_AURA: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_AURA, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
        }
        }
        {
        long val = obj.heroID;
        // A heroID of 0 produces no bytes; on read the property then keeps whatever the target
        // object already held, so a zero and an absent value look the same.
        if(val != (long)0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        }
        }
        {
        common.Camp val = obj.team;
        // The zero value of Camp is skipped here, and only non-zero NONE, RED or BLUE values reach
        // the switch; anything else throws.
        if(val != (common.Camp)0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case common.Camp.NONE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.NONE, writer); break;
            case common.Camp.RED: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.RED, writer); break;
            case common.Camp.BLUE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.BLUE, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
        }
        }
        }
        {
        int val = obj.skillSlot;
        if(val != (int)0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        }
        {
        int val = obj.ID;
        if(val != (int)0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        }
        {
        string val = obj.additional;
        // Both null and the empty string are treated as absent, so neither is sent and a reader
        // cannot tell them apart.
        if(val != null && val != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads an adeffectSource; enum fields are checked against their listed members and every
    /// scalar overwrites the property directly.
    /// </summary>
    private static common.adeffectSource Read(common.adeffectSource obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // tmp1 holds the raw int for whichever enum field is being decoded and is shared by
            // the sourceType and team cases.
            int tmp1;
            switch (field)
            {
                case 1: if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    // tmp0 starts at the enum default and is set only when the wire int matches
                    // one of the four members; other values go to ThrowEnumException.
                    common.adeffectSource.effectSourceType tmp0 = default;
                    tmp1 = reader.ReadInt32();
                    switch (tmp1)
                    {
                        case (int)common.adeffectSource.effectSourceType.ES_SKILL: tmp0 = common.adeffectSource.effectSourceType.ES_SKILL; break;
                        case (int)common.adeffectSource.effectSourceType.ES_OUTSIDESKILL: tmp0 = common.adeffectSource.effectSourceType.ES_OUTSIDESKILL; break;
                        case (int)common.adeffectSource.effectSourceType.ES_BUFF: tmp0 = common.adeffectSource.effectSourceType.ES_BUFF; break;
                        case (int)common.adeffectSource.effectSourceType.ES_AURA: tmp0 = common.adeffectSource.effectSourceType.ES_AURA; break;
                        default: reader.ThrowEnumException(typeof(common.adeffectSource.effectSourceType), tmp1); break;
                    }
                    common.adeffectSource.effectSourceType sourceType = tmp0;
                    obj.sourceType = sourceType;
                    break;
                case 2: if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    long heroID = reader.ReadInt64();
                    obj.heroID = heroID;
                    break;
                case 3: if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    // team uses the same pattern: only the int values of NONE, RED and BLUE map to
                    // a Camp, and anything else is handed to ThrowEnumException.
                    common.Camp tmp2 = default;
                    tmp1 = reader.ReadInt32();
                    switch (tmp1)
                    {
                        case (int)common.Camp.NONE: tmp2 = common.Camp.NONE; break;
                        case (int)common.Camp.RED: tmp2 = common.Camp.RED; break;
                        case (int)common.Camp.BLUE: tmp2 = common.Camp.BLUE; break;
                        default: reader.ThrowEnumException(typeof(common.Camp), tmp1); break;
                    }
                    common.Camp team = tmp2;
                    obj.team = team;
                    break;
                case 4: if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    int skillSlot = reader.ReadInt32();
                    obj.skillSlot = skillSlot;
                    break;
                case 5: if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    int ID = reader.ReadInt32();
                    obj.ID = ID;
                    break;
                case 6: if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
                    string additional = reader.ReadString();
                    // A null string leaves additional as it was; an empty string read from the
                    // wire is assigned.
                    if(additional != null) obj.additional = additional;
                    break;
                default: if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj); break;
            }
        }
        if(obj == null) { common.adeffectSource newObj = new common.adeffectSource(); ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; }
        return obj;
    }
    /// <summary>
    /// Writes a standalone effectSourceType as field 1, with the same four-member whitelist used
    /// inside the adeffectSource Write.
    /// </summary>
    private static void Write(common.adeffectSource.effectSourceType obj, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case common.adeffectSource.effectSourceType.ES_SKILL: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_SKILL, writer); break;
            case common.adeffectSource.effectSourceType.ES_OUTSIDESKILL: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_OUTSIDESKILL, writer); break;
            case common.adeffectSource.effectSourceType.ES_BUFF: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_BUFF, writer); break;
            case common.adeffectSource.effectSourceType.ES_AURA: ProtoBuf.ProtoWriter.WriteInt32((int)common.adeffectSource.effectSourceType.ES_AURA, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }
    /// <summary>
    /// The obj argument only selects this overload and is never read; the result comes entirely
    /// from the next int in the stream.
    /// </summary>
    private static common.adeffectSource.effectSourceType Read(common.adeffectSource.effectSourceType obj, ProtoBuf.ProtoReader reader) {
        common.adeffectSource.effectSourceType tmp0 = default;
        int tmp1 = reader.ReadInt32();
        switch (tmp1)
        {
            case (int)common.adeffectSource.effectSourceType.ES_SKILL: tmp0 = common.adeffectSource.effectSourceType.ES_SKILL; break;
            case (int)common.adeffectSource.effectSourceType.ES_OUTSIDESKILL: tmp0 = common.adeffectSource.effectSourceType.ES_OUTSIDESKILL; break;
            case (int)common.adeffectSource.effectSourceType.ES_BUFF: tmp0 = common.adeffectSource.effectSourceType.ES_BUFF; break;
            case (int)common.adeffectSource.effectSourceType.ES_AURA: tmp0 = common.adeffectSource.effectSourceType.ES_AURA; break;
            default: reader.ThrowEnumException(typeof(common.adeffectSource.effectSourceType), tmp1); break;
        }
        return tmp0;
    }
    /// <summary>
    /// Writes an area_code as field 1; only the six listed members are accepted and any other value
    /// reaches ThrowEnumException.
    /// </summary>
    private static void Write(common.area_code obj, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case common.area_code.CN: ProtoBuf.ProtoWriter.WriteInt32((int)common.area_code.CN, writer); break;
            case common.area_code.USA: ProtoBuf.ProtoWriter.WriteInt32((int)common.area_code.USA, writer); break;
            case common.area_code.UK: ProtoBuf.ProtoWriter.WriteInt32((int)common.area_code.UK, writer); break;
            case common.area_code.HK: ProtoBuf.ProtoWriter.WriteInt32((int)common.area_code.HK, writer); break;
            case common.area_code.TW: ProtoBuf.ProtoWriter.WriteInt32((int)common.area_code.TW, writer); break;
            case common.area_code.JPN: ProtoBuf.ProtoWriter.WriteInt32((int)common.area_code.JPN, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }
    /// <summary>
    /// Reads one int and maps it to an area_code member, returning the enum default only if
    /// ThrowEnumException returns instead of throwing.
    /// </summary>
    private static common.area_code Read(common.area_code obj, ProtoBuf.ProtoReader reader) {
        common.area_code tmp0 = default;
        int tmp1 = reader.ReadInt32();
        switch (tmp1)
        {
            case (int)common.area_code.CN: tmp0 = common.area_code.CN; break;
            case (int)common.area_code.USA: tmp0 = common.area_code.USA; break;
            case (int)common.area_code.UK: tmp0 = common.area_code.UK; break;
            case (int)common.area_code.HK: tmp0 = common.area_code.HK; break;
            case (int)common.area_code.TW: tmp0 = common.area_code.TW; break;
            case (int)common.area_code.JPN: tmp0 = common.area_code.JPN; break;
            default: reader.ThrowEnumException(typeof(common.area_code), tmp1); break;
        }
        return tmp0;
    }
    /// <summary>
    /// Writes a battle with battle_id, my_camp, current_turn, model, fighting and game_mode always
    /// present, map_data and team_data only when non-null, and the two turn counters only when
    /// non-zero.
    /// </summary>
    private static void Write(common.battle obj, ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(common.battle)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.battle), obj.GetType());
        {
        // battle_id is sent even when 0, unlike heroID in adeffectSource.
        long val = obj.battle_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        }
        // A null map_data omits field 2 entirely; otherwise the map is nested as a
        // length-delimited record.
        if(obj.map_data != null) {
            common.battle_map sub = obj.map_data;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok1 = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
            Write(sub, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok1, writer);
        }
        // Each team is written with its own field-3 header, so a list of two teams produces two
        // separate field-3 records rather than one packed block.
        if(obj.team_data != null) {
            List<common.battle_team> team_data = obj.team_data;
            foreach(common.battle_team team_dataItemElement in team_data) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok0 = ProtoBuf.ProtoWriter.StartSubItem(team_dataItemElement, writer);
            Write(team_dataItemElement, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok0, writer); }
        }
        {
        // Unlike adeffectSource.team, this field is written even when zero. my_camp must hold
        // NONE, RED or BLUE, or the write throws.
        common.Camp val = obj.my_camp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case common.Camp.NONE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.NONE, writer); break;
            case common.Camp.RED: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.RED, writer); break;
            case common.Camp.BLUE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.BLUE, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
        }
        }
        {
        // current_turn follows the same rule as my_camp: always written and limited to NONE, RED
        // or BLUE.
        common.Camp val = obj.current_turn;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case common.Camp.NONE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.NONE, writer); break;
            case common.Camp.RED: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.RED, writer); break;
            case common.Camp.BLUE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Camp.BLUE, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
        }
        }
        {
        // model is always written and must be DUEL_MODEL, HOLD_MODEL or DESTORY_MODEL.
        common.battle.battle_model val = obj.model;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case common.battle.battle_model.DUEL_MODEL: ProtoBuf.ProtoWriter.WriteInt32((int)common.battle.battle_model.DUEL_MODEL, writer); break;
            case common.battle.battle_model.HOLD_MODEL: ProtoBuf.ProtoWriter.WriteInt32((int)common.battle.battle_model.HOLD_MODEL, writer); break;
            case common.battle.battle_model.DESTORY_MODEL: ProtoBuf.ProtoWriter.WriteInt32((int)common.battle.battle_model.DESTORY_MODEL, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
        }
        }
        {
        // fighting is sent even when false, so a reader always sees field 7 for a battle.
        bool val = obj.fighting;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        }
        {
        // currentTurns is omitted when 0, so a battle on turn 0 carries no field 8.
        int val = obj.currentTurns;
        if(val != (int)0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        }
        {
        // currentTurnLeftTime is likewise omitted at 0, and a reader then keeps its existing
        // value.
        int val = obj.currentTurnLeftTime;
        if(val != (int)0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        }
        {
        // game_mode is always written and must be one of the seven listed Game_Mode members,
        // spellings as declared, or the write throws.
        common.Game_Mode val = obj.game_mode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case common.Game_Mode.GAME_MODE_NONE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Game_Mode.GAME_MODE_NONE, writer); break;
            case common.Game_Mode.GAME_MODEL_AI_SIMPLE: ProtoBuf.ProtoWriter.WriteInt32((int)common.Game_Mode.GAME_MODEL_AI_SIMPLE, writer); break;
            case common.Game_Mode.GAME_MODEL_RELAXED: ProtoBuf.ProtoWriter.WriteInt32((int)common.Game_Mode.GAME_MODEL_RELAXED, writer); break;
            case common.Game_Mode.GAME_MODEL_LADDER: ProtoBuf.ProtoWriter.WriteInt32((int)common.Game_Mode.GAME_MODEL_LADDER, writer); break;
            case common.Game_Mode.GAME_MODEL_FRIEND: ProtoBuf.ProtoWriter.WriteInt32((int)common.Game_Mode.GAME_MODEL_FRIEND, writer); break;
            case common.Game_Mode.GAME_MODEL_ARENA: ProtoBuf.ProtoWriter.WriteInt32((int)common.Game_Mode.GAME_MODEL_ARENA, writer); break;
            case common.Game_Mode.GAMe_MODEL_AI_DIFFCULT: ProtoBuf.ProtoWriter.WriteInt32((int)common.Game_Mode.GAMe_MODEL_AI_DIFFCULT, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
        }
        }
        // Unknown fields kept from an earlier read of this battle are re-emitted after field 10.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
}

/*
 * Converts battle, team, unit, map, chest and reward messages to and from the protobuf wire format
 * through protobuf-net's ProtoReader and ProtoWriter. Each message type has a Write that emits its
 * fields in ascending field-number order and a Read that loops over field headers until the reader
 * reports the end of the current message, choosing the action by field number. Nested messages and
 * list entries are framed with StartSubItem and EndSubItem and handled by recursive calls to the
 * overload that matches the static type, so the overloads together walk the object tree. Unknown
 * fields are kept as extension data on read and written back after the known fields. Enum values
 * pass through explicit switches to fixed integer codes, and any code outside a switch raises an
 * enum exception in either direction.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class gen_serializer_proj : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Fills obj when the caller passes one, which merges the wire data into an existing hero;
    /// otherwise a new battle_hero is created on the first field seen. Nested messages recurse into
    /// the battle_unit, hero and hero_property overloads, and repeated buffs and auras are read
    /// entry by entry.
    /// </summary>
    private static global::common.battle_hero Read(global::common.battle_hero obj, global::ProtoBuf.ProtoReader reader)
    {
        global::ProtoBuf.SubItemToken token;
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; fields may arrive in any order, and a later copy of a scalar field overwrites an
        // earlier one.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                default:
                    // NoteObject registers the new instance with the reader before anything is
                    // stored in it, and an unknown field number is copied into extension data
                    // rather than dropped, so Write can emit it again.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
                    // The current unit_data is passed down so the nested read merges into it
                    // instead of replacing it outright.
                    global::common.battle_unit unitData = obj.unit_data;
                    // StartSubItem limits the reader to the length-prefixed payload of field 1;
                    // the nested Read then sees the end of that payload as end of message, and
                    // EndSubItem restores the outer bounds.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::common.battle_unit readUnit = Read(unitData, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The property is only assigned when the nested read produced an instance, so
                    // an existing value is never overwritten with null.
                    if (readUnit != null) obj.unit_data = readUnit;
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
                    global::common.hero heroData = obj.hero_data;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::common.hero readHero = Read(heroData, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (readHero != null) obj.hero_data = readHero;
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
                    // Fields 3 and 4 share the hero_property overload; only the field number
                    // decides whether the result lands in max_property or current_property.
                    global::common.hero_property maxProperty = obj.max_property;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::common.hero_property readMaxProperty = Read(maxProperty, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (readMaxProperty != null) obj.max_property = readMaxProperty;
                    break;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
                    global::common.hero_property currentProperty = obj.current_property;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::common.hero_property readCurrentProperty = Read(currentProperty, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (readCurrentProperty != null) obj.current_property = readCurrentProperty;
                    break;
                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
                    // A list is read from obj and created when null; entries for field 5 are added
                    // to this local list.
                    global::System.Collections.Generic.List<common.battle_buff> buffs = obj.buffs;
                    if (buffs == null) buffs = new global::System.Collections.Generic.List<common.battle_buff>();
                    // The field number is captured so TryReadFieldHeader keeps the do-while going
                    // only while the next header repeats field 5; any other header is left for the
                    // outer loop. Three buffs sent back to back are thus read in a single pass
                    // through this case.
                    int buffField = reader.FieldNumber;
                    do
                    {
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each entry starts from default, which is null for a message type, so the
                        // nested Read always builds a fresh battle_buff rather than merging into
                        // an earlier one.
                        global::common.battle_buff buff = Read(default(global::common.battle_buff), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        buffs.Add(buff);
                    } while (reader.TryReadFieldHeader(buffField));
                    break;
                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
                    global::System.Collections.Generic.List<common.battle_aura_unit> auras = obj.auras;
                    if (auras == null) auras = new global::System.Collections.Generic.List<common.battle_aura_unit>();
                    int auraField = reader.FieldNumber;
                    do
                    {
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Auras follow the same pattern as buffs: one fresh battle_aura_unit per
                        // consecutive field 6 entry.
                        global::common.battle_aura_unit aura = Read(default(global::common.battle_aura_unit), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        auras.Add(aura);
                    } while (reader.TryReadFieldHeader(auraField));
                    break;
            }
        // An empty payload never enters the switch, so this creates the instance there; the method
        // therefore returns a non-null hero in every case that does not throw.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_hero(), reader);
        return obj;
    }
    /// <summary>
    /// Writes a battle_map; obj must not be null, because GetType is called on it first.
    /// </summary>
    private static void Write(global::common.battle_map obj, global::ProtoBuf.ProtoWriter writer)
    {
        // A subclass instance is rejected instead of being written as a plain battle_map, which
        // would silently drop whatever the subclass adds.
        if (obj.GetType() != typeof(global::common.battle_map)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.battle_map), obj.GetType());
        int mapId = obj.map_id;
        // map_id is written even when it is 0; a map_id of 0 becomes the bytes 0x08 0x00, where
        // 0x08 is field 1 with the varint wire type.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(mapId, writer);
        // Extension data captured by Read goes out after the known fields, so unknown fields
        // round-trip through this type.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a battle_map field by field, creating the instance on first use, and returns it
    /// non-null even for an empty payload.
    /// </summary>
    private static global::common.battle_map Read(global::common.battle_map obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_map(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_map(), reader);
                    // ReadInt32 decodes the varint written by WriteInt32, so negative ids survive
                    // the round trip as well.
                    int mapId = reader.ReadInt32();
                    obj.map_id = mapId;
                    break;
            }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_map(), reader);
        return obj;
    }
    /// <summary>
    /// Writes a battle_team: camp first, then the player, heroes, scalar counters and assist units
    /// in field-number order 1 to 11, then extension data. obj must be non-null and exactly a
    /// battle_team.
    /// </summary>
    private static void Write(global::common.battle_team obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::common.battle_team)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.battle_team), obj.GetType());
        // The camp is written on every call, including NONE, which goes out as 0. Only the values
        // listed below can be encoded; anything else makes ThrowEnumException stop the write.
        global::common.Camp camp = obj.camp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (camp)
        {
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, camp);
                break;
            case global::common.Camp.NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::common.Camp.RED:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::common.Camp.BLUE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
        }
        global::ProtoBuf.SubItemToken token;
        // The player is a nested message under field 2 with the length-delimited wire type; a null
        // player writes nothing, and the reader then keeps whatever player it already had.
        global::common.player_info player = obj.player;
        if (player != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(player, writer);
            Write(player, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // A null list and an empty list both write nothing, so the reader cannot tell them apart.
        global::System.Collections.Generic.List<common.battle_hero> heroes = obj.battle_heros;
        if (heroes != null)
        {
            int heroIndex = 0;
            // The count is taken once before the loop, so the list must not change size while it
            // is being written.
            int heroCount = heroes.Count;
            while (heroIndex < heroCount)
            {
                global::common.battle_hero hero = heroes[heroIndex];
                // Each hero gets its own field 3 header and length-prefixed body, which is what
                // lets the reader's TryReadFieldHeader loop pick up consecutive heroes; two heroes
                // produce two entries, each starting with 0x1A.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
                Write(hero, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                heroIndex++;
            }
        }
        int currentEnergy = obj.current_energy;
        // Zero-valued counters are left out entirely; the reader then leaves the field at its
        // existing value, which is 0 on a new instance, so 0 still round-trips for freshly created
        // teams.
        if (currentEnergy != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(currentEnergy, writer);
        }
        int skill1 = obj.skill_1;
        if (skill1 != 0)
        {
            // Example: skill_1 = 300 writes 0x28 (field 5, varint) followed by 0xAC 0x02, the
            // two-byte varint for 300; skill_1 = 0 writes nothing.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(skill1, writer);
        }
        int skill2 = obj.skill_2;
        if (skill2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(skill2, writer);
        }
        // Assist units are written like heroes, one field 7 entry per element, each framed as a
        // sub-item and handed to the battle_assist_unit overload.
        global::System.Collections.Generic.List<common.battle_assist_unit> assistUnits = obj.battle_assist_unit;
        if (assistUnits != null)
        {
            int assistIndex = 0;
            int assistCount = assistUnits.Count;
            while (assistIndex < assistCount)
            {
                global::common.battle_assist_unit assistUnit = assistUnits[assistIndex];
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(assistUnit, writer);
                Write(assistUnit, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                assistIndex++;
            }
        }
        // Fields 8 to 11 follow the same rule as the other counters: a non-zero value is written
        // as a varint, and zero is omitted.
        int skillCastTurn1 = obj.skill_cast_turn_1;
        if (skillCastTurn1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(skillCastTurn1, writer);
        }
        int skillCastTurn2 = obj.skill_cast_turn_2;
        if (skillCastTurn2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(skillCastTurn2, writer);
        }
        int additionalEnergy = obj.addtional_energy;
        if (additionalEnergy != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(additionalEnergy, writer);
        }
        int scoring = obj.scoring;
        if (scoring != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(scoring, writer);
        }
        // Extension data follows field 11, after every known field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a battle_team, merging into obj when given; camp is validated against the fixed codes,
    /// the player is merged into the existing one, and heroes and assist units are read as runs of
    /// consecutive entries.
    /// </summary>
    private static global::common.battle_team Read(global::common.battle_team obj, global::ProtoBuf.ProtoReader reader)
    {
        // Declared outside the loop and overwritten on each field 1 seen, so the last camp on the
        // wire is the one stored.
        global::common.Camp camp = default;
        global::ProtoBuf.SubItemToken token;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    // The wire value is mapped explicitly rather than cast. The codes are fixed at
                    // NONE 0, RED 1 and BLUE 2, so renumbering the C# enum would not change the
                    // format.
                    int campValue = reader.ReadInt32();
                    switch (campValue)
                    {
                        default:
                            // An unknown camp code raises an exception from the reader rather than
                            // storing an undefined enum value.
                            reader.ThrowEnumException(typeof(global::common.Camp), campValue);
                            break;
                        case 0:
                            camp = global::common.Camp.NONE;
                            break;
                        case 1:
                            camp = global::common.Camp.RED;
                            break;
                        case 2:
                            camp = global::common.Camp.BLUE;
                            break;
                    }
                    obj.camp = camp;
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    // Passing the current player lets a second field 2 merge into the first rather
                    // than replace it, consistent with protobuf merge rules for embedded messages.
                    global::common.player_info player = obj.player;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::common.player_info readPlayer = Read(player, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (readPlayer != null) obj.player = readPlayer;
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    global::System.Collections.Generic.List<common.battle_hero> heroes = obj.battle_heros;
                    if (heroes == null) heroes = new global::System.Collections.Generic.List<common.battle_hero>();
                    // Captured so the loop below only consumes headers that repeat field 3; a
                    // different field ends the run and is handled by the outer switch.
                    int heroField = reader.FieldNumber;
                    do
                    {
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each hero is read from default, so every entry becomes a new battle_hero
                        // via the battle_hero Read overload.
                        global::common.battle_hero hero = Read(default(global::common.battle_hero), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        heroes.Add(hero);
                    } while (reader.TryReadFieldHeader(heroField));
                    break;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    // Unlike Write, the reader does not skip zero: an explicit 0 on the wire still
                    // overwrites current_energy.
                    int currentEnergy = reader.ReadInt32();
                    obj.current_energy = currentEnergy;
                    break;
                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    int skill1 = reader.ReadInt32();
                    obj.skill_1 = skill1;
                    break;
                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    int skill2 = reader.ReadInt32();
                    obj.skill_2 = skill2;
                    break;
                case 7:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    global::System.Collections.Generic.List<common.battle_assist_unit> assistUnits = obj.battle_assist_unit;
                    if (assistUnits == null) assistUnits = new global::System.Collections.Generic.List<common.battle_assist_unit>();
                    // Same run-reading pattern as the heroes, keyed on field 7 and the
                    // battle_assist_unit overload.
                    int assistField = reader.FieldNumber;
                    do
                    {
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::common.battle_assist_unit assistUnit = Read(default(global::common.battle_assist_unit), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        assistUnits.Add(assistUnit);
                    } while (reader.TryReadFieldHeader(assistField));
                    break;
                case 8:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    int skillCastTurn1 = reader.ReadInt32();
                    obj.skill_cast_turn_1 = skillCastTurn1;
                    break;
                case 9:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    int skillCastTurn2 = reader.ReadInt32();
                    obj.skill_cast_turn_2 = skillCastTurn2;
                    break;
                case 10:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    int additionalEnergy = reader.ReadInt32();
                    obj.addtional_energy = additionalEnergy;
                    break;
                case 11:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
                    int scoring = reader.ReadInt32();
                    obj.scoring = scoring;
                    break;
            }
        // Guarantees a non-null battle_team even when the payload had no fields at all.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_team(), reader);
        return obj;
    }
    /// <summary>
    /// Writes a battle_unit: uid always, the unit type only when it is not Hero, row and column
    /// indexes only when non-zero, then extension data.
    /// </summary>
    private static void Write(global::common.battle_unit obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::common.battle_unit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.battle_unit), obj.GetType());
        // uid is written unconditionally as an int64 varint, so even a uid of 0 produces the bytes
        // 0x08 0x00.
        long uid = obj.uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(uid, writer);
        global::common.battle_unit.unit_type unitType = obj.my_type;
        // The type is only written when it is not Hero, so Hero travels as an absent field 2. The
        // reader then leaves my_type at its current value, which is the default on a new unit.
        if (unitType != global::common.battle_unit.unit_type.Hero)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // Block through Unknown map to codes 1 to 6; any value outside the listed members
            // stops the write with an enum exception.
            switch (unitType)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, unitType);
                    break;
                case global::common.battle_unit.unit_type.Hero:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::common.battle_unit.unit_type.Block:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::common.battle_unit.unit_type.Monster:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::common.battle_unit.unit_type.Mine:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::common.battle_unit.unit_type.Tower:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::common.battle_unit.unit_type.Apple:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::common.battle_unit.unit_type.Unknown:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
            }
        }
        // Example: index_r = 3 and index_c = 0 write only 0x18 0x03 (field 3, varint, value 3);
        // field 4 is absent and the reader keeps index_c at its prior value.
        int indexR = obj.index_r;
        if (indexR != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(indexR, writer);
        }
        int indexC = obj.index_c;
        if (indexC != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(indexC, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a battle_unit field by field, validating the unit type code and merging into obj when
    /// given; the result is never null.
    /// </summary>
    private static global::common.battle_unit Read(global::common.battle_unit obj, global::ProtoBuf.ProtoReader reader)
    {
        // The same mapping as the enum Read below, inlined. Codes 0 to 6 stand for Hero through
        // Unknown; any other code throws instead of producing an undefined enum value.
        global::common.battle_unit.unit_type unitType = default;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_unit(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_unit(), reader);
                    // uid is read as a 64-bit value to match the WriteInt64 on the writer's side.
                    long uid = reader.ReadInt64();
                    obj.uid = uid;
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_unit(), reader);
                    int typeValue = reader.ReadInt32();
                    switch (typeValue)
                    {
                        default:
                            reader.ThrowEnumException(typeof(global::common.battle_unit.unit_type), typeValue);
                            break;
                        case 0:
                            unitType = global::common.battle_unit.unit_type.Hero;
                            break;
                        case 1:
                            unitType = global::common.battle_unit.unit_type.Block;
                            break;
                        case 2:
                            unitType = global::common.battle_unit.unit_type.Monster;
                            break;
                        case 3:
                            unitType = global::common.battle_unit.unit_type.Mine;
                            break;
                        case 4:
                            unitType = global::common.battle_unit.unit_type.Tower;
                            break;
                        case 5:
                            unitType = global::common.battle_unit.unit_type.Apple;
                            break;
                        case 6:
                            unitType = global::common.battle_unit.unit_type.Unknown;
                            break;
                    }
                    // Only reached when the code was 0 to 6, because any other code throws in the
                    // switch above.
                    obj.my_type = unitType;
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_unit(), reader);
                    // index_r and index_c accept any int, including 0 and negative values; no
                    // range check is made here.
                    int indexR = reader.ReadInt32();
                    obj.index_r = indexR;
                    break;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_unit(), reader);
                    int indexC = reader.ReadInt32();
                    obj.index_c = indexC;
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.battle_unit(), reader);
        return obj;
    }
    /// <summary>
    /// Writes a lone unit_type as a varint under field 1, using the codes Hero 0 through Unknown 6;
    /// unlike the battle_unit writer, Hero is written here as an explicit 0.
    /// </summary>
    private static void Write(global::common.battle_unit.unit_type value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
            case global::common.battle_unit.unit_type.Hero:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::common.battle_unit.unit_type.Block:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::common.battle_unit.unit_type.Monster:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::common.battle_unit.unit_type.Mine:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case global::common.battle_unit.unit_type.Tower:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case global::common.battle_unit.unit_type.Apple:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case global::common.battle_unit.unit_type.Unknown:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
        }
    }

    /// <summary>
    /// Reads one varint and maps it through the same 0 to 6 table used by Write(unit_type) and the
    /// battle_unit reader; these three tables must change together.
    /// </summary>
    private static global::common.battle_unit.unit_type Read(global::common.battle_unit.unit_type value, global::ProtoBuf.ProtoReader reader)
    {
        int number = reader.ReadInt32();
        global::common.battle_unit.unit_type result = default;
        switch (number)
        {
            default:
                reader.ThrowEnumException(typeof(global::common.battle_unit.unit_type), number);
                break;
            case 0:
                result = global::common.battle_unit.unit_type.Hero;
                break;
            case 1:
                result = global::common.battle_unit.unit_type.Block;
                break;
            case 2:
                result = global::common.battle_unit.unit_type.Monster;
                break;
            case 3:
                result = global::common.battle_unit.unit_type.Mine;
                break;
            case 4:
                result = global::common.battle_unit.unit_type.Tower;
                break;
            case 5:
                result = global::common.battle_unit.unit_type.Apple;
                break;
            case 6:
                result = global::common.battle_unit.unit_type.Unknown;
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes a battle_model under field 1 with DUEL_MODEL 0, HOLD_MODEL 1 and DESTORY_MODEL 2; any
    /// other value throws.
    /// </summary>
    private static void Write(global::common.battle.battle_model value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
            case global::common.battle.battle_model.DUEL_MODEL:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::common.battle.battle_model.HOLD_MODEL:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::common.battle.battle_model.DESTORY_MODEL:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
        }
    }

    /// <summary>
    /// Reverse of Write(battle_model): codes 0 to 2 map back to the three members, and any other
    /// code throws instead of yielding an undefined value.
    /// </summary>
    private static global::common.battle.battle_model Read(global::common.battle.battle_model value, global::ProtoBuf.ProtoReader reader)
    {
        int number = reader.ReadInt32();
        global::common.battle.battle_model result = default;
        switch (number)
        {
            default:
                reader.ThrowEnumException(typeof(global::common.battle.battle_model), number);
                break;
            case 0:
                result = global::common.battle.battle_model.DUEL_MODEL;
                break;
            case 1:
                result = global::common.battle.battle_model.HOLD_MODEL;
                break;
            case 2:
                result = global::common.battle.battle_model.DESTORY_MODEL;
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes a lone Camp under field 1 with the same codes the battle_team writer uses inline.
    /// </summary>
    private static void Write(global::common.Camp value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
            case global::common.Camp.NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::common.Camp.RED:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::common.Camp.BLUE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
        }
    }

    private static global::common.Camp Read(global::common.Camp value, global::ProtoBuf.ProtoReader reader)
    {
        // The codes NONE 0, RED 1 and BLUE 2 must stay in step with both Write(Camp) and the
        // inline switch in the battle_team reader.
        int number = reader.ReadInt32();
        global::common.Camp result = default;
        switch (number)
        {
            default:
                reader.ThrowEnumException(typeof(global::common.Camp), number);
                break;
            case 0:
                result = global::common.Camp.NONE;
                break;
            case 1:
                result = global::common.Camp.RED;
                break;
            case 2:
                result = global::common.Camp.BLUE;
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes a chest; unlike battle_team, all four fields are written even when zero, so every
    /// chest payload carries fields 1 to 4.
    /// </summary>
    private static void Write(global::common.chest obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::common.chest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.chest), obj.GetType());
        // Example: ID = 7 becomes 0x08 0x07; the three long fields then follow as varints under
        // headers 0x10, 0x18 and 0x20.
        int iD = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(iD, writer);
        long start_time = obj.start_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(start_time, writer);
        long create_time = obj.create_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(create_time, writer);
        long uID = obj.UID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(uID, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a chest field by field into obj or a new instance; fields 2 to 4 are read as 64-bit
    /// values to match the writer, and an empty payload still yields a non-null chest.
    /// </summary>
    private static global::common.chest Read(global::common.chest obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.chest(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.chest(), reader);
                    int id = reader.ReadInt32();
                    obj.ID = id;
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.chest(), reader);
                    long startTime = reader.ReadInt64();
                    obj.start_time = startTime;
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.chest(), reader);
                    long createTime = reader.ReadInt64();
                    obj.create_time = createTime;
                    break;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.chest(), reader);
                    long uid = reader.ReadInt64();
                    obj.UID = uid;
                    break;
            }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::common.chest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes a chest_reward: money and material as optional nested messages, then forge ids and
    /// cards as repeated fields, then extension data.
    /// </summary>
    private static void Write(global::common.chest_reward obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::common.chest_reward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.chest_reward), obj.GetType());
        global::ProtoBuf.SubItemToken token;
        // money and material are each skipped when null and otherwise framed as a length-delimited
        // sub-item under fields 1 and 2.
        global::common.chest_reward_money money = obj.money;
        if (money != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(money, writer);
            Write(money, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::common.chest_reward_item material = obj.material;
        if (material != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(material, writer);
            Write(material, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // forge is written unpacked, one header per value: a list of 5 and 9 becomes 0x18 0x05
        // 0x18 0x09, and an empty or null list writes nothing.
        global::System.Collections.Generic.List<int> forge = obj.forge;
        if (forge != null)
        {
            int forgeIndex = 0;
            int forgeCount = forge.Count;
            while (forgeIndex < forgeCount)
            {
                int forgeValue = forge[forgeIndex];
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(forgeValue, writer);
                forgeIndex++;
            }
        }
        // Each card is written as its own field 4 sub-item through the simple_hero overload, in
        // list order.
        global::System.Collections.Generic.List<common.simple_hero> cards = obj.card;
        if (cards != null)
        {
            int cardIndex = 0;
            int cardCount = cards.Count;
            while (cardIndex < cardCount)
            {
                global::common.simple_hero card = cards[cardIndex];
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(card, writer);
                Write(card, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                cardIndex++;
            }
        }
        // Extension data is appended last, after every card.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}

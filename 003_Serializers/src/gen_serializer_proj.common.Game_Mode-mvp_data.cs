/*
 * Hand-written-style protobuf serializers for a set of data types: Game_Mode, guide, hero,
 * hero_property, mail, mail_type, material and mvp_data. Each type gets a static Write that emits
 * tagged fields into a ProtoWriter and a static Read that pulls fields from a ProtoReader. Enum
 * Write/Read pairs map each named member to a fixed wire number and back, and enum-typed fields
 * inside messages (such as mail.type) repeat the same mapping inline. Message Read methods loop
 * over field headers until the reader reports 0, create the target lazily, and hand unknown fields
 * to extension data. Message Write methods send that extension data back after the known fields.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class gen_serializer_proj : TypeModel {
    /// <summary>
    /// Writes a standalone Game_Mode as field 1 of a wrapper message, so a Read must consume that
    /// same single field.
    /// </summary>
    private static void Write(global::common.Game_Mode value, ProtoWriter writer) {
        // The header is always written before the switch, so even an unmapped value has already
        // emitted a field header when the error is raised.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each member maps to a fixed wire number from 0 to 6. For example, GAME_MODEL_ARENA goes
        // out as the varint 5. Renumbering the enum in C# leaves the wire values unchanged,
        // because the switch names the members rather than casting them.
        switch (value) {
        case global::common.Game_Mode.GAME_MODE_NONE:
            ProtoWriter.WriteInt32(0, writer);
            break;
        case global::common.Game_Mode.GAME_MODEL_AI_SIMPLE:
            ProtoWriter.WriteInt32(1, writer);
            break;
        case global::common.Game_Mode.GAME_MODEL_RELAXED:
            ProtoWriter.WriteInt32(2, writer);
            break;
        case global::common.Game_Mode.GAME_MODEL_LADDER:
            ProtoWriter.WriteInt32(3, writer);
            break;
        case global::common.Game_Mode.GAME_MODEL_FRIEND:
            ProtoWriter.WriteInt32(4, writer);
            break;
        case global::common.Game_Mode.GAME_MODEL_ARENA:
            ProtoWriter.WriteInt32(5, writer);
            break;
        case global::common.Game_Mode.GAMe_MODEL_AI_DIFFCULT:
            ProtoWriter.WriteInt32(6, writer);
            break;
        // Any value outside the seven named members, such as a cast integer, is reported through
        // ThrowEnumException instead of being written as a raw number.
        default:
            ProtoWriter.ThrowEnumException(writer, value);
            break;
        }
    }
    /// <summary>
    /// The incoming value parameter is not consulted. The result comes only from the int32 read
    /// from the stream, so callers receive a fresh enum rather than a merge.
    /// </summary>
    private static global::common.Game_Mode Read(global::common.Game_Mode value, ProtoReader reader) {
        // The result starts at the default and is replaced only when the number is one of the
        // seven mapped wire values.
        global::common.Game_Mode result = default(global::common.Game_Mode);
        int number = reader.ReadInt32();
        switch (number) {
        case 0: result = global::common.Game_Mode.GAME_MODE_NONE;
        break;
        case 1: result = global::common.Game_Mode.GAME_MODEL_AI_SIMPLE;
        break;
        case 2: result = global::common.Game_Mode.GAME_MODEL_RELAXED;
        break;
        case 3: result = global::common.Game_Mode.GAME_MODEL_LADDER;
        break;
        case 4: result = global::common.Game_Mode.GAME_MODEL_FRIEND;
        break;
        case 5: result = global::common.Game_Mode.GAME_MODEL_ARENA;
        break;
        case 6: result = global::common.Game_Mode.GAMe_MODEL_AI_DIFFCULT;
        break;
        // A wire number outside 0–6 (for example 9) goes to ThrowEnumException with the enum type
        // and the offending number, rather than being cast blindly into the enum.
        default: reader.ThrowEnumException(typeof(global::common.Game_Mode), number);
        break;
        }
        return result;
    }
    /// <summary>
    /// Serializes a guide as five boolean varint fields numbered 1 to 5, followed by any preserved
    /// unknown fields.
    /// </summary>
    private static void Write(global::common.guide value, ProtoWriter writer) {
        // Only the exact guide type is accepted. A derived instance is rejected through
        // ThrowUnexpectedSubtype because this writer knows only guide's own fields.
        if ((object)value.GetType() != (object)typeof(global::common.guide)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.guide), value.GetType());
        // Fields 1 to 4 are written unconditionally, even when false, so they are always present
        // on the wire.
        global::System.Boolean guide1 = value.guide_1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(guide1, writer);
        global::System.Boolean guide2 = value.guide_2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(guide2, writer);
        global::System.Boolean guide3 = value.guide_3;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(guide3, writer);
        global::System.Boolean guide4 = value.guide_4;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(guide4, writer);
        // guide_5 is written only when true. A false guide_5 leaves no field 5 at all, so a reader
        // merging into an existing object keeps whatever guide_5 it already held.
        global::System.Boolean guide5 = value.guide_5;
        if (guide5) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(guide5, writer);
        }
        // Re-emits unknown fields captured by an earlier Read, so data from newer schemas survives
        // a read-then-write round trip.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads guide fields into obj, or into a new guide when obj is null. Passing an existing
    /// instance merges: fields present on the wire overwrite it, and absent fields keep their
    /// current values.
    /// </summary>
    private static global::common.guide Read(global::common.guide obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, which stops the loop. If the same
        // field number appears twice, the later value wins because each case simply assigns.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
        case 1:
            // The instance is created only when the first field arrives and is registered with the
            // reader through NoteObject. Every case repeats this guard because any field number
            // may be the first one seen.
            if (obj == null) {
                Object created;
                created = new global::common.guide();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.guide) created;
            }
            // The flag local is declared once in case 1 and reused by cases 2 to 5, which share
            // the switch's scope.
            global::System.Boolean flag;
            flag = reader.ReadBoolean();
            obj.guide_1 = flag;
            break;
        case 2:
            if (obj == null) {
                Object created;
                created = new global::common.guide();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.guide) created;
            }
            flag = reader.ReadBoolean();
            obj.guide_2 = flag;
            break;
        case 3:
            if (obj == null) {
                Object created;
                created = new global::common.guide();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.guide) created;
            }
            flag = reader.ReadBoolean();
            obj.guide_3 = flag;
            break;
        case 4:
            if (obj == null) {
                Object created;
                created = new global::common.guide();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.guide) created;
            }
            flag = reader.ReadBoolean();
            obj.guide_4 = flag;
            break;
        case 5:
            if (obj == null) {
                Object created;
                created = new global::common.guide();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.guide) created;
            }
            flag = reader.ReadBoolean();
            obj.guide_5 = flag;
            break;
        // Field numbers other than 1 to 5 are not dropped. AppendExtensionData stores them on the
        // object so the matching Write can append them again.
        default:
            if (obj == null) {
                Object created;
                created = new global::common.guide();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.guide) created;
            }
            reader.AppendExtensionData(obj);
            break;
        }
        // Covers an empty message. If ReadFieldHeader returns 0 immediately, no case ran, so an
        // object is created here, and Read never returns null.
        if (obj == null) {
            Object created;
            created = new global::common.guide();
            ProtoReader.NoteObject(created, reader);
            obj = (global::common.guide) created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a hero as UID (int64, field 1) followed by ID, Level, Piece and Equipment (int32,
    /// fields 2 to 5). All five are written even when zero.
    /// </summary>
    private static void Write(global::common.hero value, ProtoWriter writer) {
        // An exact-type check like the other message writers. Subclasses of hero are rejected
        // rather than partially written.
        if ((object)value.GetType() != (object)typeof(global::common.hero)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.hero), value.GetType());
        global::System.Int64 uid = value.UID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(uid, writer);
        global::System.Int32 id = value.ID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        global::System.Int32 level = value.Level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
        global::System.Int32 piece = value.Piece;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(piece, writer);
        global::System.Int32 equipment = value.Equipment;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(equipment, writer);
        // Appends any extension data previously read into this hero, after the five known fields.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads hero fields with the same merge-and-lazy-create pattern as guide. Field 1 is read as
    /// int64 and fields 2 to 5 as int32, matching the writer's wire types.
    /// </summary>
    private static global::common.hero Read(global::common.hero obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
        case 1:
            if (obj == null) {
                Object created;
                created = new global::common.hero();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero) created;
            }
            // longValue holds only UID. The int32 fields share the separate number local declared
            // in case 2.
            global::System.Int64 longValue;
            longValue = reader.ReadInt64();
            obj.UID = longValue;
            break;
        case 2:
            if (obj == null) {
                Object created;
                created = new global::common.hero();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero) created;
            }
            global::System.Int32 number;
            number = reader.ReadInt32();
            obj.ID = number;
            break;
        case 3:
            if (obj == null) {
                Object created;
                created = new global::common.hero();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero) created;
            }
            number = reader.ReadInt32();
            obj.Level = number;
            break;
        case 4:
            if (obj == null) {
                Object created;
                created = new global::common.hero();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero) created;
            }
            number = reader.ReadInt32();
            obj.Piece = number;
            break;
        case 5:
            if (obj == null) {
                Object created;
                created = new global::common.hero();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero) created;
            }
            number = reader.ReadInt32();
            obj.Equipment = number;
            break;
        default:
            if (obj == null) {
                Object created;
                created = new global::common.hero();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero) created;
            }
            // Unrecognised field numbers, such as a field 6 from another schema, are kept as
            // extension data on the hero.
            reader.AppendExtensionData(obj);
            break;
        }
        // Guarantees a non-null result when the stream carries no hero fields at all.
        if (obj == null) {
            Object created;
            created = new global::common.hero();
            ProtoReader.NoteObject(created, reader);
            obj = (global::common.hero) created;
        }
        return obj;
    }
    /// <summary>
    /// Writes hero_property, omitting every field at its default value. For example, hp=0, ap=7,
    /// energy=0, cure=0, die=false produces only field 2 with value 7.
    /// </summary>
    private static void Write(global::common.hero_property value, ProtoWriter writer) {
        if ((object)value.GetType() != (object)typeof(global::common.hero_property)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.hero_property), value.GetType());
        global::System.Int32 hp = value.hp;
        // Skipping zero means a reader cannot tell "0" from "absent". Reading into an existing
        // object whose hp was 5 leaves hp at 5 when the written hp was 0.
        if (hp != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hp, writer);
        }
        global::System.Int32 ap = value.ap;
        if (ap != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ap, writer);
        }
        global::System.Int32 energy = value.energy;
        if (energy != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(energy, writer);
        }
        global::System.Int32 cure = value.cure;
        if (cure != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cure, writer);
        }
        // die follows the same rule and is emitted only when true, as field 5.
        global::System.Boolean die = value.die;
        if (die) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(die, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads hero_property fields, merging into obj when one is supplied. Because the writer omits
    /// defaults, any field missing from the stream keeps the target's existing value.
    /// </summary>
    private static global::common.hero_property Read(global::common.hero_property obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
        case 1:
            if (obj == null) {
                Object created;
                created = new global::common.hero_property();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero_property) created;
            }
            // The int32 fields 1 to 4 share this number local, while field 5 reads a boolean into
            // its own flag local.
            global::System.Int32 number;
            number = reader.ReadInt32();
            obj.hp = number;
            break;
        case 2:
            if (obj == null) {
                Object created;
                created = new global::common.hero_property();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero_property) created;
            }
            number = reader.ReadInt32();
            obj.ap = number;
            break;
        case 3:
            if (obj == null) {
                Object created;
                created = new global::common.hero_property();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero_property) created;
            }
            number = reader.ReadInt32();
            obj.energy = number;
            break;
        case 4:
            if (obj == null) {
                Object created;
                created = new global::common.hero_property();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero_property) created;
            }
            number = reader.ReadInt32();
            obj.cure = number;
            break;
        case 5:
            if (obj == null) {
                Object created;
                created = new global::common.hero_property();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero_property) created;
            }
            global::System.Boolean flag;
            flag = reader.ReadBoolean();
            obj.die = flag;
            break;
        default:
            if (obj == null) {
                Object created;
                created = new global::common.hero_property();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.hero_property) created;
            }
            // Unknown field numbers are stored as extension data, so they are written back later
            // rather than lost.
            reader.AppendExtensionData(obj);
            break;
        }
        // An empty or all-absent message (for example, every stat zero and die false on write)
        // still yields a fresh hero_property here.
        if (obj == null) {
            Object created;
            created = new global::common.hero_property();
            ProtoReader.NoteObject(created, reader);
            obj = (global::common.hero_property) created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a mail across ten fields. uid, type, send_time and read are always written. icon,
    /// title and content are skipped when null, and chest, fetch_reward and destroy_time are
    /// skipped at zero or false.
    /// </summary>
    private static void Write(global::common.mail value, ProtoWriter writer) {
        if ((object)value.GetType() != (object)typeof(global::common.mail)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.mail), value.GetType());
        global::System.Int64 uid = value.uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(uid, writer);
        global::System.String icon = value.icon;
        // Null strings produce no field 2. An empty string is non-null, so it is still written, as
        // a zero-length string.
        if (icon != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(icon, writer);
        }
        // The mail type is encoded inline with the same mapping as the standalone mail_type
        // writer: Normal→1, System→2.
        global::common.mail_type type = value.type;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // The field 3 header is written before the switch, so an unmapped type fails after its
        // header is already on the wire.
        switch (type) {
        case global::common.mail_type.Normal:
            ProtoWriter.WriteInt32(1, writer);
            break;
        case global::common.mail_type.System:
            ProtoWriter.WriteInt32(2, writer);
            break;
        // mail_type has no wire value 0 here, so any value other than Normal or System, including
        // a default-initialised one that names neither, reaches ThrowEnumException.
        default:
            ProtoWriter.ThrowEnumException(writer, type);
            break;
        }
        global::System.Int64 sendTime = value.send_time;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt64(sendTime, writer);
        global::System.String title = value.title;
        if (title != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(title, writer);
        }
        global::System.String content = value.content;
        if (content != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(content, writer);
        }
        // read is always emitted as field 7, even when false, unlike fetch_reward below.
        global::System.Boolean isRead = value.read;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isRead, writer);
        global::System.Int32 chest = value.chest;
        if (chest != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chest, writer);
        }
        global::System.Boolean fetchReward = value.fetch_reward;
        if (fetchReward) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(fetchReward, writer);
        }
        // destroy_time is compared with 0L and omitted at zero, so a reader cannot distinguish "no
        // destroy time" from an explicit 0.
        global::System.Int64 destroyTime = value.destroy_time;
        if (destroyTime != 0L) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt64(destroyTime, writer);
        }
        // Extension data captured from unknown fields during Read is written last, after field 10.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads mail fields, creating the target only when needed. Field 3 is translated from wire
    /// numbers back to mail_type, using the inverse of the writer's mapping.
    /// </summary>
    private static global::common.mail Read(global::common.mail obj, ProtoReader reader) {
        // mailType lives outside the loop and starts at the enum default. The switch below
        // replaces it only for wire values 1 and 2.
        global::common.mail_type mailType = default(global::common.mail_type);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
        case 1:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            global::System.Int64 longValue;
            longValue = reader.ReadInt64();
            obj.uid = longValue;
            break;
        case 2:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            global::System.String text;
            text = reader.ReadString();
            // A null result from ReadString leaves the existing icon untouched. The same guard
            // appears for title and content.
            if (text != null) obj.icon = text;
            break;
        case 3:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            global::System.Int32 number;
            number = reader.ReadInt32();
            // The number is mapped back to mail_type. For example, a wire 2 becomes System, while
            // a wire 0 or 3 goes to ThrowEnumException with mail_type and that number.
            switch (number) {
            case 1: mailType = global::common.mail_type.Normal;
            break;
            case 2: mailType = global::common.mail_type.System;
            break;
            default: reader.ThrowEnumException(typeof(global::common.mail_type), number);
            break;
            }
            // The assignment happens after the switch, so the value stored is whatever mailType
            // holds once the mapping has run.
            obj.type = mailType;
            break;
        case 4:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            longValue = reader.ReadInt64();
            obj.send_time = longValue;
            break;
        case 5:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            text = reader.ReadString();
            if (text != null) obj.title = text;
            break;
        case 6:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            text = reader.ReadString();
            if (text != null) obj.content = text;
            break;
        case 7:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            global::System.Boolean flag;
            flag = reader.ReadBoolean();
            obj.read = flag;
            break;
        case 8:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            number = reader.ReadInt32();
            obj.chest = number;
            break;
        case 9:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            flag = reader.ReadBoolean();
            obj.fetch_reward = flag;
            break;
        case 10:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            longValue = reader.ReadInt64();
            obj.destroy_time = longValue;
            break;
        // Fields beyond 10 are appended to the mail's extension data, so a later Write of this
        // object re-emits them.
        default:
            if (obj == null) {
                Object created;
                created = new global::common.mail();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mail) created;
            }
            reader.AppendExtensionData(obj);
            break;
        }
        // Returns a new, registered mail when the stream held no fields, so callers always get an
        // instance.
        if (obj == null) {
            Object created;
            created = new global::common.mail();
            ProtoReader.NoteObject(created, reader);
            obj = (global::common.mail) created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a standalone mail_type as field 1 of a wrapper. Only Normal (1) and System (2) have
    /// wire values.
    /// </summary>
    private static void Write(global::common.mail_type value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
        case global::common.mail_type.Normal:
            ProtoWriter.WriteInt32(1, writer);
            break;
        case global::common.mail_type.System:
            ProtoWriter.WriteInt32(2, writer);
            break;
        // Any other value, including the numeric default of the enum when it names neither member,
        // is reported through ThrowEnumException.
        default:
            ProtoWriter.ThrowEnumException(writer, value);
            break;
        }
    }
    /// <summary>
    /// The value argument is ignored. The result depends only on the int32 read, where 1 gives
    /// Normal and 2 gives System.
    /// </summary>
    private static global::common.mail_type Read(global::common.mail_type value, ProtoReader reader) {
        global::common.mail_type result = default(global::common.mail_type);
        int number = reader.ReadInt32();
        switch (number) {
        case 1: result = global::common.mail_type.Normal;
        break;
        case 2: result = global::common.mail_type.System;
        break;
        // An unmapped number such as 0 is reported through ThrowEnumException along with the enum
        // type.
        default: reader.ThrowEnumException(typeof(global::common.mail_type), number);
        break;
        }
        return result;
    }
    /// <summary>
    /// Serializes a material as two always-present int32 fields: ID as field 1 and amount as field
    /// 2, so zero amounts still appear on the wire.
    /// </summary>
    private static void Write(global::common.material value, ProtoWriter writer) {
        if ((object)value.GetType() != (object)typeof(global::common.material)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.material), value.GetType());
        global::System.Int32 id = value.ID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        global::System.Int32 amount = value.amount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(amount, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads material fields with the shared pattern: lazy creation on the first field, overwrite
    /// per field, and extension data for unknown numbers.
    /// </summary>
    private static global::common.material Read(global::common.material obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
        case 1:
            if (obj == null) {
                Object created;
                created = new global::common.material();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.material) created;
            }
            global::System.Int32 number;
            number = reader.ReadInt32();
            obj.ID = number;
            break;
        case 2:
            if (obj == null) {
                Object created;
                created = new global::common.material();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.material) created;
            }
            number = reader.ReadInt32();
            obj.amount = number;
            break;
        default:
            if (obj == null) {
                Object created;
                created = new global::common.material();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.material) created;
            }
            // Unknown numbers, such as a field 3, are stored on the material and emitted again by
            // Write.
            reader.AppendExtensionData(obj);
            break;
        }
        // An empty material message still returns a new instance, with ID and amount at their
        // defaults.
        if (obj == null) {
            Object created;
            created = new global::common.material();
            ProtoReader.NoteObject(created, reader);
            obj = (global::common.material) created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes an mvp_data as ten always-present fields. mvp_uid and the two use_time values are
    /// int64, and the kill, damage and cure counts are int32.
    /// </summary>
    private static void Write(global::common.mvp_data value, ProtoWriter writer) {
        if ((object)value.GetType() != (object)typeof(global::common.mvp_data)) TypeModel.ThrowUnexpectedSubtype(typeof(global::common.mvp_data), value.GetType());
        // The field numbers follow neither declaration nor name order. The two use_time values are
        // fields 7 and 8, while winner_kill and loser_kill are 9 and 10, and Read must match these
        // numbers exactly.
        global::System.Int64 mvpUid = value.mvp_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(mvpUid, writer);
        global::System.Int32 maxKill = value.max_kill;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(maxKill, writer);
        global::System.Int32 winnerDamage = value.winner_damage;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(winnerDamage, writer);
        global::System.Int32 winnerCure = value.winner_cure;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(winnerCure, writer);
        global::System.Int32 loserDamage = value.loser_damage;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(loserDamage, writer);
        global::System.Int32 loserCure = value.loser_cure;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(loserCure, writer);
        global::System.Int64 winnerUseTime = value.winner_use_time;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(winnerUseTime, writer);
        global::System.Int64 loserUseTime = value.loser_use_time;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt64(loserUseTime, writer);
        global::System.Int32 winnerKill = value.winner_kill;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(winnerKill, writer);
        global::System.Int32 loserKill = value.loser_kill;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(loserKill, writer);
        // Any extension data kept from an earlier Read is appended after field 10.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads mvp_data, merging into obj when supplied. Every known field is an unconditional
    /// assignment, so a repeated field number keeps its last value.
    /// </summary>
    private static global::common.mvp_data Read(global::common.mvp_data obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
        case 1:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            // longValue is reused for the int64 fields 1, 7 and 8. The number local declared in
            // case 2 serves the int32 fields 2 to 6, 9 and 10.
            global::System.Int64 longValue;
            longValue = reader.ReadInt64();
            obj.mvp_uid = longValue;
            break;
        case 2:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            global::System.Int32 number;
            number = reader.ReadInt32();
            obj.max_kill = number;
            break;
        case 3:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            number = reader.ReadInt32();
            obj.winner_damage = number;
            break;
        case 4:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            number = reader.ReadInt32();
            obj.winner_cure = number;
            break;
        case 5:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            number = reader.ReadInt32();
            obj.loser_damage = number;
            break;
        case 6:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            number = reader.ReadInt32();
            obj.loser_cure = number;
            break;
        case 7:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            longValue = reader.ReadInt64();
            obj.winner_use_time = longValue;
            break;
        case 8:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            longValue = reader.ReadInt64();
            obj.loser_use_time = longValue;
            break;
        case 9:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            number = reader.ReadInt32();
            obj.winner_kill = number;
            break;
        case 10:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            number = reader.ReadInt32();
            obj.loser_kill = number;
            break;
        default:
            if (obj == null) {
                Object created;
                created = new global::common.mvp_data();
                ProtoReader.NoteObject(created, reader);
                obj = (global::common.mvp_data) created;
            }
            // Field numbers above 10 are preserved as extension data instead of being discarded.
            reader.AppendExtensionData(obj);
            break;
        }
        // Ensures a non-null mvp_data even when the message body is empty.
        if (obj == null) {
            Object created;
            created = new global::common.mvp_data();
            ProtoReader.NoteObject(created, reader);
            obj = (global::common.mvp_data) created;
        }
        return obj;
    }
}

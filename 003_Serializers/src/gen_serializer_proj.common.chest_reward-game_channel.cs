/*
 * Reads and writes protobuf wire data for reward, effect, equipment, forge, furnace, error-code
 * and channel types, as one part of a partial TypeModel class whose other parts hold more Read and
 * Write overloads. Each message Read loops over field headers until ReadFieldHeader returns zero.
 * If no instance was passed, it creates one when the first field arrives, then merges values into
 * it. Unknown field numbers are kept through AppendExtensionData, so the matching Write can emit
 * them again after the known fields. Nested messages are read between StartSubItem and EndSubItem
 * around a call to the child type's overload, and enum values map to fixed wire integers.
 */
using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
#pragma warning disable CS0612, CS1591, CS3021
  public sealed partial class gen_serializer_proj : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Merges a chest_reward from source into instance, or into a new object when instance is null.
    /// Fields 1 and 2 are nested messages merged into the current money and material objects.
    /// Fields 3 and 4 append each value to the list taken from instance.forge or instance.card
    /// rather than replacing it. An empty message still yields a non-null object through the block
    /// after the loop.
    /// </summary>
    private static global::common.chest_reward Read(global::common.chest_reward instance, global::ProtoBuf.ProtoReader source)
    {
      // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
      // ends the loop. The pattern variable num carries the field number into the switch.
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      // One token slot serves every nested read in this pass. Each StartSubItem result is handed
      // to its own EndSubItem before the next one is taken, so a single variable is enough.
      global::ProtoBuf.SubItemToken token;
      switch(num)
      {
        case 1:
        {
          // The object is built only when a field arrives. NoteObject registers it with the reader
          // before any child is read, for protobuf-net's reference tracking, so the registration
          // has to come before the nested reads below.
          if(instance == null)
          {
            global::common.chest_reward reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward(), source);
            instance = reference;
          }
          // The current money object, which may be null, is passed down so its fields are merged
          // rather than replaced. The chest_reward_money overload below returns either that same
          // object or a new one.
          global::common.chest_reward_money ins = instance.money;
          // StartSubItem reads the length prefix and limits the reader to this nested message.
          // Because of that limit, the child's header loop stops at the child's end instead of
          // consuming the parent's later fields.
          token = ProtoBuf.ProtoReader.StartSubItem(source);
          global::common.chest_reward_money v = global::gen_serializer_proj.Read(ins, source);
          // EndSubItem must receive the token from the matching StartSubItem. It checks that the
          // child consumed exactly its bytes and restores the parent's limit, so skipping it would
          // leave the reader bounded by the child's length.
          ProtoBuf.ProtoReader.EndSubItem(token, source);
          global::common.chest_reward_money money = v;
          // The chest_reward_money overload in this file always returns an instance, so money is
          // assigned on every occurrence of field 1.
          if(money != null) instance.money = money;
          break;
        }
        case 2:
        {
          if(instance == null)
          {
            global::common.chest_reward reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward(), source);
            instance = reference;
          }
          // Uses the same merge pattern as field 1, with the chest_reward_item overload. A second
          // occurrence of field 2 merges into the material object set by the first, so later
          // values overwrite only the fields they carry.
          global::common.chest_reward_item ins = instance.material;
          token = ProtoBuf.ProtoReader.StartSubItem(source);
          global::common.chest_reward_item v = global::gen_serializer_proj.Read(ins, source);
          ProtoBuf.ProtoReader.EndSubItem(token, source);
          global::common.chest_reward_item material = v;
          if(material != null) instance.material = material;
          break;
        }
        case 3:
        {
          if(instance == null)
          {
            global::common.chest_reward reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward(), source);
            instance = reference;
          }
          // Field 3 may arrive packed or unpacked, and both branches append to this list in wire
          // order.
          scg::List<int> list = instance.forge ?? new scg::List<int>();
          // WireType.String here marks the packed form: one length-delimited block holding
          // back-to-back varints. For example, the values 5 and 300 packed give a block of length
          // 3, with one byte for 5 and two bytes for 300.
          if(source.WireType == pb::WireType.String)
          {
            // HasSubValue stays true while bytes remain inside the packed block. Each ReadInt32
            // therefore consumes one varint until the block is used up, and EndSubItem then
            // returns to the outer message.
            token = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) list.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          else
          {
            // In the unpacked form, each value carries its own header. The first header is already
            // consumed, so the do-loop reads a value before it checks anything. TryReadFieldHeader
            // then consumes the next header only if it repeats the same field number, and leaves
            // any other header for the outer loop.
            var field = source.FieldNumber;
            do {
                list.Add(source.ReadInt32());
            } while(source.TryReadFieldHeader(field));
          }
          break;
        }
        case 4:
        {
          if(instance == null)
          {
            global::common.chest_reward reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward(), source);
            instance = reference;
          }
          // Repeated nested simple_hero messages are always unpacked, because protobuf cannot pack
          // messages. Each element sits inside its own length-delimited sub-item, and consecutive
          // field 4 entries are gathered by the same TryReadFieldHeader loop as the unpacked
          // integers.
          scg::List<global::common.simple_hero> list = instance.card ?? new scg::List<global::common.simple_hero>();
          var field = source.FieldNumber;
          do {
              token = ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null means no existing element is merged into. The value returned for this
              // sub-item is added as-is, so each wire entry becomes one list entry in order.
              global::common.simple_hero v = Read((global::common.simple_hero)null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              list.Add(v);
          } while(source.TryReadFieldHeader(field));
          break;
        }
        // For an unknown field number, the instance is still created first. AppendExtensionData
        // then stores the raw field on it, so a later Write can pass the field through unchanged.
        default:
        if(instance == null)
        {
            global::common.chest_reward reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      // This block runs when the message had no fields at all, such as a zero-length sub-item, and
      // no instance was passed in. The caller always gets an object back, never null.
      if(instance == null)
      {
          global::common.chest_reward reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Writes itemid as field 1 and count as field 2, both as varints and both unconditionally. A
    /// zero count therefore still costs two bytes on the wire: header 0x10 followed by value 0.
    /// </summary>
    private static void Write(global::common.chest_reward_item instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance throws through
        // ThrowUnexpectedSubtype before any byte is written, instead of being encoded as its base
        // type.
        if(ReferenceEquals(instance.GetType(), typeof(common.chest_reward_item))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.chest_reward_item), instance.GetType());
        }
        { int num = instance.itemid;
            // The header byte for a field 1 varint is 0x08: field number 1 shifted left three
            // bits, plus wire type 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // WriteInt32 uses a plain varint, so a negative value such as -1 is sign-extended to
            // 64 bits and takes ten bytes.
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        { int num = instance.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // Unknown fields captured by the Read overload are appended after the known ones. This
        // keeps round trips lossless for field numbers this model does not handle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Uses the same header loop as the chest_reward reader. Each known field overwrites its
    /// property, so a repeated field keeps the last value, and a zero-length message still returns
    /// a new object with default values.
    /// </summary>
    private static global::common.chest_reward_item Read(global::common.chest_reward_item instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.chest_reward_item reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_item(), source);
            instance = reference;
          }
          instance.itemid = source.ReadInt32();
          break;
        case 2:
          if(instance == null)
          {
            global::common.chest_reward_item reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_item(), source);
            instance = reference;
          }
          instance.count = source.ReadInt32();
          break;
        default:
        if(instance == null)
        {
            global::common.chest_reward_item reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_item(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.chest_reward_item reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_item(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Mirrors the item writer: gold goes out as field 1 and diamond as field 2, always, even when
    /// zero, followed by any retained unknown fields.
    /// </summary>
    private static void Write(global::common.chest_reward_money instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(ReferenceEquals(instance.GetType(), typeof(common.chest_reward_money))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.chest_reward_money), instance.GetType());
        }
        { int num = instance.gold;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        { int num = instance.diamond;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// When an instance is given, it is updated in place and returned. That is how the chest_reward
    /// reader merges field 1 into its existing money object instead of replacing it.
    /// </summary>
    private static global::common.chest_reward_money Read(global::common.chest_reward_money instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.chest_reward_money reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_money(), source);
            instance = reference;
          }
          instance.gold = source.ReadInt32();
          break;
        case 2:
          if(instance == null)
          {
            global::common.chest_reward_money reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_money(), source);
            instance = reference;
          }
          instance.diamond = source.ReadInt32();
          break;
        default:
        if(instance == null)
        {
            global::common.chest_reward_money reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_money(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.chest_reward_money reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.chest_reward_money(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Unlike the reward writers, every field here is skipped when it holds its default: zero
    /// integers, zero float, and null or empty strings. The Read overload then leaves those
    /// properties at whatever the target object already held. An all-default effectResult therefore
    /// encodes as nothing but its unknown fields.
    /// </summary>
    private static void Write(global::common.effectResult instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(ReferenceEquals(instance.GetType(), typeof(common.effectResult))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.effectResult), instance.GetType());
        }
        { int num = instance.deltaHp;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        { string str = instance.hpChangeType;
            // An empty string is treated like null and left out. After a round trip, the reader
            // sees no field 2 and keeps its own value for hpChangeType.
            if(str != null && (str.Length != default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
        }
        { int num = instance.deltaAp;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        { int num = instance.deltaCp;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        { int num = instance.stepUse;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        { float num = instance.roundTime;
            // roundTime is compared with 0f, so 0.0 is skipped. Negative zero compares equal to 0
            // and is skipped as well, while NaN compares unequal and is written.
            if(num != default(float))
            {
                // Floats use Fixed32: four little-endian IEEE 754 bytes, whatever the value.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(num, dest);
            }
        }
        { int num = instance.step;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        { string str = instance.additional;
            if(str != null && (str.Length != default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
        }
        { string str = instance.subEvent;
            if(str != null && (str.Length != default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
        }
        { int num = instance.buffID;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        { long num = instance.buffCreater;
            // buffCreater is a 64-bit varint, so a negative value takes ten bytes, the same as a
            // negative int32.
            if(num != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Numeric fields overwrite their property directly. String fields 2, 8 and 9 are assigned only
    /// when ReadString returns non-null, so otherwise the existing value stays.
    /// </summary>
    private static global::common.effectResult Read(global::common.effectResult instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          instance.deltaHp = source.ReadInt32();
          break;
        case 2:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          var obj = source.ReadString();
          if(obj != null)
          {
            instance.hpChangeType = obj;
          }
          break;
        case 3:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          instance.deltaAp = source.ReadInt32();
          break;
        case 4:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          instance.deltaCp = source.ReadInt32();
          break;
        case 5:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          instance.stepUse = source.ReadInt32();
          break;
        case 6:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          // ReadSingle matches the Fixed32 encoding the writer uses for field 6. The two must
          // agree on wire type, or the reader would misread the following bytes.
          instance.roundTime = source.ReadSingle();
          break;
        case 7:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          instance.step = source.ReadInt32();
          break;
        case 8:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          var obj2 = source.ReadString();
          if(obj2 != null)
          {
            instance.additional = obj2;
          }
          break;
        case 9:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          var obj3 = source.ReadString();
          if(obj3 != null)
          {
            instance.subEvent = obj3;
          }
          break;
        case 10:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          instance.buffID = source.ReadInt32();
          break;
        case 11:
          if(instance == null)
          {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
          }
          instance.buffCreater = source.ReadInt64();
          break;
        default:
        if(instance == null)
        {
            global::common.effectResult reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.effectResult reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectResult(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Fields are left out at their defaults: heroID 0, team equal to default(Camp), buffID 0 and
    /// battle false. Each present field is a varint.
    /// </summary>
    private static void Write(global::common.effectTarget instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(ReferenceEquals(instance.GetType(), typeof(common.effectTarget))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.effectTarget), instance.GetType());
        }
        { long num = instance.heroID;
            if(num != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
            }
        }
        { global::common.Camp num = instance.team;
            // A team equal to default(Camp), the zero-valued enum, is skipped before the switch
            // runs, so no header is written for it.
            if(num != default(global::common.Camp))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                // Each Camp member maps to an explicit wire number: NONE 0, RED 1, BLUE 2.
                // Reordering or renumbering the enum in code does not change the encoding. Any
                // other value throws instead of being written.
                switch(num){
                 default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, num); break;
                 case global::common.Camp.NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                 case global::common.Camp.RED: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                 case global::common.Camp.BLUE: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                }
            }
        }
        { int num = instance.buffID;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        { bool flag = instance.battle;
            // Only true is written, encoded as varint 1 after header 0x20.
            if(flag)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Follows the same merge loop as the other readers. Field 2 goes through an explicit
    /// integer-to-Camp table rather than a cast.
    /// </summary>
    private static global::common.effectTarget Read(global::common.effectTarget instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.effectTarget reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectTarget(), source);
            instance = reference;
          }
          instance.heroID = source.ReadInt64();
          break;
        case 2:
          if(instance == null)
          {
            global::common.effectTarget reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectTarget(), source);
            instance = reference;
          }
          // The wire integer is translated by value, so 2 becomes BLUE whatever its underlying
          // value in code. Any integer outside 0 to 2 throws through ThrowEnumException, and team
          // is not assigned in that case.
          int obj = source.ReadInt32();
          global::common.Camp obj2 = default(global::common.Camp);
          switch(obj)
          {
           case 0: obj2 = global::common.Camp.NONE; break;
           case 1: obj2 = global::common.Camp.RED; break;
           case 2: obj2 = global::common.Camp.BLUE; break;
           default: source.ThrowEnumException(typeof(global::common.Camp), obj); break;
          }
          instance.team = obj2;
          break;
        case 3:
          if(instance == null)
          {
            global::common.effectTarget reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectTarget(), source);
            instance = reference;
          }
          instance.buffID = source.ReadInt32();
          break;
        case 4:
          if(instance == null)
          {
            global::common.effectTarget reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectTarget(), source);
            instance = reference;
          }
          // ReadBoolean accepts the varint written by WriteBoolean. Field 4 appears on the wire
          // only when the writer's flag was true.
          instance.battle = source.ReadBoolean();
          break;
        default:
        if(instance == null)
        {
            global::common.effectTarget reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectTarget(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.effectTarget reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.effectTarget(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// ID and equipnum are always written as varint fields 1 and 2, zero included, followed by
    /// retained unknown fields.
    /// </summary>
    private static void Write(global::common.equipment instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(ReferenceEquals(instance.GetType(), typeof(common.equipment))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.equipment), instance.GetType());
        }
        { int num = instance.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        { int num = instance.equipnum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Each of the two fields keeps its last occurrence. A message with neither field still returns
    /// a new equipment through the block after the loop.
    /// </summary>
    private static global::common.equipment Read(global::common.equipment instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.equipment reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.equipment(), source);
            instance = reference;
          }
          instance.ID = source.ReadInt32();
          break;
        case 2:
          if(instance == null)
          {
            global::common.equipment reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.equipment(), source);
            instance = reference;
          }
          instance.equipnum = source.ReadInt32();
          break;
        default:
        if(instance == null)
        {
            global::common.equipment reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.equipment(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.equipment reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.equipment(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Writes an error_code. err_code is always written, including SUCCESS, which goes out as 0.
    /// </summary>
    private static void Write(global::common.error_code instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The exact-type check runs before anything is written, so a rejected subtype leaves dest
        // without a partial field.
        if(ReferenceEquals(instance.GetType(), typeof(common.error_code))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.error_code), instance.GetType());
        }
        { global::common.error_code.code num = instance.err_code;
            // The header goes out before the value switch, so an unmapped err_code throws after
            // field 1's header is already in dest.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The wire numbers are fixed here: SUCCESS is 0 and FAILED is 1. Any other enum value
            // throws.
            switch(num){
             default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, num); break;
             case global::common.error_code.code.SUCCESS: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
             case global::common.error_code.code.FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Translates field 1 through the same 0 and 1 table as the writer, and any other integer
    /// throws. A message without field 1 leaves err_code at its existing value, or at the type's
    /// default for a new object.
    /// </summary>
    private static global::common.error_code Read(global::common.error_code instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.error_code reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.error_code(), source);
            instance = reference;
          }
          int obj = source.ReadInt32();
          global::common.error_code.code obj2 = default(global::common.error_code.code);
          switch(obj)
          {
           case 0: obj2 = global::common.error_code.code.SUCCESS; break;
           case 1: obj2 = global::common.error_code.code.FAILED; break;
           default: source.ThrowEnumException(typeof(global::common.error_code.code), obj); break;
          }
          instance.err_code = obj2;
          break;
        default:
        if(instance == null)
        {
            global::common.error_code reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.error_code(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.error_code reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.error_code(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Writes a code value on its own, outside any error_code message, as field 1 with the same 0
    /// and 1 table. The header comes first, so an unmapped value throws after the header is
    /// written.
    /// </summary>
    private static void Write(global::common.error_code.code instance, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(instance){
         default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance); break;
         case global::common.error_code.code.SUCCESS: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
         case global::common.error_code.code.FAILED: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
        }
    }
    /// <summary>
    /// Reads one varint at the current position with no header loop, so the caller must already
    /// have read the field header.
    /// </summary>
    private static global::common.error_code.code Read(global::common.error_code.code instance, global::ProtoBuf.ProtoReader source)
    {
        global::common.error_code.code result;
        int obj = source.ReadInt32();
        // obj2 starts at the enum default but is returned only for 0 or 1, because every other
        // integer throws first.
        global::common.error_code.code obj2 = default(global::common.error_code.code);
        switch(obj)
        {
           case 0: obj2 = global::common.error_code.code.SUCCESS; break;
           case 1: obj2 = global::common.error_code.code.FAILED; break;
           default: source.ThrowEnumException(typeof(global::common.error_code.code), obj); break;
        }
        result = obj2;
        return result;
    }
    /// <summary>
    /// A single-field message: ID is always written as varint field 1, then any retained unknown
    /// fields.
    /// </summary>
    private static void Write(global::common.extra_skill instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(ReferenceEquals(instance.GetType(), typeof(common.extra_skill))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.extra_skill), instance.GetType());
        }
        { int num = instance.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The last ID on the wire wins. Unknown fields are kept for the writer, and an empty message
    /// still returns a new extra_skill.
    /// </summary>
    private static global::common.extra_skill Read(global::common.extra_skill instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.extra_skill reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.extra_skill(), source);
            instance = reference;
          }
          instance.ID = source.ReadInt32();
          break;
        default:
        if(instance == null)
        {
            global::common.extra_skill reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.extra_skill(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.extra_skill reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.extra_skill(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Has the same shape as the extra_skill writer, with ID always written as field 1. This type
    /// is separate from the integer list in chest_reward field 3.
    /// </summary>
    private static void Write(global::common.forge instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(ReferenceEquals(instance.GetType(), typeof(common.forge))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.forge), instance.GetType());
        }
        { int num = instance.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into ID with last-one-wins semantics. Other fields are kept through
    /// AppendExtensionData.
    /// </summary>
    private static global::common.forge Read(global::common.forge instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.forge reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.forge(), source);
            instance = reference;
          }
          instance.ID = source.ReadInt32();
          break;
        default:
        if(instance == null)
        {
            global::common.forge reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.forge(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.forge reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.forge(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// All three fields go out unconditionally. A closed furnace still writes field 3 as varint 0,
    /// and start_time is a 64-bit varint.
    /// </summary>
    private static void Write(global::common.furnace instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(ReferenceEquals(instance.GetType(), typeof(common.furnace))) {/* fine */} else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.furnace), instance.GetType());
        }
        { int num = instance.forge_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        { long num = instance.start_time;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        { bool flag = instance.open;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Each of the three fields keeps its last occurrence. ReadInt64 for field 2 and ReadBoolean
    /// for field 3 match the writer's encodings.
    /// </summary>
    private static global::common.furnace Read(global::common.furnace instance, global::ProtoBuf.ProtoReader source)
    {
      while(source.ReadFieldHeader() is var num && num > 0)
    {
      switch(num)
      {
        case 1:
          if(instance == null)
          {
            global::common.furnace reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.furnace(), source);
            instance = reference;
          }
          instance.forge_id = source.ReadInt32();
          break;
        case 2:
          if(instance == null)
          {
            global::common.furnace reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.furnace(), source);
            instance = reference;
          }
          instance.start_time = source.ReadInt64();
          break;
        case 3:
          if(instance == null)
          {
            global::common.furnace reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.furnace(), source);
            instance = reference;
          }
          instance.open = source.ReadBoolean();
          break;
        default:
        if(instance == null)
        {
            global::common.furnace reference;
            global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.furnace(), source);
            instance = reference;
        }
        source.AppendExtensionData(instance);
        break;
      }
    }
      if(instance == null)
      {
          global::common.furnace reference;
          global::ProtoBuf.ProtoReader.NoteObject(reference = new global::common.furnace(), source);
          instance = reference;
      }
      return instance;
    }
    /// <summary>
    /// Writes a bare game_channel as field 1 with explicit wire numbers. Default is
    /// 0, APPLE is 1, GOOGLE_PLAYER is 2 and FACEBOOK is 3. Any other
    /// value throws.
    /// </summary>
    private static void Write(global::common.game_channel instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The header is written before the switch, so an unmapped value throws after field 1's
        // header is already in dest.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(instance){
         default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance); break;
         case global::common.game_channel.Default: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
         case global::common.game_channel.APPLE: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
         case global::common.game_channel.GOOGLE_PLAYER: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
         case global::common.game_channel.FACEBOOK: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
        }
    }
    /// <summary>
    /// Reads a game_channel as one varint at the current position, the inverse of the writer above.
    /// The caller must already have consumed the field header.
    /// </summary>
    private static global::common.game_channel Read(global::common.game_channel instance, global::ProtoBuf.ProtoReader source)
    {
        global::common.game_channel result;
        int obj = source.ReadInt32();
        global::common.game_channel obj2 = default(global::common.game_channel);
        switch(obj)
        {
           case 0: obj2 = global::common.game_channel.Default; break;
           case 1: obj2 = global::common.game_channel.APPLE; break;
           case 2: obj2 = global::common.game_channel.GOOGLE_PLAYER; break;
           case 3: obj2 = global::common.game_channel.FACEBOOK; break;
           // Negative values, values above 3 and any other unlisted integer throw here, instead of
           // producing an undefined enum value through a cast.
           default: source.ThrowEnumException(typeof(global::common.game_channel), obj); break;
        }
        result = obj2;
        return result;
    }
  }

#pragma warning restore CS0612, CS1591, CS3021

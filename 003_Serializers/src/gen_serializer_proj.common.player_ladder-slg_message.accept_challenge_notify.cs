/*
 * Converts a set of message types between objects and the protobuf wire format, with static Write
 * and Read overloads per type inside a partial TypeModel class. Each Write rejects subtypes,
 * writes each member as a field header followed by a varint or a length-prefixed nested message,
 * and then re-emits any unknown fields stored on the object. Each Read loops over field headers
 * until the reader reports none, creates the target object on demand when the caller passes null,
 * and dispatches on the field number. Unrecognised fields are kept as extension data, so a later
 * Write can send them back out. Nested message types are handled by calling the matching overload
 * between StartSubItem and EndSubItem, which bound the nested bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class gen_serializer_proj : TypeModel
{
  /// <summary>
  /// Fills instance from the current message and returns it. When instance is null, the object is
  /// created at the first field, or after the loop if no field arrives, so an empty message yields
  /// a default-constructed player_ladder and never null. Fields 1 to 6 map to cup, player_id,
  /// player_name, avatar, game and rank. If a field number repeats, the later value overwrites the
  /// earlier one.
  /// </summary>
  private static common.player_ladder Read(common.player_ladder instance, ProtoReader source)
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item, and that
    // ends the loop. When this Read runs for a nested message, the bound comes from the caller's
    // StartSubItem.
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int num;
      if (field == 1)
      {
        // Creation is repeated in every branch because any field may be the first one seen.
        // NoteObject registers the new object with the reader before any value is stored on it.
        if ((object)instance == null)
        {
          common.player_ladder obj = new common.player_ladder();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        // Varint decode example: bytes 0x08 0x96 0x01 mean field 1 (0x08 >> 3) with wire type 0.
        // The value is (0x96 & 0x7F) + (0x01 << 7) = 22 + 128 = 150, so cup becomes 150.
        num = source.ReadInt32();
        instance.cup = num;
        continue;
      }
      long num2;
      if (field == 2)
      {
        if ((object)instance == null)
        {
          common.player_ladder obj2 = new common.player_ladder();
          ProtoReader.NoteObject((object)obj2, source);
          instance = obj2;
        }
        // player_id is read as a 64-bit varint, so values beyond the int range survive. An
        // int-sized reader would not handle those values.
        num2 = source.ReadInt64();
        instance.player_id = num2;
        continue;
      }
      string value;
      if (field == 3)
      {
        if ((object)instance == null)
        {
          common.player_ladder obj3 = new common.player_ladder();
          ProtoReader.NoteObject((object)obj3, source);
          instance = obj3;
        }
        value = source.ReadString();
        // A null string result leaves player_name at whatever it held before, rather than clearing
        // it. The same rule applies to game in field 5.
        if (value != null) { instance.player_name = value; }
        continue;
      }
      if (field == 4)
      {
        if ((object)instance == null)
        {
          common.player_ladder obj4 = new common.player_ladder();
          ProtoReader.NoteObject((object)obj4, source);
          instance = obj4;
        }
        num = source.ReadInt32();
        instance.avatar = num;
        continue;
      }
      if (field == 5)
      {
        if ((object)instance == null)
        {
          common.player_ladder obj5 = new common.player_ladder();
          ProtoReader.NoteObject((object)obj5, source);
          instance = obj5;
        }
        value = source.ReadString();
        if (value != null) { instance.game = value; }
        continue;
      }
      if (field == 6)
      {
        if ((object)instance == null)
        {
          common.player_ladder obj6 = new common.player_ladder();
          ProtoReader.NoteObject((object)obj6, source);
          instance = obj6;
        }
        num = source.ReadInt32();
        instance.rank = num;
        continue;
      }
      // Any field number other than 1 to 6 ends up here. The object is still created first, so the
      // raw field has somewhere to be stored instead of being dropped.
      if ((object)instance == null)
      {
        common.player_ladder obj7 = new common.player_ladder();
        ProtoReader.NoteObject((object)obj7, source);
        instance = obj7;
      }
      // Keeps the unknown field's raw bytes on the instance. The matching Write's
      // AppendExtensionData can then emit them again.
      source.AppendExtensionData(instance);
    }
    // Reached with a null instance only when the message contained no fields at all.
    if ((object)instance == null)
    {
      common.player_ladder obj8 = new common.player_ladder();
      ProtoReader.NoteObject((object)obj8, source);
      instance = obj8;
    }
    return instance;
  }

  /// <summary>
  /// Writes every element of materials under field 1, one length-delimited record per element. A
  /// null list and an empty list both produce no bytes for that field.
  /// </summary>
  private static void Write(common.release_material instance, ProtoWriter dest)
  {
    // Compares the exact runtime type, so a subclass instance throws instead of being written with
    // only the base type's members.
    if ((object)((object)instance).GetType() != (object)typeof(common.release_material))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.release_material), ((object)instance).GetType());
    }
    List<common.material> materials = instance.materials;
    if (materials != null)
    {
      foreach (common.material item in materials)
      {
        // The header byte for field 1 with wire type 2 (length-delimited) is (1 << 3) | 2 = 0x0A.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        // StartSubItem and EndSubItem bracket the nested Write so the writer can emit the
        // element's length prefix around its bytes. Each token must go back to its own EndSubItem,
        // in nesting order.
        SubItemToken value = ProtoWriter.StartSubItem(item, dest);
        // Overload resolution picks the Write that takes common.material, from the element's
        // static type.
        Write(item, dest);
        ProtoWriter.EndSubItem(value, dest);
      }
    }
    // Runs after all known fields, so any unknown fields kept from an earlier Read come last in
    // the output.
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads repeated field 1 as a sequence of nested material messages. Unknown fields become
  /// extension data, and an empty message still returns a new release_material.
  /// </summary>
  private static common.release_material Read(common.release_material instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.release_material obj = new common.release_material();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        List<common.material> list = instance.materials;
        if (list == null) { list = new List<common.material>(); }
        // Saves the current field number so the do-while keeps consuming consecutive field-1
        // records. TryReadFieldHeader consumes the next header only when it matches; otherwise it
        // leaves the header for the outer loop.
        int field2 = source.FieldNumber;
        do
        {
          List<common.material> list2 = list;
          // Each element is its own length-delimited sub-message. The token confines the nested
          // Read to that element's bytes and is checked again by EndSubItem.
          SubItemToken token = ProtoReader.StartSubItem(source);
          // Passing null means no existing element is supplied for the nested Read to merge into.
          common.material item = Read((common.material)null, source);
          ProtoReader.EndSubItem(token, source);
          list2.Add(item);
        } while (source.TryReadFieldHeader(field2));
        continue;
      }
      if ((object)instance == null)
      {
        common.release_material obj2 = new common.release_material();
        ProtoReader.NoteObject((object)obj2, source);
        instance = obj2;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.release_material obj3 = new common.release_material();
      ProtoReader.NoteObject((object)obj3, source);
      instance = obj3;
    }
    return instance;
  }

  /// <summary>
  /// Writes select_heros as 64-bit varints under field 1 and select_skills as 32-bit varints under
  /// field 2, with a header before every value (the unpacked form). For example, heroes [5, 7]
  /// become 0x08 0x05 0x08 0x07. Null lists are skipped.
  /// </summary>
  private static void Write(common.select_team instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.select_team))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.select_team), ((object)instance).GetType());
    }
    List<long> select_heros = instance.select_heros;
    if (select_heros != null)
    {
      foreach (long item in select_heros)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(item, dest);
      }
    }
    List<int> select_skills = instance.select_skills;
    if (select_skills != null)
    {
      foreach (int item2 in select_skills)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item2, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads both list fields and accepts either encoding a sender may use. The unpacked form has one
  /// header per value, while the packed form holds one length-delimited block of varints. Both
  /// forms may appear for the same field in one message.
  /// </summary>
  private static common.select_team Read(common.select_team instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int field2;
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.select_team obj = new common.select_team();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        List<long> list = instance.select_heros;
        if (list == null) { list = new List<long>(); }
        // Any wire type other than String is taken as the unpacked form. Values are read one per
        // header for as long as the next header repeats this field number.
        if (source.WireType != WireType.String)
        {
          field2 = source.FieldNumber;
          do { list.Add(source.ReadInt64()); } while (source.TryReadFieldHeader(field2));
        }
        else
        {
          // Wire type String here means the packed form: one length prefix followed by bare
          // varints. For example, 0x0A 0x02 0x05 0x07 carries heroes 5 and 7. HasSubValue returns
          // false once the block's bytes are used up, which ends the while loop.
          SubItemToken token = ProtoReader.StartSubItem(source);
          while (true)
          {
            if (!ProtoReader.HasSubValue(WireType.Variant, source)) { break; }
            list.Add(source.ReadInt64());
          }
          ProtoReader.EndSubItem(token, source);
        }
        continue;
      }
      if (field == 2)
      {
        if ((object)instance == null)
        {
          common.select_team obj2 = new common.select_team();
          ProtoReader.NoteObject((object)obj2, source);
          instance = obj2;
        }
        List<int> list2 = instance.select_skills;
        if (list2 == null) { list2 = new List<int>(); }
        // Same split as field 1, with 32-bit values. A packed block for field 2 starts with header
        // byte (2 << 3) | 2 = 0x12.
        if (source.WireType != WireType.String)
        {
          field2 = source.FieldNumber;
          do { list2.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(field2));
        }
        else
        {
          SubItemToken token2 = ProtoReader.StartSubItem(source);
          while (true)
          {
            if (!ProtoReader.HasSubValue(WireType.Variant, source)) { break; }
            list2.Add(source.ReadInt32());
          }
          ProtoReader.EndSubItem(token2, source);
        }
        continue;
      }
      if ((object)instance == null)
      {
        common.select_team obj3 = new common.select_team();
        ProtoReader.NoteObject((object)obj3, source);
        instance = obj3;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.select_team obj4 = new common.select_team();
      ProtoReader.NoteObject((object)obj4, source);
      instance = obj4;
    }
    return instance;
  }

  /// <summary>
  /// Always writes uid as field 1, even when it is 0. For example, uid 300 becomes 0x08 0xAC 0x02,
  /// because 300 splits into the 7-bit groups 0x2C (sent with the continuation bit as 0xAC) and
  /// 0x02.
  /// </summary>
  private static void Write(common.session instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.session))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.session), ((object)instance).GetType());
    }
    long uid = instance.uid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt64(uid, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Sets uid from field 1 and keeps every other field as extension data. An empty message returns
  /// a new session whose uid is whatever the constructor leaves.
  /// </summary>
  private static common.session Read(common.session instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.session obj = new common.session();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        long value = source.ReadInt64();
        instance.uid = value;
        continue;
      }
      if ((object)instance == null)
      {
        common.session obj2 = new common.session();
        ProtoReader.NoteObject((object)obj2, source);
        instance = obj2;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.session obj3 = new common.session();
      ProtoReader.NoteObject((object)obj3, source);
      instance = obj3;
    }
    return instance;
  }

  /// <summary>
  /// Writes each shop_item in item under field 1 as a length-prefixed nested message, using the
  /// shop_item Write overload in this class. A null list writes nothing.
  /// </summary>
  private static void Write(common.shop_infos instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.shop_infos))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.shop_infos), ((object)instance).GetType());
    }
    List<common.shop_item> item = instance.item;
    if (item != null)
    {
      foreach (common.shop_item item2 in item)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken value = ProtoWriter.StartSubItem(item2, dest);
        Write(item2, dest);
        ProtoWriter.EndSubItem(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Collects consecutive field-1 records into shop_item objects through the shop_item Read
  /// overload, with each record bounded by its own sub-item token.
  /// </summary>
  private static common.shop_infos Read(common.shop_infos instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.shop_infos obj = new common.shop_infos();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        List<common.shop_item> list = instance.item;
        if (list == null) { list = new List<common.shop_item>(); }
        int field2 = source.FieldNumber;
        do
        {
          List<common.shop_item> list2 = list;
          SubItemToken token = ProtoReader.StartSubItem(source);
          common.shop_item item = Read((common.shop_item)null, source);
          ProtoReader.EndSubItem(token, source);
          list2.Add(item);
        } while (source.TryReadFieldHeader(field2));
        continue;
      }
      if ((object)instance == null)
      {
        common.shop_infos obj2 = new common.shop_infos();
        ProtoReader.NoteObject((object)obj2, source);
        instance = obj2;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.shop_infos obj3 = new common.shop_infos();
      ProtoReader.NoteObject((object)obj3, source);
      instance = obj3;
    }
    return instance;
  }

  /// <summary>
  /// Writes all four int fields unconditionally, so a zero still costs two bytes: the header and a
  /// 0x00. A negative value takes ten bytes, because a negative int32 is encoded as a sign-extended
  /// 64-bit varint.
  /// </summary>
  private static void Write(common.shop_item instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.shop_item))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.shop_item), ((object)instance).GetType());
    }
    int shop_id = instance.shop_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(shop_id, dest);
    int goods_type = instance.goods_type;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(goods_type, dest);
    int goods_id = instance.goods_id;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(goods_id, dest);
    int buy_num = instance.buy_num;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(buy_num, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Fields 1 to 4 map to shop_id, goods_type, goods_id and buy_num. A field absent from the input
  /// leaves the property at its current value.
  /// </summary>
  private static common.shop_item Read(common.shop_item instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int num;
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.shop_item obj = new common.shop_item();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        num = source.ReadInt32();
        instance.shop_id = num;
        continue;
      }
      if (field == 2)
      {
        if ((object)instance == null)
        {
          common.shop_item obj2 = new common.shop_item();
          ProtoReader.NoteObject((object)obj2, source);
          instance = obj2;
        }
        num = source.ReadInt32();
        instance.goods_type = num;
        continue;
      }
      if (field == 3)
      {
        if ((object)instance == null)
        {
          common.shop_item obj3 = new common.shop_item();
          ProtoReader.NoteObject((object)obj3, source);
          instance = obj3;
        }
        num = source.ReadInt32();
        instance.goods_id = num;
        continue;
      }
      if (field == 4)
      {
        if ((object)instance == null)
        {
          common.shop_item obj4 = new common.shop_item();
          ProtoReader.NoteObject((object)obj4, source);
          instance = obj4;
        }
        num = source.ReadInt32();
        instance.buy_num = num;
        continue;
      }
      if ((object)instance == null)
      {
        common.shop_item obj5 = new common.shop_item();
        ProtoReader.NoteObject((object)obj5, source);
        instance = obj5;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.shop_item obj6 = new common.shop_item();
      ProtoReader.NoteObject((object)obj6, source);
      instance = obj6;
    }
    return instance;
  }

  /// <summary>
  /// Fields 1 to 4 are always written. discount, start_time and end_time (fields 5 to 7) are
  /// written only when nonzero. So a message with discount 0 and no time window carries just the
  /// first four fields.
  /// </summary>
  private static void Write(common.shop_statics_info instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.shop_statics_info))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.shop_statics_info), ((object)instance).GetType());
    }
    int shop_id = instance.shop_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(shop_id, dest);
    int goods_type = instance.goods_type;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(goods_type, dest);
    int goods_id = instance.goods_id;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(goods_id, dest);
    int price = instance.price;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(price, dest);
    int discount = instance.discount;
    // Zero means omit. A reader of this message then sees no field 5 and keeps whatever discount
    // the object already held, so zero comes back as zero only if the object starts at zero.
    if (discount != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(discount, dest);
    }
    long start_time = instance.start_time;
    // start_time and end_time use the same rule as discount: a time of 0L is left out of the
    // output.
    if (start_time != 0L)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt64(start_time, dest);
    }
    long end_time = instance.end_time;
    if (end_time != 0L)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt64(end_time, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Fields 1 to 5 are read as 32-bit varints and fields 6 and 7 as 64-bit varints. This matches
  /// the types that Write uses for each field number.
  /// </summary>
  private static common.shop_statics_info Read(common.shop_statics_info instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int num5;
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.shop_statics_info obj = new common.shop_statics_info();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        num5 = source.ReadInt32();
        instance.shop_id = num5;
        continue;
      }
      if (field == 2)
      {
        if ((object)instance == null)
        {
          common.shop_statics_info obj2 = new common.shop_statics_info();
          ProtoReader.NoteObject((object)obj2, source);
          instance = obj2;
        }
        num5 = source.ReadInt32();
        instance.goods_type = num5;
        continue;
      }
      if (field == 3)
      {
        if ((object)instance == null)
        {
          common.shop_statics_info obj3 = new common.shop_statics_info();
          ProtoReader.NoteObject((object)obj3, source);
          instance = obj3;
        }
        num5 = source.ReadInt32();
        instance.goods_id = num5;
        continue;
      }
      if (field == 4)
      {
        if ((object)instance == null)
        {
          common.shop_statics_info obj4 = new common.shop_statics_info();
          ProtoReader.NoteObject((object)obj4, source);
          instance = obj4;
        }
        num5 = source.ReadInt32();
        instance.price = num5;
        continue;
      }
      if (field == 5)
      {
        if ((object)instance == null)
        {
          common.shop_statics_info obj5 = new common.shop_statics_info();
          ProtoReader.NoteObject((object)obj5, source);
          instance = obj5;
        }
        // If field 5 is absent because Write skipped a zero, this branch never runs and discount
        // keeps its existing value.
        num5 = source.ReadInt32();
        instance.discount = num5;
        continue;
      }
      long num;
      if (field == 6)
      {
        if ((object)instance == null)
        {
          common.shop_statics_info obj6 = new common.shop_statics_info();
          ProtoReader.NoteObject((object)obj6, source);
          instance = obj6;
        }
        num = source.ReadInt64();
        instance.start_time = num;
        continue;
      }
      if (field == 7)
      {
        if ((object)instance == null)
        {
          common.shop_statics_info obj7 = new common.shop_statics_info();
          ProtoReader.NoteObject((object)obj7, source);
          instance = obj7;
        }
        num = source.ReadInt64();
        instance.end_time = num;
        continue;
      }
      if ((object)instance == null)
      {
        common.shop_statics_info obj8 = new common.shop_statics_info();
        ProtoReader.NoteObject((object)obj8, source);
        instance = obj8;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.shop_statics_info obj9 = new common.shop_statics_info();
      ProtoReader.NoteObject((object)obj9, source);
      instance = obj9;
    }
    return instance;
  }

  /// <summary>
  /// Writes hero_uid (64-bit), itemid and count under fields 1 to 3, each one unconditionally, in
  /// that order.
  /// </summary>
  private static void Write(common.simple_hero instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.simple_hero))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.simple_hero), ((object)instance).GetType());
    }
    long hero_uid = instance.hero_uid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt64(hero_uid, dest);
    int itemid = instance.itemid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(itemid, dest);
    int count = instance.count;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(count, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Fills hero_uid, itemid and count from fields 1 to 3. Later duplicates of a field overwrite
  /// earlier ones, and anything else is kept as extension data.
  /// </summary>
  private static common.simple_hero Read(common.simple_hero instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      long num;
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.simple_hero obj = new common.simple_hero();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        num = source.ReadInt64();
        instance.hero_uid = num;
        continue;
      }
      int num2;
      if (field == 2)
      {
        if ((object)instance == null)
        {
          common.simple_hero obj2 = new common.simple_hero();
          ProtoReader.NoteObject((object)obj2, source);
          instance = obj2;
        }
        num2 = source.ReadInt32();
        instance.itemid = num2;
        continue;
      }
      if (field == 3)
      {
        if ((object)instance == null)
        {
          common.simple_hero obj3 = new common.simple_hero();
          ProtoReader.NoteObject((object)obj3, source);
          instance = obj3;
        }
        num2 = source.ReadInt32();
        instance.count = num2;
        continue;
      }
      if ((object)instance == null)
      {
        common.simple_hero obj4 = new common.simple_hero();
        ProtoReader.NoteObject((object)obj4, source);
        instance = obj4;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.simple_hero obj5 = new common.simple_hero();
      ProtoReader.NoteObject((object)obj5, source);
      instance = obj5;
    }
    return instance;
  }

  /// <summary>
  /// Writes id, progress, uid and pos as fields 1 to 4. Only progress is skipped when it is 0. uid
  /// is the one 64-bit value.
  /// </summary>
  private static void Write(common.task instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.task))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.task), ((object)instance).GetType());
    }
    int id = instance.id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(id, dest);
    int progress = instance.progress;
    // A zero progress is not sent, so on read the task keeps its existing progress instead of
    // being set to 0.
    if (progress != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(progress, dest);
    }
    long uid = instance.uid;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt64(uid, dest);
    int pos = instance.pos;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(pos, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Maps field 3 to the 64-bit uid and fields 1, 2 and 4 to 32-bit id, progress and pos. Unknown
  /// fields become extension data.
  /// </summary>
  private static common.task Read(common.task instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      int num;
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.task obj = new common.task();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        num = source.ReadInt32();
        instance.id = num;
        continue;
      }
      int num2;
      if (field == 2)
      {
        if ((object)instance == null)
        {
          common.task obj2 = new common.task();
          ProtoReader.NoteObject((object)obj2, source);
          instance = obj2;
        }
        num2 = source.ReadInt32();
        instance.progress = num2;
        continue;
      }
      if (field == 3)
      {
        if ((object)instance == null)
        {
          common.task obj3 = new common.task();
          ProtoReader.NoteObject((object)obj3, source);
          instance = obj3;
        }
        long value = source.ReadInt64();
        instance.uid = value;
        continue;
      }
      if (field == 4)
      {
        if ((object)instance == null)
        {
          common.task obj4 = new common.task();
          ProtoReader.NoteObject((object)obj4, source);
          instance = obj4;
        }
        num = source.ReadInt32();
        instance.pos = num;
        continue;
      }
      if ((object)instance == null)
      {
        common.task obj5 = new common.task();
        ProtoReader.NoteObject((object)obj5, source);
        instance = obj5;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.task obj6 = new common.task();
      ProtoReader.NoteObject((object)obj6, source);
      instance = obj6;
    }
    return instance;
  }

  /// <summary>
  /// Writes three nested-message lists: forge under field 1, extra_skill under field 2 and
  /// simple_hero under field 3. All elements of one list are written before the next list begins.
  /// Each element uses the Write overload for its own type.
  /// </summary>
  private static void Write(common.unlock_info instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(common.unlock_info))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(common.unlock_info), ((object)instance).GetType());
    }
    List<common.forge> unlock_forge = instance.unlock_forge;
    if (unlock_forge != null)
    {
      foreach (common.forge item in unlock_forge)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken value = ProtoWriter.StartSubItem(item, dest);
        Write(item, dest);
        ProtoWriter.EndSubItem(value, dest);
      }
    }
    List<common.extra_skill> unlock_skill = instance.unlock_skill;
    if (unlock_skill != null)
    {
      foreach (common.extra_skill item2 in unlock_skill)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken value2 = ProtoWriter.StartSubItem(item2, dest);
        Write(item2, dest);
        ProtoWriter.EndSubItem(value2, dest);
      }
    }
    List<common.simple_hero> unlock_hero = instance.unlock_hero;
    if (unlock_hero != null)
    {
      foreach (common.simple_hero item3 in unlock_hero)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken value3 = ProtoWriter.StartSubItem(item3, dest);
        Write(item3, dest);
        ProtoWriter.EndSubItem(value3, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Each list branch consumes its own consecutive run of records and then returns to the outer
  /// loop. This lets the three fields arrive interleaved, such as 1, 1, 3, 1, with every run
  /// handled in turn.
  /// </summary>
  private static common.unlock_info Read(common.unlock_info instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if ((object)instance == null)
        {
          common.unlock_info obj = new common.unlock_info();
          ProtoReader.NoteObject((object)obj, source);
          instance = obj;
        }
        List<common.forge> list = instance.unlock_forge;
        if (list == null) { list = new List<common.forge>(); }
        // The field number is captured per branch, so TryReadFieldHeader continues only with
        // records of this list's own field.
        int field2 = source.FieldNumber;
        do
        {
          List<common.forge> list2 = list;
          SubItemToken token = ProtoReader.StartSubItem(source);
          common.forge item = Read((common.forge)null, source);
          ProtoReader.EndSubItem(token, source);
          list2.Add(item);
        } while (source.TryReadFieldHeader(field2));
        continue;
      }
      if (field == 2)
      {
        if ((object)instance == null)
        {
          common.unlock_info obj2 = new common.unlock_info();
          ProtoReader.NoteObject((object)obj2, source);
          instance = obj2;
        }
        List<common.extra_skill> list3 = instance.unlock_skill;
        if (list3 == null) { list3 = new List<common.extra_skill>(); }
        int field3 = source.FieldNumber;
        do
        {
          List<common.extra_skill> list4 = list3;
          SubItemToken token2 = ProtoReader.StartSubItem(source);
          // Each extra_skill record is bounded by token2 and decoded by the extra_skill Read
          // overload, starting from null.
          common.extra_skill item2 = Read((common.extra_skill)null, source);
          ProtoReader.EndSubItem(token2, source);
          list4.Add(item2);
        } while (source.TryReadFieldHeader(field3));
        continue;
      }
      if (field == 3)
      {
        if ((object)instance == null)
        {
          common.unlock_info obj3 = new common.unlock_info();
          ProtoReader.NoteObject((object)obj3, source);
          instance = obj3;
        }
        List<common.simple_hero> list5 = instance.unlock_hero;
        if (list5 == null) { list5 = new List<common.simple_hero>(); }
        int field4 = source.FieldNumber;
        do
        {
          List<common.simple_hero> list6 = list5;
          SubItemToken token3 = ProtoReader.StartSubItem(source);
          // simple_hero elements are decoded by the Read overload for simple_hero, the same one
          // that reads hero_uid, itemid and count.
          common.simple_hero item3 = Read((common.simple_hero)null, source);
          ProtoReader.EndSubItem(token3, source);
          list6.Add(item3);
        } while (source.TryReadFieldHeader(field4));
        continue;
      }
      if ((object)instance == null)
      {
        common.unlock_info obj4 = new common.unlock_info();
        ProtoReader.NoteObject((object)obj4, source);
        instance = obj4;
      }
      source.AppendExtensionData(instance);
    }
    if ((object)instance == null)
    {
      common.unlock_info obj5 = new common.unlock_info();
      ProtoReader.NoteObject((object)obj5, source);
      instance = obj5;
    }
    return instance;
  }

  /// <summary>
  /// Writes target_id as field 1, always, as a 64-bit varint, followed by any kept extension data.
  /// For example, target_id 1 becomes 0x08 0x01.
  /// </summary>
  private static void Write(slg_message.accept_challenge_notify instance, ProtoWriter dest)
  {
    if ((object)((object)instance).GetType() != (object)typeof(slg_message.accept_challenge_notify))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.accept_challenge_notify), ((object)instance).GetType());
    }
    long target_id = instance.target_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt64(target_id, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }
}

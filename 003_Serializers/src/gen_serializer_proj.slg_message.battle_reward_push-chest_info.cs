/*
 * Serialization code for a set of protobuf-net message types, covering battle rewards, battle
 * server status, purchases, challenge cancellation, password changes and chest info. Each Write
 * overload checks that it got the exact declared type. It then emits the fields in ascending
 * field-number order, recursing into the matching overload for nested messages, and finishes by
 * re-emitting any stored extension data. Each Read overload loops over field headers and creates
 * the target object lazily on the first field, registering it with the reader. Nested messages are
 * merged into any existing value, and unknown fields are kept as extension data. Write and Read
 * for one type must agree on field numbers and wire types, or round-trips lose or misread data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class gen_serializer_proj : TypeModel {
  /// <summary>
  /// Decodes a battle_reward_push from the current reader position, merging into obj when it is
  /// non-null. It returns the same instance or a new one, and never returns null. Nine field
  /// numbers are recognised: scalars are read straight into fields, and fields 6 and 9 are nested
  /// messages read through the unlock_info and chest_reward Read overloads.
  /// </summary>
  private static slg_message.battle_reward_push Read(slg_message.battle_reward_push obj, ProtoReader reader) {
    int field;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop. Each recognised case uses continue, so only unrecognised field numbers fall through to
    // the code after the switch.
    while ((field = reader.ReadFieldHeader()) > 0)  {
      long winner;
      switch (field) {
        case 1:
          // The object is created only once a field is actually present. This lets a
          // caller-supplied instance be merged into rather than replaced.
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            // NoteObject registers the new instance with the reader before any of its fields are
            // read, so the reader can associate it with the item being decoded.
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          // Scalars overwrite the current value, so if field 1 appears twice in the stream, the
          // later value wins.
          winner = reader.ReadInt64();
          obj.winner = winner;
          continue;
        case 2:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int lastTime = reader.ReadInt32();
          obj.last_time = lastTime;
          continue;
        case 3:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int winAdd = reader.ReadInt32();
          obj.win_add = winAdd;
          continue;
        case 4:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int loseDeduct = reader.ReadInt32();
          obj.lose_deduct = loseDeduct;
          continue;
        case 5:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          bool finishFirstWin = reader.ReadBoolean();
          obj.finish_first_win = finishFirstWin;
          continue;
        case 6:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          // The existing unlock value is passed to the nested Read, so a repeated field 6 merges
          // into the same object instead of discarding earlier data.
          common.unlock_info unlock = obj.unlock;
          // StartSubItem confines the nested read to the length-prefixed bytes of this field.
          // EndSubItem must be called with the same token afterwards so the outer loop resumes at
          // the right position.
          SubItemToken unlockToken = ProtoReader.StartSubItem(reader);
          common.unlock_info readUnlock = Read(unlock, reader);
          ProtoReader.EndSubItem(unlockToken, reader);
          // Assignment happens only when the nested read produced an object, so an existing value
          // is never cleared to null here.
          if (readUnlock != null) {
            obj.unlock = readUnlock;
          };
          continue;
        case 7:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int winGold = reader.ReadInt32();
          obj.win_gold = winGold;
          continue;
        case 8:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int loseGold = reader.ReadInt32();
          obj.lose_gold = loseGold;
          continue;
        case 9:
          if (obj == null)  {
            slg_message.battle_reward_push created = new slg_message.battle_reward_push();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.chest_reward reward = obj.reward;
          SubItemToken rewardToken = ProtoReader.StartSubItem(reader);
          common.chest_reward readReward = Read(reward, reader);
          ProtoReader.EndSubItem(rewardToken, reader);
          if (readReward != null) {
            obj.reward = readReward;
          };
          continue;
      };
      // Field numbers not in the switch still force creation of the object. This gives the skipped
      // data a place to go as extension data.
      if (obj == null)  {
        slg_message.battle_reward_push created = new slg_message.battle_reward_push();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      // Unknown fields are stored on obj rather than dropped, and the matching Write overloads
      // re-emit them through ProtoWriter.AppendExtensionData.
      reader.AppendExtensionData(obj);
    };
    // An empty message, or one whose stream ends at once, still yields a default-constructed
    // instance, so callers always receive a non-null result.
    if (obj == null)  {
      slg_message.battle_reward_push created = new slg_message.battle_reward_push();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a battle_server_status_req. Its single field, battle_id, is always written, even when
  /// it is 0. obj must be non-null, because GetType is called on it first.
  /// </summary>
  private static void Write(slg_message.battle_server_status_req obj, ProtoWriter writer) {
    // Only the exact type is accepted. A subclass instance is rejected through
    // ThrowUnexpectedSubtype rather than being serialized as its base shape.
    if (obj.GetType() != typeof(slg_message.battle_server_status_req))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_server_status_req), obj.GetType());
    };
    long battleId = obj.battle_id;
    // Field 1 with Variant wire type gives tag byte 8. For example, battle_id 300 encodes as the
    // bytes 08 AC 02.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(battleId, writer);
    // Appended last, after all known fields, so extension data captured by Read survives a
    // read–write round-trip.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a battle_server_status_req with the same lazy-creation pattern. Only field 1 is
  /// recognised, and everything else becomes extension data.
  /// </summary>
  private static slg_message.battle_server_status_req Read(slg_message.battle_server_status_req obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.battle_server_status_req created = new slg_message.battle_server_status_req();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          long battleId = reader.ReadInt64();
          obj.battle_id = battleId;
          continue;
      };
      if (obj == null)  {
        slg_message.battle_server_status_req created = new slg_message.battle_server_status_req();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.battle_server_status_req created = new slg_message.battle_server_status_req();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a battle_server_status_res. Every field here is optional on the wire: null
  /// sub-messages are skipped, and log is skipped when it is null or empty.
  /// </summary>
  private static void Write(slg_message.battle_server_status_res obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.battle_server_status_res))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.battle_server_status_res), obj.GetType());
    };
    common.error_code errCode = obj.err_code;
    // When err_code is null, neither the header nor any bytes are written, so the reader leaves
    // err_code untouched.
    if (errCode != null)  {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // A String wire type is used for the nested message because it is length-delimited.
      // StartSubItem and EndSubItem surround the nested Write so the writer can record the length
      // of the bytes it produced.
      SubItemToken errCodeToken = ProtoWriter.StartSubItem(errCode, writer);
      Write(errCode, writer);
      ProtoWriter.EndSubItem(errCodeToken, writer);
    };
    common.battle battleData = obj.battle_data;
    if (battleData != null)  {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken battleDataToken = ProtoWriter.StartSubItem(battleData, writer);
      Write(battleData, writer);
      ProtoWriter.EndSubItem(battleDataToken, writer);
    };
    string log = obj.log;
    // An empty log is treated like null and not written. After a round-trip, a null log and an
    // empty log are therefore indistinguishable on the reading side.
    if (log != null && log != "")  {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(log, writer);
    };
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a battle_server_status_res. Fields 1 and 2 are merged into existing nested objects,
  /// and field 3 replaces log.
  /// </summary>
  private static slg_message.battle_server_status_res Read(slg_message.battle_server_status_res obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.battle_server_status_res created = new slg_message.battle_server_status_res();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.error_code errCode = obj.err_code;
          SubItemToken errCodeToken = ProtoReader.StartSubItem(reader);
          common.error_code readErrCode = Read(errCode, reader);
          ProtoReader.EndSubItem(errCodeToken, reader);
          if (readErrCode != null) {
            obj.err_code = readErrCode;
          };
          continue;
        case 2:
          if (obj == null)  {
            slg_message.battle_server_status_res created = new slg_message.battle_server_status_res();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.battle battleData = obj.battle_data;
          SubItemToken battleDataToken = ProtoReader.StartSubItem(reader);
          common.battle readBattleData = Read(battleData, reader);
          ProtoReader.EndSubItem(battleDataToken, reader);
          if (readBattleData != null) {
            obj.battle_data = readBattleData;
          };
          continue;
        case 3:
          if (obj == null)  {
            slg_message.battle_server_status_res created = new slg_message.battle_server_status_res();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          // The null check keeps an existing log value whenever ReadString yields null.
          string log = reader.ReadString();
          if (log != null) {
            obj.log = log;
          };
          continue;
      };
      if (obj == null)  {
        slg_message.battle_server_status_res created = new slg_message.battle_server_status_res();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.battle_server_status_res created = new slg_message.battle_server_status_res();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a buy_auth_request. The channel enum is always written, key is written whenever it is
  /// non-null (including empty), and signature is written only when it is non-empty.
  /// </summary>
  private static void Write(slg_message.buy_auth_request obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.buy_auth_request))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.buy_auth_request), obj.GetType());
    };
    common.game_channel channel = obj.channel;
    // The field header goes out before the enum value is validated. An out-of-range channel
    // therefore raises ThrowEnumException after the header has already been emitted.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // Only underlying values 0 to 3 are accepted, and each is written as its own integer. For
    // example, (common.game_channel)7 reaches the default branch instead of being encoded.
    switch ((int)channel) {
      case 0:
        ProtoWriter.WriteInt32(0, writer);
        break;
      case 1:
        ProtoWriter.WriteInt32(1, writer);
        break;
      case 2:
        ProtoWriter.WriteInt32(2, writer);
        break;
      case 3:
        ProtoWriter.WriteInt32(3, writer);
        break;
      default:
        ProtoWriter.ThrowEnumException(writer, channel);
        break;
    };
    string key = obj.key;
    // Unlike signature, an empty key is still written as a zero-length string, so the reader can
    // see that field 2 was present.
    if (key != null)  {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    };
    string signature = obj.signature;
    // A signature of "" is skipped entirely, the same as a null one.
    if (signature != null && signature != "")  {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(signature, writer);
    };
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a buy_auth_request, validating the channel value against the same 0 to 3 range that
  /// Write accepts.
  /// </summary>
  private static slg_message.buy_auth_request Read(slg_message.buy_auth_request obj, ProtoReader reader) {
    // Declared outside the loop and initialised to the enum's default. When validation passes,
    // channel always holds the value just read before it is assigned.
    common.game_channel channel = default(common.game_channel);
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.buy_auth_request created = new slg_message.buy_auth_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int channelValue = reader.ReadInt32();
          // A wire value outside 0 to 3, such as 5, is passed to ThrowEnumException along with the
          // enum type instead of being cast blindly.
          switch (channelValue) {
            case 0:
            case 1:
            case 2:
            case 3:
              channel = (common.game_channel)channelValue;
              break;
            default:
              reader.ThrowEnumException(typeof(common.game_channel), channelValue);
              break;
          };
          // A repeated field 1 overwrites the channel, so the last value in the stream wins.
          obj.channel = channel;
          continue;
        case 2:
          if (obj == null)  {
            slg_message.buy_auth_request created = new slg_message.buy_auth_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          string key = reader.ReadString();
          if (key != null) {
            obj.key = key;
          };
          continue;
        case 3:
          if (obj == null)  {
            slg_message.buy_auth_request created = new slg_message.buy_auth_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          string signature = reader.ReadString();
          if (signature != null) {
            obj.signature = signature;
          };
          continue;
      };
      if (obj == null)  {
        slg_message.buy_auth_request created = new slg_message.buy_auth_request();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.buy_auth_request created = new slg_message.buy_auth_request();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a buy_auth_response. err_code is written only when it is non-null, and current_diamond
  /// only when it is non-zero.
  /// </summary>
  private static void Write(slg_message.buy_auth_response obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.buy_auth_response))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.buy_auth_response), obj.GetType());
    };
    common.error_code errCode = obj.err_code;
    if (errCode != null)  {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken errCodeToken = ProtoWriter.StartSubItem(errCode, writer);
      Write(errCode, writer);
      ProtoWriter.EndSubItem(errCodeToken, writer);
    };
    int currentDiamond = obj.current_diamond;
    // Zero is omitted from the output, so a reader that starts from a fresh object sees 0 anyway.
    // Merging into an existing object, however, keeps that object's old current_diamond.
    if (currentDiamond != 0)  {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      // This is an Int32 varint: negative values are sign-extended, so -1 takes ten bytes on the
      // wire.
      ProtoWriter.WriteInt32(currentDiamond, writer);
    };
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a buy_auth_response. Field 1 is merged into any existing err_code, and field 2
  /// overwrites current_diamond.
  /// </summary>
  private static slg_message.buy_auth_response Read(slg_message.buy_auth_response obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.buy_auth_response created = new slg_message.buy_auth_response();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.error_code errCode = obj.err_code;
          SubItemToken errCodeToken = ProtoReader.StartSubItem(reader);
          common.error_code readErrCode = Read(errCode, reader);
          ProtoReader.EndSubItem(errCodeToken, reader);
          if (readErrCode != null) {
            obj.err_code = readErrCode;
          };
          continue;
        case 2:
          if (obj == null)  {
            slg_message.buy_auth_response created = new slg_message.buy_auth_response();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int currentDiamond = reader.ReadInt32();
          obj.current_diamond = currentDiamond;
          continue;
      };
      if (obj == null)  {
        slg_message.buy_auth_response created = new slg_message.buy_auth_response();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.buy_auth_response created = new slg_message.buy_auth_response();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a buy_item_request. shop_index is written unconditionally, so even index 0 produces
  /// the bytes 08 00.
  /// </summary>
  private static void Write(slg_message.buy_item_request obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.buy_item_request))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.buy_item_request), obj.GetType());
    };
    int shopIndex = obj.shop_index;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(shopIndex, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a buy_item_request, where only field 1, shop_index, is recognised.
  /// </summary>
  private static slg_message.buy_item_request Read(slg_message.buy_item_request obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.buy_item_request created = new slg_message.buy_item_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          int shopIndex = reader.ReadInt32();
          obj.shop_index = shopIndex;
          continue;
      };
      if (obj == null)  {
        slg_message.buy_item_request created = new slg_message.buy_item_request();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.buy_item_request created = new slg_message.buy_item_request();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a buy_item_response. It writes err_code and reward as nested messages when they are
  /// non-null, and hero_uid as a 64-bit varint when it is non-zero.
  /// </summary>
  private static void Write(slg_message.buy_item_response obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.buy_item_response))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.buy_item_response), obj.GetType());
    };
    common.error_code errCode = obj.err_code;
    if (errCode != null)  {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken errCodeToken = ProtoWriter.StartSubItem(errCode, writer);
      Write(errCode, writer);
      ProtoWriter.EndSubItem(errCodeToken, writer);
    };
    common.chest_reward reward = obj.reward;
    if (reward != null)  {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken rewardToken = ProtoWriter.StartSubItem(reward, writer);
      Write(reward, writer);
      ProtoWriter.EndSubItem(rewardToken, writer);
    };
    long heroUid = obj.hero_uid;
    // A hero_uid of 0 is omitted, so the wire format cannot distinguish "no hero" from the default
    // value.
    if (heroUid != 0)  {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt64(heroUid, writer);
    };
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a buy_item_response. The nested fields 1 and 2 merge into existing objects, and field
  /// 3 overwrites hero_uid.
  /// </summary>
  private static slg_message.buy_item_response Read(slg_message.buy_item_response obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.buy_item_response created = new slg_message.buy_item_response();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.error_code errCode = obj.err_code;
          SubItemToken errCodeToken = ProtoReader.StartSubItem(reader);
          common.error_code readErrCode = Read(errCode, reader);
          ProtoReader.EndSubItem(errCodeToken, reader);
          if (readErrCode != null) {
            obj.err_code = readErrCode;
          };
          continue;
        case 2:
          if (obj == null)  {
            slg_message.buy_item_response created = new slg_message.buy_item_response();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.chest_reward reward = obj.reward;
          SubItemToken rewardToken = ProtoReader.StartSubItem(reader);
          // Passing the current reward lets the chest_reward Read overload fill in that object
          // rather than allocate a new one.
          common.chest_reward readReward = Read(reward, reader);
          ProtoReader.EndSubItem(rewardToken, reader);
          if (readReward != null) {
            obj.reward = readReward;
          };
          continue;
        case 3:
          if (obj == null)  {
            slg_message.buy_item_response created = new slg_message.buy_item_response();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          long heroUid = reader.ReadInt64();
          obj.hero_uid = heroUid;
          continue;
      };
      if (obj == null)  {
        slg_message.buy_item_response created = new slg_message.buy_item_response();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.buy_item_response created = new slg_message.buy_item_response();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a cancel_challenge_request. player_id is always written as field 1, even when it is 0.
  /// </summary>
  private static void Write(slg_message.cancel_challenge_request obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.cancel_challenge_request))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.cancel_challenge_request), obj.GetType());
    };
    long playerId = obj.player_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a cancel_challenge_request, where field 1 becomes player_id and anything else becomes
  /// extension data.
  /// </summary>
  private static slg_message.cancel_challenge_request Read(slg_message.cancel_challenge_request obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.cancel_challenge_request created = new slg_message.cancel_challenge_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          long playerId = reader.ReadInt64();
          obj.player_id = playerId;
          continue;
      };
      if (obj == null)  {
        slg_message.cancel_challenge_request created = new slg_message.cancel_challenge_request();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.cancel_challenge_request created = new slg_message.cancel_challenge_request();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }

  /// <summary>
  /// Encodes a cancel_challenge_response, whose only known field is the optional err_code
  /// sub-message. With err_code null, only extension data, if any, is emitted.
  /// </summary>
  private static void Write(slg_message.cancel_challenge_response obj, ProtoWriter writer)  {
    if (obj.GetType() != typeof(slg_message.cancel_challenge_response))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.cancel_challenge_response), obj.GetType());
    };
    common.error_code errCode = obj.err_code;
    if (errCode != null)  {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken errCodeToken = ProtoWriter.StartSubItem(errCode, writer);
      Write(errCode, writer);
      ProtoWriter.EndSubItem(errCodeToken, writer);
    };
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a cancel_challenge_response. An input with no fields still returns a new instance with
  /// err_code left at its constructor value.
  /// </summary>
  private static slg_message.cancel_challenge_response Read(slg_message.cancel_challenge_response obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.cancel_challenge_response created = new slg_message.cancel_challenge_response();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.error_code errCode = obj.err_code;
          SubItemToken errCodeToken = ProtoReader.StartSubItem(reader);
          common.error_code readErrCode = Read(errCode, reader);
          ProtoReader.EndSubItem(errCodeToken, reader);
          if (readErrCode != null) {
            obj.err_code = readErrCode;
          };
          continue;
      };
      if (obj == null)  {
        slg_message.cancel_challenge_response created = new slg_message.cancel_challenge_response();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.cancel_challenge_response created = new slg_message.cancel_challenge_response();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a change_password_request. Each of the three strings is written whenever it is
  /// non-null, including empty strings, in field order 1, 2, 3.
  /// </summary>
  private static void Write(slg_message.change_password_request obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.change_password_request))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.change_password_request), obj.GetType());
    };
    string account = obj.account;
    // The null check is the only condition, so an empty account is still sent as a present,
    // zero-length field 1.
    if (account != null)  {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(account, writer);
    };
    string oldPwd = obj.old_pwd;
    if (oldPwd != null)  {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(oldPwd, writer);
    };
    string newPwd = obj.new_pwd;
    if (newPwd != null)  {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(newPwd, writer);
    };
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a change_password_request, mapping fields 1 to 3 onto account, old_pwd and new_pwd.
  /// </summary>
  private static slg_message.change_password_request Read(slg_message.change_password_request obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.change_password_request created = new slg_message.change_password_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          string account = reader.ReadString();
          if (account != null) {
            obj.account = account;
          };
          continue;
        case 2:
          if (obj == null)  {
            slg_message.change_password_request created = new slg_message.change_password_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          string oldPwd = reader.ReadString();
          if (oldPwd != null) {
            obj.old_pwd = oldPwd;
          };
          continue;
        case 3:
          if (obj == null)  {
            slg_message.change_password_request created = new slg_message.change_password_request();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          // As with the other strings, a null result leaves the existing new_pwd in place.
          string newPwd = reader.ReadString();
          if (newPwd != null) {
            obj.new_pwd = newPwd;
          };
          continue;
      };
      if (obj == null)  {
        slg_message.change_password_request created = new slg_message.change_password_request();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.change_password_request created = new slg_message.change_password_request();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a change_password_response, which has the same shape as the other err_code-only
  /// responses: an optional field 1 followed by extension data.
  /// </summary>
  private static void Write(slg_message.change_password_response obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.change_password_response))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.change_password_response), obj.GetType());
    };
    common.error_code errCode = obj.err_code;
    if (errCode != null)  {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken errCodeToken = ProtoWriter.StartSubItem(errCode, writer);
      Write(errCode, writer);
      ProtoWriter.EndSubItem(errCodeToken, writer);
    };
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes a change_password_response by merging field 1 into err_code.
  /// </summary>
  private static slg_message.change_password_response Read(slg_message.change_password_response obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)  {
      switch (field) {
        case 1:
          if (obj == null)  {
            slg_message.change_password_response created = new slg_message.change_password_response();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          };
          common.error_code errCode = obj.err_code;
          SubItemToken errCodeToken = ProtoReader.StartSubItem(reader);
          common.error_code readErrCode = Read(errCode, reader);
          ProtoReader.EndSubItem(errCodeToken, reader);
          if (readErrCode != null) {
            obj.err_code = readErrCode;
          };
          continue;
      };
      if (obj == null)  {
        slg_message.change_password_response created = new slg_message.change_password_response();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      };
      reader.AppendExtensionData(obj);
    };
    if (obj == null)  {
      slg_message.change_password_response created = new slg_message.change_password_response();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    };
    return obj;
  }
  /// <summary>
  /// Encodes a chest_info. Both fields are written unconditionally: chest_id as an Int32 varint and
  /// chest_uid as an Int64 varint.
  /// </summary>
  private static void Write(slg_message.chest_info obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(slg_message.chest_info))  {
      TypeModel.ThrowUnexpectedSubtype(typeof(slg_message.chest_info), obj.GetType());
    };
    int chestId = obj.chest_id;
    // The tag byte for field 1 with a varint is 8. For example, chest_id 5 writes 08 05.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(chestId, writer);
    long chestUid = obj.chest_uid;
    // The tag byte for field 2 with a varint is 16. For example, chest_uid 1 writes 10 01, even
    // when the value is 0.
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(chestUid, writer);
    // Extension data follows the two known fields, preserving anything captured when a chest_info
    // was read.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
}

/*
 * Serializes any of 206 message types to a protobuf-net ProtoWriter, choosing the type by an
 * integer key. Serialize is a protected override of TypeModel, so it is reached through the base
 * type and not from outside code. It takes the key and the object, casts the object to the type
 * the key names, and hands it with the same writer to the Write overload for that type in this
 * partial class. No fields are read or changed, so calls share no state beyond the writer they are
 * given and need no particular order. Correct output depends entirely on the fixed key-to-type
 * table in the switch.
 */
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;
using ProtoBuf.Compiler;

public sealed partial class gen_serializer_proj : TypeModel
{
    /// <summary>
    /// Writes one message body to dest and picks the routine by key, not by the runtime type of
    /// value. The key and the value must agree: key 6 needs a common.battle and key 65 needs a
    /// slg_message.auth_request. If a non-null value is not the type its key names, the cast throws
    /// InvalidCastException and nothing reaches dest.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        // There is no default branch. A key outside 0 to 205, including a negative one, matches no
        // case. The method then returns without writing anything and without raising an error, so
        // a caller that needs an unknown key to fail must check the key itself.
        switch (key)
        {
            // Keys start at 0 and run without gaps. Each key names one type, and the cast decides
            // at compile time which Write overload runs. Renumbering a case or inserting one in
            // the middle shifts which routine every later key reaches. Any key that is stored or
            // computed must then change with it.
            case 0: Write((common.account_info) value, dest); break;
            // Every case ends in break, which C# requires for a non-empty section. Control never
            // falls into the next key, so one call writes at most one object.
            case 1: Write((common.adBattleOpt) value, dest); break;
            case 2: Write((common.adeffect) value, dest); break;
            // Worked example: a value of the nested effectSourceType must be sent with 4. Sent
            // with 3, the switch casts it to common.adeffectSource instead.
            case 3: Write((common.adeffectSource) value, dest); break;
            // Nested types such as effectSourceType get their own key next to their parent. The
            // enclosing message and its nested type are therefore written by different overloads
            // and cannot share a key.
            case 4: Write((common.adeffectSource.effectSourceType) value, dest); break;
            case 5: Write((common.area_code) value, dest); break;
            // Worked example: Serialize(6, b, w) with b a common.battle runs Write((common.battle)
            // b, w) once. The break then leaves the switch and the method returns. dest is only
            // passed on and is never flushed or closed here, so its lifetime stays with the
            // caller.
            case 6: Write((common.battle) value, dest); break;
            // Keys 7 to 17 mix parents and nested types. 7 and 8, 9 and 10, 11 and 12, and 16 and
            // 17 are parent and nested pairs, while 13, 14 and 15 stand alone.
            case 7: Write((common.battle_assist_unit) value, dest); break;
            case 8: Write((common.battle_assist_unit.AssistChangeType) value, dest); break;
            case 9: Write((common.battle_aura_unit) value, dest); break;
            case 10: Write((common.battle_aura_unit.AuraChangeType) value, dest); break;
            case 11: Write((common.battle_buff) value, dest); break;
            case 12: Write((common.battle_buff.ChangeType) value, dest); break;
            // common.battle_hero at 13 and common.hero at 35 are distinct keys. A value sent with
            // 13 is always cast to battle_hero, whatever the caller meant.
            case 13: Write((common.battle_hero) value, dest); break;
            case 14: Write((common.battle_map) value, dest); break;
            case 15: Write((common.battle_team) value, dest); break;
            case 16: Write((common.battle_unit) value, dest); break;
            case 17: Write((common.battle_unit.unit_type) value, dest); break;
            // common.battle.battle_model is placed after the battle_ types, not next to
            // common.battle at key 6. Its key is 18, and callers reach it only through 18, so
            // moving the line must not change that number.
            case 18: Write((common.battle.battle_model) value, dest); break;
            // Only the number selects a branch and names are never compared. The casing of
            // common.Camp here or common.Game_Mode at 33 therefore plays no part in which key
            // reaches them.
            case 19: Write((common.Camp) value, dest); break;
            case 20: Write((common.chest) value, dest); break;
            case 21: Write((common.chest_reward) value, dest); break;
            case 22: Write((common.chest_reward_item) value, dest); break;
            case 23: Write((common.chest_reward_money) value, dest); break;
            case 24: Write((common.effectResult) value, dest); break;
            case 25: Write((common.effectTarget) value, dest); break;
            case 26: Write((common.equipment) value, dest); break;
            case 27: Write((common.error_code) value, dest); break;
            // error_code is 27 and its nested code is 28. A nested code value passed with 27
            // reaches the cast for error_code, not its own Write.
            case 28: Write((common.error_code.code) value, dest); break;
            case 29: Write((common.extra_skill) value, dest); break;
            case 30: Write((common.forge) value, dest); break;
            case 31: Write((common.furnace) value, dest); break;
            case 32: Write((common.game_channel) value, dest); break;
            case 33: Write((common.Game_Mode) value, dest); break;
            case 34: Write((common.guide) value, dest); break;
            case 35: Write((common.hero) value, dest); break;
            case 36: Write((common.hero_property) value, dest); break;
            case 37: Write((common.mail) value, dest); break;
            case 38: Write((common.mail_type) value, dest); break;
            case 39: Write((common.material) value, dest); break;
            case 40: Write((common.mvp_data) value, dest); break;
            case 41: Write((common.net_proto) value, dest); break;
            // net_proto.proto_type at 42 follows its parent at 41, the same parent-then-nested
            // pattern as 27 and 28.
            case 42: Write((common.net_proto.proto_type) value, dest); break;
            case 43: Write((common.notice) value, dest); break;
            case 44: Write((common.opt_effected) value, dest); break;
            case 45: Write((common.other_see_me) value, dest); break;
            case 46: Write((common.others_select_team) value, dest); break;
            case 47: Write((common.player_info) value, dest); break;
            case 48: Write((common.player_ladder) value, dest); break;
            case 49: Write((common.release_material) value, dest); break;
            case 50: Write((common.select_team) value, dest); break;
            // common.session at 51, like the rest of the common block, is reached only by its
            // exact key. An off-by-one key such as 50 sends the value to the cast for
            // common.select_team.
            case 51: Write((common.session) value, dest); break;
            case 52: Write((common.shop_infos) value, dest); break;
            case 53: Write((common.shop_item) value, dest); break;
            case 54: Write((common.shop_statics_info) value, dest); break;
            case 55: Write((common.simple_hero) value, dest); break;
            case 56: Write((common.task) value, dest); break;
            // With 0 to 57 inclusive, the common block holds 58 types. 148 slg_message types
            // follow at 58 to 205, for 206 keys in all.
            case 57: Write((common.unlock_info) value, dest); break;
            // From here to the end the types come from slg_message, while common keeps 0 to 57.
            // With gapless numbering, a new common type placed above this line would push every
            // slg_message key up by one.
            case 58: Write((slg_message.accept_challenge_notify) value, dest); break;
            case 59: Write((slg_message.active_team_request) value, dest); break;
            case 60: Write((slg_message.active_team_response) value, dest); break;
            case 61: Write((slg_message.add_friend_push) value, dest); break;
            case 62: Write((slg_message.add_friend_request) value, dest); break;
            case 63: Write((slg_message.add_friend_response) value, dest); break;
            case 64: Write((slg_message.add_mail_push) value, dest); break;
            // auth_request is 65 and auth_response is 66. Request and response pairs often sit on
            // neighbouring keys, such as 70 and 71 or 78 and 79, but each is its own case. A
            // response passed with its request's key is cast to the request type.
            case 65: Write((slg_message.auth_request) value, dest); break;
            case 66: Write((slg_message.auth_response) value, dest); break;
            // Nested code types under a response, like DetailCode here and confirm_name_code at
            // 90, also have their own key. Writing one needs that key, not the key of the response
            // that holds it.
            case 67: Write((slg_message.auth_response.DetailCode) value, dest); break;
            // battle_eff_data at 68 is neither a request nor a response. slg_message keys are not
            // grouped by message role, so a type's role gives no clue to its key.
            case 68: Write((slg_message.battle_eff_data) value, dest); break;
            case 69: Write((slg_message.battle_opt_push) value, dest); break;
            case 70: Write((slg_message.battle_opt_request) value, dest); break;
            case 71: Write((slg_message.battle_opt_response) value, dest); break;
            case 72: Write((slg_message.battle_ready_notify) value, dest); break;
            // The reconnection pair takes 73 and 74. The status pair after it uses the _req and
            // _res suffixes at 76 and 77, and each spelling is matched only by its exact type.
            case 73: Write((slg_message.battle_reconnection_request) value, dest); break;
            case 74: Write((slg_message.battle_reconnection_response) value, dest); break;
            case 75: Write((slg_message.battle_reward_push) value, dest); break;
            case 76: Write((slg_message.battle_server_status_req) value, dest); break;
            case 77: Write((slg_message.battle_server_status_res) value, dest); break;
            case 78: Write((slg_message.buy_auth_request) value, dest); break;
            case 79: Write((slg_message.buy_auth_response) value, dest); break;
            case 80: Write((slg_message.buy_item_request) value, dest); break;
            case 81: Write((slg_message.buy_item_response) value, dest); break;
            case 82: Write((slg_message.cancel_challenge_request) value, dest); break;
            case 83: Write((slg_message.cancel_challenge_response) value, dest); break;
            case 84: Write((slg_message.change_password_request) value, dest); break;
            case 85: Write((slg_message.change_password_response) value, dest); break;
            // slg_message.chest_info at 86 and common.chest at 20 are different types in different
            // namespaces. The namespace in the cast decides which one a key reaches.
            case 86: Write((slg_message.chest_info) value, dest); break;
            case 87: Write((slg_message.confirm_add_friend_notify) value, dest); break;
            case 88: Write((slg_message.confirm_name_request) value, dest); break;
            case 89: Write((slg_message.confirm_name_response) value, dest); break;
            case 90: Write((slg_message.confirm_name_response.confirm_name_code) value, dest); break;
            case 91: Write((slg_message.copy_team_req) value, dest); break;
            case 92: Write((slg_message.copy_team_res) value, dest); break;
            case 93: Write((slg_message.delete_friend_notify) value, dest); break;
            case 94: Write((slg_message.delete_request_notify) value, dest); break;
            case 95: Write((slg_message.deploy_request) value, dest); break;
            case 96: Write((slg_message.deploy_response) value, dest); break;
            case 97: Write((slg_message.desc_code) value, dest); break;
            // enter_battle_push, enter_battle_request and enter_battle_response take 98 to 100,
            // with the push first. Neighbouring keys in one group do not follow a fixed request,
            // response, push order.
            case 98: Write((slg_message.enter_battle_push) value, dest); break;
            case 99: Write((slg_message.enter_battle_request) value, dest); break;
            case 100: Write((slg_message.enter_battle_response) value, dest); break;
            case 101: Write((slg_message.equip_request) value, dest); break;
            case 102: Write((slg_message.equip_response) value, dest); break;
            case 103: Write((slg_message.forge_opt_request) value, dest); break;
            case 104: Write((slg_message.forge_opt_response) value, dest); break;
            case 105: Write((slg_message.friend_challenge_request) value, dest); break;
            case 106: Write((slg_message.friend_challenge_response) value, dest); break;
            case 107: Write((slg_message.friend_chat_push) value, dest); break;
            case 108: Write((slg_message.friend_chat_request) value, dest); break;
            case 109: Write((slg_message.friend_chat_response) value, dest); break;
            // friend_info at 110 and friend_online_status at 111 are plain data types placed
            // between request, response and push types. Their keys come only from their place in
            // the run.
            case 110: Write((slg_message.friend_info) value, dest); break;
            case 111: Write((slg_message.friend_online_status) value, dest); break;
            case 112: Write((slg_message.friend_status_push) value, dest); break;
            case 113: Write((slg_message.get_ladder_request) value, dest); break;
            case 114: Write((slg_message.get_ladder_response) value, dest); break;
            case 115: Write((slg_message.global_chat_push) value, dest); break;
            case 116: Write((slg_message.global_chat_request) value, dest); break;
            case 117: Write((slg_message.global_chat_response) value, dest); break;
            // Keys 118 to 130 hold the gm_ types. The _type entries among them, at 120, 123, 127
            // and 130, have keys separate from the _req types beside them, so the two cannot be
            // swapped.
            case 118: Write((slg_message.gm_add_mail_req) value, dest); break;
            case 119: Write((slg_message.gm_adjust_rank_req) value, dest); break;
            case 120: Write((slg_message.gm_adjust_type) value, dest); break;
            case 121: Write((slg_message.gm_ban_req) value, dest); break;
            case 122: Write((slg_message.gm_export_req) value, dest); break;
            case 123: Write((slg_message.gm_export_type) value, dest); break;
            case 124: Write((slg_message.gm_push) value, dest); break;
            case 125: Write((slg_message.gm_query_req) value, dest); break;
            case 126: Write((slg_message.gm_refresh_req) value, dest); break;
            case 127: Write((slg_message.gm_refresh_type) value, dest); break;
            case 128: Write((slg_message.gm_rename_player_req) value, dest); break;
            case 129: Write((slg_message.gm_unlock_item_req) value, dest); break;
            case 130: Write((slg_message.gm_unlock_type) value, dest); break;
            case 131: Write((slg_message.guest_account_request) value, dest); break;
            case 132: Write((slg_message.guest_account_response) value, dest); break;
            case 133: Write((slg_message.guest_bind_request) value, dest); break;
            case 134: Write((slg_message.guest_bind_response) value, dest); break;
            case 135: Write((slg_message.guide_finish_request) value, dest); break;
            case 136: Write((slg_message.guide_finish_response) value, dest); break;
            // Key 137 casts to slg_message.index. Like every case, it passes value and dest on
            // unchanged and does not check value before the cast.
            case 137: Write((slg_message.index) value, dest); break;
            case 138: Write((slg_message.invite_accept_notify) value, dest); break;
            case 139: Write((slg_message.invite_push) value, dest); break;
            case 140: Write((slg_message.invite_request) value, dest); break;
            case 141: Write((slg_message.invite_response) value, dest); break;
            // invite_response.detail at 142 is nested under the response at 141. The invite
            // request at 140 has no nested key.
            case 142: Write((slg_message.invite_response.detail) value, dest); break;
            case 143: Write((slg_message.item_opt_code) value, dest); break;
            case 144: Write((slg_message.item_opt_request) value, dest); break;
            case 145: Write((slg_message.item_opt_response) value, dest); break;
            case 146: Write((slg_message.ladder_type) value, dest); break;
            case 147: Write((slg_message.login_request) value, dest); break;
            case 148: Write((slg_message.login_response) value, dest); break;
            case 149: Write((slg_message.mail_opt_request) value, dest); break;
            case 150: Write((slg_message.mail_opt_response) value, dest); break;
            case 151: Write((slg_message.mail_opt_type) value, dest); break;
            // match_cancel_push is 152. Keys 152 to 156 hold two cancel push types with
            // near-identical names, plus match_request, match_response and matchcancel_request, so
            // the exact type name picks the key, not its meaning.
            case 152: Write((slg_message.match_cancel_push) value, dest); break;
            case 153: Write((slg_message.match_request) value, dest); break;
            case 154: Write((slg_message.match_response) value, dest); break;
            // matchcancel_push here and match_cancel_push at 168 are two separate types with
            // separate keys. Passing one under the other's key is rejected by the cast rather than
            // written as the other type.
            case 155: Write((slg_message.matchcancel_push) value, dest); break;
            // matchcancel_request at 156 sits next to matchcancel_push at 155, while
            // cancel_challenge_request is at 82. A cancel request for a different feature has its
            // own key.
            case 156: Write((slg_message.matchcancel_request) value, dest); break;
            case 157: Write((slg_message.message_push_type) value, dest); break;
            case 158: Write((slg_message.next_turn_notify) value, dest); break;
            case 159: Write((slg_message.next_turn_notify_ai) value, dest); break;
            case 160: Write((slg_message.next_turn_push) value, dest); break;
            case 161: Write((slg_message.notice_push) value, dest); break;
            case 162: Write((slg_message.online_list_request) value, dest); break;
            case 163: Write((slg_message.online_list_response) value, dest); break;
            case 164: Write((slg_message.open_chest_req) value, dest); break;
            case 165: Write((slg_message.open_chest_res) value, dest); break;
            case 166: Write((slg_message.opt_data) value, dest); break;
            // opt_data is 166 and its nested opt_type is 167, the last parent and nested pair in
            // the table.
            case 167: Write((slg_message.opt_data.opt_type) value, dest); break;
            case 168: Write((slg_message.player_friend_login_request) value, dest); break;
            case 169: Write((slg_message.player_friend_login_response) value, dest); break;
            case 170: Write((slg_message.player_leave) value, dest); break;
            case 171: Write((slg_message.quick_content_notify) value, dest); break;
            case 172: Write((slg_message.quick_content_push) value, dest); break;
            case 173: Write((slg_message.random_name_request) value, dest); break;
            case 174: Write((slg_message.random_name_response) value, dest); break;
            case 175: Write((slg_message.read_offline_msg_notify) value, dest); break;
            case 176: Write((slg_message.ready_to_fight_push) value, dest); break;
            // The refresh_shop and refresh_task pairs take 177 to 180. replace_task follows at 183
            // and 184, after register at 181 and 182, so related task types do not share one
            // continuous range.
            case 177: Write((slg_message.refresh_shop_request) value, dest); break;
            case 178: Write((slg_message.refresh_shop_response) value, dest); break;
            case 179: Write((slg_message.refresh_task_request) value, dest); break;
            case 180: Write((slg_message.refresh_task_response) value, dest); break;
            case 181: Write((slg_message.register_request) value, dest); break;
            case 182: Write((slg_message.register_response) value, dest); break;
            case 183: Write((slg_message.replace_task_request) value, dest); break;
            case 184: Write((slg_message.replace_task_response) value, dest); break;
            // replay_data, replay_request and replay_response take 185 to 187. A data type and its
            // request and response can sit on three consecutive keys.
            case 185: Write((slg_message.replay_data) value, dest); break;
            case 186: Write((slg_message.replay_request) value, dest); break;
            case 187: Write((slg_message.replay_response) value, dest); break;
            case 188: Write((slg_message.search_player_request) value, dest); break;
            case 189: Write((slg_message.search_player_response) value, dest); break;
            case 190: Write((slg_message.season_start_push) value, dest); break;
            case 191: Write((slg_message.see_other_request) value, dest); break;
            case 192: Write((slg_message.see_other_response) value, dest); break;
            case 193: Write((slg_message.select_skill_request) value, dest); break;
            case 194: Write((slg_message.select_skill_response) value, dest); break;
            case 195: Write((slg_message.selected_hero_request) value, dest); break;
            case 196: Write((slg_message.selected_hero_response) value, dest); break;
            case 197: Write((slg_message.task_completed_push) value, dest); break;
            case 198: Write((slg_message.task_update_push) value, dest); break;
            case 199: Write((slg_message.unequip_request) value, dest); break;
            case 200: Write((slg_message.unequip_response) value, dest); break;
            case 201: Write((slg_message.update_avatar_request) value, dest); break;
            case 202: Write((slg_message.update_avatar_response) value, dest); break;
            // update_discount_push at 203 and the upgrade_hero pair at 204 and 205 close the
            // table. A value cast here reaches its Write like every earlier case, and 206 matches
            // no case yet.
            case 203: Write((slg_message.update_discount_push) value, dest); break;
            case 204: Write((slg_message.upgrade_hero_request) value, dest); break;
            // 205 is the highest key. A type appended after this line can take 206 without
            // changing any existing key.
            case 205: Write((slg_message.upgrade_hero_response) value, dest); break;
        }
    }
}

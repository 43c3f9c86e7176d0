#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class gen_serializer_proj : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The runtime runs this constructor once, before the class is first touched. If any Add below
    /// throws, the type fails to initialize, and every later use of gen_serializer_proj raises
    /// TypeInitializationException.
    /// </summary>
    static gen_serializer_proj() {
        // Capacity 206 equals the number of Add calls below (indices 0 to 205), so the dictionary
        // never has to grow while it is filled. When entries are added or removed, changing this
        // literal keeps that match. A mismatch does not change results; it only costs a resize or
        // wastes slots.
        knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(206);
        // Numbers start at 0 and rise by one per line with no gaps. For example,
        // typeof(global::common.hero) maps to 35, and the largest value is 205. Dictionary.Add
        // throws ArgumentException for a type that is already present, so listing a type twice
        // breaks initialization. Two types given the same number, however, is not detected here.
        knownTypes.Add(typeof(global::common.account_info), 0);
        knownTypes.Add(typeof(global::common.adBattleOpt), 1);
        knownTypes.Add(typeof(global::common.adeffect), 2);
        knownTypes.Add(typeof(global::common.adeffectSource), 3);
        // Nested types get their own entries. adeffectSource.effectSourceType takes 4, directly
        // after its enclosing type adeffectSource at 3. A type is found only if it is listed
        // itself; being nested inside a listed type does not add it.
        knownTypes.Add(typeof(global::common.adeffectSource.effectSourceType), 4);
        knownTypes.Add(typeof(global::common.area_code), 5);
        knownTypes.Add(typeof(global::common.battle), 6);
        knownTypes.Add(typeof(global::common.battle_assist_unit), 7);
        knownTypes.Add(typeof(global::common.battle_assist_unit.AssistChangeType), 8);
        knownTypes.Add(typeof(global::common.battle_aura_unit), 9);
        knownTypes.Add(typeof(global::common.battle_aura_unit.AuraChangeType), 10);
        knownTypes.Add(typeof(global::common.battle_buff), 11);
        knownTypes.Add(typeof(global::common.battle_buff.ChangeType), 12);
        knownTypes.Add(typeof(global::common.battle_hero), 13);
        knownTypes.Add(typeof(global::common.battle_map), 14);
        knownTypes.Add(typeof(global::common.battle_team), 15);
        knownTypes.Add(typeof(global::common.battle_unit), 16);
        knownTypes.Add(typeof(global::common.battle_unit.unit_type), 17);
        // battle.battle_model gets 18, after battle_unit and its nested type, rather than sitting
        // next to battle at 6. The numbers therefore do not follow nesting, so read the literal
        // value instead of inferring it from the parent's position.
        knownTypes.Add(typeof(global::common.battle.battle_model), 18);
        // Keys compare by exact System.Type. A lookup using a base or derived type of a listed one
        // finds no entry unless that type is listed too.
        knownTypes.Add(typeof(global::common.Camp), 19);
        knownTypes.Add(typeof(global::common.chest), 20);
        knownTypes.Add(typeof(global::common.chest_reward), 21);
        knownTypes.Add(typeof(global::common.chest_reward_item), 22);
        knownTypes.Add(typeof(global::common.chest_reward_money), 23);
        knownTypes.Add(typeof(global::common.effectResult), 24);
        knownTypes.Add(typeof(global::common.effectTarget), 25);
        knownTypes.Add(typeof(global::common.equipment), 26);
        knownTypes.Add(typeof(global::common.error_code), 27);
        knownTypes.Add(typeof(global::common.error_code.code), 28);
        knownTypes.Add(typeof(global::common.extra_skill), 29);
        knownTypes.Add(typeof(global::common.forge), 30);
        knownTypes.Add(typeof(global::common.furnace), 31);
        knownTypes.Add(typeof(global::common.game_channel), 32);
        knownTypes.Add(typeof(global::common.Game_Mode), 33);
        knownTypes.Add(typeof(global::common.guide), 34);
        knownTypes.Add(typeof(global::common.hero), 35);
        knownTypes.Add(typeof(global::common.hero_property), 36);
        knownTypes.Add(typeof(global::common.mail), 37);
        knownTypes.Add(typeof(global::common.mail_type), 38);
        knownTypes.Add(typeof(global::common.material), 39);
        knownTypes.Add(typeof(global::common.mvp_data), 40);
        knownTypes.Add(typeof(global::common.net_proto), 41);
        knownTypes.Add(typeof(global::common.net_proto.proto_type), 42);
        knownTypes.Add(typeof(global::common.notice), 43);
        knownTypes.Add(typeof(global::common.opt_effected), 44);
        knownTypes.Add(typeof(global::common.other_see_me), 45);
        knownTypes.Add(typeof(global::common.others_select_team), 46);
        knownTypes.Add(typeof(global::common.player_info), 47);
        knownTypes.Add(typeof(global::common.player_ladder), 48);
        knownTypes.Add(typeof(global::common.release_material), 49);
        knownTypes.Add(typeof(global::common.select_team), 50);
        knownTypes.Add(typeof(global::common.session), 51);
        knownTypes.Add(typeof(global::common.shop_infos), 52);
        knownTypes.Add(typeof(global::common.shop_item), 53);
        knownTypes.Add(typeof(global::common.shop_statics_info), 54);
        knownTypes.Add(typeof(global::common.simple_hero), 55);
        knownTypes.Add(typeof(global::common.task), 56);
        // common.unlock_info closes the common block at 57. The common namespace therefore covers
        // numbers 0 to 57, which is 58 types in all.
        knownTypes.Add(typeof(global::common.unlock_info), 57);
        // The slg_message block begins at 58, one past the last common value, and runs to 205,
        // which is 148 types. Together with the 58 common types this makes 206 entries. Inserting
        // a type in the middle changes no later number by itself, because each value is a literal.
        // Renumbering to close or open a gap would change what any stored number maps to.
        knownTypes.Add(typeof(global::slg_message.accept_challenge_notify), 58);
        knownTypes.Add(typeof(global::slg_message.active_team_request), 59);
        knownTypes.Add(typeof(global::slg_message.active_team_response), 60);
        knownTypes.Add(typeof(global::slg_message.add_friend_push), 61);
        knownTypes.Add(typeof(global::slg_message.add_friend_request), 62);
        knownTypes.Add(typeof(global::slg_message.add_friend_response), 63);
        knownTypes.Add(typeof(global::slg_message.add_mail_push), 64);
        knownTypes.Add(typeof(global::slg_message.auth_request), 65);
        knownTypes.Add(typeof(global::slg_message.auth_response), 66);
        // auth_response.DetailCode takes 67, right after auth_response at 66. This is the same
        // pattern as the other nested types, which get the next number after their parent in most
        // places here.
        knownTypes.Add(typeof(global::slg_message.auth_response.DetailCode), 67);
        knownTypes.Add(typeof(global::slg_message.battle_eff_data), 68);
        knownTypes.Add(typeof(global::slg_message.battle_opt_push), 69);
        knownTypes.Add(typeof(global::slg_message.battle_opt_request), 70);
        knownTypes.Add(typeof(global::slg_message.battle_opt_response), 71);
        knownTypes.Add(typeof(global::slg_message.battle_ready_notify), 72);
        knownTypes.Add(typeof(global::slg_message.battle_reconnection_request), 73);
        knownTypes.Add(typeof(global::slg_message.battle_reconnection_response), 74);
        knownTypes.Add(typeof(global::slg_message.battle_reward_push), 75);
        knownTypes.Add(typeof(global::slg_message.battle_server_status_req), 76);
        knownTypes.Add(typeof(global::slg_message.battle_server_status_res), 77);
        knownTypes.Add(typeof(global::slg_message.buy_auth_request), 78);
        knownTypes.Add(typeof(global::slg_message.buy_auth_response), 79);
        knownTypes.Add(typeof(global::slg_message.buy_item_request), 80);
        knownTypes.Add(typeof(global::slg_message.buy_item_response), 81);
        knownTypes.Add(typeof(global::slg_message.cancel_challenge_request), 82);
        knownTypes.Add(typeof(global::slg_message.cancel_challenge_response), 83);
        knownTypes.Add(typeof(global::slg_message.change_password_request), 84);
        knownTypes.Add(typeof(global::slg_message.change_password_response), 85);
        knownTypes.Add(typeof(global::slg_message.chest_info), 86);
        knownTypes.Add(typeof(global::slg_message.confirm_add_friend_notify), 87);
        knownTypes.Add(typeof(global::slg_message.confirm_name_request), 88);
        knownTypes.Add(typeof(global::slg_message.confirm_name_response), 89);
        // confirm_name_response.confirm_name_code is numbered 90, following confirm_name_response
        // at 89.
        knownTypes.Add(typeof(global::slg_message.confirm_name_response.confirm_name_code), 90);
        knownTypes.Add(typeof(global::slg_message.copy_team_req), 91);
        knownTypes.Add(typeof(global::slg_message.copy_team_res), 92);
        knownTypes.Add(typeof(global::slg_message.delete_friend_notify), 93);
        knownTypes.Add(typeof(global::slg_message.delete_request_notify), 94);
        knownTypes.Add(typeof(global::slg_message.deploy_request), 95);
        knownTypes.Add(typeof(global::slg_message.deploy_response), 96);
        knownTypes.Add(typeof(global::slg_message.desc_code), 97);
        knownTypes.Add(typeof(global::slg_message.enter_battle_push), 98);
        knownTypes.Add(typeof(global::slg_message.enter_battle_request), 99);
        knownTypes.Add(typeof(global::slg_message.enter_battle_response), 100);
        knownTypes.Add(typeof(global::slg_message.equip_request), 101);
        knownTypes.Add(typeof(global::slg_message.equip_response), 102);
        knownTypes.Add(typeof(global::slg_message.forge_opt_request), 103);
        knownTypes.Add(typeof(global::slg_message.forge_opt_response), 104);
        knownTypes.Add(typeof(global::slg_message.friend_challenge_request), 105);
        knownTypes.Add(typeof(global::slg_message.friend_challenge_response), 106);
        knownTypes.Add(typeof(global::slg_message.friend_chat_push), 107);
        knownTypes.Add(typeof(global::slg_message.friend_chat_request), 108);
        knownTypes.Add(typeof(global::slg_message.friend_chat_response), 109);
        knownTypes.Add(typeof(global::slg_message.friend_info), 110);
        knownTypes.Add(typeof(global::slg_message.friend_online_status), 111);
        knownTypes.Add(typeof(global::slg_message.friend_status_push), 112);
        knownTypes.Add(typeof(global::slg_message.get_ladder_request), 113);
        knownTypes.Add(typeof(global::slg_message.get_ladder_response), 114);
        knownTypes.Add(typeof(global::slg_message.global_chat_push), 115);
        knownTypes.Add(typeof(global::slg_message.global_chat_request), 116);
        knownTypes.Add(typeof(global::slg_message.global_chat_response), 117);
        knownTypes.Add(typeof(global::slg_message.gm_add_mail_req), 118);
        knownTypes.Add(typeof(global::slg_message.gm_adjust_rank_req), 119);
        knownTypes.Add(typeof(global::slg_message.gm_adjust_type), 120);
        knownTypes.Add(typeof(global::slg_message.gm_ban_req), 121);
        knownTypes.Add(typeof(global::slg_message.gm_export_req), 122);
        knownTypes.Add(typeof(global::slg_message.gm_export_type), 123);
        knownTypes.Add(typeof(global::slg_message.gm_push), 124);
        knownTypes.Add(typeof(global::slg_message.gm_query_req), 125);
        knownTypes.Add(typeof(global::slg_message.gm_refresh_req), 126);
        knownTypes.Add(typeof(global::slg_message.gm_refresh_type), 127);
        knownTypes.Add(typeof(global::slg_message.gm_rename_player_req), 128);
        knownTypes.Add(typeof(global::slg_message.gm_unlock_item_req), 129);
        knownTypes.Add(typeof(global::slg_message.gm_unlock_type), 130);
        knownTypes.Add(typeof(global::slg_message.guest_account_request), 131);
        knownTypes.Add(typeof(global::slg_message.guest_account_response), 132);
        knownTypes.Add(typeof(global::slg_message.guest_bind_request), 133);
        knownTypes.Add(typeof(global::slg_message.guest_bind_response), 134);
        knownTypes.Add(typeof(global::slg_message.guide_finish_request), 135);
        knownTypes.Add(typeof(global::slg_message.guide_finish_response), 136);
        // slg_message.index is an ordinary key like the rest. The dictionary attaches no meaning
        // to any type's name, only to its Type identity.
        knownTypes.Add(typeof(global::slg_message.index), 137);
        knownTypes.Add(typeof(global::slg_message.invite_accept_notify), 138);
        knownTypes.Add(typeof(global::slg_message.invite_push), 139);
        knownTypes.Add(typeof(global::slg_message.invite_request), 140);
        knownTypes.Add(typeof(global::slg_message.invite_response), 141);
        // invite_response.detail takes 142, one past invite_response at 141.
        knownTypes.Add(typeof(global::slg_message.invite_response.detail), 142);
        knownTypes.Add(typeof(global::slg_message.item_opt_code), 143);
        knownTypes.Add(typeof(global::slg_message.item_opt_request), 144);
        knownTypes.Add(typeof(global::slg_message.item_opt_response), 145);
        knownTypes.Add(typeof(global::slg_message.ladder_type), 146);
        knownTypes.Add(typeof(global::slg_message.login_request), 147);
        knownTypes.Add(typeof(global::slg_message.login_response), 148);
        knownTypes.Add(typeof(global::slg_message.mail_opt_request), 149);
        knownTypes.Add(typeof(global::slg_message.mail_opt_response), 150);
        knownTypes.Add(typeof(global::slg_message.mail_opt_type), 151);
        knownTypes.Add(typeof(global::slg_message.match_cancel_push), 152);
        knownTypes.Add(typeof(global::slg_message.match_request), 153);
        knownTypes.Add(typeof(global::slg_message.match_response), 154);
        // matchcancel_push (155) and match_cancel_push (152) are different types that differ only
        // by an underscore. Each has its own key and number, so a lookup must use the exact type
        // that is intended.
        knownTypes.Add(typeof(global::slg_message.matchcancel_push), 155);
        knownTypes.Add(typeof(global::slg_message.matchcancel_request), 156);
        knownTypes.Add(typeof(global::slg_message.message_push_type), 157);
        knownTypes.Add(typeof(global::slg_message.next_turn_notify), 158);
        knownTypes.Add(typeof(global::slg_message.next_turn_notify_ai), 159);
        knownTypes.Add(typeof(global::slg_message.next_turn_push), 160);
        knownTypes.Add(typeof(global::slg_message.notice_push), 161);
        knownTypes.Add(typeof(global::slg_message.online_list_request), 162);
        knownTypes.Add(typeof(global::slg_message.online_list_response), 163);
        knownTypes.Add(typeof(global::slg_message.open_chest_req), 164);
        knownTypes.Add(typeof(global::slg_message.open_chest_res), 165);
        knownTypes.Add(typeof(global::slg_message.opt_data), 166);
        // opt_data.opt_type takes 167, one after opt_data at 166.
        knownTypes.Add(typeof(global::slg_message.opt_data.opt_type), 167);
        knownTypes.Add(typeof(global::slg_message.player_friend_login_request), 168);
        knownTypes.Add(typeof(global::slg_message.player_friend_login_response), 169);
        knownTypes.Add(typeof(global::slg_message.player_leave), 170);
        knownTypes.Add(typeof(global::slg_message.quick_content_notify), 171);
        knownTypes.Add(typeof(global::slg_message.quick_content_push), 172);
        knownTypes.Add(typeof(global::slg_message.random_name_request), 173);
        knownTypes.Add(typeof(global::slg_message.random_name_response), 174);
        knownTypes.Add(typeof(global::slg_message.read_offline_msg_notify), 175);
        knownTypes.Add(typeof(global::slg_message.ready_to_fight_push), 176);
        knownTypes.Add(typeof(global::slg_message.refresh_shop_request), 177);
        knownTypes.Add(typeof(global::slg_message.refresh_shop_response), 178);
        knownTypes.Add(typeof(global::slg_message.refresh_task_request), 179);
        knownTypes.Add(typeof(global::slg_message.refresh_task_response), 180);
        knownTypes.Add(typeof(global::slg_message.register_request), 181);
        knownTypes.Add(typeof(global::slg_message.register_response), 182);
        knownTypes.Add(typeof(global::slg_message.replace_task_request), 183);
        knownTypes.Add(typeof(global::slg_message.replace_task_response), 184);
        knownTypes.Add(typeof(global::slg_message.replay_data), 185);
        knownTypes.Add(typeof(global::slg_message.replay_request), 186);
        knownTypes.Add(typeof(global::slg_message.replay_response), 187);
        knownTypes.Add(typeof(global::slg_message.search_player_request), 188);
        knownTypes.Add(typeof(global::slg_message.search_player_response), 189);
        knownTypes.Add(typeof(global::slg_message.season_start_push), 190);
        knownTypes.Add(typeof(global::slg_message.see_other_request), 191);
        knownTypes.Add(typeof(global::slg_message.see_other_response), 192);
        knownTypes.Add(typeof(global::slg_message.select_skill_request), 193);
        knownTypes.Add(typeof(global::slg_message.select_skill_response), 194);
        knownTypes.Add(typeof(global::slg_message.selected_hero_request), 195);
        knownTypes.Add(typeof(global::slg_message.selected_hero_response), 196);
        knownTypes.Add(typeof(global::slg_message.task_completed_push), 197);
        knownTypes.Add(typeof(global::slg_message.task_update_push), 198);
        knownTypes.Add(typeof(global::slg_message.unequip_request), 199);
        knownTypes.Add(typeof(global::slg_message.unequip_response), 200);
        knownTypes.Add(typeof(global::slg_message.update_avatar_request), 201);
        knownTypes.Add(typeof(global::slg_message.update_avatar_response), 202);
        knownTypes.Add(typeof(global::slg_message.update_discount_push), 203);
        knownTypes.Add(typeof(global::slg_message.upgrade_hero_request), 204);
        // This is the last entry, 205, and with it the count reaches the 206 given as the
        // capacity. A type appended after it would naturally take 206, and the capacity literal
        // would then need raising to stay exact.
        knownTypes.Add(typeof(global::slg_message.upgrade_hero_response), 205);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

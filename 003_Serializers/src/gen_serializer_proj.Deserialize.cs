public sealed partial class gen_serializer_proj : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Picks the Read overload by the integer key the model assigns to each type. Before the call,
    /// value is cast to that key's type, so a value whose runtime type does not match the key
    /// throws InvalidCastException instead of being read. Keys 0 to 205 are handled. Any other key,
    /// for example 206 or -1, falls to the discard arm and returns null without touching source.
    /// Keys for value types, such as 4, 5 or 8, go through the underscore helpers below instead of
    /// a direct cast, because unboxing a null value would throw.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
        => key switch
        {
            0 => Read((common.account_info)value, source),
            1 => Read((common.adBattleOpt)value, source),
            2 => Read((common.adeffect)value, source),
            3 => Read((common.adeffectSource)value, source),
            4 => _4(value, source),
            5 => _5(value, source),
            6 => Read((common.battle)value, source),
            7 => Read((common.battle_assist_unit)value, source),
            8 => _8(value, source),
            9 => Read((common.battle_aura_unit)value, source),
            10 => _10(value, source),
            11 => Read((common.battle_buff)value, source),
            12 => _12(value, source),
            13 => Read((common.battle_hero)value, source),
            14 => Read((common.battle_map)value, source),
            15 => Read((common.battle_team)value, source),
            16 => Read((common.battle_unit)value, source),
            17 => _17(value, source),
            18 => _18(value, source),
            19 => _19(value, source),
            20 => Read((common.chest)value, source),
            21 => Read((common.chest_reward)value, source),
            22 => Read((common.chest_reward_item)value, source),
            23 => Read((common.chest_reward_money)value, source),
            24 => Read((common.effectResult)value, source),
            25 => Read((common.effectTarget)value, source),
            26 => Read((common.equipment)value, source),
            27 => Read((common.error_code)value, source),
            28 => _28(value, source),
            29 => Read((common.extra_skill)value, source),
            30 => Read((common.forge)value, source),
            31 => Read((common.furnace)value, source),
            32 => _32(value, source),
            33 => _33(value, source),
            34 => Read((common.guide)value, source),
            35 => Read((common.hero)value, source),
            36 => Read((common.hero_property)value, source),
            37 => Read((common.mail)value, source),
            38 => _38(value, source),
            39 => Read((common.material)value, source),
            40 => Read((common.mvp_data)value, source),
            41 => Read((common.net_proto)value, source),
            42 => _42(value, source),
            43 => Read((common.notice)value, source),
            44 => Read((common.opt_effected)value, source),
            45 => Read((common.other_see_me)value, source),
            46 => Read((common.others_select_team)value, source),
            47 => Read((common.player_info)value, source),
            48 => Read((common.player_ladder)value, source),
            49 => Read((common.release_material)value, source),
            50 => Read((common.select_team)value, source),
            51 => Read((common.session)value, source),
            52 => Read((common.shop_infos)value, source),
            53 => Read((common.shop_item)value, source),
            54 => Read((common.shop_statics_info)value, source),
            55 => Read((common.simple_hero)value, source),
            56 => Read((common.task)value, source),
            57 => Read((common.unlock_info)value, source),
            58 => Read((slg_message.accept_challenge_notify)value, source),
            59 => Read((slg_message.active_team_request)value, source),
            60 => Read((slg_message.active_team_response)value, source),
            61 => Read((slg_message.add_friend_push)value, source),
            62 => Read((slg_message.add_friend_request)value, source),
            63 => Read((slg_message.add_friend_response)value, source),
            64 => Read((slg_message.add_mail_push)value, source),
            65 => Read((slg_message.auth_request)value, source),
            66 => Read((slg_message.auth_response)value, source),
            67 => _67(value, source),
            68 => Read((slg_message.battle_eff_data)value, source),
            69 => Read((slg_message.battle_opt_push)value, source),
            70 => Read((slg_message.battle_opt_request)value, source),
            71 => Read((slg_message.battle_opt_response)value, source),
            72 => Read((slg_message.battle_ready_notify)value, source),
            73 => Read((slg_message.battle_reconnection_request)value, source),
            74 => Read((slg_message.battle_reconnection_response)value, source),
            75 => Read((slg_message.battle_reward_push)value, source),
            76 => Read((slg_message.battle_server_status_req)value, source),
            77 => Read((slg_message.battle_server_status_res)value, source),
            78 => Read((slg_message.buy_auth_request)value, source),
            79 => Read((slg_message.buy_auth_response)value, source),
            80 => Read((slg_message.buy_item_request)value, source),
            81 => Read((slg_message.buy_item_response)value, source),
            82 => Read((slg_message.cancel_challenge_request)value, source),
            83 => Read((slg_message.cancel_challenge_response)value, source),
            84 => Read((slg_message.change_password_request)value, source),
            85 => Read((slg_message.change_password_response)value, source),
            86 => Read((slg_message.chest_info)value, source),
            87 => Read((slg_message.confirm_add_friend_notify)value, source),
            88 => Read((slg_message.confirm_name_request)value, source),
            89 => Read((slg_message.confirm_name_response)value, source),
            90 => _90(value, source),
            91 => Read((slg_message.copy_team_req)value, source),
            92 => Read((slg_message.copy_team_res)value, source),
            93 => Read((slg_message.delete_friend_notify)value, source),
            94 => Read((slg_message.delete_request_notify)value, source),
            95 => Read((slg_message.deploy_request)value, source),
            96 => Read((slg_message.deploy_response)value, source),
            97 => _97(value, source),
            98 => Read((slg_message.enter_battle_push)value, source),
            99 => Read((slg_message.enter_battle_request)value, source),
            100 => Read((slg_message.enter_battle_response)value, source),
            101 => Read((slg_message.equip_request)value, source),
            102 => Read((slg_message.equip_response)value, source),
            103 => Read((slg_message.forge_opt_request)value, source),
            104 => Read((slg_message.forge_opt_response)value, source),
            105 => Read((slg_message.friend_challenge_request)value, source),
            106 => Read((slg_message.friend_challenge_response)value, source),
            107 => Read((slg_message.friend_chat_push)value, source),
            108 => Read((slg_message.friend_chat_request)value, source),
            109 => Read((slg_message.friend_chat_response)value, source),
            110 => Read((slg_message.friend_info)value, source),
            111 => _111(value, source),
            112 => Read((slg_message.friend_status_push)value, source),
            113 => Read((slg_message.get_ladder_request)value, source),
            114 => Read((slg_message.get_ladder_response)value, source),
            115 => Read((slg_message.global_chat_push)value, source),
            116 => Read((slg_message.global_chat_request)value, source),
            117 => Read((slg_message.global_chat_response)value, source),
            118 => Read((slg_message.gm_add_mail_req)value, source),
            119 => Read((slg_message.gm_adjust_rank_req)value, source),
            120 => _120(value, source),
            121 => Read((slg_message.gm_ban_req)value, source),
            122 => Read((slg_message.gm_export_req)value, source),
            123 => _123(value, source),
            124 => Read((slg_message.gm_push)value, source),
            125 => Read((slg_message.gm_query_req)value, source),
            126 => Read((slg_message.gm_refresh_req)value, source),
            127 => _127(value, source),
            128 => Read((slg_message.gm_rename_player_req)value, source),
            129 => Read((slg_message.gm_unlock_item_req)value, source),
            130 => _130(value, source),
            131 => Read((slg_message.guest_account_request)value, source),
            132 => Read((slg_message.guest_account_response)value, source),
            133 => Read((slg_message.guest_bind_request)value, source),
            134 => Read((slg_message.guest_bind_response)value, source),
            135 => Read((slg_message.guide_finish_request)value, source),
            136 => Read((slg_message.guide_finish_response)value, source),
            137 => Read((slg_message.index)value, source),
            138 => Read((slg_message.invite_accept_notify)value, source),
            139 => Read((slg_message.invite_push)value, source),
            140 => Read((slg_message.invite_request)value, source),
            141 => Read((slg_message.invite_response)value, source),
            142 => _142(value, source),
            143 => _143(value, source),
            144 => Read((slg_message.item_opt_request)value, source),
            145 => Read((slg_message.item_opt_response)value, source),
            146 => _146(value, source),
            147 => Read((slg_message.login_request)value, source),
            148 => Read((slg_message.login_response)value, source),
            149 => Read((slg_message.mail_opt_request)value, source),
            150 => Read((slg_message.mail_opt_response)value, source),
            151 => _151(value, source),
            152 => Read((slg_message.match_cancel_push)value, source),
            153 => Read((slg_message.match_request)value, source),
            154 => Read((slg_message.match_response)value, source),
            155 => Read((slg_message.matchcancel_push)value, source),
            156 => Read((slg_message.matchcancel_request)value, source),
            157 => _157(value, source),
            158 => Read((slg_message.next_turn_notify)value, source),
            159 => Read((slg_message.next_turn_notify_ai)value, source),
            160 => Read((slg_message.next_turn_push)value, source),
            161 => Read((slg_message.notice_push)value, source),
            162 => Read((slg_message.online_list_request)value, source),
            163 => Read((slg_message.online_list_response)value, source),
            164 => Read((slg_message.open_chest_req)value, source),
            165 => Read((slg_message.open_chest_res)value, source),
            166 => Read((slg_message.opt_data)value, source),
            167 => _167(value, source),
            168 => Read((slg_message.player_friend_login_request)value, source),
            169 => Read((slg_message.player_friend_login_response)value, source),
            170 => Read((slg_message.player_leave)value, source),
            171 => Read((slg_message.quick_content_notify)value, source),
            172 => Read((slg_message.quick_content_push)value, source),
            173 => Read((slg_message.random_name_request)value, source),
            174 => Read((slg_message.random_name_response)value, source),
            175 => Read((slg_message.read_offline_msg_notify)value, source),
            176 => Read((slg_message.ready_to_fight_push)value, source),
            177 => Read((slg_message.refresh_shop_request)value, source),
            178 => Read((slg_message.refresh_shop_response)value, source),
            179 => Read((slg_message.refresh_task_request)value, source),
            180 => Read((slg_message.refresh_task_response)value, source),
            181 => Read((slg_message.register_request)value, source),
            182 => Read((slg_message.register_response)value, source),
            183 => Read((slg_message.replace_task_request)value, source),
            184 => Read((slg_message.replace_task_response)value, source),
            185 => Read((slg_message.replay_data)value, source),
            186 => Read((slg_message.replay_request)value, source),
            187 => Read((slg_message.replay_response)value, source),
            188 => Read((slg_message.search_player_request)value, source),
            189 => Read((slg_message.search_player_response)value, source),
            190 => Read((slg_message.season_start_push)value, source),
            191 => Read((slg_message.see_other_request)value, source),
            192 => Read((slg_message.see_other_response)value, source),
            193 => Read((slg_message.select_skill_request)value, source),
            194 => Read((slg_message.select_skill_response)value, source),
            195 => Read((slg_message.selected_hero_request)value, source),
            196 => Read((slg_message.selected_hero_response)value, source),
            197 => Read((slg_message.task_completed_push)value, source),
            198 => Read((slg_message.task_update_push)value, source),
            199 => Read((slg_message.unequip_request)value, source),
            200 => Read((slg_message.unequip_response)value, source),
            201 => Read((slg_message.update_avatar_request)value, source),
            202 => Read((slg_message.update_avatar_response)value, source),
            203 => Read((slg_message.update_discount_push)value, source),
            204 => Read((slg_message.upgrade_hero_request)value, source),
            205 => Read((slg_message.upgrade_hero_response)value, source),
            _ => null
        };

    /// <summary>
    /// Serves key 4. A null value means there is no existing effectSourceType to continue from, so
    /// the read starts from default, the zero value of the type. Otherwise the boxed value is
    /// unboxed and passed on, and whatever Read returns comes back as object.
    /// </summary>
    internal static object _4(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.adeffectSource.effectSourceType), source) : Read((common.adeffectSource.effectSourceType)value, source);
    /// <summary>
    /// Key 5 lands here for area_code. The null test comes before the cast because unboxing null
    /// into a value type throws NullReferenceException rather than giving the default.
    /// </summary>
    internal static object _5(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.area_code), source) : Read((common.area_code)value, source);
    /// <summary>
    /// Serves key 8, the AssistChangeType nested in battle_assist_unit. Key 7 reads the containing
    /// battle_assist_unit by direct cast, but this nested type needs the null guard. A boxed value
    /// of an unrelated type, such as a string, throws InvalidCastException at the unbox.
    /// </summary>
    internal static object _8(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.battle_assist_unit.AssistChangeType), source) : Read((common.battle_assist_unit.AssistChangeType)value, source);
    /// <summary>
    /// Key 10, AuraChangeType. It uses the same null-to-default rule as its neighbours, so a caller
    /// passing null gets a read that starts from the zero value instead of an exception.
    /// </summary>
    internal static object _10(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.battle_aura_unit.AuraChangeType), source) : Read((common.battle_aura_unit.AuraChangeType)value, source);
    /// <summary>
    /// Key 12 handles battle_buff.ChangeType. This helper and the other underscore helpers are
    /// internal static, so they can be called without a model instance, while Deserialize is the
    /// instance entry point that reaches them.
    /// </summary>
    internal static object _12(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.battle_buff.ChangeType), source) : Read((common.battle_buff.ChangeType)value, source);
    /// <summary>
    /// Key 17 uses unit_type nested in battle_unit. The Read overload is chosen at compile time
    /// from the argument's static type, and both branches pass the same type, so both reach the
    /// same overload.
    /// </summary>
    internal static object _17(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.battle_unit.unit_type), source) : Read((common.battle_unit.unit_type)value, source);
    /// <summary>
    /// Key 18, battle_model nested in battle. Key 6 reads battle itself directly; only this nested
    /// type goes through the null-guarded helper.
    /// </summary>
    internal static object _18(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.battle.battle_model), source) : Read((common.battle.battle_model)value, source);
    /// <summary>
    /// Example: Deserialize(19, null, source) reaches here and calls Read(default(common.Camp),
    /// source). Deserialize(19, boxedCamp, source) unboxes boxedCamp and reads from it instead.
    /// </summary>
    internal static object _19(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.Camp), source) : Read((common.Camp)value, source);
    /// <summary>
    /// Key 28 is error_code.code. Key 27 casts to the containing error_code directly, while the
    /// nested code type needs this guarded path because it cannot be produced from null by a cast.
    /// </summary>
    internal static object _28(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.error_code.code), source) : Read((common.error_code.code)value, source);
    /// <summary>
    /// Key 32, game_channel. The null branch and the unboxing branch differ only in the starting
    /// value handed to Read; source is consumed the same way in both.
    /// </summary>
    internal static object _32(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.game_channel), source) : Read((common.game_channel)value, source);
    /// <summary>
    /// Key 33, Game_Mode. Passing null is treated the same as passing a boxed default(Game_Mode);
    /// both give Read an identical argument.
    /// </summary>
    internal static object _33(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.Game_Mode), source) : Read((common.Game_Mode)value, source);
    /// <summary>
    /// Key 38 is mail_type. The mail class itself is key 37 and takes the direct-cast route in
    /// Deserialize.
    /// </summary>
    internal static object _38(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.mail_type), source) : Read((common.mail_type)value, source);
    /// <summary>
    /// Key 42, proto_type nested in net_proto, which key 41 reads directly. The helper keeps
    /// Deserialize from unboxing a null value of this type.
    /// </summary>
    internal static object _42(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(common.net_proto.proto_type), source) : Read((common.net_proto.proto_type)value, source);
    /// <summary>
    /// Key 67, the DetailCode nested in auth_response. The response class at key 66 is cast
    /// directly; this nested type relies on the null check for the case where no prior value
    /// exists.
    /// </summary>
    internal static object _67(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.auth_response.DetailCode), source) : Read((slg_message.auth_response.DetailCode)value, source);
    /// <summary>
    /// Key 90, confirm_name_code nested in confirm_name_response (key 89). The starting value is
    /// the zero default when value is null, otherwise the unboxed value.
    /// </summary>
    internal static object _90(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.confirm_name_response.confirm_name_code), source) : Read((slg_message.confirm_name_response.confirm_name_code)value, source);
    /// <summary>
    /// Key 97, desc_code, a type directly under slg_message rather than nested in a message type.
    /// The same null-guarded unboxing applies.
    /// </summary>
    internal static object _97(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.desc_code), source) : Read((slg_message.desc_code)value, source);
    /// <summary>
    /// Key 111, friend_online_status. Key 110 (friend_info) and key 112 (friend_status_push) are
    /// cast directly in Deserialize; only this value type needs the guard.
    /// </summary>
    internal static object _111(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.friend_online_status), source) : Read((slg_message.friend_online_status)value, source);
    /// <summary>
    /// Key 120 for gm_adjust_type. Key 119 reads the gm_adjust_rank_req message by direct cast, and
    /// this type takes the null-to-default route instead.
    /// </summary>
    internal static object _120(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.gm_adjust_type), source) : Read((slg_message.gm_adjust_type)value, source);
    /// <summary>
    /// Key 123 for gm_export_type. The gm_export_req message at key 122 is read by direct cast.
    /// </summary>
    internal static object _123(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.gm_export_type), source) : Read((slg_message.gm_export_type)value, source);
    /// <summary>
    /// Key 127, gm_refresh_type. It is paired with gm_refresh_req at key 126 in the same way as the
    /// other gm_ keys.
    /// </summary>
    internal static object _127(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.gm_refresh_type), source) : Read((slg_message.gm_refresh_type)value, source);
    /// <summary>
    /// Key 130, gm_unlock_type. If value is null, Read receives default(gm_unlock_type); otherwise
    /// it receives the unboxed value.
    /// </summary>
    internal static object _130(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.gm_unlock_type), source) : Read((slg_message.gm_unlock_type)value, source);
    /// <summary>
    /// Key 142 is the detail type nested in invite_response, which key 141 reads directly. Keep the
    /// null check if this line is rewritten, since a plain unbox of null would throw.
    /// </summary>
    internal static object _142(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.invite_response.detail), source) : Read((slg_message.invite_response.detail)value, source);
    /// <summary>
    /// Key 143, item_opt_code. The item_opt_request and item_opt_response messages at keys 144 and
    /// 145 are cast directly, without a null guard.
    /// </summary>
    internal static object _143(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.item_opt_code), source) : Read((slg_message.item_opt_code)value, source);
    /// <summary>
    /// Key 146, ladder_type. A null input yields a read from the zero default, matching every other
    /// underscore helper.
    /// </summary>
    internal static object _146(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.ladder_type), source) : Read((slg_message.ladder_type)value, source);
    /// <summary>
    /// Key 151, mail_opt_type. It shares its form with the mail_opt_request and mail_opt_response
    /// keys 149 and 150, but goes through the null-guarded unboxing those direct casts skip.
    /// </summary>
    internal static object _151(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.mail_opt_type), source) : Read((slg_message.mail_opt_type)value, source);
    /// <summary>
    /// Key 157, message_push_type. If value is not null it must unbox to exactly this type;
    /// otherwise the cast throws before source is read.
    /// </summary>
    internal static object _157(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.message_push_type), source) : Read((slg_message.message_push_type)value, source);
    /// <summary>
    /// Key 167, opt_type nested in opt_data (key 166), the last value-type key routed from
    /// Deserialize. A new value-type key would need a helper of the same null-guarded form and a
    /// matching arm in the switch.
    /// </summary>
    internal static object _167(object value, global::ProtoBuf.ProtoReader source)
        => value is null ? Read(default(slg_message.opt_data.opt_type), source) : Read((slg_message.opt_data.opt_type)value, source);
}

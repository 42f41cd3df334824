namespace BrinoVex
{
    public sealed partial class AB{
    public sealed class UI_ART_COLLECTIONNEW
    {
        public const string NAME = "ui_art/collectionnew.ab";
        public const string bind_def_png_assetPath = "ui_art/collectionnew/bind_def.png";
        public const string bind_light_png_assetPath = "ui_art/collectionnew/bind_light.png";
        public const string btn_profile_textside_png_assetPath = "ui_art/collectionnew/btn_profile_textside.png";
        public const string img_cardbag_window_png_assetPath = "ui_art/collectionnew/img_cardbag_window.png";
        public const string img_carddelete_popupA_cardicon_default_png_assetPath = "ui_art/collectionnew/img_carddelete_popupA_cardicon_default.png";
        public const string img_carddelete_popupA_cardicon_light_png_assetPath = "ui_art/collectionnew/img_carddelete_popupA_cardicon_light.png";
        public const string img_carddelete_popupA_close_png_assetPath = "ui_art/collectionnew/img_carddelete_popupA_close.png";
        public const string img_cardview_deleteall_png_assetPath = "ui_art/collectionnew/img_cardview_deleteall.png";
        public const string img_degree_1_png_assetPath = "ui_art/collectionnew/img_degree_1.png";
        public const string img_degree_2_png_assetPath = "ui_art/collectionnew/img_degree_2.png";
        public const string img_degree_3_png_assetPath = "ui_art/collectionnew/img_degree_3.png";
        public const string img_degree_4_png_assetPath = "ui_art/collectionnew/img_degree_4.png";
        public const string img_degree_5_png_assetPath = "ui_art/collectionnew/img_degree_5.png";
        public const string img_gains_centback_png_assetPath = "ui_art/collectionnew/img_gains_centback.png";
        public const string img_profile_equwindow_png_assetPath = "ui_art/collectionnew/img_profile_equwindow.png";
        public const string nobind_def_png_assetPath = "ui_art/collectionnew/nobind_def.png";
        public const string nobind_light_png_assetPath = "ui_art/collectionnew/nobind_light.png";
        public const string bind_def_png = "bind_def.png";
        public const string bind_light_png = "bind_light.png";
        public const string btn_profile_textside_png = "btn_profile_textside.png";
        public const string img_cardbag_window_png = "img_cardbag_window.png";
        public const string img_carddelete_popupA_cardicon_default_png = "img_carddelete_popupA_cardicon_default.png";
        public const string img_carddelete_popupA_cardicon_light_png = "img_carddelete_popupA_cardicon_light.png";
        public const string img_carddelete_popupA_close_png = "img_carddelete_popupA_close.png";
        public const string img_cardview_deleteall_png = "img_cardview_deleteall.png";
        public const string img_degree_1_png = "img_degree_1.png";
        public const string img_degree_2_png = "img_degree_2.png";
        public const string img_degree_3_png = "img_degree_3.png";
        public const string img_degree_4_png = "img_degree_4.png";
        public const string img_degree_5_png = "img_degree_5.png";
        public const string img_gains_centback_png = "img_gains_centback.png";
        public const string img_profile_equwindow_png = "img_profile_equwindow.png";
        public const string nobind_def_png = "nobind_def.png";
        public const string nobind_light_png = "nobind_light.png";
    }
    public sealed class UI_ART_COMBATRECORD
    {
        public const string NAME = "ui_art/combatrecord.ab";
        public const string btn_gains_board_png_assetPath = "ui_art/combatrecord/btn_gains_board.png";
        public const string btn_gains_download_png_assetPath = "ui_art/combatrecord/btn_gains_download.png";
        public const string btn_gains_favourite_png_assetPath = "ui_art/combatrecord/btn_gains_favourite.png";
        public const string btn_gains_favouriteB_png_assetPath = "ui_art/combatrecord/btn_gains_favouriteB.png";
        public const string btn_gains_history_png_assetPath = "ui_art/combatrecord/btn_gains_history.png";
        public const string btn_gains_history_light_png_assetPath = "ui_art/combatrecord/btn_gains_history_light.png";
        public const string btn_gains_play_png_assetPath = "ui_art/combatrecord/btn_gains_play.png";
        public const string btn_gains_video_png_assetPath = "ui_art/combatrecord/btn_gains_video.png";
        public const string btn_gains_video_light_png_assetPath = "ui_art/combatrecord/btn_gains_video_light.png";
        public const string img_gains_centback_png_assetPath = "ui_art/combatrecord/img_gains_centback.png";
        public const string img_gains_equwindow_png_assetPath = "ui_art/combatrecord/img_gains_equwindow.png";
        public const string img_gains_fdef_png_assetPath = "ui_art/combatrecord/img_gains_fdef.png";
        public const string img_gains_flag_png_assetPath = "ui_art/combatrecord/img_gains_flag.png";
        public const string img_gains_fvic_png_assetPath = "ui_art/combatrecord/img_gains_fvic.png";
        public const string img_gains_historylight_png_assetPath = "ui_art/combatrecord/img_gains_historylight.png";
        public const string img_gains_videolight_png_assetPath = "ui_art/combatrecord/img_gains_videolight.png";
        public const string img_hisvid_menulist_flagdefA_default_png_assetPath = "ui_art/combatrecord/img_hisvid_menulist_flagdefA_default.png";
        public const string img_hisvid_menulist_flagdefB_default_png_assetPath = "ui_art/combatrecord/img_hisvid_menulist_flagdefB_default.png";
        public const string img_hisvid_menulist_flagwinA_default_png_assetPath = "ui_art/combatrecord/img_hisvid_menulist_flagwinA_default.png";
        public const string img_hisvid_menulist_flagwinB_default_png_assetPath = "ui_art/combatrecord/img_hisvid_menulist_flagwinB_default.png";
        public const string img_shop_leftlist_selectarrow_png_assetPath = "ui_art/combatrecord/img_shop_leftlist_selectarrow.png";
        public const string img_task_titleunderline_png_assetPath = "ui_art/combatrecord/img_task_titleunderline.png";
        public const string btn_gains_board_png = "btn_gains_board.png";
        public const string btn_gains_download_png = "btn_gains_download.png";
        public const string btn_gains_favourite_png = "btn_gains_favourite.png";
        public const string btn_gains_favouriteB_png = "btn_gains_favouriteB.png";
        public const string btn_gains_history_png = "btn_gains_history.png";
        public const string btn_gains_history_light_png = "btn_gains_history_light.png";
        public const string btn_gains_play_png = "btn_gains_play.png";
        public const string btn_gains_video_png = "btn_gains_video.png";
        public const string btn_gains_video_light_png = "btn_gains_video_light.png";
        public const string img_gains_centback_png = "img_gains_centback.png";
        public const string img_gains_equwindow_png = "img_gains_equwindow.png";
        public const string img_gains_fdef_png = "img_gains_fdef.png";
        public const string img_gains_flag_png = "img_gains_flag.png";
        public const string img_gains_fvic_png = "img_gains_fvic.png";
        public const string img_gains_historylight_png = "img_gains_historylight.png";
        public const string img_gains_videolight_png = "img_gains_videolight.png";
        public const string img_hisvid_menulist_flagdefA_default_png = "img_hisvid_menulist_flagdefA_default.png";
        public const string img_hisvid_menulist_flagdefB_default_png = "img_hisvid_menulist_flagdefB_default.png";
        public const string img_hisvid_menulist_flagwinA_default_png = "img_hisvid_menulist_flagwinA_default.png";
        public const string img_hisvid_menulist_flagwinB_default_png = "img_hisvid_menulist_flagwinB_default.png";
        public const string img_shop_leftlist_selectarrow_png = "img_shop_leftlist_selectarrow.png";
        public const string img_task_titleunderline_png = "img_task_titleunderline.png";
    }
    public sealed class UI_ART_COMBATSETTLE
    {
        public const string NAME = "ui_art/combatsettle.ab";
        public const string back_png_assetPath = "ui_art/combatsettle/back.png";
        public const string img_gamefinish_back_png_assetPath = "ui_art/combatsettle/img_gamefinish_back.png";
        public const string img_gamefinish_coinitem_png_assetPath = "ui_art/combatsettle/img_gamefinish_coinitem.png";
        public const string img_gamefinish_def_png_assetPath = "ui_art/combatsettle/img_gamefinish_def.png";
        public const string img_gamefinish_expitem_png_assetPath = "ui_art/combatsettle/img_gamefinish_expitem.png";
        public const string img_gamefinish_expline_png_assetPath = "ui_art/combatsettle/img_gamefinish_expline.png";
        public const string img_gamefinish_explinebgd_png_assetPath = "ui_art/combatsettle/img_gamefinish_explinebgd.png";
        public const string img_gamefinish_lineclip_png_assetPath = "ui_art/combatsettle/img_gamefinish_lineclip.png";
        public const string img_gamefinish_profilecut_png_assetPath = "ui_art/combatsettle/img_gamefinish_profilecut.png";
        public const string img_gamefinish_profileout_png_assetPath = "ui_art/combatsettle/img_gamefinish_profileout.png";
        public const string img_gamefinish_rbshine_png_assetPath = "ui_art/combatsettle/img_gamefinish_rbshine.png";
        public const string img_gamefinish_starblank_png_assetPath = "ui_art/combatsettle/img_gamefinish_starblank.png";
        public const string img_gamefinish_starlight_png_assetPath = "ui_art/combatsettle/img_gamefinish_starlight.png";
        public const string img_gamefinish_win_png_assetPath = "ui_art/combatsettle/img_gamefinish_win.png";
        public const string img_task_levellinebase_png_assetPath = "ui_art/combatsettle/img_task_levellinebase.png";
        public const string img_task_levellinelight_png_assetPath = "ui_art/combatsettle/img_task_levellinelight.png";
        public const string back_png = "back.png";
        public const string img_gamefinish_back_png = "img_gamefinish_back.png";
        public const string img_gamefinish_coinitem_png = "img_gamefinish_coinitem.png";
        public const string img_gamefinish_def_png = "img_gamefinish_def.png";
        public const string img_gamefinish_expitem_png = "img_gamefinish_expitem.png";
        public const string img_gamefinish_expline_png = "img_gamefinish_expline.png";
        public const string img_gamefinish_explinebgd_png = "img_gamefinish_explinebgd.png";
        public const string img_gamefinish_lineclip_png = "img_gamefinish_lineclip.png";
        public const string img_gamefinish_profilecut_png = "img_gamefinish_profilecut.png";
        public const string img_gamefinish_profileout_png = "img_gamefinish_profileout.png";
        public const string img_gamefinish_rbshine_png = "img_gamefinish_rbshine.png";
        public const string img_gamefinish_starblank_png = "img_gamefinish_starblank.png";
        public const string img_gamefinish_starlight_png = "img_gamefinish_starlight.png";
        public const string img_gamefinish_win_png = "img_gamefinish_win.png";
        public const string img_task_levellinebase_png = "img_task_levellinebase.png";
        public const string img_task_levellinelight_png = "img_task_levellinelight.png";
    }
    public sealed class UI_ART_COMMUNITYART
    {
        public const string NAME = "ui_art/communityart.ab";
        public const string _1_png_assetPath = "ui_art/communityart/1.png";
        public const string _2_png_assetPath = "ui_art/communityart/2.png";
        public const string _3_png_assetPath = "ui_art/communityart/3.png";
        public const string _4_png_assetPath = "ui_art/communityart/4.png";
        public const string _5_png_assetPath = "ui_art/communityart/5.png";
        public const string _6_png_assetPath = "ui_art/communityart/6.png";
        public const string _7_png_assetPath = "ui_art/communityart/7.png";
        public const string _1_png = "1.png";
        public const string _2_png = "2.png";
        public const string _3_png = "3.png";
        public const string _4_png = "4.png";
        public const string _5_png = "5.png";
        public const string _6_png = "6.png";
        public const string _7_png = "7.png";
    }
    public sealed class UI_ART_CONSTITUTEDECK
    {
        public const string NAME = "ui_art/constitutedeck.ab";
        public const string archer_png_assetPath = "ui_art/constitutedeck/archer.png";
        public const string book_png_assetPath = "ui_art/constitutedeck/book.png";
        public const string btn_cadlibrary_delete_png_assetPath = "ui_art/constitutedeck/btn_cadlibrary_delete.png";
        public const string btn_cadlibrary_undo_png_assetPath = "ui_art/constitutedeck/btn_cadlibrary_undo.png";
        public const string btn_ordertype_png_assetPath = "ui_art/constitutedeck/btn_ordertype.png";
        public const string btn_ordertype_ascd_png_assetPath = "ui_art/constitutedeck/btn_ordertype_ascd.png";
        public const string btn_ordertype_descd_png_assetPath = "ui_art/constitutedeck/btn_ordertype_descd.png";
        public const string btn_tagA_light_png_assetPath = "ui_art/constitutedeck/btn_tagA_light.png";
        public const string btn_tagA_unlight_png_assetPath = "ui_art/constitutedeck/btn_tagA_unlight.png";
        public const string btn_tagB_light_png_assetPath = "ui_art/constitutedeck/btn_tagB_light.png";
        public const string btn_tagB_unlight_png_assetPath = "ui_art/constitutedeck/btn_tagB_unlight.png";
        public const string btn_tagC_light_png_assetPath = "ui_art/constitutedeck/btn_tagC_light.png";
        public const string btn_tagC_unlight_png_assetPath = "ui_art/constitutedeck/btn_tagC_unlight.png";
        public const string btn_tagD_light_png_assetPath = "ui_art/constitutedeck/btn_tagD_light.png";
        public const string btn_tagD_unlight_png_assetPath = "ui_art/constitutedeck/btn_tagD_unlight.png";
        public const string btn_tagE_light_png_assetPath = "ui_art/constitutedeck/btn_tagE_light.png";
        public const string btn_tagE_unlight_png_assetPath = "ui_art/constitutedeck/btn_tagE_unlight.png";
        public const string btn_tagF_light_png_assetPath = "ui_art/constitutedeck/btn_tagF_light.png";
        public const string btn_tagF_unlight_png_assetPath = "ui_art/constitutedeck/btn_tagF_unlight.png";
        public const string cardbox_library_png_assetPath = "ui_art/constitutedeck/cardbox_library.png";
        public const string choose_list_default_png_assetPath = "ui_art/constitutedeck/choose_list_default.png";
        public const string librarylist_lvA_png_assetPath = "ui_art/constitutedeck/librarylist_lvA.png";
        public const string librarylist_lvB_png_assetPath = "ui_art/constitutedeck/librarylist_lvB.png";
        public const string librarylist_lvC_png_assetPath = "ui_art/constitutedeck/librarylist_lvC.png";
        public const string librarylist_lvD_png_assetPath = "ui_art/constitutedeck/librarylist_lvD.png";
        public const string librarylist_lvS_png_assetPath = "ui_art/constitutedeck/librarylist_lvS.png";
        public const string librarylist_typeA_png_assetPath = "ui_art/constitutedeck/librarylist_typeA.png";
        public const string librarylist_typeB_png_assetPath = "ui_art/constitutedeck/librarylist_typeB.png";
        public const string librarylist_typeC_png_assetPath = "ui_art/constitutedeck/librarylist_typeC.png";
        public const string librarylist_typeD_png_assetPath = "ui_art/constitutedeck/librarylist_typeD.png";
        public const string switch_btn_png_assetPath = "ui_art/constitutedeck/switch_btn.png";
        public const string switch_btn_bottom_png_assetPath = "ui_art/constitutedeck/switch_btn_bottom.png";
        public const string sword_png_assetPath = "ui_art/constitutedeck/sword.png";
        public const string txtbox_search_1_png_assetPath = "ui_art/constitutedeck/txtbox_search 1.png";
        public const string txtbox_search_png_assetPath = "ui_art/constitutedeck/txtbox_search.png";
        public const string archer_png = "archer.png";
        public const string book_png = "book.png";
        public const string btn_cadlibrary_delete_png = "btn_cadlibrary_delete.png";
        public const string btn_cadlibrary_undo_png = "btn_cadlibrary_undo.png";
        public const string btn_ordertype_png = "btn_ordertype.png";
        public const string btn_ordertype_ascd_png = "btn_ordertype_ascd.png";
        public const string btn_ordertype_descd_png = "btn_ordertype_descd.png";
        public const string btn_tagA_light_png = "btn_tagA_light.png";
        public const string btn_tagA_unlight_png = "btn_tagA_unlight.png";
        public const string btn_tagB_light_png = "btn_tagB_light.png";
        public const string btn_tagB_unlight_png = "btn_tagB_unlight.png";
        public const string btn_tagC_light_png = "btn_tagC_light.png";
        public const string btn_tagC_unlight_png = "btn_tagC_unlight.png";
        public const string btn_tagD_light_png = "btn_tagD_light.png";
        public const string btn_tagD_unlight_png = "btn_tagD_unlight.png";
        public const string btn_tagE_light_png = "btn_tagE_light.png";
        public const string btn_tagE_unlight_png = "btn_tagE_unlight.png";
        public const string btn_tagF_light_png = "btn_tagF_light.png";
        public const string btn_tagF_unlight_png = "btn_tagF_unlight.png";
        public const string cardbox_library_png = "cardbox_library.png";
        public const string choose_list_default_png = "choose_list_default.png";
        public const string librarylist_lvA_png = "librarylist_lvA.png";
        public const string librarylist_lvB_png = "librarylist_lvB.png";
        public const string librarylist_lvC_png = "librarylist_lvC.png";
        public const string librarylist_lvD_png = "librarylist_lvD.png";
        public const string librarylist_lvS_png = "librarylist_lvS.png";
        public const string librarylist_typeA_png = "librarylist_typeA.png";
        public const string librarylist_typeB_png = "librarylist_typeB.png";
        public const string librarylist_typeC_png = "librarylist_typeC.png";
        public const string librarylist_typeD_png = "librarylist_typeD.png";
        public const string switch_btn_png = "switch_btn.png";
        public const string switch_btn_bottom_png = "switch_btn_bottom.png";
        public const string sword_png = "sword.png";
        public const string txtbox_search_1_png = "txtbox_search 1.png";
        public const string txtbox_search_png = "txtbox_search.png";
    }
    public sealed class UI_ART_DEFAULTGROUP
    {
        public const string NAME = "ui_art/defaultgroup.ab";
        public const string imgCardpreimg1_png_assetPath = "ui_art/defaultgroup/imgCardpreimg1.png";
        public const string imgCardpreimg2_png_assetPath = "ui_art/defaultgroup/imgCardpreimg2.png";
        public const string imgCardpreimg3_png_assetPath = "ui_art/defaultgroup/imgCardpreimg3.png";
        public const string imgCardpreimg4_png_assetPath = "ui_art/defaultgroup/imgCardpreimg4.png";
        public const string imgCardpreimg1_png = "imgCardpreimg1.png";
        public const string imgCardpreimg2_png = "imgCardpreimg2.png";
        public const string imgCardpreimg3_png = "imgCardpreimg3.png";
        public const string imgCardpreimg4_png = "imgCardpreimg4.png";
    }
    }
}

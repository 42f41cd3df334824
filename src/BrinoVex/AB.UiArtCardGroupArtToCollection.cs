namespace BrinoVex
{
    public sealed partial class AB
    {
        public sealed partial class UI_ART_CARDGROUPART
        {
            /// <summary>
            /// ui_art/cardgroupart.ab
            /// </summary>
            public const string NAME = "ui_art/cardgroupart.ab";
            /// <summary>
            /// btn_deck2_default.png
            /// </summary>
            public const string btn_deck2_default_png = "btn_deck2_default.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_deck2_default.png
            /// </summary>
            public const string btn_deck2_default_png_assetPath = "ui_art/cardgroupart/btn_deck2_default.png";
            /// <summary>
            /// btn_deck2_hover.png
            /// </summary>
            public const string btn_deck2_hover_png = "btn_deck2_hover.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_deck2_hover.png
            /// </summary>
            public const string btn_deck2_hover_png_assetPath = "ui_art/cardgroupart/btn_deck2_hover.png";
            /// <summary>
            /// btn_deck2_pressed.png
            /// </summary>
            public const string btn_deck2_pressed_png = "btn_deck2_pressed.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_deck2_pressed.png
            /// </summary>
            public const string btn_deck2_pressed_png_assetPath = "ui_art/cardgroupart/btn_deck2_pressed.png";
            /// <summary>
            /// btn_decklist_scrollbar_default.png
            /// </summary>
            public const string btn_decklist_scrollbar_default_png = "btn_decklist_scrollbar_default.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_decklist_scrollbar_default.png
            /// </summary>
            public const string btn_decklist_scrollbar_default_png_assetPath = "ui_art/cardgroupart/btn_decklist_scrollbar_default.png";
            /// <summary>
            /// btn_decklist_scrollbar_using.png
            /// </summary>
            public const string btn_decklist_scrollbar_using_png = "btn_decklist_scrollbar_using.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_decklist_scrollbar_using.png
            /// </summary>
            public const string btn_decklist_scrollbar_using_png_assetPath = "ui_art/cardgroupart/btn_decklist_scrollbar_using.png";
            /// <summary>
            /// btn_deckselectbox_default.png
            /// </summary>
            public const string btn_deckselectbox_default_png = "btn_deckselectbox_default.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_deckselectbox_default.png
            /// </summary>
            public const string btn_deckselectbox_default_png_assetPath = "ui_art/cardgroupart/btn_deckselectbox_default.png";
            /// <summary>
            /// btn_deckselectbox_light.png
            /// </summary>
            public const string btn_deckselectbox_light_png = "btn_deckselectbox_light.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_deckselectbox_light.png
            /// </summary>
            public const string btn_deckselectbox_light_png_assetPath = "ui_art/cardgroupart/btn_deckselectbox_light.png";
            /// <summary>
            /// btn_deckselectbox_new.png
            /// </summary>
            public const string btn_deckselectbox_new_png = "btn_deckselectbox_new.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_deckselectbox_new.png
            /// </summary>
            public const string btn_deckselectbox_new_png_assetPath = "ui_art/cardgroupart/btn_deckselectbox_new.png";
            /// <summary>
            /// btn_riveshine_main_default.png
            /// </summary>
            public const string btn_riveshine_main_default_png = "btn_riveshine_main_default.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_riveshine_main_default.png
            /// </summary>
            public const string btn_riveshine_main_default_png_assetPath = "ui_art/cardgroupart/btn_riveshine_main_default.png";
            /// <summary>
            /// btn_riveshine_main_hover.png
            /// </summary>
            public const string btn_riveshine_main_hover_png = "btn_riveshine_main_hover.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_riveshine_main_hover.png
            /// </summary>
            public const string btn_riveshine_main_hover_png_assetPath = "ui_art/cardgroupart/btn_riveshine_main_hover.png";
            /// <summary>
            /// btn_riveshine_main_pressed.png
            /// </summary>
            public const string btn_riveshine_main_pressed_png = "btn_riveshine_main_pressed.png";
            /// <summary>
            /// ui_art/cardgroupart/btn_riveshine_main_pressed.png
            /// </summary>
            public const string btn_riveshine_main_pressed_png_assetPath = "ui_art/cardgroupart/btn_riveshine_main_pressed.png";
            /// <summary>
            /// img_buttonimg.png
            /// </summary>
            public const string img_buttonimg_png = "img_buttonimg.png";
            /// <summary>
            /// ui_art/cardgroupart/img_buttonimg.png
            /// </summary>
            public const string img_buttonimg_png_assetPath = "ui_art/cardgroupart/img_buttonimg.png";
            /// <summary>
            /// img_deckbackoutline.png
            /// </summary>
            public const string img_deckbackoutline_png = "img_deckbackoutline.png";
            /// <summary>
            /// ui_art/cardgroupart/img_deckbackoutline.png
            /// </summary>
            public const string img_deckbackoutline_png_assetPath = "ui_art/cardgroupart/img_deckbackoutline.png";
            /// <summary>
            /// img_deckimgB.png
            /// </summary>
            public const string img_deckimgB_png = "img_deckimgB.png";
            /// <summary>
            /// ui_art/cardgroupart/img_deckimgB.png
            /// </summary>
            public const string img_deckimgB_png_assetPath = "ui_art/cardgroupart/img_deckimgB.png";
            /// <summary>
            /// img_deckimgE.png
            /// </summary>
            public const string img_deckimgE_png = "img_deckimgE.png";
            /// <summary>
            /// ui_art/cardgroupart/img_deckimgE.png
            /// </summary>
            public const string img_deckimgE_png_assetPath = "ui_art/cardgroupart/img_deckimgE.png";
            /// <summary>
            /// img_deckimgF.png
            /// </summary>
            public const string img_deckimgF_png = "img_deckimgF.png";
            /// <summary>
            /// ui_art/cardgroupart/img_deckimgF.png
            /// </summary>
            public const string img_deckimgF_png_assetPath = "ui_art/cardgroupart/img_deckimgF.png";
            /// <summary>
            /// img_deckimgH.png
            /// </summary>
            public const string img_deckimgH_png = "img_deckimgH.png";
            /// <summary>
            /// ui_art/cardgroupart/img_deckimgH.png
            /// </summary>
            public const string img_deckimgH_png_assetPath = "ui_art/cardgroupart/img_deckimgH.png";
            /// <summary>
            /// img_deckimgM.png
            /// </summary>
            public const string img_deckimgM_png = "img_deckimgM.png";
            /// <summary>
            /// ui_art/cardgroupart/img_deckimgM.png
            /// </summary>
            public const string img_deckimgM_png_assetPath = "ui_art/cardgroupart/img_deckimgM.png";
            /// <summary>
            /// img_deckimgO.png
            /// </summary>
            public const string img_deckimgO_png = "img_deckimgO.png";
            /// <summary>
            /// ui_art/cardgroupart/img_deckimgO.png
            /// </summary>
            public const string img_deckimgO_png_assetPath = "ui_art/cardgroupart/img_deckimgO.png";
            /// <summary>
            /// img_fork.png
            /// </summary>
            public const string img_fork_png = "img_fork.png";
            /// <summary>
            /// ui_art/cardgroupart/img_fork.png
            /// </summary>
            public const string img_fork_png_assetPath = "ui_art/cardgroupart/img_fork.png";
            /// <summary>
            /// img_helpink.png
            /// </summary>
            public const string img_helpink_png = "img_helpink.png";
            /// <summary>
            /// ui_art/cardgroupart/img_helpink.png
            /// </summary>
            public const string img_helpink_png_assetPath = "ui_art/cardgroupart/img_helpink.png";
            /// <summary>
            /// img_helptitleoutline.png
            /// </summary>
            public const string img_helptitleoutline_png = "img_helptitleoutline.png";
            /// <summary>
            /// ui_art/cardgroupart/img_helptitleoutline.png
            /// </summary>
            public const string img_helptitleoutline_png_assetPath = "ui_art/cardgroupart/img_helptitleoutline.png";
            /// <summary>
            /// img_lightimgB.png
            /// </summary>
            public const string img_lightimgB_png = "img_lightimgB.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lightimgB.png
            /// </summary>
            public const string img_lightimgB_png_assetPath = "ui_art/cardgroupart/img_lightimgB.png";
            /// <summary>
            /// img_lightimgE.png
            /// </summary>
            public const string img_lightimgE_png = "img_lightimgE.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lightimgE.png
            /// </summary>
            public const string img_lightimgE_png_assetPath = "ui_art/cardgroupart/img_lightimgE.png";
            /// <summary>
            /// img_lightimgF.png
            /// </summary>
            public const string img_lightimgF_png = "img_lightimgF.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lightimgF.png
            /// </summary>
            public const string img_lightimgF_png_assetPath = "ui_art/cardgroupart/img_lightimgF.png";
            /// <summary>
            /// img_lightimgH.png
            /// </summary>
            public const string img_lightimgH_png = "img_lightimgH.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lightimgH.png
            /// </summary>
            public const string img_lightimgH_png_assetPath = "ui_art/cardgroupart/img_lightimgH.png";
            /// <summary>
            /// img_lightimgM.png
            /// </summary>
            public const string img_lightimgM_png = "img_lightimgM.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lightimgM.png
            /// </summary>
            public const string img_lightimgM_png_assetPath = "ui_art/cardgroupart/img_lightimgM.png";
            /// <summary>
            /// img_lightimgO.png
            /// </summary>
            public const string img_lightimgO_png = "img_lightimgO.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lightimgO.png
            /// </summary>
            public const string img_lightimgO_png_assetPath = "ui_art/cardgroupart/img_lightimgO.png";
            /// <summary>
            /// img_lock_default.png
            /// </summary>
            public const string img_lock_default_png = "img_lock_default.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lock_default.png
            /// </summary>
            public const string img_lock_default_png_assetPath = "ui_art/cardgroupart/img_lock_default.png";
            /// <summary>
            /// img_lock_hover.png
            /// </summary>
            public const string img_lock_hover_png = "img_lock_hover.png";
            /// <summary>
            /// ui_art/cardgroupart/img_lock_hover.png
            /// </summary>
            public const string img_lock_hover_png_assetPath = "ui_art/cardgroupart/img_lock_hover.png";
            /// <summary>
            /// img_title_carddecklist.png
            /// </summary>
            public const string img_title_carddecklist_png = "img_title_carddecklist.png";
            /// <summary>
            /// ui_art/cardgroupart/img_title_carddecklist.png
            /// </summary>
            public const string img_title_carddecklist_png_assetPath = "ui_art/cardgroupart/img_title_carddecklist.png";
        }
    }
    public sealed partial class AB
    {
        public sealed partial class UI_ART_CHOOSECARDART
        {
            /// <summary>
            /// ui_art/choosecardart.ab
            /// </summary>
            public const string NAME = "ui_art/choosecardart.ab";
            /// <summary>
            /// comclick.png
            /// </summary>
            public const string comclick_png = "comclick.png";
            /// <summary>
            /// ui_art/choosecardart/comclick.png
            /// </summary>
            public const string comclick_png_assetPath = "ui_art/choosecardart/comclick.png";
            /// <summary>
            /// comdefault.png
            /// </summary>
            public const string comdefault_png = "comdefault.png";
            /// <summary>
            /// ui_art/choosecardart/comdefault.png
            /// </summary>
            public const string comdefault_png_assetPath = "ui_art/choosecardart/comdefault.png";
            /// <summary>
            /// difbg.png
            /// </summary>
            public const string difbg_png = "difbg.png";
            /// <summary>
            /// ui_art/choosecardart/difbg.png
            /// </summary>
            public const string difbg_png_assetPath = "ui_art/choosecardart/difbg.png";
            /// <summary>
            /// difficultclick.png
            /// </summary>
            public const string difficultclick_png = "difficultclick.png";
            /// <summary>
            /// ui_art/choosecardart/difficultclick.png
            /// </summary>
            public const string difficultclick_png_assetPath = "ui_art/choosecardart/difficultclick.png";
            /// <summary>
            /// difficultdefault.png
            /// </summary>
            public const string difficultdefault_png = "difficultdefault.png";
            /// <summary>
            /// ui_art/choosecardart/difficultdefault.png
            /// </summary>
            public const string difficultdefault_png_assetPath = "ui_art/choosecardart/difficultdefault.png";
            /// <summary>
            /// emoclick.png
            /// </summary>
            public const string emoclick_png = "emoclick.png";
            /// <summary>
            /// ui_art/choosecardart/emoclick.png
            /// </summary>
            public const string emoclick_png_assetPath = "ui_art/choosecardart/emoclick.png";
            /// <summary>
            /// emodefault.png
            /// </summary>
            public const string emodefault_png = "emodefault.png";
            /// <summary>
            /// ui_art/choosecardart/emodefault.png
            /// </summary>
            public const string emodefault_png_assetPath = "ui_art/choosecardart/emodefault.png";
            /// <summary>
            /// emoimg.png
            /// </summary>
            public const string emoimg_png = "emoimg.png";
            /// <summary>
            /// ui_art/choosecardart/emoimg.png
            /// </summary>
            public const string emoimg_png_assetPath = "ui_art/choosecardart/emoimg.png";
            /// <summary>
            /// explain_tianti.png
            /// </summary>
            public const string explain_tianti_png = "explain_tianti.png";
            /// <summary>
            /// ui_art/choosecardart/explain_tianti.png
            /// </summary>
            public const string explain_tianti_png_assetPath = "ui_art/choosecardart/explain_tianti.png";
            /// <summary>
            /// img_expprogress_bgd.png
            /// </summary>
            public const string img_expprogress_bgd_png = "img_expprogress_bgd.png";
            /// <summary>
            /// ui_art/choosecardart/img_expprogress_bgd.png
            /// </summary>
            public const string img_expprogress_bgd_png_assetPath = "ui_art/choosecardart/img_expprogress_bgd.png";
            /// <summary>
            /// img_expprogress_light.png
            /// </summary>
            public const string img_expprogress_light_png = "img_expprogress_light.png";
            /// <summary>
            /// ui_art/choosecardart/img_expprogress_light.png
            /// </summary>
            public const string img_expprogress_light_png_assetPath = "ui_art/choosecardart/img_expprogress_light.png";
            /// <summary>
            /// img_gains_equwindow.png
            /// </summary>
            public const string img_gains_equwindow_png = "img_gains_equwindow.png";
            /// <summary>
            /// ui_art/choosecardart/img_gains_equwindow.png
            /// </summary>
            public const string img_gains_equwindow_png_assetPath = "ui_art/choosecardart/img_gains_equwindow.png";
            /// <summary>
            /// img_profile_imagehead1.png
            /// </summary>
            public const string img_profile_imagehead1_png = "img_profile_imagehead1.png";
            /// <summary>
            /// ui_art/choosecardart/img_profile_imagehead1.png
            /// </summary>
            public const string img_profile_imagehead1_png_assetPath = "ui_art/choosecardart/img_profile_imagehead1.png";
            /// <summary>
            /// img_profile_imagehead2.png
            /// </summary>
            public const string img_profile_imagehead2_png = "img_profile_imagehead2.png";
            /// <summary>
            /// ui_art/choosecardart/img_profile_imagehead2.png
            /// </summary>
            public const string img_profile_imagehead2_png_assetPath = "ui_art/choosecardart/img_profile_imagehead2.png";
            /// <summary>
            /// img_profile_imagehead3.png
            /// </summary>
            public const string img_profile_imagehead3_png = "img_profile_imagehead3.png";
            /// <summary>
            /// ui_art/choosecardart/img_profile_imagehead3.png
            /// </summary>
            public const string img_profile_imagehead3_png_assetPath = "ui_art/choosecardart/img_profile_imagehead3.png";
            /// <summary>
            /// img_rank_chess_rkA.png
            /// </summary>
            public const string img_rank_chess_rkA_png = "img_rank_chess_rkA.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkA.png
            /// </summary>
            public const string img_rank_chess_rkA_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkA.png";
            /// <summary>
            /// img_rank_chess_rkA2.png
            /// </summary>
            public const string img_rank_chess_rkA2_png = "img_rank_chess_rkA2.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkA2.png
            /// </summary>
            public const string img_rank_chess_rkA2_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkA2.png";
            /// <summary>
            /// img_rank_chess_rkB.png
            /// </summary>
            public const string img_rank_chess_rkB_png = "img_rank_chess_rkB.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkB.png
            /// </summary>
            public const string img_rank_chess_rkB_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkB.png";
            /// <summary>
            /// img_rank_chess_rkB2.png
            /// </summary>
            public const string img_rank_chess_rkB2_png = "img_rank_chess_rkB2.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkB2.png
            /// </summary>
            public const string img_rank_chess_rkB2_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkB2.png";
            /// <summary>
            /// img_rank_chess_rkC.png
            /// </summary>
            public const string img_rank_chess_rkC_png = "img_rank_chess_rkC.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkC.png
            /// </summary>
            public const string img_rank_chess_rkC_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkC.png";
            /// <summary>
            /// img_rank_chess_rkC2.png
            /// </summary>
            public const string img_rank_chess_rkC2_png = "img_rank_chess_rkC2.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkC2.png
            /// </summary>
            public const string img_rank_chess_rkC2_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkC2.png";
            /// <summary>
            /// img_rank_chess_rkD.png
            /// </summary>
            public const string img_rank_chess_rkD_png = "img_rank_chess_rkD.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkD.png
            /// </summary>
            public const string img_rank_chess_rkD_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkD.png";
            /// <summary>
            /// img_rank_chess_rkD2.png
            /// </summary>
            public const string img_rank_chess_rkD2_png = "img_rank_chess_rkD2.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkD2.png
            /// </summary>
            public const string img_rank_chess_rkD2_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkD2.png";
            /// <summary>
            /// img_rank_chess_rkE.png
            /// </summary>
            public const string img_rank_chess_rkE_png = "img_rank_chess_rkE.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkE.png
            /// </summary>
            public const string img_rank_chess_rkE_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkE.png";
            /// <summary>
            /// img_rank_chess_rkF.png
            /// </summary>
            public const string img_rank_chess_rkF_png = "img_rank_chess_rkF.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_chess_rkF.png
            /// </summary>
            public const string img_rank_chess_rkF_png_assetPath = "ui_art/choosecardart/img_rank_chess_rkF.png";
            /// <summary>
            /// img_rank_itemoutline.png
            /// </summary>
            public const string img_rank_itemoutline_png = "img_rank_itemoutline.png";
            /// <summary>
            /// ui_art/choosecardart/img_rank_itemoutline.png
            /// </summary>
            public const string img_rank_itemoutline_png_assetPath = "ui_art/choosecardart/img_rank_itemoutline.png";
            /// <summary>
            /// item_bg.png
            /// </summary>
            public const string item_bg_png = "item_bg.png";
            /// <summary>
            /// ui_art/choosecardart/item_bg.png
            /// </summary>
            public const string item_bg_png_assetPath = "ui_art/choosecardart/item_bg.png";
            /// <summary>
            /// jinglingimg.png
            /// </summary>
            public const string jinglingimg_png = "jinglingimg.png";
            /// <summary>
            /// ui_art/choosecardart/jinglingimg.png
            /// </summary>
            public const string jinglingimg_png_assetPath = "ui_art/choosecardart/jinglingimg.png";
            /// <summary>
            /// jlingclick.png
            /// </summary>
            public const string jlingclick_png = "jlingclick.png";
            /// <summary>
            /// ui_art/choosecardart/jlingclick.png
            /// </summary>
            public const string jlingclick_png_assetPath = "ui_art/choosecardart/jlingclick.png";
            /// <summary>
            /// jlingdefault.png
            /// </summary>
            public const string jlingdefault_png = "jlingdefault.png";
            /// <summary>
            /// ui_art/choosecardart/jlingdefault.png
            /// </summary>
            public const string jlingdefault_png_assetPath = "ui_art/choosecardart/jlingdefault.png";
            /// <summary>
            /// renclick.png
            /// </summary>
            public const string renclick_png = "renclick.png";
            /// <summary>
            /// ui_art/choosecardart/renclick.png
            /// </summary>
            public const string renclick_png_assetPath = "ui_art/choosecardart/renclick.png";
            /// <summary>
            /// rendefault.png
            /// </summary>
            public const string rendefault_png = "rendefault.png";
            /// <summary>
            /// ui_art/choosecardart/rendefault.png
            /// </summary>
            public const string rendefault_png_assetPath = "ui_art/choosecardart/rendefault.png";
            /// <summary>
            /// renleiimg.png
            /// </summary>
            public const string renleiimg_png = "renleiimg.png";
            /// <summary>
            /// ui_art/choosecardart/renleiimg.png
            /// </summary>
            public const string renleiimg_png_assetPath = "ui_art/choosecardart/renleiimg.png";
            /// <summary>
            /// simpleclick.png
            /// </summary>
            public const string simpleclick_png = "simpleclick.png";
            /// <summary>
            /// ui_art/choosecardart/simpleclick.png
            /// </summary>
            public const string simpleclick_png_assetPath = "ui_art/choosecardart/simpleclick.png";
            /// <summary>
            /// simpledefault.png
            /// </summary>
            public const string simpledefault_png = "simpledefault.png";
            /// <summary>
            /// ui_art/choosecardart/simpledefault.png
            /// </summary>
            public const string simpledefault_png_assetPath = "ui_art/choosecardart/simpledefault.png";
            /// <summary>
            /// tiantileftbtb.png
            /// </summary>
            public const string tiantileftbtb_png = "tiantileftbtb.png";
            /// <summary>
            /// ui_art/choosecardart/tiantileftbtb.png
            /// </summary>
            public const string tiantileftbtb_png_assetPath = "ui_art/choosecardart/tiantileftbtb.png";
            /// <summary>
            /// wangclick.png
            /// </summary>
            public const string wangclick_png = "wangclick.png";
            /// <summary>
            /// ui_art/choosecardart/wangclick.png
            /// </summary>
            public const string wangclick_png_assetPath = "ui_art/choosecardart/wangclick.png";
            /// <summary>
            /// wangdefault.png
            /// </summary>
            public const string wangdefault_png = "wangdefault.png";
            /// <summary>
            /// ui_art/choosecardart/wangdefault.png
            /// </summary>
            public const string wangdefault_png_assetPath = "ui_art/choosecardart/wangdefault.png";
            /// <summary>
            /// wanglingimg.png
            /// </summary>
            public const string wanglingimg_png = "wanglingimg.png";
            /// <summary>
            /// ui_art/choosecardart/wanglingimg.png
            /// </summary>
            public const string wanglingimg_png_assetPath = "ui_art/choosecardart/wanglingimg.png";
        }
    }
    public sealed partial class AB
    {
        public sealed partial class UI_ART_CHOOSEFIGHTDECK
        {
            /// <summary>
            /// ui_art/choosefightdeck.ab
            /// </summary>
            public const string NAME = "ui_art/choosefightdeck.ab";
            /// <summary>
            /// amenddeck.png
            /// </summary>
            public const string amenddeck_png = "amenddeck.png";
            /// <summary>
            /// ui_art/choosefightdeck/amenddeck.png
            /// </summary>
            public const string amenddeck_png_assetPath = "ui_art/choosefightdeck/amenddeck.png";
            /// <summary>
            /// btn_page_nnp.png
            /// </summary>
            public const string btn_page_nnp_png = "btn_page_nnp.png";
            /// <summary>
            /// ui_art/choosefightdeck/btn_page_nnp.png
            /// </summary>
            public const string btn_page_nnp_png_assetPath = "ui_art/choosefightdeck/btn_page_nnp.png";
            /// <summary>
            /// finshdeck.png
            /// </summary>
            public const string finshdeck_png = "finshdeck.png";
            /// <summary>
            /// ui_art/choosefightdeck/finshdeck.png
            /// </summary>
            public const string finshdeck_png_assetPath = "ui_art/choosefightdeck/finshdeck.png";
            /// <summary>
            /// friendChallenge.png
            /// </summary>
            public const string friendChallenge_png = "friendChallenge.png";
            /// <summary>
            /// ui_art/choosefightdeck/friendChallenge.png
            /// </summary>
            public const string friendChallenge_png_assetPath = "ui_art/choosefightdeck/friendChallenge.png";
            /// <summary>
            /// offsetImageA.png
            /// </summary>
            public const string offsetImageA_png = "offsetImageA.png";
            /// <summary>
            /// ui_art/choosefightdeck/offsetImageA.png
            /// </summary>
            public const string offsetImageA_png_assetPath = "ui_art/choosefightdeck/offsetImageA.png";
            /// <summary>
            /// RankMode.png
            /// </summary>
            public const string RankMode_png = "RankMode.png";
            /// <summary>
            /// ui_art/choosefightdeck/RankMode.png
            /// </summary>
            public const string RankMode_png_assetPath = "ui_art/choosefightdeck/RankMode.png";
            /// <summary>
            /// seekanalogue.png
            /// </summary>
            public const string seekanalogue_png = "seekanalogue.png";
            /// <summary>
            /// ui_art/choosefightdeck/seekanalogue.png
            /// </summary>
            public const string seekanalogue_png_assetPath = "ui_art/choosefightdeck/seekanalogue.png";
            /// <summary>
            /// showalldeck.png
            /// </summary>
            public const string showalldeck_png = "showalldeck.png";
            /// <summary>
            /// ui_art/choosefightdeck/showalldeck.png
            /// </summary>
            public const string showalldeck_png_assetPath = "ui_art/choosefightdeck/showalldeck.png";
            /// <summary>
            /// tex_cardlibrary.png
            /// </summary>
            public const string tex_cardlibrary_png = "tex_cardlibrary.png";
            /// <summary>
            /// ui_art/choosefightdeck/tex_cardlibrary.png
            /// </summary>
            public const string tex_cardlibrary_png_assetPath = "ui_art/choosefightdeck/tex_cardlibrary.png";
            /// <summary>
            /// tex_cardlibrary_box.png
            /// </summary>
            public const string tex_cardlibrary_box_png = "tex_cardlibrary_box.png";
            /// <summary>
            /// ui_art/choosefightdeck/tex_cardlibrary_box.png
            /// </summary>
            public const string tex_cardlibrary_box_png_assetPath = "ui_art/choosefightdeck/tex_cardlibrary_box.png";
        }
    }
    public sealed partial class AB
    {
        public sealed partial class UI_ART_COLLECTION
        {
            /// <summary>
            /// ui_art/collection.ab
            /// </summary>
            public const string NAME = "ui_art/collection.ab";
            /// <summary>
            /// archer.png
            /// </summary>
            public const string archer_png = "archer.png";
            /// <summary>
            /// ui_art/collection/archer.png
            /// </summary>
            public const string archer_png_assetPath = "ui_art/collection/archer.png";
            /// <summary>
            /// baglist_cardtypediffer_disabled.png
            /// </summary>
            public const string baglist_cardtypediffer_disabled_png = "baglist_cardtypediffer_disabled.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypediffer_disabled.png
            /// </summary>
            public const string baglist_cardtypediffer_disabled_png_assetPath = "ui_art/collection/baglist_cardtypediffer_disabled.png";
            /// <summary>
            /// baglist_cardtypediffer_light.png
            /// </summary>
            public const string baglist_cardtypediffer_light_png = "baglist_cardtypediffer_light.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypediffer_light.png
            /// </summary>
            public const string baglist_cardtypediffer_light_png_assetPath = "ui_art/collection/baglist_cardtypediffer_light.png";
            /// <summary>
            /// baglist_cardtypediffer_off.png
            /// </summary>
            public const string baglist_cardtypediffer_off_png = "baglist_cardtypediffer_off.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypediffer_off.png
            /// </summary>
            public const string baglist_cardtypediffer_off_png_assetPath = "ui_art/collection/baglist_cardtypediffer_off.png";
            /// <summary>
            /// baglist_cardtypediffer_on.png
            /// </summary>
            public const string baglist_cardtypediffer_on_png = "baglist_cardtypediffer_on.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypediffer_on.png
            /// </summary>
            public const string baglist_cardtypediffer_on_png_assetPath = "ui_art/collection/baglist_cardtypediffer_on.png";
            /// <summary>
            /// baglist_cardtypegolden_disabled.png
            /// </summary>
            public const string baglist_cardtypegolden_disabled_png = "baglist_cardtypegolden_disabled.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypegolden_disabled.png
            /// </summary>
            public const string baglist_cardtypegolden_disabled_png_assetPath = "ui_art/collection/baglist_cardtypegolden_disabled.png";
            /// <summary>
            /// baglist_cardtypegolden_light.png
            /// </summary>
            public const string baglist_cardtypegolden_light_png = "baglist_cardtypegolden_light.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypegolden_light.png
            /// </summary>
            public const string baglist_cardtypegolden_light_png_assetPath = "ui_art/collection/baglist_cardtypegolden_light.png";
            /// <summary>
            /// baglist_cardtypegolden_off.png
            /// </summary>
            public const string baglist_cardtypegolden_off_png = "baglist_cardtypegolden_off.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypegolden_off.png
            /// </summary>
            public const string baglist_cardtypegolden_off_png_assetPath = "ui_art/collection/baglist_cardtypegolden_off.png";
            /// <summary>
            /// baglist_cardtypegolden_on.png
            /// </summary>
            public const string baglist_cardtypegolden_on_png = "baglist_cardtypegolden_on.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypegolden_on.png
            /// </summary>
            public const string baglist_cardtypegolden_on_png_assetPath = "ui_art/collection/baglist_cardtypegolden_on.png";
            /// <summary>
            /// baglist_cardtypenorma_disabled.png
            /// </summary>
            public const string baglist_cardtypenorma_disabled_png = "baglist_cardtypenorma_disabled.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypenorma_disabled.png
            /// </summary>
            public const string baglist_cardtypenorma_disabled_png_assetPath = "ui_art/collection/baglist_cardtypenorma_disabled.png";
            /// <summary>
            /// baglist_cardtypenorma_light.png
            /// </summary>
            public const string baglist_cardtypenorma_light_png = "baglist_cardtypenorma_light.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypenorma_light.png
            /// </summary>
            public const string baglist_cardtypenorma_light_png_assetPath = "ui_art/collection/baglist_cardtypenorma_light.png";
            /// <summary>
            /// baglist_cardtypenorma_off.png
            /// </summary>
            public const string baglist_cardtypenorma_off_png = "baglist_cardtypenorma_off.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypenorma_off.png
            /// </summary>
            public const string baglist_cardtypenorma_off_png_assetPath = "ui_art/collection/baglist_cardtypenorma_off.png";
            /// <summary>
            /// baglist_cardtypenorma_on.png
            /// </summary>
            public const string baglist_cardtypenorma_on_png = "baglist_cardtypenorma_on.png";
            /// <summary>
            /// ui_art/collection/baglist_cardtypenorma_on.png
            /// </summary>
            public const string baglist_cardtypenorma_on_png_assetPath = "ui_art/collection/baglist_cardtypenorma_on.png";
            /// <summary>
            /// blank.png
            /// </summary>
            public const string blank_png = "blank.png";
            /// <summary>
            /// ui_art/collection/blank.png
            /// </summary>
            public const string blank_png_assetPath = "ui_art/collection/blank.png";
            /// <summary>
            /// book.png
            /// </summary>
            public const string book_png = "book.png";
            /// <summary>
            /// ui_art/collection/book.png
            /// </summary>
            public const string book_png_assetPath = "ui_art/collection/book.png";
            /// <summary>
            /// btn_all_default.png
            /// </summary>
            public const string btn_all_default_png = "btn_all_default.png";
            /// <summary>
            /// ui_art/collection/btn_all_default.png
            /// </summary>
            public const string btn_all_default_png_assetPath = "ui_art/collection/btn_all_default.png";
            /// <summary>
            /// btn_all_hover.png
            /// </summary>
            public const string btn_all_hover_png = "btn_all_hover.png";
            /// <summary>
            /// ui_art/collection/btn_all_hover.png
            /// </summary>
            public const string btn_all_hover_png_assetPath = "ui_art/collection/btn_all_hover.png";
            /// <summary>
            /// btn_all_pressed.png
            /// </summary>
            public const string btn_all_pressed_png = "btn_all_pressed.png";
            /// <summary>
            /// ui_art/collection/btn_all_pressed.png
            /// </summary>
            public const string btn_all_pressed_png_assetPath = "ui_art/collection/btn_all_pressed.png";
            /// <summary>
            /// btn_createbtn_default.png
            /// </summary>
            public const string btn_createbtn_default_png = "btn_createbtn_default.png";
            /// <summary>
            /// ui_art/collection/btn_createbtn_default.png
            /// </summary>
            public const string btn_createbtn_default_png_assetPath = "ui_art/collection/btn_createbtn_default.png";
            /// <summary>
            /// btn_create_hover.png
            /// </summary>
            public const string btn_create_hover_png = "btn_create_hover.png";
            /// <summary>
            /// ui_art/collection/btn_create_hover.png
            /// </summary>
            public const string btn_create_hover_png_assetPath = "ui_art/collection/btn_create_hover.png";
            /// <summary>
            /// btn_create_pressed.png
            /// </summary>
            public const string btn_create_pressed_png = "btn_create_pressed.png";
            /// <summary>
            /// ui_art/collection/btn_create_pressed.png
            /// </summary>
            public const string btn_create_pressed_png_assetPath = "ui_art/collection/btn_create_pressed.png";
            /// <summary>
            /// btn_false_default.png
            /// </summary>
            public const string btn_false_default_png = "btn_false_default.png";
            /// <summary>
            /// ui_art/collection/btn_false_default.png
            /// </summary>
            public const string btn_false_default_png_assetPath = "ui_art/collection/btn_false_default.png";
            /// <summary>
            /// btn_false_hover.png
            /// </summary>
            public const string btn_false_hover_png = "btn_false_hover.png";
            /// <summary>
            /// ui_art/collection/btn_false_hover.png
            /// </summary>
            public const string btn_false_hover_png_assetPath = "ui_art/collection/btn_false_hover.png";
            /// <summary>
            /// btn_false_pressed.png
            /// </summary>
            public const string btn_false_pressed_png = "btn_false_pressed.png";
            /// <summary>
            /// ui_art/collection/btn_false_pressed.png
            /// </summary>
            public const string btn_false_pressed_png_assetPath = "ui_art/collection/btn_false_pressed.png";
            /// <summary>
            /// btn_librarydel_default.png
            /// </summary>
            public const string btn_librarydel_default_png = "btn_librarydel_default.png";
            /// <summary>
            /// ui_art/collection/btn_librarydel_default.png
            /// </summary>
            public const string btn_librarydel_default_png_assetPath = "ui_art/collection/btn_librarydel_default.png";
            /// <summary>
            /// btn_librarydel_hover.png
            /// </summary>
            public const string btn_librarydel_hover_png = "btn_librarydel_hover.png";
            /// <summary>
            /// ui_art/collection/btn_librarydel_hover.png
            /// </summary>
            public const string btn_librarydel_hover_png_assetPath = "ui_art/collection/btn_librarydel_hover.png";
            /// <summary>
            /// btn_librarydel_press.png
            /// </summary>
            public const string btn_librarydel_press_png = "btn_librarydel_press.png";
            /// <summary>
            /// ui_art/collection/btn_librarydel_press.png
            /// </summary>
            public const string btn_librarydel_press_png_assetPath = "ui_art/collection/btn_librarydel_press.png";
            /// <summary>
            /// btn_lvA.png
            /// </summary>
            public const string btn_lvA_png = "btn_lvA.png";
            /// <summary>
            /// ui_art/collection/btn_lvA.png
            /// </summary>
            public const string btn_lvA_png_assetPath = "ui_art/collection/btn_lvA.png";
            /// <summary>
            /// btn_lvA_light.png
            /// </summary>
            public const string btn_lvA_light_png = "btn_lvA_light.png";
            /// <summary>
            /// ui_art/collection/btn_lvA_light.png
            /// </summary>
            public const string btn_lvA_light_png_assetPath = "ui_art/collection/btn_lvA_light.png";
            /// <summary>
            /// btn_lvB.png
            /// </summary>
            public const string btn_lvB_png = "btn_lvB.png";
            /// <summary>
            /// ui_art/collection/btn_lvB.png
            /// </summary>
            public const string btn_lvB_png_assetPath = "ui_art/collection/btn_lvB.png";
            /// <summary>
            /// btn_lvB_light.png
            /// </summary>
            public const string btn_lvB_light_png = "btn_lvB_light.png";
            /// <summary>
            /// ui_art/collection/btn_lvB_light.png
            /// </summary>
            public const string btn_lvB_light_png_assetPath = "ui_art/collection/btn_lvB_light.png";
            /// <summary>
            /// btn_lvC.png
            /// </summary>
            public const string btn_lvC_png = "btn_lvC.png";
            /// <summary>
            /// ui_art/collection/btn_lvC.png
            /// </summary>
            public const string btn_lvC_png_assetPath = "ui_art/collection/btn_lvC.png";
            /// <summary>
            /// btn_lvC_light.png
            /// </summary>
            public const string btn_lvC_light_png = "btn_lvC_light.png";
            /// <summary>
            /// ui_art/collection/btn_lvC_light.png
            /// </summary>
            public const string btn_lvC_light_png_assetPath = "ui_art/collection/btn_lvC_light.png";
            /// <summary>
            /// btn_lvD.png
            /// </summary>
            public const string btn_lvD_png = "btn_lvD.png";
            /// <summary>
            /// ui_art/collection/btn_lvD.png
            /// </summary>
            public const string btn_lvD_png_assetPath = "ui_art/collection/btn_lvD.png";
            /// <summary>
            /// btn_lvD_light.png
            /// </summary>
            public const string btn_lvD_light_png = "btn_lvD_light.png";
            /// <summary>
            /// ui_art/collection/btn_lvD_light.png
            /// </summary>
            public const string btn_lvD_light_png_assetPath = "ui_art/collection/btn_lvD_light.png";
            /// <summary>
            /// btn_lvS.png
            /// </summary>
            public const string btn_lvS_png = "btn_lvS.png";
            /// <summary>
            /// ui_art/collection/btn_lvS.png
            /// </summary>
            public const string btn_lvS_png_assetPath = "ui_art/collection/btn_lvS.png";
            /// <summary>
            /// btn_lvS_light.png
            /// </summary>
            public const string btn_lvS_light_png = "btn_lvS_light.png";
            /// <summary>
            /// ui_art/collection/btn_lvS_light.png
            /// </summary>
            public const string btn_lvS_light_png_assetPath = "ui_art/collection/btn_lvS_light.png";
            /// <summary>
            /// btn_ordertype.png
            /// </summary>
            public const string btn_ordertype_png = "btn_ordertype.png";
            /// <summary>
            /// ui_art/collection/btn_ordertype.png
            /// </summary>
            public const string btn_ordertype_png_assetPath = "ui_art/collection/btn_ordertype.png";
            /// <summary>
            /// btn_ordertype_ascd.png
            /// </summary>
            public const string btn_ordertype_ascd_png = "btn_ordertype_ascd.png";
            /// <summary>
            /// ui_art/collection/btn_ordertype_ascd.png
            /// </summary>
            public const string btn_ordertype_ascd_png_assetPath = "ui_art/collection/btn_ordertype_ascd.png";
            /// <summary>
            /// btn_ordertype_descd.png
            /// </summary>
            public const string btn_ordertype_descd_png = "btn_ordertype_descd.png";
            /// <summary>
            /// ui_art/collection/btn_ordertype_descd.png
            /// </summary>
            public const string btn_ordertype_descd_png_assetPath = "ui_art/collection/btn_ordertype_descd.png";
            /// <summary>
            /// btn_page_nnp.png
            /// </summary>
            public const string btn_page_nnp_png = "btn_page_nnp.png";
            /// <summary>
            /// ui_art/collection/btn_page_nnp.png
            /// </summary>
            public const string btn_page_nnp_png_assetPath = "ui_art/collection/btn_page_nnp.png";
            /// <summary>
            /// btn_search_typeA01.png
            /// </summary>
            public const string btn_search_typeA01_png = "btn_search_typeA01.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA01.png
            /// </summary>
            public const string btn_search_typeA01_png_assetPath = "ui_art/collection/btn_search_typeA01.png";
            /// <summary>
            /// btn_search_typeA01_light.png
            /// </summary>
            public const string btn_search_typeA01_light_png = "btn_search_typeA01_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA01_light.png
            /// </summary>
            public const string btn_search_typeA01_light_png_assetPath = "ui_art/collection/btn_search_typeA01_light.png";
            /// <summary>
            /// btn_search_typeA02.png
            /// </summary>
            public const string btn_search_typeA02_png = "btn_search_typeA02.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA02.png
            /// </summary>
            public const string btn_search_typeA02_png_assetPath = "ui_art/collection/btn_search_typeA02.png";
            /// <summary>
            /// btn_search_typeA02_light.png
            /// </summary>
            public const string btn_search_typeA02_light_png = "btn_search_typeA02_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA02_light.png
            /// </summary>
            public const string btn_search_typeA02_light_png_assetPath = "ui_art/collection/btn_search_typeA02_light.png";
            /// <summary>
            /// btn_search_typeA03.png
            /// </summary>
            public const string btn_search_typeA03_png = "btn_search_typeA03.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA03.png
            /// </summary>
            public const string btn_search_typeA03_png_assetPath = "ui_art/collection/btn_search_typeA03.png";
            /// <summary>
            /// btn_search_typeA03_light.png
            /// </summary>
            public const string btn_search_typeA03_light_png = "btn_search_typeA03_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA03_light.png
            /// </summary>
            public const string btn_search_typeA03_light_png_assetPath = "ui_art/collection/btn_search_typeA03_light.png";
            /// <summary>
            /// btn_search_typeA04.png
            /// </summary>
            public const string btn_search_typeA04_png = "btn_search_typeA04.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA04.png
            /// </summary>
            public const string btn_search_typeA04_png_assetPath = "ui_art/collection/btn_search_typeA04.png";
            /// <summary>
            /// btn_search_typeA04_light.png
            /// </summary>
            public const string btn_search_typeA04_light_png = "btn_search_typeA04_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeA04_light.png
            /// </summary>
            public const string btn_search_typeA04_light_png_assetPath = "ui_art/collection/btn_search_typeA04_light.png";
            /// <summary>
            /// btn_search_typeB01.png
            /// </summary>
            public const string btn_search_typeB01_png = "btn_search_typeB01.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeB01.png
            /// </summary>
            public const string btn_search_typeB01_png_assetPath = "ui_art/collection/btn_search_typeB01.png";
            /// <summary>
            /// btn_search_typeB01_light.png
            /// </summary>
            public const string btn_search_typeB01_light_png = "btn_search_typeB01_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeB01_light.png
            /// </summary>
            public const string btn_search_typeB01_light_png_assetPath = "ui_art/collection/btn_search_typeB01_light.png";
            /// <summary>
            /// btn_search_typeB02.png
            /// </summary>
            public const string btn_search_typeB02_png = "btn_search_typeB02.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeB02.png
            /// </summary>
            public const string btn_search_typeB02_png_assetPath = "ui_art/collection/btn_search_typeB02.png";
            /// <summary>
            /// btn_search_typeB02_light.png
            /// </summary>
            public const string btn_search_typeB02_light_png = "btn_search_typeB02_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeB02_light.png
            /// </summary>
            public const string btn_search_typeB02_light_png_assetPath = "ui_art/collection/btn_search_typeB02_light.png";
            /// <summary>
            /// btn_search_typeC01.png
            /// </summary>
            public const string btn_search_typeC01_png = "btn_search_typeC01.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeC01.png
            /// </summary>
            public const string btn_search_typeC01_png_assetPath = "ui_art/collection/btn_search_typeC01.png";
            /// <summary>
            /// btn_search_typeC01_light.png
            /// </summary>
            public const string btn_search_typeC01_light_png = "btn_search_typeC01_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeC01_light.png
            /// </summary>
            public const string btn_search_typeC01_light_png_assetPath = "ui_art/collection/btn_search_typeC01_light.png";
            /// <summary>
            /// btn_search_typeC02.png
            /// </summary>
            public const string btn_search_typeC02_png = "btn_search_typeC02.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeC02.png
            /// </summary>
            public const string btn_search_typeC02_png_assetPath = "ui_art/collection/btn_search_typeC02.png";
            /// <summary>
            /// btn_search_typeC02_light.png
            /// </summary>
            public const string btn_search_typeC02_light_png = "btn_search_typeC02_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeC02_light.png
            /// </summary>
            public const string btn_search_typeC02_light_png_assetPath = "ui_art/collection/btn_search_typeC02_light.png";
            /// <summary>
            /// btn_search_typeC03.png
            /// </summary>
            public const string btn_search_typeC03_png = "btn_search_typeC03.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeC03.png
            /// </summary>
            public const string btn_search_typeC03_png_assetPath = "ui_art/collection/btn_search_typeC03.png";
            /// <summary>
            /// btn_search_typeC03_light.png
            /// </summary>
            public const string btn_search_typeC03_light_png = "btn_search_typeC03_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeC03_light.png
            /// </summary>
            public const string btn_search_typeC03_light_png_assetPath = "ui_art/collection/btn_search_typeC03_light.png";
            /// <summary>
            /// btn_search_typeD.png
            /// </summary>
            public const string btn_search_typeD_png = "btn_search_typeD.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeD.png
            /// </summary>
            public const string btn_search_typeD_png_assetPath = "ui_art/collection/btn_search_typeD.png";
            /// <summary>
            /// btn_search_typeD_light.png
            /// </summary>
            public const string btn_search_typeD_light_png = "btn_search_typeD_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeD_light.png
            /// </summary>
            public const string btn_search_typeD_light_png_assetPath = "ui_art/collection/btn_search_typeD_light.png";
            /// <summary>
            /// btn_search_typeE.png
            /// </summary>
            public const string btn_search_typeE_png = "btn_search_typeE.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeE.png
            /// </summary>
            public const string btn_search_typeE_png_assetPath = "ui_art/collection/btn_search_typeE.png";
            /// <summary>
            /// btn_search_typeE_light.png
            /// </summary>
            public const string btn_search_typeE_light_png = "btn_search_typeE_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeE_light.png
            /// </summary>
            public const string btn_search_typeE_light_png_assetPath = "ui_art/collection/btn_search_typeE_light.png";
            /// <summary>
            /// btn_search_typeF.png
            /// </summary>
            public const string btn_search_typeF_png = "btn_search_typeF.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeF.png
            /// </summary>
            public const string btn_search_typeF_png_assetPath = "ui_art/collection/btn_search_typeF.png";
            /// <summary>
            /// btn_search_typeF_light.png
            /// </summary>
            public const string btn_search_typeF_light_png = "btn_search_typeF_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeF_light.png
            /// </summary>
            public const string btn_search_typeF_light_png_assetPath = "ui_art/collection/btn_search_typeF_light.png";
            /// <summary>
            /// btn_search_typeG.png
            /// </summary>
            public const string btn_search_typeG_png = "btn_search_typeG.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeG.png
            /// </summary>
            public const string btn_search_typeG_png_assetPath = "ui_art/collection/btn_search_typeG.png";
            /// <summary>
            /// btn_search_typeG_light.png
            /// </summary>
            public const string btn_search_typeG_light_png = "btn_search_typeG_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeG_light.png
            /// </summary>
            public const string btn_search_typeG_light_png_assetPath = "ui_art/collection/btn_search_typeG_light.png";
            /// <summary>
            /// btn_search_typeS.png
            /// </summary>
            public const string btn_search_typeS_png = "btn_search_typeS.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeS.png
            /// </summary>
            public const string btn_search_typeS_png_assetPath = "ui_art/collection/btn_search_typeS.png";
            /// <summary>
            /// btn_search_typeS_light.png
            /// </summary>
            public const string btn_search_typeS_light_png = "btn_search_typeS_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeS_light.png
            /// </summary>
            public const string btn_search_typeS_light_png_assetPath = "ui_art/collection/btn_search_typeS_light.png";
            /// <summary>
            /// btn_search_typeZ.png
            /// </summary>
            public const string btn_search_typeZ_png = "btn_search_typeZ.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeZ.png
            /// </summary>
            public const string btn_search_typeZ_png_assetPath = "ui_art/collection/btn_search_typeZ.png";
            /// <summary>
            /// btn_search_typeZ_light.png
            /// </summary>
            public const string btn_search_typeZ_light_png = "btn_search_typeZ_light.png";
            /// <summary>
            /// ui_art/collection/btn_search_typeZ_light.png
            /// </summary>
            public const string btn_search_typeZ_light_png_assetPath = "ui_art/collection/btn_search_typeZ_light.png";
            /// <summary>
            /// btn_tagA_light.png
            /// </summary>
            public const string btn_tagA_light_png = "btn_tagA_light.png";
            /// <summary>
            /// ui_art/collection/btn_tagA_light.png
            /// </summary>
            public const string btn_tagA_light_png_assetPath = "ui_art/collection/btn_tagA_light.png";
            /// <summary>
            /// btn_tagA_unlight.png
            /// </summary>
            public const string btn_tagA_unlight_png = "btn_tagA_unlight.png";
            /// <summary>
            /// ui_art/collection/btn_tagA_unlight.png
            /// </summary>
            public const string btn_tagA_unlight_png_assetPath = "ui_art/collection/btn_tagA_unlight.png";
            /// <summary>
            /// btn_tagB_light.png
            /// </summary>
            public const string btn_tagB_light_png = "btn_tagB_light.png";
            /// <summary>
            /// ui_art/collection/btn_tagB_light.png
            /// </summary>
            public const string btn_tagB_light_png_assetPath = "ui_art/collection/btn_tagB_light.png";
            /// <summary>
            /// btn_tagB_unlight.png
            /// </summary>
            public const string btn_tagB_unlight_png = "btn_tagB_unlight.png";
            /// <summary>
            /// ui_art/collection/btn_tagB_unlight.png
            /// </summary>
            public const string btn_tagB_unlight_png_assetPath = "ui_art/collection/btn_tagB_unlight.png";
            /// <summary>
            /// btn_tagC_light.png
            /// </summary>
            public const string btn_tagC_light_png = "btn_tagC_light.png";
            /// <summary>
            /// ui_art/collection/btn_tagC_light.png
            /// </summary>
            public const string btn_tagC_light_png_assetPath = "ui_art/collection/btn_tagC_light.png";
            /// <summary>
            /// btn_tagC_unlight.png
            /// </summary>
            public const string btn_tagC_unlight_png = "btn_tagC_unlight.png";
            /// <summary>
            /// ui_art/collection/btn_tagC_unlight.png
            /// </summary>
            public const string btn_tagC_unlight_png_assetPath = "ui_art/collection/btn_tagC_unlight.png";
            /// <summary>
            /// btn_tagD_light.png
            /// </summary>
            public const string btn_tagD_light_png = "btn_tagD_light.png";
            /// <summary>
            /// ui_art/collection/btn_tagD_light.png
            /// </summary>
            public const string btn_tagD_light_png_assetPath = "ui_art/collection/btn_tagD_light.png";
            /// <summary>
            /// btn_tagD_unlight.png
            /// </summary>
            public const string btn_tagD_unlight_png = "btn_tagD_unlight.png";
            /// <summary>
            /// ui_art/collection/btn_tagD_unlight.png
            /// </summary>
            public const string btn_tagD_unlight_png_assetPath = "ui_art/collection/btn_tagD_unlight.png";
            /// <summary>
            /// btn_tagE_light.png
            /// </summary>
            public const string btn_tagE_light_png = "btn_tagE_light.png";
            /// <summary>
            /// ui_art/collection/btn_tagE_light.png
            /// </summary>
            public const string btn_tagE_light_png_assetPath = "ui_art/collection/btn_tagE_light.png";
            /// <summary>
            /// btn_tagE_unlight.png
            /// </summary>
            public const string btn_tagE_unlight_png = "btn_tagE_unlight.png";
            /// <summary>
            /// ui_art/collection/btn_tagE_unlight.png
            /// </summary>
            public const string btn_tagE_unlight_png_assetPath = "ui_art/collection/btn_tagE_unlight.png";
            /// <summary>
            /// btn_tagF_light.png
            /// </summary>
            public const string btn_tagF_light_png = "btn_tagF_light.png";
            /// <summary>
            /// ui_art/collection/btn_tagF_light.png
            /// </summary>
            public const string btn_tagF_light_png_assetPath = "ui_art/collection/btn_tagF_light.png";
            /// <summary>
            /// btn_tagF_unlight.png
            /// </summary>
            public const string btn_tagF_unlight_png = "btn_tagF_unlight.png";
            /// <summary>
            /// ui_art/collection/btn_tagF_unlight.png
            /// </summary>
            public const string btn_tagF_unlight_png_assetPath = "ui_art/collection/btn_tagF_unlight.png";
            /// <summary>
            /// btn_true_default.png
            /// </summary>
            public const string btn_true_default_png = "btn_true_default.png";
            /// <summary>
            /// ui_art/collection/btn_true_default.png
            /// </summary>
            public const string btn_true_default_png_assetPath = "ui_art/collection/btn_true_default.png";
            /// <summary>
            /// btn_true_hover.png
            /// </summary>
            public const string btn_true_hover_png = "btn_true_hover.png";
            /// <summary>
            /// ui_art/collection/btn_true_hover.png
            /// </summary>
            public const string btn_true_hover_png_assetPath = "ui_art/collection/btn_true_hover.png";
            /// <summary>
            /// btn_true_pressed.png
            /// </summary>
            public const string btn_true_pressed_png = "btn_true_pressed.png";
            /// <summary>
            /// ui_art/collection/btn_true_pressed.png
            /// </summary>
            public const string btn_true_pressed_png_assetPath = "ui_art/collection/btn_true_pressed.png";
            /// <summary>
            /// cardbox_library.png
            /// </summary>
            public const string cardbox_library_png = "cardbox_library.png";
            /// <summary>
            /// ui_art/collection/cardbox_library.png
            /// </summary>
            public const string cardbox_library_png_assetPath = "ui_art/collection/cardbox_library.png";
            /// <summary>
            /// choose_list_default.png
            /// </summary>
            public const string choose_list_default_png = "choose_list_default.png";
            /// <summary>
            /// ui_art/collection/choose_list_default.png
            /// </summary>
            public const string choose_list_default_png_assetPath = "ui_art/collection/choose_list_default.png";
            /// <summary>
            /// choose_list_list.png
            /// </summary>
            public const string choose_list_list_png = "choose_list_list.png";
            /// <summary>
            /// ui_art/collection/choose_list_list.png
            /// </summary>
            public const string choose_list_list_png_assetPath = "ui_art/collection/choose_list_list.png";
            /// <summary>
            /// choose_list_top.png
            /// </summary>
            public const string choose_list_top_png = "choose_list_top.png";
            /// <summary>
            /// ui_art/collection/choose_list_top.png
            /// </summary>
            public const string choose_list_top_png_assetPath = "ui_art/collection/choose_list_top.png";
            /// <summary>
            /// kuang_EM.png
            /// </summary>
            public const string kuang_EM_png = "kuang_EM.png";
            /// <summary>
            /// ui_art/collection/kuang_EM.png
            /// </summary>
            public const string kuang_EM_png_assetPath = "ui_art/collection/kuang_EM.png";
            /// <summary>
            /// kuang_JL.png
            /// </summary>
            public const string kuang_JL_png = "kuang_JL.png";
            /// <summary>
            /// ui_art/collection/kuang_JL.png
            /// </summary>
            public const string kuang_JL_png_assetPath = "ui_art/collection/kuang_JL.png";
            /// <summary>
            /// kuang_RL.png
            /// </summary>
            public const string kuang_RL_png = "kuang_RL.png";
            /// <summary>
            /// ui_art/collection/kuang_RL.png
            /// </summary>
            public const string kuang_RL_png_assetPath = "ui_art/collection/kuang_RL.png";
            /// <summary>
            /// kuang_WL.png
            /// </summary>
            public const string kuang_WL_png = "kuang_WL.png";
            /// <summary>
            /// ui_art/collection/kuang_WL.png
            /// </summary>
            public const string kuang_WL_png_assetPath = "ui_art/collection/kuang_WL.png";
            /// <summary>
            /// switch_btn.png
            /// </summary>
            public const string switch_btn_png = "switch_btn.png";
            /// <summary>
            /// ui_art/collection/switch_btn.png
            /// </summary>
            public const string switch_btn_png_assetPath = "ui_art/collection/switch_btn.png";
            /// <summary>
            /// switch_btn_bottom.png
            /// </summary>
            public const string switch_btn_bottom_png = "switch_btn_bottom.png";
            /// <summary>
            /// ui_art/collection/switch_btn_bottom.png
            /// </summary>
            public const string switch_btn_bottom_png_assetPath = "ui_art/collection/switch_btn_bottom.png";
            /// <summary>
            /// sword.png
            /// </summary>
            public const string sword_png = "sword.png";
            /// <summary>
            /// ui_art/collection/sword.png
            /// </summary>
            public const string sword_png_assetPath = "ui_art/collection/sword.png";
            /// <summary>
            /// txtbox_search.png
            /// </summary>
            public const string txtbox_search_png = "txtbox_search.png";
            /// <summary>
            /// ui_art/collection/txtbox_search.png
            /// </summary>
            public const string txtbox_search_png_assetPath = "ui_art/collection/txtbox_search.png";
        }
    }
}

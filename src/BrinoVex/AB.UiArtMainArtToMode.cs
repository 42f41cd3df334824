using System;

// ReSharper disable InconsistentNaming
// ReSharper disable IdentifierTypo

namespace BrinoVex
{
    /// <summary>
    /// 资源名称
    /// </summary>
    public sealed partial class AB
    {
        /// <summary>
        /// 资源包：ui_art/mainart.ab
        /// </summary>
        public sealed class UI_ART_MAINART
        {
            /// <summary>
            /// 资源包路径
            /// </summary>
            public const String NAME = "ui_art/mainart.ab";

            /// <summary>
            /// 资源：btn_menutoplist_first2_default
            /// </summary>
            public const String btn_menutoplist_first2_default_png = "btn_menutoplist_first2_default.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_first2_default.png
            /// </summary>
            public const String btn_menutoplist_first2_default_png_assetPath = "ui_art/mainart/btn_menutoplist_first2_default.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_first2_selected
            /// </summary>
            public const String btn_menutoplist_first2_selected_png = "btn_menutoplist_first2_selected.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_first2_selected.png
            /// </summary>
            public const String btn_menutoplist_first2_selected_png_assetPath = "ui_art/mainart/btn_menutoplist_first2_selected.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_first_default
            /// </summary>
            public const String btn_menutoplist_first_default_png = "btn_menutoplist_first_default.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_first_default.png
            /// </summary>
            public const String btn_menutoplist_first_default_png_assetPath = "ui_art/mainart/btn_menutoplist_first_default.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_first_selected
            /// </summary>
            public const String btn_menutoplist_first_selected_png = "btn_menutoplist_first_selected.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_first_selected.png
            /// </summary>
            public const String btn_menutoplist_first_selected_png_assetPath = "ui_art/mainart/btn_menutoplist_first_selected.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_other2_default
            /// </summary>
            public const String btn_menutoplist_other2_default_png = "btn_menutoplist_other2_default.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_other2_default.png
            /// </summary>
            public const String btn_menutoplist_other2_default_png_assetPath = "ui_art/mainart/btn_menutoplist_other2_default.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_other2_selected
            /// </summary>
            public const String btn_menutoplist_other2_selected_png = "btn_menutoplist_other2_selected.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_other2_selected.png
            /// </summary>
            public const String btn_menutoplist_other2_selected_png_assetPath = "ui_art/mainart/btn_menutoplist_other2_selected.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_other_default
            /// </summary>
            public const String btn_menutoplist_other_default_png = "btn_menutoplist_other_default.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_other_default.png
            /// </summary>
            public const String btn_menutoplist_other_default_png_assetPath = "ui_art/mainart/btn_menutoplist_other_default.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_other_selected
            /// </summary>
            public const String btn_menutoplist_other_selected_png = "btn_menutoplist_other_selected.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_other_selected.png
            /// </summary>
            public const String btn_menutoplist_other_selected_png_assetPath = "ui_art/mainart/btn_menutoplist_other_selected.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_return_default
            /// </summary>
            public const String btn_menutoplist_return_default_png = "btn_menutoplist_return_default.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_return_default.png
            /// </summary>
            public const String btn_menutoplist_return_default_png_assetPath = "ui_art/mainart/btn_menutoplist_return_default.png";
            
            /// <summary>
            /// 资源：btn_menutoplist_return_selected
            /// </summary>
            public const String btn_menutoplist_return_selected_png = "btn_menutoplist_return_selected.png";

            /// <summary>
            /// 路径：ui_art/mainart/btn_menutoplist_return_selected.png
            /// </summary>
            public const String btn_menutoplist_return_selected_png_assetPath = "ui_art/mainart/btn_menutoplist_return_selected.png";
            
            /// <summary>
            /// 资源：icon_cardCol
            /// </summary>
            public const String icon_cardCol_png = "icon_cardCol.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_cardCol.png
            /// </summary>
            public const String icon_cardCol_png_assetPath = "ui_art/mainart/icon_cardCol.png";
            
            /// <summary>
            /// 资源：icon_collect
            /// </summary>
            public const String icon_collect_png = "icon_collect.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_collect.png
            /// </summary>
            public const String icon_collect_png_assetPath = "ui_art/mainart/icon_collect.png";
            
            /// <summary>
            /// 资源：icon_duijuhuifang
            /// </summary>
            public const String icon_duijuhuifang_png = "icon_duijuhuifang.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_duijuhuifang.png
            /// </summary>
            public const String icon_duijuhuifang_png_assetPath = "ui_art/mainart/icon_duijuhuifang.png";
            
            /// <summary>
            /// 资源：icon_guanzhan
            /// </summary>
            public const String icon_guanzhan_png = "icon_guanzhan.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_guanzhan.png
            /// </summary>
            public const String icon_guanzhan_png_assetPath = "ui_art/mainart/icon_guanzhan.png";
            
            /// <summary>
            /// 资源：icon_mail
            /// </summary>
            public const String icon_mail_png = "icon_mail.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_mail.png
            /// </summary>
            public const String icon_mail_png_assetPath = "ui_art/mainart/icon_mail.png";
            
            /// <summary>
            /// 资源：icon_paimai
            /// </summary>
            public const String icon_paimai_png = "icon_paimai.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_paimai.png
            /// </summary>
            public const String icon_paimai_png_assetPath = "ui_art/mainart/icon_paimai.png";
            
            /// <summary>
            /// 资源：icon_paiwei
            /// </summary>
            public const String icon_paiwei_png = "icon_paiwei.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_paiwei.png
            /// </summary>
            public const String icon_paiwei_png_assetPath = "ui_art/mainart/icon_paiwei.png";
            
            /// <summary>
            /// 资源：icon_pipei
            /// </summary>
            public const String icon_pipei_png = "icon_pipei.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_pipei.png
            /// </summary>
            public const String icon_pipei_png_assetPath = "ui_art/mainart/icon_pipei.png";
            
            /// <summary>
            /// 资源：icon_prop
            /// </summary>
            public const String icon_prop_png = "icon_prop.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_prop.png
            /// </summary>
            public const String icon_prop_png_assetPath = "ui_art/mainart/icon_prop.png";
            
            /// <summary>
            /// 资源：icon_pve
            /// </summary>
            public const String icon_pve_png = "icon_pve.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_pve.png
            /// </summary>
            public const String icon_pve_png_assetPath = "ui_art/mainart/icon_pve.png";
            
            /// <summary>
            /// 资源：icon_renji
            /// </summary>
            public const String icon_renji_png = "icon_renji.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_renji.png
            /// </summary>
            public const String icon_renji_png_assetPath = "ui_art/mainart/icon_renji.png";
            
            /// <summary>
            /// 资源：icon_world
            /// </summary>
            public const String icon_world_png = "icon_world.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_world.png
            /// </summary>
            public const String icon_world_png_assetPath = "ui_art/mainart/icon_world.png";
            
            /// <summary>
            /// 资源：icon_yindao
            /// </summary>
            public const String icon_yindao_png = "icon_yindao.png";

            /// <summary>
            /// 路径：ui_art/mainart/icon_yindao.png
            /// </summary>
            public const String icon_yindao_png_assetPath = "ui_art/mainart/icon_yindao.png";
            
            /// <summary>
            /// 资源：img_bottomback
            /// </summary>
            public const String img_bottomback_png = "img_bottomback.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_bottomback.png
            /// </summary>
            public const String img_bottomback_png_assetPath = "ui_art/mainart/img_bottomback.png";
            
            /// <summary>
            /// 资源：img_incircle
            /// </summary>
            public const String img_incircle_png = "img_incircle.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_incircle.png
            /// </summary>
            public const String img_incircle_png_assetPath = "ui_art/mainart/img_incircle.png";
            
            /// <summary>
            /// 资源：img_inrole
            /// </summary>
            public const String img_inrole_png = "img_inrole.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_inrole.png
            /// </summary>
            public const String img_inrole_png_assetPath = "ui_art/mainart/img_inrole.png";
            
            /// <summary>
            /// 资源：img_menutoplistback
            /// </summary>
            public const String img_menutoplistback_png = "img_menutoplistback.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_menutoplistback.png
            /// </summary>
            public const String img_menutoplistback_png_assetPath = "ui_art/mainart/img_menutoplistback.png";
            
            /// <summary>
            /// 资源：img_menutoplist_returnicon
            /// </summary>
            public const String img_menutoplist_returnicon_png = "img_menutoplist_returnicon.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_menutoplist_returnicon.png
            /// </summary>
            public const String img_menutoplist_returnicon_png_assetPath = "ui_art/mainart/img_menutoplist_returnicon.png";
            
            /// <summary>
            /// 资源：img_menutoptimer
            /// </summary>
            public const String img_menutoptimer_png = "img_menutoptimer.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_menutoptimer.png
            /// </summary>
            public const String img_menutoptimer_png_assetPath = "ui_art/mainart/img_menutoptimer.png";
            
            /// <summary>
            /// 资源：img_outrole
            /// </summary>
            public const String img_outrole_png = "img_outrole.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_outrole.png
            /// </summary>
            public const String img_outrole_png_assetPath = "ui_art/mainart/img_outrole.png";
            
            /// <summary>
            /// 资源：img_profile_outline
            /// </summary>
            public const String img_profile_outline_png = "img_profile_outline.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_profile_outline.png
            /// </summary>
            public const String img_profile_outline_png_assetPath = "ui_art/mainart/img_profile_outline.png";
            
            /// <summary>
            /// 资源：img_profile_outline2
            /// </summary>
            public const String img_profile_outline2_png = "img_profile_outline2.png";

            /// <summary>
            /// 路径：ui_art/mainart/img_profile_outline2.png
            /// </summary>
            public const String img_profile_outline2_png_assetPath = "ui_art/mainart/img_profile_outline2.png";
        }

        /// <summary>
        /// 资源包：ui_art/makecardgroup.ab
        /// </summary>
        public sealed class UI_ART_MAKECARDGROUP
        {
            /// <summary>
            /// 资源包路径
            /// </summary>
            public const String NAME = "ui_art/makecardgroup.ab";

            /// <summary>
            /// 资源：allzhangimg
            /// </summary>
            public const String allzhangimg_png = "allzhangimg.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/allzhangimg.png
            /// </summary>
            public const String allzhangimg_png_assetPath = "ui_art/makecardgroup/allzhangimg.png";
            
            /// <summary>
            /// 资源：bgd_blackback
            /// </summary>
            public const String bgd_blackback_png = "bgd_blackback.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_blackback.png
            /// </summary>
            public const String bgd_blackback_png_assetPath = "ui_art/makecardgroup/bgd_blackback.png";
            
            /// <summary>
            /// 资源：bgd_calculatorback
            /// </summary>
            public const String bgd_calculatorback_png = "bgd_calculatorback.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_calculatorback.png
            /// </summary>
            public const String bgd_calculatorback_png_assetPath = "ui_art/makecardgroup/bgd_calculatorback.png";
            
            /// <summary>
            /// 资源：bgd_cardnum
            /// </summary>
            public const String bgd_cardnum_png = "bgd_cardnum.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_cardnum.png
            /// </summary>
            public const String bgd_cardnum_png_assetPath = "ui_art/makecardgroup/bgd_cardnum.png";
            
            /// <summary>
            /// 资源：bgd_deck
            /// </summary>
            public const String bgd_deck_png = "bgd_deck.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_deck.png
            /// </summary>
            public const String bgd_deck_png_assetPath = "ui_art/makecardgroup/bgd_deck.png";
            
            /// <summary>
            /// 资源：bgd_selectA
            /// </summary>
            public const String bgd_selectA_png = "bgd_selectA.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_selectA.png
            /// </summary>
            public const String bgd_selectA_png_assetPath = "ui_art/makecardgroup/bgd_selectA.png";
            
            /// <summary>
            /// 资源：bgd_selectC
            /// </summary>
            public const String bgd_selectC_png = "bgd_selectC.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_selectC.png
            /// </summary>
            public const String bgd_selectC_png_assetPath = "ui_art/makecardgroup/bgd_selectC.png";
            
            /// <summary>
            /// 资源：bgd_selectlight
            /// </summary>
            public const String bgd_selectlight_png = "bgd_selectlight.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_selectlight.png
            /// </summary>
            public const String bgd_selectlight_png_assetPath = "ui_art/makecardgroup/bgd_selectlight.png";
            
            /// <summary>
            /// 资源：bgd_selectline
            /// </summary>
            public const String bgd_selectline_png = "bgd_selectline.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bgd_selectline.png
            /// </summary>
            public const String bgd_selectline_png_assetPath = "ui_art/makecardgroup/bgd_selectline.png";
            
            /// <summary>
            /// 资源：bottom_01
            /// </summary>
            public const String bottom_01_png = "bottom_01.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bottom_01.png
            /// </summary>
            public const String bottom_01_png_assetPath = "ui_art/makecardgroup/bottom_01.png";
            
            /// <summary>
            /// 资源：bottom_02
            /// </summary>
            public const String bottom_02_png = "bottom_02.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bottom_02.png
            /// </summary>
            public const String bottom_02_png_assetPath = "ui_art/makecardgroup/bottom_02.png";
            
            /// <summary>
            /// 资源：bottom_03
            /// </summary>
            public const String bottom_03_png = "bottom_03.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/bottom_03.png
            /// </summary>
            public const String bottom_03_png_assetPath = "ui_art/makecardgroup/bottom_03.png";
            
            /// <summary>
            /// 资源：btn_cardback01
            /// </summary>
            public const String btn_cardback01_png = "btn_cardback01.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_cardback01.png
            /// </summary>
            public const String btn_cardback01_png_assetPath = "ui_art/makecardgroup/btn_cardback01.png";
            
            /// <summary>
            /// 资源：btn_carddeckB
            /// </summary>
            public const String btn_carddeckB_png = "btn_carddeckB.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_carddeckB.png
            /// </summary>
            public const String btn_carddeckB_png_assetPath = "ui_art/makecardgroup/btn_carddeckB.png";
            
            /// <summary>
            /// 资源：btn_deckselectbox
            /// </summary>
            public const String btn_deckselectbox_png = "btn_deckselectbox.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deckselectbox.png
            /// </summary>
            public const String btn_deckselectbox_png_assetPath = "ui_art/makecardgroup/btn_deckselectbox.png";
            
            /// <summary>
            /// 资源：btn_deckselectboxkuang
            /// </summary>
            public const String btn_deckselectboxkuang_png = "btn_deckselectboxkuang.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deckselectboxkuang.png
            /// </summary>
            public const String btn_deckselectboxkuang_png_assetPath = "ui_art/makecardgroup/btn_deckselectboxkuang.png";
            
            /// <summary>
            /// 资源：btn_deckselect_default
            /// </summary>
            public const String btn_deckselect_default_png = "btn_deckselect_default.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deckselect_default.png
            /// </summary>
            public const String btn_deckselect_default_png_assetPath = "ui_art/makecardgroup/btn_deckselect_default.png";
            
            /// <summary>
            /// 资源：btn_deckselect_hover
            /// </summary>
            public const String btn_deckselect_hover_png = "btn_deckselect_hover.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deckselect_hover.png
            /// </summary>
            public const String btn_deckselect_hover_png_assetPath = "ui_art/makecardgroup/btn_deckselect_hover.png";
            
            /// <summary>
            /// 资源：btn_deckselect_pressed
            /// </summary>
            public const String btn_deckselect_pressed_png = "btn_deckselect_pressed.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deckselect_pressed.png
            /// </summary>
            public const String btn_deckselect_pressed_png_assetPath = "ui_art/makecardgroup/btn_deckselect_pressed.png";
            
            /// <summary>
            /// 资源：btn_deck_default
            /// </summary>
            public const String btn_deck_default_png = "btn_deck_default.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deck_default.png
            /// </summary>
            public const String btn_deck_default_png_assetPath = "ui_art/makecardgroup/btn_deck_default.png";
            
            /// <summary>
            /// 资源：btn_deck_hover
            /// </summary>
            public const String btn_deck_hover_png = "btn_deck_hover.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deck_hover.png
            /// </summary>
            public const String btn_deck_hover_png_assetPath = "ui_art/makecardgroup/btn_deck_hover.png";
            
            /// <summary>
            /// 资源：btn_deck_pressed
            /// </summary>
            public const String btn_deck_pressed_png = "btn_deck_pressed.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_deck_pressed.png
            /// </summary>
            public const String btn_deck_pressed_png_assetPath = "ui_art/makecardgroup/btn_deck_pressed.png";
            
            /// <summary>
            /// 资源：btn_finishcreate
            /// </summary>
            public const String btn_finishcreate_png = "btn_finishcreate.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_finishcreate.png
            /// </summary>
            public const String btn_finishcreate_png_assetPath = "ui_art/makecardgroup/btn_finishcreate.png";
            
            /// <summary>
            /// 资源：btn_finishcreateA
            /// </summary>
            public const String btn_finishcreateA_png = "btn_finishcreateA.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_finishcreateA.png
            /// </summary>
            public const String btn_finishcreateA_png_assetPath = "ui_art/makecardgroup/btn_finishcreateA.png";
            
            /// <summary>
            /// 资源：btn_finishcreateB
            /// </summary>
            public const String btn_finishcreateB_png = "btn_finishcreateB.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_finishcreateB.png
            /// </summary>
            public const String btn_finishcreateB_png_assetPath = "ui_art/makecardgroup/btn_finishcreateB.png";
            
            /// <summary>
            /// 资源：btn_pn
            /// </summary>
            public const String btn_pn_png = "btn_pn.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_pn.png
            /// </summary>
            public const String btn_pn_png_assetPath = "ui_art/makecardgroup/btn_pn.png";
            
            /// <summary>
            /// 资源：btn_scrollbar
            /// </summary>
            public const String btn_scrollbar_png = "btn_scrollbar.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_scrollbar.png
            /// </summary>
            public const String btn_scrollbar_png_assetPath = "ui_art/makecardgroup/btn_scrollbar.png";
            
            /// <summary>
            /// 资源：btn_techcardA
            /// </summary>
            public const String btn_techcardA_png = "btn_techcardA.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardA.png
            /// </summary>
            public const String btn_techcardA_png_assetPath = "ui_art/makecardgroup/btn_techcardA.png";
            
            /// <summary>
            /// 资源：btn_techcardA_light
            /// </summary>
            public const String btn_techcardA_light_png = "btn_techcardA_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardA_light.png
            /// </summary>
            public const String btn_techcardA_light_png_assetPath = "ui_art/makecardgroup/btn_techcardA_light.png";
            
            /// <summary>
            /// 资源：btn_techcardB
            /// </summary>
            public const String btn_techcardB_png = "btn_techcardB.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardB.png
            /// </summary>
            public const String btn_techcardB_png_assetPath = "ui_art/makecardgroup/btn_techcardB.png";
            
            /// <summary>
            /// 资源：btn_techcardB_light
            /// </summary>
            public const String btn_techcardB_light_png = "btn_techcardB_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardB_light.png
            /// </summary>
            public const String btn_techcardB_light_png_assetPath = "ui_art/makecardgroup/btn_techcardB_light.png";
            
            /// <summary>
            /// 资源：btn_techcardC
            /// </summary>
            public const String btn_techcardC_png = "btn_techcardC.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardC.png
            /// </summary>
            public const String btn_techcardC_png_assetPath = "ui_art/makecardgroup/btn_techcardC.png";
            
            /// <summary>
            /// 资源：btn_techcardC_light
            /// </summary>
            public const String btn_techcardC_light_png = "btn_techcardC_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardC_light.png
            /// </summary>
            public const String btn_techcardC_light_png_assetPath = "ui_art/makecardgroup/btn_techcardC_light.png";
            
            /// <summary>
            /// 资源：btn_techcardD
            /// </summary>
            public const String btn_techcardD_png = "btn_techcardD.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardD.png
            /// </summary>
            public const String btn_techcardD_png_assetPath = "ui_art/makecardgroup/btn_techcardD.png";
            
            /// <summary>
            /// 资源：btn_techcardD_light
            /// </summary>
            public const String btn_techcardD_light_png = "btn_techcardD_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardD_light.png
            /// </summary>
            public const String btn_techcardD_light_png_assetPath = "ui_art/makecardgroup/btn_techcardD_light.png";
            
            /// <summary>
            /// 资源：btn_techcardE
            /// </summary>
            public const String btn_techcardE_png = "btn_techcardE.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardE.png
            /// </summary>
            public const String btn_techcardE_png_assetPath = "ui_art/makecardgroup/btn_techcardE.png";
            
            /// <summary>
            /// 资源：btn_techcardE_light
            /// </summary>
            public const String btn_techcardE_light_png = "btn_techcardE_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardE_light.png
            /// </summary>
            public const String btn_techcardE_light_png_assetPath = "ui_art/makecardgroup/btn_techcardE_light.png";
            
            /// <summary>
            /// 资源：btn_techcardF
            /// </summary>
            public const String btn_techcardF_png = "btn_techcardF.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardF.png
            /// </summary>
            public const String btn_techcardF_png_assetPath = "ui_art/makecardgroup/btn_techcardF.png";
            
            /// <summary>
            /// 资源：btn_techcardF_light
            /// </summary>
            public const String btn_techcardF_light_png = "btn_techcardF_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/btn_techcardF_light.png
            /// </summary>
            public const String btn_techcardF_light_png_assetPath = "ui_art/makecardgroup/btn_techcardF_light.png";
            
            /// <summary>
            /// 资源：cardlist
            /// </summary>
            public const String cardlist_png = "cardlist.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/cardlist.png
            /// </summary>
            public const String cardlist_png_assetPath = "ui_art/makecardgroup/cardlist.png";
            
            /// <summary>
            /// 资源：cardlistbgd
            /// </summary>
            public const String cardlistbgd_png = "cardlistbgd.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/cardlistbgd.png
            /// </summary>
            public const String cardlistbgd_png_assetPath = "ui_art/makecardgroup/cardlistbgd.png";
            
            /// <summary>
            /// 资源：cardoutline_default
            /// </summary>
            public const String cardoutline_default_png = "cardoutline_default.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/cardoutline_default.png
            /// </summary>
            public const String cardoutline_default_png_assetPath = "ui_art/makecardgroup/cardoutline_default.png";
            
            /// <summary>
            /// 资源：cardshadow
            /// </summary>
            public const String cardshadow_png = "cardshadow.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/cardshadow.png
            /// </summary>
            public const String cardshadow_png_assetPath = "ui_art/makecardgroup/cardshadow.png";
            
            /// <summary>
            /// 资源：countlinenumcase
            /// </summary>
            public const String countlinenumcase_png = "countlinenumcase.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/countlinenumcase.png
            /// </summary>
            public const String countlinenumcase_png_assetPath = "ui_art/makecardgroup/countlinenumcase.png";
            
            /// <summary>
            /// 资源：createfinish
            /// </summary>
            public const String createfinish_png = "createfinish.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/createfinish.png
            /// </summary>
            public const String createfinish_png_assetPath = "ui_art/makecardgroup/createfinish.png";
            
            /// <summary>
            /// 资源：createfinishan
            /// </summary>
            public const String createfinishan_png = "createfinishan.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/createfinishan.png
            /// </summary>
            public const String createfinishan_png_assetPath = "ui_art/makecardgroup/createfinishan.png";
            
            /// <summary>
            /// 资源：deckname
            /// </summary>
            public const String deckname_png = "deckname.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/deckname.png
            /// </summary>
            public const String deckname_png_assetPath = "ui_art/makecardgroup/deckname.png";
            
            /// <summary>
            /// 资源：decktitle_bgd_lock
            /// </summary>
            public const String decktitle_bgd_lock_png = "decktitle_bgd_lock.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/decktitle_bgd_lock.png
            /// </summary>
            public const String decktitle_bgd_lock_png_assetPath = "ui_art/makecardgroup/decktitle_bgd_lock.png";
            
            /// <summary>
            /// 资源：decktitle_bgd_lock2
            /// </summary>
            public const String decktitle_bgd_lock2_png = "decktitle_bgd_lock2.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/decktitle_bgd_lock2.png
            /// </summary>
            public const String decktitle_bgd_lock2_png_assetPath = "ui_art/makecardgroup/decktitle_bgd_lock2.png";
            
            /// <summary>
            /// 资源：finish
            /// </summary>
            public const String finish_png = "finish.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/finish.png
            /// </summary>
            public const String finish_png_assetPath = "ui_art/makecardgroup/finish.png";
            
            /// <summary>
            /// 资源：freeBg
            /// </summary>
            public const String freeBg_png = "freeBg.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/freeBg.png
            /// </summary>
            public const String freeBg_png_assetPath = "ui_art/makecardgroup/freeBg.png";
            
            /// <summary>
            /// 资源：groupLight
            /// </summary>
            public const String groupLight_png = "groupLight.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/groupLight.png
            /// </summary>
            public const String groupLight_png_assetPath = "ui_art/makecardgroup/groupLight.png";
            
            /// <summary>
            /// 资源：icon01
            /// </summary>
            public const String icon01_png = "icon01.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/icon01.png
            /// </summary>
            public const String icon01_png_assetPath = "ui_art/makecardgroup/icon01.png";
            
            /// <summary>
            /// 资源：icon02
            /// </summary>
            public const String icon02_png = "icon02.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/icon02.png
            /// </summary>
            public const String icon02_png_assetPath = "ui_art/makecardgroup/icon02.png";
            
            /// <summary>
            /// 资源：icon03
            /// </summary>
            public const String icon03_png = "icon03.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/icon03.png
            /// </summary>
            public const String icon03_png_assetPath = "ui_art/makecardgroup/icon03.png";
            
            /// <summary>
            /// 资源：img_allcardimg
            /// </summary>
            public const String img_allcardimg_png = "img_allcardimg.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_allcardimg.png
            /// </summary>
            public const String img_allcardimg_png_assetPath = "ui_art/makecardgroup/img_allcardimg.png";
            
            /// <summary>
            /// 资源：img_allcard_tech
            /// </summary>
            public const String img_allcard_tech_png = "img_allcard_tech.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_allcard_tech.png
            /// </summary>
            public const String img_allcard_tech_png_assetPath = "ui_art/makecardgroup/img_allcard_tech.png";
            
            /// <summary>
            /// 资源：img_cardcost
            /// </summary>
            public const String img_cardcost_png = "img_cardcost.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_cardcost.png
            /// </summary>
            public const String img_cardcost_png_assetPath = "ui_art/makecardgroup/img_cardcost.png";
            
            /// <summary>
            /// 资源：img_cardnumberbg
            /// </summary>
            public const String img_cardnumberbg_png = "img_cardnumberbg.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_cardnumberbg.png
            /// </summary>
            public const String img_cardnumberbg_png_assetPath = "ui_art/makecardgroup/img_cardnumberbg.png";
            
            /// <summary>
            /// 资源：img_cardnumover
            /// </summary>
            public const String img_cardnumover_png = "img_cardnumover.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_cardnumover.png
            /// </summary>
            public const String img_cardnumover_png_assetPath = "ui_art/makecardgroup/img_cardnumover.png";
            
            /// <summary>
            /// 资源：img_cardnum_bgd
            /// </summary>
            public const String img_cardnum_bgd_png = "img_cardnum_bgd.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_cardnum_bgd.png
            /// </summary>
            public const String img_cardnum_bgd_png_assetPath = "ui_art/makecardgroup/img_cardnum_bgd.png";
            
            /// <summary>
            /// 资源：img_cardnum_light
            /// </summary>
            public const String img_cardnum_light_png = "img_cardnum_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_cardnum_light.png
            /// </summary>
            public const String img_cardnum_light_png_assetPath = "ui_art/makecardgroup/img_cardnum_light.png";
            
            /// <summary>
            /// 资源：img_cardtech
            /// </summary>
            public const String img_cardtech_png = "img_cardtech.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_cardtech.png
            /// </summary>
            public const String img_cardtech_png_assetPath = "ui_art/makecardgroup/img_cardtech.png";
            
            /// <summary>
            /// 资源：img_deckcoin
            /// </summary>
            public const String img_deckcoin_png = "img_deckcoin.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckcoin.png
            /// </summary>
            public const String img_deckcoin_png_assetPath = "ui_art/makecardgroup/img_deckcoin.png";
            
            /// <summary>
            /// 资源：img_deckimgB
            /// </summary>
            public const String img_deckimgB_png = "img_deckimgB.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgB.png
            /// </summary>
            public const String img_deckimgB_png_assetPath = "ui_art/makecardgroup/img_deckimgB.png";
            
            /// <summary>
            /// 资源：img_deckimgB_kuang
            /// </summary>
            public const String img_deckimgB_kuang_png = "img_deckimgB_kuang.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgB_kuang.png
            /// </summary>
            public const String img_deckimgB_kuang_png_assetPath = "ui_art/makecardgroup/img_deckimgB_kuang.png";
            
            /// <summary>
            /// 资源：img_deckimgE
            /// </summary>
            public const String img_deckimgE_png = "img_deckimgE.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgE.png
            /// </summary>
            public const String img_deckimgE_png_assetPath = "ui_art/makecardgroup/img_deckimgE.png";
            
            /// <summary>
            /// 资源：img_deckimgE_kuang
            /// </summary>
            public const String img_deckimgE_kuang_png = "img_deckimgE_kuang.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgE_kuang.png
            /// </summary>
            public const String img_deckimgE_kuang_png_assetPath = "ui_art/makecardgroup/img_deckimgE_kuang.png";
            
            /// <summary>
            /// 资源：img_deckimgF
            /// </summary>
            public const String img_deckimgF_png = "img_deckimgF.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgF.png
            /// </summary>
            public const String img_deckimgF_png_assetPath = "ui_art/makecardgroup/img_deckimgF.png";
            
            /// <summary>
            /// 资源：img_deckimgF_kuang
            /// </summary>
            public const String img_deckimgF_kuang_png = "img_deckimgF_kuang.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgF_kuang.png
            /// </summary>
            public const String img_deckimgF_kuang_png_assetPath = "ui_art/makecardgroup/img_deckimgF_kuang.png";
            
            /// <summary>
            /// 资源：img_deckimgH
            /// </summary>
            public const String img_deckimgH_png = "img_deckimgH.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgH.png
            /// </summary>
            public const String img_deckimgH_png_assetPath = "ui_art/makecardgroup/img_deckimgH.png";
            
            /// <summary>
            /// 资源：img_deckimgH_kuang
            /// </summary>
            public const String img_deckimgH_kuang_png = "img_deckimgH_kuang.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgH_kuang.png
            /// </summary>
            public const String img_deckimgH_kuang_png_assetPath = "ui_art/makecardgroup/img_deckimgH_kuang.png";
            
            /// <summary>
            /// 资源：img_deckimgM
            /// </summary>
            public const String img_deckimgM_png = "img_deckimgM.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgM.png
            /// </summary>
            public const String img_deckimgM_png_assetPath = "ui_art/makecardgroup/img_deckimgM.png";
            
            /// <summary>
            /// 资源：img_deckimgM_kuang
            /// </summary>
            public const String img_deckimgM_kuang_png = "img_deckimgM_kuang.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgM_kuang.png
            /// </summary>
            public const String img_deckimgM_kuang_png_assetPath = "ui_art/makecardgroup/img_deckimgM_kuang.png";
            
            /// <summary>
            /// 资源：img_deckimgO
            /// </summary>
            public const String img_deckimgO_png = "img_deckimgO.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgO.png
            /// </summary>
            public const String img_deckimgO_png_assetPath = "ui_art/makecardgroup/img_deckimgO.png";
            
            /// <summary>
            /// 资源：img_deckimgO_kuang
            /// </summary>
            public const String img_deckimgO_kuang_png = "img_deckimgO_kuang.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_deckimgO_kuang.png
            /// </summary>
            public const String img_deckimgO_kuang_png_assetPath = "ui_art/makecardgroup/img_deckimgO_kuang.png";
            
            /// <summary>
            /// 资源：img_finishcreatetext
            /// </summary>
            public const String img_finishcreatetext_png = "img_finishcreatetext.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_finishcreatetext.png
            /// </summary>
            public const String img_finishcreatetext_png_assetPath = "ui_art/makecardgroup/img_finishcreatetext.png";
            
            /// <summary>
            /// 资源：img_lightA
            /// </summary>
            public const String img_lightA_png = "img_lightA.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_lightA.png
            /// </summary>
            public const String img_lightA_png_assetPath = "ui_art/makecardgroup/img_lightA.png";
            
            /// <summary>
            /// 资源：img_lightB
            /// </summary>
            public const String img_lightB_png = "img_lightB.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_lightB.png
            /// </summary>
            public const String img_lightB_png_assetPath = "ui_art/makecardgroup/img_lightB.png";
            
            /// <summary>
            /// 资源：img_selecttipA
            /// </summary>
            public const String img_selecttipA_png = "img_selecttipA.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_selecttipA.png
            /// </summary>
            public const String img_selecttipA_png_assetPath = "ui_art/makecardgroup/img_selecttipA.png";
            
            /// <summary>
            /// 资源：img_selecttipB
            /// </summary>
            public const String img_selecttipB_png = "img_selecttipB.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_selecttipB.png
            /// </summary>
            public const String img_selecttipB_png_assetPath = "ui_art/makecardgroup/img_selecttipB.png";
            
            /// <summary>
            /// 资源：img_slotshort
            /// </summary>
            public const String img_slotshort_png = "img_slotshort.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_slotshort.png
            /// </summary>
            public const String img_slotshort_png_assetPath = "ui_art/makecardgroup/img_slotshort.png";
            
            /// <summary>
            /// 资源：img_tablelist_bgdline
            /// </summary>
            public const String img_tablelist_bgdline_png = "img_tablelist_bgdline.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_tablelist_bgdline.png
            /// </summary>
            public const String img_tablelist_bgdline_png_assetPath = "ui_art/makecardgroup/img_tablelist_bgdline.png";
            
            /// <summary>
            /// 资源：img_techicon_10
            /// </summary>
            public const String img_techicon_10_png = "img_techicon_10.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_techicon_10.png
            /// </summary>
            public const String img_techicon_10_png_assetPath = "ui_art/makecardgroup/img_techicon_10.png";
            
            /// <summary>
            /// 资源：img_techicon_11
            /// </summary>
            public const String img_techicon_11_png = "img_techicon_11.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_techicon_11.png
            /// </summary>
            public const String img_techicon_11_png_assetPath = "ui_art/makecardgroup/img_techicon_11.png";
            
            /// <summary>
            /// 资源：img_techicon_12
            /// </summary>
            public const String img_techicon_12_png = "img_techicon_12.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_techicon_12.png
            /// </summary>
            public const String img_techicon_12_png_assetPath = "ui_art/makecardgroup/img_techicon_12.png";
            
            /// <summary>
            /// 资源：img_techicon_7
            /// </summary>
            public const String img_techicon_7_png = "img_techicon_7.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_techicon_7.png
            /// </summary>
            public const String img_techicon_7_png_assetPath = "ui_art/makecardgroup/img_techicon_7.png";
            
            /// <summary>
            /// 资源：img_techicon_8
            /// </summary>
            public const String img_techicon_8_png = "img_techicon_8.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_techicon_8.png
            /// </summary>
            public const String img_techicon_8_png_assetPath = "ui_art/makecardgroup/img_techicon_8.png";
            
            /// <summary>
            /// 资源：img_techicon_9
            /// </summary>
            public const String img_techicon_9_png = "img_techicon_9.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_techicon_9.png
            /// </summary>
            public const String img_techicon_9_png_assetPath = "ui_art/makecardgroup/img_techicon_9.png";
            
            /// <summary>
            /// 资源：img_techselect
            /// </summary>
            public const String img_techselect_png = "img_techselect.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_techselect.png
            /// </summary>
            public const String img_techselect_png_assetPath = "ui_art/makecardgroup/img_techselect.png";
            
            /// <summary>
            /// 资源：img_uplight
            /// </summary>
            public const String img_uplight_png = "img_uplight.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/img_uplight.png
            /// </summary>
            public const String img_uplight_png_assetPath = "ui_art/makecardgroup/img_uplight.png";
            
            /// <summary>
            /// 资源：leftselected1
            /// </summary>
            public const String leftselected1_png = "leftselected1.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/leftselected1.png
            /// </summary>
            public const String leftselected1_png_assetPath = "ui_art/makecardgroup/leftselected1.png";
            
            /// <summary>
            /// 资源：leftselected2
            /// </summary>
            public const String leftselected2_png = "leftselected2.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/leftselected2.png
            /// </summary>
            public const String leftselected2_png_assetPath = "ui_art/makecardgroup/leftselected2.png";
            
            /// <summary>
            /// 资源：makegroupimg
            /// </summary>
            public const String makegroupimg_png = "makegroupimg.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/makegroupimg.png
            /// </summary>
            public const String makegroupimg_png_assetPath = "ui_art/makecardgroup/makegroupimg.png";
            
            /// <summary>
            /// 资源：makegroupimg_light
            /// </summary>
            public const String makegroupimg_light_png = "makegroupimg_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/makegroupimg_light.png
            /// </summary>
            public const String makegroupimg_light_png_assetPath = "ui_art/makecardgroup/makegroupimg_light.png";
            
            /// <summary>
            /// 资源：maketechimg
            /// </summary>
            public const String maketechimg_png = "maketechimg.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/maketechimg.png
            /// </summary>
            public const String maketechimg_png_assetPath = "ui_art/makecardgroup/maketechimg.png";
            
            /// <summary>
            /// 资源：maketechimg_light
            /// </summary>
            public const String maketechimg_light_png = "maketechimg_light.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/maketechimg_light.png
            /// </summary>
            public const String maketechimg_light_png_assetPath = "ui_art/makecardgroup/maketechimg_light.png";
            
            /// <summary>
            /// 资源：movenuming
            /// </summary>
            public const String movenuming_png = "movenuming.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/movenuming.png
            /// </summary>
            public const String movenuming_png_assetPath = "ui_art/makecardgroup/movenuming.png";
            
            /// <summary>
            /// 资源：save
            /// </summary>
            public const String save_png = "save.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/save.png
            /// </summary>
            public const String save_png_assetPath = "ui_art/makecardgroup/save.png";
            
            /// <summary>
            /// 资源：shengwunumimg
            /// </summary>
            public const String shengwunumimg_png = "shengwunumimg.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/shengwunumimg.png
            /// </summary>
            public const String shengwunumimg_png_assetPath = "ui_art/makecardgroup/shengwunumimg.png";
            
            /// <summary>
            /// 资源：updateBeiZhu_2
            /// </summary>
            public const String updateBeiZhu_2_png = "updateBeiZhu_2.png";

            /// <summary>
            /// 路径：ui_art/makecardgroup/updateBeiZhu_2.png
            /// </summary>
            public const String updateBeiZhu_2_png_assetPath = "ui_art/makecardgroup/updateBeiZhu_2.png";
        }

        /// <summary>
        /// 资源包：ui_art/matching.ab
        /// </summary>
        public sealed class UI_ART_MATCHING
        {
            /// <summary>
            /// 资源包路径
            /// </summary>
            public const String NAME = "ui_art/matching.ab";

            /// <summary>
            /// 资源：bkg_match
            /// </summary>
            public const String bkg_match_png = "bkg_match.png";

            /// <summary>
            /// 路径：ui_art/matching/bkg_match.png
            /// </summary>
            public const String bkg_match_png_assetPath = "ui_art/matching/bkg_match.png";
            
            /// <summary>
            /// 资源：blankIn
            /// </summary>
            public const String blankIn_png = "blankIn.png";

            /// <summary>
            /// 路径：ui_art/matching/blankIn.png
            /// </summary>
            public const String blankIn_png_assetPath = "ui_art/matching/blankIn.png";
            
            /// <summary>
            /// 资源：btn_battleTimercanclebutton
            /// </summary>
            public const String btn_battleTimercanclebutton_png = "btn_battleTimercanclebutton.png";

            /// <summary>
            /// 路径：ui_art/matching/btn_battleTimercanclebutton.png
            /// </summary>
            public const String btn_battleTimercanclebutton_png_assetPath = "ui_art/matching/btn_battleTimercanclebutton.png";
            
            /// <summary>
            /// 资源：btn_match_cancel
            /// </summary>
            public const String btn_match_cancel_png = "btn_match_cancel.png";

            /// <summary>
            /// 路径：ui_art/matching/btn_match_cancel.png
            /// </summary>
            public const String btn_match_cancel_png_assetPath = "ui_art/matching/btn_match_cancel.png";
            
            /// <summary>
            /// 资源：cancel
            /// </summary>
            public const String cancel_png = "cancel.png";

            /// <summary>
            /// 路径：ui_art/matching/cancel.png
            /// </summary>
            public const String cancel_png_assetPath = "ui_art/matching/cancel.png";
            
            /// <summary>
            /// 资源：friendmatching
            /// </summary>
            public const String friendmatching_png = "friendmatching.png";

            /// <summary>
            /// 路径：ui_art/matching/friendmatching.png
            /// </summary>
            public const String friendmatching_png_assetPath = "ui_art/matching/friendmatching.png";
            
            /// <summary>
            /// 资源：gamedisconnection
            /// </summary>
            public const String gamedisconnection_png = "gamedisconnection.png";

            /// <summary>
            /// 路径：ui_art/matching/gamedisconnection.png
            /// </summary>
            public const String gamedisconnection_png_assetPath = "ui_art/matching/gamedisconnection.png";
            
            /// <summary>
            /// 资源：img_battleTimer
            /// </summary>
            public const String img_battleTimer_png = "img_battleTimer.png";

            /// <summary>
            /// 路径：ui_art/matching/img_battleTimer.png
            /// </summary>
            public const String img_battleTimer_png_assetPath = "ui_art/matching/img_battleTimer.png";
            
            /// <summary>
            /// 资源：img_findgame_bgd
            /// </summary>
            public const String img_findgame_bgd_png = "img_findgame_bgd.png";

            /// <summary>
            /// 路径：ui_art/matching/img_findgame_bgd.png
            /// </summary>
            public const String img_findgame_bgd_png_assetPath = "ui_art/matching/img_findgame_bgd.png";
            
            /// <summary>
            /// 资源：img_match_rotA
            /// </summary>
            public const String img_match_rotA_png = "img_match_rotA.png";

            /// <summary>
            /// 路径：ui_art/matching/img_match_rotA.png
            /// </summary>
            public const String img_match_rotA_png_assetPath = "ui_art/matching/img_match_rotA.png";
            
            /// <summary>
            /// 资源：img_match_rotB
            /// </summary>
            public const String img_match_rotB_png = "img_match_rotB.png";

            /// <summary>
            /// 路径：ui_art/matching/img_match_rotB.png
            /// </summary>
            public const String img_match_rotB_png_assetPath = "ui_art/matching/img_match_rotB.png";
            
            /// <summary>
            /// 资源：loadingcombat
            /// </summary>
            public const String loadingcombat_png = "loadingcombat.png";

            /// <summary>
            /// 路径：ui_art/matching/loadingcombat.png
            /// </summary>
            public const String loadingcombat_png_assetPath = "ui_art/matching/loadingcombat.png";
            
            /// <summary>
            /// 资源：PlayMatching
            /// </summary>
            public const String PlayMatching_png = "PlayMatching.png";

            /// <summary>
            /// 路径：ui_art/matching/PlayMatching.png
            /// </summary>
            public const String PlayMatching_png_assetPath = "ui_art/matching/PlayMatching.png";
            
            /// <summary>
            /// 资源：reconnection
            /// </summary>
            public const String reconnection_png = "reconnection.png";

            /// <summary>
            /// 路径：ui_art/matching/reconnection.png
            /// </summary>
            public const String reconnection_png_assetPath = "ui_art/matching/reconnection.png";
            
            /// <summary>
            /// 资源：reconnect_main_bg
            /// </summary>
            public const String reconnect_main_bg_png = "reconnect_main_bg.png";

            /// <summary>
            /// 路径：ui_art/matching/reconnect_main_bg.png
            /// </summary>
            public const String reconnect_main_bg_png_assetPath = "ui_art/matching/reconnect_main_bg.png";
            
            /// <summary>
            /// 资源：second
            /// </summary>
            public const String second_png = "second.png";

            /// <summary>
            /// 路径：ui_art/matching/second.png
            /// </summary>
            public const String second_png_assetPath = "ui_art/matching/second.png";
            
            /// <summary>
            /// 资源：stirp
            /// </summary>
            public const String stirp_png = "stirp.png";

            /// <summary>
            /// 路径：ui_art/matching/stirp.png
            /// </summary>
            public const String stirp_png_assetPath = "ui_art/matching/stirp.png";
            
            /// <summary>
            /// 资源：stirpOut
            /// </summary>
            public const String stirpOut_png = "stirpOut.png";

            /// <summary>
            /// 路径：ui_art/matching/stirpOut.png
            /// </summary>
            public const String stirpOut_png_assetPath = "ui_art/matching/stirpOut.png";
            
            /// <summary>
            /// 资源：stripin
            /// </summary>
            public const String stripin_png = "stripin.png";

            /// <summary>
            /// 路径：ui_art/matching/stripin.png
            /// </summary>
            public const String stripin_png_assetPath = "ui_art/matching/stripin.png";
        }

        /// <summary>
        /// 资源包：ui_art/material.ab
        /// </summary>
        public sealed class UI_ART_MATERIAL
        {
            /// <summary>
            /// 资源包路径
            /// </summary>
            public const String NAME = "ui_art/material.ab";

            /// <summary>
            /// 资源：13Default
            /// </summary>
            public const String _13Default_mat = "13Default.mat";

            /// <summary>
            /// 路径：ui_art/material/13Default.mat
            /// </summary>
            public const String _13Default_mat_assetPath = "ui_art/material/13Default.mat";
            
            /// <summary>
            /// 资源：backpackcardMaterial
            /// </summary>
            public const String backpackcardMaterial_mat = "backpackcardMaterial.mat";

            /// <summary>
            /// 路径：ui_art/material/backpackcardMaterial.mat
            /// </summary>
            public const String backpackcardMaterial_mat_assetPath = "ui_art/material/backpackcardMaterial.mat";
            
            /// <summary>
            /// 资源：BookInt
            /// </summary>
            public const String BookInt_mat = "BookInt.mat";

            /// <summary>
            /// 路径：ui_art/material/BookInt.mat
            /// </summary>
            public const String BookInt_mat_assetPath = "ui_art/material/BookInt.mat";
            
            /// <summary>
            /// 资源：BookInt2
            /// </summary>
            public const String BookInt2_mat = "BookInt2.mat";

            /// <summary>
            /// 路径：ui_art/material/BookInt2.mat
            /// </summary>
            public const String BookInt2_mat_assetPath = "ui_art/material/BookInt2.mat";
            
            /// <summary>
            /// 资源：BookOut
            /// </summary>
            public const String BookOut_mat = "BookOut.mat";

            /// <summary>
            /// 路径：ui_art/material/BookOut.mat
            /// </summary>
            public const String BookOut_mat_assetPath = "ui_art/material/BookOut.mat";
            
            /// <summary>
            /// 资源：Custom_Load
            /// </summary>
            public const String Custom_Load_mat = "Custom_Load.mat";

            /// <summary>
            /// 路径：ui_art/material/Custom_Load.mat
            /// </summary>
            public const String Custom_Load_mat_assetPath = "ui_art/material/Custom_Load.mat";
            
            /// <summary>
            /// 资源：deckcard
            /// </summary>
            public const String deckcard_mat = "deckcard.mat";

            /// <summary>
            /// 路径：ui_art/material/deckcard.mat
            /// </summary>
            public const String deckcard_mat_assetPath = "ui_art/material/deckcard.mat";
            
            /// <summary>
            /// 资源：deckOut
            /// </summary>
            public const String deckOut_mat = "deckOut.mat";

            /// <summary>
            /// 路径：ui_art/material/deckOut.mat
            /// </summary>
            public const String deckOut_mat_assetPath = "ui_art/material/deckOut.mat";
            
            /// <summary>
            /// 资源：Inrole
            /// </summary>
            public const String Inrole_mat = "Inrole.mat";

            /// <summary>
            /// 路径：ui_art/material/Inrole.mat
            /// </summary>
            public const String Inrole_mat_assetPath = "ui_art/material/Inrole.mat";
            
            /// <summary>
            /// 资源：OutRole
            /// </summary>
            public const String OutRole_mat = "OutRole.mat";

            /// <summary>
            /// 路径：ui_art/material/OutRole.mat
            /// </summary>
            public const String OutRole_mat_assetPath = "ui_art/material/OutRole.mat";
            
            /// <summary>
            /// 资源：Page
            /// </summary>
            public const String Page_mat = "Page.mat";

            /// <summary>
            /// 路径：ui_art/material/Page.mat
            /// </summary>
            public const String Page_mat_assetPath = "ui_art/material/Page.mat";
            
            /// <summary>
            /// 资源：PageB
            /// </summary>
            public const String PageB_mat = "PageB.mat";

            /// <summary>
            /// 路径：ui_art/material/PageB.mat
            /// </summary>
            public const String PageB_mat_assetPath = "ui_art/material/PageB.mat";
            
            /// <summary>
            /// 资源：Role
            /// </summary>
            public const String Role_mat = "Role.mat";

            /// <summary>
            /// 路径：ui_art/material/Role.mat
            /// </summary>
            public const String Role_mat_assetPath = "ui_art/material/Role.mat";
            
            /// <summary>
            /// 资源：UIGrayETC
            /// </summary>
            public const String UIGrayETC_mat = "UIGrayETC.mat";

            /// <summary>
            /// 路径：ui_art/material/UIGrayETC.mat
            /// </summary>
            public const String UIGrayETC_mat_assetPath = "ui_art/material/UIGrayETC.mat";
            
            /// <summary>
            /// 资源：UIGrayETCDefault
            /// </summary>
            public const String UIGrayETCDefault_shader = "UIGrayETCDefault.shader";

            /// <summary>
            /// 路径：ui_art/material/UIGrayETCDefault.shader
            /// </summary>
            public const String UIGrayETCDefault_shader_assetPath = "ui_art/material/UIGrayETCDefault.shader";
        }

        /// <summary>
        /// 资源包：ui_art/mode.ab
        /// </summary>
        public sealed class UI_ART_MODE
        {
            /// <summary>
            /// 资源包路径
            /// </summary>
            public const String NAME = "ui_art/mode.ab";

            /// <summary>
            /// 资源：BookPage
            /// </summary>
            public const String BookPage_fbx = "BookPage.fbx";

            /// <summary>
            /// 路径：ui_art/mode/BookPage.fbx
            /// </summary>
            public const String BookPage_fbx_assetPath = "ui_art/mode/BookPage.fbx";
            
            /// <summary>
            /// 资源：Card
            /// </summary>
            public const String Card_fbx = "Card.fbx";

            /// <summary>
            /// 路径：ui_art/mode/Card.fbx
            /// </summary>
            public const String Card_fbx_assetPath = "ui_art/mode/Card.fbx";
            
            /// <summary>
            /// 资源：Cardbook
            /// </summary>
            public const String Cardbook_fbx = "Cardbook.fbx";

            /// <summary>
            /// 路径：ui_art/mode/Cardbook.fbx
            /// </summary>
            public const String Cardbook_fbx_assetPath = "ui_art/mode/Cardbook.fbx";
            
            /// <summary>
            /// 资源：cardlibrary
            /// </summary>
            public const String cardlibrary_FBX = "cardlibrary.FBX";

            /// <summary>
            /// 路径：ui_art/mode/cardlibrary.FBX
            /// </summary>
            public const String cardlibrary_FBX_assetPath = "ui_art/mode/cardlibrary.FBX";
            
            /// <summary>
            /// 资源：cardlibrary_box
            /// </summary>
            public const String cardlibrary_box_FBX = "cardlibrary_box.FBX";

            /// <summary>
            /// 路径：ui_art/mode/cardlibrary_box.FBX
            /// </summary>
            public const String cardlibrary_box_FBX_assetPath = "ui_art/mode/cardlibrary_box.FBX";
            
            /// <summary>
            /// 资源：InRole
            /// </summary>
            public const String InRole_fbx = "InRole.fbx";

            /// <summary>
            /// 路径：ui_art/mode/InRole.fbx
            /// </summary>
            public const String InRole_fbx_assetPath = "ui_art/mode/InRole.fbx";
            
            /// <summary>
            /// 资源：OutRole
            /// </summary>
            public const String OutRole_fbx = "OutRole.fbx";

            /// <summary>
            /// 路径：ui_art/mode/OutRole.fbx
            /// </summary>
            public const String OutRole_fbx_assetPath = "ui_art/mode/OutRole.fbx";
        }
    }
}

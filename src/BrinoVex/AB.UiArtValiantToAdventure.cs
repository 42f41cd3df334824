
/*
 * Maps UI image files, and one material file, to string constants, with one nested class per asset
 * folder, so callers name an asset through a symbol instead of typing its text. Each nested class
 * pairs a NAME, which is the folder path with an .ab suffix, with two constants per file: the bare
 * file name and an _assetPath that joins the folder path and that name. Nothing here runs: there
 * is no state, no method and no required call order, and every value is a const string.
 */
namespace BrinoVex
{
    public sealed partial class AB {
        /// <summary>
        /// Groups the constants for the ui_art/valiantwritart folder; like every sibling class it
        /// holds only const members, which are read through the type name and need no instance.
        /// </summary>
        public sealed class UI_ART_VALIANTWRITART {
            /// <summary>
            /// Because these are const, the compiler copies each value into every assembly that
            /// reads it, so changing a string here has no effect on an assembly that isn't rebuilt.
            /// NAME ends in .ab, but the asset paths below don't use that suffix.
            /// </summary>
            public const string NAME = "ui_art/valiantwritart.ab";
            /// <summary>
            /// Identifiers come from the file name with its dot turned into an underscore, so
            /// asdsad.png becomes asdsad_png; the name is kept exactly as the file is spelled.
            /// </summary>
            public const string asdsad_png = "asdsad.png";
            /// <summary>
            /// Each _assetPath must equal NAME without .ab, then a slash, then the bare name above
            /// it: ui_art/valiantwritart.ab loses .ab to give ui_art/valiantwritart, and appending
            /// /asdsad.png gives this value. Nothing derives one string from the other, so an edit
            /// to either needs a matching edit to its partner.
            /// </summary>
            public const string asdsad_png_assetPath = "ui_art/valiantwritart/asdsad.png";
            /// <summary>
            /// The adpage series runs 1 to 5 without zero padding, so n = 3 maps to
            /// bgd_goldtask_adpage3.png. The box entry further down is a separate file outside that
            /// numbered run.
            /// </summary>
            public const string bgd_goldtask_adpage1_png = "bgd_goldtask_adpage1.png";
            public const string bgd_goldtask_adpage1_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_adpage1.png";
            public const string bgd_goldtask_adpage2_png = "bgd_goldtask_adpage2.png";
            public const string bgd_goldtask_adpage2_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_adpage2.png";
            public const string bgd_goldtask_adpage3_png = "bgd_goldtask_adpage3.png";
            public const string bgd_goldtask_adpage3_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_adpage3.png";
            public const string bgd_goldtask_adpage4_png = "bgd_goldtask_adpage4.png";
            public const string bgd_goldtask_adpage4_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_adpage4.png";
            public const string bgd_goldtask_adpage5_png = "bgd_goldtask_adpage5.png";
            public const string bgd_goldtask_adpage5_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_adpage5.png";
            public const string bgd_goldtask_adpage_box_png = "bgd_goldtask_adpage_box.png";
            public const string bgd_goldtask_adpage_box_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_adpage_box.png";
            /// <summary>
            /// getbtn uses two-digit numbers 01 to 03, unlike the single digits of adpage, so index
            /// 2 must be formatted with a leading zero to give bgd_goldtask_getbtn02.png.
            /// </summary>
            public const string bgd_goldtask_getbtn01_png = "bgd_goldtask_getbtn01.png";
            public const string bgd_goldtask_getbtn01_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_getbtn01.png";
            public const string bgd_goldtask_getbtn02_png = "bgd_goldtask_getbtn02.png";
            public const string bgd_goldtask_getbtn02_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_getbtn02.png";
            public const string bgd_goldtask_getbtn03_png = "bgd_goldtask_getbtn03.png";
            public const string bgd_goldtask_getbtn03_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_getbtn03.png";
            /// <summary>
            /// The unnumbered levelbgd file and the numbered _01 to _03 files are four separate
            /// assets, each with its own pair of constants. Here the number follows an underscore,
            /// not the word directly.
            /// </summary>
            public const string bgd_goldtask_levelbgd_png = "bgd_goldtask_levelbgd.png";
            public const string bgd_goldtask_levelbgd_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_levelbgd.png";
            public const string bgd_goldtask_levelbgd_01_png = "bgd_goldtask_levelbgd_01.png";
            public const string bgd_goldtask_levelbgd_01_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_levelbgd_01.png";
            public const string bgd_goldtask_levelbgd_02_png = "bgd_goldtask_levelbgd_02.png";
            public const string bgd_goldtask_levelbgd_02_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_levelbgd_02.png";
            public const string bgd_goldtask_levelbgd_03_png = "bgd_goldtask_levelbgd_03.png";
            public const string bgd_goldtask_levelbgd_03_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_levelbgd_03.png";
            public const string bgd_goldtask_levelline_bgd_png = "bgd_goldtask_levelline_bgd.png";
            public const string bgd_goldtask_levelline_bgd_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_levelline_bgd.png";
            public const string bgd_goldtask_lock_png = "bgd_goldtask_lock.png";
            public const string bgd_goldtask_lock_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_lock.png";
            /// <summary>
            /// Letters keep their case in both the identifiers and the values, so titleAbgd and
            /// titleBlistbgd are matched exactly by case-sensitive string comparison and not by a
            /// lower-case spelling.
            /// </summary>
            public const string bgd_goldtask_titleAbgd_png = "bgd_goldtask_titleAbgd.png";
            public const string bgd_goldtask_titleAbgd_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_titleAbgd.png";
            public const string bgd_goldtask_titleBlistbgd_png = "bgd_goldtask_titleBlistbgd.png";
            public const string bgd_goldtask_titleBlistbgd_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_titleBlistbgd.png";
            public const string bgd_goldtask_titleline_png = "bgd_goldtask_titleline.png";
            public const string bgd_goldtask_titleline_png_assetPath = "ui_art/valiantwritart/bgd_goldtask_titleline.png";
            public const string blank_png = "blank.png";
            public const string blank_png_assetPath = "ui_art/valiantwritart/blank.png";
            public const string btn_goldtask_goback_png = "btn_goldtask_goback.png";
            public const string btn_goldtask_goback_png_assetPath = "ui_art/valiantwritart/btn_goldtask_goback.png";
            /// <summary>
            /// The default and hover images are two files with separate constants; nothing in this
            /// class links the pair, so each state is reached only through its own constant.
            /// </summary>
            public const string btn_goldtask_gotolevel_default_png = "btn_goldtask_gotolevel_default.png";
            public const string btn_goldtask_gotolevel_default_png_assetPath = "ui_art/valiantwritart/btn_goldtask_gotolevel_default.png";
            public const string btn_goldtask_gotolevel_hover_png = "btn_goldtask_gotolevel_hover.png";
            public const string btn_goldtask_gotolevel_hover_png_assetPath = "ui_art/valiantwritart/btn_goldtask_gotolevel_hover.png";
            public const string btn_goldtask_next_png = "btn_goldtask_next.png";
            public const string btn_goldtask_next_png_assetPath = "ui_art/valiantwritart/btn_goldtask_next.png";
            /// <summary>
            /// rdcard runs 1 to 3 with no padding, the same style as adpage but not getbtn, so
            /// index 1 gives btn_goldtask_rdcard1.png.
            /// </summary>
            public const string btn_goldtask_rdcard1_png = "btn_goldtask_rdcard1.png";
            public const string btn_goldtask_rdcard1_png_assetPath = "ui_art/valiantwritart/btn_goldtask_rdcard1.png";
            public const string btn_goldtask_rdcard2_png = "btn_goldtask_rdcard2.png";
            public const string btn_goldtask_rdcard2_png_assetPath = "ui_art/valiantwritart/btn_goldtask_rdcard2.png";
            public const string btn_goldtask_rdcard3_png = "btn_goldtask_rdcard3.png";
            public const string btn_goldtask_rdcard3_png_assetPath = "ui_art/valiantwritart/btn_goldtask_rdcard3.png";
            public const string btn_goldtask_titleBscrollbar_png = "btn_goldtask_titleBscrollbar.png";
            public const string btn_goldtask_titleBscrollbar_png_assetPath = "ui_art/valiantwritart/btn_goldtask_titleBscrollbar.png";
            /// <summary>
            /// This button has three state files, default, hover and pressed, and each is a
            /// separate asset with its own pair of constants; riveshine is kept as spelled.
            /// </summary>
            public const string btn_riveshine_main_default_png = "btn_riveshine_main_default.png";
            public const string btn_riveshine_main_default_png_assetPath = "ui_art/valiantwritart/btn_riveshine_main_default.png";
            public const string btn_riveshine_main_hover_png = "btn_riveshine_main_hover.png";
            public const string btn_riveshine_main_hover_png_assetPath = "ui_art/valiantwritart/btn_riveshine_main_hover.png";
            public const string btn_riveshine_main_pressed_png = "btn_riveshine_main_pressed.png";
            public const string btn_riveshine_main_pressed_png_assetPath = "ui_art/valiantwritart/btn_riveshine_main_pressed.png";
            public const string btn_task_getB_png = "btn_task_getB.png";
            public const string btn_task_getB_png_assetPath = "ui_art/valiantwritart/btn_task_getB.png";
            public const string btn_task_getin_png = "btn_task_getin.png";
            public const string btn_task_getin_png_assetPath = "ui_art/valiantwritart/btn_task_getin.png";
            public const string cardgroupbg_png = "cardgroupbg.png";
            public const string cardgroupbg_png_assetPath = "ui_art/valiantwritart/cardgroupbg.png";
            /// <summary>
            /// exbtn_def and exbtn_hig are two distinct files whose short suffixes are used as they
            /// stand.
            /// </summary>
            public const string exbtn_def_png = "exbtn_def.png";
            public const string exbtn_def_png_assetPath = "ui_art/valiantwritart/exbtn_def.png";
            public const string exbtn_hig_png = "exbtn_hig.png";
            public const string exbtn_hig_png_assetPath = "ui_art/valiantwritart/exbtn_hig.png";
            public const string groupbg_png = "groupbg.png";
            public const string groupbg_png_assetPath = "ui_art/valiantwritart/groupbg.png";
            /// <summary>
            /// The dailytask set has four files whose suffixes N, Nd, Y and Yd differ only by a
            /// letter or two, so each needs its own exact constant; img_goldtask_dailytask_Yd.png,
            /// for example, is reached only through the Yd pair.
            /// </summary>
            public const string img_goldtask_dailytask_N_png = "img_goldtask_dailytask_N.png";
            public const string img_goldtask_dailytask_N_png_assetPath = "ui_art/valiantwritart/img_goldtask_dailytask_N.png";
            public const string img_goldtask_dailytask_Nd_png = "img_goldtask_dailytask_Nd.png";
            public const string img_goldtask_dailytask_Nd_png_assetPath = "ui_art/valiantwritart/img_goldtask_dailytask_Nd.png";
            public const string img_goldtask_dailytask_Y_png = "img_goldtask_dailytask_Y.png";
            public const string img_goldtask_dailytask_Y_png_assetPath = "ui_art/valiantwritart/img_goldtask_dailytask_Y.png";
            public const string img_goldtask_dailytask_Yd_png = "img_goldtask_dailytask_Yd.png";
            public const string img_goldtask_dailytask_Yd_png_assetPath = "ui_art/valiantwritart/img_goldtask_dailytask_Yd.png";
            /// <summary>
            /// hownew runs unbroken from 01 to 07 with two digits, seven pairs in all, so
            /// i.ToString("D2") for i from 1 to 7 gives a name that exists here; for i = 4 that is
            /// img_goldtask_hownew04.png.
            /// </summary>
            public const string img_goldtask_hownew01_png = "img_goldtask_hownew01.png";
            public const string img_goldtask_hownew01_png_assetPath = "ui_art/valiantwritart/img_goldtask_hownew01.png";
            public const string img_goldtask_hownew02_png = "img_goldtask_hownew02.png";
            public const string img_goldtask_hownew02_png_assetPath = "ui_art/valiantwritart/img_goldtask_hownew02.png";
            public const string img_goldtask_hownew03_png = "img_goldtask_hownew03.png";
            public const string img_goldtask_hownew03_png_assetPath = "ui_art/valiantwritart/img_goldtask_hownew03.png";
            public const string img_goldtask_hownew04_png = "img_goldtask_hownew04.png";
            public const string img_goldtask_hownew04_png_assetPath = "ui_art/valiantwritart/img_goldtask_hownew04.png";
            public const string img_goldtask_hownew05_png = "img_goldtask_hownew05.png";
            public const string img_goldtask_hownew05_png_assetPath = "ui_art/valiantwritart/img_goldtask_hownew05.png";
            public const string img_goldtask_hownew06_png = "img_goldtask_hownew06.png";
            public const string img_goldtask_hownew06_png_assetPath = "ui_art/valiantwritart/img_goldtask_hownew06.png";
            public const string img_goldtask_hownew07_png = "img_goldtask_hownew07.png";
            public const string img_goldtask_hownew07_png_assetPath = "ui_art/valiantwritart/img_goldtask_hownew07.png";
            public const string img_goldtask_levellinelight_png = "img_goldtask_levellinelight.png";
            public const string img_goldtask_levellinelight_png_assetPath = "ui_art/valiantwritart/img_goldtask_levellinelight.png";
            /// <summary>
            /// The title images use the letters A, B and D and the numbered C2 and C3, and each
            /// letter or number belongs to a separate file.
            /// </summary>
            public const string img_goldtask_titleA_png = "img_goldtask_titleA.png";
            public const string img_goldtask_titleA_png_assetPath = "ui_art/valiantwritart/img_goldtask_titleA.png";
            public const string img_goldtask_titleB_png = "img_goldtask_titleB.png";
            public const string img_goldtask_titleB_png_assetPath = "ui_art/valiantwritart/img_goldtask_titleB.png";
            public const string img_goldtask_titleC2_png = "img_goldtask_titleC2.png";
            public const string img_goldtask_titleC2_png_assetPath = "ui_art/valiantwritart/img_goldtask_titleC2.png";
            public const string img_goldtask_titleC3_png = "img_goldtask_titleC3.png";
            public const string img_goldtask_titleC3_png_assetPath = "ui_art/valiantwritart/img_goldtask_titleC3.png";
            public const string img_goldtask_titleD_png = "img_goldtask_titleD.png";
            public const string img_goldtask_titleD_png_assetPath = "ui_art/valiantwritart/img_goldtask_titleD.png";
            /// <summary>
            /// This file uses a task_ prefix rather than goldtask_ but sits in the same folder, as
            /// its _assetPath shows; the folder part of the path, not the prefix, says where it
            /// lives.
            /// </summary>
            public const string img_task_levellinebase_png = "img_task_levellinebase.png";
            public const string img_task_levellinebase_png_assetPath = "ui_art/valiantwritart/img_task_levellinebase.png";
            /// <summary>
            /// namebg.png is the last entry for valiantwritart; adding a file to this folder means
            /// adding both a bare-name constant and an _assetPath constant in this class.
            /// </summary>
            public const string namebg_png = "namebg.png";
            public const string namebg_png_assetPath = "ui_art/valiantwritart/namebg.png";
        }
        /// <summary>
        /// Holds the constants for ui_art/watchroom, with the same NAME and paired layout as the
        /// class above and only .png files.
        /// </summary>
        public sealed class UI_ART_WATCHROOM {
            /// <summary>
            /// The folder ui_art/watchroom becomes ui_art/watchroom.ab here, the same
            /// folder-plus-.ab form as every other NAME.
            /// </summary>
            public const string NAME = "ui_art/watchroom.ab";
            /// <summary>
            /// The tech icons differ only by one capital letter after icon_, six in all: B, E, F,
            /// H, M and O. A letter outside that set has no constant in this class.
            /// </summary>
            public const string img_tech_icon_B_png = "img_tech_icon_B.png";
            public const string img_tech_icon_B_png_assetPath = "ui_art/watchroom/img_tech_icon_B.png";
            public const string img_tech_icon_E_png = "img_tech_icon_E.png";
            public const string img_tech_icon_E_png_assetPath = "ui_art/watchroom/img_tech_icon_E.png";
            public const string img_tech_icon_F_png = "img_tech_icon_F.png";
            public const string img_tech_icon_F_png_assetPath = "ui_art/watchroom/img_tech_icon_F.png";
            public const string img_tech_icon_H_png = "img_tech_icon_H.png";
            public const string img_tech_icon_H_png_assetPath = "ui_art/watchroom/img_tech_icon_H.png";
            public const string img_tech_icon_M_png = "img_tech_icon_M.png";
            public const string img_tech_icon_M_png_assetPath = "ui_art/watchroom/img_tech_icon_M.png";
            public const string img_tech_icon_O_png = "img_tech_icon_O.png";
            public const string img_tech_icon_O_png_assetPath = "ui_art/watchroom/img_tech_icon_O.png";
            public const string usebtn_png = "usebtn.png";
            public const string usebtn_png_assetPath = "ui_art/watchroom/usebtn.png";
            public const string watch_btm_battleinfo_png = "watch_btm_battleinfo.png";
            public const string watch_btm_battleinfo_png_assetPath = "ui_art/watchroom/watch_btm_battleinfo.png";
            public const string watch_btm_face_png = "watch_btm_face.png";
            public const string watch_btm_face_png_assetPath = "ui_art/watchroom/watch_btm_face.png";
            public const string watch_btm_infobg_png = "watch_btm_infobg.png";
            public const string watch_btm_infobg_png_assetPath = "ui_art/watchroom/watch_btm_infobg.png";
            public const string watch_btn_close_png = "watch_btn_close.png";
            public const string watch_btn_close_png_assetPath = "ui_art/watchroom/watch_btn_close.png";
            /// <summary>
            /// watch_ico_card, watch_ico_cardpos and watch_ico_cardposnil share a prefix, so a
            /// StartsWith test on watch_ico_card matches all three; only whole-name comparison
            /// picks out one.
            /// </summary>
            public const string watch_ico_card_png = "watch_ico_card.png";
            public const string watch_ico_card_png_assetPath = "ui_art/watchroom/watch_ico_card.png";
            public const string watch_ico_cardpos_png = "watch_ico_cardpos.png";
            public const string watch_ico_cardpos_png_assetPath = "ui_art/watchroom/watch_ico_cardpos.png";
            public const string watch_ico_cardposnil_png = "watch_ico_cardposnil.png";
            public const string watch_ico_cardposnil_png_assetPath = "ui_art/watchroom/watch_ico_cardposnil.png";
            public const string watch_line_battleinfo_png = "watch_line_battleinfo.png";
            public const string watch_line_battleinfo_png_assetPath = "ui_art/watchroom/watch_line_battleinfo.png";
            /// <summary>
            /// watch_tilefont_ico and watch_tile_ico are different files despite the shared start;
            /// the first has no underscore between tile and font.
            /// </summary>
            public const string watch_tilefont_ico_png = "watch_tilefont_ico.png";
            public const string watch_tilefont_ico_png_assetPath = "ui_art/watchroom/watch_tilefont_ico.png";
            public const string watch_tile_ico_png = "watch_tile_ico.png";
            public const string watch_tile_ico_png_assetPath = "ui_art/watchroom/watch_tile_ico.png";
        }
        /// <summary>
        /// Constants for the ui_art/worldoutline folder, in the same NAME-plus-pairs layout.
        /// </summary>
        public sealed class UI_ART_WORLDOUTLINE {
            public const string NAME = "ui_art/worldoutline.ab";
            /// <summary>
            /// BackGround.png starts with a capital, and so do its identifier and its path value,
            /// which keep the file's case exactly.
            /// </summary>
            public const string BackGround_png = "BackGround.png";
            public const string BackGround_png_assetPath = "ui_art/worldoutline/BackGround.png";
            public const string bgd_worldview_listbgd_png = "bgd_worldview_listbgd.png";
            public const string bgd_worldview_listbgd_png_assetPath = "ui_art/worldoutline/bgd_worldview_listbgd.png";
            /// <summary>
            /// The file name has a shop_ prefix, but its _assetPath places it in the worldoutline
            /// folder; the folder in the path, not the prefix, locates it.
            /// </summary>
            public const string btn_shop_pagenext_hover_png = "btn_shop_pagenext_hover.png";
            public const string btn_shop_pagenext_hover_png_assetPath = "ui_art/worldoutline/btn_shop_pagenext_hover.png";
            public const string btn_worldview_cardbgd_png = "btn_worldview_cardbgd.png";
            public const string btn_worldview_cardbgd_png_assetPath = "ui_art/worldoutline/btn_worldview_cardbgd.png";
            /// <summary>
            /// cardbgd and cardbgd01 are two files, and the plain one has no number.
            /// </summary>
            public const string btn_worldview_cardbgd01_png = "btn_worldview_cardbgd01.png";
            public const string btn_worldview_cardbgd01_png_assetPath = "ui_art/worldoutline/btn_worldview_cardbgd01.png";
            public const string img_worldview_article_png = "img_worldview_article.png";
            public const string img_worldview_article_png_assetPath = "ui_art/worldoutline/img_worldview_article.png";
            public const string img_worldview_articletitle_png = "img_worldview_articletitle.png";
            public const string img_worldview_articletitle_png_assetPath = "ui_art/worldoutline/img_worldview_articletitle.png";
            /// <summary>
            /// cardicon runs 01 to 04. The separate file cardicon0101 also begins with cardicon01,
            /// so a prefix match on cardicon01 finds both of those entries.
            /// </summary>
            public const string img_worldview_cardicon01_png = "img_worldview_cardicon01.png";
            public const string img_worldview_cardicon01_png_assetPath = "ui_art/worldoutline/img_worldview_cardicon01.png";
            public const string img_worldview_cardicon0101_png = "img_worldview_cardicon0101.png";
            public const string img_worldview_cardicon0101_png_assetPath = "ui_art/worldoutline/img_worldview_cardicon0101.png";
            public const string img_worldview_cardicon02_png = "img_worldview_cardicon02.png";
            public const string img_worldview_cardicon02_png_assetPath = "ui_art/worldoutline/img_worldview_cardicon02.png";
            public const string img_worldview_cardicon03_png = "img_worldview_cardicon03.png";
            public const string img_worldview_cardicon03_png_assetPath = "ui_art/worldoutline/img_worldview_cardicon03.png";
            public const string img_worldview_cardicon04_png = "img_worldview_cardicon04.png";
            public const string img_worldview_cardicon04_png_assetPath = "ui_art/worldoutline/img_worldview_cardicon04.png";
            public const string img_worldview_imageoutline_png = "img_worldview_imageoutline.png";
            public const string img_worldview_imageoutline_png_assetPath = "ui_art/worldoutline/img_worldview_imageoutline.png";
            /// <summary>
            /// The _new variant is its own file alongside img_worldview_imageoutline.png, and each
            /// has its own pair of constants.
            /// </summary>
            public const string img_worldview_imageoutline_new_png = "img_worldview_imageoutline_new.png";
            public const string img_worldview_imageoutline_new_png_assetPath = "ui_art/worldoutline/img_worldview_imageoutline_new.png";
            /// <summary>
            /// The listicon numbers here are 01, 03, 06, 07 and 09, five files. Formatting every
            /// index from 1 to 9 would build four names, 02, 04, 05 and 08, that have no constant
            /// in this class.
            /// </summary>
            public const string img_worldview_listicon01_png = "img_worldview_listicon01.png";
            public const string img_worldview_listicon01_png_assetPath = "ui_art/worldoutline/img_worldview_listicon01.png";
            public const string img_worldview_listicon03_png = "img_worldview_listicon03.png";
            public const string img_worldview_listicon03_png_assetPath = "ui_art/worldoutline/img_worldview_listicon03.png";
            public const string img_worldview_listicon06_png = "img_worldview_listicon06.png";
            public const string img_worldview_listicon06_png_assetPath = "ui_art/worldoutline/img_worldview_listicon06.png";
            public const string img_worldview_listicon07_png = "img_worldview_listicon07.png";
            public const string img_worldview_listicon07_png_assetPath = "ui_art/worldoutline/img_worldview_listicon07.png";
            public const string img_worldview_listicon09_png = "img_worldview_listicon09.png";
            public const string img_worldview_listicon09_png_assetPath = "ui_art/worldoutline/img_worldview_listicon09.png";
            public const string scrollbar_png = "scrollbar.png";
            public const string scrollbar_png_assetPath = "ui_art/worldoutline/scrollbar.png";
            public const string worldoutlineshow_png = "worldoutlineshow.png";
            public const string worldoutlineshow_png_assetPath = "ui_art/worldoutline/worldoutlineshow.png";
            /// <summary>
            /// Four files share the worldoutline_new prefix: newicon, newiconBg, newlight and
            /// newpanel_bg. newiconBg keeps its capital B in both the identifier and the value.
            /// </summary>
            public const string worldoutline_newicon_png = "worldoutline_newicon.png";
            public const string worldoutline_newicon_png_assetPath = "ui_art/worldoutline/worldoutline_newicon.png";
            public const string worldoutline_newiconBg_png = "worldoutline_newiconBg.png";
            public const string worldoutline_newiconBg_png_assetPath = "ui_art/worldoutline/worldoutline_newiconBg.png";
            public const string worldoutline_newlight_png = "worldoutline_newlight.png";
            public const string worldoutline_newlight_png_assetPath = "ui_art/worldoutline/worldoutline_newlight.png";
            public const string worldoutline_newpanel_bg_png = "worldoutline_newpanel_bg.png";
            public const string worldoutline_newpanel_bg_png_assetPath = "ui_art/worldoutline/worldoutline_newpanel_bg.png";      
        }
        /// <summary>
        /// The classes from here on cover subfolders of ui_art/adventure, so NAME has two slashes
        /// and each asset path has three: ui_art/adventure/background.ab gives
        /// ui_art/adventure/background/img_storybook_image_1.png.
        /// </summary>
        public sealed class UI_ART_ADVENTURE_BACKGROUND
        {
            /// <summary>
            /// The .ab suffix goes on the last folder, background, not on adventure, so only the
            /// final segment changes when moving between NAME and the paths.
            /// </summary>
            public const string NAME = "ui_art/adventure/background.ab";
            /// <summary>
            /// _0 and _01 are two distinct files next to the single-digit series _1 to _5. Index 1
            /// in that series gives img_storybook_image_1.png, and the _01 file is reached only
            /// through its own constant.
            /// </summary>
            public const string img_storybook_image_0_png = "img_storybook_image_0.png";
            public const string img_storybook_image_0_png_assetPath = "ui_art/adventure/background/img_storybook_image_0.png";
            public const string img_storybook_image_01_png = "img_storybook_image_01.png";
            public const string img_storybook_image_01_png_assetPath = "ui_art/adventure/background/img_storybook_image_01.png";
            public const string img_storybook_image_1_png = "img_storybook_image_1.png";
            public const string img_storybook_image_1_png_assetPath = "ui_art/adventure/background/img_storybook_image_1.png";
            public const string img_storybook_image_2_png = "img_storybook_image_2.png";
            public const string img_storybook_image_2_png_assetPath = "ui_art/adventure/background/img_storybook_image_2.png";
            public const string img_storybook_image_3_png = "img_storybook_image_3.png";
            public const string img_storybook_image_3_png_assetPath = "ui_art/adventure/background/img_storybook_image_3.png";
            public const string img_storybook_image_4_png = "img_storybook_image_4.png";
            public const string img_storybook_image_4_png_assetPath = "ui_art/adventure/background/img_storybook_image_4.png";
            public const string img_storybook_image_5_png = "img_storybook_image_5.png";
            public const string img_storybook_image_5_png_assetPath = "ui_art/adventure/background/img_storybook_image_5.png";
        }
        /// <summary>
        /// A two-entry class for ui_art/adventure/chousecardgroup, with the folder name used
        /// exactly as spelled in NAME and in both paths.
        /// </summary>
        public sealed class UI_ART_ADVENTURE_CHOUSECARDGROUP
        {
            public const string NAME = "ui_art/adventure/chousecardgroup.ab";
            /// <summary>
            /// The profile part of these file names doesn't match the folder; the _assetPath values
            /// show that both files are under chousecardgroup.
            /// </summary>
            public const string btn_profile_itembox_png = "btn_profile_itembox.png";
            public const string btn_profile_itembox_png_assetPath = "ui_art/adventure/chousecardgroup/btn_profile_itembox.png";
            public const string img_profile_equwindow_png = "img_profile_equwindow.png";
            public const string img_profile_equwindow_png_assetPath = "ui_art/adventure/chousecardgroup/img_profile_equwindow.png";
        }
        /// <summary>
        /// Constants for ui_art/adventure/describeicon, a single numbered series of three type
        /// icons.
        /// </summary>
        public sealed class UI_ART_ADVENTURE_DESCRIBEICON
        {
            public const string NAME = "ui_art/adventure/describeicon.ab";
            /// <summary>
            /// typeicon uses an underscore and two digits, so index 3 gives
            /// img_icon_typeicon_03.png; the three pairs cover 01 to 03.
            /// </summary>
            public const string img_icon_typeicon_01_png = "img_icon_typeicon_01.png";
            public const string img_icon_typeicon_01_png_assetPath = "ui_art/adventure/describeicon/img_icon_typeicon_01.png";
            public const string img_icon_typeicon_02_png = "img_icon_typeicon_02.png";
            public const string img_icon_typeicon_02_png_assetPath = "ui_art/adventure/describeicon/img_icon_typeicon_02.png";
            public const string img_icon_typeicon_03_png = "img_icon_typeicon_03.png";
            public const string img_icon_typeicon_03_png_assetPath = "ui_art/adventure/describeicon/img_icon_typeicon_03.png";
        }
        /// <summary>
        /// The largest adventure class, for ui_art/adventure/level, with btn_, img_ and level_
        /// files all in one folder.
        /// </summary>
        public sealed class UI_ART_ADVENTURE_LEVEL
        {
            /// <summary>
            /// As with the other adventure classes, removing .ab from this NAME and adding a slash
            /// gives the prefix of every _assetPath below.
            /// </summary>
            public const string NAME = "ui_art/adventure/level.ab";
            public const string btn_storytabbutton_png = "btn_storytabbutton.png";
            public const string btn_storytabbutton_png_assetPath = "ui_art/adventure/level/btn_storytabbutton.png";
            /// <summary>
            /// btn_story_chptbtn is a prefix of the info, selected, _gift and _title names in this
            /// class, so only whole-name equality tells these five files apart.
            /// </summary>
            public const string btn_story_chptbtn_png = "btn_story_chptbtn.png";
            public const string btn_story_chptbtn_png_assetPath = "ui_art/adventure/level/btn_story_chptbtn.png";
            public const string btn_story_chptbtninfo_png = "btn_story_chptbtninfo.png";
            public const string btn_story_chptbtninfo_png_assetPath = "ui_art/adventure/level/btn_story_chptbtninfo.png";
            public const string btn_story_chptbtnselected_png = "btn_story_chptbtnselected.png";
            public const string btn_story_chptbtnselected_png_assetPath = "ui_art/adventure/level/btn_story_chptbtnselected.png";
            public const string btn_story_chptbtn_gift_png = "btn_story_chptbtn_gift.png";
            public const string btn_story_chptbtn_gift_png_assetPath = "ui_art/adventure/level/btn_story_chptbtn_gift.png";
            public const string btn_story_chptbtn_title_png = "btn_story_chptbtn_title.png";
            public const string btn_story_chptbtn_title_png_assetPath = "ui_art/adventure/level/btn_story_chptbtn_title.png";
            public const string btn_story_type_png = "btn_story_type.png";
            public const string btn_story_type_png_assetPath = "ui_art/adventure/level/btn_story_type.png";
            /// <summary>
            /// The progress back and light images are two files with separate constants.
            /// </summary>
            public const string img_actselect_progress_back_png = "img_actselect_progress_back.png";
            public const string img_actselect_progress_back_png_assetPath = "ui_art/adventure/level/img_actselect_progress_back.png";
            public const string img_actselect_progress_light_png = "img_actselect_progress_light.png";
            public const string img_actselect_progress_light_png_assetPath = "ui_art/adventure/level/img_actselect_progress_light.png";
            public const string img_storytab_png = "img_storytab.png";
            public const string img_storytab_png_assetPath = "ui_art/adventure/level/img_storytab.png";
            public const string img_storytabtitle_png = "img_storytabtitle.png";
            public const string img_storytabtitle_png_assetPath = "ui_art/adventure/level/img_storytabtitle.png";
            public const string img_storytabtype_png = "img_storytabtype.png";
            public const string img_storytabtype_png_assetPath = "ui_art/adventure/level/img_storytabtype.png";
            public const string img_story_chptimage_png = "img_story_chptimage.png";
            public const string img_story_chptimage_png_assetPath = "ui_art/adventure/level/img_story_chptimage.png";
            /// <summary>
            /// chptoutline runs 01 to 04 with two digits and no separator, so index 2 gives
            /// img_story_chptoutline02.png.
            /// </summary>
            public const string img_story_chptoutline01_png = "img_story_chptoutline01.png";
            public const string img_story_chptoutline01_png_assetPath = "ui_art/adventure/level/img_story_chptoutline01.png";
            public const string img_story_chptoutline02_png = "img_story_chptoutline02.png";
            public const string img_story_chptoutline02_png_assetPath = "ui_art/adventure/level/img_story_chptoutline02.png";
            public const string img_story_chptoutline03_png = "img_story_chptoutline03.png";
            public const string img_story_chptoutline03_png_assetPath = "ui_art/adventure/level/img_story_chptoutline03.png";
            public const string img_story_chptoutline04_png = "img_story_chptoutline04.png";
            public const string img_story_chptoutline04_png_assetPath = "ui_art/adventure/level/img_story_chptoutline04.png";
            public const string img_story_typebgd_png = "img_story_typebgd.png";
            public const string img_story_typebgd_png_assetPath = "ui_art/adventure/level/img_story_typebgd.png";
            public const string level_itemmask_png = "level_itemmask.png";
            public const string level_itemmask_png_assetPath = "ui_art/adventure/level/level_itemmask.png";
            public const string level_passico_png = "level_passico.png";
            public const string level_passico_png_assetPath = "ui_art/adventure/level/level_passico.png";
            /// <summary>
            /// These two names have a double underscore after level, and the identifiers keep it,
            /// so the member is level__pass_btm_png with two underscores; a single underscore names
            /// no member.
            /// </summary>
            public const string level__nopass_btm_png = "level__nopass_btm.png";
            public const string level__nopass_btm_png_assetPath = "ui_art/adventure/level/level__nopass_btm.png";
            public const string level__pass_btm_png = "level__pass_btm.png";
            public const string level__pass_btm_png_assetPath = "ui_art/adventure/level/level__pass_btm.png";
        }
        /// <summary>
        /// Constants for ui_art/adventure/levelicon, the one class in this file with an entry that
        /// isn't a .png.
        /// </summary>
        public sealed class UI_ART_ADVENTURE_LEVELICON
        {
            public const string NAME = "ui_art/adventure/levelicon.ab";
            /// <summary>
            /// This is the only .mat entry in the file. Its identifier ends in _mat by the same
            /// dot-to-underscore rule that gives the others _png.
            /// </summary>
            public const string BlackWhiteMaterial_mat = "BlackWhiteMaterial.mat";
            public const string BlackWhiteMaterial_mat_assetPath = "ui_art/adventure/levelicon/BlackWhiteMaterial.mat";
            /// <summary>
            /// Two boss head series sit side by side: 01 to 03 with no separator, and _1 to _4 with
            /// an underscore and one digit, seven files in all. Index 2 gives
            /// btn_story_chptbossheadimg02.png in the first style and
            /// btn_story_chptbossheadimg_2.png in the second.
            /// </summary>
            public const string btn_story_chptbossheadimg01_png = "btn_story_chptbossheadimg01.png";
            public const string btn_story_chptbossheadimg01_png_assetPath = "ui_art/adventure/levelicon/btn_story_chptbossheadimg01.png";
            public const string btn_story_chptbossheadimg02_png = "btn_story_chptbossheadimg02.png";
            public const string btn_story_chptbossheadimg02_png_assetPath = "ui_art/adventure/levelicon/btn_story_chptbossheadimg02.png";
            public const string btn_story_chptbossheadimg03_png = "btn_story_chptbossheadimg03.png";
            public const string btn_story_chptbossheadimg03_png_assetPath = "ui_art/adventure/levelicon/btn_story_chptbossheadimg03.png";
            /// <summary>
            /// The underscore series has four entries, one more than the two-digit series above, so
            /// indices 1 to 4 are all valid here but only 1 to 3 are valid there.
            /// </summary>
            public const string btn_story_chptbossheadimg_1_png = "btn_story_chptbossheadimg_1.png";
            public const string btn_story_chptbossheadimg_1_png_assetPath = "ui_art/adventure/levelicon/btn_story_chptbossheadimg_1.png";
            public const string btn_story_chptbossheadimg_2_png = "btn_story_chptbossheadimg_2.png";
            public const string btn_story_chptbossheadimg_2_png_assetPath = "ui_art/adventure/levelicon/btn_story_chptbossheadimg_2.png";
            public const string btn_story_chptbossheadimg_3_png = "btn_story_chptbossheadimg_3.png";
            public const string btn_story_chptbossheadimg_3_png_assetPath = "ui_art/adventure/levelicon/btn_story_chptbossheadimg_3.png";
            public const string btn_story_chptbossheadimg_4_png = "btn_story_chptbossheadimg_4.png";
            public const string btn_story_chptbossheadimg_4_png_assetPath = "ui_art/adventure/levelicon/btn_story_chptbossheadimg_4.png";
        }
    }
}

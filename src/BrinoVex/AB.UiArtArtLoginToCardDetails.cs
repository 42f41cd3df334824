/*
 * Compile-time string constants name packed UI art bundles and the files inside them, with one
 * nested class per bundle. Each class has a NAME ending in ".ab". For each file it has a pair of
 * constants: the bare file name and a full path, built as "ui_art/" plus the bundle folder plus
 * "/" plus the file name. There are no methods, so nothing here loads, opens or checks any file.
 * Because the members are const, their values are copied into every compiled reference, so editing
 * a value means rebuilding the code that uses it.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Holds 33 file pairs for the artlogin folder. When a file is renamed, both the bare name
        /// and the _assetPath of its pair must change together, because nothing ties the two
        /// strings to each other at compile time.
        /// </summary>
        public sealed class UI_ART_ARTLOGIN
        {
            /// <summary>
            /// Removing the ".ab" suffix and adding "/" gives the prefix shared by every _assetPath
            /// in this class, here "ui_art/artlogin/". Changing the folder therefore means changing
            /// NAME and all 33 paths together.
            /// </summary>
            public const string NAME = "ui_art/artlogin.ab";
            /// <summary>
            /// Identifier rule: take the file name, replace the dot before the extension with an
            /// underscore, and keep the case. The path constant adds the suffix _assetPath. So
            /// "background.png" gives background_png and background_png_assetPath.
            /// </summary>
            public const string background_png = "background.png";
            public const string background_png_assetPath = "ui_art/artlogin/background.png";
            /// <summary>
            /// Spaces also become underscores: "Bottom 1.png" yields Bottom_1_png, while both
            /// string values keep the space. A file named "Bottom.1.png" would map to the same
            /// identifier and fail to compile as a duplicate member, so two names that differ only
            /// by a space versus a dot cannot both be listed.
            /// </summary>
            public const string Bottom_1_png = "Bottom 1.png";
            public const string Bottom_1_png_assetPath = "ui_art/artlogin/Bottom 1.png";
            /// <summary>
            /// Capital letters are kept in both the identifier and the value, so Bottom_png here
            /// and btn_default_png below differ in case. An ordinal string comparison against these
            /// values matches only the exact case shown.
            /// </summary>
            public const string Bottom_png = "Bottom.png";
            public const string Bottom_png_assetPath = "ui_art/artlogin/Bottom.png";
            public const string btn_default_png = "btn_default.png";
            public const string btn_default_png_assetPath = "ui_art/artlogin/btn_default.png";
            public const string btn_general_close_png = "btn_general_close.png";
            public const string btn_general_close_png_assetPath = "ui_art/artlogin/btn_general_close.png";
            /// <summary>
            /// The list button has three state images (default, hover and press). The readlin
            /// buttons below have only default and hover in this class, so code that swaps images
            /// by state suffix has no press file to use for them.
            /// </summary>
            public const string Btn_list_default_png = "Btn_list_default.png";
            public const string Btn_list_default_png_assetPath = "ui_art/artlogin/Btn_list_default.png";
            public const string Btn_list_hover_png = "Btn_list_hover.png";
            public const string Btn_list_hover_png_assetPath = "ui_art/artlogin/Btn_list_hover.png";
            public const string Btn_list_press_png = "Btn_list_press.png";
            public const string Btn_list_press_png_assetPath = "ui_art/artlogin/Btn_list_press.png";
            /// <summary>
            /// The identifier copies the file name letter for letter, so Btn_readlin_default_png
            /// keeps the capital B and the exact spelling. A search by a differently spelled word
            /// will not find these members.
            /// </summary>
            public const string Btn_readlin_default_png = "Btn_readlin_default.png";
            public const string Btn_readlin_default_png_assetPath = "ui_art/artlogin/Btn_readlin_default.png";
            public const string Btn_readlin_hover_png = "Btn_readlin_hover.png";
            public const string Btn_readlin_hover_png_assetPath = "ui_art/artlogin/Btn_readlin_hover.png";
            /// <summary>
            /// The _n and _y checkbox variants each have a plain form and a hover form, four files
            /// in all. Choosing one therefore depends on two inputs: which variant is wanted and
            /// whether the hover form applies.
            /// </summary>
            public const string checkbox_readln_n_png = "checkbox_readln_n.png";
            public const string checkbox_readln_n_png_assetPath = "ui_art/artlogin/checkbox_readln_n.png";
            public const string checkbox_readln_nhover_png = "checkbox_readln_nhover.png";
            public const string checkbox_readln_nhover_png_assetPath = "ui_art/artlogin/checkbox_readln_nhover.png";
            public const string checkbox_readln_y_png = "checkbox_readln_y.png";
            public const string checkbox_readln_y_png_assetPath = "ui_art/artlogin/checkbox_readln_y.png";
            public const string checkbox_readln_yhover_png = "checkbox_readln_yhover.png";
            public const string checkbox_readln_yhover_png_assetPath = "ui_art/artlogin/checkbox_readln_yhover.png";
            /// <summary>
            /// Mixed case inside a name, as in img_Contort, is carried into the identifier and both
            /// values unchanged. Lower-casing the file on disk without updating all three would
            /// leave them out of step.
            /// </summary>
            public const string img_Contort_png = "img_Contort.png";
            public const string img_Contort_png_assetPath = "ui_art/artlogin/img_Contort.png";
            public const string img_line_png = "img_line.png";
            public const string img_line_png_assetPath = "ui_art/artlogin/img_line.png";
            /// <summary>
            /// The img_logo group holds img_logocp, img_logo_bottom and img_logo_top. The
            /// underscores are part of the file names, so the identifier rule only changes the
            /// final dot, giving img_logo_bottom_png.
            /// </summary>
            public const string img_logocp_png = "img_logocp.png";
            public const string img_logocp_png_assetPath = "ui_art/artlogin/img_logocp.png";
            public const string img_logo_bottom_png = "img_logo_bottom.png";
            public const string img_logo_bottom_png_assetPath = "ui_art/artlogin/img_logo_bottom.png";
            public const string img_logo_top_png = "img_logo_top.png";
            public const string img_logo_top_png_assetPath = "ui_art/artlogin/img_logo_top.png";
            public const string img_tips_png = "img_tips.png";
            public const string img_tips_png_assetPath = "ui_art/artlogin/img_tips.png";
            public const string txtbox_bkg_png = "txtbox_bkg.png";
            public const string txtbox_bkg_png_assetPath = "ui_art/artlogin/txtbox_bkg.png";
            public const string txtbox_close_png = "txtbox_close.png";
            public const string txtbox_close_png_assetPath = "ui_art/artlogin/txtbox_close.png";
            /// <summary>
            /// A and B each have hover and off files, but there is a single "on" file whose name
            /// contains both letters. Code that builds a name from one variant letter plus a state
            /// would look for txtbox_inputA_on.png, which is not in this list.
            /// </summary>
            public const string txtbox_inputAB_on_png = "txtbox_inputAB_on.png";
            public const string txtbox_inputAB_on_png_assetPath = "ui_art/artlogin/txtbox_inputAB_on.png";
            public const string txtbox_inputA_hover_png = "txtbox_inputA_hover.png";
            public const string txtbox_inputA_hover_png_assetPath = "ui_art/artlogin/txtbox_inputA_hover.png";
            public const string txtbox_inputA_off_png = "txtbox_inputA_off.png";
            public const string txtbox_inputA_off_png_assetPath = "ui_art/artlogin/txtbox_inputA_off.png";
            public const string txtbox_inputB_hover_png = "txtbox_inputB_hover.png";
            public const string txtbox_inputB_hover_png_assetPath = "ui_art/artlogin/txtbox_inputB_hover.png";
            public const string txtbox_inputB_off_png = "txtbox_inputB_off.png";
            public const string txtbox_inputB_off_png_assetPath = "ui_art/artlogin/txtbox_inputB_off.png";
            /// <summary>
            /// The scrollbar images come as txtbox_scrollbar and txtbox_scrollbarbottom, with no
            /// separator before "bottom". In contrast, the userid pair below uses _bottom and
            /// _hover with underscores, so the suffix style is not uniform and each name must be
            /// taken as listed.
            /// </summary>
            public const string txtbox_scrollbar_png = "txtbox_scrollbar.png";
            public const string txtbox_scrollbar_png_assetPath = "ui_art/artlogin/txtbox_scrollbar.png";
            public const string txtbox_scrollbarbottom_png = "txtbox_scrollbarbottom.png";
            public const string txtbox_scrollbarbottom_png_assetPath = "ui_art/artlogin/txtbox_scrollbarbottom.png";
            public const string txtbox_userid_bottom_png = "txtbox_userid_bottom.png";
            public const string txtbox_userid_bottom_png_assetPath = "ui_art/artlogin/txtbox_userid_bottom.png";
            public const string txtbox_userid_hover_png = "txtbox_userid_hover.png";
            public const string txtbox_userid_hover_png_assetPath = "ui_art/artlogin/txtbox_userid_hover.png";
            public const string txt_Copyright_png = "txt_Copyright.png";
            public const string txt_Copyright_png_assetPath = "ui_art/artlogin/txt_Copyright.png";
            public const string txt_update_titletxt_png = "txt_update_titletxt.png";
            public const string txt_update_titletxt_png_assetPath = "ui_art/artlogin/txt_update_titletxt.png";
        }

        /// <summary>
        /// Holds 39 file pairs for the artmianinterface folder. NAME and every path share this
        /// folder segment exactly, so changing it in one place and not the others leaves the class
        /// inconsistent.
        /// </summary>
        public sealed class UI_ART_ARTMIANINTERFACE
        {
            public const string NAME = "ui_art/artmianinterface.ab";
            public const string baobg_png = "baobg.png";
            public const string baobg_png_assetPath = "ui_art/artmianinterface/baobg.png";
            public const string baonumbg_png = "baonumbg.png";
            public const string baonumbg_png_assetPath = "ui_art/artmianinterface/baonumbg.png";
            /// <summary>
            /// Most entries here are background or button images. The identifiers keep short file
            /// names such as bgd_base and btmbgd as they are, because the rule changes only the
            /// extension dot.
            /// </summary>
            public const string bgd_base_png = "bgd_base.png";
            public const string bgd_base_png_assetPath = "ui_art/artmianinterface/bgd_base.png";
            /// <summary>
            /// blank.png also appears in UI_ART_CARDDETAILS_PHONE. The bare names are equal, but
            /// the paths differ ("ui_art/artmianinterface/blank.png" versus
            /// "ui_art/carddetails_phone/blank.png"), so only the _assetPath form tells the two
            /// apart.
            /// </summary>
            public const string blank_png = "blank.png";
            public const string blank_png_assetPath = "ui_art/artmianinterface/blank.png";
            public const string btmbgd_png = "btmbgd.png";
            public const string btmbgd_png_assetPath = "ui_art/artmianinterface/btmbgd.png";
            /// <summary>
            /// Most buttons here come in _default and _hover pairs, for example btn_bag_default_png
            /// and btn_bag_hover_png. The state word sits just before the extension, so it stays
            /// inside the identifier ahead of the _png suffix.
            /// </summary>
            public const string btmbtn_default_png = "btmbtn_default.png";
            public const string btmbtn_default_png_assetPath = "ui_art/artmianinterface/btmbtn_default.png";
            public const string btmbtn_hover_png = "btmbtn_hover.png";
            public const string btmbtn_hover_png_assetPath = "ui_art/artmianinterface/btmbtn_hover.png";
            public const string btn_bag_default_png = "btn_bag_default.png";
            public const string btn_bag_default_png_assetPath = "ui_art/artmianinterface/btn_bag_default.png";
            public const string btn_bag_hover_png = "btn_bag_hover.png";
            public const string btn_bag_hover_png_assetPath = "ui_art/artmianinterface/btn_bag_hover.png";
            public const string btn_battle_default_png = "btn_battle_default.png";
            public const string btn_battle_default_png_assetPath = "ui_art/artmianinterface/btn_battle_default.png";
            public const string btn_battle_hover_png = "btn_battle_hover.png";
            public const string btn_battle_hover_png_assetPath = "ui_art/artmianinterface/btn_battle_hover.png";
            public const string btn_exit_default_png = "btn_exit_default.png";
            public const string btn_exit_default_png_assetPath = "ui_art/artmianinterface/btn_exit_default.png";
            public const string btn_exit_hover_png = "btn_exit_hover.png";
            public const string btn_exit_hover_png_assetPath = "ui_art/artmianinterface/btn_exit_hover.png";
            public const string btn_frd_hover_png = "btn_frd_hover.png";
            public const string btn_frd_hover_png_assetPath = "ui_art/artmianinterface/btn_frd_hover.png";
            public const string btn_home_default_png = "btn_home_default.png";
            public const string btn_home_default_png_assetPath = "ui_art/artmianinterface/btn_home_default.png";
            public const string btn_home_hover_png = "btn_home_hover.png";
            public const string btn_home_hover_png_assetPath = "ui_art/artmianinterface/btn_home_hover.png";
            /// <summary>
            /// btn_hoverlight has no state suffix: "hover" is part of its base name. A search for
            /// names ending in _hover does not match it, and a search for names containing "hover"
            /// does.
            /// </summary>
            public const string btn_hoverlight_png = "btn_hoverlight.png";
            public const string btn_hoverlight_png_assetPath = "ui_art/artmianinterface/btn_hoverlight.png";
            public const string btn_info_default_png = "btn_info_default.png";
            public const string btn_info_default_png_assetPath = "ui_art/artmianinterface/btn_info_default.png";
            public const string btn_info_hover_png = "btn_info_hover.png";
            public const string btn_info_hover_png_assetPath = "ui_art/artmianinterface/btn_info_hover.png";
            public const string btn_ininfo_hover_png = "btn_ininfo_hover.png";
            public const string btn_ininfo_hover_png_assetPath = "ui_art/artmianinterface/btn_ininfo_hover.png";
            public const string btn_mail_default_png = "btn_mail_default.png";
            public const string btn_mail_default_png_assetPath = "ui_art/artmianinterface/btn_mail_default.png";
            public const string btn_mail_hover_png = "btn_mail_hover.png";
            public const string btn_mail_hover_png_assetPath = "ui_art/artmianinterface/btn_mail_hover.png";
            public const string btn_pub_default_png = "btn_pub_default.png";
            public const string btn_pub_default_png_assetPath = "ui_art/artmianinterface/btn_pub_default.png";
            public const string btn_pub_hover_png = "btn_pub_hover.png";
            public const string btn_pub_hover_png_assetPath = "ui_art/artmianinterface/btn_pub_hover.png";
            public const string btn_return_default_png = "btn_return_default.png";
            public const string btn_return_default_png_assetPath = "ui_art/artmianinterface/btn_return_default.png";
            public const string btn_return_hover_png = "btn_return_hover.png";
            public const string btn_return_hover_png_assetPath = "ui_art/artmianinterface/btn_return_hover.png";
            public const string btn_set_default_png = "btn_set_default.png";
            public const string btn_set_default_png_assetPath = "ui_art/artmianinterface/btn_set_default.png";
            public const string btn_set_hover_png = "btn_set_hover.png";
            public const string btn_set_hover_png_assetPath = "ui_art/artmianinterface/btn_set_hover.png";
            public const string btn_shop_default_png = "btn_shop_default.png";
            public const string btn_shop_default_png_assetPath = "ui_art/artmianinterface/btn_shop_default.png";
            public const string btn_shop_hover_png = "btn_shop_hover.png";
            public const string btn_shop_hover_png_assetPath = "ui_art/artmianinterface/btn_shop_hover.png";
            public const string btn_task_default_png = "btn_task_default.png";
            public const string btn_task_default_png_assetPath = "ui_art/artmianinterface/btn_task_default.png";
            public const string btn_task_hover_png = "btn_task_hover.png";
            public const string btn_task_hover_png_assetPath = "ui_art/artmianinterface/btn_task_hover.png";
            public const string btn_txt_png = "btn_txt.png";
            public const string btn_txt_png_assetPath = "ui_art/artmianinterface/btn_txt.png";
            /// <summary>
            /// dajiantou and the img_incircle entries have no default/hover pairing. Each stands
            /// alone as a single file pair.
            /// </summary>
            public const string dajiantou_png = "dajiantou.png";
            public const string dajiantou_png_assetPath = "ui_art/artmianinterface/dajiantou.png";
            public const string img_icon_incircle_png = "img_icon_incircle.png";
            public const string img_icon_incircle_png_assetPath = "ui_art/artmianinterface/img_icon_incircle.png";
            public const string img_incircle2_png = "img_incircle2.png";
            public const string img_incircle2_png_assetPath = "ui_art/artmianinterface/img_incircle2.png";
            /// <summary>
            /// The tex_ prefix comes from the file name itself, not from a category added by this
            /// class. Identifiers mirror the file names and are never grouped or re-prefixed.
            /// </summary>
            public const string tex_cardlibrary_png = "tex_cardlibrary.png";
            public const string tex_cardlibrary_png_assetPath = "ui_art/artmianinterface/tex_cardlibrary.png";
            /// <summary>
            /// When a file name starts with non-Latin characters, the identifier gets a leading
            /// underscore, so the member is _内框_fbx while both values hold the name without it. In
            /// this file, these are the only identifiers that add a character not found in the file
            /// name.
            /// </summary>
            public const string _内框_fbx = "内框.fbx";
            public const string _内框_fbx_assetPath = "ui_art/artmianinterface/内框.fbx";
            /// <summary>
            /// The .fbx files follow the same pair pattern as the images. The extension appears
            /// both in the identifier suffix (_fbx) and in the values, so the suffix alone tells
            /// model constants from _png ones.
            /// </summary>
            public const string _外框和图片_fbx = "外框和图片.fbx";
            public const string _外框和图片_fbx_assetPath = "ui_art/artmianinterface/外框和图片.fbx";
        }

        /// <summary>
        /// This class has only NAME and no file constants. Its bundle can be named through it, but
        /// none of its contents can. Adding a file means adding both a bare-name constant and a
        /// matching _assetPath constant.
        /// </summary>
        public sealed class UI_ART_ARTPERSON
        {
            public const string NAME = "ui_art/artperson.ab";
        }

        /// <summary>
        /// Holds 11 file pairs for the book folder. bookintex has plain, L, R and Normal forms, and
        /// bookintexut has plain and Normal. The letter suffixes join the name without an
        /// underscore, so "bookintexL.png" becomes bookintexL_png.
        /// </summary>
        public sealed class UI_ART_BOOK
        {
            public const string NAME = "ui_art/book.ab";
            public const string bookintex_png = "bookintex.png";
            public const string bookintex_png_assetPath = "ui_art/book/bookintex.png";
            public const string bookintexL_png = "bookintexL.png";
            public const string bookintexL_png_assetPath = "ui_art/book/bookintexL.png";
            public const string bookintexNormal_png = "bookintexNormal.png";
            public const string bookintexNormal_png_assetPath = "ui_art/book/bookintexNormal.png";
            public const string bookintexR_png = "bookintexR.png";
            public const string bookintexR_png_assetPath = "ui_art/book/bookintexR.png";
            public const string bookintexut_png = "bookintexut.png";
            public const string bookintexut_png_assetPath = "ui_art/book/bookintexut.png";
            public const string bookintexutNormal_png = "bookintexutNormal.png";
            public const string bookintexutNormal_png_assetPath = "ui_art/book/bookintexutNormal.png";
            public const string bookouttex_png = "bookouttex.png";
            public const string bookouttex_png_assetPath = "ui_art/book/bookouttex.png";
            /// <summary>
            /// cardBack keeps its inner capital B in the identifier and both values, following the
            /// case-preserving rule.
            /// </summary>
            public const string cardBack_png = "cardBack.png";
            public const string cardBack_png_assetPath = "ui_art/book/cardBack.png";
            /// <summary>
            /// All three non-Latin image names in this class use the same leading-underscore
            /// identifier form as the .fbx entries above, while their string values contain no
            /// underscore before the name.
            /// </summary>
            public const string _恶魔_png = "恶魔.png";
            public const string _恶魔_png_assetPath = "ui_art/book/恶魔.png";
            public const string _暗面哨兵_png = "暗面哨兵.png";
            public const string _暗面哨兵_png_assetPath = "ui_art/book/暗面哨兵.png";
            public const string _精灵_png = "精灵.png";
            public const string _精灵_png_assetPath = "ui_art/book/精灵.png";
        }

        /// <summary>
        /// Holds 40 file pairs for the carddetails folder. The files include several numbered
        /// series, and each series has its own padding, as noted on the series below.
        /// </summary>
        public sealed class UI_ART_CARDDETAILS
        {
            public const string NAME = "ui_art/carddetails.ab";
            /// <summary>
            /// The listtip button has _default and _using states rather than _default and _hover,
            /// so a state name cannot be assumed to be the same across buttons in this class.
            /// </summary>
            public const string btn_listtip_default_png = "btn_listtip_default.png";
            public const string btn_listtip_default_png_assetPath = "ui_art/carddetails/btn_listtip_default.png";
            public const string btn_listtip_using_png = "btn_listtip_using.png";
            public const string btn_listtip_using_png_assetPath = "ui_art/carddetails/btn_listtip_using.png";
            public const string btn_main_next_png = "btn_main_next.png";
            public const string btn_main_next_png_assetPath = "ui_art/carddetails/btn_main_next.png";
            /// <summary>
            /// show1 and show2 each have a default and a hover image. Their digit sits in the
            /// middle of the name, before the state word, so the identifier is btn_show1_hover_png,
            /// not btn_show_hover1_png.
            /// </summary>
            public const string btn_show1_default_png = "btn_show1_default.png";
            public const string btn_show1_default_png_assetPath = "ui_art/carddetails/btn_show1_default.png";
            public const string btn_show1_hover_png = "btn_show1_hover.png";
            public const string btn_show1_hover_png_assetPath = "ui_art/carddetails/btn_show1_hover.png";
            public const string btn_show2_default_png = "btn_show2_default.png";
            public const string btn_show2_default_png_assetPath = "ui_art/carddetails/btn_show2_default.png";
            public const string btn_show2_hover_png = "btn_show2_hover.png";
            public const string btn_show2_hover_png_assetPath = "ui_art/carddetails/btn_show2_hover.png";
            /// <summary>
            /// The four icon_btnmain files are numbered 0000 to 0003 with four-digit zero padding.
            /// A name built from an index must pad the same way: index 2 formatted as "0000" gives
            /// "icon_btnmain_0002.png", and index 4 has no entry.
            /// </summary>
            public const string icon_btnmain_0000_png = "icon_btnmain_0000.png";
            public const string icon_btnmain_0000_png_assetPath = "ui_art/carddetails/icon_btnmain_0000.png";
            public const string icon_btnmain_0001_png = "icon_btnmain_0001.png";
            public const string icon_btnmain_0001_png_assetPath = "ui_art/carddetails/icon_btnmain_0001.png";
            public const string icon_btnmain_0002_png = "icon_btnmain_0002.png";
            public const string icon_btnmain_0002_png_assetPath = "ui_art/carddetails/icon_btnmain_0002.png";
            public const string icon_btnmain_0003_png = "icon_btnmain_0003.png";
            public const string icon_btnmain_0003_png_assetPath = "ui_art/carddetails/icon_btnmain_0003.png";
            public const string img_background_png = "img_background.png";
            public const string img_background_png_assetPath = "ui_art/carddetails/img_background.png";
            public const string img_background_flag_png = "img_background_flag.png";
            public const string img_background_flag_png_assetPath = "ui_art/carddetails/img_background_flag.png";
            public const string img_background_line_png = "img_background_line.png";
            public const string img_background_line_png_assetPath = "ui_art/carddetails/img_background_line.png";
            public const string img_iconoutline_png = "img_iconoutline.png";
            public const string img_iconoutline_png_assetPath = "ui_art/carddetails/img_iconoutline.png";
            /// <summary>
            /// The img_icon_ entries are five separate named icons (arrow, knight, queen, shield,
            /// soldier and tower make six with the tower below), each with its own pair. They carry
            /// no shared number, so they cannot be picked by index.
            /// </summary>
            public const string img_icon_arrow_png = "img_icon_arrow.png";
            public const string img_icon_arrow_png_assetPath = "ui_art/carddetails/img_icon_arrow.png";
            public const string img_icon_knight_png = "img_icon_knight.png";
            public const string img_icon_knight_png_assetPath = "ui_art/carddetails/img_icon_knight.png";
            public const string img_icon_queen_png = "img_icon_queen.png";
            public const string img_icon_queen_png_assetPath = "ui_art/carddetails/img_icon_queen.png";
            public const string img_icon_shield_png = "img_icon_shield.png";
            public const string img_icon_shield_png_assetPath = "ui_art/carddetails/img_icon_shield.png";
            public const string img_icon_soldier_png = "img_icon_soldier.png";
            public const string img_icon_soldier_png_assetPath = "ui_art/carddetails/img_icon_soldier.png";
            public const string img_icon_tower_png = "img_icon_tower.png";
            public const string img_icon_tower_png_assetPath = "ui_art/carddetails/img_icon_tower.png";
            public const string img_maintitle_outline_png = "img_maintitle_outline.png";
            public const string img_maintitle_outline_png_assetPath = "ui_art/carddetails/img_maintitle_outline.png";
            public const string img_main_back_png = "img_main_back.png";
            public const string img_main_back_png_assetPath = "ui_art/carddetails/img_main_back.png";
            /// <summary>
            /// The main titles run from 01 to 10 with two-digit padding. Index 7 formatted as "00"
            /// gives "img_main_title_07.png", and 10 needs no padding. An unpadded "7" would name a
            /// file that is not in this list.
            /// </summary>
            public const string img_main_title_01_png = "img_main_title_01.png";
            public const string img_main_title_01_png_assetPath = "ui_art/carddetails/img_main_title_01.png";
            public const string img_main_title_02_png = "img_main_title_02.png";
            public const string img_main_title_02_png_assetPath = "ui_art/carddetails/img_main_title_02.png";
            public const string img_main_title_03_png = "img_main_title_03.png";
            public const string img_main_title_03_png_assetPath = "ui_art/carddetails/img_main_title_03.png";
            public const string img_main_title_04_png = "img_main_title_04.png";
            public const string img_main_title_04_png_assetPath = "ui_art/carddetails/img_main_title_04.png";
            public const string img_main_title_05_png = "img_main_title_05.png";
            public const string img_main_title_05_png_assetPath = "ui_art/carddetails/img_main_title_05.png";
            public const string img_main_title_06_png = "img_main_title_06.png";
            public const string img_main_title_06_png_assetPath = "ui_art/carddetails/img_main_title_06.png";
            public const string img_main_title_07_png = "img_main_title_07.png";
            public const string img_main_title_07_png_assetPath = "ui_art/carddetails/img_main_title_07.png";
            public const string img_main_title_08_png = "img_main_title_08.png";
            public const string img_main_title_08_png_assetPath = "ui_art/carddetails/img_main_title_08.png";
            public const string img_main_title_09_png = "img_main_title_09.png";
            public const string img_main_title_09_png_assetPath = "ui_art/carddetails/img_main_title_09.png";
            public const string img_main_title_10_png = "img_main_title_10.png";
            public const string img_main_title_10_png_assetPath = "ui_art/carddetails/img_main_title_10.png";
            /// <summary>
            /// The tech icons run from 1 to 6 without padding, unlike the titles, so index 3 gives
            /// "img_techicon_3.png" directly. Numbering starts at 1, so a zero-based index needs 1
            /// added: index 0 maps to img_techicon_1.
            /// </summary>
            public const string img_techicon_1_png = "img_techicon_1.png";
            public const string img_techicon_1_png_assetPath = "ui_art/carddetails/img_techicon_1.png";
            public const string img_techicon_2_png = "img_techicon_2.png";
            public const string img_techicon_2_png_assetPath = "ui_art/carddetails/img_techicon_2.png";
            public const string img_techicon_3_png = "img_techicon_3.png";
            public const string img_techicon_3_png_assetPath = "ui_art/carddetails/img_techicon_3.png";
            public const string img_techicon_4_png = "img_techicon_4.png";
            public const string img_techicon_4_png_assetPath = "ui_art/carddetails/img_techicon_4.png";
            public const string img_techicon_5_png = "img_techicon_5.png";
            public const string img_techicon_5_png_assetPath = "ui_art/carddetails/img_techicon_5.png";
            public const string img_techicon_6_png = "img_techicon_6.png";
            public const string img_techicon_6_png_assetPath = "ui_art/carddetails/img_techicon_6.png";
            public const string img_texttitle_outline_png = "img_texttitle_outline.png";
            public const string img_texttitle_outline_png_assetPath = "ui_art/carddetails/img_texttitle_outline.png";
        }

        /// <summary>
        /// A separate bundle from UI_ART_CARDDETAILS, with its own folder and 31 file pairs.
        /// Pairing a bare name from this class with the NAME or folder of the other class names a
        /// path that neither class lists.
        /// </summary>
        public sealed class UI_ART_CARDDETAILSNEW
        {
            public const string NAME = "ui_art/carddetailsnew.ab";
            public const string boxmidline_png = "boxmidline.png";
            public const string boxmidline_png_assetPath = "ui_art/carddetailsnew/boxmidline.png";
            public const string btn_cardnumberselect_png = "btn_cardnumberselect.png";
            public const string btn_cardnumberselect_png_assetPath = "ui_art/carddetailsnew/btn_cardnumberselect.png";
            public const string btn_language_selected_png = "btn_language_selected.png";
            public const string btn_language_selected_png_assetPath = "ui_art/carddetailsnew/btn_language_selected.png";
            public const string btn_language_unselected_png = "btn_language_unselected.png";
            public const string btn_language_unselected_png_assetPath = "ui_art/carddetailsnew/btn_language_unselected.png";
            public const string cardflashbg_png = "cardflashbg.png";
            public const string cardflashbg_png_assetPath = "ui_art/carddetailsnew/cardflashbg.png";
            public const string cardlimbg_png = "cardlimbg.png";
            public const string cardlimbg_png_assetPath = "ui_art/carddetailsnew/cardlimbg.png";
            public const string cardnumbg_png = "cardnumbg.png";
            public const string cardnumbg_png_assetPath = "ui_art/carddetailsnew/cardnumbg.png";
            /// <summary>
            /// The small icons run from icon1 to icon4 without padding. icon_large and icon_mini
            /// use two-digit numbers (01, 02), so the format depends on the series: index 1 gives
            /// "icon1.png" but "icon_large01.png".
            /// </summary>
            public const string icon1_png = "icon1.png";
            public const string icon1_png_assetPath = "ui_art/carddetailsnew/icon1.png";
            public const string icon2_png = "icon2.png";
            public const string icon2_png_assetPath = "ui_art/carddetailsnew/icon2.png";
            public const string icon3_png = "icon3.png";
            public const string icon3_png_assetPath = "ui_art/carddetailsnew/icon3.png";
            public const string icon4_png = "icon4.png";
            public const string icon4_png_assetPath = "ui_art/carddetailsnew/icon4.png";
            public const string icon_large01_png = "icon_large01.png";
            public const string icon_large01_png_assetPath = "ui_art/carddetailsnew/icon_large01.png";
            public const string icon_large02_png = "icon_large02.png";
            public const string icon_large02_png_assetPath = "ui_art/carddetailsnew/icon_large02.png";
            public const string icon_mini01_png = "icon_mini01.png";
            public const string icon_mini01_png_assetPath = "ui_art/carddetailsnew/icon_mini01.png";
            public const string icon_mini02_png = "icon_mini02.png";
            public const string icon_mini02_png_assetPath = "ui_art/carddetailsnew/icon_mini02.png";
            /// <summary>
            /// The three img_cardinfo_bottle files share a stem and differ only in a suffix joined
            /// without an underscore (back, button). Their identifiers differ only by that suffix
            /// as well.
            /// </summary>
            public const string img_cardinfo_bottle_png = "img_cardinfo_bottle.png";
            public const string img_cardinfo_bottle_png_assetPath = "ui_art/carddetailsnew/img_cardinfo_bottle.png";
            public const string img_cardinfo_bottleback_png = "img_cardinfo_bottleback.png";
            public const string img_cardinfo_bottleback_png_assetPath = "ui_art/carddetailsnew/img_cardinfo_bottleback.png";
            public const string img_cardinfo_bottlebutton_png = "img_cardinfo_bottlebutton.png";
            public const string img_cardinfo_bottlebutton_png_assetPath = "ui_art/carddetailsnew/img_cardinfo_bottlebutton.png";
            public const string img_eff_bg_png = "img_eff_bg.png";
            public const string img_eff_bg_png_assetPath = "ui_art/carddetailsnew/img_eff_bg.png";
            public const string img_gains_backlight_png = "img_gains_backlight.png";
            public const string img_gains_backlight_png_assetPath = "ui_art/carddetailsnew/img_gains_backlight.png";
            /// <summary>
            /// img_line.png also exists in UI_ART_ARTLOGIN. The bare name is the same, but the path
            /// here is "ui_art/carddetailsnew/img_line.png", so code that must pick the right copy
            /// needs the _assetPath form or this class's NAME.
            /// </summary>
            public const string img_line_png = "img_line.png";
            public const string img_line_png_assetPath = "ui_art/carddetailsnew/img_line.png";
            public const string img_trait_bg_png = "img_trait_bg.png";
            public const string img_trait_bg_png_assetPath = "ui_art/carddetailsnew/img_trait_bg.png";
            /// <summary>
            /// Five *itembg files (jin, shi, tong, yin, zuan) differ only in their leading
            /// syllable. This class holds only the names, so any table that maps a value to one of
            /// them must use exactly these spellings.
            /// </summary>
            public const string jinitembg_png = "jinitembg.png";
            public const string jinitembg_png_assetPath = "ui_art/carddetailsnew/jinitembg.png";
            public const string leftbg_png = "leftbg.png";
            public const string leftbg_png_assetPath = "ui_art/carddetailsnew/leftbg.png";
            /// <summary>
            /// leftlisticon01 and leftlisticon02 use two-digit numbers starting at 01, so index 1
            /// formatted as "00" gives "leftlisticon01.png".
            /// </summary>
            public const string leftlistbackground_png = "leftlistbackground.png";
            public const string leftlistbackground_png_assetPath = "ui_art/carddetailsnew/leftlistbackground.png";
            public const string leftlisticon01_png = "leftlisticon01.png";
            public const string leftlisticon01_png_assetPath = "ui_art/carddetailsnew/leftlisticon01.png";
            public const string leftlisticon02_png = "leftlisticon02.png";
            public const string leftlisticon02_png_assetPath = "ui_art/carddetailsnew/leftlisticon02.png";
            public const string shiitembg_png = "shiitembg.png";
            public const string shiitembg_png_assetPath = "ui_art/carddetailsnew/shiitembg.png";
            public const string tongitembg_png = "tongitembg.png";
            public const string tongitembg_png_assetPath = "ui_art/carddetailsnew/tongitembg.png";
            public const string yinitembg_png = "yinitembg.png";
            public const string yinitembg_png_assetPath = "ui_art/carddetailsnew/yinitembg.png";
            public const string zuanitembg_png = "zuanitembg.png";
            public const string zuanitembg_png_assetPath = "ui_art/carddetailsnew/zuanitembg.png";
        }

        /// <summary>
        /// Holds 21 file pairs for the carddetails_phone folder. The folder name contains an
        /// underscore, which stays as is in both NAME and the paths, and in the class name it is
        /// indistinguishable from the "/" that also becomes "_".
        /// </summary>
        public sealed class UI_ART_CARDDETAILS_PHONE
        {
            public const string NAME = "ui_art/carddetails_phone.ab";
            public const string blank_png = "blank.png";
            public const string blank_png_assetPath = "ui_art/carddetails_phone/blank.png";
            /// <summary>
            /// btn_buttoncardA01 to A04 use a letter followed by a two-digit number, so index 3
            /// gives "btn_buttoncardA03.png". No B series of these buttons is listed.
            /// </summary>
            public const string btn_buttoncardA01_png = "btn_buttoncardA01.png";
            public const string btn_buttoncardA01_png_assetPath = "ui_art/carddetails_phone/btn_buttoncardA01.png";
            public const string btn_buttoncardA02_png = "btn_buttoncardA02.png";
            public const string btn_buttoncardA02_png_assetPath = "ui_art/carddetails_phone/btn_buttoncardA02.png";
            public const string btn_buttoncardA03_png = "btn_buttoncardA03.png";
            public const string btn_buttoncardA03_png_assetPath = "ui_art/carddetails_phone/btn_buttoncardA03.png";
            public const string btn_buttoncardA04_png = "btn_buttoncardA04.png";
            public const string btn_buttoncardA04_png_assetPath = "ui_art/carddetails_phone/btn_buttoncardA04.png";
            public const string btn_buttonselect_png = "btn_buttonselect.png";
            public const string btn_buttonselect_png_assetPath = "ui_art/carddetails_phone/btn_buttonselect.png";
            public const string img_cardpropback_png = "img_cardpropback.png";
            public const string img_cardpropback_png_assetPath = "ui_art/carddetails_phone/img_cardpropback.png";
            public const string img_cardpropbutton_png = "img_cardpropbutton.png";
            public const string img_cardpropbutton_png_assetPath = "ui_art/carddetails_phone/img_cardpropbutton.png";
            public const string img_cardpropphoto_png = "img_cardpropphoto.png";
            public const string img_cardpropphoto_png_assetPath = "ui_art/carddetails_phone/img_cardpropphoto.png";
            /// <summary>
            /// The uplift images are numbered 1 to 3 without padding, plus a separate
            /// img_cardpropuplifticon. Building "img_cardpropuplift" plus a number matches only 1,
            /// 2 and 3.
            /// </summary>
            public const string img_cardpropuplift1_png = "img_cardpropuplift1.png";
            public const string img_cardpropuplift1_png_assetPath = "ui_art/carddetails_phone/img_cardpropuplift1.png";
            public const string img_cardpropuplift2_png = "img_cardpropuplift2.png";
            public const string img_cardpropuplift2_png_assetPath = "ui_art/carddetails_phone/img_cardpropuplift2.png";
            public const string img_cardpropuplift3_png = "img_cardpropuplift3.png";
            public const string img_cardpropuplift3_png_assetPath = "ui_art/carddetails_phone/img_cardpropuplift3.png";
            public const string img_cardpropuplifticon_png = "img_cardpropuplifticon.png";
            public const string img_cardpropuplifticon_png_assetPath = "ui_art/carddetails_phone/img_cardpropuplifticon.png";
            public const string img_cardtypenumA_png = "img_cardtypenumA.png";
            public const string img_cardtypenumA_png_assetPath = "ui_art/carddetails_phone/img_cardtypenumA.png";
            public const string img_cardtypenumB_png = "img_cardtypenumB.png";
            public const string img_cardtypenumB_png_assetPath = "ui_art/carddetails_phone/img_cardtypenumB.png";
            /// <summary>
            /// Only the A icon carries a number (A01). B, C and D have none, so a name built as a
            /// letter plus "01" matches an entry only for A.
            /// </summary>
            public const string img_iconA01_png = "img_iconA01.png";
            public const string img_iconA01_png_assetPath = "ui_art/carddetails_phone/img_iconA01.png";
            public const string img_iconB_png = "img_iconB.png";
            public const string img_iconB_png_assetPath = "ui_art/carddetails_phone/img_iconB.png";
            public const string img_iconC_png = "img_iconC.png";
            public const string img_iconC_png_assetPath = "ui_art/carddetails_phone/img_iconC.png";
            public const string img_iconD_png = "img_iconD.png";
            public const string img_iconD_png_assetPath = "ui_art/carddetails_phone/img_iconD.png";
            public const string img_outlineccarduplift_png = "img_outlineccarduplift.png";
            public const string img_outlineccarduplift_png_assetPath = "ui_art/carddetails_phone/img_outlineccarduplift.png";
            /// <summary>
            /// The last entry keeps "UI" in capitals in the identifier and both values, following
            /// the same case-preserving rule as every other pair in this file.
            /// </summary>
            public const string img_UIflag_png = "img_UIflag.png";
            public const string img_UIflag_png_assetPath = "ui_art/carddetails_phone/img_UIflag.png";
        }
    }
}

/*
 * Holds compile-time string constants that name image files, grouped into three nested sealed
 * classes of the partial class AB, one class per folder under ui_art. Each class starts with a
 * NAME string, which is its folder path with a .ab suffix. After it come two constants per image:
 * the bare file name, and the same name with the folder path in front. Nothing here loads, opens
 * or checks a file. Because the members are const, their values are copied into calling code at
 * compile time, so a changed string reaches another assembly only after that assembly is rebuilt.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Groups the constants for the ui_art/transaction folder. The class is sealed and has only
        /// const members, which C# treats as static, so it is used through its type name, as in
        /// AB.UI_ART_TRANSACTION.NAME, and never needs an instance.
        /// </summary>
        public sealed class UI_ART_TRANSACTION
        {
            /// <summary>
            /// This is the folder path plus the .ab suffix. Dropping the suffix and adding a slash
            /// gives the prefix that every _assetPath constant in this class begins with:
            /// ui_art/transaction.ab becomes ui_art/transaction/.
            /// </summary>
            public const string NAME = "ui_art/transaction.ab";

            #region Paths
            /// <summary>
            /// Each image appears as two constants: the bare file name, and a twin with the
            /// _assetPath suffix. The identifier is the file name with its dot replaced by an
            /// underscore, so bgd_blackback.png becomes bgd_blackback_png. Keep that mapping when
            /// adding an entry so that a constant can be found from a file name.
            /// </summary>
            public const string bgd_blackback_png = "bgd_blackback.png";
            /// <summary>
            /// The _assetPath value is the NAME prefix joined to the bare file name:
            /// ui_art/transaction/ plus bgd_blackback.png gives
            /// ui_art/transaction/bgd_blackback.png. Nothing derives one string of the pair from
            /// the other, so a renamed file needs both strings edited together.
            /// </summary>
            public const string bgd_blackback_png_assetPath = "ui_art/transaction/bgd_blackback.png";

            /// <summary>
            /// The main background and the card input box share the bgd_riveshine_main stem and
            /// differ only in the last word.
            /// </summary>
            public const string bgd_riveshine_main_background_png = "bgd_riveshine_main_background.png";
            public const string bgd_riveshine_main_background_png_assetPath = "ui_art/transaction/bgd_riveshine_main_background.png";

            public const string bgd_riveshine_main_cardinputbox_png = "bgd_riveshine_main_cardinputbox.png";
            public const string bgd_riveshine_main_cardinputbox_png_assetPath = "ui_art/transaction/bgd_riveshine_main_cardinputbox.png";

            public const string btn_cardmtype_png = "btn_cardmtype.png";
            public const string btn_cardmtype_png_assetPath = "ui_art/transaction/btn_cardmtype.png";

            public const string btn_chang_img_png = "btn_chang_img.png";
            public const string btn_chang_img_png_assetPath = "ui_art/transaction/btn_chang_img.png";

            public const string btn_chang_img_light_png = "btn_chang_img_light.png";
            public const string btn_chang_img_light_png_assetPath = "ui_art/transaction/btn_chang_img_light.png";

            /// <summary>
            /// Only the out state of this tab button has a hover file. There is no hover constant
            /// for the in state, so code that picks a hover image finds one only for out.
            /// </summary>
            public const string btn_choosetab_in_png = "btn_choosetab_in.png";
            public const string btn_choosetab_in_png_assetPath = "ui_art/transaction/btn_choosetab_in.png";

            public const string btn_choosetab_out_png = "btn_choosetab_out.png";
            public const string btn_choosetab_out_png_assetPath = "ui_art/transaction/btn_choosetab_out.png";

            public const string btn_choosetab_out_hover_png = "btn_choosetab_out_hover.png";
            public const string btn_choosetab_out_hover_png_assetPath = "ui_art/transaction/btn_choosetab_out_hover.png";

            /// <summary>
            /// The in state of this star button has default, hover and pressed files. The out state
            /// below has default and hover only, with no pressed constant.
            /// </summary>
            public const string btn_collectstar_in_default_png = "btn_collectstar_in_default.png";
            public const string btn_collectstar_in_default_png_assetPath = "ui_art/transaction/btn_collectstar_in_default.png";

            public const string btn_collectstar_in_hover_png = "btn_collectstar_in_hover.png";
            public const string btn_collectstar_in_hover_png_assetPath = "ui_art/transaction/btn_collectstar_in_hover.png";

            public const string btn_collectstar_in_pressed_png = "btn_collectstar_in_pressed.png";
            public const string btn_collectstar_in_pressed_png_assetPath = "ui_art/transaction/btn_collectstar_in_pressed.png";

            public const string btn_collectstar_out_default_png = "btn_collectstar_out_default.png";
            public const string btn_collectstar_out_default_png_assetPath = "ui_art/transaction/btn_collectstar_out_default.png";

            public const string btn_collectstar_out_hover_png = "btn_collectstar_out_hover.png";
            public const string btn_collectstar_out_hover_png_assetPath = "ui_art/transaction/btn_collectstar_out_hover.png";

            /// <summary>
            /// The number button has a hover file and a light file but no plain default file in
            /// this folder.
            /// </summary>
            public const string btn_numhover_png = "btn_numhover.png";
            public const string btn_numhover_png_assetPath = "ui_art/transaction/btn_numhover.png";

            public const string btn_numlight_png = "btn_numlight.png";
            public const string btn_numlight_png_assetPath = "ui_art/transaction/btn_numlight.png";

            public const string btn_scrollbar_png = "btn_scrollbar.png";
            public const string btn_scrollbar_png_assetPath = "ui_art/transaction/btn_scrollbar.png";

            public const string icon_listarrow_png = "icon_listarrow.png";
            public const string icon_listarrow_png_assetPath = "ui_art/transaction/icon_listarrow.png";

            public const string img_cardmicon_png = "img_cardmicon.png";
            public const string img_cardmicon_png_assetPath = "ui_art/transaction/img_cardmicon.png";

            public const string img_collectshow_outlinebgd_png = "img_collectshow_outlinebgd.png";
            public const string img_collectshow_outlinebgd_png_assetPath = "ui_art/transaction/img_collectshow_outlinebgd.png";

            /// <summary>
            /// The hover partner of this tab image is spelled img_ollectshow_tabhover in both its
            /// identifier and its string. Building its name by replacing tabdefault with tabhover
            /// in this one would give a name that has no constant.
            /// </summary>
            public const string img_collectshow_tabdefault_png = "img_collectshow_tabdefault.png";
            public const string img_collectshow_tabdefault_png_assetPath = "ui_art/transaction/img_collectshow_tabdefault.png";

            public const string img_deckpropbgd3_png = "img_deckpropbgd3.png";
            public const string img_deckpropbgd3_png_assetPath = "ui_art/transaction/img_deckpropbgd3.png";

            public const string img_general_title_png = "img_general_title.png";
            public const string img_general_title_png_assetPath = "ui_art/transaction/img_general_title.png";

            public const string img_lastmono_png = "img_lastmono.png";
            public const string img_lastmono_png_assetPath = "ui_art/transaction/img_lastmono.png";

            /// <summary>
            /// Four left items, numbered 01 to 04 with a leading zero, each come with a _selected
            /// variant. The number in the string is always two digits, so a name built from an
            /// integer must pad it: 3 becomes img_leftitem03.png.
            /// </summary>
            public const string img_leftitem01_png = "img_leftitem01.png";
            public const string img_leftitem01_png_assetPath = "ui_art/transaction/img_leftitem01.png";

            public const string img_leftitem01_selected_png = "img_leftitem01_selected.png";
            public const string img_leftitem01_selected_png_assetPath = "ui_art/transaction/img_leftitem01_selected.png";

            public const string img_leftitem02_png = "img_leftitem02.png";
            public const string img_leftitem02_png_assetPath = "ui_art/transaction/img_leftitem02.png";

            public const string img_leftitem02_selected_png = "img_leftitem02_selected.png";
            public const string img_leftitem02_selected_png_assetPath = "ui_art/transaction/img_leftitem02_selected.png";

            public const string img_leftitem03_png = "img_leftitem03.png";
            public const string img_leftitem03_png_assetPath = "ui_art/transaction/img_leftitem03.png";

            public const string img_leftitem03_selected_png = "img_leftitem03_selected.png";
            public const string img_leftitem03_selected_png_assetPath = "ui_art/transaction/img_leftitem03_selected.png";

            public const string img_leftitem04_png = "img_leftitem04.png";
            public const string img_leftitem04_png_assetPath = "ui_art/transaction/img_leftitem04.png";

            public const string img_leftitem04_selected_png = "img_leftitem04_selected.png";
            public const string img_leftitem04_selected_png_assetPath = "ui_art/transaction/img_leftitem04_selected.png";

            public const string img_leftlist_selectarrow_png = "img_leftlist_selectarrow.png";
            public const string img_leftlist_selectarrow_png_assetPath = "ui_art/transaction/img_leftlist_selectarrow.png";

            /// <summary>
            /// The identifier and the string share the spelling ollectshow, so the file it names
            /// carries that same spelling, and a search for collectshow will not match this entry.
            /// </summary>
            public const string img_ollectshow_tabhover_png = "img_ollectshow_tabhover.png";
            public const string img_ollectshow_tabhover_png_assetPath = "ui_art/transaction/img_ollectshow_tabhover.png";

            /// <summary>
            /// The same bare file name img_profile_equwindow.png also appears in
            /// UI_ART_USERINFOART_PHONE under a different folder. The bare name alone does not tell
            /// the two files apart; the _assetPath value or the class's NAME does.
            /// </summary>
            public const string img_profile_equwindow_png = "img_profile_equwindow.png";
            public const string img_profile_equwindow_png_assetPath = "ui_art/transaction/img_profile_equwindow.png";

            /// <summary>
            /// There are six numbered files, 0 through 5, with no zero padding. Constants exist
            /// only for those indices, so a name built from any index outside 0 to 5 has no
            /// matching entry here.
            /// </summary>
            public const string img_qualtext_0_png = "img_qualtext_0.png";
            public const string img_qualtext_0_png_assetPath = "ui_art/transaction/img_qualtext_0.png";

            public const string img_qualtext_1_png = "img_qualtext_1.png";
            public const string img_qualtext_1_png_assetPath = "ui_art/transaction/img_qualtext_1.png";

            public const string img_qualtext_2_png = "img_qualtext_2.png";
            public const string img_qualtext_2_png_assetPath = "ui_art/transaction/img_qualtext_2.png";

            public const string img_qualtext_3_png = "img_qualtext_3.png";
            public const string img_qualtext_3_png_assetPath = "ui_art/transaction/img_qualtext_3.png";

            public const string img_qualtext_4_png = "img_qualtext_4.png";
            public const string img_qualtext_4_png_assetPath = "ui_art/transaction/img_qualtext_4.png";

            public const string img_qualtext_5_png = "img_qualtext_5.png";
            public const string img_qualtext_5_png_assetPath = "ui_art/transaction/img_qualtext_5.png";

            public const string img_tableline_png = "img_tableline.png";
            public const string img_tableline_png_assetPath = "ui_art/transaction/img_tableline.png";

            public const string img_tablelist_bgd_png = "img_tablelist_bgd.png";
            public const string img_tablelist_bgd_png_assetPath = "ui_art/transaction/img_tablelist_bgd.png";

            /// <summary>
            /// The table list row has three images: a background, a hover background and a
            /// chosen-state image.
            /// </summary>
            public const string img_tablelist_bgdhover_png = "img_tablelist_bgdhover.png";
            public const string img_tablelist_bgdhover_png_assetPath = "ui_art/transaction/img_tablelist_bgdhover.png";

            public const string img_tablelist_choosein_png = "img_tablelist_choosein.png";
            public const string img_tablelist_choosein_png_assetPath = "ui_art/transaction/img_tablelist_choosein.png";

            public const string img_table_sorticon_png = "img_table_sorticon.png";
            public const string img_table_sorticon_png_assetPath = "ui_art/transaction/img_table_sorticon.png";

            /// <summary>
            /// Only indices 0 and 1 have constants in this tab text series.
            /// </summary>
            public const string img_tabtext_0_png = "img_tabtext_0.png";
            public const string img_tabtext_0_png_assetPath = "ui_art/transaction/img_tabtext_0.png";

            public const string img_tabtext_1_png = "img_tabtext_1.png";
            public const string img_tabtext_1_png_assetPath = "ui_art/transaction/img_tabtext_1.png";

            public const string pamaibg_png = "pamaibg.png";
            public const string pamaibg_png_assetPath = "ui_art/transaction/pamaibg.png";

            public const string refreshbg_png = "refreshbg.png";
            public const string refreshbg_png_assetPath = "ui_art/transaction/refreshbg.png";

            public const string searchbg_png = "searchbg.png";
            public const string searchbg_png_assetPath = "ui_art/transaction/searchbg.png";

            public const string searchfind_png = "searchfind.png";
            public const string searchfind_png_assetPath = "ui_art/transaction/searchfind.png";

            /// <summary>
            /// The top list selector comes as a default and a selected pair, with no separator
            /// between the words in either name.
            /// </summary>
            public const string toplistselectordefault_png = "toplistselectordefault.png";
            public const string toplistselectordefault_png_assetPath = "ui_art/transaction/toplistselectordefault.png";

            public const string toplistselectorselected_png = "toplistselectorselected.png";
            public const string toplistselectorselected_png_assetPath = "ui_art/transaction/toplistselectorselected.png";

            /// <summary>
            /// This is the last entry of the transaction folder. New entries for this folder belong
            /// in this region, keeping the pair pattern and the ui_art/transaction/ prefix.
            /// </summary>
            public const string transactionbg_png = "transactionbg.png";
            public const string transactionbg_png_assetPath = "ui_art/transaction/transactionbg.png";
            #endregion

        }

        /// <summary>
        /// Groups the constants for the ui_art/userinfoart folder. It is laid out the same way as
        /// UI_ART_TRANSACTION: a NAME followed by pairs of bare name and _assetPath.
        /// </summary>
        public sealed class UI_ART_USERINFOART
        {
            /// <summary>
            /// Its prefix is ui_art/userinfoart/. The phone class below uses
            /// ui_art/userinfoart_phone/, so two folders share the userinfoart start and are told
            /// apart only by the _phone suffix.
            /// </summary>
            public const string NAME = "ui_art/userinfoart.ab";

            #region Paths
            /// <summary>
            /// C# identifiers cannot begin with a digit, so files whose names start with one get a
            /// leading underscore. The underscore is in the identifier only; the string keeps the
            /// file name as is, beginning with 1_0000.
            /// </summary>
            public const string _1_0000_Menu_choosebtn_light1_png = "1_0000_Menu_choosebtn_light1.png";
            public const string _1_0000_Menu_choosebtn_light1_png_assetPath = "ui_art/userinfoart/1_0000_Menu_choosebtn_light1.png";

            public const string _1_0001_Menu_choosebtn_light_41_png = "1_0001_Menu_choosebtn_light_41.png";
            public const string _1_0001_Menu_choosebtn_light_41_png_assetPath = "ui_art/userinfoart/1_0001_Menu_choosebtn_light_41.png";

            /// <summary>
            /// Mixed case is part of these strings. C# string equality with == or Equals is ordinal
            /// and case-sensitive by default, so a lowercase spelling would not equal them.
            /// </summary>
            public const string _1_0002_Menu_choosebtn_menuA1_png = "1_0002_Menu_choosebtn_menuA1.png";
            public const string _1_0002_Menu_choosebtn_menuA1_png_assetPath = "ui_art/userinfoart/1_0002_Menu_choosebtn_menuA1.png";

            public const string bgd_self_showwindow_png = "bgd_self_showwindow.png";
            public const string bgd_self_showwindow_png_assetPath = "ui_art/userinfoart/bgd_self_showwindow.png";

            public const string bgd_self_showwindow2_png = "bgd_self_showwindow2.png";
            public const string bgd_self_showwindow2_png_assetPath = "ui_art/userinfoart/bgd_self_showwindow2.png";

            /// <summary>
            /// The name is spelled topselcet in both identifier and string, and any lookup through
            /// this constant uses that spelling.
            /// </summary>
            public const string bgd_topselcet_png = "bgd_topselcet.png";
            public const string bgd_topselcet_png_assetPath = "ui_art/userinfoart/bgd_topselcet.png";

            public const string booktextemp_png = "booktextemp.png";
            public const string booktextemp_png_assetPath = "ui_art/userinfoart/booktextemp.png";

            /// <summary>
            /// Buttons A and B each have a default file and a light file. The capital letter is
            /// part of each string.
            /// </summary>
            public const string btn_A_default_png = "btn_A_default.png";
            public const string btn_A_default_png_assetPath = "ui_art/userinfoart/btn_A_default.png";

            public const string btn_A_light_png = "btn_A_light.png";
            public const string btn_A_light_png_assetPath = "ui_art/userinfoart/btn_A_light.png";

            /// <summary>
            /// Three badge button files are listed: change, new and none.
            /// </summary>
            public const string btn_badges_change_png = "btn_badges_change.png";
            public const string btn_badges_change_png_assetPath = "ui_art/userinfoart/btn_badges_change.png";

            public const string btn_badges_new_png = "btn_badges_new.png";
            public const string btn_badges_new_png_assetPath = "ui_art/userinfoart/btn_badges_new.png";

            public const string btn_badges_none_png = "btn_badges_none.png";
            public const string btn_badges_none_png_assetPath = "ui_art/userinfoart/btn_badges_none.png";

            public const string btn_B_default_png = "btn_B_default.png";
            public const string btn_B_default_png_assetPath = "ui_art/userinfoart/btn_B_default.png";

            public const string btn_B_light_png = "btn_B_light.png";
            public const string btn_B_light_png_assetPath = "ui_art/userinfoart/btn_B_light.png";

            /// <summary>
            /// The photo outline has three state files: hover, light and normal.
            /// </summary>
            public const string btn_photooutline_hover_png = "btn_photooutline_hover.png";
            public const string btn_photooutline_hover_png_assetPath = "ui_art/userinfoart/btn_photooutline_hover.png";

            public const string btn_photooutline_light_png = "btn_photooutline_light.png";
            public const string btn_photooutline_light_png_assetPath = "ui_art/userinfoart/btn_photooutline_light.png";

            public const string btn_photooutline_normal_png = "btn_photooutline_normal.png";
            public const string btn_photooutline_normal_png_assetPath = "ui_art/userinfoart/btn_photooutline_normal.png";

            public const string btn_selectphoto_png = "btn_selectphoto.png";
            public const string btn_selectphoto_png_assetPath = "ui_art/userinfoart/btn_selectphoto.png";

            public const string btn_self_scrollbar_png = "btn_self_scrollbar.png";
            public const string btn_self_scrollbar_png_assetPath = "ui_art/userinfoart/btn_self_scrollbar.png";

            /// <summary>
            /// The info background has a second file with the und suffix. The two share the
            /// img_infoback stem, so a prefix match on img_infoback hits both.
            /// </summary>
            public const string img_infoback_png = "img_infoback.png";
            public const string img_infoback_png_assetPath = "ui_art/userinfoart/img_infoback.png";

            public const string img_infobackund_png = "img_infobackund.png";
            public const string img_infobackund_png_assetPath = "ui_art/userinfoart/img_infobackund.png";

            /// <summary>
            /// Title images for the badge selection and the photo selection, alongside the
            /// btn_selectphoto button above.
            /// </summary>
            public const string img_selectbadge_title_png = "img_selectbadge_title.png";
            public const string img_selectbadge_title_png_assetPath = "ui_art/userinfoart/img_selectbadge_title.png";

            public const string img_selectphoto_title_png = "img_selectphoto_title.png";
            public const string img_selectphoto_title_png_assetPath = "ui_art/userinfoart/img_selectphoto_title.png";

            /// <summary>
            /// Star images are numbered 0 and 1 and written without an underscore before the digit,
            /// unlike the qualtext and rankflag series.
            /// </summary>
            public const string img_star0_png = "img_star0.png";
            public const string img_star0_png_assetPath = "ui_art/userinfoart/img_star0.png";

            public const string img_star1_png = "img_star1.png";
            public const string img_star1_png_assetPath = "ui_art/userinfoart/img_star1.png";

            public const string line_png = "line.png";
            public const string line_png_assetPath = "ui_art/userinfoart/line.png";

            /// <summary>
            /// line_lv_bgd and line_lv_light share the line_lv stem. They are separate files from
            /// the plain line.png above.
            /// </summary>
            public const string line_lv_bgd_png = "line_lv_bgd.png";
            public const string line_lv_bgd_png_assetPath = "ui_art/userinfoart/line_lv_bgd.png";

            public const string line_lv_light_png = "line_lv_light.png";
            public const string line_lv_light_png_assetPath = "ui_art/userinfoart/line_lv_light.png";

            public const string topbg_png = "topbg.png";
            public const string topbg_png_assetPath = "ui_art/userinfoart/topbg.png";

            /// <summary>
            /// This is the last entry of the userinfoart folder.
            /// </summary>
            public const string topclick_png = "topclick.png";
            public const string topclick_png_assetPath = "ui_art/userinfoart/topclick.png";
            #endregion

        }

        /// <summary>
        /// Groups the constants for the ui_art/userinfoart_phone folder, with the same NAME and
        /// pair layout as the two classes above. Several bare file names here also occur in
        /// UI_ART_TRANSACTION, so a bare name is unique only within its own class.
        /// </summary>
        public sealed class UI_ART_USERINFOART_PHONE
        {
            /// <summary>
            /// Its prefix is ui_art/userinfoart_phone/. For example, backimg.png becomes
            /// ui_art/userinfoart_phone/backimg.png.
            /// </summary>
            public const string NAME = "ui_art/userinfoart_phone.ab";

            #region Paths
            public const string backimg_png = "backimg.png";
            public const string backimg_png_assetPath = "ui_art/userinfoart_phone/backimg.png";

            public const string bookbg_png = "bookbg.png";
            public const string bookbg_png_assetPath = "ui_art/userinfoart_phone/bookbg.png";

            /// <summary>
            /// The badge button comes in default and hover states.
            /// </summary>
            public const string btn_badge_default_png = "btn_badge_default.png";
            public const string btn_badge_default_png_assetPath = "ui_art/userinfoart_phone/btn_badge_default.png";

            public const string btn_badge_hover_png = "btn_badge_hover.png";
            public const string btn_badge_hover_png_assetPath = "ui_art/userinfoart_phone/btn_badge_hover.png";

            /// <summary>
            /// Five item case buttons are lettered A to E, and the capital letter is part of each
            /// string.
            /// </summary>
            public const string btn_itemcaseA_png = "btn_itemcaseA.png";
            public const string btn_itemcaseA_png_assetPath = "ui_art/userinfoart_phone/btn_itemcaseA.png";

            public const string btn_itemcaseB_png = "btn_itemcaseB.png";
            public const string btn_itemcaseB_png_assetPath = "ui_art/userinfoart_phone/btn_itemcaseB.png";

            public const string btn_itemcaseC_png = "btn_itemcaseC.png";
            public const string btn_itemcaseC_png_assetPath = "ui_art/userinfoart_phone/btn_itemcaseC.png";

            public const string btn_itemcaseD_png = "btn_itemcaseD.png";
            public const string btn_itemcaseD_png_assetPath = "ui_art/userinfoart_phone/btn_itemcaseD.png";

            public const string btn_itemcaseE_png = "btn_itemcaseE.png";
            public const string btn_itemcaseE_png_assetPath = "ui_art/userinfoart_phone/btn_itemcaseE.png";

            public const string btn_profile_bj_png = "btn_profile_bj.png";
            public const string btn_profile_bj_png_assetPath = "ui_art/userinfoart_phone/btn_profile_bj.png";

            /// <summary>
            /// changdi, kabei, paice and touxiang each have a plain file with a _light variant
            /// beside it. btn_profile_bj, itembox, itemshowpaper, modify and textside have no
            /// _light variant.
            /// </summary>
            public const string btn_profile_changdi_png = "btn_profile_changdi.png";
            public const string btn_profile_changdi_png_assetPath = "ui_art/userinfoart_phone/btn_profile_changdi.png";

            public const string btn_profile_changdi_light_png = "btn_profile_changdi_light.png";
            public const string btn_profile_changdi_light_png_assetPath = "ui_art/userinfoart_phone/btn_profile_changdi_light.png";

            public const string btn_profile_itembox_png = "btn_profile_itembox.png";
            public const string btn_profile_itembox_png_assetPath = "ui_art/userinfoart_phone/btn_profile_itembox.png";

            public const string btn_profile_itemshowpaper_png = "btn_profile_itemshowpaper.png";
            public const string btn_profile_itemshowpaper_png_assetPath = "ui_art/userinfoart_phone/btn_profile_itemshowpaper.png";

            public const string btn_profile_kabei_png = "btn_profile_kabei.png";
            public const string btn_profile_kabei_png_assetPath = "ui_art/userinfoart_phone/btn_profile_kabei.png";

            public const string btn_profile_kabei_light_png = "btn_profile_kabei_light.png";
            public const string btn_profile_kabei_light_png_assetPath = "ui_art/userinfoart_phone/btn_profile_kabei_light.png";

            public const string btn_profile_modify_png = "btn_profile_modify.png";
            public const string btn_profile_modify_png_assetPath = "ui_art/userinfoart_phone/btn_profile_modify.png";

            public const string btn_profile_paice_png = "btn_profile_paice.png";
            public const string btn_profile_paice_png_assetPath = "ui_art/userinfoart_phone/btn_profile_paice.png";

            public const string btn_profile_paice_light_png = "btn_profile_paice_light.png";
            public const string btn_profile_paice_light_png_assetPath = "ui_art/userinfoart_phone/btn_profile_paice_light.png";

            public const string btn_profile_textside_png = "btn_profile_textside.png";
            public const string btn_profile_textside_png_assetPath = "ui_art/userinfoart_phone/btn_profile_textside.png";

            public const string btn_profile_touxiang_png = "btn_profile_touxiang.png";
            public const string btn_profile_touxiang_png_assetPath = "ui_art/userinfoart_phone/btn_profile_touxiang.png";

            public const string btn_profile_touxiang_light_png = "btn_profile_touxiang_light.png";
            public const string btn_profile_touxiang_light_png_assetPath = "ui_art/userinfoart_phone/btn_profile_touxiang_light.png";

            public const string btn_right_png = "btn_right.png";
            public const string btn_right_png_assetPath = "ui_art/userinfoart_phone/btn_right.png";

            /// <summary>
            /// This shares the bare name img_general_title.png with UI_ART_TRANSACTION. The two
            /// _assetPath values differ only in their folder, ui_art/transaction/ versus
            /// ui_art/userinfoart_phone/.
            /// </summary>
            public const string img_general_title_png = "img_general_title.png";
            public const string img_general_title_png_assetPath = "ui_art/userinfoart_phone/img_general_title.png";

            /// <summary>
            /// The equbox images come as a base file, a light file, and two light textures lettered
            /// A and B.
            /// </summary>
            public const string img_profile_equbox_png = "img_profile_equbox.png";
            public const string img_profile_equbox_png_assetPath = "ui_art/userinfoart_phone/img_profile_equbox.png";

            public const string img_profile_equboxlight_png = "img_profile_equboxlight.png";
            public const string img_profile_equboxlight_png_assetPath = "ui_art/userinfoart_phone/img_profile_equboxlight.png";

            public const string img_profile_equboxlighttexA_png = "img_profile_equboxlighttexA.png";
            public const string img_profile_equboxlighttexA_png_assetPath = "ui_art/userinfoart_phone/img_profile_equboxlighttexA.png";

            public const string img_profile_equboxlighttexB_png = "img_profile_equboxlighttexB.png";
            public const string img_profile_equboxlighttexB_png_assetPath = "ui_art/userinfoart_phone/img_profile_equboxlighttexB.png";

            /// <summary>
            /// This has the same bare name as img_profile_equwindow.png in UI_ART_TRANSACTION. Use
            /// the _assetPath constant wherever the folder matters.
            /// </summary>
            public const string img_profile_equwindow_png = "img_profile_equwindow.png";
            public const string img_profile_equwindow_png_assetPath = "ui_art/userinfoart_phone/img_profile_equwindow.png";

            /// <summary>
            /// Three exp files: explight, expline and explineback.
            /// </summary>
            public const string img_profile_explight_png = "img_profile_explight.png";
            public const string img_profile_explight_png_assetPath = "ui_art/userinfoart_phone/img_profile_explight.png";

            public const string img_profile_expline_png = "img_profile_expline.png";
            public const string img_profile_expline_png_assetPath = "ui_art/userinfoart_phone/img_profile_expline.png";

            public const string img_profile_explineback_png = "img_profile_explineback.png";
            public const string img_profile_explineback_png_assetPath = "ui_art/userinfoart_phone/img_profile_explineback.png";

            public const string img_profile_flag_png = "img_profile_flag.png";
            public const string img_profile_flag_png_assetPath = "ui_art/userinfoart_phone/img_profile_flag.png";

            public const string img_profile_imagehead_png = "img_profile_imagehead.png";
            public const string img_profile_imagehead_png_assetPath = "ui_art/userinfoart_phone/img_profile_imagehead.png";

            public const string img_profile_imageoutline_png = "img_profile_imageoutline.png";
            public const string img_profile_imageoutline_png_assetPath = "ui_art/userinfoart_phone/img_profile_imageoutline.png";

            public const string img_profile_menullight_png = "img_profile_menullight.png";
            public const string img_profile_menullight_png_assetPath = "ui_art/userinfoart_phone/img_profile_menullight.png";

            public const string img_profile_playerbgd_png = "img_profile_playerbgd.png";
            public const string img_profile_playerbgd_png_assetPath = "ui_art/userinfoart_phone/img_profile_playerbgd.png";

            /// <summary>
            /// The star image has a starlight partner, following the same base-plus-light pattern
            /// as the equbox files.
            /// </summary>
            public const string img_profile_star_png = "img_profile_star.png";
            public const string img_profile_star_png_assetPath = "ui_art/userinfoart_phone/img_profile_star.png";

            public const string img_profile_starlight_png = "img_profile_starlight.png";
            public const string img_profile_starlight_png_assetPath = "ui_art/userinfoart_phone/img_profile_starlight.png";

            /// <summary>
            /// img_rankflag.png has no number, and a separate series runs from img_rankflag_0 to
            /// img_rankflag_6. The unnumbered file is its own entry, not index 0.
            /// </summary>
            public const string img_rankflag_png = "img_rankflag.png";
            public const string img_rankflag_png_assetPath = "ui_art/userinfoart_phone/img_rankflag.png";

            public const string img_rankflag_0_png = "img_rankflag_0.png";
            public const string img_rankflag_0_png_assetPath = "ui_art/userinfoart_phone/img_rankflag_0.png";

            public const string img_rankflag_1_png = "img_rankflag_1.png";
            public const string img_rankflag_1_png_assetPath = "ui_art/userinfoart_phone/img_rankflag_1.png";

            public const string img_rankflag_2_png = "img_rankflag_2.png";
            public const string img_rankflag_2_png_assetPath = "ui_art/userinfoart_phone/img_rankflag_2.png";

            public const string img_rankflag_3_png = "img_rankflag_3.png";
            public const string img_rankflag_3_png_assetPath = "ui_art/userinfoart_phone/img_rankflag_3.png";

            public const string img_rankflag_4_png = "img_rankflag_4.png";
            public const string img_rankflag_4_png_assetPath = "ui_art/userinfoart_phone/img_rankflag_4.png";

            public const string img_rankflag_5_png = "img_rankflag_5.png";
            public const string img_rankflag_5_png_assetPath = "ui_art/userinfoart_phone/img_rankflag_5.png";

            public const string img_rankflag_6_png = "img_rankflag_6.png";
            public const string img_rankflag_6_png_assetPath = "ui_art/userinfoart_phone/img_rankflag_6.png";

            /// <summary>
            /// The suffix rC is kept as written, in mixed case.
            /// </summary>
            public const string img_rank_chess_rC_png = "img_rank_chess_rC.png";
            public const string img_rank_chess_rC_png_assetPath = "ui_art/userinfoart_phone/img_rank_chess_rC.png";

            /// <summary>
            /// itembg and item_click differ in form: one has no separator, the other an underscore.
            /// A name built from a shared item prefix would not produce both.
            /// </summary>
            public const string itembg_png = "itembg.png";
            public const string itembg_png_assetPath = "ui_art/userinfoart_phone/itembg.png";

            public const string item_click_png = "item_click.png";
            public const string item_click_png_assetPath = "ui_art/userinfoart_phone/item_click.png";

            public const string namebg_png = "namebg.png";
            public const string namebg_png_assetPath = "ui_art/userinfoart_phone/namebg.png";

            /// <summary>
            /// This is the last entry of the phone folder. New entries go above the end of the
            /// region and keep the ui_art/userinfoart_phone/ prefix.
            /// </summary>
            public const string rightbg_png = "rightbg.png";
            public const string rightbg_png_assetPath = "ui_art/userinfoart_phone/rightbg.png";
            #endregion

        }
    }
}

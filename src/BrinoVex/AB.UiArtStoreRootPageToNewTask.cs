/*
 * Maps image file names to string constants, grouped by the bundle file that holds them, so
 * callers can refer to art through identifiers instead of typed literals. Each nested class stands
 * for one bundle. Its NAME holds the bundle path ending in ".ab", and every image gets two
 * constants: the bare file name, and an assetPath made of NAME with ".ab" removed, then "/" and
 * the file name. No state, methods or call order are involved. Every member is a compile-time
 * constant read through the nested type name, so a renamed file means editing the file name and
 * path strings together.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// The class name is the bundle path from NAME without ".ab", with "/" turned into "_" and
        /// the letters upper-cased, so "ui_art/store/store_rootpage" gives
        /// UI_ART_STORE_STORE_ROOTPAGE. The class is sealed and holds only constants, so it serves
        /// as a grouping reached as AB.UI_ART_STORE_STORE_ROOTPAGE.NAME and so on. Its 42 pairs
        /// follow file-name order compared without case, with "_" after letters and digits. A new
        /// pair fits between the neighbours that order picks.
        /// </summary>
        public sealed class UI_ART_STORE_STORE_ROOTPAGE
        {
            /// <summary>
            /// This bundle path has 30 characters. Dropping the 3-character ".ab" leaves the
            /// 27-character folder "ui_art/store/store_rootpage" that starts every assetPath in
            /// this class. C# copies const values into each caller's compiled code, so a caller in
            /// another assembly keeps the old string until it is rebuilt.
            /// </summary>
            public const string NAME = "ui_art/store/store_rootpage.ab";

            /// <summary>
            /// One naming rule covers every pair. The identifier is the file name with "." replaced
            /// by "_", and the path twin adds "_assetPath". For example,
            /// "bgd_shop_mainmenu_background.png" becomes bgd_shop_mainmenu_background_png, and its
            /// path twin's value is the folder from NAME plus "/" plus that same file name.
            /// </summary>
            public const string bgd_shop_mainmenu_background_png = "bgd_shop_mainmenu_background.png";
            /// <summary>
            /// The value is NAME minus ".ab", then "/", then the value of the constant above.
            /// Nothing derives one string from the other at run time, so renaming the file means
            /// editing both lines in step.
            /// </summary>
            public const string bgd_shop_mainmenu_background_png_assetPath = "ui_art/store/store_rootpage/bgd_shop_mainmenu_background.png";
            /// <summary>
            /// The btnTopimg series runs from 1 to 5, and each number has exactly one d file and
            /// one h file, ten constants in all. There is no 0 and no 6, so names formed from a
            /// number only have a constant here for 1 through 5.
            /// </summary>
            public const string btnTopimg1d_png = "btnTopimg1d.png";
            public const string btnTopimg1d_png_assetPath = "ui_art/store/store_rootpage/btnTopimg1d.png";
            public const string btnTopimg1h_png = "btnTopimg1h.png";
            public const string btnTopimg1h_png_assetPath = "ui_art/store/store_rootpage/btnTopimg1h.png";
            public const string btnTopimg2d_png = "btnTopimg2d.png";
            public const string btnTopimg2d_png_assetPath = "ui_art/store/store_rootpage/btnTopimg2d.png";
            public const string btnTopimg2h_png = "btnTopimg2h.png";
            public const string btnTopimg2h_png_assetPath = "ui_art/store/store_rootpage/btnTopimg2h.png";
            public const string btnTopimg3d_png = "btnTopimg3d.png";
            public const string btnTopimg3d_png_assetPath = "ui_art/store/store_rootpage/btnTopimg3d.png";
            public const string btnTopimg3h_png = "btnTopimg3h.png";
            public const string btnTopimg3h_png_assetPath = "ui_art/store/store_rootpage/btnTopimg3h.png";
            public const string btnTopimg4d_png = "btnTopimg4d.png";
            public const string btnTopimg4d_png_assetPath = "ui_art/store/store_rootpage/btnTopimg4d.png";
            public const string btnTopimg4h_png = "btnTopimg4h.png";
            public const string btnTopimg4h_png_assetPath = "ui_art/store/store_rootpage/btnTopimg4h.png";
            public const string btnTopimg5d_png = "btnTopimg5d.png";
            public const string btnTopimg5d_png_assetPath = "ui_art/store/store_rootpage/btnTopimg5d.png";
            public const string btnTopimg5h_png = "btnTopimg5h.png";
            public const string btnTopimg5h_png_assetPath = "ui_art/store/store_rootpage/btnTopimg5h.png";
            /// <summary>
            /// Shop buttons 1 to 5 each have four files, suffixed default, disabled, hover and
            /// pressed, twenty constants in all. Every number from 1 to 5 has the full set of four.
            /// </summary>
            public const string btn_shop1_default_png = "btn_shop1_default.png";
            public const string btn_shop1_default_png_assetPath = "ui_art/store/store_rootpage/btn_shop1_default.png";
            public const string btn_shop1_disabled_png = "btn_shop1_disabled.png";
            public const string btn_shop1_disabled_png_assetPath = "ui_art/store/store_rootpage/btn_shop1_disabled.png";
            public const string btn_shop1_hover_png = "btn_shop1_hover.png";
            public const string btn_shop1_hover_png_assetPath = "ui_art/store/store_rootpage/btn_shop1_hover.png";
            public const string btn_shop1_pressed_png = "btn_shop1_pressed.png";
            public const string btn_shop1_pressed_png_assetPath = "ui_art/store/store_rootpage/btn_shop1_pressed.png";
            public const string btn_shop2_default_png = "btn_shop2_default.png";
            public const string btn_shop2_default_png_assetPath = "ui_art/store/store_rootpage/btn_shop2_default.png";
            public const string btn_shop2_disabled_png = "btn_shop2_disabled.png";
            public const string btn_shop2_disabled_png_assetPath = "ui_art/store/store_rootpage/btn_shop2_disabled.png";
            public const string btn_shop2_hover_png = "btn_shop2_hover.png";
            public const string btn_shop2_hover_png_assetPath = "ui_art/store/store_rootpage/btn_shop2_hover.png";
            public const string btn_shop2_pressed_png = "btn_shop2_pressed.png";
            public const string btn_shop2_pressed_png_assetPath = "ui_art/store/store_rootpage/btn_shop2_pressed.png";
            public const string btn_shop3_default_png = "btn_shop3_default.png";
            public const string btn_shop3_default_png_assetPath = "ui_art/store/store_rootpage/btn_shop3_default.png";
            public const string btn_shop3_disabled_png = "btn_shop3_disabled.png";
            public const string btn_shop3_disabled_png_assetPath = "ui_art/store/store_rootpage/btn_shop3_disabled.png";
            public const string btn_shop3_hover_png = "btn_shop3_hover.png";
            public const string btn_shop3_hover_png_assetPath = "ui_art/store/store_rootpage/btn_shop3_hover.png";
            public const string btn_shop3_pressed_png = "btn_shop3_pressed.png";
            public const string btn_shop3_pressed_png_assetPath = "ui_art/store/store_rootpage/btn_shop3_pressed.png";
            public const string btn_shop4_default_png = "btn_shop4_default.png";
            public const string btn_shop4_default_png_assetPath = "ui_art/store/store_rootpage/btn_shop4_default.png";
            public const string btn_shop4_disabled_png = "btn_shop4_disabled.png";
            public const string btn_shop4_disabled_png_assetPath = "ui_art/store/store_rootpage/btn_shop4_disabled.png";
            public const string btn_shop4_hover_png = "btn_shop4_hover.png";
            public const string btn_shop4_hover_png_assetPath = "ui_art/store/store_rootpage/btn_shop4_hover.png";
            public const string btn_shop4_pressed_png = "btn_shop4_pressed.png";
            public const string btn_shop4_pressed_png_assetPath = "ui_art/store/store_rootpage/btn_shop4_pressed.png";
            public const string btn_shop5_default_png = "btn_shop5_default.png";
            public const string btn_shop5_default_png_assetPath = "ui_art/store/store_rootpage/btn_shop5_default.png";
            public const string btn_shop5_disabled_png = "btn_shop5_disabled.png";
            public const string btn_shop5_disabled_png_assetPath = "ui_art/store/store_rootpage/btn_shop5_disabled.png";
            public const string btn_shop5_hover_png = "btn_shop5_hover.png";
            public const string btn_shop5_hover_png_assetPath = "ui_art/store/store_rootpage/btn_shop5_hover.png";
            public const string btn_shop5_pressed_png = "btn_shop5_pressed.png";
            public const string btn_shop5_pressed_png_assetPath = "ui_art/store/store_rootpage/btn_shop5_pressed.png";
            /// <summary>
            /// The cdkey button lists only default and hover files. The numbered shop buttons and
            /// the mainmenu button also list disabled and pressed, so a cdkey name in either of
            /// those two states has no constant here.
            /// </summary>
            public const string btn_shop_cdkey_default_png = "btn_shop_cdkey_default.png";
            public const string btn_shop_cdkey_default_png_assetPath = "ui_art/store/store_rootpage/btn_shop_cdkey_default.png";
            public const string btn_shop_cdkey_hover_png = "btn_shop_cdkey_hover.png";
            public const string btn_shop_cdkey_hover_png_assetPath = "ui_art/store/store_rootpage/btn_shop_cdkey_hover.png";
            /// <summary>
            /// The mainmenu button carries the same four states as the numbered shop buttons:
            /// default, disabled, hover and pressed, each with its own path constant.
            /// </summary>
            public const string btn_shop_mainmenu_default_png = "btn_shop_mainmenu_default.png";
            public const string btn_shop_mainmenu_default_png_assetPath = "ui_art/store/store_rootpage/btn_shop_mainmenu_default.png";
            public const string btn_shop_mainmenu_disabled_png = "btn_shop_mainmenu_disabled.png";
            public const string btn_shop_mainmenu_disabled_png_assetPath = "ui_art/store/store_rootpage/btn_shop_mainmenu_disabled.png";
            public const string btn_shop_mainmenu_hover_png = "btn_shop_mainmenu_hover.png";
            public const string btn_shop_mainmenu_hover_png_assetPath = "ui_art/store/store_rootpage/btn_shop_mainmenu_hover.png";
            public const string btn_shop_mainmenu_pressed_png = "btn_shop_mainmenu_pressed.png";
            public const string btn_shop_mainmenu_pressed_png_assetPath = "ui_art/store/store_rootpage/btn_shop_mainmenu_pressed.png";
            /// <summary>
            /// The values keep each file's exact letter case, as "imgShopDesk.png" and
            /// "imgbody_A.png" show. Any case-sensitive comparison against the bundle's contents
            /// therefore depends on these strings staying exactly as written.
            /// </summary>
            public const string imgbag_png = "imgbag.png";
            public const string imgbag_png_assetPath = "ui_art/store/store_rootpage/imgbag.png";
            public const string imgbaglight_png = "imgbaglight.png";
            public const string imgbaglight_png_assetPath = "ui_art/store/store_rootpage/imgbaglight.png";
            public const string imgbody_A_png = "imgbody_A.png";
            public const string imgbody_A_png_assetPath = "ui_art/store/store_rootpage/imgbody_A.png";
            /// <summary>
            /// imgShopDesk sits after imgbody_A and before img_shop_ads_topicoutline. Compared
            /// without case, "B" comes before "S", and "S" comes before "_", which is the ordering
            /// rule followed throughout.
            /// </summary>
            public const string imgShopDesk_png = "imgShopDesk.png";
            public const string imgShopDesk_png_assetPath = "ui_art/store/store_rootpage/imgShopDesk.png";
            public const string img_shop_ads_topicoutline_png = "img_shop_ads_topicoutline.png";
            public const string img_shop_ads_topicoutline_png_assetPath = "ui_art/store/store_rootpage/img_shop_ads_topicoutline.png";
        }

        /// <summary>
        /// This class holds five pairs, all under the folder "ui_art/store/store_secret/". Its name
        /// follows the same path-to-identifier rule as the other holders.
        /// </summary>
        public sealed class UI_ART_STORE_STORE_SECRET
        {
            /// <summary>
            /// The path constants below start with this value minus ".ab", so
            /// "ui_art/store/store_secret.ab" yields the folder "ui_art/store/store_secret", and
            /// each file name is joined after a "/".
            /// </summary>
            public const string NAME = "ui_art/store/store_secret.ab";

            /// <summary>
            /// Both btn_shopmain entries come before the img_shopmain ones because "b" sorts before
            /// "i". Within each group, the word after "shopmain_" decides the order.
            /// </summary>
            public const string btn_shopmain_bg_png = "btn_shopmain_bg.png";
            public const string btn_shopmain_bg_png_assetPath = "ui_art/store/store_secret/btn_shopmain_bg.png";
            public const string btn_shopmain_ref_png = "btn_shopmain_ref.png";
            public const string btn_shopmain_ref_png_assetPath = "ui_art/store/store_secret/btn_shopmain_ref.png";
            public const string img_shopmain_clock_png = "img_shopmain_clock.png";
            public const string img_shopmain_clock_png_assetPath = "ui_art/store/store_secret/img_shopmain_clock.png";
            public const string img_shopmain_desk_png = "img_shopmain_desk.png";
            public const string img_shopmain_desk_png_assetPath = "ui_art/store/store_secret/img_shopmain_desk.png";
            public const string img_shopmain_tv_png = "img_shopmain_tv.png";
            public const string img_shopmain_tv_png_assetPath = "ui_art/store/store_secret/img_shopmain_tv.png";
        }

        /// <summary>
        /// Here NAME has an extra folder level, store_detail, before the bundle's own name, and the
        /// class name carries it as STORE_DETAIL. The class holds 39 pairs under that deeper
        /// folder.
        /// </summary>
        public sealed class UI_ART_STORE_STORE_DETAIL_MOBILE
        {
            /// <summary>
            /// Only the last segment ends in ".ab", so stripping it gives
            /// "ui_art/store/store_detail/mobile". Each assetPath below adds one more "/" and the
            /// file name after that.
            /// </summary>
            public const string NAME = "ui_art/store/store_detail/mobile.ab";

            public const string arrow_png = "arrow.png";
            public const string arrow_png_assetPath = "ui_art/store/store_detail/mobile/arrow.png";
            public const string bgd_buy_png = "bgd_buy.png";
            public const string bgd_buy_png_assetPath = "ui_art/store/store_detail/mobile/bgd_buy.png";
            /// <summary>
            /// The buyleftphoto set lists A, B01, back and title variants in that order. "B01"
            /// comes before "back" because, compared without case, the digit "0" sorts before the
            /// letter "a".
            /// </summary>
            public const string bgd_buyleftphotoA_png = "bgd_buyleftphotoA.png";
            public const string bgd_buyleftphotoA_png_assetPath = "ui_art/store/store_detail/mobile/bgd_buyleftphotoA.png";
            public const string bgd_buyleftphotoB01_png = "bgd_buyleftphotoB01.png";
            public const string bgd_buyleftphotoB01_png_assetPath = "ui_art/store/store_detail/mobile/bgd_buyleftphotoB01.png";
            public const string bgd_buyleftphotoback_png = "bgd_buyleftphotoback.png";
            public const string bgd_buyleftphotoback_png_assetPath = "ui_art/store/store_detail/mobile/bgd_buyleftphotoback.png";
            public const string bgd_buyleftphototitle_png = "bgd_buyleftphototitle.png";
            public const string bgd_buyleftphototitle_png_assetPath = "ui_art/store/store_detail/mobile/bgd_buyleftphototitle.png";
            /// <summary>
            /// bgd_buyselectType and its "light" twin differ only by the appended word, and each
            /// has its own path constant. Callers switching between the two must name each file
            /// directly.
            /// </summary>
            public const string bgd_buyselectType_png = "bgd_buyselectType.png";
            public const string bgd_buyselectType_png_assetPath = "ui_art/store/store_detail/mobile/bgd_buyselectType.png";
            public const string bgd_buyselectTypelight_png = "bgd_buyselectTypelight.png";
            public const string bgd_buyselectTypelight_png_assetPath = "ui_art/store/store_detail/mobile/bgd_buyselectTypelight.png";
            public const string bgd_shop_leftlist_png = "bgd_shop_leftlist.png";
            public const string bgd_shop_leftlist_png_assetPath = "ui_art/store/store_detail/mobile/bgd_shop_leftlist.png";
            /// <summary>
            /// The riveshine button has only default and pressed files here, not the four-state set
            /// used by the root page's shop buttons.
            /// </summary>
            public const string btn_riveshine_main_default_png = "btn_riveshine_main_default.png";
            public const string btn_riveshine_main_default_png_assetPath = "ui_art/store/store_detail/mobile/btn_riveshine_main_default.png";
            public const string btn_riveshine_main_pressed_png = "btn_riveshine_main_pressed.png";
            public const string btn_riveshine_main_pressed_png_assetPath = "ui_art/store/store_detail/mobile/btn_riveshine_main_pressed.png";
            public const string btn_selectnumgroup_png = "btn_selectnumgroup.png";
            public const string btn_selectnumgroup_png_assetPath = "ui_art/store/store_detail/mobile/btn_selectnumgroup.png";
            public const string btn_selectnumgrouplight_png = "btn_selectnumgrouplight.png";
            public const string btn_selectnumgrouplight_png_assetPath = "ui_art/store/store_detail/mobile/btn_selectnumgrouplight.png";
            /// <summary>
            /// The two B01 item files precede the num series because "B" sorts before "n" without
            /// case.
            /// </summary>
            public const string img_buyitemB01A_png = "img_buyitemB01A.png";
            public const string img_buyitemB01A_png_assetPath = "ui_art/store/store_detail/mobile/img_buyitemB01A.png";
            public const string img_buyitemB01B_png = "img_buyitemB01B.png";
            public const string img_buyitemB01B_png_assetPath = "ui_art/store/store_detail/mobile/img_buyitemB01B.png";
            /// <summary>
            /// The num series runs 01 to 05 with two-digit, zero-padded numbers, so a name formed
            /// from the number 3 must read "03" to match img_buyitemnum03.png.
            /// </summary>
            public const string img_buyitemnum01_png = "img_buyitemnum01.png";
            public const string img_buyitemnum01_png_assetPath = "ui_art/store/store_detail/mobile/img_buyitemnum01.png";
            public const string img_buyitemnum02_png = "img_buyitemnum02.png";
            public const string img_buyitemnum02_png_assetPath = "ui_art/store/store_detail/mobile/img_buyitemnum02.png";
            public const string img_buyitemnum03_png = "img_buyitemnum03.png";
            public const string img_buyitemnum03_png_assetPath = "ui_art/store/store_detail/mobile/img_buyitemnum03.png";
            public const string img_buyitemnum04_png = "img_buyitemnum04.png";
            public const string img_buyitemnum04_png_assetPath = "ui_art/store/store_detail/mobile/img_buyitemnum04.png";
            public const string img_buyitemnum05_png = "img_buyitemnum05.png";
            public const string img_buyitemnum05_png_assetPath = "ui_art/store/store_detail/mobile/img_buyitemnum05.png";
            public const string img_cardpackA01_png = "img_cardpackA01.png";
            public const string img_cardpackA01_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpackA01.png";
            public const string img_cardpackA02_png = "img_cardpackA02.png";
            public const string img_cardpackA02_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpackA02.png";
            public const string img_cardpackAimage_png = "img_cardpackAimage.png";
            public const string img_cardpackAimage_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpackAimage.png";
            public const string img_cardpackAlogo_png = "img_cardpackAlogo.png";
            public const string img_cardpackAlogo_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpackAlogo.png";
            /// <summary>
            /// img_cardpackAlogo_eg is a separate file from img_cardpackAlogo. The identifier keeps
            /// "_eg" as part of the name, and nothing in the code ties the two constants together.
            /// </summary>
            public const string img_cardpackAlogo_eg_png = "img_cardpackAlogo_eg.png";
            public const string img_cardpackAlogo_eg_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpackAlogo_eg.png";
            public const string img_cardpacklight_png = "img_cardpacklight.png";
            public const string img_cardpacklight_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpacklight.png";
            public const string img_cardpackshowoutline_png = "img_cardpackshowoutline.png";
            public const string img_cardpackshowoutline_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpackshowoutline.png";
            public const string img_cardpackshowoutline_under_png = "img_cardpackshowoutline_under.png";
            public const string img_cardpackshowoutline_under_png_assetPath = "ui_art/store/store_detail/mobile/img_cardpackshowoutline_under.png";
            public const string img_detailInput_png = "img_detailInput.png";
            public const string img_detailInput_png_assetPath = "ui_art/store/store_detail/mobile/img_detailInput.png";
            /// <summary>
            /// Left items 01 to 04 each have a plain file and a "_selected" file, eight constants
            /// in all. Each selected name is the plain name with "_selected" inserted before
            /// ".png".
            /// </summary>
            public const string img_shop_leftitem01_png = "img_shop_leftitem01.png";
            public const string img_shop_leftitem01_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem01.png";
            public const string img_shop_leftitem01_selected_png = "img_shop_leftitem01_selected.png";
            public const string img_shop_leftitem01_selected_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem01_selected.png";
            public const string img_shop_leftitem02_png = "img_shop_leftitem02.png";
            public const string img_shop_leftitem02_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem02.png";
            public const string img_shop_leftitem02_selected_png = "img_shop_leftitem02_selected.png";
            public const string img_shop_leftitem02_selected_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem02_selected.png";
            public const string img_shop_leftitem03_png = "img_shop_leftitem03.png";
            public const string img_shop_leftitem03_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem03.png";
            public const string img_shop_leftitem03_selected_png = "img_shop_leftitem03_selected.png";
            public const string img_shop_leftitem03_selected_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem03_selected.png";
            public const string img_shop_leftitem04_png = "img_shop_leftitem04.png";
            public const string img_shop_leftitem04_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem04.png";
            public const string img_shop_leftitem04_selected_png = "img_shop_leftitem04_selected.png";
            public const string img_shop_leftitem04_selected_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftitem04_selected.png";
            public const string img_shop_leftlist_selectarrow_png = "img_shop_leftlist_selectarrow.png";
            public const string img_shop_leftlist_selectarrow_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_leftlist_selectarrow.png";
            public const string img_shop_paytype_png = "img_shop_paytype.png";
            public const string img_shop_paytype_png_assetPath = "ui_art/store/store_detail/mobile/img_shop_paytype.png";
        }

        /// <summary>
        /// This class holds seven pairs under "ui_art/store/store_detail/package/", a sibling of
        /// the mobile bundle's folder under store_detail. The class name follows the same path
        /// rule.
        /// </summary>
        public sealed class UI_ART_STORE_STORE_DETAIL_PACKAGE
        {
            /// <summary>
            /// Dropping ".ab" here gives "ui_art/store/store_detail/package", the prefix shared by
            /// every path constant in this class.
            /// </summary>
            public const string NAME = "ui_art/store/store_detail/package.ab";

            public const string bgd_icon_listbgd_png = "bgd_icon_listbgd.png";
            public const string bgd_icon_listbgd_png_assetPath = "ui_art/store/store_detail/package/bgd_icon_listbgd.png";
            public const string bgd_package_bg_png = "bgd_package_bg.png";
            public const string bgd_package_bg_png_assetPath = "ui_art/store/store_detail/package/bgd_package_bg.png";
            public const string img_allimg_png = "img_allimg.png";
            public const string img_allimg_png_assetPath = "ui_art/store/store_detail/package/img_allimg.png";
            public const string img_cardbook_png = "img_cardbook.png";
            public const string img_cardbook_png_assetPath = "ui_art/store/store_detail/package/img_cardbook.png";
            public const string img_icon_selectlight_png = "img_icon_selectlight.png";
            public const string img_icon_selectlight_png_assetPath = "ui_art/store/store_detail/package/img_icon_selectlight.png";
            public const string img_others_png = "img_others.png";
            public const string img_others_png_assetPath = "ui_art/store/store_detail/package/img_others.png";
            public const string img_ticket_png = "img_ticket.png";
            public const string img_ticket_png_assetPath = "ui_art/store/store_detail/package/img_ticket.png";
        }

        /// <summary>
        /// The task art holder holds 48 pairs, the largest set in this document. They all sit under
        /// "ui_art/taskart/newtask", which also gives the class its name by the path rule.
        /// </summary>
        public sealed class UI_ART_TASKART_NEWTASK
        {
            /// <summary>
            /// Dropping the ".ab" suffix leaves "ui_art/taskart/newtask", which every assetPath
            /// below repeats before its file name.
            /// </summary>
            public const string NAME = "ui_art/taskart/newtask.ab";

            public const string bgd_livingprogress_box_png = "bgd_livingprogress_box.png";
            public const string bgd_livingprogress_box_png_assetPath = "ui_art/taskart/newtask/bgd_livingprogress_box.png";
            /// <summary>
            /// bgd_taskleft_window and bgd_taskright_window come before bgd_task_waroder_progress
            /// because, compared without case, "L" and "R" sort before "_".
            /// </summary>
            public const string bgd_taskleft_window_png = "bgd_taskleft_window.png";
            public const string bgd_taskleft_window_png_assetPath = "ui_art/taskart/newtask/bgd_taskleft_window.png";
            public const string bgd_taskright_window_png = "bgd_taskright_window.png";
            public const string bgd_taskright_window_png_assetPath = "ui_art/taskart/newtask/bgd_taskright_window.png";
            /// <summary>
            /// The segment "waroder" recurs across several files in this class. The identifiers
            /// copy it exactly, and any lookup of these files needs that exact text.
            /// </summary>
            public const string bgd_task_waroder_progress_png = "bgd_task_waroder_progress.png";
            public const string bgd_task_waroder_progress_png_assetPath = "ui_art/taskart/newtask/bgd_task_waroder_progress.png";
            public const string btn_livingprogress_card_png = "btn_livingprogress_card.png";
            public const string btn_livingprogress_card_png_assetPath = "ui_art/taskart/newtask/btn_livingprogress_card.png";
            public const string btn_livingprogress_itembgd_png = "btn_livingprogress_itembgd.png";
            public const string btn_livingprogress_itembgd_png_assetPath = "ui_art/taskart/newtask/btn_livingprogress_itembgd.png";
            /// <summary>
            /// btn_livingprogress_itembgd_selectedlight and img_livingprogress_selectedlight are
            /// distinct files with distinct paths, even though both end in "selectedlight".
            /// </summary>
            public const string btn_livingprogress_itembgd_selectedlight_png = "btn_livingprogress_itembgd_selectedlight.png";
            public const string btn_livingprogress_itembgd_selectedlight_png_assetPath = "ui_art/taskart/newtask/btn_livingprogress_itembgd_selectedlight.png";
            public const string btn_taskleft_lefttag_selected_png = "btn_taskleft_lefttag_selected.png";
            public const string btn_taskleft_lefttag_selected_png_assetPath = "ui_art/taskart/newtask/btn_taskleft_lefttag_selected.png";
            public const string btn_task_close_png = "btn_task_close.png";
            public const string btn_task_close_png_assetPath = "ui_art/taskart/newtask/btn_task_close.png";
            /// <summary>
            /// The refresh button has default and light files, while the reset and close buttons
            /// each have a single file.
            /// </summary>
            public const string btn_task_refresh_default_png = "btn_task_refresh_default.png";
            public const string btn_task_refresh_default_png_assetPath = "ui_art/taskart/newtask/btn_task_refresh_default.png";
            public const string btn_task_refresh_light_png = "btn_task_refresh_light.png";
            public const string btn_task_refresh_light_png_assetPath = "ui_art/taskart/newtask/btn_task_refresh_light.png";
            public const string btn_task_reset_png = "btn_task_reset.png";
            public const string btn_task_reset_png_assetPath = "ui_art/taskart/newtask/btn_task_reset.png";
            public const string btn_task_waroder_enterwo_png = "btn_task_waroder_enterwo.png";
            public const string btn_task_waroder_enterwo_png_assetPath = "ui_art/taskart/newtask/btn_task_waroder_enterwo.png";
            /// <summary>
            /// The goldtask entries carry numbers only on adbgd01, showimg01 and title01. The other
            /// two have none, so these names cannot be formed from one shared pattern.
            /// </summary>
            public const string img_goldtask_adbgd01_png = "img_goldtask_adbgd01.png";
            public const string img_goldtask_adbgd01_png_assetPath = "ui_art/taskart/newtask/img_goldtask_adbgd01.png";
            public const string img_goldtask_buttonbgd_png = "img_goldtask_buttonbgd.png";
            public const string img_goldtask_buttonbgd_png_assetPath = "ui_art/taskart/newtask/img_goldtask_buttonbgd.png";
            public const string img_goldtask_itembox_png = "img_goldtask_itembox.png";
            public const string img_goldtask_itembox_png_assetPath = "ui_art/taskart/newtask/img_goldtask_itembox.png";
            public const string img_goldtask_showimg01_png = "img_goldtask_showimg01.png";
            public const string img_goldtask_showimg01_png_assetPath = "ui_art/taskart/newtask/img_goldtask_showimg01.png";
            public const string img_goldtask_title01_png = "img_goldtask_title01.png";
            public const string img_goldtask_title01_png_assetPath = "ui_art/taskart/newtask/img_goldtask_title01.png";
            public const string img_livingprogress_selectedlight_png = "img_livingprogress_selectedlight.png";
            public const string img_livingprogress_selectedlight_png_assetPath = "ui_art/taskart/newtask/img_livingprogress_selectedlight.png";
            public const string img_taskleft_act_outline_png = "img_taskleft_act_outline.png";
            public const string img_taskleft_act_outline_png_assetPath = "ui_art/taskart/newtask/img_taskleft_act_outline.png";
            public const string img_taskleft_adA_png = "img_taskleft_adA.png";
            public const string img_taskleft_adA_png_assetPath = "ui_art/taskart/newtask/img_taskleft_adA.png";
            /// <summary>
            /// img_taskleft_adA_en is its own file, separate from img_taskleft_adA. These constants
            /// only name the two files and hold no rule for choosing between them.
            /// </summary>
            public const string img_taskleft_adA_en_png = "img_taskleft_adA_en.png";
            public const string img_taskleft_adA_en_png_assetPath = "ui_art/taskart/newtask/img_taskleft_adA_en.png";
            public const string img_taskleft_iconback_png = "img_taskleft_iconback.png";
            public const string img_taskleft_iconback_png_assetPath = "ui_art/taskart/newtask/img_taskleft_iconback.png";
            public const string img_taskleft_recharg_png = "img_taskleft_recharg.png";
            public const string img_taskleft_recharg_png_assetPath = "ui_art/taskart/newtask/img_taskleft_recharg.png";
            /// <summary>
            /// img_tasklistcarda comes before img_tasklistcard_progress because the letter "A"
            /// sorts before "_" when compared without case.
            /// </summary>
            public const string img_tasklistcarda_png = "img_tasklistcarda.png";
            public const string img_tasklistcarda_png_assetPath = "ui_art/taskart/newtask/img_tasklistcarda.png";
            public const string img_tasklistcard_progress_png = "img_tasklistcard_progress.png";
            public const string img_tasklistcard_progress_png_assetPath = "ui_art/taskart/newtask/img_tasklistcard_progress.png";
            public const string img_tasklistcard_progressB_png = "img_tasklistcard_progressB.png";
            public const string img_tasklistcard_progressB_png_assetPath = "ui_art/taskart/newtask/img_tasklistcard_progressB.png";
            /// <summary>
            /// The iconb and showicon series each run 01 to 02, with two-digit numbers.
            /// </summary>
            public const string img_task_iconb01_png = "img_task_iconb01.png";
            public const string img_task_iconb01_png_assetPath = "ui_art/taskart/newtask/img_task_iconb01.png";
            public const string img_task_iconb02_png = "img_task_iconb02.png";
            public const string img_task_iconb02_png_assetPath = "ui_art/taskart/newtask/img_task_iconb02.png";
            public const string img_task_showicon01_png = "img_task_showicon01.png";
            public const string img_task_showicon01_png_assetPath = "ui_art/taskart/newtask/img_task_showicon01.png";
            public const string img_task_showicon02_png = "img_task_showicon02.png";
            public const string img_task_showicon02_png_assetPath = "ui_art/taskart/newtask/img_task_showicon02.png";
            /// <summary>
            /// Four tab icons each come with a "_light" twin, eight constants in all. In the
            /// zhanling pair an extra "_" follows "tabicon", while the other three attach their
            /// word directly. Any name formed by joining parts must follow each entry as written.
            /// </summary>
            public const string img_task_tabiconchengjiu_png = "img_task_tabiconchengjiu.png";
            public const string img_task_tabiconchengjiu_png_assetPath = "ui_art/taskart/newtask/img_task_tabiconchengjiu.png";
            public const string img_task_tabiconchengjiu_light_png = "img_task_tabiconchengjiu_light.png";
            public const string img_task_tabiconchengjiu_light_png_assetPath = "ui_art/taskart/newtask/img_task_tabiconchengjiu_light.png";
            public const string img_task_tabiconhuodong_png = "img_task_tabiconhuodong.png";
            public const string img_task_tabiconhuodong_png_assetPath = "ui_art/taskart/newtask/img_task_tabiconhuodong.png";
            public const string img_task_tabiconhuodong_light_png = "img_task_tabiconhuodong_light.png";
            public const string img_task_tabiconhuodong_light_png_assetPath = "ui_art/taskart/newtask/img_task_tabiconhuodong_light.png";
            public const string img_task_tabiconshengya_png = "img_task_tabiconshengya.png";
            public const string img_task_tabiconshengya_png_assetPath = "ui_art/taskart/newtask/img_task_tabiconshengya.png";
            public const string img_task_tabiconshengya_light_png = "img_task_tabiconshengya_light.png";
            public const string img_task_tabiconshengya_light_png_assetPath = "ui_art/taskart/newtask/img_task_tabiconshengya_light.png";
            public const string img_task_tabicon_zhanling_png = "img_task_tabicon_zhanling.png";
            public const string img_task_tabicon_zhanling_png_assetPath = "ui_art/taskart/newtask/img_task_tabicon_zhanling.png";
            public const string img_task_tabicon_zhanling_light_png = "img_task_tabicon_zhanling_light.png";
            public const string img_task_tabicon_zhanling_light_png_assetPath = "ui_art/taskart/newtask/img_task_tabicon_zhanling_light.png";
            /// <summary>
            /// The title, titleback and titleunderline files share the "img_task_title" prefix, and
            /// each has its own constant.
            /// </summary>
            public const string img_task_title_png = "img_task_title.png";
            public const string img_task_title_png_assetPath = "ui_art/taskart/newtask/img_task_title.png";
            public const string img_task_titleback_png = "img_task_titleback.png";
            public const string img_task_titleback_png_assetPath = "ui_art/taskart/newtask/img_task_titleback.png";
            public const string img_task_titleunderline_png = "img_task_titleunderline.png";
            public const string img_task_titleunderline_png_assetPath = "ui_art/taskart/newtask/img_task_titleunderline.png";
            public const string img_task_waroder_progress_png = "img_task_waroder_progress.png";
            public const string img_task_waroder_progress_png_assetPath = "ui_art/taskart/newtask/img_task_waroder_progress.png";
            public const string img_task_waroder_title_png = "img_task_waroder_title.png";
            public const string img_task_waroder_title_png_assetPath = "ui_art/taskart/newtask/img_task_waroder_title.png";
            public const string img_task_waroder_topline_png = "img_task_waroder_topline.png";
            public const string img_task_waroder_topline_png_assetPath = "ui_art/taskart/newtask/img_task_waroder_topline.png";
            public const string img_task_waroder_weekcardoutiline_png = "img_task_waroder_weekcardoutiline.png";
            public const string img_task_waroder_weekcardoutiline_png_assetPath = "ui_art/taskart/newtask/img_task_waroder_weekcardoutiline.png";
            public const string img_task_waroder_weekdecktext_png = "img_task_waroder_weekdecktext.png";
            public const string img_task_waroder_weekdecktext_png_assetPath = "ui_art/taskart/newtask/img_task_waroder_weekdecktext.png";
            /// <summary>
            /// right.png is the last entry because "r" sorts after the "i" that starts every img_
            /// entry. Its path, like every other, is the bundle folder plus "/right.png".
            /// </summary>
            public const string right_png = "right.png";
            public const string right_png_assetPath = "ui_art/taskart/newtask/right.png";
        }
    }
}


/*
 * Holds compile-time string constants that name UI image assets, grouped into one nested class per
 * bundle inside AB. Each nested class has a NAME with the bundle path ending in .ab. Most also
 * give two constants per image: the bare file name, and a full asset path built from NAME without
 * .ab, a slash and that file name. The constants let code name a bundle and its images without
 * repeating literals. There are no methods and no shared state, and the constants have no required
 * order of use.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Groups the constants for the bundle named by NAME below. Every member is const, so the
        /// class is never instantiated for them and code reads them through the type, as in
        /// AB.UI_ART_RESOLVECARD.lock_png. Being sealed, it cannot be used as a base class.
        /// </summary>
        public sealed class UI_ART_RESOLVECARD
        {
            /// <summary>
            /// Bundle path including the .ab extension. Each _assetPath constant in this class uses
            /// this value without .ab as its folder, so "ui_art/resolvecard.ab" gives the folder
            /// "ui_art/resolvecard". Nothing derives one from the other at run time, so renaming
            /// the bundle means editing NAME and every path below together.
            /// </summary>
            public const string NAME = "ui_art/resolvecard.ab";

            /// <summary>
            /// The identifier is the file name with '.' turned into '_' and a leading '_' added,
            /// because a C# identifier cannot begin with a digit; "123.png" becomes _123_png. The
            /// digits are kept exactly as in the file name.
            /// </summary>
            public const string _123_png = "123.png";
            /// <summary>
            /// Worked example of the pairing: NAME "ui_art/resolvecard.ab" without ".ab" is
            /// "ui_art/resolvecard", and adding "/" and "123.png" gives this value. Because these
            /// are const, the compiler copies the literal into each place that uses it, so code
            /// compiled against an older value keeps that value until it is rebuilt.
            /// </summary>
            public const string _123_png_assetPath = "ui_art/resolvecard/123.png";

            public const string _124_png = "124.png";
            public const string _124_png_assetPath = "ui_art/resolvecard/124.png";

            /// <summary>
            /// The bare name and the assetPath differ only by the folder prefix. Use the bare name
            /// where the bundle is already known and the assetPath where the full location is
            /// needed; mixing them up gives a string that matches neither form.
            /// </summary>
            public const string bgd_riveshine_main_background_png = "bgd_riveshine_main_background.png";
            public const string bgd_riveshine_main_background_png_assetPath = "ui_art/resolvecard/bgd_riveshine_main_background.png";

            public const string bgd_riveshine_main_cardinputbox_png = "bgd_riveshine_main_cardinputbox.png";
            public const string bgd_riveshine_main_cardinputbox_png_assetPath = "ui_art/resolvecard/bgd_riveshine_main_cardinputbox.png";

            /// <summary>
            /// The four btn_cardlist entries differ only in their two-letter upper-case suffix.
            /// Each one is a separate file, and the suffix letters are part of the string exactly
            /// as written, including their case.
            /// </summary>
            public const string btn_cardlist_EM_png = "btn_cardlist_EM.png";
            public const string btn_cardlist_EM_png_assetPath = "ui_art/resolvecard/btn_cardlist_EM.png";

            public const string btn_cardlist_JL_png = "btn_cardlist_JL.png";
            public const string btn_cardlist_JL_png_assetPath = "ui_art/resolvecard/btn_cardlist_JL.png";

            public const string btn_cardlist_RL_png = "btn_cardlist_RL.png";
            public const string btn_cardlist_RL_png_assetPath = "ui_art/resolvecard/btn_cardlist_RL.png";

            public const string btn_cardlist_WL_png = "btn_cardlist_WL.png";
            public const string btn_cardlist_WL_png_assetPath = "ui_art/resolvecard/btn_cardlist_WL.png";

            /// <summary>
            /// The default, hover and pressed entries are three separate image files, one for each
            /// suffix. This class only names them; nothing here picks one of them based on a
            /// button's state.
            /// </summary>
            public const string btn_riveshine_main_default_png = "btn_riveshine_main_default.png";
            public const string btn_riveshine_main_default_png_assetPath = "ui_art/resolvecard/btn_riveshine_main_default.png";

            public const string btn_riveshine_main_hover_png = "btn_riveshine_main_hover.png";
            public const string btn_riveshine_main_hover_png_assetPath = "ui_art/resolvecard/btn_riveshine_main_hover.png";

            public const string btn_riveshine_main_pressed_png = "btn_riveshine_main_pressed.png";
            public const string btn_riveshine_main_pressed_png_assetPath = "ui_art/resolvecard/btn_riveshine_main_pressed.png";

            /// <summary>
            /// The type01, type03 and type04 entries and the type1 to type5 entries are separate
            /// constants that name separate files. "btn_riveshine_type01.png" and
            /// "btn_riveshine_type1.png" are different strings, so code that picks an entry by
            /// number has to use the exact spelling.
            /// </summary>
            public const string btn_riveshine_type01_png = "btn_riveshine_type01.png";
            public const string btn_riveshine_type01_png_assetPath = "ui_art/resolvecard/btn_riveshine_type01.png";

            public const string btn_riveshine_type03_png = "btn_riveshine_type03.png";
            public const string btn_riveshine_type03_png_assetPath = "ui_art/resolvecard/btn_riveshine_type03.png";

            public const string btn_riveshine_type04_png = "btn_riveshine_type04.png";
            public const string btn_riveshine_type04_png_assetPath = "ui_art/resolvecard/btn_riveshine_type04.png";

            public const string btn_riveshine_type1_png = "btn_riveshine_type1.png";
            public const string btn_riveshine_type1_png_assetPath = "ui_art/resolvecard/btn_riveshine_type1.png";

            public const string btn_riveshine_type2_png = "btn_riveshine_type2.png";
            public const string btn_riveshine_type2_png_assetPath = "ui_art/resolvecard/btn_riveshine_type2.png";

            public const string btn_riveshine_type3_png = "btn_riveshine_type3.png";
            public const string btn_riveshine_type3_png_assetPath = "ui_art/resolvecard/btn_riveshine_type3.png";

            public const string btn_riveshine_type4_png = "btn_riveshine_type4.png";
            public const string btn_riveshine_type4_png_assetPath = "ui_art/resolvecard/btn_riveshine_type4.png";

            public const string btn_riveshine_type5_png = "btn_riveshine_type5.png";
            public const string btn_riveshine_type5_png_assetPath = "ui_art/resolvecard/btn_riveshine_type5.png";

            /// <summary>
            /// The mixed-case name is kept exactly as written, with a capital G. Any code that
            /// spells this file in lower case produces a different string from this constant.
            /// </summary>
            public const string cardGhost_png = "cardGhost.png";
            public const string cardGhost_png_assetPath = "ui_art/resolvecard/cardGhost.png";

            /// <summary>
            /// The rivecard and shinecard text images are two distinct entries that share the
            /// "img_riveshine_" prefix and differ only in the word before "_text".
            /// </summary>
            public const string img_riveshine_rivecard_text_png = "img_riveshine_rivecard_text.png";
            public const string img_riveshine_rivecard_text_png_assetPath = "ui_art/resolvecard/img_riveshine_rivecard_text.png";

            public const string img_riveshine_shinecard_text_png = "img_riveshine_shinecard_text.png";
            public const string img_riveshine_shinecard_text_png_assetPath = "ui_art/resolvecard/img_riveshine_shinecard_text.png";

            public const string img_worldview_articletitle_png = "img_worldview_articletitle.png";
            public const string img_worldview_articletitle_png_assetPath = "ui_art/resolvecard/img_worldview_articletitle.png";

            /// <summary>
            /// The five librarylist entries differ only in the letter after "lv" (A, B, C, D, S).
            /// Each letter is upper case in both the identifier and the string.
            /// </summary>
            public const string librarylist_lvA_png = "librarylist_lvA.png";
            public const string librarylist_lvA_png_assetPath = "ui_art/resolvecard/librarylist_lvA.png";

            public const string librarylist_lvB_png = "librarylist_lvB.png";
            public const string librarylist_lvB_png_assetPath = "ui_art/resolvecard/librarylist_lvB.png";

            public const string librarylist_lvC_png = "librarylist_lvC.png";
            public const string librarylist_lvC_png_assetPath = "ui_art/resolvecard/librarylist_lvC.png";

            public const string librarylist_lvD_png = "librarylist_lvD.png";
            public const string librarylist_lvD_png_assetPath = "ui_art/resolvecard/librarylist_lvD.png";

            public const string librarylist_lvS_png = "librarylist_lvS.png";
            public const string librarylist_lvS_png_assetPath = "ui_art/resolvecard/librarylist_lvS.png";

            /// <summary>
            /// lock, lock1 and lock2 are three separate files. The unnumbered name is its own file
            /// and does not stand for the first of the numbered ones.
            /// </summary>
            public const string lock_png = "lock.png";
            public const string lock_png_assetPath = "ui_art/resolvecard/lock.png";

            public const string lock1_png = "lock1.png";
            public const string lock1_png_assetPath = "ui_art/resolvecard/lock1.png";

            public const string lock2_png = "lock2.png";
            public const string lock2_png_assetPath = "ui_art/resolvecard/lock2.png";

            public const string scrollbar2_png = "scrollbar2.png";
            /// <summary>
            /// Last entry of this bundle; its path follows the same rule of folder plus "/" plus
            /// file name as every other path in the class.
            /// </summary>
            public const string scrollbar2_png_assetPath = "ui_art/resolvecard/scrollbar2.png";

        }

        /// <summary>
        /// Constants for the settings-art bundle, laid out the same way as the class above: a NAME
        /// followed by pairs of file name and asset path.
        /// </summary>
        public sealed class UI_ART_SETART
        {
            /// <summary>
            /// Its asset paths use the folder "ui_art/setart", which is this value with ".ab"
            /// removed.
            /// </summary>
            public const string NAME = "ui_art/setart.ab";
            public const string btn_settingcdk_png = "btn_settingcdk.png";
            /// <summary>
            /// For example, "ui_art/setart" plus "/" plus "btn_settingcdk.png" gives this path.
            /// </summary>
            public const string btn_settingcdk_png_assetPath = "ui_art/setart/btn_settingcdk.png";

            public const string btn_setting_switchbutton_png = "btn_setting_switchbutton.png";
            public const string btn_setting_switchbutton_png_assetPath = "ui_art/setart/btn_setting_switchbutton.png";

            public const string dragper_png = "dragper.png";
            public const string dragper_png_assetPath = "ui_art/setart/dragper.png";

            public const string img_screenset_png = "img_screenset.png";
            public const string img_screenset_png_assetPath = "ui_art/setart/img_screenset.png";

            public const string img_setting_switch_png = "img_setting_switch.png";
            public const string img_setting_switch_png_assetPath = "ui_art/setart/img_setting_switch.png";

            public const string img_soundset_png = "img_soundset.png";
            public const string img_soundset_png_assetPath = "ui_art/setart/img_soundset.png";

            public const string img_systemset_png = "img_systemset.png";
            public const string img_systemset_png_assetPath = "ui_art/setart/img_systemset.png";

            public const string selectback_png = "selectback.png";
            public const string selectback_png_assetPath = "ui_art/setart/selectback.png";

            /// <summary>
            /// selectnext and selectprev are two separate files, with selectback as a third one
            /// beside them.
            /// </summary>
            public const string selectnext_png = "selectnext.png";
            public const string selectnext_png_assetPath = "ui_art/setart/selectnext.png";

            public const string selectprev_png = "selectprev.png";
            public const string selectprev_png_assetPath = "ui_art/setart/selectprev.png";

            /// <summary>
            /// The two settingselectA entries share everything up to the capital A and differ only
            /// in the "back" or "light" ending. The capital A is kept in both strings.
            /// </summary>
            public const string settingselectAback_png = "settingselectAback.png";
            public const string settingselectAback_png_assetPath = "ui_art/setart/settingselectAback.png";

            public const string settingselectAlight_png = "settingselectAlight.png";
            public const string settingselectAlight_png_assetPath = "ui_art/setart/settingselectAlight.png";

        }

        /// <summary>
        /// Constants for the sign bundle. Several of its images come as a pair of files, one with
        /// an "_en" suffix and one without.
        /// </summary>
        public sealed class UI_ART_SIGN
        {
            /// <summary>
            /// Its asset paths use the folder "ui_art/sign", which is this value with ".ab"
            /// removed.
            /// </summary>
            public const string NAME = "ui_art/sign.ab";
            public const string bgd_sign_backpaper_png = "bgd_sign_backpaper.png";
            public const string bgd_sign_backpaper_png_assetPath = "ui_art/sign/bgd_sign_backpaper.png";

            public const string img_signincheck_png = "img_signincheck.png";
            public const string img_signincheck_png_assetPath = "ui_art/sign/img_signincheck.png";

            /// <summary>
            /// Each "_en" entry is its own file next to the entry without the suffix. Both
            /// img_signincheck_png and img_signincheck_en_png are defined, and nothing in this
            /// class chooses between them.
            /// </summary>
            public const string img_signincheck_en_png = "img_signincheck_en.png";
            public const string img_signincheck_en_png_assetPath = "ui_art/sign/img_signincheck_en.png";

            public const string img_sign_ad01_png = "img_sign_ad01.png";
            public const string img_sign_ad01_png_assetPath = "ui_art/sign/img_sign_ad01.png";

            public const string img_sign_atcword_png = "img_sign_atcword.png";
            public const string img_sign_atcword_png_assetPath = "ui_art/sign/img_sign_atcword.png";

            public const string img_sign_atcword_en_png = "img_sign_atcword_en.png";
            public const string img_sign_atcword_en_png_assetPath = "ui_art/sign/img_sign_atcword_en.png";

            /// <summary>
            /// The file name has a space between "itempaper_" and "tearup". A space cannot appear
            /// in a C# identifier, so the identifier uses '_' there, which gives the double
            /// underscore, while the string keeps the space. A lookup that spells the name without
            /// the space will not equal this value.
            /// </summary>
            public const string img_sign_itempaper__tearup_png = "img_sign_itempaper_ tearup.png";
            /// <summary>
            /// The full path keeps the same space, giving "ui_art/sign/img_sign_itempaper_
            /// tearup.png". Any code that trims or normalises whitespace in paths would change this
            /// string.
            /// </summary>
            public const string img_sign_itempaper__tearup_png_assetPath = "ui_art/sign/img_sign_itempaper_ tearup.png";

            /// <summary>
            /// The new and old itempaper images each come in a plain form and an "_en" form, which
            /// makes four separate constants and four separate files.
            /// </summary>
            public const string img_sign_itempaper_new_png = "img_sign_itempaper_new.png";
            public const string img_sign_itempaper_new_png_assetPath = "ui_art/sign/img_sign_itempaper_new.png";

            public const string img_sign_itempaper_new_en_png = "img_sign_itempaper_new_en.png";
            public const string img_sign_itempaper_new_en_png_assetPath = "ui_art/sign/img_sign_itempaper_new_en.png";

            public const string img_sign_itempaper_old_png = "img_sign_itempaper_old.png";
            public const string img_sign_itempaper_old_png_assetPath = "ui_art/sign/img_sign_itempaper_old.png";

            public const string img_sign_itempaper_old_en_png = "img_sign_itempaper_old_en.png";
            public const string img_sign_itempaper_old_en_png_assetPath = "ui_art/sign/img_sign_itempaper_old_en.png";

            /// <summary>
            /// The seven num entries run from 1 to 7 with no zero padding. Code that builds the
            /// name from a number would produce "img_sign_num3.png" for 3, which matches this
            /// pattern.
            /// </summary>
            public const string img_sign_num1_png = "img_sign_num1.png";
            public const string img_sign_num1_png_assetPath = "ui_art/sign/img_sign_num1.png";

            public const string img_sign_num2_png = "img_sign_num2.png";
            public const string img_sign_num2_png_assetPath = "ui_art/sign/img_sign_num2.png";

            public const string img_sign_num3_png = "img_sign_num3.png";
            public const string img_sign_num3_png_assetPath = "ui_art/sign/img_sign_num3.png";

            public const string img_sign_num4_png = "img_sign_num4.png";
            public const string img_sign_num4_png_assetPath = "ui_art/sign/img_sign_num4.png";

            public const string img_sign_num5_png = "img_sign_num5.png";
            public const string img_sign_num5_png_assetPath = "ui_art/sign/img_sign_num5.png";

            public const string img_sign_num6_png = "img_sign_num6.png";
            public const string img_sign_num6_png_assetPath = "ui_art/sign/img_sign_num6.png";

            public const string img_sign_num7_png = "img_sign_num7.png";
            public const string img_sign_num7_png_assetPath = "ui_art/sign/img_sign_num7.png";

        }

        /// <summary>
        /// Constants for the store bundle. It has only NAME and no file-name or asset-path pairs.
        /// </summary>
        public sealed class UI_ART_STORE
        {
            /// <summary>
            /// This is the only value this class defines, so code can name the bundle through it
            /// but cannot get any file names inside the bundle from it.
            /// </summary>
            public const string NAME = "ui_art/store.ab";
        }

        /// <summary>
        /// Constants for the task-art bundle, laid out as NAME followed by pairs of file name and
        /// asset path.
        /// </summary>
        public sealed class UI_ART_TASKART
        {
            /// <summary>
            /// Its asset paths use the folder "ui_art/taskart", which is this value with ".ab"
            /// removed.
            /// </summary>
            public const string NAME = "ui_art/taskart.ab";
            public const string bgd_taskwindow_back_png = "bgd_taskwindow_back.png";
            public const string bgd_taskwindow_back_png_assetPath = "ui_art/taskart/bgd_taskwindow_back.png";

            public const string bgd_taskwindow_listlinebgd_png = "bgd_taskwindow_listlinebgd.png";
            public const string bgd_taskwindow_listlinebgd_png_assetPath = "ui_art/taskart/bgd_taskwindow_listlinebgd.png";

            public const string bgd_taskwindow_listlinelight_png = "bgd_taskwindow_listlinelight.png";
            public const string bgd_taskwindow_listlinelight_png_assetPath = "ui_art/taskart/bgd_taskwindow_listlinelight.png";

            public const string bgd_task_levelnum_png = "bgd_task_levelnum.png";
            public const string bgd_task_levelnum_png_assetPath = "ui_art/taskart/bgd_task_levelnum.png";

            public const string bgd_task_passportblank_png = "bgd_task_passportblank.png";
            public const string bgd_task_passportblank_png_assetPath = "ui_art/taskart/bgd_task_passportblank.png";

            public const string bgd_task_passportlock_png = "bgd_task_passportlock.png";
            public const string bgd_task_passportlock_png_assetPath = "ui_art/taskart/bgd_task_passportlock.png";

            public const string blank_png = "blank.png";
            public const string blank_png_assetPath = "ui_art/taskart/blank.png";

            public const string btn_itembase_png = "btn_itembase.png";
            public const string btn_itembase_png_assetPath = "ui_art/taskart/btn_itembase.png";

            /// <summary>
            /// The entries ending in upper-case A, B or C (button, list and level-list variants)
            /// are separate files. The letter is part of each string, so its case matters.
            /// </summary>
            public const string btn_taskwindowbtnA_png = "btn_taskwindowbtnA.png";
            public const string btn_taskwindowbtnA_png_assetPath = "ui_art/taskart/btn_taskwindowbtnA.png";

            public const string btn_taskwindowbtnB_png = "btn_taskwindowbtnB.png";
            public const string btn_taskwindowbtnB_png_assetPath = "ui_art/taskart/btn_taskwindowbtnB.png";

            public const string btn_taskwindow_listA_png = "btn_taskwindow_listA.png";
            public const string btn_taskwindow_listA_png_assetPath = "ui_art/taskart/btn_taskwindow_listA.png";

            public const string btn_taskwindow_listB_png = "btn_taskwindow_listB.png";
            public const string btn_taskwindow_listB_png_assetPath = "ui_art/taskart/btn_taskwindow_listB.png";

            public const string btn_taskwindow_listC_png = "btn_taskwindow_listC.png";
            public const string btn_taskwindow_listC_png_assetPath = "ui_art/taskart/btn_taskwindow_listC.png";

            /// <summary>
            /// The default and hover entries for the fresh button are two separate files, and
            /// nothing in this class switches between them.
            /// </summary>
            public const string btn_task_fresh_default_png = "btn_task_fresh_default.png";
            public const string btn_task_fresh_default_png_assetPath = "ui_art/taskart/btn_task_fresh_default.png";

            public const string btn_task_fresh_hover_png = "btn_task_fresh_hover.png";
            public const string btn_task_fresh_hover_png_assetPath = "ui_art/taskart/btn_task_fresh_hover.png";

            public const string btn_task_getA_png = "btn_task_getA.png";
            public const string btn_task_getA_png_assetPath = "ui_art/taskart/btn_task_getA.png";

            public const string btn_task_getB_png = "btn_task_getB.png";
            public const string btn_task_getB_png_assetPath = "ui_art/taskart/btn_task_getB.png";

            public const string btn_task_getin_png = "btn_task_getin.png";
            public const string btn_task_getin_png_assetPath = "ui_art/taskart/btn_task_getin.png";

            public const string btn_task_levellistbasetaskA_png = "btn_task_levellistbasetaskA.png";
            public const string btn_task_levellistbasetaskA_png_assetPath = "ui_art/taskart/btn_task_levellistbasetaskA.png";

            public const string btn_task_levellistbasetaskB_png = "btn_task_levellistbasetaskB.png";
            public const string btn_task_levellistbasetaskB_png_assetPath = "ui_art/taskart/btn_task_levellistbasetaskB.png";

            public const string btn_task_levellistbasetaskC_png = "btn_task_levellistbasetaskC.png";
            public const string btn_task_levellistbasetaskC_png_assetPath = "ui_art/taskart/btn_task_levellistbasetaskC.png";

            public const string btn_task_list_reflush_png = "btn_task_list_reflush.png";
            public const string btn_task_list_reflush_png_assetPath = "ui_art/taskart/btn_task_list_reflush.png";

            public const string btn_task_scrollbar_png = "btn_task_scrollbar.png";
            public const string btn_task_scrollbar_png_assetPath = "ui_art/taskart/btn_task_scrollbar.png";

            /// <summary>
            /// The "_phone" entry is a separate file from btn_task_scrollbar_png. This class does
            /// not decide which one is used.
            /// </summary>
            public const string btn_task_scrollbar_phone_png = "btn_task_scrollbar_phone.png";
            public const string btn_task_scrollbar_phone_png_assetPath = "ui_art/taskart/btn_task_scrollbar_phone.png";

            public const string btn_task_workingbutton_png = "btn_task_workingbutton.png";
            public const string btn_task_workingbutton_png_assetPath = "ui_art/taskart/btn_task_workingbutton.png";

            /// <summary>
            /// description1Bg to description5Bg put the digit inside the name, before "Bg", so the
            /// number cannot simply be added to the end of a common prefix to build these strings.
            /// </summary>
            public const string description1Bg_png = "description1Bg.png";
            public const string description1Bg_png_assetPath = "ui_art/taskart/description1Bg.png";

            public const string description2Bg_png = "description2Bg.png";
            public const string description2Bg_png_assetPath = "ui_art/taskart/description2Bg.png";

            public const string description3Bg_png = "description3Bg.png";
            public const string description3Bg_png_assetPath = "ui_art/taskart/description3Bg.png";

            public const string description4Bg_png = "description4Bg.png";
            public const string description4Bg_png_assetPath = "ui_art/taskart/description4Bg.png";

            public const string description5Bg_png = "description5Bg.png";
            public const string description5Bg_png_assetPath = "ui_art/taskart/description5Bg.png";

            public const string img_itembase_itemcount_png = "img_itembase_itemcount.png";
            public const string img_itembase_itemcount_png_assetPath = "ui_art/taskart/img_itembase_itemcount.png";

            public const string img_tasktypeicon_baseA_png = "img_tasktypeicon_baseA.png";
            public const string img_tasktypeicon_baseA_png_assetPath = "ui_art/taskart/img_tasktypeicon_baseA.png";

            public const string img_tasktypeicon_baseB_png = "img_tasktypeicon_baseB.png";
            public const string img_tasktypeicon_baseB_png_assetPath = "ui_art/taskart/img_tasktypeicon_baseB.png";

            /// <summary>
            /// Each tasktype base entry puts the base letter first and then "_default" or "_hover".
            /// Only the combinations written here have constants.
            /// </summary>
            public const string img_tasktype_baseA_default_png = "img_tasktype_baseA_default.png";
            public const string img_tasktype_baseA_default_png_assetPath = "ui_art/taskart/img_tasktype_baseA_default.png";

            public const string img_tasktype_baseA_hover_png = "img_tasktype_baseA_hover.png";
            public const string img_tasktype_baseA_hover_png_assetPath = "ui_art/taskart/img_tasktype_baseA_hover.png";

            public const string img_tasktype_baseB_default_png = "img_tasktype_baseB_default.png";
            public const string img_tasktype_baseB_default_png_assetPath = "ui_art/taskart/img_tasktype_baseB_default.png";

            public const string img_tasktype_baseB_hover_png = "img_tasktype_baseB_hover.png";
            public const string img_tasktype_baseB_hover_png_assetPath = "ui_art/taskart/img_tasktype_baseB_hover.png";

            public const string img_tasktype_baseC_hover_png = "img_tasktype_baseC_hover.png";
            public const string img_tasktype_baseC_hover_png_assetPath = "ui_art/taskart/img_tasktype_baseC_hover.png";

            public const string img_tasktype_base_finish_png = "img_tasktype_base_finish.png";
            public const string img_tasktype_base_finish_png_assetPath = "ui_art/taskart/img_tasktype_base_finish.png";

            public const string img_task_iconcrt_png = "img_task_iconcrt.png";
            public const string img_task_iconcrt_png_assetPath = "ui_art/taskart/img_task_iconcrt.png";

            public const string img_task_levelarrow_png = "img_task_levelarrow.png";
            public const string img_task_levelarrow_png_assetPath = "ui_art/taskart/img_task_levelarrow.png";

            public const string img_task_levellinebase_png = "img_task_levellinebase.png";
            public const string img_task_levellinebase_png_assetPath = "ui_art/taskart/img_task_levellinebase.png";

            public const string img_task_levellinelight_png = "img_task_levellinelight.png";
            public const string img_task_levellinelight_png_assetPath = "ui_art/taskart/img_task_levellinelight.png";

            /// <summary>
            /// The finish and working progress images are two separate files that share the
            /// "img_task_progress_" prefix.
            /// </summary>
            public const string img_task_progress_finish_png = "img_task_progress_finish.png";
            public const string img_task_progress_finish_png_assetPath = "ui_art/taskart/img_task_progress_finish.png";

            public const string img_task_progress_working_png = "img_task_progress_working.png";
            public const string img_task_progress_working_png_assetPath = "ui_art/taskart/img_task_progress_working.png";

        }

        /// <summary>
        /// Constants for the task-type icon bundle. Its entries are iconA01 to iconA13.
        /// </summary>
        public sealed class UI_ART_TASKTYPEIMG
        {
            /// <summary>
            /// Its asset paths use the folder "ui_art/tasktypeimg", which is this value with ".ab"
            /// removed.
            /// </summary>
            public const string NAME = "ui_art/tasktypeimg.ab";
            /// <summary>
            /// The numbers are zero-padded to two digits, so the first is "iconA01.png", the ninth
            /// "iconA09.png" and the thirteenth "iconA13.png". Code that formats an index into this
            /// name has to pad it to two digits to match, for example with the format {0:D2}.
            /// </summary>
            public const string iconA01_png = "iconA01.png";
            public const string iconA01_png_assetPath = "ui_art/tasktypeimg/iconA01.png";

            public const string iconA02_png = "iconA02.png";
            public const string iconA02_png_assetPath = "ui_art/tasktypeimg/iconA02.png";

            public const string iconA03_png = "iconA03.png";
            public const string iconA03_png_assetPath = "ui_art/tasktypeimg/iconA03.png";

            public const string iconA04_png = "iconA04.png";
            public const string iconA04_png_assetPath = "ui_art/tasktypeimg/iconA04.png";

            public const string iconA05_png = "iconA05.png";
            public const string iconA05_png_assetPath = "ui_art/tasktypeimg/iconA05.png";

            public const string iconA06_png = "iconA06.png";
            public const string iconA06_png_assetPath = "ui_art/tasktypeimg/iconA06.png";

            public const string iconA07_png = "iconA07.png";
            public const string iconA07_png_assetPath = "ui_art/tasktypeimg/iconA07.png";

            public const string iconA08_png = "iconA08.png";
            public const string iconA08_png_assetPath = "ui_art/tasktypeimg/iconA08.png";

            public const string iconA09_png = "iconA09.png";
            public const string iconA09_png_assetPath = "ui_art/tasktypeimg/iconA09.png";

            public const string iconA10_png = "iconA10.png";
            public const string iconA10_png_assetPath = "ui_art/tasktypeimg/iconA10.png";

            public const string iconA11_png = "iconA11.png";
            public const string iconA11_png_assetPath = "ui_art/tasktypeimg/iconA11.png";

            public const string iconA12_png = "iconA12.png";
            public const string iconA12_png_assetPath = "ui_art/tasktypeimg/iconA12.png";

            public const string iconA13_png = "iconA13.png";
            /// <summary>
            /// Last icon entry; its path is "ui_art/tasktypeimg" plus "/" plus "iconA13.png",
            /// following the same rule as the rest.
            /// </summary>
            public const string iconA13_png_assetPath = "ui_art/tasktypeimg/iconA13.png";

        }

        /// <summary>
        /// Constants for the temporary-status bundle. It holds three numbered state images.
        /// </summary>
        public sealed class UI_ART_TEMPSTATUSART
        {
            /// <summary>
            /// Its asset paths use the folder "ui_art/tempstatusart", which is this value with
            /// ".ab" removed.
            /// </summary>
            public const string NAME = "ui_art/tempstatusart.ab";
            /// <summary>
            /// The numbers are zero-padded to two digits, so index 1 matches "states01.png" only
            /// when formatted as "01". The file name begins with "states", with the trailing s.
            /// </summary>
            public const string states01_png = "states01.png";
            public const string states01_png_assetPath = "ui_art/tempstatusart/states01.png";

            public const string states02_png = "states02.png";
            public const string states02_png_assetPath = "ui_art/tempstatusart/states02.png";

            public const string states03_png = "states03.png";
            /// <summary>
            /// Last entry in this file; as with every pair here, the path is the folder
            /// "ui_art/tempstatusart" followed by "/" and "states03.png".
            /// </summary>
            public const string states03_png_assetPath = "ui_art/tempstatusart/states03.png";
        }
    }
}


/*
 * Maps art files to string constants, grouped by nested class: each class holds one NAME ending in
 * ".ab" and, for every file, a pair of constants giving the bare file name and a full path. Every
 * full path is the NAME with ".ab" removed, then "/", then the file name, so the three strings in
 * a class must agree character for character. There are no methods and no state; callers read the
 * constants directly. Identifiers repeat the file name with '.' turned into '_', plus a leading
 * '_' when the name starts with a digit or a non-Latin character.
 */
namespace BrinoVex
{
	public sealed partial class AB
	{
		/// <summary>
		/// Holds 24 file pairs, and every path starts with "ui_art/newplayerteachart/". The pairs
		/// are static constants, so the class is never instantiated to reach them, and sealed keeps
		/// it from being subclassed.
		/// </summary>
		public sealed class UI_ART_NEWPLAYERTEACHART
		{
			/// <summary>
			/// Dropping ".ab" from this value gives "ui_art/newplayerteachart", the folder that
			/// starts every _assetPath below. The paths are written out in full rather than built
			/// from NAME, so editing NAME leaves them unchanged; rename both together to keep them
			/// consistent.
			/// </summary>
			public const string NAME = "ui_art/newplayerteachart.ab";

			/// <summary>
			/// First instance of the pattern: the short constant is the bare file name, and the
			/// _assetPath constant joins the folder and the name, as in "ui_art/newplayerteachart"
			/// + "/" + "affirmnick.png".
			/// </summary>
			public const string affirmnick_png = "affirmnick.png";
			public const string affirmnick_png_assetPath = "ui_art/newplayerteachart/affirmnick.png";

			public const string cardgropico_png = "cardgropico.png";
			public const string cardgropico_png_assetPath = "ui_art/newplayerteachart/cardgropico.png";

			/// <summary>
			/// The identifier turns the file name's '.' into '_' and keeps its existing underscore,
			/// so "cardpack_ico.png" becomes cardpack_ico_png.
			/// </summary>
			public const string cardpack_ico_png = "cardpack_ico.png";
			public const string cardpack_ico_png_assetPath = "ui_art/newplayerteachart/cardpack_ico.png";

			public const string icon_random_png = "icon_random.png";
			public const string icon_random_png_assetPath = "ui_art/newplayerteachart/icon_random.png";

			public const string img_shop_leftlist_selectarrow_png = "img_shop_leftlist_selectarrow.png";
			public const string img_shop_leftlist_selectarrow_png_assetPath = "ui_art/newplayerteachart/img_shop_leftlist_selectarrow.png";

			public const string img_teacher_hand_png = "img_teacher_hand.png";
			public const string img_teacher_hand_png_assetPath = "ui_art/newplayerteachart/img_teacher_hand.png";

			public const string nameinput_png = "nameinput.png";
			public const string nameinput_png_assetPath = "ui_art/newplayerteachart/nameinput.png";

			/// <summary>
			/// Three near-identical names follow, nameinput, nameinputselected and
			/// nameinputselected3, and each has its own pair; the trailing 3 is part of the file
			/// name, not a counter added by the code.
			/// </summary>
			public const string nameinputselected_png = "nameinputselected.png";
			public const string nameinputselected_png_assetPath = "ui_art/newplayerteachart/nameinputselected.png";

			public const string nameinputselected3_png = "nameinputselected3.png";
			public const string nameinputselected3_png_assetPath = "ui_art/newplayerteachart/nameinputselected3.png";

			public const string next_ico_png = "next_ico.png";
			public const string next_ico_png_assetPath = "ui_art/newplayerteachart/next_ico.png";

			/// <summary>
			/// Mixed case is kept in the identifier and in both strings. C# string equality is
			/// ordinal and case-sensitive, so "showlight03.png" would not equal this value.
			/// </summary>
			public const string showLight03_png = "showLight03.png";
			public const string showLight03_png_assetPath = "ui_art/newplayerteachart/showLight03.png";

			public const string taskico_png = "taskico.png";
			public const string taskico_png_assetPath = "ui_art/newplayerteachart/taskico.png";

			/// <summary>
			/// The extension stays in the identifier, so this JPG appears as teachbg_1_jpg while
			/// its neighbours teachbg_2 and teachbg_3 end in _png. Code that assumes every
			/// background shares one extension would build a name that matches neither constant.
			/// </summary>
			public const string teachbg_1_jpg = "teachbg_1.jpg";
			public const string teachbg_1_jpg_assetPath = "ui_art/newplayerteachart/teachbg_1.jpg";

			/// <summary>
			/// "teachbg_11.jpg" is a different file from "teachbg_1.jpg". It sits between them and
			/// teachbg_2 because the names are compared character by character: after "teachbg_1",
			/// the '.' of the first name sorts below the '1' of this one.
			/// </summary>
			public const string teachbg_11_jpg = "teachbg_11.jpg";
			public const string teachbg_11_jpg_assetPath = "ui_art/newplayerteachart/teachbg_11.jpg";

			public const string teachbg_2_png = "teachbg_2.png";
			public const string teachbg_2_png_assetPath = "ui_art/newplayerteachart/teachbg_2.png";

			public const string teachbg_3_png = "teachbg_3.png";
			public const string teachbg_3_png_assetPath = "ui_art/newplayerteachart/teachbg_3.png";

			public const string tilebg_png = "tilebg.png";
			public const string tilebg_png_assetPath = "ui_art/newplayerteachart/tilebg.png";

			public const string unlock_affirmBtn_png = "unlock_affirmBtn.png";
			public const string unlock_affirmBtn_png_assetPath = "ui_art/newplayerteachart/unlock_affirmBtn.png";

			public const string unlock_up_ico_png = "unlock_up_ico.png";
			public const string unlock_up_ico_png_assetPath = "ui_art/newplayerteachart/unlock_up_ico.png";

			/// <summary>
			/// The last five pairs use non-Latin file names. Each identifier gets a leading '_' and
			/// keeps the characters unchanged, and both strings contain the same characters, so the
			/// source file must be saved in an encoding that represents them or the values change.
			/// </summary>
			public const string _克莱尔_png = "克莱尔.png";
			public const string _克莱尔_png_assetPath = "ui_art/newplayerteachart/克莱尔.png";

			public const string _士兵_png = "士兵.png";
			public const string _士兵_png_assetPath = "ui_art/newplayerteachart/士兵.png";

			public const string _弗格斯_png = "弗格斯.png";
			public const string _弗格斯_png_assetPath = "ui_art/newplayerteachart/弗格斯.png";

			public const string _赫拉德_png = "赫拉德.png";
			public const string _赫拉德_png_assetPath = "ui_art/newplayerteachart/赫拉德.png";

			public const string _阿卡夏_png = "阿卡夏.png";
			public const string _阿卡夏_png_assetPath = "ui_art/newplayerteachart/阿卡夏.png";
		}

		/// <summary>
		/// Seven file pairs whose paths all start with "ui_art/nickname/".
		/// </summary>
		public sealed class UI_ART_NICKNAME
		{
			/// <summary>
			/// The folder derived from this value, "ui_art/nickname", prefixes each path below;
			/// NAME and paths are separate literals and must be edited together.
			/// </summary>
			public const string NAME = "ui_art/nickname.ab";

			/// <summary>
			/// blank_png is declared here and again under UI_ART_PHONE and UI_ART_POPUPWINDOWS. All
			/// three hold "blank.png", so the short name alone does not say which folder is meant;
			/// qualify it with the nested class or use the _assetPath value, which differs in each
			/// case.
			/// </summary>
			public const string blank_png = "blank.png";
			public const string blank_png_assetPath = "ui_art/nickname/blank.png";

			public const string combination_png = "combination.png";
			public const string combination_png_assetPath = "ui_art/nickname/combination.png";

			/// <summary>
			/// Identifier and strings repeat the file name exactly as given. Renaming the
			/// identifier affects only C# references, but editing the string changes the value
			/// every referencing caller receives.
			/// </summary>
			public const string finsh_png = "finsh.png";
			public const string finsh_png_assetPath = "ui_art/nickname/finsh.png";

			/// <summary>
			/// Mixed case is kept here as well ("inputBott.png", later "quesIcon.png"), and ordinal
			/// comparison treats a lower-cased spelling as a different string.
			/// </summary>
			public const string inputBott_png = "inputBott.png";
			public const string inputBott_png_assetPath = "ui_art/nickname/inputBott.png";

			public const string nicebg_png = "nicebg.png";
			public const string nicebg_png_assetPath = "ui_art/nickname/nicebg.png";

			public const string quesIcon_png = "quesIcon.png";
			public const string quesIcon_png_assetPath = "ui_art/nickname/quesIcon.png";

			public const string sifter_png = "sifter.png";
			public const string sifter_png_assetPath = "ui_art/nickname/sifter.png";
		}

		/// <summary>
		/// The largest group in this file, with 65 file pairs under "ui_art/phone/". Related files
		/// appear in name order, not in groups by purpose, so the parts of one button can be
		/// separated by other entries.
		/// </summary>
		public sealed class UI_ART_PHONE
		{
			/// <summary>
			/// Removing ".ab" gives "ui_art/phone", the prefix of all 65 paths below.
			/// </summary>
			public const string NAME = "ui_art/phone.ab";

			public const string blank_png = "blank.png";
			public const string blank_png_assetPath = "ui_art/phone/blank.png";

			public const string bottom_bg_png = "bottom_bg.png";
			public const string bottom_bg_png_assetPath = "ui_art/phone/bottom_bg.png";

			public const string bottom_handbg_png = "bottom_handbg.png";
			public const string bottom_handbg_png_assetPath = "ui_art/phone/bottom_handbg.png";

			public const string btn_combat_set_png = "btn_combat_set.png";
			public const string btn_combat_set_png_assetPath = "ui_art/phone/btn_combat_set.png";

			/// <summary>
			/// Each visual state is a separate file with its own pair: the default and hover images
			/// of this button are two constants, not one constant with a state argument.
			/// </summary>
			public const string btn_payclose_default_png = "btn_payclose_default.png";
			public const string btn_payclose_default_png_assetPath = "ui_art/phone/btn_payclose_default.png";

			public const string btn_payclose_hover_png = "btn_payclose_hover.png";
			public const string btn_payclose_hover_png_assetPath = "ui_art/phone/btn_payclose_hover.png";

			/// <summary>
			/// Four riveshine files follow. Name order places them as default, main_default,
			/// main_pressed, pressed, so the plain default and pressed states are not adjacent.
			/// </summary>
			public const string btn_riveshine_default_png = "btn_riveshine_default.png";
			public const string btn_riveshine_default_png_assetPath = "ui_art/phone/btn_riveshine_default.png";

			public const string btn_riveshine_main_default_png = "btn_riveshine_main_default.png";
			public const string btn_riveshine_main_default_png_assetPath = "ui_art/phone/btn_riveshine_main_default.png";

			public const string btn_riveshine_main_pressed_png = "btn_riveshine_main_pressed.png";
			public const string btn_riveshine_main_pressed_png_assetPath = "ui_art/phone/btn_riveshine_main_pressed.png";

			public const string btn_riveshine_pressed_png = "btn_riveshine_pressed.png";
			public const string btn_riveshine_pressed_png_assetPath = "ui_art/phone/btn_riveshine_pressed.png";

			public const string btn_search_all_png = "btn_search_all.png";
			public const string btn_search_all_png_assetPath = "ui_art/phone/btn_search_all.png";

			public const string btn_search_more_png = "btn_search_more.png";
			public const string btn_search_more_png_assetPath = "ui_art/phone/btn_search_more.png";

			public const string btn_search_norm_png = "btn_search_norm.png";
			public const string btn_search_norm_png_assetPath = "ui_art/phone/btn_search_norm.png";

			public const string btn_search_refresh_png = "btn_search_refresh.png";
			public const string btn_search_refresh_png_assetPath = "ui_art/phone/btn_search_refresh.png";

			/// <summary>
			/// Six files lettered A to F, one pair each. The letter is part of the file name; the
			/// code has no index that maps to it.
			/// </summary>
			public const string btn_techovercardA_png = "btn_techovercardA.png";
			public const string btn_techovercardA_png_assetPath = "ui_art/phone/btn_techovercardA.png";

			public const string btn_techovercardB_png = "btn_techovercardB.png";
			public const string btn_techovercardB_png_assetPath = "ui_art/phone/btn_techovercardB.png";

			public const string btn_techovercardC_png = "btn_techovercardC.png";
			public const string btn_techovercardC_png_assetPath = "ui_art/phone/btn_techovercardC.png";

			public const string btn_techovercardD_png = "btn_techovercardD.png";
			public const string btn_techovercardD_png_assetPath = "ui_art/phone/btn_techovercardD.png";

			public const string btn_techovercardE_png = "btn_techovercardE.png";
			public const string btn_techovercardE_png_assetPath = "ui_art/phone/btn_techovercardE.png";

			public const string btn_techovercardF_png = "btn_techovercardF.png";
			public const string btn_techovercardF_png_assetPath = "ui_art/phone/btn_techovercardF.png";

			/// <summary>
			/// Six btn_top_ files follow (back, chip, gold, home, set, silv), one pair per file.
			/// </summary>
			public const string btn_top_back_png = "btn_top_back.png";
			public const string btn_top_back_png_assetPath = "ui_art/phone/btn_top_back.png";

			public const string btn_top_chip_png = "btn_top_chip.png";
			public const string btn_top_chip_png_assetPath = "ui_art/phone/btn_top_chip.png";

			public const string btn_top_gold_png = "btn_top_gold.png";
			public const string btn_top_gold_png_assetPath = "ui_art/phone/btn_top_gold.png";

			public const string btn_top_home_png = "btn_top_home.png";
			public const string btn_top_home_png_assetPath = "ui_art/phone/btn_top_home.png";

			public const string btn_top_set_png = "btn_top_set.png";
			public const string btn_top_set_png_assetPath = "ui_art/phone/btn_top_set.png";

			public const string btn_top_silv_png = "btn_top_silv.png";
			public const string btn_top_silv_png_assetPath = "ui_art/phone/btn_top_silv.png";

			public const string carddrawselect_png = "carddrawselect.png";
			public const string carddrawselect_png_assetPath = "ui_art/phone/carddrawselect.png";

			/// <summary>
			/// This name begins with "imgimg_", not "img_", so a search for the "img_cardinfo"
			/// prefix misses it. It is listed before the img_ entries even though '_' has a lower
			/// code point than 'i'.
			/// </summary>
			public const string imgimg_cardinfo_smalloutline_png = "imgimg_cardinfo_smalloutline.png";
			public const string imgimg_cardinfo_smalloutline_png_assetPath = "ui_art/phone/imgimg_cardinfo_smalloutline.png";

			/// <summary>
			/// Only digits 0 and 1 have card-number images here; a name built from any other digit
			/// matches no constant in this class.
			/// </summary>
			public const string img_cardnum_0_png = "img_cardnum_0.png";
			public const string img_cardnum_0_png_assetPath = "ui_art/phone/img_cardnum_0.png";

			public const string img_cardnum_1_png = "img_cardnum_1.png";
			public const string img_cardnum_1_png_assetPath = "ui_art/phone/img_cardnum_1.png";

			public const string img_cardselectbox_png = "img_cardselectbox.png";
			public const string img_cardselectbox_png_assetPath = "ui_art/phone/img_cardselectbox.png";

			/// <summary>
			/// Deck images exist for the letters B, E, F, H, M and O only. The letters are not
			/// contiguous, so stepping through the alphabet runs into names that have no constant.
			/// </summary>
			public const string img_deckimgB_png = "img_deckimgB.png";
			public const string img_deckimgB_png_assetPath = "ui_art/phone/img_deckimgB.png";

			public const string img_deckimgE_png = "img_deckimgE.png";
			public const string img_deckimgE_png_assetPath = "ui_art/phone/img_deckimgE.png";

			public const string img_deckimgF_png = "img_deckimgF.png";
			public const string img_deckimgF_png_assetPath = "ui_art/phone/img_deckimgF.png";

			public const string img_deckimgH_png = "img_deckimgH.png";
			public const string img_deckimgH_png_assetPath = "ui_art/phone/img_deckimgH.png";

			public const string img_deckimgM_png = "img_deckimgM.png";
			public const string img_deckimgM_png_assetPath = "ui_art/phone/img_deckimgM.png";

			public const string img_deckimgO_png = "img_deckimgO.png";
			public const string img_deckimgO_png_assetPath = "ui_art/phone/img_deckimgO.png";

			/// <summary>
			/// Eight img_defaultphoto_ files follow, each with its own pair. Their suffixes are
			/// used exactly as they stand in the file names.
			/// </summary>
			public const string img_defaultphoto_beibao_png = "img_defaultphoto_beibao.png";
			public const string img_defaultphoto_beibao_png_assetPath = "ui_art/phone/img_defaultphoto_beibao.png";

			public const string img_defaultphoto_fenjie_png = "img_defaultphoto_fenjie.png";
			public const string img_defaultphoto_fenjie_png_assetPath = "ui_art/phone/img_defaultphoto_fenjie.png";

			public const string img_defaultphoto_jiaoyihang_png = "img_defaultphoto_jiaoyihang.png";
			public const string img_defaultphoto_jiaoyihang_png_assetPath = "ui_art/phone/img_defaultphoto_jiaoyihang.png";

			public const string img_defaultphoto_paiwei_png = "img_defaultphoto_paiwei.png";
			public const string img_defaultphoto_paiwei_png_assetPath = "ui_art/phone/img_defaultphoto_paiwei.png";

			public const string img_defaultphoto_pipei_png = "img_defaultphoto_pipei.png";
			public const string img_defaultphoto_pipei_png_assetPath = "ui_art/phone/img_defaultphoto_pipei.png";

			public const string img_defaultphoto_renyika_png = "img_defaultphoto_renyika.png";
			public const string img_defaultphoto_renyika_png_assetPath = "ui_art/phone/img_defaultphoto_renyika.png";

			public const string img_defaultphoto_zhoumian_png = "img_defaultphoto_zhoumian.png";
			public const string img_defaultphoto_zhoumian_png_assetPath = "ui_art/phone/img_defaultphoto_zhoumian.png";

			public const string img_defaultphoto_zuka_png = "img_defaultphoto_zuka.png";
			public const string img_defaultphoto_zuka_png_assetPath = "ui_art/phone/img_defaultphoto_zuka.png";

			/// <summary>
			/// Three gains images follow: backlight, centback and centback1. The last two differ
			/// only by the trailing digit.
			/// </summary>
			public const string img_gains_backlight_png = "img_gains_backlight.png";
			public const string img_gains_backlight_png_assetPath = "ui_art/phone/img_gains_backlight.png";

			public const string img_gains_centback_png = "img_gains_centback.png";
			public const string img_gains_centback_png_assetPath = "ui_art/phone/img_gains_centback.png";

			public const string img_gains_centback1_png = "img_gains_centback1.png";
			public const string img_gains_centback1_png_assetPath = "ui_art/phone/img_gains_centback1.png";

			public const string img_leftlist_selectarrow_png = "img_leftlist_selectarrow.png";
			public const string img_leftlist_selectarrow_png_assetPath = "ui_art/phone/img_leftlist_selectarrow.png";

			public const string img_profile_imagehead_png = "img_profile_imagehead.png";
			public const string img_profile_imagehead_png_assetPath = "ui_art/phone/img_profile_imagehead.png";

			public const string img_profile_outline_png = "img_profile_outline.png";
			public const string img_profile_outline_png_assetPath = "ui_art/phone/img_profile_outline.png";

			public const string img_top_bgd_png = "img_top_bgd.png";
			public const string img_top_bgd_png_assetPath = "ui_art/phone/img_top_bgd.png";

			public const string img_top_short_bgd_png = "img_top_short_bgd.png";
			public const string img_top_short_bgd_png_assetPath = "ui_art/phone/img_top_short_bgd.png";

			/// <summary>
			/// Five numbered result-card icons, 1 to 5. Numbering starts at 1, so formatting an
			/// index of 0 gives "store_resultcards_ico0.png", which matches no constant.
			/// </summary>
			public const string store_resultcards_ico1_png = "store_resultcards_ico1.png";
			public const string store_resultcards_ico1_png_assetPath = "ui_art/phone/store_resultcards_ico1.png";

			public const string store_resultcards_ico2_png = "store_resultcards_ico2.png";
			public const string store_resultcards_ico2_png_assetPath = "ui_art/phone/store_resultcards_ico2.png";

			public const string store_resultcards_ico3_png = "store_resultcards_ico3.png";
			public const string store_resultcards_ico3_png_assetPath = "ui_art/phone/store_resultcards_ico3.png";

			public const string store_resultcards_ico4_png = "store_resultcards_ico4.png";
			public const string store_resultcards_ico4_png_assetPath = "ui_art/phone/store_resultcards_ico4.png";

			public const string store_resultcards_ico5_png = "store_resultcards_ico5.png";
			public const string store_resultcards_ico5_png_assetPath = "ui_art/phone/store_resultcards_ico5.png";

			public const string titleoutline_png = "titleoutline.png";
			public const string titleoutline_png_assetPath = "ui_art/phone/titleoutline.png";

			/// <summary>
			/// Six numbered type icons, 1 to 6, again starting at 1 with no 0 entry.
			/// </summary>
			public const string typeicon1_png = "typeicon1.png";
			public const string typeicon1_png_assetPath = "ui_art/phone/typeicon1.png";

			public const string typeicon2_png = "typeicon2.png";
			public const string typeicon2_png_assetPath = "ui_art/phone/typeicon2.png";

			public const string typeicon3_png = "typeicon3.png";
			public const string typeicon3_png_assetPath = "ui_art/phone/typeicon3.png";

			public const string typeicon4_png = "typeicon4.png";
			public const string typeicon4_png_assetPath = "ui_art/phone/typeicon4.png";

			public const string typeicon5_png = "typeicon5.png";
			public const string typeicon5_png_assetPath = "ui_art/phone/typeicon5.png";

			public const string typeicon6_png = "typeicon6.png";
			public const string typeicon6_png_assetPath = "ui_art/phone/typeicon6.png";
		}

		/// <summary>
		/// Twelve file pairs under "ui_art/popupwindows/".
		/// </summary>
		public sealed class UI_ART_POPUPWINDOWS
		{
			/// <summary>
			/// NAME without ".ab" is "ui_art/popupwindows", the prefix of each path in this class.
			/// </summary>
			public const string NAME = "ui_art/popupwindows.ab";

			public const string bgd_normalpopupbox_background_png = "bgd_normalpopupbox_background.png";
			public const string bgd_normalpopupbox_background_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_background.png";

			/// <summary>
			/// Four numbered backgrounds (typebgd1 to typebgd4) come first, followed by four
			/// numbered icons (typeicon1 to typeicon4). Both sets run from 1 to 4 with the same
			/// suffixes.
			/// </summary>
			public const string bgd_normalpopupbox_typebgd1_png = "bgd_normalpopupbox_typebgd1.png";
			public const string bgd_normalpopupbox_typebgd1_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typebgd1.png";

			public const string bgd_normalpopupbox_typebgd2_png = "bgd_normalpopupbox_typebgd2.png";
			public const string bgd_normalpopupbox_typebgd2_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typebgd2.png";

			public const string bgd_normalpopupbox_typebgd3_png = "bgd_normalpopupbox_typebgd3.png";
			public const string bgd_normalpopupbox_typebgd3_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typebgd3.png";

			public const string bgd_normalpopupbox_typebgd4_png = "bgd_normalpopupbox_typebgd4.png";
			public const string bgd_normalpopupbox_typebgd4_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typebgd4.png";

			public const string bgd_normalpopupbox_typeicon1_png = "bgd_normalpopupbox_typeicon1.png";
			public const string bgd_normalpopupbox_typeicon1_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typeicon1.png";

			public const string bgd_normalpopupbox_typeicon2_png = "bgd_normalpopupbox_typeicon2.png";
			public const string bgd_normalpopupbox_typeicon2_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typeicon2.png";

			public const string bgd_normalpopupbox_typeicon3_png = "bgd_normalpopupbox_typeicon3.png";
			public const string bgd_normalpopupbox_typeicon3_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typeicon3.png";

			public const string bgd_normalpopupbox_typeicon4_png = "bgd_normalpopupbox_typeicon4.png";
			public const string bgd_normalpopupbox_typeicon4_png_assetPath = "ui_art/popupwindows/bgd_normalpopupbox_typeicon4.png";

			/// <summary>
			/// The third "blank.png" in this file; its path "ui_art/popupwindows/blank.png"
			/// distinguishes it from the nickname and phone entries.
			/// </summary>
			public const string blank_png = "blank.png";
			public const string blank_png_assetPath = "ui_art/popupwindows/blank.png";

			public const string img_topwindow_bgd_png = "img_topwindow_bgd.png";
			public const string img_topwindow_bgd_png_assetPath = "ui_art/popupwindows/img_topwindow_bgd.png";

			public const string img_warn_png = "img_warn.png";
			public const string img_warn_png_assetPath = "ui_art/popupwindows/img_warn.png";
		}

		/// <summary>
		/// 58 file pairs under "ui_art/propitemicon/", most named by number. A C# identifier cannot
		/// start with a digit, so each numeric name gets a leading '_': "1001.png" becomes
		/// _1001_png.
		/// </summary>
		public sealed class UI_ART_PROPITEMICON
		{
			/// <summary>
			/// Dropping ".ab" gives "ui_art/propitemicon", the prefix of all 58 paths below.
			/// </summary>
			public const string NAME = "ui_art/propitemicon.ab";

			/// <summary>
			/// Zero-padding is part of the name. Formatting the integer 1 without padding gives
			/// "1.png", which matches none of the four padded constants 0001 to 0004.
			/// </summary>
			public const string _0001_png = "0001.png";
			public const string _0001_png_assetPath = "ui_art/propitemicon/0001.png";

			public const string _0002_png = "0002.png";
			public const string _0002_png_assetPath = "ui_art/propitemicon/0002.png";

			public const string _0003_png = "0003.png";
			public const string _0003_png_assetPath = "ui_art/propitemicon/0003.png";

			public const string _0004_png = "0004.png";
			public const string _0004_png_assetPath = "ui_art/propitemicon/0004.png";

			/// <summary>
			/// Numeric names are listed in text order, not numeric order: "100.png" comes before
			/// "10001.png" because '.' has a lower code point than '0'.
			/// </summary>
			public const string _100_png = "100.png";
			public const string _100_png_assetPath = "ui_art/propitemicon/100.png";

			public const string _10001_png = "10001.png";
			public const string _10001_png_assetPath = "ui_art/propitemicon/10001.png";

			public const string _10002_png = "10002.png";
			public const string _10002_png_assetPath = "ui_art/propitemicon/10002.png";

			/// <summary>
			/// Text order is also why 10001 and 10002 come before 1001: comparing "1000..." with
			/// "1001...", the fourth character '0' is below '1'.
			/// </summary>
			public const string _1001_png = "1001.png";
			public const string _1001_png_assetPath = "ui_art/propitemicon/1001.png";

			public const string _1002_png = "1002.png";
			public const string _1002_png_assetPath = "ui_art/propitemicon/1002.png";

			public const string _1003_png = "1003.png";
			public const string _1003_png_assetPath = "ui_art/propitemicon/1003.png";

			public const string _1004_png = "1004.png";
			public const string _1004_png_assetPath = "ui_art/propitemicon/1004.png";

			public const string _1005_png = "1005.png";
			public const string _1005_png_assetPath = "ui_art/propitemicon/1005.png";

			public const string _1006_png = "1006.png";
			public const string _1006_png_assetPath = "ui_art/propitemicon/1006.png";

			public const string _1007_png = "1007.png";
			public const string _1007_png_assetPath = "ui_art/propitemicon/1007.png";

			public const string _1008_png = "1008.png";
			public const string _1008_png_assetPath = "ui_art/propitemicon/1008.png";

			public const string _1009_png = "1009.png";
			public const string _1009_png_assetPath = "ui_art/propitemicon/1009.png";

			/// <summary>
			/// _101_png comes after _1009_png and before _1010_png: "1009" beats "101" at the
			/// fourth character, and "101." comes before "1010" because '.' is below '0'. Find
			/// entries by name, not by their position in the list.
			/// </summary>
			public const string _101_png = "101.png";
			public const string _101_png_assetPath = "ui_art/propitemicon/101.png";

			public const string _1010_png = "1010.png";
			public const string _1010_png_assetPath = "ui_art/propitemicon/1010.png";

			public const string _1011_png = "1011.png";
			public const string _1011_png_assetPath = "ui_art/propitemicon/1011.png";

			public const string _1012_png = "1012.png";
			public const string _1012_png_assetPath = "ui_art/propitemicon/1012.png";

			public const string _1013_png = "1013.png";
			public const string _1013_png_assetPath = "ui_art/propitemicon/1013.png";

			public const string _1014_png = "1014.png";
			public const string _1014_png_assetPath = "ui_art/propitemicon/1014.png";

			public const string _1015_png = "1015.png";
			public const string _1015_png_assetPath = "ui_art/propitemicon/1015.png";

			public const string _1016_png = "1016.png";
			public const string _1016_png_assetPath = "ui_art/propitemicon/1016.png";

			public const string _1017_png = "1017.png";
			public const string _1017_png_assetPath = "ui_art/propitemicon/1017.png";

			public const string _1018_png = "1018.png";
			public const string _1018_png_assetPath = "ui_art/propitemicon/1018.png";

			public const string _1019_png = "1019.png";
			public const string _1019_png_assetPath = "ui_art/propitemicon/1019.png";

			public const string _102_png = "102.png";
			public const string _102_png_assetPath = "ui_art/propitemicon/102.png";

			/// <summary>
			/// The four-digit numbers have gaps. There is no 1020, so this run goes from 1019 to
			/// 1021.
			/// </summary>
			public const string _1021_png = "1021.png";
			public const string _1021_png_assetPath = "ui_art/propitemicon/1021.png";

			public const string _1022_png = "1022.png";
			public const string _1022_png_assetPath = "ui_art/propitemicon/1022.png";

			public const string _1023_png = "1023.png";
			public const string _1023_png_assetPath = "ui_art/propitemicon/1023.png";

			/// <summary>
			/// There is no constant for 1024 to 1027; the run resumes at 1028.
			/// </summary>
			public const string _1028_png = "1028.png";
			public const string _1028_png_assetPath = "ui_art/propitemicon/1028.png";

			public const string _1029_png = "1029.png";
			public const string _1029_png_assetPath = "ui_art/propitemicon/1029.png";

			public const string _103_png = "103.png";
			public const string _103_png_assetPath = "ui_art/propitemicon/103.png";

			public const string _104_png = "104.png";
			public const string _104_png_assetPath = "ui_art/propitemicon/104.png";

			/// <summary>
			/// The run from 1043 to 1047 has no 1046.
			/// </summary>
			public const string _1043_png = "1043.png";
			public const string _1043_png_assetPath = "ui_art/propitemicon/1043.png";

			public const string _1044_png = "1044.png";
			public const string _1044_png_assetPath = "ui_art/propitemicon/1044.png";

			public const string _1045_png = "1045.png";
			public const string _1045_png_assetPath = "ui_art/propitemicon/1045.png";

			public const string _1047_png = "1047.png";
			public const string _1047_png_assetPath = "ui_art/propitemicon/1047.png";

			public const string _105_png = "105.png";
			public const string _105_png_assetPath = "ui_art/propitemicon/105.png";

			public const string _106_png = "106.png";
			public const string _106_png_assetPath = "ui_art/propitemicon/106.png";

			public const string _107_png = "107.png";
			public const string _107_png_assetPath = "ui_art/propitemicon/107.png";

			public const string _108_png = "108.png";
			public const string _108_png_assetPath = "ui_art/propitemicon/108.png";

			public const string _109_png = "109.png";
			public const string _109_png_assetPath = "ui_art/propitemicon/109.png";

			public const string _110_png = "110.png";
			public const string _110_png_assetPath = "ui_art/propitemicon/110.png";

			/// <summary>
			/// There is no 111; 110 is followed directly by 112.
			/// </summary>
			public const string _112_png = "112.png";
			public const string _112_png_assetPath = "ui_art/propitemicon/112.png";

			public const string _113_png = "113.png";
			public const string _113_png_assetPath = "ui_art/propitemicon/113.png";

			public const string _114_png = "114.png";
			public const string _114_png_assetPath = "ui_art/propitemicon/114.png";

			/// <summary>
			/// 120 and 121 are followed by the two-digit names 61 to 64, because text order
			/// compares '1' with '6' before considering length.
			/// </summary>
			public const string _120_png = "120.png";
			public const string _120_png_assetPath = "ui_art/propitemicon/120.png";

			public const string _121_png = "121.png";
			public const string _121_png_assetPath = "ui_art/propitemicon/121.png";

			public const string _61_png = "61.png";
			public const string _61_png_assetPath = "ui_art/propitemicon/61.png";

			public const string _62_png = "62.png";
			public const string _62_png_assetPath = "ui_art/propitemicon/62.png";

			public const string _63_png = "63.png";
			public const string _63_png_assetPath = "ui_art/propitemicon/63.png";

			public const string _64_png = "64.png";
			public const string _64_png_assetPath = "ui_art/propitemicon/64.png";

			/// <summary>
			/// The non-numeric cardpack names, 1 to 3, come after all numeric ones because letters
			/// have higher code points than digits.
			/// </summary>
			public const string cardpack1_png = "cardpack1.png";
			public const string cardpack1_png_assetPath = "ui_art/propitemicon/cardpack1.png";

			public const string cardpack2_png = "cardpack2.png";
			public const string cardpack2_png_assetPath = "ui_art/propitemicon/cardpack2.png";

			public const string cardpack3_png = "cardpack3.png";
			public const string cardpack3_png_assetPath = "ui_art/propitemicon/cardpack3.png";
		}

		/// <summary>
		/// 22 file pairs under "ui_art/propsbackpack/".
		/// </summary>
		public sealed class UI_ART_PROPSBACKPACK
		{
			/// <summary>
			/// Removing ".ab" gives "ui_art/propsbackpack", the prefix of every path below.
			/// </summary>
			public const string NAME = "ui_art/propsbackpack.ab";

			public const string btn_close_png = "btn_close.png";
			public const string btn_close_png_assetPath = "ui_art/propsbackpack/btn_close.png";

			public const string btn_profile_number_png = "btn_profile_number.png";
			public const string btn_profile_number_png_assetPath = "ui_art/propsbackpack/btn_profile_number.png";

			/// <summary>
			/// Three button pairs follow, each with a _def file and a _light file. Each state has
			/// its own constants, and the two states of one button are adjacent because only the
			/// suffix differs.
			/// </summary>
			public const string btn_quanbu_def_png = "btn_quanbu_def.png";
			public const string btn_quanbu_def_png_assetPath = "ui_art/propsbackpack/btn_quanbu_def.png";

			public const string btn_quanbu_light_png = "btn_quanbu_light.png";
			public const string btn_quanbu_light_png_assetPath = "ui_art/propsbackpack/btn_quanbu_light.png";

			public const string btn_xiaohaopin_def_png = "btn_xiaohaopin_def.png";
			public const string btn_xiaohaopin_def_png_assetPath = "ui_art/propsbackpack/btn_xiaohaopin_def.png";

			public const string btn_xiaohaopin_light_png = "btn_xiaohaopin_light.png";
			public const string btn_xiaohaopin_light_png_assetPath = "ui_art/propsbackpack/btn_xiaohaopin_light.png";

			public const string btn_zhuangshi_def_png = "btn_zhuangshi_def.png";
			public const string btn_zhuangshi_def_png_assetPath = "ui_art/propsbackpack/btn_zhuangshi_def.png";

			public const string btn_zhuangshi_light_png = "btn_zhuangshi_light.png";
			public const string btn_zhuangshi_light_png_assetPath = "ui_art/propsbackpack/btn_zhuangshi_light.png";

			/// <summary>
			/// Three up/down image pairs follow (card, chip, sack). In each pair the _down file is
			/// listed before the _up file, since 'd' sorts below 'u'.
			/// </summary>
			public const string card_down_png = "card_down.png";
			public const string card_down_png_assetPath = "ui_art/propsbackpack/card_down.png";

			public const string card_up_png = "card_up.png";
			public const string card_up_png_assetPath = "ui_art/propsbackpack/card_up.png";

			public const string chip_down_png = "chip_down.png";
			public const string chip_down_png_assetPath = "ui_art/propsbackpack/chip_down.png";

			public const string chip_up_png = "chip_up.png";
			public const string chip_up_png_assetPath = "ui_art/propsbackpack/chip_up.png";

			public const string itembox_png = "itembox.png";
			public const string itembox_png_assetPath = "ui_art/propsbackpack/itembox.png";

			public const string leftback_png = "leftback.png";
			public const string leftback_png_assetPath = "ui_art/propsbackpack/leftback.png";

			public const string propexpbtm_png = "propexpbtm.png";
			public const string propexpbtm_png_assetPath = "ui_art/propsbackpack/propexpbtm.png";

			/// <summary>
			/// The identifier repeats the file name exactly as it stands. Editing the string
			/// changes what every referencing caller receives.
			/// </summary>
			public const string prposhoe_btm_png = "prposhoe_btm.png";
			public const string prposhoe_btm_png_assetPath = "ui_art/propsbackpack/prposhoe_btm.png";

			public const string rightback_png = "rightback.png";
			public const string rightback_png_assetPath = "ui_art/propsbackpack/rightback.png";

			public const string sack_down_png = "sack_down.png";
			public const string sack_down_png_assetPath = "ui_art/propsbackpack/sack_down.png";

			public const string sack_up_png = "sack_up.png";
			public const string sack_up_png_assetPath = "ui_art/propsbackpack/sack_up.png";

			public const string selectedtypebox_png = "selectedtypebox.png";
			public const string selectedtypebox_png_assetPath = "ui_art/propsbackpack/selectedtypebox.png";

			public const string tile_flower_ico_png = "tile_flower_ico.png";
			public const string tile_flower_ico_png_assetPath = "ui_art/propsbackpack/tile_flower_ico.png";

			/// <summary>
			/// Last pair of the class; like every path here, it is the folder
			/// "ui_art/propsbackpack" plus "/" plus the file name.
			/// </summary>
			public const string usebtn_png = "usebtn.png";
			public const string usebtn_png_assetPath = "ui_art/propsbackpack/usebtn.png";
		}
	}
}

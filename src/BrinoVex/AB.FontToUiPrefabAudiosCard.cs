/*
 * Holds compile-time string constants that name packaged resource files and the files inside them,
 * with one nested sealed class per package. Each nested class has NAME, a relative file name
 * ending in .ab, and usually pairs of constants: one holding a bare file name, and one with the
 * suffix _assetPath holding that name after NAME's folder path, where the folder path is NAME
 * without .ab. No methods or mutable state are declared, so nothing here runs or needs calling in
 * order; callers read values such as AB.FONT.NAME or AB.AUDIOS_BGM.bgm_main_mp3. Because the
 * values are const, their text is copied into each compiled caller, so an edit takes effect only
 * once callers are rebuilt.
 */
namespace BrinoVex {
	public sealed partial class AB {
		/// <summary>
		/// NAME has no slash, so every _assetPath here starts with font/. For example,
		/// Amiri_Bold.ttf becomes font/Amiri_Bold.ttf. Each name constant is followed directly by
		/// its path constant.
		/// </summary>
		public sealed class FONT {
			/// <summary>
			/// The part of the package file name before .ab, here font, is the folder at the start
			/// of every _assetPath below. Renaming the package while keeping that pattern means
			/// rewriting every path in this class.
			/// </summary>
			public const string NAME = "font.ab";
			/// <summary>
			/// A constant's name is its file name with each space and dot turned into an
			/// underscore, so Amiri_Bold SDF.asset becomes Amiri_Bold_SDF_asset. Two files whose
			/// names differ only at those characters would map to the same identifier, which the
			/// compiler rejects as a duplicate member.
			/// </summary>
			public const string Amiri_Bold_SDF_asset = "Amiri_Bold SDF.asset";
			/// <summary>
			/// Each _assetPath value is the folder font, a slash, then exactly the string of the
			/// constant just above it. Keep the two in step when a file is renamed.
			/// </summary>
			public const string Amiri_Bold_SDF_asset_assetPath = "font/Amiri_Bold SDF.asset";
			/// <summary>
			/// The .ttf file and the SDF .asset with the same stem are separate entries. Nothing in
			/// this code ties one to the other beyond the shared stem Amiri_Bold.
			/// </summary>
			public const string Amiri_Bold_ttf = "Amiri_Bold.ttf";
			public const string Amiri_Bold_ttf_assetPath = "font/Amiri_Bold.ttf";
			/// <summary>
			/// Three .mat entries share the stem Angie_Bold Atlas and differ only by suffix. Each
			/// is its own constant, so choosing among them is left to whatever code reads these
			/// names.
			/// </summary>
			public const string Angie_Bold_Atlas_Demage_mat = "Angie_Bold Atlas Demage.mat";
			public const string Angie_Bold_Atlas_Demage_mat_assetPath = "font/Angie_Bold Atlas Demage.mat";
			public const string Angie_Bold_Atlas_Material_Fight_mat = "Angie_Bold Atlas Material_Fight.mat";
			public const string Angie_Bold_Atlas_Material_Fight_mat_assetPath = "font/Angie_Bold Atlas Material_Fight.mat";
			public const string Angie_Bold_Atlas_Material_Fight_num_mat = "Angie_Bold Atlas Material_Fight_num.mat";
			public const string Angie_Bold_Atlas_Material_Fight_num_mat_assetPath = "font/Angie_Bold Atlas Material_Fight_num.mat";
			public const string Angie_Bold_SDF_asset = "Angie_Bold SDF.asset";
			public const string Angie_Bold_SDF_asset_assetPath = "font/Angie_Bold SDF.asset";
			public const string Angie_Bold_ttf = "Angie_Bold.ttf";
			public const string Angie_Bold_ttf_assetPath = "font/Angie_Bold.ttf";
			/// <summary>
			/// font_add has four files with the same stem: .fnt, .fontsettings, .mat and _0.png.
			/// </summary>
			public const string font_add_fnt = "font_add.fnt";
			public const string font_add_fnt_assetPath = "font/font_add.fnt";
			public const string font_add_fontsettings = "font_add.fontsettings";
			public const string font_add_fontsettings_assetPath = "font/font_add.fontsettings";
			public const string font_add_mat = "font_add.mat";
			public const string font_add_mat_assetPath = "font/font_add.mat";
			/// <summary>
			/// The _0 is copied verbatim from the file name, giving font_add_0_png. It is not an
			/// index computed anywhere in this code.
			/// </summary>
			public const string font_add_0_png = "font_add_0.png";
			public const string font_add_0_png_assetPath = "font/font_add_0.png";
			/// <summary>
			/// font_cost repeats font_add's four-file shape, so the two families differ only in the
			/// stem of each name and path.
			/// </summary>
			public const string font_cost_fnt = "font_cost.fnt";
			public const string font_cost_fnt_assetPath = "font/font_cost.fnt";
			public const string font_cost_fontsettings = "font_cost.fontsettings";
			public const string font_cost_fontsettings_assetPath = "font/font_cost.fontsettings";
			public const string font_cost_mat = "font_cost.mat";
			public const string font_cost_mat_assetPath = "font/font_cost.mat";
			public const string font_cost_0_png = "font_cost_0.png";
			public const string font_cost_0_png_assetPath = "font/font_cost_0.png";
			/// <summary>
			/// Eleven .mat variants of the simhei SDF stem follow, each naming a separate file. The
			/// space before each suffix becomes an underscore, so simhei SDF CardmT.mat maps to
			/// simhei_SDF_CardmT_mat.
			/// </summary>
			public const string simhei_SDF_CardmT_mat = "simhei SDF CardmT.mat";
			public const string simhei_SDF_CardmT_mat_assetPath = "font/simhei SDF CardmT.mat";
			public const string simhei_SDF_CardmT_1_mat = "simhei SDF CardmT_1.mat";
			public const string simhei_SDF_CardmT_1_mat_assetPath = "font/simhei SDF CardmT_1.mat";
			public const string simhei_SDF_CardNum_mat = "simhei SDF CardNum.mat";
			public const string simhei_SDF_CardNum_mat_assetPath = "font/simhei SDF CardNum.mat";
			public const string simhei_SDF_CardNumBad_mat = "simhei SDF CardNumBad.mat";
			public const string simhei_SDF_CardNumBad_mat_assetPath = "font/simhei SDF CardNumBad.mat";
			public const string simhei_SDF_CardNumBetter_mat = "simhei SDF CardNumBetter.mat";
			public const string simhei_SDF_CardNumBetter_mat_assetPath = "font/simhei SDF CardNumBetter.mat";
			public const string simhei_SDF_CardNumNormal_mat = "simhei SDF CardNumNormal.mat";
			public const string simhei_SDF_CardNumNormal_mat_assetPath = "font/simhei SDF CardNumNormal.mat";
			public const string simhei_SDF_CardNum_1_mat = "simhei SDF CardNum_1.mat";
			public const string simhei_SDF_CardNum_1_mat_assetPath = "font/simhei SDF CardNum_1.mat";
			public const string simhei_SDF_CardTitle_mat = "simhei SDF CardTitle.mat";
			public const string simhei_SDF_CardTitle_mat_assetPath = "font/simhei SDF CardTitle.mat";
			public const string simhei_SDF_Dialogue_mat = "simhei SDF Dialogue.mat";
			public const string simhei_SDF_Dialogue_mat_assetPath = "font/simhei SDF Dialogue.mat";
			public const string simhei_SDF_GuideTitle_mat = "simhei SDF GuideTitle.mat";
			public const string simhei_SDF_GuideTitle_mat_assetPath = "font/simhei SDF GuideTitle.mat";
			public const string simhei_SDF_TopTitle_mat = "simhei SDF TopTitle.mat";
			public const string simhei_SDF_TopTitle_mat_assetPath = "font/simhei SDF TopTitle.mat";
			/// <summary>
			/// The .asset and .ttf for the simhei stem close the group. The .mat constants above do
			/// not refer to them in code.
			/// </summary>
			public const string simhei_SDF_asset = "simhei SDF.asset";
			public const string simhei_SDF_asset_assetPath = "font/simhei SDF.asset";
			public const string simhei_ttf = "simhei.ttf";
			public const string simhei_ttf_assetPath = "font/simhei.ttf";
			/// <summary>
			/// The siyuansong CN Bold stem follows the same pattern: six .mat variants, then its
			/// .asset and .ttf, with every space in the file name mapped to an underscore.
			/// </summary>
			public const string siyuansong_CN_Bold_SDF_CardName_mat = "siyuansong CN Bold SDF CardName.mat";
			public const string siyuansong_CN_Bold_SDF_CardName_mat_assetPath = "font/siyuansong CN Bold SDF CardName.mat";
			public const string siyuansong_CN_Bold_SDF_DeckName_mat = "siyuansong CN Bold SDF DeckName.mat";
			public const string siyuansong_CN_Bold_SDF_DeckName_mat_assetPath = "font/siyuansong CN Bold SDF DeckName.mat";
			public const string siyuansong_CN_Bold_SDF_Inj_mat = "siyuansong CN Bold SDF Inj.mat";
			public const string siyuansong_CN_Bold_SDF_Inj_mat_assetPath = "font/siyuansong CN Bold SDF Inj.mat";
			public const string siyuansong_CN_Bold_SDF_Main_mat = "siyuansong CN Bold SDF Main.mat";
			public const string siyuansong_CN_Bold_SDF_Main_mat_assetPath = "font/siyuansong CN Bold SDF Main.mat";
			/// <summary>
			/// Here the file name has a space before the 1, so Noeffect 1 becomes Noeffect_1. In
			/// CardmT_1 above, the underscore is already in the file name, yet both give the same
			/// identifier shape.
			/// </summary>
			public const string siyuansong_CN_Bold_SDF_Noeffect_1_mat = "siyuansong CN Bold SDF Noeffect 1.mat";
			public const string siyuansong_CN_Bold_SDF_Noeffect_1_mat_assetPath = "font/siyuansong CN Bold SDF Noeffect 1.mat";
			public const string siyuansong_CN_Bold_SDF_Title_mat = "siyuansong CN Bold SDF Title.mat";
			public const string siyuansong_CN_Bold_SDF_Title_mat_assetPath = "font/siyuansong CN Bold SDF Title.mat";
			public const string siyuansong_CN_Bold_SDF_asset = "siyuansong CN Bold SDF.asset";
			public const string siyuansong_CN_Bold_SDF_asset_assetPath = "font/siyuansong CN Bold SDF.asset";
			public const string siyuansong_CN_Bold_ttf = "siyuansong CN Bold.ttf";
			public const string siyuansong_CN_Bold_ttf_assetPath = "font/siyuansong CN Bold.ttf";
			/// <summary>
			/// A .txt file stored beside the fonts. Only its name and path are fixed here; its
			/// content is not read by this code.
			/// </summary>
			public const string zh_cn_Commonly_used_txt = "zh_cn_Commonly_used.txt";
			public const string zh_cn_Commonly_used_txt_assetPath = "font/zh_cn_Commonly_used.txt";
		}
		/// <summary>
		/// Carries only NAME: no file inside newcard.ab has a name or path constant in this class.
		/// </summary>
		public sealed class NEWCARD {
			public const string NAME = "newcard.ab";
		}
		/// <summary>
		/// File names here start with digits, which a C# identifier cannot, so each constant gains
		/// a leading underscore. For example, 100003.png becomes _100003_png, and
		/// _100003_png_assetPath holds playerhand/100003.png.
		/// </summary>
		public sealed class PLAYERHAND {
			public const string NAME = "playerhand.ab";
			/// <summary>
			/// The numbered entries rise from 100003 to 100149 and are followed by 999997 and
			/// 999998. All have six digits, so string order and numeric order agree here.
			/// </summary>
			public const string _100003_png = "100003.png";
			public const string _100003_png_assetPath = "playerhand/100003.png";
			public const string _100013_png = "100013.png";
			public const string _100013_png_assetPath = "playerhand/100013.png";
			public const string _100040_png = "100040.png";
			public const string _100040_png_assetPath = "playerhand/100040.png";
			public const string _100073_png = "100073.png";
			public const string _100073_png_assetPath = "playerhand/100073.png";
			public const string _100078_png = "100078.png";
			public const string _100078_png_assetPath = "playerhand/100078.png";
			public const string _100080_png = "100080.png";
			public const string _100080_png_assetPath = "playerhand/100080.png";
			public const string _100092_png = "100092.png";
			public const string _100092_png_assetPath = "playerhand/100092.png";
			public const string _100112_png = "100112.png";
			public const string _100112_png_assetPath = "playerhand/100112.png";
			public const string _100114_png = "100114.png";
			public const string _100114_png_assetPath = "playerhand/100114.png";
			public const string _100119_png = "100119.png";
			public const string _100119_png_assetPath = "playerhand/100119.png";
			public const string _100121_png = "100121.png";
			public const string _100121_png_assetPath = "playerhand/100121.png";
			public const string _100148_png = "100148.png";
			public const string _100148_png_assetPath = "playerhand/100148.png";
			public const string _100149_png = "100149.png";
			public const string _100149_png_assetPath = "playerhand/100149.png";
			/// <summary>
			/// The two entries starting with 9999 follow the same name and path pair pattern as the
			/// rest; nothing in this class treats them differently.
			/// </summary>
			public const string _999997_png = "999997.png";
			public const string _999997_png_assetPath = "playerhand/999997.png";
			public const string _999998_png = "999998.png";
			public const string _999998_png_assetPath = "playerhand/999998.png";
		}
		/// <summary>
		/// Textures, materials and a shader share one package, and every entry still follows the
		/// name and path pair pattern under the selectline/ prefix.
		/// </summary>
		public sealed class SELECTLINE {
			public const string NAME = "selectline.ab";
			/// <summary>
			/// Cardlight.png and Cardlight_0.png are distinct files with distinct constants, as are
			/// Cardlightbgd.png and its _1 and _2 variants.
			/// </summary>
			public const string Cardlight_png = "Cardlight.png";
			public const string Cardlight_png_assetPath = "selectline/Cardlight.png";
			public const string Cardlightbgd_png = "Cardlightbgd.png";
			public const string Cardlightbgd_png_assetPath = "selectline/Cardlightbgd.png";
			public const string Cardlightbgd_1_png = "Cardlightbgd_1.png";
			public const string Cardlightbgd_1_png_assetPath = "selectline/Cardlightbgd_1.png";
			public const string Cardlightbgd_2_png = "Cardlightbgd_2.png";
			public const string Cardlightbgd_2_png_assetPath = "selectline/Cardlightbgd_2.png";
			public const string Cardlight_0_png = "Cardlight_0.png";
			public const string Cardlight_0_png_assetPath = "selectline/Cardlight_0.png";
			/// <summary>
			/// The mtr and shd prefixes are kept verbatim in the constant names. Any tie between a
			/// material and the shader exists only inside the files themselves, not in this code.
			/// </summary>
			public const string mtrChooseArrow_mat = "mtrChooseArrow.mat";
			public const string mtrChooseArrow_mat_assetPath = "selectline/mtrChooseArrow.mat";
			public const string mtrChooseLine_mat = "mtrChooseLine.mat";
			public const string mtrChooseLine_mat_assetPath = "selectline/mtrChooseLine.mat";
			public const string mtrSelectLine_line_mat = "mtrSelectLine_line.mat";
			public const string mtrSelectLine_line_mat_assetPath = "selectline/mtrSelectLine_line.mat";
			public const string mtrSelectLine_test_mat = "mtrSelectLine_test.mat";
			public const string mtrSelectLine_test_mat_assetPath = "selectline/mtrSelectLine_test.mat";
			public const string shdChooseLines_shader = "shdChooseLines.shader";
			public const string shdChooseLines_shader_assetPath = "selectline/shdChooseLines.shader";
			/// <summary>
			/// The digit in tip_3DNoise needs no leading underscore, because the identifier already
			/// starts with a letter.
			/// </summary>
			public const string tip_3DNoise_png = "tip_3DNoise.png";
			public const string tip_3DNoise_png_assetPath = "selectline/tip_3DNoise.png";
		}
		/// <summary>
		/// Another class with only NAME: ui_art.ab has no per-file constants, and the same holds
		/// for UI_PREFAB below.
		/// </summary>
		public sealed class UI_ART {
			public const string NAME = "ui_art.ab";
		}
		/// <summary>
		/// NAME has no slash, so by the pattern used in FONT, any member paths added here would
		/// start with ui_prefab/.
		/// </summary>
		public sealed class UI_PREFAB {
			public const string NAME = "ui_prefab.ab";
		}
		/// <summary>
		/// NAME includes a folder, audios/bgm.ab, so the path prefix has two levels: dropping .ab
		/// and adding a slash turns bgm_main.mp3 into audios/bgm/bgm_main.mp3. The class name joins
		/// those two levels in capitals with an underscore.
		/// </summary>
		public sealed class AUDIOS_BGM {
			public const string NAME = "audios/bgm.ab";
			/// <summary>
			/// Values are plain relative strings with forward slashes. Nothing here joins them with
			/// a platform path separator.
			/// </summary>
			public const string bgm_dengl_mp3 = "bgm_dengl.mp3";
			public const string bgm_dengl_mp3_assetPath = "audios/bgm/bgm_dengl.mp3";
			public const string bgm_main_mp3 = "bgm_main.mp3";
			public const string bgm_main_mp3_assetPath = "audios/bgm/bgm_main.mp3";
			/// <summary>
			/// The identifier is spelled exactly like the file name, bgn_store, so searching the
			/// code for the file name finds its constant.
			/// </summary>
			public const string bgn_store_mp3 = "bgn_store.mp3";
			public const string bgn_store_mp3_assetPath = "audios/bgm/bgn_store.mp3";
			public const string music_bg_market_mp3 = "music_bg_market.mp3";
			public const string music_bg_market_mp3_assetPath = "audios/bgm/music_bg_market.mp3";
		}
		/// <summary>
		/// .wav and .mp3 files share this package. The extension is part of each constant name, so
		/// an eff.mp3 beside eff.wav would get its own identifier rather than clash with eff_wav.
		/// </summary>
		public sealed class AUDIOS_FIGHT {
			public const string NAME = "audios/fight.ab";
			public const string eff_wav = "eff.wav";
			public const string eff_wav_assetPath = "audios/fight/eff.wav";
			public const string fight_mp3 = "fight.mp3";
			public const string fight_mp3_assetPath = "audios/fight/fight.mp3";
			public const string move_wav = "move.wav";
			public const string move_wav_assetPath = "audios/fight/move.wav";
		}
		/// <summary>
		/// Files 1.mp3 to 4.mp3 get leading underscores, becoming _1_mp3 to _4_mp3, for the same
		/// reason as in PLAYERHAND.
		/// </summary>
		public sealed class AUDIOS_OPENPACKORBOX {
			public const string NAME = "audios/openpackorbox.ab";
			/// <summary>
			/// With only four single-digit names, string order matches numeric order here, unlike
			/// in CARD_EFFINFOICON below.
			/// </summary>
			public const string _1_mp3 = "1.mp3";
			public const string _1_mp3_assetPath = "audios/openpackorbox/1.mp3";
			public const string _2_mp3 = "2.mp3";
			public const string _2_mp3_assetPath = "audios/openpackorbox/2.mp3";
			public const string _3_mp3 = "3.mp3";
			public const string _3_mp3_assetPath = "audios/openpackorbox/3.mp3";
			public const string _4_mp3 = "4.mp3";
			public const string _4_mp3_assetPath = "audios/openpackorbox/4.mp3";
		}
		/// <summary>
		/// NAME card/card_l.ab gives the prefix card/card_l/, and the class name keeps both folder
		/// levels, card and card_l, as CARD_CARD_L.
		/// </summary>
		public sealed class CARD_CARD_L {
			public const string NAME = "card/card_l.ab";
			public const string img_type_arrow_png = "img_type_arrow.png";
			public const string img_type_arrow_png_assetPath = "card/card_l/img_type_arrow.png";
			public const string img_type_shield_png = "img_type_shield.png";
			public const string img_type_shield_png_assetPath = "card/card_l/img_type_shield.png";
			public const string img_type_tactics_png = "img_type_tactics.png";
			public const string img_type_tactics_png_assetPath = "card/card_l/img_type_tactics.png";
			public const string img_xg_chufa_png = "img_xg_chufa.png";
			public const string img_xg_chufa_png_assetPath = "card/card_l/img_xg_chufa.png";
			public const string img_xg_guanhuan_png = "img_xg_guanhuan.png";
			public const string img_xg_guanhuan_png_assetPath = "card/card_l/img_xg_guanhuan.png";
			public const string img_xg_qidong_png = "img_xg_qidong.png";
			public const string img_xg_qidong_png_assetPath = "card/card_l/img_xg_qidong.png";
			public const string img_xg_zhixu_png = "img_xg_zhixu.png";
			public const string img_xg_zhixu_png_assetPath = "card/card_l/img_xg_zhixu.png";
			/// <summary>
			/// Prefab entries drop the extension from the identifier: tran_img_Att_Type 1.prefab
			/// becomes tran_img_Att_Type_1 with no _prefab suffix, while the string value still
			/// ends in .prefab. The Eff_Sparkle_Tech_ entries in CARD_EFFICON follow the same rule.
			/// </summary>
			public const string tran_img_Att_Type_1 = "tran_img_Att_Type 1.prefab";
			public const string tran_img_Att_Type_1_assetPath = "card/card_l/tran_img_Att_Type 1.prefab";
		}
		/// <summary>
		/// The letters A to G each have an _off and an _on image, and only A adds a third,
		/// equ_A_point.png. A name formed from any other letter with _point has no constant here.
		/// </summary>
		public sealed class CARD_CARD_R {
			public const string NAME = "card/card_r.ab";
			/// <summary>
			/// equ_A_off.png maps to equ_A_off_png, with path card/card_r/equ_A_off.png. Each state
			/// is a separate constant, so switching between off and on means picking the other
			/// constant.
			/// </summary>
			public const string equ_A_off_png = "equ_A_off.png";
			public const string equ_A_off_png_assetPath = "card/card_r/equ_A_off.png";
			public const string equ_A_on_png = "equ_A_on.png";
			public const string equ_A_on_png_assetPath = "card/card_r/equ_A_on.png";
			public const string equ_A_point_png = "equ_A_point.png";
			public const string equ_A_point_png_assetPath = "card/card_r/equ_A_point.png";
			public const string equ_B_off_png = "equ_B_off.png";
			public const string equ_B_off_png_assetPath = "card/card_r/equ_B_off.png";
			public const string equ_B_on_png = "equ_B_on.png";
			public const string equ_B_on_png_assetPath = "card/card_r/equ_B_on.png";
			public const string equ_C_off_png = "equ_C_off.png";
			public const string equ_C_off_png_assetPath = "card/card_r/equ_C_off.png";
			public const string equ_C_on_png = "equ_C_on.png";
			public const string equ_C_on_png_assetPath = "card/card_r/equ_C_on.png";
			public const string equ_D_off_png = "equ_D_off.png";
			public const string equ_D_off_png_assetPath = "card/card_r/equ_D_off.png";
			public const string equ_D_on_png = "equ_D_on.png";
			public const string equ_D_on_png_assetPath = "card/card_r/equ_D_on.png";
			public const string equ_E_off_png = "equ_E_off.png";
			public const string equ_E_off_png_assetPath = "card/card_r/equ_E_off.png";
			public const string equ_E_on_png = "equ_E_on.png";
			public const string equ_E_on_png_assetPath = "card/card_r/equ_E_on.png";
			public const string equ_F_off_png = "equ_F_off.png";
			public const string equ_F_off_png_assetPath = "card/card_r/equ_F_off.png";
			public const string equ_F_on_png = "equ_F_on.png";
			public const string equ_F_on_png_assetPath = "card/card_r/equ_F_on.png";
			public const string equ_G_off_png = "equ_G_off.png";
			public const string equ_G_off_png_assetPath = "card/card_r/equ_G_off.png";
			public const string equ_G_on_png = "equ_G_on.png";
			public const string equ_G_on_png_assetPath = "card/card_r/equ_G_on.png";
		}
		/// <summary>
		/// Apart from card_tech_bgd.png, the entries form a grid of six letters (B, E, F, H, M and
		/// O), each numbered 1 to 5, thirty images in all. Letters outside that set, such as A,
		/// have no entry.
		/// </summary>
		public sealed class CARD_CARD_SCIENCE {
			public const string NAME = "card/card_science.ab";
			public const string card_tech_bgd_png = "card_tech_bgd.png";
			public const string card_tech_bgd_png_assetPath = "card/card_science/card_tech_bgd.png";
			/// <summary>
			/// For example, letter M with number 3 gives card_tech_M_3.png, and its path constant
			/// holds card/card_science/card_tech_M_3.png.
			/// </summary>
			public const string card_tech_B_1_png = "card_tech_B_1.png";
			public const string card_tech_B_1_png_assetPath = "card/card_science/card_tech_B_1.png";
			public const string card_tech_B_2_png = "card_tech_B_2.png";
			public const string card_tech_B_2_png_assetPath = "card/card_science/card_tech_B_2.png";
			public const string card_tech_B_3_png = "card_tech_B_3.png";
			public const string card_tech_B_3_png_assetPath = "card/card_science/card_tech_B_3.png";
			public const string card_tech_B_4_png = "card_tech_B_4.png";
			public const string card_tech_B_4_png_assetPath = "card/card_science/card_tech_B_4.png";
			public const string card_tech_B_5_png = "card_tech_B_5.png";
			public const string card_tech_B_5_png_assetPath = "card/card_science/card_tech_B_5.png";
			public const string card_tech_E_1_png = "card_tech_E_1.png";
			public const string card_tech_E_1_png_assetPath = "card/card_science/card_tech_E_1.png";
			public const string card_tech_E_2_png = "card_tech_E_2.png";
			public const string card_tech_E_2_png_assetPath = "card/card_science/card_tech_E_2.png";
			public const string card_tech_E_3_png = "card_tech_E_3.png";
			public const string card_tech_E_3_png_assetPath = "card/card_science/card_tech_E_3.png";
			public const string card_tech_E_4_png = "card_tech_E_4.png";
			public const string card_tech_E_4_png_assetPath = "card/card_science/card_tech_E_4.png";
			public const string card_tech_E_5_png = "card_tech_E_5.png";
			public const string card_tech_E_5_png_assetPath = "card/card_science/card_tech_E_5.png";
			public const string card_tech_F_1_png = "card_tech_F_1.png";
			public const string card_tech_F_1_png_assetPath = "card/card_science/card_tech_F_1.png";
			public const string card_tech_F_2_png = "card_tech_F_2.png";
			public const string card_tech_F_2_png_assetPath = "card/card_science/card_tech_F_2.png";
			public const string card_tech_F_3_png = "card_tech_F_3.png";
			public const string card_tech_F_3_png_assetPath = "card/card_science/card_tech_F_3.png";
			public const string card_tech_F_4_png = "card_tech_F_4.png";
			public const string card_tech_F_4_png_assetPath = "card/card_science/card_tech_F_4.png";
			public const string card_tech_F_5_png = "card_tech_F_5.png";
			public const string card_tech_F_5_png_assetPath = "card/card_science/card_tech_F_5.png";
			public const string card_tech_H_1_png = "card_tech_H_1.png";
			public const string card_tech_H_1_png_assetPath = "card/card_science/card_tech_H_1.png";
			public const string card_tech_H_2_png = "card_tech_H_2.png";
			public const string card_tech_H_2_png_assetPath = "card/card_science/card_tech_H_2.png";
			public const string card_tech_H_3_png = "card_tech_H_3.png";
			public const string card_tech_H_3_png_assetPath = "card/card_science/card_tech_H_3.png";
			public const string card_tech_H_4_png = "card_tech_H_4.png";
			public const string card_tech_H_4_png_assetPath = "card/card_science/card_tech_H_4.png";
			public const string card_tech_H_5_png = "card_tech_H_5.png";
			public const string card_tech_H_5_png_assetPath = "card/card_science/card_tech_H_5.png";
			public const string card_tech_M_1_png = "card_tech_M_1.png";
			public const string card_tech_M_1_png_assetPath = "card/card_science/card_tech_M_1.png";
			public const string card_tech_M_2_png = "card_tech_M_2.png";
			public const string card_tech_M_2_png_assetPath = "card/card_science/card_tech_M_2.png";
			public const string card_tech_M_3_png = "card_tech_M_3.png";
			public const string card_tech_M_3_png_assetPath = "card/card_science/card_tech_M_3.png";
			public const string card_tech_M_4_png = "card_tech_M_4.png";
			public const string card_tech_M_4_png_assetPath = "card/card_science/card_tech_M_4.png";
			public const string card_tech_M_5_png = "card_tech_M_5.png";
			public const string card_tech_M_5_png_assetPath = "card/card_science/card_tech_M_5.png";
			public const string card_tech_O_1_png = "card_tech_O_1.png";
			public const string card_tech_O_1_png_assetPath = "card/card_science/card_tech_O_1.png";
			public const string card_tech_O_2_png = "card_tech_O_2.png";
			public const string card_tech_O_2_png_assetPath = "card/card_science/card_tech_O_2.png";
			public const string card_tech_O_3_png = "card_tech_O_3.png";
			public const string card_tech_O_3_png_assetPath = "card/card_science/card_tech_O_3.png";
			public const string card_tech_O_4_png = "card_tech_O_4.png";
			public const string card_tech_O_4_png_assetPath = "card/card_science/card_tech_O_4.png";
			public const string card_tech_O_5_png = "card_tech_O_5.png";
			public const string card_tech_O_5_png_assetPath = "card/card_science/card_tech_O_5.png";
		}
		/// <summary>
		/// A mixed group under card/efficon/: images, one .mat and four prefabs. Several stems come
		/// in three forms (plain, with a 2, and with _bgd), for example chixu.png, chixu2.png and
		/// chixu_bgd.png.
		/// </summary>
		public sealed class CARD_EFFICON {
			public const string NAME = "card/efficon.ab";
			/// <summary>
			/// blackcube.png and color05.png stand outside the three-form stems, and the 05 is
			/// copied from the file name as is.
			/// </summary>
			public const string blackcube_png = "blackcube.png";
			public const string blackcube_png_assetPath = "card/efficon/blackcube.png";
			/// <summary>
			/// card_gq.mat and img_card_gq.png share gq in their names, but this class records no
			/// link between them.
			/// </summary>
			public const string card_gq_mat = "card_gq.mat";
			public const string card_gq_mat_assetPath = "card/efficon/card_gq.mat";
			public const string chixu_png = "chixu.png";
			public const string chixu_png_assetPath = "card/efficon/chixu.png";
			public const string chixu2_png = "chixu2.png";
			public const string chixu2_png_assetPath = "card/efficon/chixu2.png";
			public const string chixu_bgd_png = "chixu_bgd.png";
			public const string chixu_bgd_png_assetPath = "card/efficon/chixu_bgd.png";
			public const string chufa_png = "chufa.png";
			public const string chufa_png_assetPath = "card/efficon/chufa.png";
			public const string chufa2_png = "chufa2.png";
			public const string chufa2_png_assetPath = "card/efficon/chufa2.png";
			public const string chufa_bgd_png = "chufa_bgd.png";
			public const string chufa_bgd_png_assetPath = "card/efficon/chufa_bgd.png";
			public const string color05_png = "color05.png";
			public const string color05_png_assetPath = "card/efficon/color05.png";
			/// <summary>
			/// The four Eff_Sparkle_Tech_ prefabs differ only by the final word: Blue, Green, Red
			/// and Yellow. Like other prefab entries, their identifiers carry no extension.
			/// </summary>
			public const string Eff_Sparkle_Tech_Blue = "Eff_Sparkle_Tech_Blue.prefab";
			public const string Eff_Sparkle_Tech_Blue_assetPath = "card/efficon/Eff_Sparkle_Tech_Blue.prefab";
			public const string Eff_Sparkle_Tech_Green = "Eff_Sparkle_Tech_Green.prefab";
			public const string Eff_Sparkle_Tech_Green_assetPath = "card/efficon/Eff_Sparkle_Tech_Green.prefab";
			public const string Eff_Sparkle_Tech_Red = "Eff_Sparkle_Tech_Red.prefab";
			public const string Eff_Sparkle_Tech_Red_assetPath = "card/efficon/Eff_Sparkle_Tech_Red.prefab";
			public const string Eff_Sparkle_Tech_Yellow = "Eff_Sparkle_Tech_Yellow.prefab";
			public const string Eff_Sparkle_Tech_Yellow_assetPath = "card/efficon/Eff_Sparkle_Tech_Yellow.prefab";
			public const string guanghuan_png = "guanghuan.png";
			public const string guanghuan_png_assetPath = "card/efficon/guanghuan.png";
			public const string guanghuan2_png = "guanghuan2.png";
			public const string guanghuan2_png_assetPath = "card/efficon/guanghuan2.png";
			public const string guanghuan_bgd_png = "guanghuan_bgd.png";
			public const string guanghuan_bgd_png_assetPath = "card/efficon/guanghuan_bgd.png";
			public const string img_back_2_png = "img_back_2.png";
			public const string img_back_2_png_assetPath = "card/efficon/img_back_2.png";
			public const string img_back_up_png = "img_back_up.png";
			public const string img_back_up_png_assetPath = "card/efficon/img_back_up.png";
			public const string img_card_attSelect_png = "img_card_attSelect.png";
			public const string img_card_attSelect_png_assetPath = "card/efficon/img_card_attSelect.png";
			public const string img_card_gq_png = "img_card_gq.png";
			public const string img_card_gq_png_assetPath = "card/efficon/img_card_gq.png";
			public const string img_card_move_png = "img_card_move.png";
			public const string img_card_move_png_assetPath = "card/efficon/img_card_move.png";
			public const string img_card_promotion_png = "img_card_promotion.png";
			public const string img_card_promotion_png_assetPath = "card/efficon/img_card_promotion.png";
			public const string img_promotion_png = "img_promotion.png";
			public const string img_promotion_png_assetPath = "card/efficon/img_promotion.png";
			public const string img_trick_back_1_png = "img_trick_back_1.png";
			public const string img_trick_back_1_png_assetPath = "card/efficon/img_trick_back_1.png";
			public const string img_trick_back_2_png = "img_trick_back_2.png";
			public const string img_trick_back_2_png_assetPath = "card/efficon/img_trick_back_2.png";
			public const string img_trick_back_3_png = "img_trick_back_3.png";
			public const string img_trick_back_3_png_assetPath = "card/efficon/img_trick_back_3.png";
			public const string img_trick_back_4_png = "img_trick_back_4.png";
			public const string img_trick_back_4_png_assetPath = "card/efficon/img_trick_back_4.png";
			public const string qidong_png = "qidong.png";
			public const string qidong_png_assetPath = "card/efficon/qidong.png";
			public const string qidong2_png = "qidong2.png";
			public const string qidong2_png_assetPath = "card/efficon/qidong2.png";
			public const string qidong_bgd_png = "qidong_bgd.png";
			public const string qidong_bgd_png_assetPath = "card/efficon/qidong_bgd.png";
			/// <summary>
			/// The tag_efficon_ and tag_eff_ entries are separate file sets. Each constant copies
			/// its own file's spelling exactly, as tag_efficon_ganghuan_png and
			/// tag_eff_guanhuan_png show.
			/// </summary>
			public const string tag_efficon_chixu_png = "tag_efficon_chixu.png";
			public const string tag_efficon_chixu_png_assetPath = "card/efficon/tag_efficon_chixu.png";
			public const string tag_efficon_chufa_png = "tag_efficon_chufa.png";
			public const string tag_efficon_chufa_png_assetPath = "card/efficon/tag_efficon_chufa.png";
			public const string tag_efficon_ganghuan_png = "tag_efficon_ganghuan.png";
			public const string tag_efficon_ganghuan_png_assetPath = "card/efficon/tag_efficon_ganghuan.png";
			public const string tag_efficon_qidong_png = "tag_efficon_qidong.png";
			public const string tag_efficon_qidong_png_assetPath = "card/efficon/tag_efficon_qidong.png";
			public const string tag_eff_chixu_png = "tag_eff_chixu.png";
			public const string tag_eff_chixu_png_assetPath = "card/efficon/tag_eff_chixu.png";
			public const string tag_eff_chufa_png = "tag_eff_chufa.png";
			public const string tag_eff_chufa_png_assetPath = "card/efficon/tag_eff_chufa.png";
			public const string tag_eff_guanhuan_png = "tag_eff_guanhuan.png";
			public const string tag_eff_guanhuan_png_assetPath = "card/efficon/tag_eff_guanhuan.png";
			public const string tag_eff_qidong_png = "tag_eff_qidong.png";
			public const string tag_eff_qidong_png_assetPath = "card/efficon/tag_eff_qidong.png";
		}
		/// <summary>
		/// Twenty-seven icons, named 0.png to 26.png, each with a leading underscore. The number is
		/// only part of a file name, and this class offers no way to map an integer to its
		/// constant.
		/// </summary>
		public sealed class CARD_EFFINFOICON {
			public const string NAME = "card/effinfoicon.ab";
			/// <summary>
			/// Entries run in character order, not numeric order: 0, 1, then 10 to 19, then 2, then
			/// 20 to 26, then 3 to 9, because at the first character 1 sorts before 2. A new 27.png
			/// would therefore go after 26 and before 3.
			/// </summary>
			public const string _0_png = "0.png";
			public const string _0_png_assetPath = "card/effinfoicon/0.png";
			public const string _1_png = "1.png";
			public const string _1_png_assetPath = "card/effinfoicon/1.png";
			public const string _10_png = "10.png";
			public const string _10_png_assetPath = "card/effinfoicon/10.png";
			public const string _11_png = "11.png";
			public const string _11_png_assetPath = "card/effinfoicon/11.png";
			public const string _12_png = "12.png";
			public const string _12_png_assetPath = "card/effinfoicon/12.png";
			public const string _13_png = "13.png";
			public const string _13_png_assetPath = "card/effinfoicon/13.png";
			public const string _14_png = "14.png";
			public const string _14_png_assetPath = "card/effinfoicon/14.png";
			public const string _15_png = "15.png";
			public const string _15_png_assetPath = "card/effinfoicon/15.png";
			public const string _16_png = "16.png";
			public const string _16_png_assetPath = "card/effinfoicon/16.png";
			public const string _17_png = "17.png";
			public const string _17_png_assetPath = "card/effinfoicon/17.png";
			public const string _18_png = "18.png";
			public const string _18_png_assetPath = "card/effinfoicon/18.png";
			public const string _19_png = "19.png";
			public const string _19_png_assetPath = "card/effinfoicon/19.png";
			/// <summary>
			/// 2.png comes after 19.png because of that character order, and its path constant is
			/// card/effinfoicon/2.png.
			/// </summary>
			public const string _2_png = "2.png";
			public const string _2_png_assetPath = "card/effinfoicon/2.png";
			public const string _20_png = "20.png";
			public const string _20_png_assetPath = "card/effinfoicon/20.png";
			public const string _21_png = "21.png";
			public const string _21_png_assetPath = "card/effinfoicon/21.png";
			public const string _22_png = "22.png";
			public const string _22_png_assetPath = "card/effinfoicon/22.png";
			public const string _23_png = "23.png";
			public const string _23_png_assetPath = "card/effinfoicon/23.png";
			public const string _24_png = "24.png";
			public const string _24_png_assetPath = "card/effinfoicon/24.png";
			public const string _25_png = "25.png";
			public const string _25_png_assetPath = "card/effinfoicon/25.png";
			public const string _26_png = "26.png";
			public const string _26_png_assetPath = "card/effinfoicon/26.png";
			/// <summary>
			/// 3.png through 9.png close the list, following every two-digit name that starts with
			/// 1 or 2.
			/// </summary>
			public const string _3_png = "3.png";
			public const string _3_png_assetPath = "card/effinfoicon/3.png";
			public const string _4_png = "4.png";
			public const string _4_png_assetPath = "card/effinfoicon/4.png";
			public const string _5_png = "5.png";
			public const string _5_png_assetPath = "card/effinfoicon/5.png";
			public const string _6_png = "6.png";
			public const string _6_png_assetPath = "card/effinfoicon/6.png";
			public const string _7_png = "7.png";
			public const string _7_png_assetPath = "card/effinfoicon/7.png";
			public const string _8_png = "8.png";
			public const string _8_png_assetPath = "card/effinfoicon/8.png";
			public const string _9_png = "9.png";
			public const string _9_png_assetPath = "card/effinfoicon/9.png";
		}
	}
}

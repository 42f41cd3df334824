namespace BrinoVex
{
	public sealed partial class AB
	{
		/// <summary>
		/// Keeps one bundle's name in NAME and, for each asset in it, two string constants: the
		/// bare file name, and the full asset path. The asset path is NAME with ".ab" removed, then
		/// "/", then the file name. For example, "combat/art/fx/texture/qita.ab" becomes
		/// "combat/art/fx/texture/qita", and adding "/100089.tga" gives the value of
		/// _100089_tga_assetPath. Every value is a compile-time const, so another assembly that
		/// uses them holds its own copy and picks up an edit only after it is rebuilt.
		/// </summary>
		public sealed class COMBAT_ART_FX_TEXTURE_QITA
		{
			/// <summary>
			/// NAME is the only value in this class that ends in ".ab". Each assetPath value starts
			/// with NAME's stem written out as literal text, not computed from NAME at run time.
			/// Renaming the bundle therefore means rewriting every assetPath string below by hand,
			/// or the two forms drift apart.
			/// </summary>
			public const string NAME = "combat/art/fx/texture/qita.ab";
			/// <summary>
			/// C# identifiers cannot start with a digit, so files whose names start with one get a
			/// leading underscore on the identifier only. The string value keeps the plain file
			/// name, so "_100089_tga" holds "100089.tga".
			/// </summary>
			public const string _100089_tga = "100089.tga";
			public const string _100089_tga_assetPath = "combat/art/fx/texture/qita/100089.tga";
			/// <summary>
			/// Numeric names like 1111111 and 1111113 are kept exactly as they stand. Their pairs
			/// follow the same rule: the identifier _1111111_tga_assetPath holds
			/// "combat/art/fx/texture/qita/1111111.tga".
			/// </summary>
			public const string _1111111_tga = "1111111.tga";
			public const string _1111111_tga_assetPath = "combat/art/fx/texture/qita/1111111.tga";
			public const string _1111113_tga = "1111113.tga";
			public const string _1111113_tga_assetPath = "combat/art/fx/texture/qita/1111113.tga";
			/// <summary>
			/// Each identifier is the file name with '.' replaced by '_'. The twin identifier adds
			/// the suffix _assetPath, so bgd_cardeff.png gives bgd_cardeff_png, and its twin holds
			/// the full path.
			/// </summary>
			public const string bgd_cardeff_png = "bgd_cardeff.png";
			public const string bgd_cardeff_png_assetPath = "combat/art/fx/texture/qita/bgd_cardeff.png";
			public const string bolizhao_tga = "bolizhao.tga";
			public const string bolizhao_tga_assetPath = "combat/art/fx/texture/qita/bolizhao.tga";
			public const string btn_cardeff_chixu_tga = "btn_cardeff_chixu.tga";
			public const string btn_cardeff_chixu_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_chixu.tga";
			public const string btn_cardeff_chufa_tga = "btn_cardeff_chufa.tga";
			public const string btn_cardeff_chufa_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_chufa.tga";
			/// <summary>
			/// Identifiers and strings keep the file name's letter case, as with "DX" here. Default
			/// string equality in .NET is ordinal and case-sensitive, so "btn_cardeff_chufa_DX.tga"
			/// does not equal a lowercased spelling of the same path.
			/// </summary>
			public const string btn_cardeff_chufa_DX_tga = "btn_cardeff_chufa_DX.tga";
			public const string btn_cardeff_chufa_DX_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_chufa_DX.tga";
			/// <summary>
			/// The names btn_cardeff_chufa_DX, _DX_001 and _DX_blue001 to _DX_blue003 are all
			/// separate files. Each has its own pair, and nothing in this class groups them, so
			/// code that steps through them must list the constants itself.
			/// </summary>
			public const string btn_cardeff_chufa_DX_001_tga = "btn_cardeff_chufa_DX_001.tga";
			public const string btn_cardeff_chufa_DX_001_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_chufa_DX_001.tga";
			public const string btn_cardeff_chufa_DX_blue001_tga = "btn_cardeff_chufa_DX_blue001.tga";
			public const string btn_cardeff_chufa_DX_blue001_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_chufa_DX_blue001.tga";
			public const string btn_cardeff_chufa_DX_blue002_tga = "btn_cardeff_chufa_DX_blue002.tga";
			public const string btn_cardeff_chufa_DX_blue002_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_chufa_DX_blue002.tga";
			public const string btn_cardeff_chufa_DX_blue003_tga = "btn_cardeff_chufa_DX_blue003.tga";
			public const string btn_cardeff_chufa_DX_blue003_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_chufa_DX_blue003.tga";
			public const string btn_cardeff_guanghuan_tga = "btn_cardeff_guanghuan.tga";
			public const string btn_cardeff_guanghuan_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_guanghuan.tga";
			public const string btn_cardeff_guanghuan01_tga = "btn_cardeff_guanghuan01.tga";
			public const string btn_cardeff_guanghuan01_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_guanghuan01.tga";
			/// <summary>
			/// Two assets share the stem btn_cardeff_qidong and differ only by extension. Because
			/// the extension is part of the identifier, the .png and the .tga get separate
			/// constants, and a caller picks a file format by picking the constant.
			/// </summary>
			public const string btn_cardeff_qidong_png = "btn_cardeff_qidong.png";
			public const string btn_cardeff_qidong_png_assetPath = "combat/art/fx/texture/qita/btn_cardeff_qidong.png";
			public const string btn_cardeff_qidong_tga = "btn_cardeff_qidong.tga";
			public const string btn_cardeff_qidong_tga_assetPath = "combat/art/fx/texture/qita/btn_cardeff_qidong.tga";
			public const string btn_itemcaseA_tga = "btn_itemcaseA.tga";
			public const string btn_itemcaseA_tga_assetPath = "combat/art/fx/texture/qita/btn_itemcaseA.tga";
			public const string combatcardoutline_tga = "combatcardoutline.tga";
			public const string combatcardoutline_tga_assetPath = "combat/art/fx/texture/qita/combatcardoutline.tga";
			/// <summary>
			/// CombatTechTexture keeps its capitals in both the identifier and the path, while NAME
			/// is all lowercase. The folder part and the file part of one asset path can therefore
			/// differ in case, and the path must be used exactly as written.
			/// </summary>
			public const string CombatTechTexture_tga = "CombatTechTexture.tga";
			public const string CombatTechTexture_tga_assetPath = "combat/art/fx/texture/qita/CombatTechTexture.tga";
			public const string dilie_07_png = "dilie_07.png";
			public const string dilie_07_png_assetPath = "combat/art/fx/texture/qita/dilie_07.png";
			public const string fx_a_hit_01_tga = "fx_a_hit_01.tga";
			public const string fx_a_hit_01_tga_assetPath = "combat/art/fx/texture/qita/fx_a_hit_01.tga";
			public const string fx_bianfu_001_png = "fx_bianfu_001.png";
			public const string fx_bianfu_001_png_assetPath = "combat/art/fx/texture/qita/fx_bianfu_001.png";
			public const string fx_blood_001_tga = "fx_blood_001.tga";
			public const string fx_blood_001_tga_assetPath = "combat/art/fx/texture/qita/fx_blood_001.tga";
			public const string fx_dilie_001_tga = "fx_dilie_001.tga";
			public const string fx_dilie_001_tga_assetPath = "combat/art/fx/texture/qita/fx_dilie_001.tga";
			public const string fx_dilie_002_tga = "fx_dilie_002.tga";
			public const string fx_dilie_002_tga_assetPath = "combat/art/fx/texture/qita/fx_dilie_002.tga";
			public const string fx_dilie_004_tga = "fx_dilie_004.tga";
			public const string fx_dilie_004_tga_assetPath = "combat/art/fx/texture/qita/fx_dilie_004.tga";
			public const string fx_dilie_006_png = "fx_dilie_006.png";
			public const string fx_dilie_006_png_assetPath = "combat/art/fx/texture/qita/fx_dilie_006.png";
			public const string fx_dilie_007_tga = "fx_dilie_007.tga";
			public const string fx_dilie_007_tga_assetPath = "combat/art/fx/texture/qita/fx_dilie_007.tga";
			public const string fx_eyes_001_tga = "fx_eyes_001.tga";
			public const string fx_eyes_001_tga_assetPath = "combat/art/fx/texture/qita/fx_eyes_001.tga";
			public const string fx_fire_bichu_bai_tga = "fx_fire_bichu_bai.tga";
			public const string fx_fire_bichu_bai_tga_assetPath = "combat/art/fx/texture/qita/fx_fire_bichu_bai.tga";
			public const string fx_huaban_001_tga = "fx_huaban_001.tga";
			public const string fx_huaban_001_tga_assetPath = "combat/art/fx/texture/qita/fx_huaban_001.tga";
			/// <summary>
			/// Members appear in file-name order as if both names were upper-cased, which puts '.'
			/// and letters before '_'. That is why fx_inkb1 comes before fx_ink_003, and
			/// fx_kuang_003.tga before fx_kuang_003_1.tga. The order does not change any value, but
			/// keeping it lets a new entry be slotted in and a repeated name be seen next to its
			/// twin.
			/// </summary>
			public const string fx_inkb1_png = "fx_inkb1.png";
			public const string fx_inkb1_png_assetPath = "combat/art/fx/texture/qita/fx_inkb1.png";
			public const string fx_ink_003_png = "fx_ink_003.png";
			public const string fx_ink_003_png_assetPath = "combat/art/fx/texture/qita/fx_ink_003.png";
			public const string fx_ink_02_tga = "fx_ink_02.tga";
			public const string fx_ink_02_tga_assetPath = "combat/art/fx/texture/qita/fx_ink_02.tga";
			public const string fx_ink_04_png = "fx_ink_04.png";
			public const string fx_ink_04_png_assetPath = "combat/art/fx/texture/qita/fx_ink_04.png";
			public const string fx_ink_b_png = "fx_ink_b.png";
			public const string fx_ink_b_png_assetPath = "combat/art/fx/texture/qita/fx_ink_b.png";
			public const string fx_jiantouzhishi_003_png = "fx_jiantouzhishi_003.png";
			public const string fx_jiantouzhishi_003_png_assetPath = "combat/art/fx/texture/qita/fx_jiantouzhishi_003.png";
			public const string fx_jiantouzhishi_005_png = "fx_jiantouzhishi_005.png";
			public const string fx_jiantouzhishi_005_png_assetPath = "combat/art/fx/texture/qita/fx_jiantouzhishi_005.png";
			public const string fx_jiantouzhishi_006_png = "fx_jiantouzhishi_006.png";
			public const string fx_jiantouzhishi_006_png_assetPath = "combat/art/fx/texture/qita/fx_jiantouzhishi_006.png";
			/// <summary>
			/// fx_jiantou_001 and fx_jiantouzhishi_003 share a prefix but are distinct files with
			/// distinct pairs. The longer name sorts first because upper-cased 'Z' comes before
			/// '_'.
			/// </summary>
			public const string fx_jiantou_001_tga = "fx_jiantou_001.tga";
			public const string fx_jiantou_001_tga_assetPath = "combat/art/fx/texture/qita/fx_jiantou_001.tga";
			public const string fx_jiantou_002_tga = "fx_jiantou_002.tga";
			public const string fx_jiantou_002_tga_assetPath = "combat/art/fx/texture/qita/fx_jiantou_002.tga";
			public const string fx_jinbi_001_tga = "fx_jinbi_001.tga";
			public const string fx_jinbi_001_tga_assetPath = "combat/art/fx/texture/qita/fx_jinbi_001.tga";
			public const string fx_kuang_003_tga = "fx_kuang_003.tga";
			public const string fx_kuang_003_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_003.tga";
			/// <summary>
			/// fx_kuang_003 has numbered companions _1, _2 and _3, and fx_kuang_004 has _1. Each is
			/// its own file with its own constant pair; the suffix only makes the name unique and
			/// is not read by anything here.
			/// </summary>
			public const string fx_kuang_003_1_tga = "fx_kuang_003_1.tga";
			public const string fx_kuang_003_1_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_003_1.tga";
			public const string fx_kuang_003_2_tga = "fx_kuang_003_2.tga";
			public const string fx_kuang_003_2_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_003_2.tga";
			public const string fx_kuang_003_3_tga = "fx_kuang_003_3.tga";
			public const string fx_kuang_003_3_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_003_3.tga";
			public const string fx_kuang_004_tga = "fx_kuang_004.tga";
			public const string fx_kuang_004_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_004.tga";
			public const string fx_kuang_004_1_tga = "fx_kuang_004_1.tga";
			public const string fx_kuang_004_1_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_004_1.tga";
			public const string fx_kuang_005_tga = "fx_kuang_005.tga";
			public const string fx_kuang_005_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_005.tga";
			public const string fx_kuang_006_tga = "fx_kuang_006.tga";
			public const string fx_kuang_006_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_006.tga";
			public const string fx_kuang_007_tga = "fx_kuang_007.tga";
			public const string fx_kuang_007_tga_assetPath = "combat/art/fx/texture/qita/fx_kuang_007.tga";
			/// <summary>
			/// The two glow textures are .png while the other fx_kuang entries are .tga. A caller
			/// that assumes one extension for the whole family would build a path that matches none
			/// of these values.
			/// </summary>
			public const string fx_kuang_glow_001_png = "fx_kuang_glow_001.png";
			public const string fx_kuang_glow_001_png_assetPath = "combat/art/fx/texture/qita/fx_kuang_glow_001.png";
			public const string fx_kuang_glow_002_png = "fx_kuang_glow_002.png";
			public const string fx_kuang_glow_002_png_assetPath = "combat/art/fx/texture/qita/fx_kuang_glow_002.png";
			public const string fx_kulou_001_tga = "fx_kulou_001.tga";
			public const string fx_kulou_001_tga_assetPath = "combat/art/fx/texture/qita/fx_kulou_001.tga";
			public const string fx_liehen_001_tga = "fx_liehen_001.tga";
			public const string fx_liehen_001_tga_assetPath = "combat/art/fx/texture/qita/fx_liehen_001.tga";
			public const string fx_shandian_002_tga = "fx_shandian_002.tga";
			public const string fx_shandian_002_tga_assetPath = "combat/art/fx/texture/qita/fx_shandian_002.tga";
			public const string fx_shandian_003_png = "fx_shandian_003.png";
			public const string fx_shandian_003_png_assetPath = "combat/art/fx/texture/qita/fx_shandian_003.png";
			public const string fx_shuijing_tga = "fx_shuijing.tga";
			public const string fx_shuijing_tga_assetPath = "combat/art/fx/texture/qita/fx_shuijing.tga";
			/// <summary>
			/// fx_shuijing.tga and fx_shuijing_1.png differ in both suffix and format, so neither
			/// path can be made from the other by changing one part.
			/// </summary>
			public const string fx_shuijing_1_png = "fx_shuijing_1.png";
			public const string fx_shuijing_1_png_assetPath = "combat/art/fx/texture/qita/fx_shuijing_1.png";
			public const string fx_tiaodai_002_tga = "fx_tiaodai_002.tga";
			public const string fx_tiaodai_002_tga_assetPath = "combat/art/fx/texture/qita/fx_tiaodai_002.tga";
			public const string fx_tishikuang_001_tga = "fx_tishikuang_001.tga";
			public const string fx_tishikuang_001_tga_assetPath = "combat/art/fx/texture/qita/fx_tishikuang_001.tga";
			public const string fx_tishikuang_002_png = "fx_tishikuang_002.png";
			public const string fx_tishikuang_002_png_assetPath = "combat/art/fx/texture/qita/fx_tishikuang_002.png";
			public const string fx_tishi_001_tga = "fx_tishi_001.tga";
			public const string fx_tishi_001_tga_assetPath = "combat/art/fx/texture/qita/fx_tishi_001.tga";
			public const string fx_tishi_001_b_tga = "fx_tishi_001_b.tga";
			public const string fx_tishi_001_b_tga_assetPath = "combat/art/fx/texture/qita/fx_tishi_001_b.tga";
			public const string fx_tishi_002_tga = "fx_tishi_002.tga";
			public const string fx_tishi_002_tga_assetPath = "combat/art/fx/texture/qita/fx_tishi_002.tga";
			public const string fx_ui02_tga = "fx_ui02.tga";
			public const string fx_ui02_tga_assetPath = "combat/art/fx/texture/qita/fx_ui02.tga";
			public const string fx_ui03_tga = "fx_ui03.tga";
			public const string fx_ui03_tga_assetPath = "combat/art/fx/texture/qita/fx_ui03.tga";
			public const string fx_ui03_a_tga = "fx_ui03_a.tga";
			public const string fx_ui03_a_tga_assetPath = "combat/art/fx/texture/qita/fx_ui03_a.tga";
			public const string fx_ui04_tga = "fx_ui04.tga";
			public const string fx_ui04_tga_assetPath = "combat/art/fx/texture/qita/fx_ui04.tga";
			public const string fx_ui05_tga = "fx_ui05.tga";
			public const string fx_ui05_tga_assetPath = "combat/art/fx/texture/qita/fx_ui05.tga";
			public const string fx_ui06_tga = "fx_ui06.tga";
			public const string fx_ui06_tga_assetPath = "combat/art/fx/texture/qita/fx_ui06.tga";
			public const string fx_ui06_a_tga = "fx_ui06_a.tga";
			public const string fx_ui06_a_tga_assetPath = "combat/art/fx/texture/qita/fx_ui06_a.tga";
			/// <summary>
			/// fx_ui_shoupai.png and fx_ui_shoupai_01.tga come after fx_ui06_a because digits sort
			/// before '_'. They are two independent assets, not one asset in two formats.
			/// </summary>
			public const string fx_ui_shoupai_png = "fx_ui_shoupai.png";
			public const string fx_ui_shoupai_png_assetPath = "combat/art/fx/texture/qita/fx_ui_shoupai.png";
			public const string fx_ui_shoupai_01_tga = "fx_ui_shoupai_01.tga";
			public const string fx_ui_shoupai_01_tga_assetPath = "combat/art/fx/texture/qita/fx_ui_shoupai_01.tga";
			public const string fx_yumao_002_tga = "fx_yumao_002.tga";
			public const string fx_yumao_002_tga_assetPath = "combat/art/fx/texture/qita/fx_yumao_002.tga";
			/// <summary>
			/// Members named fx_zhishijiantou and fx_jiantouzhishi are distinct stems with distinct
			/// values. A path has to be copied from the constant, not rebuilt from a
			/// similar-looking name.
			/// </summary>
			public const string fx_zhishijiantou_001_png = "fx_zhishijiantou_001.png";
			public const string fx_zhishijiantou_001_png_assetPath = "combat/art/fx/texture/qita/fx_zhishijiantou_001.png";
			public const string fx_zhishijiantou_002_png = "fx_zhishijiantou_002.png";
			public const string fx_zhishijiantou_002_png_assetPath = "combat/art/fx/texture/qita/fx_zhishijiantou_002.png";
			public const string fx_zhishijiantou_04_png = "fx_zhishijiantou_04.png";
			public const string fx_zhishijiantou_04_png_assetPath = "combat/art/fx/texture/qita/fx_zhishijiantou_04.png";
			public const string fx_zhuahen_001_tga = "fx_zhuahen_001.tga";
			public const string fx_zhuahen_001_tga_assetPath = "combat/art/fx/texture/qita/fx_zhuahen_001.tga";
			public const string gebuluoke_jian_tga = "gebuluoke_jian.tga";
			public const string gebuluoke_jian_tga_assetPath = "combat/art/fx/texture/qita/gebuluoke_jian.tga";
			public const string guobuluoke_jian_tga = "guobuluoke_jian.tga";
			public const string guobuluoke_jian_tga_assetPath = "combat/art/fx/texture/qita/guobuluoke_jian.tga";
			/// <summary>
			/// Several assets come as a plain file and a file with "_en" inserted before the
			/// extension, such as img_cardcontrol_atk.tga and img_cardcontrol_atk_en.tga. Each is a
			/// separate pair, and no member of this class chooses between the two.
			/// </summary>
			public const string img_cardcontrol_atk_tga = "img_cardcontrol_atk.tga";
			public const string img_cardcontrol_atk_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_atk.tga";
			public const string img_cardcontrol_atk_en_tga = "img_cardcontrol_atk_en.tga";
			public const string img_cardcontrol_atk_en_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_atk_en.tga";
			public const string img_cardcontrol_lvup_tga = "img_cardcontrol_lvup.tga";
			public const string img_cardcontrol_lvup_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_lvup.tga";
			public const string img_cardcontrol_lvup_en_tga = "img_cardcontrol_lvup_en.tga";
			public const string img_cardcontrol_lvup_en_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_lvup_en.tga";
			public const string img_cardcontrol_move_tga = "img_cardcontrol_move.tga";
			public const string img_cardcontrol_move_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_move.tga";
			public const string img_cardcontrol_move_en_tga = "img_cardcontrol_move_en.tga";
			public const string img_cardcontrol_move_en_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_move_en.tga";
			/// <summary>
			/// img_cardcontrol_natk has three pairs: the plain stem as both .png and .tga, and the
			/// _en form only as .tga. A path built by adding "_en" to the .png name would match
			/// none of these values.
			/// </summary>
			public const string img_cardcontrol_natk_png = "img_cardcontrol_natk.png";
			public const string img_cardcontrol_natk_png_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_natk.png";
			public const string img_cardcontrol_natk_tga = "img_cardcontrol_natk.tga";
			public const string img_cardcontrol_natk_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_natk.tga";
			public const string img_cardcontrol_natk_en_tga = "img_cardcontrol_natk_en.tga";
			public const string img_cardcontrol_natk_en_tga_assetPath = "combat/art/fx/texture/qita/img_cardcontrol_natk_en.tga";
			public const string img_expprogress_light_tga = "img_expprogress_light.tga";
			public const string img_expprogress_light_tga_assetPath = "combat/art/fx/texture/qita/img_expprogress_light.tga";
			/// <summary>
			/// The photovictory texture has a plain form plus _01 and _02 forms. These are three
			/// independent constants; the numeric suffix is part of the file name only.
			/// </summary>
			public const string img_gameend_photovictory_tga = "img_gameend_photovictory.tga";
			public const string img_gameend_photovictory_tga_assetPath = "combat/art/fx/texture/qita/img_gameend_photovictory.tga";
			public const string img_gameend_photovictory_01_tga = "img_gameend_photovictory_01.tga";
			public const string img_gameend_photovictory_01_tga_assetPath = "combat/art/fx/texture/qita/img_gameend_photovictory_01.tga";
			public const string img_gameend_photovictory_02_tga = "img_gameend_photovictory_02.tga";
			public const string img_gameend_photovictory_02_tga_assetPath = "combat/art/fx/texture/qita/img_gameend_photovictory_02.tga";
			public const string img_gameend_titledefeat_tga = "img_gameend_titledefeat.tga";
			public const string img_gameend_titledefeat_tga_assetPath = "combat/art/fx/texture/qita/img_gameend_titledefeat.tga";
			public const string img_gameend_titlevictory_tga = "img_gameend_titlevictory.tga";
			public const string img_gameend_titlevictory_tga_assetPath = "combat/art/fx/texture/qita/img_gameend_titlevictory.tga";
			public const string img_profile_starlight_tga = "img_profile_starlight.tga";
			public const string img_profile_starlight_tga_assetPath = "combat/art/fx/texture/qita/img_profile_starlight.tga";
			public const string img_rank_itemoutline_tga = "img_rank_itemoutline.tga";
			public const string img_rank_itemoutline_tga_assetPath = "combat/art/fx/texture/qita/img_rank_itemoutline.tga";
			/// <summary>
			/// liandao exists as both .png and .tga, following the same pattern as
			/// btn_cardeff_qidong, where the extension alone tells the two constants apart.
			/// </summary>
			public const string liandao_png = "liandao.png";
			public const string liandao_png_assetPath = "combat/art/fx/texture/qita/liandao.png";
			public const string liandao_tga = "liandao.tga";
			public const string liandao_tga_assetPath = "combat/art/fx/texture/qita/liandao.tga";
			/// <summary>
			/// The selectline family has a plain .png, a plain .tga, and numbered _1 to _3 .tga
			/// files, five pairs in all. Only the plain stem exists in .png.
			/// </summary>
			public const string selectline_png = "selectline.png";
			public const string selectline_png_assetPath = "combat/art/fx/texture/qita/selectline.png";
			public const string selectline_tga = "selectline.tga";
			public const string selectline_tga_assetPath = "combat/art/fx/texture/qita/selectline.tga";
			public const string selectline_1_tga = "selectline_1.tga";
			public const string selectline_1_tga_assetPath = "combat/art/fx/texture/qita/selectline_1.tga";
			public const string selectline_2_tga = "selectline_2.tga";
			public const string selectline_2_tga_assetPath = "combat/art/fx/texture/qita/selectline_2.tga";
			public const string selectline_3_tga = "selectline_3.tga";
			public const string selectline_3_tga_assetPath = "combat/art/fx/texture/qita/selectline_3.tga";
			/// <summary>
			/// txt_tech_A to txt_tech_F each come with an _en twin, twelve .png pairs in all. A
			/// caller building the name from a letter and a flag must produce exactly these
			/// spellings, including the capital letter.
			/// </summary>
			public const string txt_tech_A_png = "txt_tech_A.png";
			public const string txt_tech_A_png_assetPath = "combat/art/fx/texture/qita/txt_tech_A.png";
			public const string txt_tech_A_en_png = "txt_tech_A_en.png";
			public const string txt_tech_A_en_png_assetPath = "combat/art/fx/texture/qita/txt_tech_A_en.png";
			public const string txt_tech_B_png = "txt_tech_B.png";
			public const string txt_tech_B_png_assetPath = "combat/art/fx/texture/qita/txt_tech_B.png";
			public const string txt_tech_B_en_png = "txt_tech_B_en.png";
			public const string txt_tech_B_en_png_assetPath = "combat/art/fx/texture/qita/txt_tech_B_en.png";
			public const string txt_tech_C_png = "txt_tech_C.png";
			public const string txt_tech_C_png_assetPath = "combat/art/fx/texture/qita/txt_tech_C.png";
			public const string txt_tech_C_en_png = "txt_tech_C_en.png";
			public const string txt_tech_C_en_png_assetPath = "combat/art/fx/texture/qita/txt_tech_C_en.png";
			public const string txt_tech_D_png = "txt_tech_D.png";
			public const string txt_tech_D_png_assetPath = "combat/art/fx/texture/qita/txt_tech_D.png";
			public const string txt_tech_D_en_png = "txt_tech_D_en.png";
			public const string txt_tech_D_en_png_assetPath = "combat/art/fx/texture/qita/txt_tech_D_en.png";
			public const string txt_tech_E_png = "txt_tech_E.png";
			public const string txt_tech_E_png_assetPath = "combat/art/fx/texture/qita/txt_tech_E.png";
			public const string txt_tech_E_en_png = "txt_tech_E_en.png";
			public const string txt_tech_E_en_png_assetPath = "combat/art/fx/texture/qita/txt_tech_E_en.png";
			public const string txt_tech_F_png = "txt_tech_F.png";
			public const string txt_tech_F_png_assetPath = "combat/art/fx/texture/qita/txt_tech_F.png";
			public const string txt_tech_F_en_png = "txt_tech_F_en.png";
			public const string txt_tech_F_en_png_assetPath = "combat/art/fx/texture/qita/txt_tech_F_en.png";
			/// <summary>
			/// ui_cd01 to ui_cd03 are the only ui_ files in this class. They are .png, while the
			/// fx_ui entries above are .tga.
			/// </summary>
			public const string ui_cd01_png = "ui_cd01.png";
			public const string ui_cd01_png_assetPath = "combat/art/fx/texture/qita/ui_cd01.png";
			public const string ui_cd02_png = "ui_cd02.png";
			public const string ui_cd02_png_assetPath = "combat/art/fx/texture/qita/ui_cd02.png";
			public const string ui_cd03_png = "ui_cd03.png";
			public const string ui_cd03_png_assetPath = "combat/art/fx/texture/qita/ui_cd03.png";
			/// <summary>
			/// zhanchanglight comes as a plain stem followed by _2 and _3. The numbering starts at
			/// 2, so code counting from 1 would ask for a name that has no constant here.
			/// </summary>
			public const string zhanchanglight_tga = "zhanchanglight.tga";
			public const string zhanchanglight_tga_assetPath = "combat/art/fx/texture/qita/zhanchanglight.tga";
			public const string zhanchanglight_2_tga = "zhanchanglight_2.tga";
			public const string zhanchanglight_2_tga_assetPath = "combat/art/fx/texture/qita/zhanchanglight_2.tga";
			public const string zhanchanglight_3_tga = "zhanchanglight_3.tga";
			public const string zhanchanglight_3_tga_assetPath = "combat/art/fx/texture/qita/zhanchanglight_3.tga";
		}
		/// <summary>
		/// Uses the same two-constant pattern for a second bundle. For example,
		/// "combat/art/fx/texture/smoke.ab" without ".ab", plus "/fx_smoke_001.tga", gives
		/// "combat/art/fx/texture/smoke/fx_smoke_001.tga". Every asset listed in this class is a
		/// .tga.
		/// </summary>
		public sealed class COMBAT_ART_FX_TEXTURE_SMOKE
		{
			/// <summary>
			/// This NAME's stem prefixes every assetPath in this class only. Asset paths in other
			/// classes use their own bundle stems, even where file names look alike.
			/// </summary>
			public const string NAME = "combat/art/fx/texture/smoke.ab";
			public const string fx_a_fire_001_tga = "fx_a_fire_001.tga";
			public const string fx_a_fire_001_tga_assetPath = "combat/art/fx/texture/smoke/fx_a_fire_001.tga";
			public const string fx_a_fire_002_tga = "fx_a_fire_002.tga";
			public const string fx_a_fire_002_tga_assetPath = "combat/art/fx/texture/smoke/fx_a_fire_002.tga";
			public const string fx_smoke_001_tga = "fx_smoke_001.tga";
			public const string fx_smoke_001_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_001.tga";
			public const string fx_smoke_002_tga = "fx_smoke_002.tga";
			public const string fx_smoke_002_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_002.tga";
			/// <summary>
			/// The fx_smoke numbering goes from 002 straight to 004, then runs without gaps through
			/// 011. Code that builds names from a counter must skip 003 for this class.
			/// </summary>
			public const string fx_smoke_004_tga = "fx_smoke_004.tga";
			public const string fx_smoke_004_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_004.tga";
			public const string fx_smoke_005_tga = "fx_smoke_005.tga";
			public const string fx_smoke_005_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_005.tga";
			public const string fx_smoke_006_tga = "fx_smoke_006.tga";
			public const string fx_smoke_006_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_006.tga";
			public const string fx_smoke_007_tga = "fx_smoke_007.tga";
			public const string fx_smoke_007_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_007.tga";
			public const string fx_smoke_008_tga = "fx_smoke_008.tga";
			public const string fx_smoke_008_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_008.tga";
			public const string fx_smoke_009_tga = "fx_smoke_009.tga";
			public const string fx_smoke_009_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_009.tga";
			public const string fx_smoke_010_tga = "fx_smoke_010.tga";
			public const string fx_smoke_010_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_010.tga";
			public const string fx_smoke_011_tga = "fx_smoke_011.tga";
			public const string fx_smoke_011_tga_assetPath = "combat/art/fx/texture/smoke/fx_smoke_011.tga";
		}
		/// <summary>
		/// Holds one more bundle with the same pattern: five pairs, four .png textures and one
		/// .mat. The folder is written "sword_4" while the files start with "Sword4_" or "Sword_4",
		/// so paths must be copied exactly rather than derived from the folder name.
		/// </summary>
		public sealed class COMBAT_ART_FX_TEXTURE_SWORD_4
		{
			/// <summary>
			/// Adding "/Sword4_albedo.png" to this NAME's stem gives
			/// "combat/art/fx/texture/sword_4/Sword4_albedo.png", the value of
			/// Sword4_albedo_png_assetPath.
			/// </summary>
			public const string NAME = "combat/art/fx/texture/sword_4.ab";
			/// <summary>
			/// The four .png files share the stem Sword4_ and differ only in the last word. Each
			/// has its own pair, and the order follows the same case-ignoring name sort as the
			/// other classes.
			/// </summary>
			public const string Sword4_albedo_png = "Sword4_albedo.png";
			public const string Sword4_albedo_png_assetPath = "combat/art/fx/texture/sword_4/Sword4_albedo.png";
			public const string Sword4_ao_png = "Sword4_ao.png";
			public const string Sword4_ao_png_assetPath = "combat/art/fx/texture/sword_4/Sword4_ao.png";
			public const string Sword4_normal_png = "Sword4_normal.png";
			public const string Sword4_normal_png_assetPath = "combat/art/fx/texture/sword_4/Sword4_normal.png";
			public const string Sword4_specular_png = "Sword4_specular.png";
			public const string Sword4_specular_png_assetPath = "combat/art/fx/texture/sword_4/Sword4_specular.png";
			/// <summary>
			/// Sword_4Mat.mat is the only .mat entry shown. Its identifier still follows the
			/// dot-to-underscore rule, so the extension appears as the trailing _mat.
			/// </summary>
			public const string Sword_4Mat_mat = "Sword_4Mat.mat";
			public const string Sword_4Mat_mat_assetPath = "combat/art/fx/texture/sword_4/Sword_4Mat.mat";
		}
		/// <summary>
		/// Holds the trail bundle with the same pattern: "combat/art/fx/texture/trail.ab" loses
		/// ".ab", and adding "/fx_trail_002.tga" gives fx_trail_002_tga_assetPath. Entries here mix
		/// .png and .tga, so the extension has to be taken from the chosen constant.
		/// </summary>
		public sealed class COMBAT_ART_FX_TEXTURE_TRAIL
		{
			public const string NAME = "combat/art/fx/texture/trail.ab";
			/// <summary>
			/// The two _ycl files keep that suffix in both identifier and value. They sort first
			/// because "fx_a" and "fx_d" come before "fx_s" and "fx_t".
			/// </summary>
			public const string fx_a_trail_003_ycl_png = "fx_a_trail_003_ycl.png";
			public const string fx_a_trail_003_ycl_png_assetPath = "combat/art/fx/texture/trail/fx_a_trail_003_ycl.png";
			public const string fx_d_shockwave_001_ycl_png = "fx_d_shockwave_001_ycl.png";
			public const string fx_d_shockwave_001_ycl_png_assetPath = "combat/art/fx/texture/trail/fx_d_shockwave_001_ycl.png";
			/// <summary>
			/// fx_smoke_001s.tga is stored under the trail folder, not the smoke folder, so its
			/// asset path uses the trail stem. It differs from fx_smoke_001.tga in
			/// COMBAT_ART_FX_TEXTURE_SMOKE by the trailing "s".
			/// </summary>
			public const string fx_smoke_001s_tga = "fx_smoke_001s.tga";
			public const string fx_smoke_001s_tga_assetPath = "combat/art/fx/texture/trail/fx_smoke_001s.tga";
			public const string fx_trail_002_tga = "fx_trail_002.tga";
			public const string fx_trail_002_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_002.tga";
			public const string fx_trail_003_tga = "fx_trail_003.tga";
			public const string fx_trail_003_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_003.tga";
			public const string fx_trail_004_tga = "fx_trail_004.tga";
			public const string fx_trail_004_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_004.tga";
			public const string fx_trail_005_tga = "fx_trail_005.tga";
			public const string fx_trail_005_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_005.tga";
			/// <summary>
			/// The trail numbering goes from 005 to 007, and later from 013 to 018 and 020. Only
			/// the listed numbers have constants.
			/// </summary>
			public const string fx_trail_007_tga = "fx_trail_007.tga";
			public const string fx_trail_007_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_007.tga";
			public const string fx_trail_008_tga = "fx_trail_008.tga";
			public const string fx_trail_008_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_008.tga";
			public const string fx_trail_009_tga = "fx_trail_009.tga";
			public const string fx_trail_009_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_009.tga";
			public const string fx_trail_010_tga = "fx_trail_010.tga";
			public const string fx_trail_010_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_010.tga";
			public const string fx_trail_011_tga = "fx_trail_011.tga";
			public const string fx_trail_011_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_011.tga";
			/// <summary>
			/// fx_trail_012 is present in both formats, so the .png and .tga constants stand side
			/// by side, with ".png" sorting before ".tga".
			/// </summary>
			public const string fx_trail_012_png = "fx_trail_012.png";
			public const string fx_trail_012_png_assetPath = "combat/art/fx/texture/trail/fx_trail_012.png";
			public const string fx_trail_012_tga = "fx_trail_012.tga";
			public const string fx_trail_012_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_012.tga";
			/// <summary>
			/// fx_trail_013.png and fx_trail_13.png are two different files, with and without the
			/// leading zero. Their values differ, so swapping one constant for the other loads a
			/// different asset.
			/// </summary>
			public const string fx_trail_013_png = "fx_trail_013.png";
			public const string fx_trail_013_png_assetPath = "combat/art/fx/texture/trail/fx_trail_013.png";
			public const string fx_trail_018_png = "fx_trail_018.png";
			public const string fx_trail_018_png_assetPath = "combat/art/fx/texture/trail/fx_trail_018.png";
			public const string fx_trail_020_png = "fx_trail_020.png";
			public const string fx_trail_020_png_assetPath = "combat/art/fx/texture/trail/fx_trail_020.png";
			/// <summary>
			/// The names without leading zeros sort after fx_trail_020 because the character after
			/// "fx_trail_" is compared first, and '1' comes after '0'.
			/// </summary>
			public const string fx_trail_13_png = "fx_trail_13.png";
			public const string fx_trail_13_png_assetPath = "combat/art/fx/texture/trail/fx_trail_13.png";
			/// <summary>
			/// fx_trail_14.tga exists only in the form without a leading zero, so a name padded to
			/// three digits, like fx_trail_014, matches no constant in this class.
			/// </summary>
			public const string fx_trail_14_tga = "fx_trail_14.tga";
			public const string fx_trail_14_tga_assetPath = "combat/art/fx/texture/trail/fx_trail_14.tga";
		}
	}
}

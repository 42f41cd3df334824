	/*
	 * Maps asset-bundle files and the assets packed in them to compile-time string constants, so
	 * other code can name a bundle or an asset by identifier instead of by literal text. Each
	 * nested class stands for one bundle. Its NAME holds the bundle's relative path ending in
	 * ".ab". Every asset inside gets a pair of constants: the bare file name and a full asset
	 * path, which is the bundle path with ".ab" removed, then "/", then the file name. The classes
	 * hold only const strings, so there is no state, no call order and no work done at run time.
	 */
	using System;
	
	namespace BrinoVex
	{
		public sealed partial class AB
		{
			/// <summary>
			/// The class name is the NAME path upper-cased, with "/" turned into "_" and ".ab"
			/// dropped, so "flashcard/spine/flashcard100034/ahln_qian01.ab" becomes
			/// FLASHCARD_SPINE_FLASHCARD100034_AHLN_QIAN01. AB is partial, so other parts of it can
			/// declare more of these classes, and every nested name must stay unique across all the
			/// parts.
			/// </summary>
			public sealed class FLASHCARD_SPINE_FLASHCARD100034_AHLN_QIAN01
			{
				/// <summary>
				/// NAME is the bundle file's path. Because it is const, its text is copied into
				/// each caller at compile time, so a caller built in another assembly keeps the old
				/// text until it is rebuilt after a change here.
				/// </summary>
				public const String NAME = "flashcard/spine/flashcard100034/ahln_qian01.ab";
				/// <summary>
				/// Member names take the file name with every "." replaced by "_", so
				/// "aihedao.atlas.txt" becomes aihedao_atlas_txt, while the value keeps the dots.
				/// </summary>
				public const String aihedao_atlas_txt = "aihedao.atlas.txt";
				/// <summary>
				/// Built from NAME: "flashcard/spine/flashcard100034/ahln_qian01.ab" loses ".ab"
				/// and gains "/aihedao.atlas.txt", which gives this value. The path is written out
				/// in full, not computed, so editing NAME alone leaves every assetPath in this
				/// class pointing at the old folder.
				/// </summary>
				public const String aihedao_atlas_txt_assetPath = "flashcard/spine/flashcard100034/ahln_qian01/aihedao.atlas.txt";
				public const String aihedao_json = "aihedao.json";
				public const String aihedao_json_assetPath = "flashcard/spine/flashcard100034/ahln_qian01/aihedao.json";
				public const String aihedao_png = "aihedao.png";
				public const String aihedao_png_assetPath = "flashcard/spine/flashcard100034/ahln_qian01/aihedao.png";
				/// <summary>
				/// The group is six files sharing one base name: a text atlas, a JSON file and a
				/// PNG image, then two ".asset" files and a ".mat" file whose names add _Atlas,
				/// _Material and _SkeletonData to that base name.
				/// </summary>
				public const String aihedao_Atlas_asset = "aihedao_Atlas.asset";
				public const String aihedao_Atlas_asset_assetPath = "flashcard/spine/flashcard100034/ahln_qian01/aihedao_Atlas.asset";
			    public const String aihedao_Material_mat = "aihedao_Material.mat";
			    public const String aihedao_Material_mat_assetPath = "flashcard/spine/flashcard100034/ahln_qian01/aihedao_Material.mat";
			    /// <summary>
			    /// SkeletonData closes the group. Every spine bundle in this file that lists assets
			    /// uses these same six suffixes in the same order; only the base name and the
			    /// folder change.
			    /// </summary>
			    public const String aihedao_SkeletonData_asset = "aihedao_SkeletonData.asset";
			    public const String aihedao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100034/ahln_qian01/aihedao_SkeletonData.asset";


			}

			
			/// <summary>
			/// Lists the same six file names as the QIAN01 class above. Only NAME and the assetPath
			/// values differ, which use the folder ahln_zhuti01 instead of ahln_qian01.
			/// </summary>
			public sealed class FLASHCARD_SPINE_FLASHCARD100034_AHLN_ZHUTI01
			{
				public const String NAME = "flashcard/spine/flashcard100034/ahln_zhuti01.ab";
				/// <summary>
				/// This value equals aihedao_atlas_txt in the QIAN01 class, so a bare file name
				/// alone cannot tell the two bundles apart. The assetPath constant, or the class
				/// that holds the name, is what picks one.
				/// </summary>
				public const String aihedao_atlas_txt = "aihedao.atlas.txt";
				public const String aihedao_atlas_txt_assetPath = "flashcard/spine/flashcard100034/ahln_zhuti01/aihedao.atlas.txt";
				public const String aihedao_json = "aihedao.json";
				public const String aihedao_json_assetPath = "flashcard/spine/flashcard100034/ahln_zhuti01/aihedao.json";
				public const String aihedao_png = "aihedao.png";
				public const String aihedao_png_assetPath = "flashcard/spine/flashcard100034/ahln_zhuti01/aihedao.png";
				public const String aihedao_Atlas_asset = "aihedao_Atlas.asset";
				public const String aihedao_Atlas_asset_assetPath = "flashcard/spine/flashcard100034/ahln_zhuti01/aihedao_Atlas.asset";
			    public const String aihedao_Material_mat = "aihedao_Material.mat";
			    public const String aihedao_Material_mat_assetPath = "flashcard/spine/flashcard100034/ahln_zhuti01/aihedao_Material.mat";
			    public const String aihedao_SkeletonData_asset = "aihedao_SkeletonData.asset";
			    public const String aihedao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100034/ahln_zhuti01/aihedao_SkeletonData.asset";


			}

			
			/// <summary>
			/// Follows the same six-file pattern for flashcard100077 with base name slxhzdao.
			/// QIAN01 and ZHUTI01 again form a pair that share bare file names and differ only in
			/// folder.
			/// </summary>
			public sealed class FLASHCARD_SPINE_FLASHCARD100077_SLXH_QIAN01
			{
				public const String NAME = "flashcard/spine/flashcard100077/slxh_qian01.ab";
				public const String slxhzdao_atlas_txt = "slxhzdao.atlas.txt";
				public const String slxhzdao_atlas_txt_assetPath = "flashcard/spine/flashcard100077/slxh_qian01/slxhzdao.atlas.txt";
				public const String slxhzdao_json = "slxhzdao.json";
				public const String slxhzdao_json_assetPath = "flashcard/spine/flashcard100077/slxh_qian01/slxhzdao.json";
				public const String slxhzdao_png = "slxhzdao.png";
				public const String slxhzdao_png_assetPath = "flashcard/spine/flashcard100077/slxh_qian01/slxhzdao.png";
				public const String slxhzdao_Atlas_asset = "slxhzdao_Atlas.asset";
				public const String slxhzdao_Atlas_asset_assetPath = "flashcard/spine/flashcard100077/slxh_qian01/slxhzdao_Atlas.asset";
			    public const String slxhzdao_Material_mat = "slxhzdao_Material.mat";
			    public const String slxhzdao_Material_mat_assetPath = "flashcard/spine/flashcard100077/slxh_qian01/slxhzdao_Material.mat";
			    public const String slxhzdao_SkeletonData_asset = "slxhzdao_SkeletonData.asset";
			    public const String slxhzdao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100077/slxh_qian01/slxhzdao_SkeletonData.asset";


			}

			
			/// <summary>
			/// Paired with the class above: the bare names are identical, and the assetPath values
			/// sit under slxh_zhuti01.
			/// </summary>
			public sealed class FLASHCARD_SPINE_FLASHCARD100077_SLXH_ZHUTI01
			{
				public const String NAME = "flashcard/spine/flashcard100077/slxh_zhuti01.ab";
				public const String slxhzdao_atlas_txt = "slxhzdao.atlas.txt";
				public const String slxhzdao_atlas_txt_assetPath = "flashcard/spine/flashcard100077/slxh_zhuti01/slxhzdao.atlas.txt";
				public const String slxhzdao_json = "slxhzdao.json";
				public const String slxhzdao_json_assetPath = "flashcard/spine/flashcard100077/slxh_zhuti01/slxhzdao.json";
				public const String slxhzdao_png = "slxhzdao.png";
				public const String slxhzdao_png_assetPath = "flashcard/spine/flashcard100077/slxh_zhuti01/slxhzdao.png";
				public const String slxhzdao_Atlas_asset = "slxhzdao_Atlas.asset";
				public const String slxhzdao_Atlas_asset_assetPath = "flashcard/spine/flashcard100077/slxh_zhuti01/slxhzdao_Atlas.asset";
			    public const String slxhzdao_Material_mat = "slxhzdao_Material.mat";
			    public const String slxhzdao_Material_mat_assetPath = "flashcard/spine/flashcard100077/slxh_zhuti01/slxhzdao_Material.mat";
			    public const String slxhzdao_SkeletonData_asset = "slxhzdao_SkeletonData.asset";
			    public const String slxhzdao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100077/slxh_zhuti01/slxhzdao_SkeletonData.asset";


			}

			
			/// <summary>
			/// Uses base name xilaqianjing under folder xldao_qianjing04. That differs from the
			/// base name xiladaozhuti used by the zhuti06 class below, so these two bundles share
			/// no bare file names.
			/// </summary>
			public sealed class FLASHCARD_SPINE_FLASHCARD100094_XLDAO_QIANJING04
			{
				public const String NAME = "flashcard/spine/flashcard100094/xldao_qianjing04.ab";
				public const String xilaqianjing_atlas_txt = "xilaqianjing.atlas.txt";
				public const String xilaqianjing_atlas_txt_assetPath = "flashcard/spine/flashcard100094/xldao_qianjing04/xilaqianjing.atlas.txt";
				public const String xilaqianjing_json = "xilaqianjing.json";
				public const String xilaqianjing_json_assetPath = "flashcard/spine/flashcard100094/xldao_qianjing04/xilaqianjing.json";
				public const String xilaqianjing_png = "xilaqianjing.png";
				public const String xilaqianjing_png_assetPath = "flashcard/spine/flashcard100094/xldao_qianjing04/xilaqianjing.png";
				public const String xilaqianjing_Atlas_asset = "xilaqianjing_Atlas.asset";
				public const String xilaqianjing_Atlas_asset_assetPath = "flashcard/spine/flashcard100094/xldao_qianjing04/xilaqianjing_Atlas.asset";
			    public const String xilaqianjing_Material_mat = "xilaqianjing_Material.mat";
			    public const String xilaqianjing_Material_mat_assetPath = "flashcard/spine/flashcard100094/xldao_qianjing04/xilaqianjing_Material.mat";
			    public const String xilaqianjing_SkeletonData_asset = "xilaqianjing_SkeletonData.asset";
			    public const String xilaqianjing_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100094/xldao_qianjing04/xilaqianjing_SkeletonData.asset";


			}

			
			/// <summary>
			/// Declares only NAME and no asset constants. The files of folder xldao_zhuti06 are
			/// listed in the next class, whose NAME sits one directory deeper.
			/// </summary>
			public sealed class FLASHCARD_SPINE_FLASHCARD100094_XLDAO_ZHUTI06
			{
				public const String NAME = "flashcard/spine/flashcard100094/xldao_zhuti06.ab";

			}

			
			/// <summary>
			/// The name repeats a segment because the bundle path does. Upper-casing
			/// "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06.ab" and turning "/"
			/// into "_" gives a name ending in XLDAO_ZHUTI06_XLDAO_ZHUTI06.
			/// </summary>
			public sealed class FLASHCARD_SPINE_FLASHCARD100094_XLDAO_ZHUTI06_XLDAO_ZHUTI06
			{
				public const String NAME = "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06.ab";
				public const String xiladaozhuti_atlas_txt = "xiladaozhuti.atlas.txt";
				/// <summary>
				/// The same rule holds at the extra level: dropping ".ab" from NAME and adding
				/// "/xiladaozhuti.atlas.txt" yields the doubled xldao_zhuti06/xldao_zhuti06 folder
				/// in this value.
				/// </summary>
				public const String xiladaozhuti_atlas_txt_assetPath = "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06/xiladaozhuti.atlas.txt";
				public const String xiladaozhuti_json = "xiladaozhuti.json";
				public const String xiladaozhuti_json_assetPath = "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06/xiladaozhuti.json";
				public const String xiladaozhuti_png = "xiladaozhuti.png";
				public const String xiladaozhuti_png_assetPath = "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06/xiladaozhuti.png";
				public const String xiladaozhuti_Atlas_asset = "xiladaozhuti_Atlas.asset";
				public const String xiladaozhuti_Atlas_asset_assetPath = "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06/xiladaozhuti_Atlas.asset";
			    public const String xiladaozhuti_Material_mat = "xiladaozhuti_Material.mat";
			    public const String xiladaozhuti_Material_mat_assetPath = "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06/xiladaozhuti_Material.mat";
			    public const String xiladaozhuti_SkeletonData_asset = "xiladaozhuti_SkeletonData.asset";
			    public const String xiladaozhuti_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100094/xldao_zhuti06/xldao_zhuti06/xiladaozhuti_SkeletonData.asset";


			}

			
			/// <summary>
			/// The newcard bundles shown here hold only PNG images, so each class is a flat list of
			/// name and path pairs with no shared base name.
			/// </summary>
			public sealed class NEWCARD_EFFICON
			{
				public const String NAME = "newcard/efficon.ab";
				public const String bgd_cardeff_png = "bgd_cardeff.png";
				public const String bgd_cardeff_png_assetPath = "newcard/efficon/bgd_cardeff.png";
				public const String btn_cardeff_jinsheng_png = "btn_cardeff_jinsheng.png";
				public const String btn_cardeff_jinsheng_png_assetPath = "newcard/efficon/btn_cardeff_jinsheng.png";
				public const String img_xg_chufa_png = "img_xg_chufa.png";
				public const String img_xg_chufa_png_assetPath = "newcard/efficon/img_xg_chufa.png";
				public const String img_xg_guanhuan_png = "img_xg_guanhuan.png";
				public const String img_xg_guanhuan_png_assetPath = "newcard/efficon/img_xg_guanhuan.png";
				public const String img_xg_qidong_png = "img_xg_qidong.png";
				public const String img_xg_qidong_png_assetPath = "newcard/efficon/img_xg_qidong.png";
				public const String img_xg_zhixu_png = "img_xg_zhixu.png";
				public const String img_xg_zhixu_png_assetPath = "newcard/efficon/img_xg_zhixu.png";


			}

			
			/// <summary>
			/// Holds five images numbered 1 to 5. A name built from a number n as n + ".png"
			/// matches a constant here only for n from 1 through 5.
			/// </summary>
			public sealed class NEWCARD_QUALITYICON
			{
				public const String NAME = "newcard/qualityicon.ab";
				/// <summary>
				/// C# identifiers cannot begin with a digit, so the file name "1.png" becomes
				/// _1_png: a leading underscore is added, then "." is turned into "_".
				/// </summary>
				public const String _1_png = "1.png";
				public const String _1_png_assetPath = "newcard/qualityicon/1.png";
				public const String _2_png = "2.png";
				public const String _2_png_assetPath = "newcard/qualityicon/2.png";
				public const String _3_png = "3.png";
				public const String _3_png_assetPath = "newcard/qualityicon/3.png";
				public const String _4_png = "4.png";
				public const String _4_png_assetPath = "newcard/qualityicon/4.png";
				public const String _5_png = "5.png";
				public const String _5_png_assetPath = "newcard/qualityicon/5.png";


			}

			
			/// <summary>
			/// Entries are in ordinal text order, not numeric order, which is why 03_10 and 03_12
			/// sit between 03_1 and 03_2.
			/// </summary>
			public sealed class NEWCARD_TRAIT
			{
				public const String NAME = "newcard/trait.ab";
				public const String img_cardrightprop01_01_png = "img_cardrightprop01_01.png";
				public const String img_cardrightprop01_01_png_assetPath = "newcard/trait/img_cardrightprop01_01.png";
				public const String img_cardrightprop01_02_png = "img_cardrightprop01_02.png";
				public const String img_cardrightprop01_02_png_assetPath = "newcard/trait/img_cardrightprop01_02.png";
				public const String img_cardrightprop01_03_png = "img_cardrightprop01_03.png";
				public const String img_cardrightprop01_03_png_assetPath = "newcard/trait/img_cardrightprop01_03.png";
				public const String img_cardrightprop02_01_png = "img_cardrightprop02_01.png";
				public const String img_cardrightprop02_01_png_assetPath = "newcard/trait/img_cardrightprop02_01.png";
				public const String img_cardrightprop02_02_png = "img_cardrightprop02_02.png";
				public const String img_cardrightprop02_02_png_assetPath = "newcard/trait/img_cardrightprop02_02.png";
				public const String img_cardrightprop02_03_png = "img_cardrightprop02_03.png";
				public const String img_cardrightprop02_03_png_assetPath = "newcard/trait/img_cardrightprop02_03.png";
				public const String img_cardrightprop02_04_png = "img_cardrightprop02_04.png";
				public const String img_cardrightprop02_04_png_assetPath = "newcard/trait/img_cardrightprop02_04.png";
				/// <summary>
				/// Unlike the 01, 02 and 04 groups, the 03 group has no leading zero and holds the
				/// numbers 1 to 8, 10 and 12. A name formed from any other number matches no
				/// constant here.
				/// </summary>
				public const String img_cardrightprop03_1_png = "img_cardrightprop03_1.png";
				public const String img_cardrightprop03_1_png_assetPath = "newcard/trait/img_cardrightprop03_1.png";
				public const String img_cardrightprop03_10_png = "img_cardrightprop03_10.png";
				public const String img_cardrightprop03_10_png_assetPath = "newcard/trait/img_cardrightprop03_10.png";
				public const String img_cardrightprop03_12_png = "img_cardrightprop03_12.png";
				public const String img_cardrightprop03_12_png_assetPath = "newcard/trait/img_cardrightprop03_12.png";
				public const String img_cardrightprop03_2_png = "img_cardrightprop03_2.png";
				public const String img_cardrightprop03_2_png_assetPath = "newcard/trait/img_cardrightprop03_2.png";
				public const String img_cardrightprop03_3_png = "img_cardrightprop03_3.png";
				public const String img_cardrightprop03_3_png_assetPath = "newcard/trait/img_cardrightprop03_3.png";
				public const String img_cardrightprop03_4_png = "img_cardrightprop03_4.png";
				public const String img_cardrightprop03_4_png_assetPath = "newcard/trait/img_cardrightprop03_4.png";
				public const String img_cardrightprop03_5_png = "img_cardrightprop03_5.png";
				public const String img_cardrightprop03_5_png_assetPath = "newcard/trait/img_cardrightprop03_5.png";
				public const String img_cardrightprop03_6_png = "img_cardrightprop03_6.png";
				public const String img_cardrightprop03_6_png_assetPath = "newcard/trait/img_cardrightprop03_6.png";
				public const String img_cardrightprop03_7_png = "img_cardrightprop03_7.png";
				public const String img_cardrightprop03_7_png_assetPath = "newcard/trait/img_cardrightprop03_7.png";
				public const String img_cardrightprop03_8_png = "img_cardrightprop03_8.png";
				public const String img_cardrightprop03_8_png_assetPath = "newcard/trait/img_cardrightprop03_8.png";
				public const String img_cardrightprop04_01_png = "img_cardrightprop04_01.png";
				public const String img_cardrightprop04_01_png_assetPath = "newcard/trait/img_cardrightprop04_01.png";
				public const String img_cardrightprop04_02_png = "img_cardrightprop04_02.png";
				public const String img_cardrightprop04_02_png_assetPath = "newcard/trait/img_cardrightprop04_02.png";
				public const String img_cardrightprop04_03_png = "img_cardrightprop04_03.png";
				public const String img_cardrightprop04_03_png_assetPath = "newcard/trait/img_cardrightprop04_03.png";
				public const String img_cardrightprop04_04_png = "img_cardrightprop04_04.png";
				public const String img_cardrightprop04_04_png_assetPath = "newcard/trait/img_cardrightprop04_04.png";
				/// <summary>
				/// prop05 and prop06 carry no second number, so each is a single image rather than
				/// part of a numbered series.
				/// </summary>
				public const String img_cardrightprop05_png = "img_cardrightprop05.png";
				public const String img_cardrightprop05_png_assetPath = "newcard/trait/img_cardrightprop05.png";
				public const String img_cardrightprop06_png = "img_cardrightprop06.png";
				public const String img_cardrightprop06_png_assetPath = "newcard/trait/img_cardrightprop06.png";
				/// <summary>
				/// The num series uses two-digit suffixes 01 to 05, padded with a leading zero, so
				/// "img_cardrightpropnum1.png" equals none of these values.
				/// </summary>
				public const String img_cardrightpropnum01_png = "img_cardrightpropnum01.png";
				public const String img_cardrightpropnum01_png_assetPath = "newcard/trait/img_cardrightpropnum01.png";
				public const String img_cardrightpropnum02_png = "img_cardrightpropnum02.png";
				public const String img_cardrightpropnum02_png_assetPath = "newcard/trait/img_cardrightpropnum02.png";
				public const String img_cardrightpropnum03_png = "img_cardrightpropnum03.png";
				public const String img_cardrightpropnum03_png_assetPath = "newcard/trait/img_cardrightpropnum03.png";
				public const String img_cardrightpropnum04_png = "img_cardrightpropnum04.png";
				public const String img_cardrightpropnum04_png_assetPath = "newcard/trait/img_cardrightpropnum04.png";
				public const String img_cardrightpropnum05_png = "img_cardrightpropnum05.png";
				public const String img_cardrightpropnum05_png_assetPath = "newcard/trait/img_cardrightpropnum05.png";


			}

			
			/// <summary>
			/// The folder is spelt "actvity" in the identifier and in every path. NAME and both
			/// assetPath values repeat that spelling, so a change to it has to be made in all three
			/// strings at once.
			/// </summary>
			public sealed class UI_ART_ACTVITY
			{
				public const String NAME = "ui_art/actvity.ab";
				public const String img_actad_01_png = "img_actad_01.png";
				public const String img_actad_01_png_assetPath = "ui_art/actvity/img_actad_01.png";
				public const String img_act_close_png = "img_act_close.png";
				public const String img_act_close_png_assetPath = "ui_art/actvity/img_act_close.png";


			}

			
			/// <summary>
			/// The ui_art bundles follow the same pattern: one bundle per folder, with each asset
			/// listed by bare name and by a path under that folder.
			/// </summary>
			public sealed class UI_ART_ADVENTURE
			{
				public const String NAME = "ui_art/adventure.ab";
				/// <summary>
				/// The award images are numbered 0 to 4, five in all. They start at zero, unlike
				/// the quality icons, which start at 1.
				/// </summary>
				public const String adventure_award_btm0_png = "adventure_award_btm0.png";
				public const String adventure_award_btm0_png_assetPath = "ui_art/adventure/adventure_award_btm0.png";
				public const String adventure_award_btm1_png = "adventure_award_btm1.png";
				public const String adventure_award_btm1_png_assetPath = "ui_art/adventure/adventure_award_btm1.png";
				public const String adventure_award_btm2_png = "adventure_award_btm2.png";
				public const String adventure_award_btm2_png_assetPath = "ui_art/adventure/adventure_award_btm2.png";
				public const String adventure_award_btm3_png = "adventure_award_btm3.png";
				public const String adventure_award_btm3_png_assetPath = "ui_art/adventure/adventure_award_btm3.png";
				public const String adventure_award_btm4_png = "adventure_award_btm4.png";
				public const String adventure_award_btm4_png_assetPath = "ui_art/adventure/adventure_award_btm4.png";
				public const String bgd_storybackground_png = "bgd_storybackground.png";
				public const String bgd_storybackground_png_assetPath = "ui_art/adventure/bgd_storybackground.png";
				public const String chapter_contentIco_1_png = "chapter_contentIco_1.png";
				public const String chapter_contentIco_1_png_assetPath = "ui_art/adventure/chapter_contentIco_1.png";
				public const String chapter_contentIco_2_png = "chapter_contentIco_2.png";
				public const String chapter_contentIco_2_png_assetPath = "ui_art/adventure/chapter_contentIco_2.png";
				public const String img_adventureinfo_bg_png = "img_adventureinfo_bg.png";
				public const String img_adventureinfo_bg_png_assetPath = "ui_art/adventure/img_adventureinfo_bg.png";
				public const String img_lock_ico_png = "img_lock_ico.png";
				public const String img_lock_ico_png_assetPath = "ui_art/adventure/img_lock_ico.png";
				public const String img_storybook_box_png = "img_storybook_box.png";
				public const String img_storybook_box_png_assetPath = "ui_art/adventure/img_storybook_box.png";
				public const String img_storybook_boxlight_png = "img_storybook_boxlight.png";
				public const String img_storybook_boxlight_png_assetPath = "ui_art/adventure/img_storybook_boxlight.png";
				public const String img_storybook_enter_png = "img_storybook_enter.png";
				public const String img_storybook_enter_png_assetPath = "ui_art/adventure/img_storybook_enter.png";
				public const String img_storybook_image_01_png = "img_storybook_image_01.png";
				public const String img_storybook_image_01_png_assetPath = "ui_art/adventure/img_storybook_image_01.png";
				public const String img_storybook_info_png = "img_storybook_info.png";
				public const String img_storybook_info_png_assetPath = "ui_art/adventure/img_storybook_info.png";
				public const String img_storybook_namebgd_png = "img_storybook_namebgd.png";
				public const String img_storybook_namebgd_png_assetPath = "ui_art/adventure/img_storybook_namebgd.png";
				public const String img_storyflag_png = "img_storyflag.png";
				public const String img_storyflag_png_assetPath = "ui_art/adventure/img_storyflag.png";
				public const String img_storyname_png = "img_storyname.png";
				public const String img_storyname_png_assetPath = "ui_art/adventure/img_storyname.png";
				public const String right_infoico_btm_png = "right_infoico_btm.png";
				public const String right_infoico_btm_png_assetPath = "ui_art/adventure/right_infoico_btm.png";
				public const String right_info_btm_png = "right_info_btm.png";
				public const String right_info_btm_png_assetPath = "ui_art/adventure/right_info_btm.png";


			}

			
			/// <summary>
			/// Holds background images. The five common backgrounds are told apart only by a
			/// trailing capital letter from A to E.
			/// </summary>
			public sealed class UI_ART_ALLBG
			{
				public const String NAME = "ui_art/allbg.ab";
				public const String bgd_common_backgroundA_png = "bgd_common_backgroundA.png";
				public const String bgd_common_backgroundA_png_assetPath = "ui_art/allbg/bgd_common_backgroundA.png";
				public const String bgd_common_backgroundB_png = "bgd_common_backgroundB.png";
				public const String bgd_common_backgroundB_png_assetPath = "ui_art/allbg/bgd_common_backgroundB.png";
				public const String bgd_common_backgroundC_png = "bgd_common_backgroundC.png";
				public const String bgd_common_backgroundC_png_assetPath = "ui_art/allbg/bgd_common_backgroundC.png";
				public const String bgd_common_backgroundD_png = "bgd_common_backgroundD.png";
				public const String bgd_common_backgroundD_png_assetPath = "ui_art/allbg/bgd_common_backgroundD.png";
				public const String bgd_common_backgroundE_png = "bgd_common_backgroundE.png";
				public const String bgd_common_backgroundE_png_assetPath = "ui_art/allbg/bgd_common_backgroundE.png";
				public const String bgd_riveshine_png = "bgd_riveshine.png";
				public const String bgd_riveshine_png_assetPath = "ui_art/allbg/bgd_riveshine.png";
				public const String blackBg_png = "blackBg.png";
				public const String blackBg_png_assetPath = "ui_art/allbg/blackBg.png";
				public const String img_main_background_png = "img_main_background.png";
				public const String img_main_background_png_assetPath = "ui_art/allbg/img_main_background.png";
				public const String load_main_bg_png = "load_main_bg.png";
				public const String load_main_bg_png_assetPath = "ui_art/allbg/load_main_bg.png";
				/// <summary>
				/// Differs from load_main_bg.png only by the "_en" suffix before the extension; the
				/// two are separate entries in the same bundle.
				/// </summary>
				public const String load_main_bg_en_png = "load_main_bg_en.png";
				public const String load_main_bg_en_png_assetPath = "ui_art/allbg/load_main_bg_en.png";
				public const String tushuguan_png = "tushuguan.png";
				public const String tushuguan_png_assetPath = "ui_art/allbg/tushuguan.png";
				public const String userinfobg_png = "userinfobg.png";
				public const String userinfobg_png_assetPath = "ui_art/allbg/userinfobg.png";
				public const String yishiting_png = "yishiting.png";
				public const String yishiting_png_assetPath = "ui_art/allbg/yishiting.png";


			}

			
			/// <summary>
			/// Holds ".controller" and ".anim" files rather than images. Their extensions become
			/// _controller and _anim in the identifiers, following the same "." to "_" rule.
			/// </summary>
			public sealed class UI_ART_ANIMATION
			{
				public const String NAME = "ui_art/animation.ab";
				public const String Canvas_controller = "Canvas.controller";
				public const String Canvas_controller_assetPath = "ui_art/animation/Canvas.controller";
				public const String CardDeckAnime_anim = "CardDeckAnime.anim";
				public const String CardDeckAnime_anim_assetPath = "ui_art/animation/CardDeckAnime.anim";
				public const String DeckAnim_controller = "DeckAnim.controller";
				public const String DeckAnim_controller_assetPath = "ui_art/animation/DeckAnim.controller";
				/// <summary>
				/// The controller file is spelt "fiveInsideCircl" while the animation below is
				/// "fiveInsideCircle". Each constant copies its file name exactly as written, so
				/// the two names differ by one letter.
				/// </summary>
				public const String fiveInsideCircl_controller = "fiveInsideCircl.controller";
				public const String fiveInsideCircl_controller_assetPath = "ui_art/animation/fiveInsideCircl.controller";
				public const String fiveInsideCircle_anim = "fiveInsideCircle.anim";
				public const String fiveInsideCircle_anim_assetPath = "ui_art/animation/fiveInsideCircle.anim";
				public const String img_match_rotA_controller = "img_match_rotA.controller";
				public const String img_match_rotA_controller_assetPath = "ui_art/animation/img_match_rotA.controller";
				public const String Matching_anim = "Matching.anim";
				public const String Matching_anim_assetPath = "ui_art/animation/Matching.anim";
				/// <summary>
				/// The controllers are named threeCircleLeft and threeCircleRight, and the
				/// animations threeInsideCircleLeft and threeInsideCircleRight. Their base names
				/// differ, so these constants do not show which controller goes with which
				/// animation.
				/// </summary>
				public const String threeCircleLeft_controller = "threeCircleLeft.controller";
				public const String threeCircleLeft_controller_assetPath = "ui_art/animation/threeCircleLeft.controller";
				public const String threeCircleRight_controller = "threeCircleRight.controller";
				public const String threeCircleRight_controller_assetPath = "ui_art/animation/threeCircleRight.controller";
				public const String threeInsideCircleLeft_anim = "threeInsideCircleLeft.anim";
				public const String threeInsideCircleLeft_anim_assetPath = "ui_art/animation/threeInsideCircleLeft.anim";
				public const String threeInsideCircleRight_anim = "threeInsideCircleRight.anim";
				public const String threeInsideCircleRight_anim_assetPath = "ui_art/animation/threeInsideCircleRight.anim";


			}

			
			/// <summary>
			/// Holds four images whose names all carry "fstpay". Their asset paths sit under
			/// ui_art/artfirstmoney/, matching the bundle path minus ".ab".
			/// </summary>
			public sealed class UI_ART_ARTFIRSTMONEY
			{
				/// <summary>
				/// Like every NAME in this file, this value ends in ".ab". Its assetPath siblings
				/// are this text minus those three characters, plus "/" and the file name. A new
				/// entry added here has to follow the same rule, or the bare name and its path stop
				/// agreeing.
				/// </summary>
				public const String NAME = "ui_art/artfirstmoney.ab";
				public const String bgd_ad_fstpay_png = "bgd_ad_fstpay.png";
				public const String bgd_ad_fstpay_png_assetPath = "ui_art/artfirstmoney/bgd_ad_fstpay.png";
				public const String img_ad_fstpay_itembox_png = "img_ad_fstpay_itembox.png";
				public const String img_ad_fstpay_itembox_png_assetPath = "ui_art/artfirstmoney/img_ad_fstpay_itembox.png";
				public const String img_ad_fstpay_itemnum_png = "img_ad_fstpay_itemnum.png";
				public const String img_ad_fstpay_itemnum_png_assetPath = "ui_art/artfirstmoney/img_ad_fstpay_itemnum.png";
				public const String img_ad_fstpay_title_png = "img_ad_fstpay_title.png";
				public const String img_ad_fstpay_title_png_assetPath = "ui_art/artfirstmoney/img_ad_fstpay_title.png";


			}

			

		}

	}

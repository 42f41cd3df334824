/*
 * Maps asset bundles, and the files inside them, to string constants, so other code can name a
 * bundle or an asset through an identifier the compiler checks instead of a loose literal. The
 * outer class AB only holds the nested classes; each nested sealed class stands for one bundle,
 * keeps that bundle's path in NAME, and gives each of its assets a bare file name plus an
 * _assetPath that joins the bundle's folder with that file name. Nothing here holds state or runs
 * code, since every member is a const string. An asset constant belongs with the NAME of its own
 * class, and a NAME and an asset constant from different classes do not describe one file.
 */
namespace BrinoVex
{
	public sealed partial class AB
	{
		/// <summary>
		/// Groups the constants for one bundle. The class name follows the bundle path:
		/// "ui_art/taskart/newtask/chengjiu.ab" loses ".ab", its slashes become underscores and its
		/// letters are upper-cased, giving UI_ART_TASKART_NEWTASK_CHENGJIU. NAME holds the
		/// lower-case path relative to ArtResources, while the summary shows the full path starting
		/// with "Assets/ArtResources/". The constant leaves that prefix out, so anything that needs
		/// the full path must add it back.
		/// </summary>
		public sealed class UI_ART_TASKART_NEWTASK_CHENGJIU
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/taskart/newtask/chengjiu.ab
			/// </summary>
			public const string NAME = "ui_art/taskart/newtask/chengjiu.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/btn_task_goto_arrow.png
			/// </summary>
			public const string btn_task_goto_arrow_png = "btn_task_goto_arrow.png";
			/// <summary>
			/// Each asset gets two constants. The first is the bare file name. The second, named by
			/// adding _assetPath, is NAME with ".ab" cut off, then a slash, then the file name:
			/// "ui_art/taskart/newtask/chengjiu.ab" becomes "ui_art/taskart/newtask/chengjiu",
			/// which gives "ui_art/taskart/newtask/chengjiu/btn_task_goto_arrow.png". Nothing ties
			/// the two strings together at compile time, so renaming a file means editing both of
			/// them.
			/// </summary>
			public const string btn_task_goto_arrow_png_assetPath = "ui_art/taskart/newtask/chengjiu/btn_task_goto_arrow.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/btn_task_refresh_default.png
			/// </summary>
			public const string btn_task_refresh_default_png = "btn_task_refresh_default.png";
			/// <summary>
			/// btn_task_refresh_default.png and btn_task_refresh_light.png differ only in their
			/// last word and sit in the same bundle. Code that switches between the two images
			/// changes only the asset constant and keeps the same NAME.
			/// </summary>
			public const string btn_task_refresh_default_png_assetPath = "ui_art/taskart/newtask/chengjiu/btn_task_refresh_default.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/btn_task_refresh_light.png
			/// </summary>
			public const string btn_task_refresh_light_png = "btn_task_refresh_light.png";
			public const string btn_task_refresh_light_png_assetPath = "ui_art/taskart/newtask/chengjiu/btn_task_refresh_light.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/dute_Icon.png
			/// </summary>
			public const string dute_Icon_png = "dute_Icon.png";
			public const string dute_Icon_png_assetPath = "ui_art/taskart/newtask/chengjiu/dute_Icon.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/dute_kuang.png
			/// </summary>
			public const string dute_kuang_png = "dute_kuang.png";
			public const string dute_kuang_png_assetPath = "ui_art/taskart/newtask/chengjiu/dute_kuang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/dute_liang.png
			/// </summary>
			public const string dute_liang_png = "dute_liang.png";
			public const string dute_liang_png_assetPath = "ui_art/taskart/newtask/chengjiu/dute_liang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/dute_putong.png
			/// </summary>
			public const string dute_putong_png = "dute_putong.png";
			public const string dute_putong_png_assetPath = "ui_art/taskart/newtask/chengjiu/dute_putong.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/dute_suo.png
			/// </summary>
			public const string dute_suo_png = "dute_suo.png";
			public const string dute_suo_png_assetPath = "ui_art/taskart/newtask/chengjiu/dute_suo.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/jingying_Icon.png
			/// </summary>
			public const string jingying_Icon_png = "jingying_Icon.png";
			/// <summary>
			/// The same five endings, Icon, kuang, liang, putong and suo, repeat here for jingying
			/// as they did for dute, and they come again below for laobing and xinshou. The class
			/// therefore holds a full grid of four prefixes by five endings, plus the three
			/// btn_task images, for 23 assets in all. A new prefix that follows the pattern needs
			/// five new pairs of constants.
			/// </summary>
			public const string jingying_Icon_png_assetPath = "ui_art/taskart/newtask/chengjiu/jingying_Icon.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/jingying_kuang.png
			/// </summary>
			public const string jingying_kuang_png = "jingying_kuang.png";
			public const string jingying_kuang_png_assetPath = "ui_art/taskart/newtask/chengjiu/jingying_kuang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/jingying_liang.png
			/// </summary>
			public const string jingying_liang_png = "jingying_liang.png";
			public const string jingying_liang_png_assetPath = "ui_art/taskart/newtask/chengjiu/jingying_liang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/jingying_putong.png
			/// </summary>
			public const string jingying_putong_png = "jingying_putong.png";
			public const string jingying_putong_png_assetPath = "ui_art/taskart/newtask/chengjiu/jingying_putong.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/jingying_suo.png
			/// </summary>
			public const string jingying_suo_png = "jingying_suo.png";
			public const string jingying_suo_png_assetPath = "ui_art/taskart/newtask/chengjiu/jingying_suo.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/laobing_Icon.png
			/// </summary>
			public const string laobing_Icon_png = "laobing_Icon.png";
			public const string laobing_Icon_png_assetPath = "ui_art/taskart/newtask/chengjiu/laobing_Icon.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/laobing_kuang.png
			/// </summary>
			public const string laobing_kuang_png = "laobing_kuang.png";
			public const string laobing_kuang_png_assetPath = "ui_art/taskart/newtask/chengjiu/laobing_kuang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/laobing_liang.png
			/// </summary>
			public const string laobing_liang_png = "laobing_liang.png";
			public const string laobing_liang_png_assetPath = "ui_art/taskart/newtask/chengjiu/laobing_liang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/laobing_putong.png
			/// </summary>
			public const string laobing_putong_png = "laobing_putong.png";
			public const string laobing_putong_png_assetPath = "ui_art/taskart/newtask/chengjiu/laobing_putong.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/laobing_suo.png
			/// </summary>
			public const string laobing_suo_png = "laobing_suo.png";
			public const string laobing_suo_png_assetPath = "ui_art/taskart/newtask/chengjiu/laobing_suo.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/xinshou_Icon.png
			/// </summary>
			public const string xinshou_Icon_png = "xinshou_Icon.png";
			public const string xinshou_Icon_png_assetPath = "ui_art/taskart/newtask/chengjiu/xinshou_Icon.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/xinshou_kuang.png
			/// </summary>
			public const string xinshou_kuang_png = "xinshou_kuang.png";
			public const string xinshou_kuang_png_assetPath = "ui_art/taskart/newtask/chengjiu/xinshou_kuang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/xinshou_liang.png
			/// </summary>
			public const string xinshou_liang_png = "xinshou_liang.png";
			public const string xinshou_liang_png_assetPath = "ui_art/taskart/newtask/chengjiu/xinshou_liang.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/xinshou_putong.png
			/// </summary>
			public const string xinshou_putong_png = "xinshou_putong.png";
			public const string xinshou_putong_png_assetPath = "ui_art/taskart/newtask/chengjiu/xinshou_putong.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/taskart/newtask/chengjiu/xinshou_suo.png
			/// </summary>
			public const string xinshou_suo_png = "xinshou_suo.png";
			/// <summary>
			/// xinshou_suo.png closes the grid. Like every other entry in this class, its assetPath
			/// repeats the "ui_art/taskart/newtask/chengjiu/" folder, so a change to the bundle
			/// path has to be made in NAME and in all 23 assetPath strings.
			/// </summary>
			public const string xinshou_suo_png_assetPath = "ui_art/taskart/newtask/chengjiu/xinshou_suo.png";
		}
		
		/// <summary>
		/// Holds the constants for the "ui_art/transaction/transapopu.ab" bundle, which has 19
		/// images. The class name again mirrors the path: TRANSACTION and TRANSAPOPU are the two
		/// path segments under ui_art, upper-cased and joined with an underscore.
		/// </summary>
		public sealed class UI_ART_TRANSACTION_TRANSAPOPU
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/transaction/transapopu.ab
			/// </summary>
			public const string NAME = "ui_art/transaction/transapopu.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/arrow.png
			/// </summary>
			public const string arrow_png = "arrow.png";
			/// <summary>
			/// The bare name "arrow.png" is short and generic and is unique only inside this
			/// bundle. Where the bundle cannot be told from context, the _assetPath form,
			/// "ui_art/transaction/transapopu/arrow.png", is the one that points to a single file.
			/// </summary>
			public const string arrow_png_assetPath = "ui_art/transaction/transapopu/arrow.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/bgd_buy.png
			/// </summary>
			public const string bgd_buy_png = "bgd_buy.png";
			public const string bgd_buy_png_assetPath = "ui_art/transaction/transapopu/bgd_buy.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/bgd_buyleftphotoA.png
			/// </summary>
			public const string bgd_buyleftphotoA_png = "bgd_buyleftphotoA.png";
			/// <summary>
			/// bgd_buyleftphotoA_png keeps the capital A from the file name. The three
			/// bgd_buyleftphoto entries share a prefix but are separate files, so each one needs
			/// its own pair of constants.
			/// </summary>
			public const string bgd_buyleftphotoA_png_assetPath = "ui_art/transaction/transapopu/bgd_buyleftphotoA.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/bgd_buyleftphotoback.png
			/// </summary>
			public const string bgd_buyleftphotoback_png = "bgd_buyleftphotoback.png";
			public const string bgd_buyleftphotoback_png_assetPath = "ui_art/transaction/transapopu/bgd_buyleftphotoback.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/bgd_buyleftphototitle.png
			/// </summary>
			public const string bgd_buyleftphototitle_png = "bgd_buyleftphototitle.png";
			public const string bgd_buyleftphototitle_png_assetPath = "ui_art/transaction/transapopu/bgd_buyleftphototitle.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/btn_selectnumgroup.png
			/// </summary>
			public const string btn_selectnumgroup_png = "btn_selectnumgroup.png";
			public const string btn_selectnumgroup_png_assetPath = "ui_art/transaction/transapopu/btn_selectnumgroup.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/btn_selectnumgrouplight.png
			/// </summary>
			public const string btn_selectnumgrouplight_png = "btn_selectnumgrouplight.png";
			/// <summary>
			/// These fields are const, so they can serve as case labels in a switch or as attribute
			/// arguments, which a static readonly string cannot. In exchange, their values are
			/// copied into every assembly that uses them at compile time, so a changed value takes
			/// effect there only after those assemblies are rebuilt.
			/// </summary>
			public const string btn_selectnumgrouplight_png_assetPath = "ui_art/transaction/transapopu/btn_selectnumgrouplight.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/btn_textinput.png
			/// </summary>
			public const string btn_textinput_png = "btn_textinput.png";
			public const string btn_textinput_png_assetPath = "ui_art/transaction/transapopu/btn_textinput.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicon1.png
			/// </summary>
			public const string img_bgicon1_png = "img_bgicon1.png";
			/// <summary>
			/// img_bgicon1.png through img_bgicon5.png are numbered without zero padding. Constants
			/// cannot be picked by index, so code that selects one of the five by number has to map
			/// the number to the constant itself, for example with a switch or an array of these
			/// values. Building "img_bgicon" + 3 + ".png" gives the same string as img_bgicon3_png,
			/// but without any compile-time check that the entry exists.
			/// </summary>
			public const string img_bgicon1_png_assetPath = "ui_art/transaction/transapopu/img_bgicon1.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicon2.png
			/// </summary>
			public const string img_bgicon2_png = "img_bgicon2.png";
			public const string img_bgicon2_png_assetPath = "ui_art/transaction/transapopu/img_bgicon2.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicon3.png
			/// </summary>
			public const string img_bgicon3_png = "img_bgicon3.png";
			public const string img_bgicon3_png_assetPath = "ui_art/transaction/transapopu/img_bgicon3.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicon4.png
			/// </summary>
			public const string img_bgicon4_png = "img_bgicon4.png";
			public const string img_bgicon4_png_assetPath = "ui_art/transaction/transapopu/img_bgicon4.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicon5.png
			/// </summary>
			public const string img_bgicon5_png = "img_bgicon5.png";
			public const string img_bgicon5_png_assetPath = "ui_art/transaction/transapopu/img_bgicon5.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicontoLess.png
			/// </summary>
			public const string img_bgicontoLess_png = "img_bgicontoLess.png";
			/// <summary>
			/// img_bgicontoLess.png and img_bgicontoLess2.png are distinct files, as are the two
			/// toMore images below. The trailing 2 is part of the name, not an index. The
			/// unnumbered file comes first because after "Less" a "." (46) meets a "2" (50), and
			/// the dot sorts lower.
			/// </summary>
			public const string img_bgicontoLess_png_assetPath = "ui_art/transaction/transapopu/img_bgicontoLess.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicontoLess2.png
			/// </summary>
			public const string img_bgicontoLess2_png = "img_bgicontoLess2.png";
			public const string img_bgicontoLess2_png_assetPath = "ui_art/transaction/transapopu/img_bgicontoLess2.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicontoMore.png
			/// </summary>
			public const string img_bgicontoMore_png = "img_bgicontoMore.png";
			public const string img_bgicontoMore_png_assetPath = "ui_art/transaction/transapopu/img_bgicontoMore.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicontoMore2.png
			/// </summary>
			public const string img_bgicontoMore2_png = "img_bgicontoMore2.png";
			public const string img_bgicontoMore2_png_assetPath = "ui_art/transaction/transapopu/img_bgicontoMore2.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_bgicontoNow.png
			/// </summary>
			public const string img_bgicontoNow_png = "img_bgicontoNow.png";
			public const string img_bgicontoNow_png_assetPath = "ui_art/transaction/transapopu/img_bgicontoNow.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/transaction/transapopu/img_texthead.png
			/// </summary>
			public const string img_texthead_png = "img_texthead.png";
			/// <summary>
			/// img_texthead.png ends this class. Across the bundle the entries run in
			/// case-insensitive alphabetical order of their file names; for example, bgd_buy.png
			/// comes before bgd_buyleftphotoA.png because "." sorts before "l". Keeping that order
			/// makes it easy to see where a new entry belongs.
			/// </summary>
			public const string img_texthead_png_assetPath = "ui_art/transaction/transapopu/img_texthead.png";
		}
		
		/// <summary>
		/// The extendedimage bundle holds a single image, page_outline.png. Its assetPath,
		/// "ui_art/worldoutline/extendedimage/page_outline.png", is built from NAME in the same way
		/// as every other entry.
		/// </summary>
		public sealed class UI_ART_WORLDOUTLINE_EXTENDEDIMAGE
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/extendedimage.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/extendedimage.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/extendedimage/page_outline.png
			/// </summary>
			public const string page_outline_png = "page_outline.png";
			public const string page_outline_png_assetPath = "ui_art/worldoutline/extendedimage/page_outline.png";
		}
		
		/// <summary>
		/// This class declares only NAME and no asset constants, so it can name the
		/// "ui_art/worldoutline/keywords.ab" bundle but offers nothing to look up inside it. Its
		/// path is not a folder prefix of the keywords bundles further down. Those start with
		/// "ui_art/worldoutline/keywords/", with a slash where this one has ".ab", so the bundle
		/// file and that folder are separate paths.
		/// </summary>
		public sealed class UI_ART_WORLDOUTLINE_KEYWORDS
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/keywords.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/keywords.ab";
		}
		
		/// <summary>
		/// Holds the 11 images of "ui_art/worldoutline/new.ab". Every file name begins with
		/// img_worldview_, and every assetPath starts with the folder "ui_art/worldoutline/new/".
		/// </summary>
		public sealed class UI_ART_WORLDOUTLINE_NEW
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/new.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/new.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_articlebgd.png
			/// </summary>
			public const string img_worldview_articlebgd_png = "img_worldview_articlebgd.png";
			public const string img_worldview_articlebgd_png_assetPath = "ui_art/worldoutline/new/img_worldview_articlebgd.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_cardoutline.png
			/// </summary>
			public const string img_worldview_cardoutline_png = "img_worldview_cardoutline.png";
			public const string img_worldview_cardoutline_png_assetPath = "ui_art/worldoutline/new/img_worldview_cardoutline.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_listselect 2.png
			/// </summary>
			public const string img_worldview_listselect_2_png = "img_worldview_listselect 2.png";
			/// <summary>
			/// This file name contains a space. The identifier replaces the space with an
			/// underscore, img_worldview_listselect_2_png, but the value keeps
			/// "img_worldview_listselect 2.png" with the space. Code that rebuilds the name from
			/// the identifier, or that trims or splits names on spaces, would ask for a name this
			/// class does not list. Passing the constant as it stands keeps the exact name.
			/// </summary>
			public const string img_worldview_listselect_2_png_assetPath = "ui_art/worldoutline/new/img_worldview_listselect 2.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_listselect.png
			/// </summary>
			public const string img_worldview_listselect_png = "img_worldview_listselect.png";
			/// <summary>
			/// img_worldview_listselect.png is listed after the name with the space because the two
			/// names agree up to "listselect", then a space (32) meets a "." (46), and the space
			/// sorts first.
			/// </summary>
			public const string img_worldview_listselect_png_assetPath = "ui_art/worldoutline/new/img_worldview_listselect.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_listunselect.png
			/// </summary>
			public const string img_worldview_listunselect_png = "img_worldview_listunselect.png";
			public const string img_worldview_listunselect_png_assetPath = "ui_art/worldoutline/new/img_worldview_listunselect.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_titleline.png
			/// </summary>
			public const string img_worldview_titleline_png = "img_worldview_titleline.png";
			public const string img_worldview_titleline_png_assetPath = "ui_art/worldoutline/new/img_worldview_titleline.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_typeicon01.png
			/// </summary>
			public const string img_worldview_typeicon01_png = "img_worldview_typeicon01.png";
			/// <summary>
			/// The type icons are numbered with two digits, 01 to 04, unlike the unpadded
			/// img_bgicon1 to img_bgicon5 of the transaction bundle. Code that formats an index
			/// into this name needs a two-digit format, with 3 becoming "03", to reach
			/// img_worldview_typeicon03.png.
			/// </summary>
			public const string img_worldview_typeicon01_png_assetPath = "ui_art/worldoutline/new/img_worldview_typeicon01.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_typeicon02.png
			/// </summary>
			public const string img_worldview_typeicon02_png = "img_worldview_typeicon02.png";
			public const string img_worldview_typeicon02_png_assetPath = "ui_art/worldoutline/new/img_worldview_typeicon02.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_typeicon03.png
			/// </summary>
			public const string img_worldview_typeicon03_png = "img_worldview_typeicon03.png";
			public const string img_worldview_typeicon03_png_assetPath = "ui_art/worldoutline/new/img_worldview_typeicon03.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_typeicon04.png
			/// </summary>
			public const string img_worldview_typeicon04_png = "img_worldview_typeicon04.png";
			public const string img_worldview_typeicon04_png_assetPath = "ui_art/worldoutline/new/img_worldview_typeicon04.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/new/img_worldview_typeiconbgd.png
			/// </summary>
			public const string img_worldview_typeiconbgd_png = "img_worldview_typeiconbgd.png";
			/// <summary>
			/// img_worldview_typeiconbgd.png shares the typeicon prefix but has no number. It sorts
			/// after typeicon04 because a letter sorts after a digit.
			/// </summary>
			public const string img_worldview_typeiconbgd_png_assetPath = "ui_art/worldoutline/new/img_worldview_typeiconbgd.png";
		}
		
		/// <summary>
		/// Holds four search-bar buttons. Three names end in a single capital letter, E, G or Z,
		/// and only Z has a Light variant, btn_search_typeZLight.png. Adding "Light" to either of
		/// the other two letters gives a name this class does not list.
		/// </summary>
		public sealed class UI_ART_WORLDOUTLINE_SEARCHBAR
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/searchbar.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/searchbar.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/searchbar/btn_search_typeE.png
			/// </summary>
			public const string btn_search_typeE_png = "btn_search_typeE.png";
			public const string btn_search_typeE_png_assetPath = "ui_art/worldoutline/searchbar/btn_search_typeE.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/searchbar/btn_search_typeG.png
			/// </summary>
			public const string btn_search_typeG_png = "btn_search_typeG.png";
			public const string btn_search_typeG_png_assetPath = "ui_art/worldoutline/searchbar/btn_search_typeG.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/searchbar/btn_search_typeZ.png
			/// </summary>
			public const string btn_search_typeZ_png = "btn_search_typeZ.png";
			public const string btn_search_typeZ_png_assetPath = "ui_art/worldoutline/searchbar/btn_search_typeZ.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/searchbar/btn_search_typeZLight.png
			/// </summary>
			public const string btn_search_typeZLight_png = "btn_search_typeZLight.png";
			public const string btn_search_typeZLight_png_assetPath = "ui_art/worldoutline/searchbar/btn_search_typeZLight.png";
		}
		
		/// <summary>
		/// This bundle sits one folder deeper, under keywords, and the class name carries the extra
		/// segment: "ui_art/worldoutline/keywords/public.ab" becomes
		/// UI_ART_WORLDOUTLINE_KEYWORDS_PUBLIC. Because the name also starts with
		/// UI_ART_WORLDOUTLINE_KEYWORDS, the two classes are easy to confuse, but the shorter one
		/// has no asset constants at all.
		/// </summary>
		public sealed class UI_ART_WORLDOUTLINE_KEYWORDS_PUBLIC
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/keywords/public.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/keywords/public.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/public/all_left_bg.png
			/// </summary>
			public const string all_left_bg_png = "all_left_bg.png";
			/// <summary>
			/// The assetPath follows the deeper path. NAME "ui_art/worldoutline/keywords/public.ab"
			/// minus ".ab", plus "/all_left_bg.png", gives
			/// "ui_art/worldoutline/keywords/public/all_left_bg.png".
			/// </summary>
			public const string all_left_bg_png_assetPath = "ui_art/worldoutline/keywords/public/all_left_bg.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/public/bg_keywrold_main.png
			/// </summary>
			public const string bg_keywrold_main_png = "bg_keywrold_main.png";
			public const string bg_keywrold_main_png_assetPath = "ui_art/worldoutline/keywords/public/bg_keywrold_main.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/public/keyword_light.png
			/// </summary>
			public const string keyword_light_png = "keyword_light.png";
			public const string keyword_light_png_assetPath = "ui_art/worldoutline/keywords/public/keyword_light.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/public/keyword_nod_onselect.png
			/// </summary>
			public const string keyword_nod_onselect_png = "keyword_nod_onselect.png";
			public const string keyword_nod_onselect_png_assetPath = "ui_art/worldoutline/keywords/public/keyword_nod_onselect.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/public/keyworld_space.png
			/// </summary>
			public const string keyworld_space_png = "keyworld_space.png";
			public const string keyworld_space_png_assetPath = "ui_art/worldoutline/keywords/public/keyworld_space.png";
		}
		
		/// <summary>
		/// styleone, styleoneicon, stylethreeicon, styletwo and styletwoicon are five sibling
		/// bundles under keywords, and each class below covers exactly one of them. No class joins
		/// a style bundle with its icon bundle, so code that needs images from both has to use both
		/// NAME constants.
		/// </summary>
		public sealed class UI_ART_WORLDOUTLINE_KEYWORDS_STYLEONE
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/keywords/styleone.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/keywords/styleone.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styleone/keyword_scroll_bg.png
			/// </summary>
			public const string keyword_scroll_bg_png = "keyword_scroll_bg.png";
			public const string keyword_scroll_bg_png_assetPath = "ui_art/worldoutline/keywords/styleone/keyword_scroll_bg.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styleone/keyword_scroll_handle.png
			/// </summary>
			public const string keyword_scroll_handle_png = "keyword_scroll_handle.png";
			public const string keyword_scroll_handle_png_assetPath = "ui_art/worldoutline/keywords/styleone/keyword_scroll_handle.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styleone/keyword_unknown.png
			/// </summary>
			public const string keyword_unknown_png = "keyword_unknown.png";
			public const string keyword_unknown_png_assetPath = "ui_art/worldoutline/keywords/styleone/keyword_unknown.png";
		}
		
		/// <summary>
		/// STYLEONEICON holds one image whose bare name is just "one.png". STYLETWOICON further
		/// down holds a file with the very same bare name.
		/// </summary>
		public sealed class UI_ART_WORLDOUTLINE_KEYWORDS_STYLEONEICON
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/keywords/styleoneicon.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/keywords/styleoneicon.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styleoneicon/one.png
			/// </summary>
			public const string one_png = "one.png";
			public const string one_png_assetPath = "ui_art/worldoutline/keywords/styleoneicon/one.png";
		}
		
		public sealed class UI_ART_WORLDOUTLINE_KEYWORDS_STYLETHREEICON
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/keywords/stylethreeicon.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/keywords/stylethreeicon.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/stylethreeicon/three.png
			/// </summary>
			public const string three_png = "three.png";
			public const string three_png_assetPath = "ui_art/worldoutline/keywords/stylethreeicon/three.png";
		}
		
		public sealed class UI_ART_WORLDOUTLINE_KEYWORDS_STYLETWO
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/keywords/styletwo.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/keywords/styletwo.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styletwo/type_three_large.png
			/// </summary>
			public const string type_three_large_png = "type_three_large.png";
			/// <summary>
			/// The styletwo images start with type_three and type_two rather than styletwo, so the
			/// file name alone does not show which bundle holds the file. Only the class, or the
			/// folder in the assetPath, places type_three_large.png in
			/// "ui_art/worldoutline/keywords/styletwo".
			/// </summary>
			public const string type_three_large_png_assetPath = "ui_art/worldoutline/keywords/styletwo/type_three_large.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styletwo/type_three_tint.png
			/// </summary>
			public const string type_three_tint_png = "type_three_tint.png";
			public const string type_three_tint_png_assetPath = "ui_art/worldoutline/keywords/styletwo/type_three_tint.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styletwo/type_two_bg.png
			/// </summary>
			public const string type_two_bg_png = "type_two_bg.png";
			public const string type_two_bg_png_assetPath = "ui_art/worldoutline/keywords/styletwo/type_two_bg.png";
		}
		
		public sealed class UI_ART_WORLDOUTLINE_KEYWORDS_STYLETWOICON
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_art/worldoutline/keywords/styletwoicon.ab
			/// </summary>
			public const string NAME = "ui_art/worldoutline/keywords/styletwoicon.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styletwoicon/keyword.png
			/// </summary>
			public const string keyword_png = "keyword.png";
			public const string keyword_png_assetPath = "ui_art/worldoutline/keywords/styletwoicon/keyword.png";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_art/worldoutline/keywords/styletwoicon/one.png
			/// </summary>
			public const string one_png = "one.png";
			/// <summary>
			/// one_png here has the same identifier and the same value, "one.png", as one_png in
			/// UI_ART_WORLDOUTLINE_KEYWORDS_STYLEONEICON. Only the assetPath values differ:
			/// ".../styletwoicon/one.png" against ".../styleoneicon/one.png". Code must qualify the
			/// constant with its class and pair it with that same class's NAME, or it will reach
			/// the other bundle's one.png.
			/// </summary>
			public const string one_png_assetPath = "ui_art/worldoutline/keywords/styletwoicon/one.png";
		}
		
		/// <summary>
		/// From here on the bundles live under ui_prefab rather than ui_art. For .prefab files the
		/// identifier drops the extension, so ActivityPanel is the constant for
		/// "ActivityPanel.prefab", while the images above keep a _png suffix.
		/// ActivityPanel_assetPath is still the identifier plus _assetPath.
		/// </summary>
		public sealed class UI_PREFAB_ACTVITY
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/actvity.ab
			/// </summary>
			public const string NAME = "ui_prefab/actvity.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/actvity/ActivityPanel.prefab
			/// </summary>
			public const string ActivityPanel = "ActivityPanel.prefab";
			public const string ActivityPanel_assetPath = "ui_prefab/actvity/ActivityPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/actvity/ActivityPanelold.prefab
			/// </summary>
			public const string ActivityPanelold = "ActivityPanelold.prefab";
			/// <summary>
			/// ActivityPanelold.prefab is a separate prefab in the same bundle, so ActivityPanel
			/// and ActivityPanelold each have their own pair. Both assetPaths share the
			/// "ui_prefab/actvity" folder taken from NAME.
			/// </summary>
			public const string ActivityPanelold_assetPath = "ui_prefab/actvity/ActivityPanelold.prefab";
		}
		
		/// <summary>
		/// Holds seven prefabs from "ui_prefab/adventureprefab.ab". Five of them start with
		/// Adventure, but LevelDescribe and RewardItem do not, even though they belong to the same
		/// bundle and share its folder.
		/// </summary>
		public sealed class UI_PREFAB_ADVENTUREPREFAB
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/adventureprefab.ab
			/// </summary>
			public const string NAME = "ui_prefab/adventureprefab.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/adventureprefab/AdventureBattleArea.prefab
			/// </summary>
			public const string AdventureBattleArea = "AdventureBattleArea.prefab";
			public const string AdventureBattleArea_assetPath = "ui_prefab/adventureprefab/AdventureBattleArea.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/adventureprefab/AdventureChapter.prefab
			/// </summary>
			public const string AdventureChapter = "AdventureChapter.prefab";
			public const string AdventureChapter_assetPath = "ui_prefab/adventureprefab/AdventureChapter.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/adventureprefab/AdventureChouseCarGroup.prefab
			/// </summary>
			public const string AdventureChouseCarGroup = "AdventureChouseCarGroup.prefab";
			public const string AdventureChouseCarGroup_assetPath = "ui_prefab/adventureprefab/AdventureChouseCarGroup.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/adventureprefab/AdventureLevel.prefab
			/// </summary>
			public const string AdventureLevel = "AdventureLevel.prefab";
			public const string AdventureLevel_assetPath = "ui_prefab/adventureprefab/AdventureLevel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/adventureprefab/AdventurePanel.prefab
			/// </summary>
			public const string AdventurePanel = "AdventurePanel.prefab";
			public const string AdventurePanel_assetPath = "ui_prefab/adventureprefab/AdventurePanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/adventureprefab/LevelDescribe.prefab
			/// </summary>
			public const string LevelDescribe = "LevelDescribe.prefab";
			public const string LevelDescribe_assetPath = "ui_prefab/adventureprefab/LevelDescribe.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/adventureprefab/RewardItem.prefab
			/// </summary>
			public const string RewardItem = "RewardItem.prefab";
			/// <summary>
			/// RewardItem_assetPath, "ui_prefab/adventureprefab/RewardItem.prefab", keeps the
			/// prefab's mixed case after a lower-case folder. Only the part taken from NAME is
			/// lower-case in these paths.
			/// </summary>
			public const string RewardItem_assetPath = "ui_prefab/adventureprefab/RewardItem.prefab";
		}
		
		/// <summary>
		/// Holds five prefabs. Identifiers keep the case of the file name even when it starts
		/// lower-case, as with cardLineviewImg and showCard, so a search for CardLineviewImg or
		/// ShowCard finds nothing.
		/// </summary>
		public sealed class UI_PREFAB_BACKPACKGROUP
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/backpackgroup.ab
			/// </summary>
			public const string NAME = "ui_prefab/backpackgroup.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/backpackgroup/BackPackGroupPanel.prefab
			/// </summary>
			public const string BackPackGroupPanel = "BackPackGroupPanel.prefab";
			public const string BackPackGroupPanel_assetPath = "ui_prefab/backpackgroup/BackPackGroupPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/backpackgroup/cardLineviewImg.prefab
			/// </summary>
			public const string cardLineviewImg = "cardLineviewImg.prefab";
			public const string cardLineviewImg_assetPath = "ui_prefab/backpackgroup/cardLineviewImg.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/backpackgroup/DeckIcon.prefab
			/// </summary>
			public const string DeckIcon = "DeckIcon.prefab";
			public const string DeckIcon_assetPath = "ui_prefab/backpackgroup/DeckIcon.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/backpackgroup/NewCard.prefab
			/// </summary>
			public const string NewCard = "NewCard.prefab";
			public const string NewCard_assetPath = "ui_prefab/backpackgroup/NewCard.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/backpackgroup/showCard.prefab
			/// </summary>
			public const string showCard = "showCard.prefab";
			public const string showCard_assetPath = "ui_prefab/backpackgroup/showCard.prefab";
		}
		
		public sealed class UI_PREFAB_BOOK
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/book.ab
			/// </summary>
			public const string NAME = "ui_prefab/book.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/book/BookPage.prefab
			/// </summary>
			public const string BookPage = "BookPage.prefab";
			public const string BookPage_assetPath = "ui_prefab/book/BookPage.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/book/BookPage1.prefab
			/// </summary>
			public const string BookPage1 = "BookPage1.prefab";
			/// <summary>
			/// BookPage and BookPage1 name two different prefabs, and the 1 is part of the file
			/// name. BookPage_assetPath is therefore "ui_prefab/book/BookPage.prefab" and
			/// BookPage1_assetPath is "ui_prefab/book/BookPage1.prefab".
			/// </summary>
			public const string BookPage1_assetPath = "ui_prefab/book/BookPage1.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/book/Cardbook.prefab
			/// </summary>
			public const string Cardbook = "Cardbook.prefab";
			public const string Cardbook_assetPath = "ui_prefab/book/Cardbook.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/book/cardSlot.prefab
			/// </summary>
			public const string cardSlot = "cardSlot.prefab";
			public const string cardSlot_assetPath = "ui_prefab/book/cardSlot.prefab";
		}
		
		/// <summary>
		/// Holds seven prefabs. The folder is lower-case, cardsdetailspanel, while the prefab names
		/// are mixed case, so each assetPath joins the two, as in
		/// "ui_prefab/cardsdetailspanel/CardDetailsPanel.prefab". The folder reads
		/// cardsdetailspanel and the prefab reads CardDetailsPanel, so neither name can be derived
		/// from the other.
		/// </summary>
		public sealed class UI_PREFAB_CARDSDETAILSPANEL
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/cardsdetailspanel.ab
			/// </summary>
			public const string NAME = "ui_prefab/cardsdetailspanel.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/cardsdetailspanel/CardDetailsPanel.prefab
			/// </summary>
			public const string CardDetailsPanel = "CardDetailsPanel.prefab";
			public const string CardDetailsPanel_assetPath = "ui_prefab/cardsdetailspanel/CardDetailsPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/cardsdetailspanel/CardDetailsPanel111.prefab
			/// </summary>
			public const string CardDetailsPanel111 = "CardDetailsPanel111.prefab";
			public const string CardDetailsPanel111_assetPath = "ui_prefab/cardsdetailspanel/CardDetailsPanel111.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/cardsdetailspanel/ChoiceCardViewPanel.prefab
			/// </summary>
			public const string ChoiceCardViewPanel = "ChoiceCardViewPanel.prefab";
			public const string ChoiceCardViewPanel_assetPath = "ui_prefab/cardsdetailspanel/ChoiceCardViewPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/cardsdetailspanel/ComposeViewPanel.prefab
			/// </summary>
			public const string ComposeViewPanel = "ComposeViewPanel.prefab";
			public const string ComposeViewPanel_assetPath = "ui_prefab/cardsdetailspanel/ComposeViewPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/cardsdetailspanel/ExtractViewPanel.prefab
			/// </summary>
			public const string ExtractViewPanel = "ExtractViewPanel.prefab";
			public const string ExtractViewPanel_assetPath = "ui_prefab/cardsdetailspanel/ExtractViewPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/cardsdetailspanel/FlashViewPanel.prefab
			/// </summary>
			public const string FlashViewPanel = "FlashViewPanel.prefab";
			public const string FlashViewPanel_assetPath = "ui_prefab/cardsdetailspanel/FlashViewPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/cardsdetailspanel/ResolveViewPanel.prefab
			/// </summary>
			public const string ResolveViewPanel = "ResolveViewPanel.prefab";
			public const string ResolveViewPanel_assetPath = "ui_prefab/cardsdetailspanel/ResolveViewPanel.prefab";
		}
		
		/// <summary>
		/// Holds three prefabs. ChooseCardDeckPanel and ChooseCardDeckPanelNew are distinct files,
		/// and the shorter name sorts first because "." comes before "N" once the two names part
		/// after "Panel".
		/// </summary>
		public sealed class UI_PREFAB_CHOOSEDECK
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/choosedeck.ab
			/// </summary>
			public const string NAME = "ui_prefab/choosedeck.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/choosedeck/ChooseCardDeckPanel.prefab
			/// </summary>
			public const string ChooseCardDeckPanel = "ChooseCardDeckPanel.prefab";
			public const string ChooseCardDeckPanel_assetPath = "ui_prefab/choosedeck/ChooseCardDeckPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/choosedeck/ChooseCardDeckPanelNew.prefab
			/// </summary>
			public const string ChooseCardDeckPanelNew = "ChooseCardDeckPanelNew.prefab";
			public const string ChooseCardDeckPanelNew_assetPath = "ui_prefab/choosedeck/ChooseCardDeckPanelNew.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/choosedeck/DeckCard.prefab
			/// </summary>
			public const string DeckCard = "DeckCard.prefab";
			public const string DeckCard_assetPath = "ui_prefab/choosedeck/DeckCard.prefab";
		}
		
		/// <summary>
		/// Holds two prefabs. The _phone suffix is part of the file name, so it appears in the
		/// identifier and again just before _assetPath, as in
		/// NewCollectionCardsPanel_phone_assetPath.
		/// </summary>
		public sealed class UI_PREFAB_COLLECTIONPANELNEW
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/collectionpanelnew.ab
			/// </summary>
			public const string NAME = "ui_prefab/collectionpanelnew.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/collectionpanelnew/NewColCardParent.prefab
			/// </summary>
			public const string NewColCardParent = "NewColCardParent.prefab";
			public const string NewColCardParent_assetPath = "ui_prefab/collectionpanelnew/NewColCardParent.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/collectionpanelnew/NewCollectionCardsPanel_phone.prefab
			/// </summary>
			public const string NewCollectionCardsPanel_phone = "NewCollectionCardsPanel_phone.prefab";
			public const string NewCollectionCardsPanel_phone_assetPath = "ui_prefab/collectionpanelnew/NewCollectionCardsPanel_phone.prefab";
		}
		
		/// <summary>
		/// combatrecord lists recorditem, recordPanel and recordPanel_phone. The _phone prefab
		/// follows its plain twin because the names agree up to "recordPanel", then "." (46) meets
		/// "_" (95), and the dot sorts first. The bare names start lower-case, so the identifiers
		/// do too.
		/// </summary>
		public sealed class UI_PREFAB_COMBATRECORD
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/combatrecord.ab
			/// </summary>
			public const string NAME = "ui_prefab/combatrecord.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/combatrecord/recorditem.prefab
			/// </summary>
			public const string recorditem = "recorditem.prefab";
			public const string recorditem_assetPath = "ui_prefab/combatrecord/recorditem.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/combatrecord/recordPanel.prefab
			/// </summary>
			public const string recordPanel = "recordPanel.prefab";
			public const string recordPanel_assetPath = "ui_prefab/combatrecord/recordPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/combatrecord/recordPanel_phone.prefab
			/// </summary>
			public const string recordPanel_phone = "recordPanel_phone.prefab";
			public const string recordPanel_phone_assetPath = "ui_prefab/combatrecord/recordPanel_phone.prefab";
		}
		
		/// <summary>
		/// The communitypre bundle holds a single prefab, CommunityPanel.prefab, in the
		/// "ui_prefab/communitypre" folder.
		/// </summary>
		public sealed class UI_PREFAB_COMMUNITYPRE
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/communitypre.ab
			/// </summary>
			public const string NAME = "ui_prefab/communitypre.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/communitypre/CommunityPanel.prefab
			/// </summary>
			public const string CommunityPanel = "CommunityPanel.prefab";
			public const string CommunityPanel_assetPath = "ui_prefab/communitypre/CommunityPanel.prefab";
		}
		
		/// <summary>
		/// This bundle mixes three file types: .jpg images, .mat materials and .prefab objects.
		/// Prefab identifiers drop the extension as elsewhere, but jpg and mat identifiers keep it
		/// as a suffix. That suffix is what keeps CardBox01_jpg and CardBox01_mat apart; without it
		/// both would be CardBox01 and the class would not compile.
		/// </summary>
		public sealed class UI_PREFAB_DEFAULTGROUP
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/defaultgroup.ab
			/// </summary>
			public const string NAME = "ui_prefab/defaultgroup.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox00.jpg
			/// </summary>
			public const string CardBox00_jpg = "CardBox00.jpg";
			/// <summary>
			/// CardBox00 appears only as a .jpg and CardBox04 only as a .mat, while CardBox01 to
			/// CardBox03 have both. So there is no CardBox00_mat or CardBox04_jpg constant to reach
			/// for.
			/// </summary>
			public const string CardBox00_jpg_assetPath = "ui_prefab/defaultgroup/CardBox00.jpg";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox01.jpg
			/// </summary>
			public const string CardBox01_jpg = "CardBox01.jpg";
			public const string CardBox01_jpg_assetPath = "ui_prefab/defaultgroup/CardBox01.jpg";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox01.mat
			/// </summary>
			public const string CardBox01_mat = "CardBox01.mat";
			/// <summary>
			/// For each number the jpg entry comes before the mat entry, "CardBox01.jpg" before
			/// "CardBox01.mat", because j precedes m. Each assetPath keeps its own extension, as in
			/// "ui_prefab/defaultgroup/CardBox01.mat".
			/// </summary>
			public const string CardBox01_mat_assetPath = "ui_prefab/defaultgroup/CardBox01.mat";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox02.jpg
			/// </summary>
			public const string CardBox02_jpg = "CardBox02.jpg";
			public const string CardBox02_jpg_assetPath = "ui_prefab/defaultgroup/CardBox02.jpg";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox02.mat
			/// </summary>
			public const string CardBox02_mat = "CardBox02.mat";
			public const string CardBox02_mat_assetPath = "ui_prefab/defaultgroup/CardBox02.mat";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox03.jpg
			/// </summary>
			public const string CardBox03_jpg = "CardBox03.jpg";
			public const string CardBox03_jpg_assetPath = "ui_prefab/defaultgroup/CardBox03.jpg";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox03.mat
			/// </summary>
			public const string CardBox03_mat = "CardBox03.mat";
			public const string CardBox03_mat_assetPath = "ui_prefab/defaultgroup/CardBox03.mat";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/CardBox04.mat
			/// </summary>
			public const string CardBox04_mat = "CardBox04.mat";
			public const string CardBox04_mat_assetPath = "ui_prefab/defaultgroup/CardBox04.mat";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/defaultgroup.prefab
			/// </summary>
			public const string defaultgroup = "defaultgroup.prefab";
			/// <summary>
			/// The prefab named defaultgroup has the same name as the bundle folder, so its
			/// assetPath is "ui_prefab/defaultgroup/defaultgroup.prefab". NAME,
			/// "ui_prefab/defaultgroup.ab", is a different string, so the two constants cannot
			/// stand in for each other.
			/// </summary>
			public const string defaultgroup_assetPath = "ui_prefab/defaultgroup/defaultgroup.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/DemonPrefab.prefab
			/// </summary>
			public const string DemonPrefab = "DemonPrefab.prefab";
			/// <summary>
			/// DemonPrefab, ElfPrefab, HumanPrefab and UndeadPrefab follow one naming pattern and
			/// all live in this bundle. Entries are ordered case-insensitively by file name,
			/// prefabs and images alike, which is why topPanel falls between HumanPrefab and
			/// UndeadPrefab.
			/// </summary>
			public const string DemonPrefab_assetPath = "ui_prefab/defaultgroup/DemonPrefab.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/ElfPrefab.prefab
			/// </summary>
			public const string ElfPrefab = "ElfPrefab.prefab";
			public const string ElfPrefab_assetPath = "ui_prefab/defaultgroup/ElfPrefab.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/HumanPrefab.prefab
			/// </summary>
			public const string HumanPrefab = "HumanPrefab.prefab";
			public const string HumanPrefab_assetPath = "ui_prefab/defaultgroup/HumanPrefab.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/topPanel.prefab
			/// </summary>
			public const string topPanel = "topPanel.prefab";
			public const string topPanel_assetPath = "ui_prefab/defaultgroup/topPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/defaultgroup/UndeadPrefab.prefab
			/// </summary>
			public const string UndeadPrefab = "UndeadPrefab.prefab";
			public const string UndeadPrefab_assetPath = "ui_prefab/defaultgroup/UndeadPrefab.prefab";
		}
		
		/// <summary>
		/// Holds 15 prefabs from "ui_prefab/friendchat.ab", more than any other ui_prefab class in
		/// this group. Three of them, FriendBattlePopuPanel, FriendsListPanel and
		/// TradeFriendPopuBg, have a _phone twin, and each twin is a separate file with its own
		/// pair of constants.
		/// </summary>
		public sealed class UI_PREFAB_FRIENDCHAT
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/friendchat.ab
			/// </summary>
			public const string NAME = "ui_prefab/friendchat.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/DropParentCotrol.prefab
			/// </summary>
			public const string DropParentCotrol = "DropParentCotrol.prefab";
			public const string DropParentCotrol_assetPath = "ui_prefab/friendchat/DropParentCotrol.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/ExamineItem.prefab
			/// </summary>
			public const string ExamineItem = "ExamineItem.prefab";
			public const string ExamineItem_assetPath = "ui_prefab/friendchat/ExamineItem.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendBattlePopuPanel.prefab
			/// </summary>
			public const string FriendBattlePopuPanel = "FriendBattlePopuPanel.prefab";
			public const string FriendBattlePopuPanel_assetPath = "ui_prefab/friendchat/FriendBattlePopuPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendBattlePopuPanel_phone.prefab
			/// </summary>
			public const string FriendBattlePopuPanel_phone = "FriendBattlePopuPanel_phone.prefab";
			/// <summary>
			/// Nothing in this class links a prefab to its _phone twin; the two identifiers differ
			/// only by the _phone suffix. Choosing between FriendBattlePopuPanel.prefab and
			/// FriendBattlePopuPanel_phone.prefab means naming the wanted constant explicitly, and
			/// the NAME stays the same either way.
			/// </summary>
			public const string FriendBattlePopuPanel_phone_assetPath = "ui_prefab/friendchat/FriendBattlePopuPanel_phone.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendChatPanel.prefab
			/// </summary>
			public const string FriendChatPanel = "FriendChatPanel.prefab";
			public const string FriendChatPanel_assetPath = "ui_prefab/friendchat/FriendChatPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendExamine.prefab
			/// </summary>
			public const string FriendExamine = "FriendExamine.prefab";
			public const string FriendExamine_assetPath = "ui_prefab/friendchat/FriendExamine.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendItem.prefab
			/// </summary>
			public const string FriendItem = "FriendItem.prefab";
			public const string FriendItem_assetPath = "ui_prefab/friendchat/FriendItem.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendsListPanel.prefab
			/// </summary>
			public const string FriendsListPanel = "FriendsListPanel.prefab";
			public const string FriendsListPanel_assetPath = "ui_prefab/friendchat/FriendsListPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendsListPanel_phone.prefab
			/// </summary>
			public const string FriendsListPanel_phone = "FriendsListPanel_phone.prefab";
			public const string FriendsListPanel_phone_assetPath = "ui_prefab/friendchat/FriendsListPanel_phone.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendTemplate.prefab
			/// </summary>
			public const string FriendTemplate = "FriendTemplate.prefab";
			public const string FriendTemplate_assetPath = "ui_prefab/friendchat/FriendTemplate.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/FriendTradeCard.prefab
			/// </summary>
			public const string FriendTradeCard = "FriendTradeCard.prefab";
			public const string FriendTradeCard_assetPath = "ui_prefab/friendchat/FriendTradeCard.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/SeekFriendPoPu.prefab
			/// </summary>
			public const string SeekFriendPoPu = "SeekFriendPoPu.prefab";
			public const string SeekFriendPoPu_assetPath = "ui_prefab/friendchat/SeekFriendPoPu.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/SeekItem.prefab
			/// </summary>
			public const string SeekItem = "SeekItem.prefab";
			public const string SeekItem_assetPath = "ui_prefab/friendchat/SeekItem.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/TradeFriendPopuBg.prefab
			/// </summary>
			public const string TradeFriendPopuBg = "TradeFriendPopuBg.prefab";
			public const string TradeFriendPopuBg_assetPath = "ui_prefab/friendchat/TradeFriendPopuBg.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/friendchat/TradeFriendPopuBg_phone.prefab
			/// </summary>
			public const string TradeFriendPopuBg_phone = "TradeFriendPopuBg_phone.prefab";
			public const string TradeFriendPopuBg_phone_assetPath = "ui_prefab/friendchat/TradeFriendPopuBg_phone.prefab";
		}
		
		/// <summary>
		/// Holds two prefabs from "ui_prefab/funcguidepre.ab". As in the other ui_prefab classes,
		/// the identifiers FuncSixPanel and FunctionGuidePanel carry no extension, while their
		/// values add ".prefab".
		/// </summary>
		public sealed class UI_PREFAB_FUNCGUIDEPRE
		{
			/// <summary>
			///    apath : Assets/ArtResources/ui_prefab/funcguidepre.ab
			/// </summary>
			public const string NAME = "ui_prefab/funcguidepre.ab";
			
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/funcguidepre/FuncSixPanel.prefab
			/// </summary>
			public const string FuncSixPanel = "FuncSixPanel.prefab";
			public const string FuncSixPanel_assetPath = "ui_prefab/funcguidepre/FuncSixPanel.prefab";
			
			/// <summary>
			///    Asset apath : assets/ArtResources/ui_prefab/funcguidepre/FunctionGuidePanel.prefab
			/// </summary>
			public const string FunctionGuidePanel = "FunctionGuidePanel.prefab";
			/// <summary>
			/// FunctionGuidePanel_assetPath is "ui_prefab/funcguidepre/FunctionGuidePanel.prefab":
			/// NAME without ".ab", then a slash, then the file name. Every _assetPath in these
			/// classes follows the same rule, so a new entry is built the same way.
			/// </summary>
			public const string FunctionGuidePanel_assetPath = "ui_prefab/funcguidepre/FunctionGuidePanel.prefab";
		}
	}
}

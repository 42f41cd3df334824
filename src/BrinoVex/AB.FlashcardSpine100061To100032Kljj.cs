/*
 * Declares where each of a set of files lives under the flashcard/spine folder tree, as
 * compile-time string constants grouped by the ".ab" name that contains them. Each nested class of
 * AB holds one NAME ending in ".ab". For every file it lists, the class holds a pair: a full path
 * and the bare file name. The full path is NAME with ".ab" dropped, then "/", then the file name.
 * Callers choose the class for a container, then read NAME, a full path or a bare name; nothing
 * here is computed at run time. Because the values are const, the compiler copies them into every
 * referencing assembly, so an edit only takes effect where callers are rebuilt.
 */
namespace BrinoVex
{
	public sealed partial class AB
	{
		/// <summary>
		/// The class name is NAME without ".ab", upper-cased, with each "/" turned into "_":
		/// "flashcard/spine/100061.ab" gives FLASHCARD_SPINE_100061. Following that rule lets a
		/// reader go from a path to its class and back. AB is partial, so a nested class name here
		/// must also differ from any nested type declared in another part of AB, or the build
		/// fails.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100061
		{
			/// <summary>
			/// Every asset path in this class is this string with its last three characters, ".ab",
			/// removed, here "flashcard/spine/100061", plus "/" and a file name. No code rebuilds
			/// the paths from NAME, so changing NAME without editing them breaks that link.
			/// </summary>
			public const string NAME = "flashcard/spine/100061.ab";
			/// <summary>flashcard/spine/100061/bj.png</summary>
			public const string bj_png_assetPath = "flashcard/spine/100061/bj.png";
			/// <summary>
			/// Holds the file name only. The same value "bj.png" also appears in
			/// FLASHCARD_SPINE_100102, 100112, 100128 and the FLASHCARD100012, 100077 and 100094
			/// classes, so on its own it cannot tell those files apart; pair it with NAME or use
			/// bj_png_assetPath.
			/// </summary>
			public const string bj_png = "bj.png";
		}
		/// <summary>
		/// Four files, and "front stone.png" shows how identifiers are formed: each space and dot
		/// in the file name becomes "_", giving front_stone_png, and its full path gets the suffix
		/// _assetPath. Letter case is kept as written in the file name.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100067
		{
			public const string NAME = "flashcard/spine/100067.ab";
			/// <summary>flashcard/spine/100067/bg.png</summary>
			public const string bg_png_assetPath = "flashcard/spine/100067/bg.png";
			/// <summary>
			/// The summary above each assetPath constant repeats its value word for word. Nothing
			/// keeps the two in step, so when a path changes its summary has to be edited with it.
			/// </summary>
			public const string bg_png = "bg.png";
			/// <summary>flashcard/spine/100067/front stone.png</summary>
			public const string front_stone_png_assetPath = "flashcard/spine/100067/front stone.png";
			/// <summary>
			/// The space stays in the string value; only the identifier replaces it. Code that
			/// splits on whitespace or trims would cut "front stone.png" in two, and == against it
			/// compares exactly and case-sensitively.
			/// </summary>
			public const string front_stone_png = "front stone.png";
			/// <summary>flashcard/spine/100067/shan.png</summary>
			public const string shan_png_assetPath = "flashcard/spine/100067/shan.png";
			public const string shan_png = "shan.png";
			/// <summary>flashcard/spine/100067/zhalie.png</summary>
			public const string zhalie_png_assetPath = "flashcard/spine/100067/zhalie.png";
			/// <summary>
			/// Within one class every short name is distinct, so NAME together with a short name
			/// picks out a single entry. Across classes that does not hold, as the repeated names
			/// in later classes show.
			/// </summary>
			public const string zhalie_png = "zhalie.png";
		}
		/// <summary>
		/// Worked path for this class: NAME "flashcard/spine/100087.ab" loses ".ab" to give
		/// "flashcard/spine/100087", and appending "/leaf1.png" yields leaf1_png_assetPath. The
		/// same steps produce all four full paths here.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100087
		{
			public const string NAME = "flashcard/spine/100087.ab";
			/// <summary>flashcard/spine/100087/bg2.png</summary>
			public const string bg2_png_assetPath = "flashcard/spine/100087/bg2.png";
			public const string bg2_png = "bg2.png";
			/// <summary>flashcard/spine/100087/leaf1.png</summary>
			public const string leaf1_png_assetPath = "flashcard/spine/100087/leaf1.png";
			public const string leaf1_png = "leaf1.png";
			/// <summary>flashcard/spine/100087/manteng.png</summary>
			public const string manteng_png_assetPath = "flashcard/spine/100087/manteng.png";
			public const string manteng_png = "manteng.png";
			/// <summary>flashcard/spine/100087/qianjing.png</summary>
			public const string qianjing_png_assetPath = "flashcard/spine/100087/qianjing.png";
			/// <summary>
			/// Being const, these values can be used in switch case labels and attribute arguments,
			/// where static readonly fields are not allowed. Turning them into non-const fields
			/// would break any such use.
			/// </summary>
			public const string qianjing_png = "qianjing.png";
		}
		/// <summary>
		/// Two files. bj.png shares its short name with several sibling classes, while xingyun.png
		/// appears only in this class within this set.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100102
		{
			public const string NAME = "flashcard/spine/100102.ab";
			/// <summary>flashcard/spine/100102/bj.png</summary>
			public const string bj_png_assetPath = "flashcard/spine/100102/bj.png";
			public const string bj_png = "bj.png";
			/// <summary>flashcard/spine/100102/xingyun.png</summary>
			public const string xingyun_png_assetPath = "flashcard/spine/100102/xingyun.png";
			/// <summary>
			/// Like every short-name constant, this is exactly the last path segment of the
			/// assetPath value above it, so either value can be checked against the other.
			/// </summary>
			public const string xingyun_png = "xingyun.png";
		}
		/// <summary>
		/// A single-file class with the same shape as FLASHCARD_SPINE_100061. Only NAME and the
		/// folder differ, so the two full paths differ even though both bj_png values are equal.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100112
		{
			public const string NAME = "flashcard/spine/100112.ab";
			/// <summary>flashcard/spine/100112/bj.png</summary>
			public const string bj_png_assetPath = "flashcard/spine/100112/bj.png";
			public const string bj_png = "bj.png";
		}
		/// <summary>
		/// Its bj_png equals FLASHCARD_SPINE_100061.bj_png, so a lookup keyed on the short name
		/// alone would merge both into one entry. A key built from NAME or the full path keeps them
		/// apart.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100128
		{
			public const string NAME = "flashcard/spine/100128.ab";
			/// <summary>flashcard/spine/100128/bj.png</summary>
			public const string bj_png_assetPath = "flashcard/spine/100128/bj.png";
			public const string bj_png = "bj.png";
		}
		/// <summary>
		/// The largest group in this set: nine .anim files and nine .controller files, the
		/// controllers being bj_yd plus bj_yd 1 to bj_yd 8. Here NAME's last segment is "an" rather
		/// than a number, and the class name becomes FLASHCARD_SPINE_AN by the same upper-casing
		/// rule.
		/// </summary>
		public sealed class FLASHCARD_SPINE_AN
		{
			public const string NAME = "flashcard/spine/an.ab";
			/// <summary>flashcard/spine/an/Ainuoli.anim</summary>
			public const string Ainuoli_anim_assetPath = "flashcard/spine/an/Ainuoli.anim";
			/// <summary>
			/// Identifiers keep the capital first letter of the file name. C# names are
			/// case-sensitive, so Ainuoli_anim and a lower-case ainuoli_anim would be two separate
			/// members.
			/// </summary>
			public const string Ainuoli_anim = "Ainuoli.anim";
			/// <summary>flashcard/spine/an/Beiliyaer.anim</summary>
			public const string Beiliyaer_anim_assetPath = "flashcard/spine/an/Beiliyaer.anim";
			public const string Beiliyaer_anim = "Beiliyaer.anim";
			/// <summary>flashcard/spine/an/bj_yd 1.controller</summary>
			public const string bj_yd_1_controller_assetPath = "flashcard/spine/an/bj_yd 1.controller";
			/// <summary>
			/// "bj_yd 1.controller" becomes bj_yd_1_controller. The underscore already in "bj_yd"
			/// stays, so the identifier does not show where the file name had a space. A file named
			/// "bj_yd_1.controller" in the same folder would map to this same identifier and fail
			/// to compile.
			/// </summary>
			public const string bj_yd_1_controller = "bj_yd 1.controller";
			/// <summary>flashcard/spine/an/bj_yd 2.controller</summary>
			public const string bj_yd_2_controller_assetPath = "flashcard/spine/an/bj_yd 2.controller";
			public const string bj_yd_2_controller = "bj_yd 2.controller";
			/// <summary>flashcard/spine/an/bj_yd 3.controller</summary>
			public const string bj_yd_3_controller_assetPath = "flashcard/spine/an/bj_yd 3.controller";
			public const string bj_yd_3_controller = "bj_yd 3.controller";
			/// <summary>flashcard/spine/an/bj_yd 4.controller</summary>
			public const string bj_yd_4_controller_assetPath = "flashcard/spine/an/bj_yd 4.controller";
			public const string bj_yd_4_controller = "bj_yd 4.controller";
			/// <summary>flashcard/spine/an/bj_yd 5.controller</summary>
			public const string bj_yd_5_controller_assetPath = "flashcard/spine/an/bj_yd 5.controller";
			public const string bj_yd_5_controller = "bj_yd 5.controller";
			/// <summary>flashcard/spine/an/bj_yd 6.controller</summary>
			public const string bj_yd_6_controller_assetPath = "flashcard/spine/an/bj_yd 6.controller";
			public const string bj_yd_6_controller = "bj_yd 6.controller";
			/// <summary>flashcard/spine/an/bj_yd 7.controller</summary>
			public const string bj_yd_7_controller_assetPath = "flashcard/spine/an/bj_yd 7.controller";
			public const string bj_yd_7_controller = "bj_yd 7.controller";
			/// <summary>flashcard/spine/an/bj_yd 8.controller</summary>
			public const string bj_yd_8_controller_assetPath = "flashcard/spine/an/bj_yd 8.controller";
			public const string bj_yd_8_controller = "bj_yd 8.controller";
			/// <summary>flashcard/spine/an/bj_yd.controller</summary>
			public const string bj_yd_controller_assetPath = "flashcard/spine/an/bj_yd.controller";
			/// <summary>
			/// The unnumbered controller is a separate file from bj_yd 1 to bj_yd 8, with its own
			/// pair of constants. Its identifier has no digit between bj_yd and _controller.
			/// </summary>
			public const string bj_yd_controller = "bj_yd.controller";
			/// <summary>flashcard/spine/an/Gebuluoke.anim</summary>
			public const string Gebuluoke_anim_assetPath = "flashcard/spine/an/Gebuluoke.anim";
			public const string Gebuluoke_anim = "Gebuluoke.anim";
			/// <summary>flashcard/spine/an/Huoyanlingzhu.anim</summary>
			public const string Huoyanlingzhu_anim_assetPath = "flashcard/spine/an/Huoyanlingzhu.anim";
			public const string Huoyanlingzhu_anim = "Huoyanlingzhu.anim";
			/// <summary>flashcard/spine/an/Kuloujiangjun.anim</summary>
			public const string Kuloujiangjun_anim_assetPath = "flashcard/spine/an/Kuloujiangjun.anim";
			public const string Kuloujiangjun_anim = "Kuloujiangjun.anim";
			/// <summary>flashcard/spine/an/Maikedaofen.anim</summary>
			public const string Maikedaofen_anim_assetPath = "flashcard/spine/an/Maikedaofen.anim";
			public const string Maikedaofen_anim = "Maikedaofen.anim";
			/// <summary>flashcard/spine/an/Muxuelingzhu.anim</summary>
			public const string Muxuelingzhu_anim_assetPath = "flashcard/spine/an/Muxuelingzhu.anim";
			public const string Muxuelingzhu_anim = "Muxuelingzhu.anim";
			/// <summary>flashcard/spine/an/Tadongnikechenxing.anim</summary>
			public const string Tadongnikechenxing_anim_assetPath = "flashcard/spine/an/Tadongnikechenxing.anim";
			public const string Tadongnikechenxing_anim = "Tadongnikechenxing.anim";
			/// <summary>flashcard/spine/an/Wuangduo.anim</summary>
			public const string Wuangduo_anim_assetPath = "flashcard/spine/an/Wuangduo.anim";
			public const string Wuangduo_anim = "Wuangduo.anim";
		}
		/// <summary>
		/// Here the folder segment is "flashcard100012" rather than a bare number, and the class
		/// name keeps it as FLASHCARD100012. So FLASHCARD_SPINE_FLASHCARD100012 and a class named
		/// FLASHCARD_SPINE_100012 would stand for different folders.
		/// </summary>
		public sealed class FLASHCARD_SPINE_FLASHCARD100012
		{
			public const string NAME = "flashcard/spine/flashcard100012.ab";
			/// <summary>flashcard/spine/flashcard100012/bj.png</summary>
			public const string bj_png_assetPath = "flashcard/spine/flashcard100012/bj.png";
			public const string bj_png = "bj.png";
		}
		/// <summary>
		/// The file name "ah bj.png" contains a space, giving ah_bj_png. It shares the ending
		/// "bj.png" with sibling classes but is a different string, so it is not interchangeable
		/// with their bj_png.
		/// </summary>
		public sealed class FLASHCARD_SPINE_FLASHCARD100034
		{
			public const string NAME = "flashcard/spine/flashcard100034.ab";
			/// <summary>flashcard/spine/flashcard100034/ah bj.png</summary>
			public const string ah_bj_png_assetPath = "flashcard/spine/flashcard100034/ah bj.png";
			/// <summary>
			/// An equality test against bj.png would not match this value. Only an ends-with test
			/// would, and that would also match the plain bj.png files.
			/// </summary>
			public const string ah_bj_png = "ah bj.png";
		}
		/// <summary>
		/// A single-file class in the flashcardNNNNNN folder style. Its path is
		/// "flashcard/spine/flashcard100077" plus "/bj.png".
		/// </summary>
		public sealed class FLASHCARD_SPINE_FLASHCARD100077
		{
			public const string NAME = "flashcard/spine/flashcard100077.ab";
			/// <summary>flashcard/spine/flashcard100077/bj.png</summary>
			public const string bj_png_assetPath = "flashcard/spine/flashcard100077/bj.png";
			public const string bj_png = "bj.png";
		}
		/// <summary>
		/// The same shape as FLASHCARD_SPINE_FLASHCARD100077; only the number in the folder segment
		/// differs.
		/// </summary>
		public sealed class FLASHCARD_SPINE_FLASHCARD100094
		{
			public const string NAME = "flashcard/spine/flashcard100094.ab";
			/// <summary>flashcard/spine/flashcard100094/bj.png</summary>
			public const string bj_png_assetPath = "flashcard/spine/flashcard100094/bj.png";
			public const string bj_png = "bj.png";
		}
		/// <summary>
		/// Ten files share the stem "dragon". There is one .atlas.txt, one .json, three .png files
		/// (dragon, dragon2 and dragon3), one _Atlas.asset, three .mat files and one
		/// _SkeletonData.asset. The folder segment here is "zhujiemian" rather than a number.
		/// </summary>
		public sealed class FLASHCARD_SPINE_ZHUJIEMIAN
		{
			public const string NAME = "flashcard/spine/zhujiemian.ab";
			/// <summary>flashcard/spine/zhujiemian/dragon.atlas.txt</summary>
			public const string dragon_atlas_txt_assetPath = "flashcard/spine/zhujiemian/dragon.atlas.txt";
			public const string dragon_atlas_txt = "dragon.atlas.txt";
			/// <summary>flashcard/spine/zhujiemian/dragon.json</summary>
			public const string dragon_json_assetPath = "flashcard/spine/zhujiemian/dragon.json";
			public const string dragon_json = "dragon.json";
			/// <summary>flashcard/spine/zhujiemian/dragon.png</summary>
			public const string dragon_png_assetPath = "flashcard/spine/zhujiemian/dragon.png";
			public const string dragon_png = "dragon.png";
			/// <summary>flashcard/spine/zhujiemian/dragon2.png</summary>
			public const string dragon2_png_assetPath = "flashcard/spine/zhujiemian/dragon2.png";
			public const string dragon2_png = "dragon2.png";
			/// <summary>flashcard/spine/zhujiemian/dragon3.png</summary>
			public const string dragon3_png_assetPath = "flashcard/spine/zhujiemian/dragon3.png";
			public const string dragon3_png = "dragon3.png";
			/// <summary>flashcard/spine/zhujiemian/dragon_Atlas.asset</summary>
			public const string dragon_Atlas_asset_assetPath = "flashcard/spine/zhujiemian/dragon_Atlas.asset";
			public const string dragon_Atlas_asset = "dragon_Atlas.asset";
			/// <summary>flashcard/spine/zhujiemian/dragon_dragon.mat</summary>
			public const string dragon_dragon_mat_assetPath = "flashcard/spine/zhujiemian/dragon_dragon.mat";
			/// <summary>
			/// The three .mat names are "dragon_" followed by a png stem. They pair up by name:
			/// dragon.png with dragon_dragon.mat, dragon2.png with dragon_dragon2.mat, and
			/// dragon3.png with dragon_dragon3.mat.
			/// </summary>
			public const string dragon_dragon_mat = "dragon_dragon.mat";
			/// <summary>flashcard/spine/zhujiemian/dragon_dragon2.mat</summary>
			public const string dragon_dragon2_mat_assetPath = "flashcard/spine/zhujiemian/dragon_dragon2.mat";
			public const string dragon_dragon2_mat = "dragon_dragon2.mat";
			/// <summary>flashcard/spine/zhujiemian/dragon_dragon3.mat</summary>
			public const string dragon_dragon3_mat_assetPath = "flashcard/spine/zhujiemian/dragon_dragon3.mat";
			public const string dragon_dragon3_mat = "dragon_dragon3.mat";
			/// <summary>flashcard/spine/zhujiemian/dragon_SkeletonData.asset</summary>
			public const string dragon_SkeletonData_asset_assetPath = "flashcard/spine/zhujiemian/dragon_SkeletonData.asset";
			public const string dragon_SkeletonData_asset = "dragon_SkeletonData.asset";
		}
		/// <summary>
		/// From here on NAME has one more folder level, "flashcard/spine/100002/baikulou_02.ab".
		/// The class name gains a segment, and paths run "flashcard/spine/100002/baikulou_02/" plus
		/// a file name. The six files form one set around a single stem: .atlas.txt, .json, .png,
		/// _Atlas.asset, _Material.mat and _SkeletonData.asset.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100002_BAIKULOU_02
		{
			public const string NAME = "flashcard/spine/100002/baikulou_02.ab";
			/// <summary>flashcard/spine/100002/baikulou_02/bai ku loudao.atlas.txt</summary>
			public const string bai_ku_loudao_atlas_txt_assetPath = "flashcard/spine/100002/baikulou_02/bai ku loudao.atlas.txt";
			/// <summary>
			/// "bai ku loudao.atlas.txt" has two spaces and two dots, and each becomes "_". The
			/// double extension therefore shows in the identifier as _atlas_txt.
			/// </summary>
			public const string bai_ku_loudao_atlas_txt = "bai ku loudao.atlas.txt";
			/// <summary>flashcard/spine/100002/baikulou_02/bai ku loudao.json</summary>
			public const string bai_ku_loudao_json_assetPath = "flashcard/spine/100002/baikulou_02/bai ku loudao.json";
			public const string bai_ku_loudao_json = "bai ku loudao.json";
			/// <summary>flashcard/spine/100002/baikulou_02/bai ku loudao.png</summary>
			public const string bai_ku_loudao_png_assetPath = "flashcard/spine/100002/baikulou_02/bai ku loudao.png";
			public const string bai_ku_loudao_png = "bai ku loudao.png";
			/// <summary>flashcard/spine/100002/baikulou_02/bai ku loudao_Atlas.asset</summary>
			public const string bai_ku_loudao_Atlas_asset_assetPath = "flashcard/spine/100002/baikulou_02/bai ku loudao_Atlas.asset";
			public const string bai_ku_loudao_Atlas_asset = "bai ku loudao_Atlas.asset";
			/// <summary>flashcard/spine/100002/baikulou_02/bai ku loudao_Material.mat</summary>
			public const string bai_ku_loudao_Material_mat_assetPath = "flashcard/spine/100002/baikulou_02/bai ku loudao_Material.mat";
			public const string bai_ku_loudao_Material_mat = "bai ku loudao_Material.mat";
			/// <summary>flashcard/spine/100002/baikulou_02/bai ku loudao_SkeletonData.asset</summary>
			public const string bai_ku_loudao_SkeletonData_asset_assetPath = "flashcard/spine/100002/baikulou_02/bai ku loudao_SkeletonData.asset";
			public const string bai_ku_loudao_SkeletonData_asset = "bai ku loudao_SkeletonData.asset";
		}
		/// <summary>
		/// Holds the same six short names as FLASHCARD_SPINE_100002_BAIKULOU_02; only the folder
		/// segment differs, spelled bailkulou_backman01 here. Code that needs this copy of a file
		/// must go through this class's NAME or assetPath values.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100002_BAILKULOU_BACKMAN01
		{
			public const string NAME = "flashcard/spine/100002/bailkulou_backman01.ab";
			/// <summary>flashcard/spine/100002/bailkulou_backman01/bai ku loudao.atlas.txt</summary>
			public const string bai_ku_loudao_atlas_txt_assetPath = "flashcard/spine/100002/bailkulou_backman01/bai ku loudao.atlas.txt";
			public const string bai_ku_loudao_atlas_txt = "bai ku loudao.atlas.txt";
			/// <summary>flashcard/spine/100002/bailkulou_backman01/bai ku loudao.json</summary>
			public const string bai_ku_loudao_json_assetPath = "flashcard/spine/100002/bailkulou_backman01/bai ku loudao.json";
			public const string bai_ku_loudao_json = "bai ku loudao.json";
			/// <summary>flashcard/spine/100002/bailkulou_backman01/bai ku loudao.png</summary>
			public const string bai_ku_loudao_png_assetPath = "flashcard/spine/100002/bailkulou_backman01/bai ku loudao.png";
			public const string bai_ku_loudao_png = "bai ku loudao.png";
			/// <summary>flashcard/spine/100002/bailkulou_backman01/bai ku loudao_Atlas.asset</summary>
			public const string bai_ku_loudao_Atlas_asset_assetPath = "flashcard/spine/100002/bailkulou_backman01/bai ku loudao_Atlas.asset";
			public const string bai_ku_loudao_Atlas_asset = "bai ku loudao_Atlas.asset";
			/// <summary>flashcard/spine/100002/bailkulou_backman01/bai ku loudao_Material.mat</summary>
			public const string bai_ku_loudao_Material_mat_assetPath = "flashcard/spine/100002/bailkulou_backman01/bai ku loudao_Material.mat";
			public const string bai_ku_loudao_Material_mat = "bai ku loudao_Material.mat";
			/// <summary>flashcard/spine/100002/bailkulou_backman01/bai ku loudao_SkeletonData.asset</summary>
			public const string bai_ku_loudao_SkeletonData_asset_assetPath = "flashcard/spine/100002/bailkulou_backman01/bai ku loudao_SkeletonData.asset";
			public const string bai_ku_loudao_SkeletonData_asset = "bai ku loudao_SkeletonData.asset";
		}
		/// <summary>
		/// Another six-file set, built around the stem kjqbdao. Worked path: NAME
		/// "flashcard/spine/100003/kjqb_01.ab" minus ".ab", plus "/kjqbdao_SkeletonData.asset",
		/// gives kjqbdao_SkeletonData_asset_assetPath.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100003_KJQB_01
		{
			public const string NAME = "flashcard/spine/100003/kjqb_01.ab";
			/// <summary>flashcard/spine/100003/kjqb_01/kjqbdao.atlas.txt</summary>
			public const string kjqbdao_atlas_txt_assetPath = "flashcard/spine/100003/kjqb_01/kjqbdao.atlas.txt";
			public const string kjqbdao_atlas_txt = "kjqbdao.atlas.txt";
			/// <summary>flashcard/spine/100003/kjqb_01/kjqbdao.json</summary>
			public const string kjqbdao_json_assetPath = "flashcard/spine/100003/kjqb_01/kjqbdao.json";
			public const string kjqbdao_json = "kjqbdao.json";
			/// <summary>flashcard/spine/100003/kjqb_01/kjqbdao.png</summary>
			public const string kjqbdao_png_assetPath = "flashcard/spine/100003/kjqb_01/kjqbdao.png";
			public const string kjqbdao_png = "kjqbdao.png";
			/// <summary>flashcard/spine/100003/kjqb_01/kjqbdao_Atlas.asset</summary>
			public const string kjqbdao_Atlas_asset_assetPath = "flashcard/spine/100003/kjqb_01/kjqbdao_Atlas.asset";
			public const string kjqbdao_Atlas_asset = "kjqbdao_Atlas.asset";
			/// <summary>flashcard/spine/100003/kjqb_01/kjqbdao_Material.mat</summary>
			public const string kjqbdao_Material_mat_assetPath = "flashcard/spine/100003/kjqb_01/kjqbdao_Material.mat";
			public const string kjqbdao_Material_mat = "kjqbdao_Material.mat";
			/// <summary>flashcard/spine/100003/kjqb_01/kjqbdao_SkeletonData.asset</summary>
			public const string kjqbdao_SkeletonData_asset_assetPath = "flashcard/spine/100003/kjqb_01/kjqbdao_SkeletonData.asset";
			public const string kjqbdao_SkeletonData_asset = "kjqbdao_SkeletonData.asset";
		}
		/// <summary>
		/// The same six-file shape with the stem jggdao. The stem does not repeat the folder name
		/// juemugui_03, so neither can be derived from the other; both are written out in full.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100009_JUEMUGUI_03
		{
			public const string NAME = "flashcard/spine/100009/juemugui_03.ab";
			/// <summary>flashcard/spine/100009/juemugui_03/jggdao.atlas.txt</summary>
			public const string jggdao_atlas_txt_assetPath = "flashcard/spine/100009/juemugui_03/jggdao.atlas.txt";
			public const string jggdao_atlas_txt = "jggdao.atlas.txt";
			/// <summary>flashcard/spine/100009/juemugui_03/jggdao.json</summary>
			public const string jggdao_json_assetPath = "flashcard/spine/100009/juemugui_03/jggdao.json";
			public const string jggdao_json = "jggdao.json";
			/// <summary>flashcard/spine/100009/juemugui_03/jggdao.png</summary>
			public const string jggdao_png_assetPath = "flashcard/spine/100009/juemugui_03/jggdao.png";
			public const string jggdao_png = "jggdao.png";
			/// <summary>flashcard/spine/100009/juemugui_03/jggdao_Atlas.asset</summary>
			public const string jggdao_Atlas_asset_assetPath = "flashcard/spine/100009/juemugui_03/jggdao_Atlas.asset";
			public const string jggdao_Atlas_asset = "jggdao_Atlas.asset";
			/// <summary>flashcard/spine/100009/juemugui_03/jggdao_Material.mat</summary>
			public const string jggdao_Material_mat_assetPath = "flashcard/spine/100009/juemugui_03/jggdao_Material.mat";
			public const string jggdao_Material_mat = "jggdao_Material.mat";
			/// <summary>flashcard/spine/100009/juemugui_03/jggdao_SkeletonData.asset</summary>
			public const string jggdao_SkeletonData_asset_assetPath = "flashcard/spine/100009/juemugui_03/jggdao_SkeletonData.asset";
			public const string jggdao_SkeletonData_asset = "jggdao_SkeletonData.asset";
		}
		/// <summary>
		/// The first of three classes under 100023 that hold identical short names, all with the
		/// stem flashcard100023. The three sets differ only in their folder: gblk_01gebo,
		/// gblk_01qianjing and gblk_03renwu.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100023_GBLK_01GEBO
		{
			public const string NAME = "flashcard/spine/100023/gblk_01gebo.ab";
			/// <summary>flashcard/spine/100023/gblk_01gebo/flashcard100023.atlas.txt</summary>
			public const string flashcard100023_atlas_txt_assetPath = "flashcard/spine/100023/gblk_01gebo/flashcard100023.atlas.txt";
			/// <summary>
			/// The identifier starts with a letter because the file name does. A file name starting
			/// with a digit could not be used this way, since C# identifiers may not begin with
			/// one.
			/// </summary>
			public const string flashcard100023_atlas_txt = "flashcard100023.atlas.txt";
			/// <summary>flashcard/spine/100023/gblk_01gebo/flashcard100023.json</summary>
			public const string flashcard100023_json_assetPath = "flashcard/spine/100023/gblk_01gebo/flashcard100023.json";
			public const string flashcard100023_json = "flashcard100023.json";
			/// <summary>flashcard/spine/100023/gblk_01gebo/flashcard100023.png</summary>
			public const string flashcard100023_png_assetPath = "flashcard/spine/100023/gblk_01gebo/flashcard100023.png";
			public const string flashcard100023_png = "flashcard100023.png";
			/// <summary>flashcard/spine/100023/gblk_01gebo/flashcard100023_Atlas.asset</summary>
			public const string flashcard100023_Atlas_asset_assetPath = "flashcard/spine/100023/gblk_01gebo/flashcard100023_Atlas.asset";
			public const string flashcard100023_Atlas_asset = "flashcard100023_Atlas.asset";
			/// <summary>flashcard/spine/100023/gblk_01gebo/flashcard100023_Material.mat</summary>
			public const string flashcard100023_Material_mat_assetPath = "flashcard/spine/100023/gblk_01gebo/flashcard100023_Material.mat";
			public const string flashcard100023_Material_mat = "flashcard100023_Material.mat";
			/// <summary>flashcard/spine/100023/gblk_01gebo/flashcard100023_SkeletonData.asset</summary>
			public const string flashcard100023_SkeletonData_asset_assetPath = "flashcard/spine/100023/gblk_01gebo/flashcard100023_SkeletonData.asset";
			public const string flashcard100023_SkeletonData_asset = "flashcard100023_SkeletonData.asset";
		}
		/// <summary>
		/// The second of the three 100023 classes. Every short name here equals its counterpart in
		/// FLASHCARD_SPINE_100023_GBLK_01GEBO, so only the folder segment "gblk_01qianjing" tells
		/// them apart.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100023_GBLK_01QIANJING
		{
			public const string NAME = "flashcard/spine/100023/gblk_01qianjing.ab";
			/// <summary>flashcard/spine/100023/gblk_01qianjing/flashcard100023.atlas.txt</summary>
			public const string flashcard100023_atlas_txt_assetPath = "flashcard/spine/100023/gblk_01qianjing/flashcard100023.atlas.txt";
			public const string flashcard100023_atlas_txt = "flashcard100023.atlas.txt";
			/// <summary>flashcard/spine/100023/gblk_01qianjing/flashcard100023.json</summary>
			public const string flashcard100023_json_assetPath = "flashcard/spine/100023/gblk_01qianjing/flashcard100023.json";
			public const string flashcard100023_json = "flashcard100023.json";
			/// <summary>flashcard/spine/100023/gblk_01qianjing/flashcard100023.png</summary>
			public const string flashcard100023_png_assetPath = "flashcard/spine/100023/gblk_01qianjing/flashcard100023.png";
			public const string flashcard100023_png = "flashcard100023.png";
			/// <summary>flashcard/spine/100023/gblk_01qianjing/flashcard100023_Atlas.asset</summary>
			public const string flashcard100023_Atlas_asset_assetPath = "flashcard/spine/100023/gblk_01qianjing/flashcard100023_Atlas.asset";
			public const string flashcard100023_Atlas_asset = "flashcard100023_Atlas.asset";
			/// <summary>flashcard/spine/100023/gblk_01qianjing/flashcard100023_Material.mat</summary>
			public const string flashcard100023_Material_mat_assetPath = "flashcard/spine/100023/gblk_01qianjing/flashcard100023_Material.mat";
			public const string flashcard100023_Material_mat = "flashcard100023_Material.mat";
			/// <summary>flashcard/spine/100023/gblk_01qianjing/flashcard100023_SkeletonData.asset</summary>
			public const string flashcard100023_SkeletonData_asset_assetPath = "flashcard/spine/100023/gblk_01qianjing/flashcard100023_SkeletonData.asset";
			public const string flashcard100023_SkeletonData_asset = "flashcard100023_SkeletonData.asset";
		}
		/// <summary>
		/// The third of the three 100023 classes. Its full paths differ from the other two only in
		/// the segment "gblk_03renwu".
		/// </summary>
		public sealed class FLASHCARD_SPINE_100023_GBLK_03RENWU
		{
			public const string NAME = "flashcard/spine/100023/gblk_03renwu.ab";
			/// <summary>flashcard/spine/100023/gblk_03renwu/flashcard100023.atlas.txt</summary>
			public const string flashcard100023_atlas_txt_assetPath = "flashcard/spine/100023/gblk_03renwu/flashcard100023.atlas.txt";
			public const string flashcard100023_atlas_txt = "flashcard100023.atlas.txt";
			/// <summary>flashcard/spine/100023/gblk_03renwu/flashcard100023.json</summary>
			public const string flashcard100023_json_assetPath = "flashcard/spine/100023/gblk_03renwu/flashcard100023.json";
			public const string flashcard100023_json = "flashcard100023.json";
			/// <summary>flashcard/spine/100023/gblk_03renwu/flashcard100023.png</summary>
			public const string flashcard100023_png_assetPath = "flashcard/spine/100023/gblk_03renwu/flashcard100023.png";
			public const string flashcard100023_png = "flashcard100023.png";
			/// <summary>flashcard/spine/100023/gblk_03renwu/flashcard100023_Atlas.asset</summary>
			public const string flashcard100023_Atlas_asset_assetPath = "flashcard/spine/100023/gblk_03renwu/flashcard100023_Atlas.asset";
			public const string flashcard100023_Atlas_asset = "flashcard100023_Atlas.asset";
			/// <summary>flashcard/spine/100023/gblk_03renwu/flashcard100023_Material.mat</summary>
			public const string flashcard100023_Material_mat_assetPath = "flashcard/spine/100023/gblk_03renwu/flashcard100023_Material.mat";
			public const string flashcard100023_Material_mat = "flashcard100023_Material.mat";
			/// <summary>flashcard/spine/100023/gblk_03renwu/flashcard100023_SkeletonData.asset</summary>
			public const string flashcard100023_SkeletonData_asset_assetPath = "flashcard/spine/100023/gblk_03renwu/flashcard100023_SkeletonData.asset";
			public const string flashcard100023_SkeletonData_asset = "flashcard100023_SkeletonData.asset";
		}
		/// <summary>
		/// The first of three classes under 100024. Its stem "mxlz_qian jing2" contains a space,
		/// and it differs from the stem mxlzpianbdao used by the two classes that follow.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100024_MXLZ_01QIANJING
		{
			public const string NAME = "flashcard/spine/100024/mxlz_01qianjing.ab";
			/// <summary>flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2.atlas.txt</summary>
			public const string mxlz_qian_jing2_atlas_txt_assetPath = "flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2.atlas.txt";
			/// <summary>
			/// In this identifier the underscore after "mxlz" and the one that replaced the space
			/// look the same. The string value keeps the difference, with "_" before "qian" and a
			/// space before "jing2".
			/// </summary>
			public const string mxlz_qian_jing2_atlas_txt = "mxlz_qian jing2.atlas.txt";
			/// <summary>flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2.json</summary>
			public const string mxlz_qian_jing2_json_assetPath = "flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2.json";
			public const string mxlz_qian_jing2_json = "mxlz_qian jing2.json";
			/// <summary>flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2.png</summary>
			public const string mxlz_qian_jing2_png_assetPath = "flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2.png";
			public const string mxlz_qian_jing2_png = "mxlz_qian jing2.png";
			/// <summary>flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2_Atlas.asset</summary>
			public const string mxlz_qian_jing2_Atlas_asset_assetPath = "flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2_Atlas.asset";
			public const string mxlz_qian_jing2_Atlas_asset = "mxlz_qian jing2_Atlas.asset";
			/// <summary>flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2_Material.mat</summary>
			public const string mxlz_qian_jing2_Material_mat_assetPath = "flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2_Material.mat";
			public const string mxlz_qian_jing2_Material_mat = "mxlz_qian jing2_Material.mat";
			/// <summary>flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2_SkeletonData.asset</summary>
			public const string mxlz_qian_jing2_SkeletonData_asset_assetPath = "flashcard/spine/100024/mxlz_01qianjing/mxlz_qian jing2_SkeletonData.asset";
			public const string mxlz_qian_jing2_SkeletonData_asset = "mxlz_qian jing2_SkeletonData.asset";
		}
		/// <summary>
		/// This class and FLASHCARD_SPINE_100024_MXLZ_01SHOUZHI hold identical short names with the
		/// stem mxlzpianbdao. They differ only in the folders mxlz_01renwu and mxlz_01shouzhi.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100024_MXLZ_01RENWU
		{
			public const string NAME = "flashcard/spine/100024/mxlz_01renwu.ab";
			/// <summary>flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao.atlas.txt</summary>
			public const string mxlzpianbdao_atlas_txt_assetPath = "flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao.atlas.txt";
			public const string mxlzpianbdao_atlas_txt = "mxlzpianbdao.atlas.txt";
			/// <summary>flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao.json</summary>
			public const string mxlzpianbdao_json_assetPath = "flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao.json";
			public const string mxlzpianbdao_json = "mxlzpianbdao.json";
			/// <summary>flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao.png</summary>
			public const string mxlzpianbdao_png_assetPath = "flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao.png";
			public const string mxlzpianbdao_png = "mxlzpianbdao.png";
			/// <summary>flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao_Atlas.asset</summary>
			public const string mxlzpianbdao_Atlas_asset_assetPath = "flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao_Atlas.asset";
			public const string mxlzpianbdao_Atlas_asset = "mxlzpianbdao_Atlas.asset";
			/// <summary>flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao_Material.mat</summary>
			public const string mxlzpianbdao_Material_mat_assetPath = "flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao_Material.mat";
			public const string mxlzpianbdao_Material_mat = "mxlzpianbdao_Material.mat";
			/// <summary>flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao_SkeletonData.asset</summary>
			public const string mxlzpianbdao_SkeletonData_asset_assetPath = "flashcard/spine/100024/mxlz_01renwu/mxlzpianbdao_SkeletonData.asset";
			public const string mxlzpianbdao_SkeletonData_asset = "mxlzpianbdao_SkeletonData.asset";
		}
		/// <summary>
		/// The same six short names as FLASHCARD_SPINE_100024_MXLZ_01RENWU. A caller holding only
		/// "mxlzpianbdao.png" cannot tell which of the two classes it came from.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100024_MXLZ_01SHOUZHI
		{
			public const string NAME = "flashcard/spine/100024/mxlz_01shouzhi.ab";
			/// <summary>flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao.atlas.txt</summary>
			public const string mxlzpianbdao_atlas_txt_assetPath = "flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao.atlas.txt";
			public const string mxlzpianbdao_atlas_txt = "mxlzpianbdao.atlas.txt";
			/// <summary>flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao.json</summary>
			public const string mxlzpianbdao_json_assetPath = "flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao.json";
			public const string mxlzpianbdao_json = "mxlzpianbdao.json";
			/// <summary>flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao.png</summary>
			public const string mxlzpianbdao_png_assetPath = "flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao.png";
			public const string mxlzpianbdao_png = "mxlzpianbdao.png";
			/// <summary>flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao_Atlas.asset</summary>
			public const string mxlzpianbdao_Atlas_asset_assetPath = "flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao_Atlas.asset";
			public const string mxlzpianbdao_Atlas_asset = "mxlzpianbdao_Atlas.asset";
			/// <summary>flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao_Material.mat</summary>
			public const string mxlzpianbdao_Material_mat_assetPath = "flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao_Material.mat";
			public const string mxlzpianbdao_Material_mat = "mxlzpianbdao_Material.mat";
			/// <summary>flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao_SkeletonData.asset</summary>
			public const string mxlzpianbdao_SkeletonData_asset_assetPath = "flashcard/spine/100024/mxlz_01shouzhi/mxlzpianbdao_SkeletonData.asset";
			public const string mxlzpianbdao_SkeletonData_asset = "mxlzpianbdao_SkeletonData.asset";
		}
		/// <summary>
		/// The first of two classes under 100025 sharing the stem waddao. Paths run
		/// "flashcard/spine/100025/wuangduo_01qianjing/" plus a file name.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100025_WUANGDUO_01QIANJING
		{
			public const string NAME = "flashcard/spine/100025/wuangduo_01qianjing.ab";
			/// <summary>flashcard/spine/100025/wuangduo_01qianjing/waddao.atlas.txt</summary>
			public const string waddao_atlas_txt_assetPath = "flashcard/spine/100025/wuangduo_01qianjing/waddao.atlas.txt";
			public const string waddao_atlas_txt = "waddao.atlas.txt";
			/// <summary>flashcard/spine/100025/wuangduo_01qianjing/waddao.json</summary>
			public const string waddao_json_assetPath = "flashcard/spine/100025/wuangduo_01qianjing/waddao.json";
			public const string waddao_json = "waddao.json";
			/// <summary>flashcard/spine/100025/wuangduo_01qianjing/waddao.png</summary>
			public const string waddao_png_assetPath = "flashcard/spine/100025/wuangduo_01qianjing/waddao.png";
			public const string waddao_png = "waddao.png";
			/// <summary>flashcard/spine/100025/wuangduo_01qianjing/waddao_Atlas.asset</summary>
			public const string waddao_Atlas_asset_assetPath = "flashcard/spine/100025/wuangduo_01qianjing/waddao_Atlas.asset";
			public const string waddao_Atlas_asset = "waddao_Atlas.asset";
			/// <summary>flashcard/spine/100025/wuangduo_01qianjing/waddao_Material.mat</summary>
			public const string waddao_Material_mat_assetPath = "flashcard/spine/100025/wuangduo_01qianjing/waddao_Material.mat";
			public const string waddao_Material_mat = "waddao_Material.mat";
			/// <summary>flashcard/spine/100025/wuangduo_01qianjing/waddao_SkeletonData.asset</summary>
			public const string waddao_SkeletonData_asset_assetPath = "flashcard/spine/100025/wuangduo_01qianjing/waddao_SkeletonData.asset";
			public const string waddao_SkeletonData_asset = "waddao_SkeletonData.asset";
		}
		/// <summary>
		/// Its short names repeat those of FLASHCARD_SPINE_100025_WUANGDUO_01QIANJING. Its full
		/// paths use the folder "wuangduo_08renwu" instead.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100025_WUANGDUO_08RENWU
		{
			public const string NAME = "flashcard/spine/100025/wuangduo_08renwu.ab";
			/// <summary>flashcard/spine/100025/wuangduo_08renwu/waddao.atlas.txt</summary>
			public const string waddao_atlas_txt_assetPath = "flashcard/spine/100025/wuangduo_08renwu/waddao.atlas.txt";
			public const string waddao_atlas_txt = "waddao.atlas.txt";
			/// <summary>flashcard/spine/100025/wuangduo_08renwu/waddao.json</summary>
			public const string waddao_json_assetPath = "flashcard/spine/100025/wuangduo_08renwu/waddao.json";
			public const string waddao_json = "waddao.json";
			/// <summary>flashcard/spine/100025/wuangduo_08renwu/waddao.png</summary>
			public const string waddao_png_assetPath = "flashcard/spine/100025/wuangduo_08renwu/waddao.png";
			public const string waddao_png = "waddao.png";
			/// <summary>flashcard/spine/100025/wuangduo_08renwu/waddao_Atlas.asset</summary>
			public const string waddao_Atlas_asset_assetPath = "flashcard/spine/100025/wuangduo_08renwu/waddao_Atlas.asset";
			public const string waddao_Atlas_asset = "waddao_Atlas.asset";
			/// <summary>flashcard/spine/100025/wuangduo_08renwu/waddao_Material.mat</summary>
			public const string waddao_Material_mat_assetPath = "flashcard/spine/100025/wuangduo_08renwu/waddao_Material.mat";
			public const string waddao_Material_mat = "waddao_Material.mat";
			/// <summary>flashcard/spine/100025/wuangduo_08renwu/waddao_SkeletonData.asset</summary>
			public const string waddao_SkeletonData_asset_assetPath = "flashcard/spine/100025/wuangduo_08renwu/waddao_SkeletonData.asset";
			public const string waddao_SkeletonData_asset = "waddao_SkeletonData.asset";
		}
		/// <summary>
		/// Holds only NAME and declares no file constants. Its folder prefix,
		/// "flashcard/spine/100028/maikedaofen_01", is also the start of every path in the next
		/// class.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100028_MAIKEDAOFEN_01
		{
			public const string NAME = "flashcard/spine/100028/maikedaofen_01.ab";
		}
		/// <summary>
		/// The longest NAME in this set has five segments, and the class name joins all of them:
		/// "flashcard/spine/100028/maikedaofen_01/maikedaofen_01.ab" gives
		/// FLASHCARD_SPINE_100028_MAIKEDAOFEN_01_MAIKEDAOFEN_01.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100028_MAIKEDAOFEN_01_MAIKEDAOFEN_01
		{
			/// <summary>
			/// Removing ".ab" leaves "flashcard/spine/100028/maikedaofen_01/maikedaofen_01" as the
			/// folder, so "maikedaofen_01" appears twice in every full path below.
			/// </summary>
			public const string NAME = "flashcard/spine/100028/maikedaofen_01/maikedaofen_01.ab";
			/// <summary>flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028.atlas.txt</summary>
			public const string flashcard100028_atlas_txt_assetPath = "flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028.atlas.txt";
			public const string flashcard100028_atlas_txt = "flashcard100028.atlas.txt";
			/// <summary>flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028.json</summary>
			public const string flashcard100028_json_assetPath = "flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028.json";
			public const string flashcard100028_json = "flashcard100028.json";
			/// <summary>flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028.png</summary>
			public const string flashcard100028_png_assetPath = "flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028.png";
			public const string flashcard100028_png = "flashcard100028.png";
			/// <summary>flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028_Atlas.asset</summary>
			public const string flashcard100028_Atlas_asset_assetPath = "flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028_Atlas.asset";
			public const string flashcard100028_Atlas_asset = "flashcard100028_Atlas.asset";
			/// <summary>flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028_Material.mat</summary>
			public const string flashcard100028_Material_mat_assetPath = "flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028_Material.mat";
			public const string flashcard100028_Material_mat = "flashcard100028_Material.mat";
			/// <summary>flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028_SkeletonData.asset</summary>
			public const string flashcard100028_SkeletonData_asset_assetPath = "flashcard/spine/100028/maikedaofen_01/maikedaofen_01/flashcard100028_SkeletonData.asset";
			public const string flashcard100028_SkeletonData_asset = "flashcard100028_SkeletonData.asset";
		}
		/// <summary>
		/// A six-file set with the stem kljjdao. Worked path:
		/// "flashcard/spine/100032/kljj_01lzi.ab" minus ".ab", plus "/kljjdao.json", gives
		/// kljjdao_json_assetPath.
		/// </summary>
		public sealed class FLASHCARD_SPINE_100032_KLJJ_01LZI
		{
			public const string NAME = "flashcard/spine/100032/kljj_01lzi.ab";
			/// <summary>flashcard/spine/100032/kljj_01lzi/kljjdao.atlas.txt</summary>
			public const string kljjdao_atlas_txt_assetPath = "flashcard/spine/100032/kljj_01lzi/kljjdao.atlas.txt";
			public const string kljjdao_atlas_txt = "kljjdao.atlas.txt";
			/// <summary>flashcard/spine/100032/kljj_01lzi/kljjdao.json</summary>
			public const string kljjdao_json_assetPath = "flashcard/spine/100032/kljj_01lzi/kljjdao.json";
			public const string kljjdao_json = "kljjdao.json";
			/// <summary>flashcard/spine/100032/kljj_01lzi/kljjdao.png</summary>
			public const string kljjdao_png_assetPath = "flashcard/spine/100032/kljj_01lzi/kljjdao.png";
			public const string kljjdao_png = "kljjdao.png";
			/// <summary>flashcard/spine/100032/kljj_01lzi/kljjdao_Atlas.asset</summary>
			public const string kljjdao_Atlas_asset_assetPath = "flashcard/spine/100032/kljj_01lzi/kljjdao_Atlas.asset";
			public const string kljjdao_Atlas_asset = "kljjdao_Atlas.asset";
			/// <summary>flashcard/spine/100032/kljj_01lzi/kljjdao_Material.mat</summary>
			public const string kljjdao_Material_mat_assetPath = "flashcard/spine/100032/kljj_01lzi/kljjdao_Material.mat";
			public const string kljjdao_Material_mat = "kljjdao_Material.mat";
			/// <summary>flashcard/spine/100032/kljj_01lzi/kljjdao_SkeletonData.asset</summary>
			public const string kljjdao_SkeletonData_asset_assetPath = "flashcard/spine/100032/kljj_01lzi/kljjdao_SkeletonData.asset";
			/// <summary>
			/// The final entry follows the same rule as every other: the short name is the last
			/// path segment, and the identifier replaces its dots with "_".
			/// </summary>
			public const string kljjdao_SkeletonData_asset = "kljjdao_SkeletonData.asset";
		}
	}
}

/*
 * Gives every bundle a fixed name and records the files packed in it, as string constants grouped
 * in classes nested inside AB. Each nested class holds a NAME ending in .ab. Most also hold two
 * constants per file: the bare file name, and a full path made from NAME without .ab, then a
 * slash, then that file name. Callers read these constants to address a bundle and the files
 * within it. There are no methods and no state, so no call order applies. Two classes hold only
 * NAME; their files are listed in the class that follows each, whose path repeats the last folder.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Lists the six files of the kljj_01qizi bundle, with two constants per file. For example,
        /// NAME without its .ab ending is flashcard/spine/100032/kljj_01qizi, and adding a slash
        /// and kljjdao.png gives the value of kljjdao_png_assetPath exactly. Nothing here builds
        /// one string from another. If NAME or a bare name changes, each matching assetPath has to
        /// be edited by hand to stay in step.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100032_KLJJ_01QIZI
        {
            /// <summary>
            /// The class name is this value without .ab, with slashes turned into underscores and
            /// letters in upper case. flashcard/spine/100032/kljj_01qizi therefore becomes
            /// FLASHCARD_SPINE_100032_KLJJ_01QIZI, and the other classes here follow the same rule.
            /// </summary>
            public const string NAME = "flashcard/spine/100032/kljj_01qizi.ab";
            /// <summary>
            /// The identifier is the bare name with each dot turned into an underscore. The same
            /// bare name, kljjdao.atlas.txt, also appears in the kljj_01renwu and kljj_01shouzhi
            /// classes, so on its own it does not tell the bundles apart; the assetPath form does.
            /// </summary>
            public const string kljjdao_atlas_txt = "kljjdao.atlas.txt";
            /// <summary>
            /// Worked trace: NAME without .ab, then /, then kljjdao.atlas.txt gives this value. The
            /// folder segment kljj_01qizi comes from the bundle name, not from the file name.
            /// </summary>
            public const string kljjdao_atlas_txt_assetPath = "flashcard/spine/100032/kljj_01qizi/kljjdao.atlas.txt";
            public const string kljjdao_json = "kljjdao.json";
            public const string kljjdao_json_assetPath = "flashcard/spine/100032/kljj_01qizi/kljjdao.json";
            public const string kljjdao_png = "kljjdao.png";
            public const string kljjdao_png_assetPath = "flashcard/spine/100032/kljj_01qizi/kljjdao.png";
            /// <summary>
            /// The .asset and .mat names join a suffix to the base name with an underscore, while
            /// the three names above use dotted extensions. The identifier rule still applies, so
            /// kljjdao_Atlas.asset becomes kljjdao_Atlas_asset.
            /// </summary>
            public const string kljjdao_Atlas_asset = "kljjdao_Atlas.asset";
            public const string kljjdao_Atlas_asset_assetPath = "flashcard/spine/100032/kljj_01qizi/kljjdao_Atlas.asset";
            public const string kljjdao_Material_mat = "kljjdao_Material.mat";
            public const string kljjdao_Material_mat_assetPath = "flashcard/spine/100032/kljj_01qizi/kljjdao_Material.mat";
            public const string kljjdao_SkeletonData_asset = "kljjdao_SkeletonData.asset";
            public const string kljjdao_SkeletonData_asset_assetPath = "flashcard/spine/100032/kljj_01qizi/kljjdao_SkeletonData.asset";
        }

        /// <summary>
        /// Uses the same six bare names as the class above, under a different bundle folder. A
        /// caller who picks the wrong class still gets valid-looking bare names, so NAME and the
        /// assetPath values are what separate kljj_01renwu from kljj_01qizi.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100032_KLJJ_01RENWU
        {
            /// <summary>
            /// These strings are const, so C# copies them into calling code when that code
            /// compiles. After a value changes here, code built against the old value keeps the old
            /// string until it is rebuilt.
            /// </summary>
            public const string NAME = "flashcard/spine/100032/kljj_01renwu.ab";
            public const string kljjdao_atlas_txt = "kljjdao.atlas.txt";
            public const string kljjdao_atlas_txt_assetPath = "flashcard/spine/100032/kljj_01renwu/kljjdao.atlas.txt";
            public const string kljjdao_json = "kljjdao.json";
            public const string kljjdao_json_assetPath = "flashcard/spine/100032/kljj_01renwu/kljjdao.json";
            public const string kljjdao_png = "kljjdao.png";
            public const string kljjdao_png_assetPath = "flashcard/spine/100032/kljj_01renwu/kljjdao.png";
            public const string kljjdao_Atlas_asset = "kljjdao_Atlas.asset";
            public const string kljjdao_Atlas_asset_assetPath = "flashcard/spine/100032/kljj_01renwu/kljjdao_Atlas.asset";
            public const string kljjdao_Material_mat = "kljjdao_Material.mat";
            public const string kljjdao_Material_mat_assetPath = "flashcard/spine/100032/kljj_01renwu/kljjdao_Material.mat";
            public const string kljjdao_SkeletonData_asset = "kljjdao_SkeletonData.asset";
            public const string kljjdao_SkeletonData_asset_assetPath = "flashcard/spine/100032/kljj_01renwu/kljjdao_SkeletonData.asset";
        }

        /// <summary>
        /// Holds only NAME, with no file constants. The files that belong with this name are listed
        /// in the next class, whose bundle sits one folder deeper, under a folder named like this
        /// bundle without .ab.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100032_KLJJ_01SHOUZHI
        {
            public const string NAME = "flashcard/spine/100032/kljj_01shouzhi.ab";
        }

        /// <summary>
        /// NAME repeats the kljj_01shouzhi segment, once as a folder and once as the bundle, so
        /// each assetPath carries that segment twice. Trace: dropping .ab from NAME gives
        /// flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi, and adding /kljjdao.json gives the
        /// json path. The class name repeats KLJJ_01SHOUZHI in the same way.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100032_KLJJ_01SHOUZHI_KLJJ_01SHOUZHI
        {
            public const string NAME = "flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi.ab";
            public const string kljjdao_atlas_txt = "kljjdao.atlas.txt";
            public const string kljjdao_atlas_txt_assetPath = "flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi/kljjdao.atlas.txt";
            public const string kljjdao_json = "kljjdao.json";
            public const string kljjdao_json_assetPath = "flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi/kljjdao.json";
            public const string kljjdao_png = "kljjdao.png";
            public const string kljjdao_png_assetPath = "flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi/kljjdao.png";
            public const string kljjdao_Atlas_asset = "kljjdao_Atlas.asset";
            public const string kljjdao_Atlas_asset_assetPath = "flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi/kljjdao_Atlas.asset";
            public const string kljjdao_Material_mat = "kljjdao_Material.mat";
            public const string kljjdao_Material_mat_assetPath = "flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi/kljjdao_Material.mat";
            public const string kljjdao_SkeletonData_asset = "kljjdao_SkeletonData.asset";
            public const string kljjdao_SkeletonData_asset_assetPath = "flashcard/spine/100032/kljj_01shouzhi/kljj_01shouzhi/kljjdao_SkeletonData.asset";
        }

        /// <summary>
        /// First of three classes in the 100059 group. The base name cxdao is shared with the two
        /// classes that follow, so the bare names are the same in all three; only the folder
        /// segment of each path differs.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100059_CHENXING_01BJREN
        {
            public const string NAME = "flashcard/spine/100059/chenxing_01bjren.ab";
            public const string cxdao_atlas_txt = "cxdao.atlas.txt";
            public const string cxdao_atlas_txt_assetPath = "flashcard/spine/100059/chenxing_01bjren/cxdao.atlas.txt";
            public const string cxdao_json = "cxdao.json";
            public const string cxdao_json_assetPath = "flashcard/spine/100059/chenxing_01bjren/cxdao.json";
            public const string cxdao_png = "cxdao.png";
            public const string cxdao_png_assetPath = "flashcard/spine/100059/chenxing_01bjren/cxdao.png";
            public const string cxdao_Atlas_asset = "cxdao_Atlas.asset";
            public const string cxdao_Atlas_asset_assetPath = "flashcard/spine/100059/chenxing_01bjren/cxdao_Atlas.asset";
            public const string cxdao_Material_mat = "cxdao_Material.mat";
            public const string cxdao_Material_mat_assetPath = "flashcard/spine/100059/chenxing_01bjren/cxdao_Material.mat";
            public const string cxdao_SkeletonData_asset = "cxdao_SkeletonData.asset";
            public const string cxdao_SkeletonData_asset_assetPath = "flashcard/spine/100059/chenxing_01bjren/cxdao_SkeletonData.asset";
        }

        /// <summary>
        /// Same layout as the class above, with chenxing_01qianjing as the folder. NAME without
        /// .ab, plus a slash and the bare name, gives each assetPath here.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100059_CHENXING_01QIANJING
        {
            public const string NAME = "flashcard/spine/100059/chenxing_01qianjing.ab";
            public const string cxdao_atlas_txt = "cxdao.atlas.txt";
            public const string cxdao_atlas_txt_assetPath = "flashcard/spine/100059/chenxing_01qianjing/cxdao.atlas.txt";
            public const string cxdao_json = "cxdao.json";
            public const string cxdao_json_assetPath = "flashcard/spine/100059/chenxing_01qianjing/cxdao.json";
            public const string cxdao_png = "cxdao.png";
            public const string cxdao_png_assetPath = "flashcard/spine/100059/chenxing_01qianjing/cxdao.png";
            public const string cxdao_Atlas_asset = "cxdao_Atlas.asset";
            public const string cxdao_Atlas_asset_assetPath = "flashcard/spine/100059/chenxing_01qianjing/cxdao_Atlas.asset";
            public const string cxdao_Material_mat = "cxdao_Material.mat";
            public const string cxdao_Material_mat_assetPath = "flashcard/spine/100059/chenxing_01qianjing/cxdao_Material.mat";
            public const string cxdao_SkeletonData_asset = "cxdao_SkeletonData.asset";
            public const string cxdao_SkeletonData_asset_assetPath = "flashcard/spine/100059/chenxing_01qianjing/cxdao_SkeletonData.asset";
        }

        /// <summary>
        /// Third bundle of the 100059 group. Its cxdao_SkeletonData path ends in
        /// chenxing_01zhuti/cxdao_SkeletonData.asset, and that folder segment is the only thing
        /// that tells it apart from the bjren and qianjing copies.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100059_CHENXING_01ZHUTI
        {
            public const string NAME = "flashcard/spine/100059/chenxing_01zhuti.ab";
            public const string cxdao_atlas_txt = "cxdao.atlas.txt";
            public const string cxdao_atlas_txt_assetPath = "flashcard/spine/100059/chenxing_01zhuti/cxdao.atlas.txt";
            public const string cxdao_json = "cxdao.json";
            public const string cxdao_json_assetPath = "flashcard/spine/100059/chenxing_01zhuti/cxdao.json";
            public const string cxdao_png = "cxdao.png";
            public const string cxdao_png_assetPath = "flashcard/spine/100059/chenxing_01zhuti/cxdao.png";
            public const string cxdao_Atlas_asset = "cxdao_Atlas.asset";
            public const string cxdao_Atlas_asset_assetPath = "flashcard/spine/100059/chenxing_01zhuti/cxdao_Atlas.asset";
            public const string cxdao_Material_mat = "cxdao_Material.mat";
            public const string cxdao_Material_mat_assetPath = "flashcard/spine/100059/chenxing_01zhuti/cxdao_Material.mat";
            public const string cxdao_SkeletonData_asset = "cxdao_SkeletonData.asset";
            public const string cxdao_SkeletonData_asset_assetPath = "flashcard/spine/100059/chenxing_01zhuti/cxdao_SkeletonData.asset";
        }

        /// <summary>
        /// The only class for group 100061. Its base name, flashcard100061, carries the group
        /// number, unlike the dao-suffixed base names used by several other groups. The paths still
        /// follow the same rule of NAME without .ab plus the bare name.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100061_AINUOLI_01
        {
            public const string NAME = "flashcard/spine/100061/ainuoli_01.ab";
            public const string flashcard100061_atlas_txt = "flashcard100061.atlas.txt";
            public const string flashcard100061_atlas_txt_assetPath = "flashcard/spine/100061/ainuoli_01/flashcard100061.atlas.txt";
            public const string flashcard100061_json = "flashcard100061.json";
            public const string flashcard100061_json_assetPath = "flashcard/spine/100061/ainuoli_01/flashcard100061.json";
            public const string flashcard100061_png = "flashcard100061.png";
            public const string flashcard100061_png_assetPath = "flashcard/spine/100061/ainuoli_01/flashcard100061.png";
            public const string flashcard100061_Atlas_asset = "flashcard100061_Atlas.asset";
            public const string flashcard100061_Atlas_asset_assetPath = "flashcard/spine/100061/ainuoli_01/flashcard100061_Atlas.asset";
            public const string flashcard100061_Material_mat = "flashcard100061_Material.mat";
            public const string flashcard100061_Material_mat_assetPath = "flashcard/spine/100061/ainuoli_01/flashcard100061_Material.mat";
            public const string flashcard100061_SkeletonData_asset = "flashcard100061_SkeletonData.asset";
            public const string flashcard100061_SkeletonData_asset_assetPath = "flashcard/spine/100061/ainuoli_01/flashcard100061_SkeletonData.asset";
        }

        /// <summary>
        /// First of two bundles in group 100067 that share the base name dlddao. Their paths differ
        /// only in the folder segment, dld_01jian here.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100067_DLD_01JIAN
        {
            public const string NAME = "flashcard/spine/100067/dld_01jian.ab";
            public const string dlddao_atlas_txt = "dlddao.atlas.txt";
            public const string dlddao_atlas_txt_assetPath = "flashcard/spine/100067/dld_01jian/dlddao.atlas.txt";
            public const string dlddao_json = "dlddao.json";
            public const string dlddao_json_assetPath = "flashcard/spine/100067/dld_01jian/dlddao.json";
            public const string dlddao_png = "dlddao.png";
            public const string dlddao_png_assetPath = "flashcard/spine/100067/dld_01jian/dlddao.png";
            public const string dlddao_Atlas_asset = "dlddao_Atlas.asset";
            public const string dlddao_Atlas_asset_assetPath = "flashcard/spine/100067/dld_01jian/dlddao_Atlas.asset";
            public const string dlddao_Material_mat = "dlddao_Material.mat";
            public const string dlddao_Material_mat_assetPath = "flashcard/spine/100067/dld_01jian/dlddao_Material.mat";
            public const string dlddao_SkeletonData_asset = "dlddao_SkeletonData.asset";
            public const string dlddao_SkeletonData_asset_assetPath = "flashcard/spine/100067/dld_01jian/dlddao_SkeletonData.asset";
        }

        /// <summary>
        /// Second dlddao bundle, with the same six bare names as the class above, placed under
        /// dld_01zhuti.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100067_DLD_01ZHUTI
        {
            public const string NAME = "flashcard/spine/100067/dld_01zhuti.ab";
            public const string dlddao_atlas_txt = "dlddao.atlas.txt";
            public const string dlddao_atlas_txt_assetPath = "flashcard/spine/100067/dld_01zhuti/dlddao.atlas.txt";
            public const string dlddao_json = "dlddao.json";
            public const string dlddao_json_assetPath = "flashcard/spine/100067/dld_01zhuti/dlddao.json";
            public const string dlddao_png = "dlddao.png";
            public const string dlddao_png_assetPath = "flashcard/spine/100067/dld_01zhuti/dlddao.png";
            public const string dlddao_Atlas_asset = "dlddao_Atlas.asset";
            public const string dlddao_Atlas_asset_assetPath = "flashcard/spine/100067/dld_01zhuti/dlddao_Atlas.asset";
            public const string dlddao_Material_mat = "dlddao_Material.mat";
            public const string dlddao_Material_mat_assetPath = "flashcard/spine/100067/dld_01zhuti/dlddao_Material.mat";
            public const string dlddao_SkeletonData_asset = "dlddao_SkeletonData.asset";
            public const string dlddao_SkeletonData_asset_assetPath = "flashcard/spine/100067/dld_01zhuti/dlddao_SkeletonData.asset";
        }

        /// <summary>
        /// The only class for group 100087. Its folder, ale_02dao, and its base name, aledao, are
        /// different strings, and each path uses the folder, not the base name, as the segment
        /// after 100087.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100087_ALE_02DAO
        {
            public const string NAME = "flashcard/spine/100087/ale_02dao.ab";
            public const string aledao_atlas_txt = "aledao.atlas.txt";
            public const string aledao_atlas_txt_assetPath = "flashcard/spine/100087/ale_02dao/aledao.atlas.txt";
            public const string aledao_json = "aledao.json";
            public const string aledao_json_assetPath = "flashcard/spine/100087/ale_02dao/aledao.json";
            public const string aledao_png = "aledao.png";
            public const string aledao_png_assetPath = "flashcard/spine/100087/ale_02dao/aledao.png";
            public const string aledao_Atlas_asset = "aledao_Atlas.asset";
            public const string aledao_Atlas_asset_assetPath = "flashcard/spine/100087/ale_02dao/aledao_Atlas.asset";
            public const string aledao_Material_mat = "aledao_Material.mat";
            public const string aledao_Material_mat_assetPath = "flashcard/spine/100087/ale_02dao/aledao_Material.mat";
            public const string aledao_SkeletonData_asset = "aledao_SkeletonData.asset";
            public const string aledao_SkeletonData_asset_assetPath = "flashcard/spine/100087/ale_02dao/aledao_SkeletonData.asset";
        }

        /// <summary>
        /// Bundle of group 100102 with base name ajlndao, which it shares with the next class; its
        /// folder is ajln_02qianjing.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100102_AJLN_02QIANJING
        {
            public const string NAME = "flashcard/spine/100102/ajln_02qianjing.ab";
            public const string ajlndao_atlas_txt = "ajlndao.atlas.txt";
            public const string ajlndao_atlas_txt_assetPath = "flashcard/spine/100102/ajln_02qianjing/ajlndao.atlas.txt";
            public const string ajlndao_json = "ajlndao.json";
            public const string ajlndao_json_assetPath = "flashcard/spine/100102/ajln_02qianjing/ajlndao.json";
            public const string ajlndao_png = "ajlndao.png";
            public const string ajlndao_png_assetPath = "flashcard/spine/100102/ajln_02qianjing/ajlndao.png";
            public const string ajlndao_Atlas_asset = "ajlndao_Atlas.asset";
            public const string ajlndao_Atlas_asset_assetPath = "flashcard/spine/100102/ajln_02qianjing/ajlndao_Atlas.asset";
            public const string ajlndao_Material_mat = "ajlndao_Material.mat";
            public const string ajlndao_Material_mat_assetPath = "flashcard/spine/100102/ajln_02qianjing/ajlndao_Material.mat";
            public const string ajlndao_SkeletonData_asset = "ajlndao_SkeletonData.asset";
            public const string ajlndao_SkeletonData_asset_assetPath = "flashcard/spine/100102/ajln_02qianjing/ajlndao_SkeletonData.asset";
        }

        /// <summary>
        /// The numbering in ajln_03zhuti differs from ajln_02qianjing above, yet both classes hold
        /// the same ajlndao bare names. Nothing here links the two, so each bundle has to be
        /// referenced through its own constants.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100102_AJLN_03ZHUTI
        {
            public const string NAME = "flashcard/spine/100102/ajln_03zhuti.ab";
            public const string ajlndao_atlas_txt = "ajlndao.atlas.txt";
            public const string ajlndao_atlas_txt_assetPath = "flashcard/spine/100102/ajln_03zhuti/ajlndao.atlas.txt";
            public const string ajlndao_json = "ajlndao.json";
            public const string ajlndao_json_assetPath = "flashcard/spine/100102/ajln_03zhuti/ajlndao.json";
            public const string ajlndao_png = "ajlndao.png";
            public const string ajlndao_png_assetPath = "flashcard/spine/100102/ajln_03zhuti/ajlndao.png";
            public const string ajlndao_Atlas_asset = "ajlndao_Atlas.asset";
            public const string ajlndao_Atlas_asset_assetPath = "flashcard/spine/100102/ajln_03zhuti/ajlndao_Atlas.asset";
            public const string ajlndao_Material_mat = "ajlndao_Material.mat";
            public const string ajlndao_Material_mat_assetPath = "flashcard/spine/100102/ajln_03zhuti/ajlndao_Material.mat";
            public const string ajlndao_SkeletonData_asset = "ajlndao_SkeletonData.asset";
            public const string ajlndao_SkeletonData_asset_assetPath = "flashcard/spine/100102/ajln_03zhuti/ajlndao_SkeletonData.asset";
        }

        /// <summary>
        /// As with kljj_01shouzhi, this class holds only NAME. The hylzdao files appear in the next
        /// class, under a folder that repeats hylz_02shenti.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100112_HYLZ_02SHENTI
        {
            public const string NAME = "flashcard/spine/100112/hylz_02shenti.ab";
        }

        /// <summary>
        /// Paths here contain hylz_02shenti twice. NAME without .ab is
        /// flashcard/spine/100112/hylz_02shenti/hylz_02shenti, and each assetPath adds a slash and
        /// the bare name to that.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100112_HYLZ_02SHENTI_HYLZ_02SHENTI
        {
            public const string NAME = "flashcard/spine/100112/hylz_02shenti/hylz_02shenti.ab";
            public const string hylzdao_atlas_txt = "hylzdao.atlas.txt";
            public const string hylzdao_atlas_txt_assetPath = "flashcard/spine/100112/hylz_02shenti/hylz_02shenti/hylzdao.atlas.txt";
            public const string hylzdao_json = "hylzdao.json";
            public const string hylzdao_json_assetPath = "flashcard/spine/100112/hylz_02shenti/hylz_02shenti/hylzdao.json";
            public const string hylzdao_png = "hylzdao.png";
            public const string hylzdao_png_assetPath = "flashcard/spine/100112/hylz_02shenti/hylz_02shenti/hylzdao.png";
            public const string hylzdao_Atlas_asset = "hylzdao_Atlas.asset";
            public const string hylzdao_Atlas_asset_assetPath = "flashcard/spine/100112/hylz_02shenti/hylz_02shenti/hylzdao_Atlas.asset";
            public const string hylzdao_Material_mat = "hylzdao_Material.mat";
            public const string hylzdao_Material_mat_assetPath = "flashcard/spine/100112/hylz_02shenti/hylz_02shenti/hylzdao_Material.mat";
            public const string hylzdao_SkeletonData_asset = "hylzdao_SkeletonData.asset";
            public const string hylzdao_SkeletonData_asset_assetPath = "flashcard/spine/100112/hylz_02shenti/hylz_02shenti/hylzdao_SkeletonData.asset";
        }

        /// <summary>
        /// Group 100128 gives each bundle its own base name (blye_bj, blye_qian jing and
        /// blye_zhuti) instead of one shared name. Here the bare names alone do identify the
        /// bundle, unlike in the groups above.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100128_BLYE_02BEIJING
        {
            public const string NAME = "flashcard/spine/100128/blye_02beijing.ab";
            public const string blye_bj_atlas_txt = "blye_bj.atlas.txt";
            public const string blye_bj_atlas_txt_assetPath = "flashcard/spine/100128/blye_02beijing/blye_bj.atlas.txt";
            public const string blye_bj_json = "blye_bj.json";
            public const string blye_bj_json_assetPath = "flashcard/spine/100128/blye_02beijing/blye_bj.json";
            public const string blye_bj_png = "blye_bj.png";
            public const string blye_bj_png_assetPath = "flashcard/spine/100128/blye_02beijing/blye_bj.png";
            public const string blye_bj_Atlas_asset = "blye_bj_Atlas.asset";
            public const string blye_bj_Atlas_asset_assetPath = "flashcard/spine/100128/blye_02beijing/blye_bj_Atlas.asset";
            public const string blye_bj_Material_mat = "blye_bj_Material.mat";
            public const string blye_bj_Material_mat_assetPath = "flashcard/spine/100128/blye_02beijing/blye_bj_Material.mat";
            public const string blye_bj_SkeletonData_asset = "blye_bj_SkeletonData.asset";
            public const string blye_bj_SkeletonData_asset_assetPath = "flashcard/spine/100128/blye_02beijing/blye_bj_SkeletonData.asset";
        }

        public sealed class FLASHCARD_SPINE_100128_BLYE_02QIANJING
        {
            public const string NAME = "flashcard/spine/100128/blye_02qianjing.ab";
            /// <summary>
            /// This file name contains a space, which a C# identifier cannot, so the identifier
            /// turns the space into an underscore along with the dots. Any code that compares or
            /// builds names has to use the string value, blye_qian jing.atlas.txt, not the spelling
            /// of the identifier.
            /// </summary>
            public const string blye_qian_jing_atlas_txt = "blye_qian jing.atlas.txt";
            /// <summary>
            /// The space is kept inside the full path as well, between blye_qian and
            /// jing.atlas.txt. The same holds for all six paths in this class.
            /// </summary>
            public const string blye_qian_jing_atlas_txt_assetPath = "flashcard/spine/100128/blye_02qianjing/blye_qian jing.atlas.txt";
            public const string blye_qian_jing_json = "blye_qian jing.json";
            public const string blye_qian_jing_json_assetPath = "flashcard/spine/100128/blye_02qianjing/blye_qian jing.json";
            public const string blye_qian_jing_png = "blye_qian jing.png";
            public const string blye_qian_jing_png_assetPath = "flashcard/spine/100128/blye_02qianjing/blye_qian jing.png";
            public const string blye_qian_jing_Atlas_asset = "blye_qian jing_Atlas.asset";
            public const string blye_qian_jing_Atlas_asset_assetPath = "flashcard/spine/100128/blye_02qianjing/blye_qian jing_Atlas.asset";
            public const string blye_qian_jing_Material_mat = "blye_qian jing_Material.mat";
            public const string blye_qian_jing_Material_mat_assetPath = "flashcard/spine/100128/blye_02qianjing/blye_qian jing_Material.mat";
            public const string blye_qian_jing_SkeletonData_asset = "blye_qian jing_SkeletonData.asset";
            public const string blye_qian_jing_SkeletonData_asset_assetPath = "flashcard/spine/100128/blye_02qianjing/blye_qian jing_SkeletonData.asset";
        }

        /// <summary>
        /// Third bundle of group 100128, with base name blye_zhuti under the folder blye_02zhuti.
        /// Here the base name and the folder name are different strings.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100128_BLYE_02ZHUTI
        {
            public const string NAME = "flashcard/spine/100128/blye_02zhuti.ab";
            public const string blye_zhuti_atlas_txt = "blye_zhuti.atlas.txt";
            public const string blye_zhuti_atlas_txt_assetPath = "flashcard/spine/100128/blye_02zhuti/blye_zhuti.atlas.txt";
            public const string blye_zhuti_json = "blye_zhuti.json";
            public const string blye_zhuti_json_assetPath = "flashcard/spine/100128/blye_02zhuti/blye_zhuti.json";
            public const string blye_zhuti_png = "blye_zhuti.png";
            public const string blye_zhuti_png_assetPath = "flashcard/spine/100128/blye_02zhuti/blye_zhuti.png";
            public const string blye_zhuti_Atlas_asset = "blye_zhuti_Atlas.asset";
            public const string blye_zhuti_Atlas_asset_assetPath = "flashcard/spine/100128/blye_02zhuti/blye_zhuti_Atlas.asset";
            public const string blye_zhuti_Material_mat = "blye_zhuti_Material.mat";
            public const string blye_zhuti_Material_mat_assetPath = "flashcard/spine/100128/blye_02zhuti/blye_zhuti_Material.mat";
            public const string blye_zhuti_SkeletonData_asset = "blye_zhuti_SkeletonData.asset";
            public const string blye_zhuti_SkeletonData_asset_assetPath = "flashcard/spine/100128/blye_02zhuti/blye_zhuti_SkeletonData.asset";
        }

        /// <summary>
        /// Lists seven files where most classes list six: a .controller file sits beside the atlas
        /// text, JSON, PNG, Atlas, Material and SkeletonData entries. The group folder is
        /// flashcard100012, so every path holds flashcard twice, once as the first segment and once
        /// inside the group folder.
        /// </summary>
        public sealed class FLASHCARD_SPINE_FLASHCARD100012_SIWANG_BJ01
        {
            public const string NAME = "flashcard/spine/flashcard100012/siwang_bj01.ab";
            public const string siwangdao_atlas_txt = "siwangdao.atlas.txt";
            public const string siwangdao_atlas_txt_assetPath = "flashcard/spine/flashcard100012/siwang_bj01/siwangdao.atlas.txt";
            public const string siwangdao_json = "siwangdao.json";
            public const string siwangdao_json_assetPath = "flashcard/spine/flashcard100012/siwang_bj01/siwangdao.json";
            public const string siwangdao_png = "siwangdao.png";
            public const string siwangdao_png_assetPath = "flashcard/spine/flashcard100012/siwang_bj01/siwangdao.png";
            public const string siwangdao_Atlas_asset = "siwangdao_Atlas.asset";
            public const string siwangdao_Atlas_asset_assetPath = "flashcard/spine/flashcard100012/siwang_bj01/siwangdao_Atlas.asset";
            /// <summary>
            /// Only the siwang_bj01 bundle has this controller pair. Its siblings siwang_qian01 and
            /// siwang_zhuiti01 below have no such constants, so code that reads this member through
            /// one class name will not compile if switched to either sibling.
            /// </summary>
            public const string siwangdao_Controller_controller = "siwangdao_Controller.controller";
            public const string siwangdao_Controller_controller_assetPath = "flashcard/spine/flashcard100012/siwang_bj01/siwangdao_Controller.controller";
            public const string siwangdao_Material_mat = "siwangdao_Material.mat";
            public const string siwangdao_Material_mat_assetPath = "flashcard/spine/flashcard100012/siwang_bj01/siwangdao_Material.mat";
            public const string siwangdao_SkeletonData_asset = "siwangdao_SkeletonData.asset";
            public const string siwangdao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100012/siwang_bj01/siwangdao_SkeletonData.asset";
        }

        /// <summary>
        /// Shares the base name siwangdao with the classes before and after it. It has six files
        /// and no controller.
        /// </summary>
        public sealed class FLASHCARD_SPINE_FLASHCARD100012_SIWANG_QIAN01
        {
            public const string NAME = "flashcard/spine/flashcard100012/siwang_qian01.ab";
            public const string siwangdao_atlas_txt = "siwangdao.atlas.txt";
            public const string siwangdao_atlas_txt_assetPath = "flashcard/spine/flashcard100012/siwang_qian01/siwangdao.atlas.txt";
            public const string siwangdao_json = "siwangdao.json";
            public const string siwangdao_json_assetPath = "flashcard/spine/flashcard100012/siwang_qian01/siwangdao.json";
            public const string siwangdao_png = "siwangdao.png";
            public const string siwangdao_png_assetPath = "flashcard/spine/flashcard100012/siwang_qian01/siwangdao.png";
            public const string siwangdao_Atlas_asset = "siwangdao_Atlas.asset";
            public const string siwangdao_Atlas_asset_assetPath = "flashcard/spine/flashcard100012/siwang_qian01/siwangdao_Atlas.asset";
            public const string siwangdao_Material_mat = "siwangdao_Material.mat";
            public const string siwangdao_Material_mat_assetPath = "flashcard/spine/flashcard100012/siwang_qian01/siwangdao_Material.mat";
            public const string siwangdao_SkeletonData_asset = "siwangdao_SkeletonData.asset";
            public const string siwangdao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100012/siwang_qian01/siwangdao_SkeletonData.asset";
        }

        /// <summary>
        /// Last siwangdao bundle, in the folder siwang_zhuiti01. The spelling zhuiti differs from
        /// the zhuti used in folders of other groups, and the class name, NAME and paths all keep
        /// it as written.
        /// </summary>
        public sealed class FLASHCARD_SPINE_FLASHCARD100012_SIWANG_ZHUITI01
        {
            public const string NAME = "flashcard/spine/flashcard100012/siwang_zhuiti01.ab";
            public const string siwangdao_atlas_txt = "siwangdao.atlas.txt";
            public const string siwangdao_atlas_txt_assetPath = "flashcard/spine/flashcard100012/siwang_zhuiti01/siwangdao.atlas.txt";
            public const string siwangdao_json = "siwangdao.json";
            public const string siwangdao_json_assetPath = "flashcard/spine/flashcard100012/siwang_zhuiti01/siwangdao.json";
            public const string siwangdao_png = "siwangdao.png";
            public const string siwangdao_png_assetPath = "flashcard/spine/flashcard100012/siwang_zhuiti01/siwangdao.png";
            public const string siwangdao_Atlas_asset = "siwangdao_Atlas.asset";
            public const string siwangdao_Atlas_asset_assetPath = "flashcard/spine/flashcard100012/siwang_zhuiti01/siwangdao_Atlas.asset";
            public const string siwangdao_Material_mat = "siwangdao_Material.mat";
            public const string siwangdao_Material_mat_assetPath = "flashcard/spine/flashcard100012/siwang_zhuiti01/siwangdao_Material.mat";
            public const string siwangdao_SkeletonData_asset = "siwangdao_SkeletonData.asset";
            public const string siwangdao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100012/siwang_zhuiti01/siwangdao_SkeletonData.asset";
        }

        /// <summary>
        /// Bundle in the group folder flashcard100034. The folder ahln_bj03 and the base name
        /// aihedao are different strings, so the path segment after flashcard100034 is ahln_bj03,
        /// not the base name.
        /// </summary>
        public sealed class FLASHCARD_SPINE_FLASHCARD100034_AHLN_BJ03
        {
            public const string NAME = "flashcard/spine/flashcard100034/ahln_bj03.ab";
            public const string aihedao_atlas_txt = "aihedao.atlas.txt";
            public const string aihedao_atlas_txt_assetPath = "flashcard/spine/flashcard100034/ahln_bj03/aihedao.atlas.txt";
            public const string aihedao_json = "aihedao.json";
            public const string aihedao_json_assetPath = "flashcard/spine/flashcard100034/ahln_bj03/aihedao.json";
            public const string aihedao_png = "aihedao.png";
            public const string aihedao_png_assetPath = "flashcard/spine/flashcard100034/ahln_bj03/aihedao.png";
            public const string aihedao_Atlas_asset = "aihedao_Atlas.asset";
            public const string aihedao_Atlas_asset_assetPath = "flashcard/spine/flashcard100034/ahln_bj03/aihedao_Atlas.asset";
            public const string aihedao_Material_mat = "aihedao_Material.mat";
            public const string aihedao_Material_mat_assetPath = "flashcard/spine/flashcard100034/ahln_bj03/aihedao_Material.mat";
            /// <summary>
            /// Worked trace: flashcard/spine/flashcard100034/ahln_bj03, from NAME without .ab, plus
            /// /aihedao_SkeletonData.asset gives the path on the next line.
            /// </summary>
            public const string aihedao_SkeletonData_asset = "aihedao_SkeletonData.asset";
            public const string aihedao_SkeletonData_asset_assetPath = "flashcard/spine/flashcard100034/ahln_bj03/aihedao_SkeletonData.asset";
        }
    }
}

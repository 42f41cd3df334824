/*
 * Holds the names of nine card-related asset bundles and their contents as string constants, with
 * one nested class of AB for each bundle. In each class, NAME is the bundle file ending in ".ab",
 * and every asset has a pair of constants: the bare file name, and an "_assetPath" string made of
 * the bundle path without ".ab", a slash and that same file name. Nothing here loads, lists or
 * checks assets, so nothing in this code notices when a string stops matching what was built. Each
 * class name is the bundle path without ".ab", in upper case, with slashes turned into
 * underscores. Each constant name is the file name with its dot turned into an underscore, plus a
 * leading underscore when the name starts with a digit or a Chinese character.
 */
namespace BrinoVex
{
    sealed public partial class AB
    {
        /// <summary>
        /// 怪物册顶部icon
        /// </summary>
        public sealed class CARD_EFFINFOICONEN
        {
            /// <summary>
            /// NAME keeps the ".ab" extension, and every _assetPath below uses the same prefix
            /// without it: "card/effinfoiconen.ab" gives "card/effinfoiconen/0.png" for 0.png. If
            /// the bundle is renamed, change NAME and every path prefix together, or the two will
            /// point at different places. These are public const values, which C# copies into each
            /// calling assembly at compile time, so callers built separately keep the old strings
            /// until they are rebuilt.
            /// </summary>
            public const string NAME = "card/effinfoiconen.ab";    //文件名  
            /// <summary>
            /// Icons 0 through 26 are all present, 27 with no gaps. A name built from an index in
            /// 0..26 therefore always has a constant here, while 27 or a negative index has none.
            /// The members are in text order rather than numeric order, so 10 through 19 sit
            /// between 1 and 2. The order does not change behaviour, because each constant is
            /// reached by its name.
            /// </summary>
            public const string _0_png = "0.png";    //怪物册技能伤害图标 0
            /// <summary>
            /// This is the same file as _0_png, given as a full path. It holds the bundle folder as
            /// well, so it names the asset on its own, without NAME.
            /// </summary>
            public const string _0_png_assetPath = "card/effinfoiconen/0.png";    //怪物册技能伤害图标 0
            /// <summary>
            /// The bare name "1.png" also appears in CARD_QUALITYICON, CARD_TRAIT, CARD_TRAIT_0 and
            /// CARD_TRAIT_1. A bare name therefore identifies an asset only together with its own
            /// class's NAME, while each _assetPath string differs from bundle to bundle.
            /// </summary>
            public const string _1_png = "1.png";    //怪物册技能伤害图标 1
            public const string _1_png_assetPath = "card/effinfoiconen/1.png";    //怪物册技能伤害图标 1
            public const string _10_png = "10.png";    //怪物册技能伤害图标 10
            public const string _10_png_assetPath = "card/effinfoiconen/10.png";    //怪物册技能伤害图标 10
            public const string _11_png = "11.png";    //怪物册技能伤害图标 11
            public const string _11_png_assetPath = "card/effinfoiconen/11.png";    //怪物册技能伤害图标 11
            public const string _12_png = "12.png";    //怪物册技能伤害图标 12
            public const string _12_png_assetPath = "card/effinfoiconen/12.png";    //怪物册技能伤害图标 12
            public const string _13_png = "13.png";    //怪物册技能伤害图标 13
            public const string _13_png_assetPath = "card/effinfoiconen/13.png";    //怪物册技能伤害图标 13
            public const string _14_png = "14.png";    //怪物册技能伤害图标 14
            public const string _14_png_assetPath = "card/effinfoiconen/14.png";    //怪物册技能伤害图标 14
            public const string _15_png = "15.png";    //怪物册技能伤害图标 15
            public const string _15_png_assetPath = "card/effinfoiconen/15.png";    //怪物册技能伤害图标 15
            public const string _16_png = "16.png";    //怪物册技能伤害图标 16
            public const string _16_png_assetPath = "card/effinfoiconen/16.png";    //怪物册技能伤害图标 16
            public const string _17_png = "17.png";    //怪物册技能伤害图标 17
            public const string _17_png_assetPath = "card/effinfoiconen/17.png";    //怪物册技能伤害图标 17
            public const string _18_png = "18.png";    //怪物册技能伤害图标 18
            public const string _18_png_assetPath = "card/effinfoiconen/18.png";    //怪物册技能伤害图标 18
            public const string _19_png = "19.png";    //怪物册技能伤害图标 19
            public const string _19_png_assetPath = "card/effinfoiconen/19.png";    //怪物册技能伤害图标 19
            public const string _2_png = "2.png";    //怪物册技能伤害图标 2
            public const string _2_png_assetPath = "card/effinfoiconen/2.png";    //怪物册技能伤害图标 2
            /// <summary>
            /// The trailing comment on each pair repeats the number in the file name, and that
            /// number is also the constant's name after the leading underscore, so _20_png is
            /// "20.png".
            /// </summary>
            public const string _20_png = "20.png";    //怪物册技能伤害图标 20
            public const string _20_png_assetPath = "card/effinfoiconen/20.png";    //怪物册技能伤害图标 20
            public const string _21_png = "21.png";    //怪物册技能伤害图标 21
            public const string _21_png_assetPath = "card/effinfoiconen/21.png";    //怪物册技能伤害图标 21
            public const string _22_png = "22.png";    //怪物册技能伤害图标 22
            public const string _22_png_assetPath = "card/effinfoiconen/22.png";    //怪物册技能伤害图标 22
            public const string _23_png = "23.png";    //怪物册技能伤害图标 23
            public const string _23_png_assetPath = "card/effinfoiconen/23.png";    //怪物册技能伤害图标 23
            public const string _24_png = "24.png";    //怪物册技能伤害图标 24
            public const string _24_png_assetPath = "card/effinfoiconen/24.png";    //怪物册技能伤害图标 24
            public const string _25_png = "25.png";    //怪物册技能伤害图标 25
            public const string _25_png_assetPath = "card/effinfoiconen/25.png";    //怪物册技能伤害图标 25
            public const string _26_png = "26.png";    //怪物册技能伤害图标 26
            public const string _26_png_assetPath = "card/effinfoiconen/26.png";    //怪物册技能伤害图标 26
            public const string _3_png = "3.png";    //怪物册技能伤害图标 3
            public const string _3_png_assetPath = "card/effinfoiconen/3.png";    //怪物册技能伤害图标 3
            public const string _4_png = "4.png";    //怪物册技能伤害图标 4
            public const string _4_png_assetPath = "card/effinfoiconen/4.png";    //怪物册技能伤害图标 4
            public const string _5_png = "5.png";    //怪物册技能伤害图标 5
            public const string _5_png_assetPath = "card/effinfoiconen/5.png";    //怪物册技能伤害图标 5
            public const string _6_png = "6.png";    //怪物册技能伤害图标 6
            public const string _6_png_assetPath = "card/effinfoiconen/6.png";    //怪物册技能伤害图标 6
            public const string _7_png = "7.png";    //怪物册技能伤害图标 7
            public const string _7_png_assetPath = "card/effinfoiconen/7.png";    //怪物册技能伤害图标 7
            public const string _8_png = "8.png";    //怪物册技能伤害图标 8
            public const string _8_png_assetPath = "card/effinfoiconen/8.png";    //怪物册技能伤害图标 8
            public const string _9_png = "9.png";    //怪物册技能伤害图标 9
            public const string _9_png_assetPath = "card/effinfoiconen/9.png";    //怪物册技能伤害图标 9
        }

        /// <summary>
        /// 卡牌上的框反光
        /// </summary>
        public sealed class CARD_KUANG
        {
            /// <summary>
            /// This bundle mixes textures, a material and a shader. The extension stays in each
            /// bare name and path (.png, .mat, .shader), so the string shows which kind of asset it
            /// is. Entries without a trailing comment still follow the same pair rule.
            /// </summary>
            public const string NAME = "card/kuang.ab";    //文件名  
            /// <summary>
            /// These names start with a letter, so they get no leading underscore, and the file
            /// name's mixed case is kept exactly in both the constant name and the strings.
            /// </summary>
            public const string kuangLight_png = "kuangLight.png";
            public const string kuangLight_png_assetPath = "card/kuang/kuangLight.png";
            public const string kuangLight2_png = "kuangLight2.png";
            public const string kuangLight2_png_assetPath = "card/kuang/kuangLight2.png";
            /// <summary>
            /// Each of the frame textures kuang_EM, kuang_JL, kuang_RL and kuang_WL has a second
            /// file with an "_s" suffix, and kuang_NFT has none. A name built by adding "_s" to a
            /// frame name finds a constant for EM, JL, RL and WL but not for NFT.
            /// </summary>
            public const string kuang_EM_png = "kuang_EM.png";
            public const string kuang_EM_png_assetPath = "card/kuang/kuang_EM.png";
            public const string kuang_EM_s_png = "kuang_EM_s.png";
            public const string kuang_EM_s_png_assetPath = "card/kuang/kuang_EM_s.png";
            public const string kuang_JL_png = "kuang_JL.png";
            public const string kuang_JL_png_assetPath = "card/kuang/kuang_JL.png";
            public const string kuang_JL_s_png = "kuang_JL_s.png";
            public const string kuang_JL_s_png_assetPath = "card/kuang/kuang_JL_s.png";
            public const string kuang_NFT_png = "kuang_NFT.png";
            public const string kuang_NFT_png_assetPath = "card/kuang/kuang_NFT.png";
            public const string kuang_RL_png = "kuang_RL.png";
            public const string kuang_RL_png_assetPath = "card/kuang/kuang_RL.png";
            public const string kuang_RL_s_png = "kuang_RL_s.png";
            public const string kuang_RL_s_png_assetPath = "card/kuang/kuang_RL_s.png";
            public const string kuang_WL_png = "kuang_WL.png";
            public const string kuang_WL_png_assetPath = "card/kuang/kuang_WL.png";
            public const string kuang_WL_s_png = "kuang_WL_s.png";
            public const string kuang_WL_s_png_assetPath = "card/kuang/kuang_WL_s.png";
            /// <summary>
            /// The material and the shader both sit in card/kuang, so they share this class's NAME
            /// and both come from this one bundle.
            /// </summary>
            public const string mtrGhostcard_mat = "mtrGhostcard.mat";
            public const string mtrGhostcard_mat_assetPath = "card/kuang/mtrGhostcard.mat";
            public const string shdGhost_shader = "shdGhost.shader";
            public const string shdGhost_shader_assetPath = "card/kuang/shdGhost.shader";
        }

        /// <summary>
        /// 单位卡模型
        /// </summary>
        public sealed class CARD_MODEL
        {
            /// <summary>
            /// This bundle holds a model, a texture and several materials under card/model. As
            /// elsewhere, NAME ends in ".ab" and each path uses the folder form "card/model/...".
            /// </summary>
            public const string NAME = "card/model.ab";    //文件名  
            /// <summary>
            /// The leading underscore is there because a C# identifier cannot start with a digit.
            /// The six digits after it are the file name unchanged, so the constant for
            /// "200002.png" is _200002_png.
            /// </summary>
            public const string _200002_png = "200002.png";    //100002
            public const string _200002_png_assetPath = "card/model/200002.png";    //100002
            /// <summary>
            /// The model file keeps its .fbx extension and capital C in both strings. Only the dot
            /// becomes an underscore in the constant name.
            /// </summary>
            public const string Card_fbx = "Card.fbx";    //Card
            public const string Card_fbx_assetPath = "card/model/Card.fbx";    //Card
            /// <summary>
            /// Each material here is its own file with its own pair of constants. Names such as
            /// mat_KaMian_fight and mat_KaMian_rong are separate assets and are not built from
            /// mat_KaMian in this code. The same holds for mat_Kuang and mat_KuangCut.
            /// </summary>
            public const string mat_cardShader_mat = "mat_cardShader.mat";    //合批Shader材质球
            public const string mat_cardShader_mat_assetPath = "card/model/mat_cardShader.mat";    //合批Shader材质球
            public const string mat_KaBei_mat = "mat_KaBei.mat";    //卡牌卡背材质球
            public const string mat_KaBei_mat_assetPath = "card/model/mat_KaBei.mat";    //卡牌卡背材质球
            public const string mat_KaMian_mat = "mat_KaMian.mat";    //卡牌卡面材质
            public const string mat_KaMian_mat_assetPath = "card/model/mat_KaMian.mat";    //卡牌卡面材质
            public const string mat_KaMian_fight_mat = "mat_KaMian_fight.mat";    //卡牌卡面材质
            public const string mat_KaMian_fight_mat_assetPath = "card/model/mat_KaMian_fight.mat";    //卡牌卡面材质
            public const string mat_KaMian_rong_mat = "mat_KaMian_rong.mat";    //卡牌卡面材质
            public const string mat_KaMian_rong_mat_assetPath = "card/model/mat_KaMian_rong.mat";    //卡牌卡面材质
            public const string mat_Kuang_mat = "mat_Kuang.mat";    //卡牌卡框材质
            public const string mat_Kuang_mat_assetPath = "card/model/mat_Kuang.mat";    //卡牌卡框材质
            public const string mat_KuangCut_mat = "mat_KuangCut.mat";    //卡牌卡框材质
            public const string mat_KuangCut_mat_assetPath = "card/model/mat_KuangCut.mat";    //卡牌卡框材质
        }

        /// <summary>
        /// 品质icon
        /// </summary>
        public sealed class CARD_QUALITYICON
        {
            /// <summary>
            /// Only icons 1 through 5 exist in this bundle, and there is no 0.png. A quality value
            /// of 0, or one above 5, has no icon constant here.
            /// </summary>
            public const string NAME = "card/qualityicon.ab";    //文件名  
            public const string _1_png = "1.png";    //品质等级icon  1
            public const string _1_png_assetPath = "card/qualityicon/1.png";    //品质等级icon  1
            public const string _2_png = "2.png";    //品质等级icon  2
            public const string _2_png_assetPath = "card/qualityicon/2.png";    //品质等级icon  2
            public const string _3_png = "3.png";    //品质等级icon  3
            public const string _3_png_assetPath = "card/qualityicon/3.png";    //品质等级icon  3
            public const string _4_png = "4.png";    //品质等级icon  4
            public const string _4_png_assetPath = "card/qualityicon/4.png";    //品质等级icon  4
            public const string _5_png = "5.png";    //品质等级icon  5
            public const string _5_png_assetPath = "card/qualityicon/5.png";    //品质等级icon  5
        }

        /// <summary>
        /// 状态图标
        /// </summary>
        public sealed class CARD_TRAIT
        {
            /// <summary>
            /// The numbered icons in this bundle are 1 through 20, then the scattered ids 100 to
            /// 102, 1000, 1001, 1008, 1009, 1010, 1017 and 1018. There is no 0.png, so an id
            /// outside that set has no constant.
            /// </summary>
            public const string NAME = "card/trait.ab";    //文件名  
            public const string _1_png = "1.png";    //状态图标 1
            public const string _1_png_assetPath = "card/trait/1.png";    //状态图标 1
            public const string _10_png = "10.png";    //状态图标 10
            public const string _10_png_assetPath = "card/trait/10.png";    //状态图标 10
            public const string _100_png = "100.png";    //状态图标 100
            public const string _100_png_assetPath = "card/trait/100.png";    //状态图标 100
            public const string _1000_png = "1000.png";    //状态图标 1000
            public const string _1000_png_assetPath = "card/trait/1000.png";    //状态图标 1000
            public const string _1001_png = "1001.png";    //状态图标 1001
            public const string _1001_png_assetPath = "card/trait/1001.png";    //状态图标 1001
            public const string _1008_png = "1008.png";    //状态图标 1008
            public const string _1008_png_assetPath = "card/trait/1008.png";    //状态图标 1008
            /// <summary>
            /// Only 1008 and 1017 have an "_0" variant in this bundle, and neither of the other two
            /// trait bundles has any "_0.png" file. A name built by adding "_0" to other ids finds
            /// nothing.
            /// </summary>
            public const string _1008_0_png = "1008_0.png";    //状态图标 1008_0
            public const string _1008_0_png_assetPath = "card/trait/1008_0.png";    //状态图标 1008_0
            public const string _1009_png = "1009.png";    //状态图标 1009
            public const string _1009_png_assetPath = "card/trait/1009.png";    //状态图标 1009
            public const string _101_png = "101.png";    //状态图标 101
            public const string _101_png_assetPath = "card/trait/101.png";    //状态图标 101
            public const string _1010_png = "1010.png";    //状态图标 1010
            public const string _1010_png_assetPath = "card/trait/1010.png";    //状态图标 1010
            public const string _1017_png = "1017.png";    //状态图标 1017
            public const string _1017_png_assetPath = "card/trait/1017.png";    //状态图标 1017
            public const string _1017_0_png = "1017_0.png";    //状态图标 1017_0
            public const string _1017_0_png_assetPath = "card/trait/1017_0.png";    //状态图标 1017_0
            public const string _1018_png = "1018.png";    //状态图标 1018
            public const string _1018_png_assetPath = "card/trait/1018.png";    //状态图标 1018
            public const string _102_png = "102.png";    //状态图标 102
            public const string _102_png_assetPath = "card/trait/102.png";    //状态图标 102
            public const string _11_png = "11.png";    //状态图标 11
            public const string _11_png_assetPath = "card/trait/11.png";    //状态图标 11
            public const string _12_png = "12.png";    //状态图标 12
            public const string _12_png_assetPath = "card/trait/12.png";    //状态图标 12
            public const string _13_png = "13.png";    //状态图标 13
            public const string _13_png_assetPath = "card/trait/13.png";    //状态图标 13
            public const string _14_png = "14.png";    //状态图标 14
            public const string _14_png_assetPath = "card/trait/14.png";    //状态图标 14
            public const string _15_png = "15.png";    //状态图标 15
            public const string _15_png_assetPath = "card/trait/15.png";    //状态图标 15
            public const string _16_png = "16.png";    //状态图标 16
            public const string _16_png_assetPath = "card/trait/16.png";    //状态图标 16
            public const string _17_png = "17.png";    //状态图标 17
            public const string _17_png_assetPath = "card/trait/17.png";    //状态图标 17
            public const string _18_png = "18.png";    //状态图标 18
            public const string _18_png_assetPath = "card/trait/18.png";    //状态图标 18
            public const string _19_png = "19.png";    //状态图标 19
            public const string _19_png_assetPath = "card/trait/19.png";    //状态图标 19
            public const string _2_png = "2.png";    //状态图标 2
            public const string _2_png_assetPath = "card/trait/2.png";    //状态图标 2
            public const string _20_png = "20.png";    //状态图标 20
            public const string _20_png_assetPath = "card/trait/20.png";    //状态图标 20
            public const string _3_png = "3.png";    //状态图标 3
            public const string _3_png_assetPath = "card/trait/3.png";    //状态图标 3
            public const string _4_png = "4.png";    //状态图标 4
            public const string _4_png_assetPath = "card/trait/4.png";    //状态图标 4
            public const string _5_png = "5.png";    //状态图标 5
            public const string _5_png_assetPath = "card/trait/5.png";    //状态图标 5
            public const string _6_png = "6.png";    //状态图标 6
            public const string _6_png_assetPath = "card/trait/6.png";    //状态图标 6
            public const string _7_png = "7.png";    //状态图标 7
            public const string _7_png_assetPath = "card/trait/7.png";    //状态图标 7
            public const string _8_png = "8.png";    //状态图标 8
            public const string _8_png_assetPath = "card/trait/8.png";    //状态图标 8
            public const string _9_png = "9.png";    //状态图标 9
            public const string _9_png_assetPath = "card/trait/9.png";    //状态图标 9
            /// <summary>
            /// The unnumbered textures come after the numbered ones because digits sort before
            /// letters in this listing. They live in the same bundle and follow the same pair rule.
            /// </summary>
            public const string back_png = "back.png";
            public const string back_png_assetPath = "card/trait/back.png";
            /// <summary>
            /// eff_combaticon_green and eff_combaticon_red also appear in CARD_TRAIT_1 under the
            /// same bare names but with different asset paths. Only CARD_TRAIT_1 adds a yellow one.
            /// </summary>
            public const string eff_combaticon_green_png = "eff_combaticon_green.png";
            public const string eff_combaticon_green_png_assetPath = "card/trait/eff_combaticon_green.png";
            public const string eff_combaticon_red_png = "eff_combaticon_red.png";
            public const string eff_combaticon_red_png_assetPath = "card/trait/eff_combaticon_red.png";
            /// <summary>
            /// outline_buff and outline_debuff form a matched pair of textures. Both sit in
            /// card/trait beside the numbered icons.
            /// </summary>
            public const string outline_buff_png = "outline_buff.png";
            public const string outline_buff_png_assetPath = "card/trait/outline_buff.png";
            public const string outline_debuff_png = "outline_debuff.png";
            public const string outline_debuff_png_assetPath = "card/trait/outline_debuff.png";
        }

        /// <summary>
        /// 角色技能
        /// </summary>
        public sealed class CARD_TRAIT_0
        {
            /// <summary>
            /// The numbered set here is smaller than in CARD_TRAIT. It has 1 through 20, 100 to
            /// 102, 1000, 1001, 1008 and 1017, but lacks 1009, 1010, 1018 and both "_0" files. An
            /// id that has an icon in CARD_TRAIT may therefore have no constant in this class.
            /// </summary>
            public const string NAME = "card/trait_0.ab";    //文件名  
            /// <summary>
            /// The bare names match those in CARD_TRAIT, such as "1.png". Only the path prefix
            /// "card/trait_0/" tells the two apart.
            /// </summary>
            public const string _1_png = "1.png";    //角色状态图标 1
            public const string _1_png_assetPath = "card/trait_0/1.png";    //角色状态图标 1
            public const string _10_png = "10.png";    //角色状态图标 10
            public const string _10_png_assetPath = "card/trait_0/10.png";    //角色状态图标 10
            public const string _100_png = "100.png";    //角色状态图标 100
            public const string _100_png_assetPath = "card/trait_0/100.png";    //角色状态图标 100
            public const string _1000_png = "1000.png";    //角色状态图标 1000
            public const string _1000_png_assetPath = "card/trait_0/1000.png";    //角色状态图标 1000
            public const string _1001_png = "1001.png";    //角色状态图标 1001
            public const string _1001_png_assetPath = "card/trait_0/1001.png";    //角色状态图标 1001
            public const string _1008_png = "1008.png";    //角色状态图标 1008
            public const string _1008_png_assetPath = "card/trait_0/1008.png";    //角色状态图标 1008
            public const string _101_png = "101.png";    //角色状态图标 101
            public const string _101_png_assetPath = "card/trait_0/101.png";    //角色状态图标 101
            public const string _1017_png = "1017.png";    //角色状态图标 1017
            public const string _1017_png_assetPath = "card/trait_0/1017.png";    //角色状态图标 1017
            public const string _102_png = "102.png";    //角色状态图标 102
            public const string _102_png_assetPath = "card/trait_0/102.png";    //角色状态图标 102
            public const string _11_png = "11.png";    //角色状态图标 11
            public const string _11_png_assetPath = "card/trait_0/11.png";    //角色状态图标 11
            public const string _12_png = "12.png";    //角色状态图标 12
            public const string _12_png_assetPath = "card/trait_0/12.png";    //角色状态图标 12
            public const string _13_png = "13.png";    //角色状态图标 13
            public const string _13_png_assetPath = "card/trait_0/13.png";    //角色状态图标 13
            public const string _14_png = "14.png";    //角色状态图标 14
            public const string _14_png_assetPath = "card/trait_0/14.png";    //角色状态图标 14
            public const string _15_png = "15.png";    //角色状态图标 15
            public const string _15_png_assetPath = "card/trait_0/15.png";    //角色状态图标 15
            public const string _16_png = "16.png";    //角色状态图标 16
            public const string _16_png_assetPath = "card/trait_0/16.png";    //角色状态图标 16
            public const string _17_png = "17.png";    //角色状态图标 17
            public const string _17_png_assetPath = "card/trait_0/17.png";    //角色状态图标 17
            public const string _18_png = "18.png";    //角色状态图标 18
            public const string _18_png_assetPath = "card/trait_0/18.png";    //角色状态图标 18
            public const string _19_png = "19.png";    //角色状态图标 19
            public const string _19_png_assetPath = "card/trait_0/19.png";    //角色状态图标 19
            public const string _2_png = "2.png";    //角色状态图标 2
            public const string _2_png_assetPath = "card/trait_0/2.png";    //角色状态图标 2
            public const string _20_png = "20.png";    //角色状态图标 20
            public const string _20_png_assetPath = "card/trait_0/20.png";    //角色状态图标 20
            public const string _3_png = "3.png";    //角色状态图标 3
            public const string _3_png_assetPath = "card/trait_0/3.png";    //角色状态图标 3
            public const string _4_png = "4.png";    //角色状态图标 4
            public const string _4_png_assetPath = "card/trait_0/4.png";    //角色状态图标 4
            public const string _5_png = "5.png";    //角色状态图标 5
            public const string _5_png_assetPath = "card/trait_0/5.png";    //角色状态图标 5
            public const string _6_png = "6.png";    //角色状态图标 6
            public const string _6_png_assetPath = "card/trait_0/6.png";    //角色状态图标 6
            public const string _7_png = "7.png";    //角色状态图标 7
            public const string _7_png_assetPath = "card/trait_0/7.png";    //角色状态图标 7
            public const string _8_png = "8.png";    //角色状态图标 8
            public const string _8_png_assetPath = "card/trait_0/8.png";    //角色状态图标 8
            public const string _9_png = "9.png";    //角色状态图标 9
            public const string _9_png_assetPath = "card/trait_0/9.png";    //角色状态图标 9
            /// <summary>
            /// These two materials are in the same bundle as the icons. mat_trairItem_light is a
            /// separate file, not a setting of mat_trairItem. The names are kept as spelled in the
            /// files.
            /// </summary>
            public const string mat_trairItem_mat = "mat_trairItem.mat";
            public const string mat_trairItem_mat_assetPath = "card/trait_0/mat_trairItem.mat";
            public const string mat_trairItem_light_mat = "mat_trairItem_light.mat";
            public const string mat_trairItem_light_mat_assetPath = "card/trait_0/mat_trairItem_light.mat";
            /// <summary>
            /// This file name already starts with an underscore, so the constant gets no second
            /// one. The Chinese characters stay unchanged in the identifier, which C# allows. The
            /// same file name also appears in CARD_TRAIT_1, with its own path.
            /// </summary>
            public const string _0025_远程免疫_png = "_0025_远程免疫.png";    //角色状态图标 _0025_远程免疫
            public const string _0025_远程免疫_png_assetPath = "card/trait_0/_0025_远程免疫.png";    //角色状态图标 _0025_远程免疫
        }

        /// <summary>
        /// 角色技能
        /// </summary>
        public sealed class CARD_TRAIT_1
        {
            /// <summary>
            /// This is the largest of the three trait sets. It has 1 through 20, 100 to 102, 1000,
            /// 1001, 1007 to 1010, and 9999. It lacks 1017 and 1018, which CARD_TRAIT has, so the
            /// three trait bundles cannot be treated as holding the same ids.
            /// </summary>
            public const string NAME = "card/trait_1.ab";    //文件名  
            public const string _1_png = "1.png";    //角色状态图标 1
            public const string _1_png_assetPath = "card/trait_1/1.png";    //角色状态图标 1
            public const string _10_png = "10.png";    //角色状态图标 10
            public const string _10_png_assetPath = "card/trait_1/10.png";    //角色状态图标 10
            public const string _100_png = "100.png";    //角色状态图标 100
            public const string _100_png_assetPath = "card/trait_1/100.png";    //角色状态图标 100
            public const string _1000_png = "1000.png";    //角色状态图标 1000
            public const string _1000_png_assetPath = "card/trait_1/1000.png";    //角色状态图标 1000
            public const string _1001_png = "1001.png";    //角色状态图标 1001
            public const string _1001_png_assetPath = "card/trait_1/1001.png";    //角色状态图标 1001
            public const string _1007_png = "1007.png";    //角色状态图标 1007
            public const string _1007_png_assetPath = "card/trait_1/1007.png";    //角色状态图标 1007
            public const string _1008_png = "1008.png";    //角色状态图标 1008
            public const string _1008_png_assetPath = "card/trait_1/1008.png";    //角色状态图标 1008
            public const string _1009_png = "1009.png";    //角色状态图标 1009
            public const string _1009_png_assetPath = "card/trait_1/1009.png";    //角色状态图标 1009
            public const string _101_png = "101.png";    //角色状态图标 101
            public const string _101_png_assetPath = "card/trait_1/101.png";    //角色状态图标 101
            public const string _1010_png = "1010.png";    //角色状态图标 1010
            public const string _1010_png_assetPath = "card/trait_1/1010.png";    //角色状态图标 1010
            public const string _102_png = "102.png";    //角色状态图标 102
            public const string _102_png_assetPath = "card/trait_1/102.png";    //角色状态图标 102
            public const string _11_png = "11.png";    //角色状态图标 11
            public const string _11_png_assetPath = "card/trait_1/11.png";    //角色状态图标 11
            public const string _12_png = "12.png";    //角色状态图标 12
            public const string _12_png_assetPath = "card/trait_1/12.png";    //角色状态图标 12
            public const string _13_png = "13.png";    //角色状态图标 13
            public const string _13_png_assetPath = "card/trait_1/13.png";    //角色状态图标 13
            public const string _14_png = "14.png";    //角色状态图标 14
            public const string _14_png_assetPath = "card/trait_1/14.png";    //角色状态图标 14
            public const string _15_png = "15.png";    //角色状态图标 15
            public const string _15_png_assetPath = "card/trait_1/15.png";    //角色状态图标 15
            public const string _16_png = "16.png";    //角色状态图标 16
            public const string _16_png_assetPath = "card/trait_1/16.png";    //角色状态图标 16
            public const string _17_png = "17.png";    //角色状态图标 17
            public const string _17_png_assetPath = "card/trait_1/17.png";    //角色状态图标 17
            public const string _18_png = "18.png";    //角色状态图标 18
            public const string _18_png_assetPath = "card/trait_1/18.png";    //角色状态图标 18
            public const string _19_png = "19.png";    //角色状态图标 19
            public const string _19_png_assetPath = "card/trait_1/19.png";    //角色状态图标 19
            public const string _2_png = "2.png";    //角色状态图标 2
            public const string _2_png_assetPath = "card/trait_1/2.png";    //角色状态图标 2
            public const string _20_png = "20.png";    //角色状态图标 20
            public const string _20_png_assetPath = "card/trait_1/20.png";    //角色状态图标 20
            /// <summary>
            /// This entry is a .psd file, and its extension becomes "_psd" by the same rule that
            /// gives "_png". Like the "_0" files in CARD_TRAIT, it shares its number with 20.png
            /// but is a separate asset.
            /// </summary>
            public const string _20_0_psd = "20_0.psd";
            public const string _20_0_psd_assetPath = "card/trait_1/20_0.psd";
            public const string _3_png = "3.png";    //角色状态图标 3
            public const string _3_png_assetPath = "card/trait_1/3.png";    //角色状态图标 3
            public const string _4_png = "4.png";    //角色状态图标 4
            public const string _4_png_assetPath = "card/trait_1/4.png";    //角色状态图标 4
            public const string _5_png = "5.png";    //角色状态图标 5
            public const string _5_png_assetPath = "card/trait_1/5.png";    //角色状态图标 5
            public const string _6_png = "6.png";    //角色状态图标 6
            public const string _6_png_assetPath = "card/trait_1/6.png";    //角色状态图标 6
            public const string _7_png = "7.png";    //角色状态图标 7
            public const string _7_png_assetPath = "card/trait_1/7.png";    //角色状态图标 7
            public const string _8_png = "8.png";    //角色状态图标 8
            public const string _8_png_assetPath = "card/trait_1/8.png";    //角色状态图标 8
            public const string _9_png = "9.png";    //角色状态图标 9
            public const string _9_png_assetPath = "card/trait_1/9.png";    //角色状态图标 9
            /// <summary>
            /// 9999.png appears only in this bundle. Code that uses id 9999 with another trait
            /// bundle finds no constant for it.
            /// </summary>
            public const string _9999_png = "9999.png";    //角色状态图标 9999
            public const string _9999_png_assetPath = "card/trait_1/9999.png";    //角色状态图标 9999
            /// <summary>
            /// The model, its two materials and the green, red and yellow combat icon textures all
            /// sit in card/trait_1, so they all come from this one bundle.
            /// </summary>
            public const string CombatBuff_fbx = "CombatBuff.fbx";
            public const string CombatBuff_fbx_assetPath = "card/trait_1/CombatBuff.fbx";
            public const string eff_combaticon_green_png = "eff_combaticon_green.png";
            public const string eff_combaticon_green_png_assetPath = "card/trait_1/eff_combaticon_green.png";
            public const string eff_combaticon_red_png = "eff_combaticon_red.png";
            public const string eff_combaticon_red_png_assetPath = "card/trait_1/eff_combaticon_red.png";
            /// <summary>
            /// Yellow exists only here. CARD_TRAIT has only the green and red combat icons.
            /// </summary>
            public const string eff_combaticon_yellow_png = "eff_combaticon_yellow.png";
            public const string eff_combaticon_yellow_png_assetPath = "card/trait_1/eff_combaticon_yellow.png";
            public const string mat_combatBuff_mat = "mat_combatBuff.mat";
            public const string mat_combatBuff_mat_assetPath = "card/trait_1/mat_combatBuff.mat";
            public const string mat_combatBuffIcon_mat = "mat_combatBuffIcon.mat";
            public const string mat_combatBuffIcon_mat_assetPath = "card/trait_1/mat_combatBuffIcon.mat";
            /// <summary>
            /// This name starts with a Chinese character, and the constant still gets a leading
            /// underscore, even though C# would accept the character as the start of an identifier.
            /// Code must therefore refer to it as _底色_png.
            /// </summary>
            public const string _底色_png = "底色.png";
            public const string _底色_png_assetPath = "card/trait_1/底色.png";
            /// <summary>
            /// This is the same bare name as in CARD_TRAIT_0, but the path points into
            /// card/trait_1, so the two constants name different assets.
            /// </summary>
            public const string _0025_远程免疫_png = "_0025_远程免疫.png";
            public const string _0025_远程免疫_png_assetPath = "card/trait_1/_0025_远程免疫.png";
        }

        /// <summary>
        /// The bundle path card/card_l/materials has three segments, and they become
        /// CARD_CARD_L_MATERIALS: each slash turns into an underscore, and "card_l" keeps its own
        /// underscore. From the class name alone, it cannot be told which underscores were slashes.
        /// </summary>
        public sealed class CARD_CARD_L_MATERIALS
        {
            /// <summary>
            /// The ".ab" bundle name is two folders deep. The asset paths still come from dropping
            /// ".ab" and adding a slash and the file name, which gives
            /// "card/card_l/materials/img_type_arrow.mat".
            /// </summary>
            public const string NAME = "card/card_l/materials.ab";
            /// <summary>
            /// This bundle holds only these two materials. Both names start with a letter, so they
            /// get no prefix.
            /// </summary>
            public const string img_type_arrow_mat = "img_type_arrow.mat";
            public const string img_type_arrow_mat_assetPath = "card/card_l/materials/img_type_arrow.mat";
            public const string img_type_shield_mat = "img_type_shield.mat";
            public const string img_type_shield_mat_assetPath = "card/card_l/materials/img_type_shield.mat";
        }

        /// <summary>
        /// 卡牌头像
        /// </summary>
        public sealed class CARDICON_0_1_1_1
        {
            /// <summary>
            /// This bundle lives under the top-level folder cardicon rather than card. Its folder
            /// name "0_1_1_1" is carried unchanged into NAME, into every asset path and, in upper
            /// case, into the class name.
            /// </summary>
            public const string NAME = "cardicon/0_1_1_1.ab";    //文件名  
            /// <summary>
            /// The ids here are six digits and not contiguous: 100001 to 100003, 100010 to 100013,
            /// then scattered values. An id that is not listed, such as 100004, has no constant
            /// here.
            /// </summary>
            public const string _100001_png = "100001.png";    //100001
            public const string _100001_png_assetPath = "cardicon/0_1_1_1/100001.png";    //100001
            public const string _100002_png = "100002.png";    //100002
            public const string _100002_png_assetPath = "cardicon/0_1_1_1/100002.png";    //100002
            public const string _100003_png = "100003.png";    //100003
            public const string _100003_png_assetPath = "cardicon/0_1_1_1/100003.png";    //100003
            public const string _100010_png = "100010.png";    //100010
            public const string _100010_png_assetPath = "cardicon/0_1_1_1/100010.png";    //100010
            public const string _100011_png = "100011.png";    //100011
            public const string _100011_png_assetPath = "cardicon/0_1_1_1/100011.png";    //100011
            public const string _100012_png = "100012.png";    //100012
            public const string _100012_png_assetPath = "cardicon/0_1_1_1/100012.png";    //100012
            public const string _100013_png = "100013.png";    //100013
            public const string _100013_png_assetPath = "cardicon/0_1_1_1/100013.png";    //100013
            public const string _100024_png = "100024.png";    //100024
            public const string _100024_png_assetPath = "cardicon/0_1_1_1/100024.png";    //100024
            public const string _100033_png = "100033.png";    //100033
            public const string _100033_png_assetPath = "cardicon/0_1_1_1/100033.png";    //100033
            public const string _100036_png = "100036.png";    //100036
            public const string _100036_png_assetPath = "cardicon/0_1_1_1/100036.png";    //100036
            public const string _100037_png = "100037.png";    //100037
            public const string _100037_png_assetPath = "cardicon/0_1_1_1/100037.png";    //100037
            public const string _100039_png = "100039.png";    //100039
            public const string _100039_png_assetPath = "cardicon/0_1_1_1/100039.png";    //100039
            public const string _100044_png = "100044.png";    //100044
            public const string _100044_png_assetPath = "cardicon/0_1_1_1/100044.png";    //100044
            public const string _100045_png = "100045.png";    //100045
            public const string _100045_png_assetPath = "cardicon/0_1_1_1/100045.png";    //100045
            public const string _100046_png = "100046.png";    //100046
            public const string _100046_png_assetPath = "cardicon/0_1_1_1/100046.png";    //100046
            public const string _100051_png = "100051.png";    //100051
            public const string _100051_png_assetPath = "cardicon/0_1_1_1/100051.png";    //100051
            public const string _100052_png = "100052.png";    //100052
            public const string _100052_png_assetPath = "cardicon/0_1_1_1/100052.png";    //100052
            public const string _100057_png = "100057.png";    //100057
            public const string _100057_png_assetPath = "cardicon/0_1_1_1/100057.png";    //100057
            public const string _100061_png = "100061.png";    //100061
            public const string _100061_png_assetPath = "cardicon/0_1_1_1/100061.png";    //100061
            public const string _100067_png = "100067.png";    //100067
            public const string _100067_png_assetPath = "cardicon/0_1_1_1/100067.png";    //100067
            public const string _100070_png = "100070.png";    //100070
            public const string _100070_png_assetPath = "cardicon/0_1_1_1/100070.png";    //100070
            public const string _100074_png = "100074.png";    //100074
            public const string _100074_png_assetPath = "cardicon/0_1_1_1/100074.png";    //100074
            public const string _100075_png = "100075.png";    //100075
            public const string _100075_png_assetPath = "cardicon/0_1_1_1/100075.png";    //100075
            public const string _100076_png = "100076.png";    //100076
            public const string _100076_png_assetPath = "cardicon/0_1_1_1/100076.png";    //100076
            public const string _100078_png = "100078.png";    //100078
            public const string _100078_png_assetPath = "cardicon/0_1_1_1/100078.png";    //100078
            public const string _100080_png = "100080.png";    //100080
            public const string _100080_png_assetPath = "cardicon/0_1_1_1/100080.png";    //100080
            public const string _100081_png = "100081.png";    //100081
            public const string _100081_png_assetPath = "cardicon/0_1_1_1/100081.png";    //100081
            public const string _100082_png = "100082.png";    //100082
            public const string _100082_png_assetPath = "cardicon/0_1_1_1/100082.png";    //100082
            public const string _100083_png = "100083.png";    //100083
            public const string _100083_png_assetPath = "cardicon/0_1_1_1/100083.png";    //100083
            public const string _100096_png = "100096.png";    //100096
            public const string _100096_png_assetPath = "cardicon/0_1_1_1/100096.png";    //100096
            public const string _100097_png = "100097.png";    //100097
            public const string _100097_png_assetPath = "cardicon/0_1_1_1/100097.png";    //100097
            public const string _100104_png = "100104.png";    //100104
            public const string _100104_png_assetPath = "cardicon/0_1_1_1/100104.png";    //100104
            public const string _100105_png = "100105.png";    //100105
            public const string _100105_png_assetPath = "cardicon/0_1_1_1/100105.png";    //100105
            public const string _100106_png = "100106.png";    //100106
            public const string _100106_png_assetPath = "cardicon/0_1_1_1/100106.png";    //100106
            public const string _100107_png = "100107.png";    //100107
            public const string _100107_png_assetPath = "cardicon/0_1_1_1/100107.png";    //100107
            public const string _100109_png = "100109.png";    //100109
            public const string _100109_png_assetPath = "cardicon/0_1_1_1/100109.png";    //100109
            public const string _100110_png = "100110.png";    //100110
            public const string _100110_png_assetPath = "cardicon/0_1_1_1/100110.png";    //100110
            public const string _100111_png = "100111.png";    //100111
            public const string _100111_png_assetPath = "cardicon/0_1_1_1/100111.png";    //100111
            public const string _100113_png = "100113.png";    //100113
            public const string _100113_png_assetPath = "cardicon/0_1_1_1/100113.png";    //100113
            public const string _100114_png = "100114.png";    //100114
            public const string _100114_png_assetPath = "cardicon/0_1_1_1/100114.png";    //100114
            public const string _100116_png = "100116.png";    //100116
            public const string _100116_png_assetPath = "cardicon/0_1_1_1/100116.png";    //100116
            public const string _100117_png = "100117.png";    //100117
            public const string _100117_png_assetPath = "cardicon/0_1_1_1/100117.png";    //100117
            public const string _100122_png = "100122.png";    //100122
            public const string _100122_png_assetPath = "cardicon/0_1_1_1/100122.png";    //100122
            /// <summary>
            /// 100152 and 100153 are the highest ids in this bundle and follow a gap after 100122.
            /// Adding a new icon means adding both its bare-name constant and its path constant.
            /// </summary>
            public const string _100152_png = "100152.png";    //100152
            public const string _100152_png_assetPath = "cardicon/0_1_1_1/100152.png";    //100152
            public const string _100153_png = "100153.png";    //100153
            public const string _100153_png_assetPath = "cardicon/0_1_1_1/100153.png";    //100153
        }
    }
}

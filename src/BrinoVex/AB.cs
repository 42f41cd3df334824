/*
 * Holds, as string constants, the names of asset bundles and of the files packed into each, so
 * code can name a bundle and an asset without typing literal text. Each nested class under AB
 * stands for one bundle. Its NAME is the folder name plus .ab. Each asset gets a pair of
 * constants: the bare file name, and a path made of the folder, a forward slash and that same file
 * name. There are no methods, no mutable state and no call order; the file is data only. Because
 * every member is const, C# copies each value into the calling code at compile time, so a changed
 * value reaches callers only after they are recompiled.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// root_assets
        /// </summary>
        public sealed class ROOT_ASSETS
        {
            /// <summary>
            /// Bundle file name for this group. The text before .ab, root_assets, is repeated by
            /// hand as the folder of every _assetPath below, and nothing derives one from the
            /// other. Renaming the bundle therefore means editing NAME and each path together, or
            /// the paths will still name the old folder.
            /// </summary>
            public const string NAME = "root_assets.ab";
            /// <summary>
            /// 03.png
            /// </summary>
            public const string _03_png = "03.png";
            /// <summary>
            /// Path form of 03.png: the folder root_assets, a forward slash, then the exact value
            /// of _03_png, giving root_assets/03.png. The identifier gains a leading underscore
            /// because a C# name cannot begin with a digit. The string itself keeps the file name
            /// as stored, including the leading zero.
            /// </summary>
            public const string _03_png_assetPath = "root_assets/03.png";
            /// <summary>
            /// ILContent.prefab
            /// </summary>
            public const string ILContent = "ILContent.prefab";
            /// <summary>
            /// A prefab's identifier drops the .prefab ending, so ILContent holds ILContent.prefab,
            /// while other file kinds keep their extension as a suffix, as _03_png does above. The
            /// identifier is only a C# name, so renaming it changes no stored text. Changing the
            /// string value does change which file the constant refers to.
            /// </summary>
            public const string ILContent_assetPath = "root_assets/ILContent.prefab";
            /// <summary>
            /// 修改.bat
            /// </summary>
            public const string _修改_bat = "修改.bat";
            /// <summary>
            /// Entries are not limited to images and prefabs: this value is a .bat name written in
            /// non-ASCII letters, kept unchanged in both the value and the path. C# string equality
            /// compares characters one by one, so a caller's text must use exactly the same code
            /// points to match. The identifier again carries a leading underscore.
            /// </summary>
            public const string _修改_bat_assetPath = "root_assets/修改.bat";
        }
        /// <summary>
        /// audios
        /// </summary>
        public sealed class AUDIOS
        {
            /// <summary>
            /// NAME and the folder share a stem only by a convention kept here by hand: removing
            /// the trailing .ab from audios.ab gives audios, the prefix written into every path of
            /// this class.
            /// </summary>
            public const string NAME = "audios.ab";
            /// <summary>
            /// 1.mp3
            /// </summary>
            public const string _1_mp3 = "1.mp3";
            /// <summary>
            /// Entries are ordered by comparing names as text, not as numbers: 1.mp3 is followed by
            /// 10.mp3 through 15.mp3, and 2.mp3 appears only after 19.mp3. The order carries no
            /// meaning for the values. It only decides where a new pair should go so the list stays
            /// searchable by eye.
            /// </summary>
            public const string _1_mp3_assetPath = "audios/1.mp3";
            /// <summary>
            /// 10.mp3
            /// </summary>
            public const string _10_mp3 = "10.mp3";
            /// <summary>
            /// Identifier rule for numbered clips: prefix an underscore, then replace the dot with
            /// an underscore, so 10.mp3 becomes _10_mp3. The value and the path keep the dot,
            /// giving 10.mp3 and audios/10.mp3.
            /// </summary>
            public const string _10_mp3_assetPath = "audios/10.mp3";
            /// <summary>
            /// 11.mp3
            /// </summary>
            public const string _11_mp3 = "11.mp3";
            public const string _11_mp3_assetPath = "audios/11.mp3";
            /// <summary>
            /// 12.mp3
            /// </summary>
            public const string _12_mp3 = "12.mp3";
            public const string _12_mp3_assetPath = "audios/12.mp3";
            /// <summary>
            /// 13.mp3
            /// </summary>
            public const string _13_mp3 = "13.mp3";
            public const string _13_mp3_assetPath = "audios/13.mp3";
            /// <summary>
            /// 14.mp3
            /// </summary>
            public const string _14_mp3 = "14.mp3";
            public const string _14_mp3_assetPath = "audios/14.mp3";
            /// <summary>
            /// 15.mp3
            /// </summary>
            public const string _15_mp3 = "15.mp3";
            public const string _15_mp3_assetPath = "audios/15.mp3";
            /// <summary>
            /// 17.mp3
            /// </summary>
            public const string _17_mp3 = "17.mp3";
            /// <summary>
            /// The numbering skips values. After 15.mp3 the next entry is 17.mp3, and later the
            /// list jumps from 47 to 49, from 54 to 56 and from 56 to 58. Code that builds a name
            /// such as 16.mp3 from a counter gets a string equal to no constant in this class.
            /// </summary>
            public const string _17_mp3_assetPath = "audios/17.mp3";
            /// <summary>
            /// 18.mp3
            /// </summary>
            public const string _18_mp3 = "18.mp3";
            public const string _18_mp3_assetPath = "audios/18.mp3";
            /// <summary>
            /// 19.mp3
            /// </summary>
            public const string _19_mp3 = "19.mp3";
            public const string _19_mp3_assetPath = "audios/19.mp3";
            /// <summary>
            /// 2.mp3
            /// </summary>
            public const string _2_mp3 = "2.mp3";
            /// <summary>
            /// 2.mp3 sits between 19.mp3 and 20.mp3 because text order compares the first
            /// character, and 1 sorts before 2 whatever follows it. In numeric order it would
            /// follow 1.mp3 directly. Its path, audios/2.mp3, is built like every other clip's.
            /// </summary>
            public const string _2_mp3_assetPath = "audios/2.mp3";
            /// <summary>
            /// 20.mp3
            /// </summary>
            public const string _20_mp3 = "20.mp3";
            public const string _20_mp3_assetPath = "audios/20.mp3";
            /// <summary>
            /// 21.mp3
            /// </summary>
            public const string _21_mp3 = "21.mp3";
            public const string _21_mp3_assetPath = "audios/21.mp3";
            /// <summary>
            /// 22.mp3
            /// </summary>
            public const string _22_mp3 = "22.mp3";
            public const string _22_mp3_assetPath = "audios/22.mp3";
            /// <summary>
            /// 23.mp3
            /// </summary>
            public const string _23_mp3 = "23.mp3";
            public const string _23_mp3_assetPath = "audios/23.mp3";
            /// <summary>
            /// 24.mp3
            /// </summary>
            public const string _24_mp3 = "24.mp3";
            public const string _24_mp3_assetPath = "audios/24.mp3";
            /// <summary>
            /// 25.mp3
            /// </summary>
            public const string _25_mp3 = "25.mp3";
            public const string _25_mp3_assetPath = "audios/25.mp3";
            /// <summary>
            /// 26.mp3
            /// </summary>
            public const string _26_mp3 = "26.mp3";
            public const string _26_mp3_assetPath = "audios/26.mp3";
            /// <summary>
            /// 27.mp3
            /// </summary>
            public const string _27_mp3 = "27.mp3";
            public const string _27_mp3_assetPath = "audios/27.mp3";
            /// <summary>
            /// 28.mp3
            /// </summary>
            public const string _28_mp3 = "28.mp3";
            public const string _28_mp3_assetPath = "audios/28.mp3";
            /// <summary>
            /// 29.mp3
            /// </summary>
            public const string _29_mp3 = "29.mp3";
            public const string _29_mp3_assetPath = "audios/29.mp3";
            /// <summary>
            /// 3.mp3
            /// </summary>
            public const string _3_mp3 = "3.mp3";
            /// <summary>
            /// Like every clip path, this one is the literal prefix audios/ joined to the value on
            /// the line above. If either of the two is edited alone, the pair no longer names the
            /// same file, and nothing here would detect the mismatch.
            /// </summary>
            public const string _3_mp3_assetPath = "audios/3.mp3";
            /// <summary>
            /// 30.mp3
            /// </summary>
            public const string _30_mp3 = "30.mp3";
            public const string _30_mp3_assetPath = "audios/30.mp3";
            /// <summary>
            /// 31.mp3
            /// </summary>
            public const string _31_mp3 = "31.mp3";
            public const string _31_mp3_assetPath = "audios/31.mp3";
            /// <summary>
            /// 32.mp3
            /// </summary>
            public const string _32_mp3 = "32.mp3";
            public const string _32_mp3_assetPath = "audios/32.mp3";
            /// <summary>
            /// 33.mp3
            /// </summary>
            public const string _33_mp3 = "33.mp3";
            public const string _33_mp3_assetPath = "audios/33.mp3";
            /// <summary>
            /// 34.mp3
            /// </summary>
            public const string _34_mp3 = "34.mp3";
            public const string _34_mp3_assetPath = "audios/34.mp3";
            /// <summary>
            /// 35.mp3
            /// </summary>
            public const string _35_mp3 = "35.mp3";
            public const string _35_mp3_assetPath = "audios/35.mp3";
            /// <summary>
            /// 36.mp3
            /// </summary>
            public const string _36_mp3 = "36.mp3";
            public const string _36_mp3_assetPath = "audios/36.mp3";
            /// <summary>
            /// 37.mp3
            /// </summary>
            public const string _37_mp3 = "37.mp3";
            public const string _37_mp3_assetPath = "audios/37.mp3";
            /// <summary>
            /// 38.mp3
            /// </summary>
            public const string _38_mp3 = "38.mp3";
            public const string _38_mp3_assetPath = "audios/38.mp3";
            /// <summary>
            /// 39.mp3
            /// </summary>
            public const string _39_mp3 = "39.mp3";
            public const string _39_mp3_assetPath = "audios/39.mp3";
            /// <summary>
            /// 4.mp3
            /// </summary>
            public const string _4_mp3 = "4.mp3";
            public const string _4_mp3_assetPath = "audios/4.mp3";
            /// <summary>
            /// 40.mp3
            /// </summary>
            public const string _40_mp3 = "40.mp3";
            public const string _40_mp3_assetPath = "audios/40.mp3";
            /// <summary>
            /// 41.mp3
            /// </summary>
            public const string _41_mp3 = "41.mp3";
            public const string _41_mp3_assetPath = "audios/41.mp3";
            /// <summary>
            /// 42.mp3
            /// </summary>
            public const string _42_mp3 = "42.mp3";
            public const string _42_mp3_assetPath = "audios/42.mp3";
            /// <summary>
            /// 43.mp3
            /// </summary>
            public const string _43_mp3 = "43.mp3";
            public const string _43_mp3_assetPath = "audios/43.mp3";
            /// <summary>
            /// 44.mp3
            /// </summary>
            public const string _44_mp3 = "44.mp3";
            public const string _44_mp3_assetPath = "audios/44.mp3";
            /// <summary>
            /// 45.mp3
            /// </summary>
            public const string _45_mp3 = "45.mp3";
            public const string _45_mp3_assetPath = "audios/45.mp3";
            /// <summary>
            /// 46.mp3
            /// </summary>
            public const string _46_mp3 = "46.mp3";
            public const string _46_mp3_assetPath = "audios/46.mp3";
            /// <summary>
            /// 47.mp3
            /// </summary>
            public const string _47_mp3 = "47.mp3";
            public const string _47_mp3_assetPath = "audios/47.mp3";
            /// <summary>
            /// 49.mp3
            /// </summary>
            public const string _49_mp3 = "49.mp3";
            public const string _49_mp3_assetPath = "audios/49.mp3";
            /// <summary>
            /// 5.mp3
            /// </summary>
            public const string _5_mp3 = "5.mp3";
            /// <summary>
            /// Because these members are const, both the name and the path strings can serve as
            /// case labels in a switch statement or as attribute arguments, which static readonly
            /// strings cannot.
            /// </summary>
            public const string _5_mp3_assetPath = "audios/5.mp3";
            /// <summary>
            /// 50.mp3
            /// </summary>
            public const string _50_mp3 = "50.mp3";
            public const string _50_mp3_assetPath = "audios/50.mp3";
            /// <summary>
            /// 51.mp3
            /// </summary>
            public const string _51_mp3 = "51.mp3";
            public const string _51_mp3_assetPath = "audios/51.mp3";
            /// <summary>
            /// 52.mp3
            /// </summary>
            public const string _52_mp3 = "52.mp3";
            public const string _52_mp3_assetPath = "audios/52.mp3";
            /// <summary>
            /// 53.mp3
            /// </summary>
            public const string _53_mp3 = "53.mp3";
            public const string _53_mp3_assetPath = "audios/53.mp3";
            /// <summary>
            /// 54.mp3
            /// </summary>
            public const string _54_mp3 = "54.mp3";
            public const string _54_mp3_assetPath = "audios/54.mp3";
            /// <summary>
            /// 56.mp3
            /// </summary>
            public const string _56_mp3 = "56.mp3";
            public const string _56_mp3_assetPath = "audios/56.mp3";
            /// <summary>
            /// 58.mp3
            /// </summary>
            public const string _58_mp3 = "58.mp3";
            public const string _58_mp3_assetPath = "audios/58.mp3";
            /// <summary>
            /// 59.mp3
            /// </summary>
            public const string _59_mp3 = "59.mp3";
            public const string _59_mp3_assetPath = "audios/59.mp3";
            /// <summary>
            /// 6.mp3
            /// </summary>
            public const string _6_mp3 = "6.mp3";
            public const string _6_mp3_assetPath = "audios/6.mp3";
            /// <summary>
            /// 60.mp3
            /// </summary>
            public const string _60_mp3 = "60.mp3";
            public const string _60_mp3_assetPath = "audios/60.mp3";
            /// <summary>
            /// 61.mp3
            /// </summary>
            public const string _61_mp3 = "61.mp3";
            public const string _61_mp3_assetPath = "audios/61.mp3";
            /// <summary>
            /// 63.mp3
            /// </summary>
            public const string _63_mp3 = "63.mp3";
            public const string _63_mp3_assetPath = "audios/63.mp3";
            /// <summary>
            /// 64.mp3
            /// </summary>
            public const string _64_mp3 = "64.mp3";
            public const string _64_mp3_assetPath = "audios/64.mp3";
            /// <summary>
            /// 65.mp3
            /// </summary>
            public const string _65_mp3 = "65.mp3";
            public const string _65_mp3_assetPath = "audios/65.mp3";
            /// <summary>
            /// 66.mp3
            /// </summary>
            public const string _66_mp3 = "66.mp3";
            public const string _66_mp3_assetPath = "audios/66.mp3";
            /// <summary>
            /// 67.mp3
            /// </summary>
            public const string _67_mp3 = "67.mp3";
            public const string _67_mp3_assetPath = "audios/67.mp3";
            /// <summary>
            /// 69.mp3
            /// </summary>
            public const string _69_mp3 = "69.mp3";
            public const string _69_mp3_assetPath = "audios/69.mp3";
            /// <summary>
            /// 7.mp3
            /// </summary>
            public const string _7_mp3 = "7.mp3";
            public const string _7_mp3_assetPath = "audios/7.mp3";
            /// <summary>
            /// 70.mp3
            /// </summary>
            public const string _70_mp3 = "70.mp3";
            public const string _70_mp3_assetPath = "audios/70.mp3";
            /// <summary>
            /// 71.mp3
            /// </summary>
            public const string _71_mp3 = "71.mp3";
            public const string _71_mp3_assetPath = "audios/71.mp3";
            /// <summary>
            /// 72.mp3
            /// </summary>
            public const string _72_mp3 = "72.mp3";
            public const string _72_mp3_assetPath = "audios/72.mp3";
            /// <summary>
            /// 73.mp3
            /// </summary>
            public const string _73_mp3 = "73.mp3";
            public const string _73_mp3_assetPath = "audios/73.mp3";
            /// <summary>
            /// 8.mp3
            /// </summary>
            public const string _8_mp3 = "8.mp3";
            public const string _8_mp3_assetPath = "audios/8.mp3";
            /// <summary>
            /// 9.mp3
            /// </summary>
            public const string _9_mp3 = "9.mp3";
            public const string _9_mp3_assetPath = "audios/9.mp3";
            /// <summary>
            /// bgm.mp3
            /// </summary>
            public const string bgm_mp3 = "bgm.mp3";
            /// <summary>
            /// Case is kept from the file name: this value is lowercase bgm.mp3, while the entries
            /// after it begin with BGM. String equality is case-sensitive by default, so bgm.mp3
            /// and BGM.mp3 count as different text unless a caller asks for a case-insensitive
            /// comparison.
            /// </summary>
            public const string bgm_mp3_assetPath = "audios/bgm.mp3";
            /// <summary>
            /// BGM1.mp3
            /// </summary>
            public const string BGM1_mp3 = "BGM1.mp3";
            public const string BGM1_mp3_assetPath = "audios/BGM1.mp3";
            /// <summary>
            /// BGM2.mp3
            /// </summary>
            public const string BGM2_mp3 = "BGM2.mp3";
            public const string BGM2_mp3_assetPath = "audios/BGM2.mp3";
            /// <summary>
            /// BGM3.mp3
            /// </summary>
            public const string BGM3_mp3 = "BGM3.mp3";
            public const string BGM3_mp3_assetPath = "audios/BGM3.mp3";
            /// <summary>
            /// BGM5.mp3
            /// </summary>
            public const string BGM5_mp3 = "BGM5.mp3";
            /// <summary>
            /// The BGM series here has entries 1, 2, 3, 5, 6 and 7; no constant in this class holds
            /// BGM4.mp3. Any code that forms BGM names from a number must keep to the listed ones.
            /// </summary>
            public const string BGM5_mp3_assetPath = "audios/BGM5.mp3";
            /// <summary>
            /// BGM6.mp3
            /// </summary>
            public const string BGM6_mp3 = "BGM6.mp3";
            public const string BGM6_mp3_assetPath = "audios/BGM6.mp3";
            /// <summary>
            /// BGM7.mp3
            /// </summary>
            public const string BGM7_mp3 = "BGM7.mp3";
            public const string BGM7_mp3_assetPath = "audios/BGM7.mp3";
        }
        /// <summary>
        /// card
        /// </summary>
        public sealed class CARD
        {
            /// <summary>
            /// Bundle name for the card group. Its folder, card, is also the start of card_hand
            /// below, so a check that a path begins with card matches both groups. Testing for
            /// card/ with the slash keeps them apart.
            /// </summary>
            public const string NAME = "card.ab";
            /// <summary>
            /// card_chr_bgd.png
            /// </summary>
            public const string card_chr_bgd_png = "card_chr_bgd.png";
            public const string card_chr_bgd_png_assetPath = "card/card_chr_bgd.png";
            /// <summary>
            /// endturncolor.shader
            /// </summary>
            public const string endturncolor_shader = "endturncolor.shader";
            /// <summary>
            /// Shader files get a _shader suffix on the identifier, while the value keeps .shader.
            /// So endturncolor_shader holds endturncolor.shader, and its path is
            /// card/endturncolor.shader.
            /// </summary>
            public const string endturncolor_shader_assetPath = "card/endturncolor.shader";
            /// <summary>
            /// endturncolor2.shader
            /// </summary>
            public const string endturncolor2_shader = "endturncolor2.shader";
            /// <summary>
            /// endturncolor2.shader differs from the entry above only by the digit before the dot.
            /// The identifier follows it character for character, giving endturncolor2_shader.
            /// </summary>
            public const string endturncolor2_shader_assetPath = "card/endturncolor2.shader";
            /// <summary>
            /// img_atkType_0.png
            /// </summary>
            public const string img_atkType_0_png = "img_atkType_0.png";
            /// <summary>
            /// The 0 and 1 in img_atkType_0 and img_atkType_1 are part of the stored file names.
            /// These are separate constants, not an index, so a caller that picks one by a number
            /// must map 0 and 1 to the two names itself.
            /// </summary>
            public const string img_atkType_0_png_assetPath = "card/img_atkType_0.png";
            /// <summary>
            /// img_atkType_1.png
            /// </summary>
            public const string img_atkType_1_png = "img_atkType_1.png";
            public const string img_atkType_1_png_assetPath = "card/img_atkType_1.png";
            /// <summary>
            /// img_back_atk.png
            /// </summary>
            public const string img_back_atk_png = "img_back_atk.png";
            public const string img_back_atk_png_assetPath = "card/img_back_atk.png";
            /// <summary>
            /// img_back_hp.png
            /// </summary>
            public const string img_back_hp_png = "img_back_hp.png";
            public const string img_back_hp_png_assetPath = "card/img_back_hp.png";
            /// <summary>
            /// img_card_back.png
            /// </summary>
            public const string img_card_back_png = "img_card_back.png";
            public const string img_card_back_png_assetPath = "card/img_card_back.png";
            /// <summary>
            /// img_eff_kuang.png
            /// </summary>
            public const string img_eff_kuang_png = "img_eff_kuang.png";
            public const string img_eff_kuang_png_assetPath = "card/img_eff_kuang.png";
            /// <summary>
            /// img_promotion.png
            /// </summary>
            public const string img_promotion_png = "img_promotion.png";
            public const string img_promotion_png_assetPath = "card/img_promotion.png";
            /// <summary>
            /// imt_back_eff.png
            /// </summary>
            public const string imt_back_eff_png = "imt_back_eff.png";
            /// <summary>
            /// imt_back_eff.png comes between img_promotion.png and stirp_1.png because, as text,
            /// imt sorts after img. The identifier copies the file name letter for letter, with
            /// only the dot turned into an underscore.
            /// </summary>
            public const string imt_back_eff_png_assetPath = "card/imt_back_eff.png";
            /// <summary>
            /// stirp_1.png
            /// </summary>
            public const string stirp_1_png = "stirp_1.png";
            /// <summary>
            /// Every path in this file uses a forward slash between folder and file, whatever
            /// directory separator the running platform uses natively.
            /// </summary>
            public const string stirp_1_png_assetPath = "card/stirp_1.png";
        }
        /// <summary>
        /// cardicon
        /// </summary>
        public sealed class CARDICON
        {
            /// <summary>
            /// This group declares its bundle name only, with no per-asset pairs. The constant
            /// therefore identifies the bundle cardicon.ab but gives no file names inside it.
            /// </summary>
            public const string NAME = "cardicon.ab";
        }
        /// <summary>
        /// cardtroopsicon
        /// </summary>
        public sealed class CARDTROOPSICON
        {
            /// <summary>
            /// Bundle name for a group whose entries are six-digit numbered images; the folder
            /// cardtroopsicon is the prefix of each path.
            /// </summary>
            public const string NAME = "cardtroopsicon.ab";
            /// <summary>
            /// 100002.png
            /// </summary>
            public const string _100002_png = "100002.png";
            /// <summary>
            /// Worked example of the naming rule: 100002.png gives the identifier _100002_png and
            /// the path cardtroopsicon/100002.png. FLASHCARD below has an entry for the same number
            /// as a prefab, 100002.prefab, named _100002. The class, the suffix and the value all
            /// differ, so the two never refer to the same string.
            /// </summary>
            public const string _100002_png_assetPath = "cardtroopsicon/100002.png";
            /// <summary>
            /// 100003.png
            /// </summary>
            public const string _100003_png = "100003.png";
            public const string _100003_png_assetPath = "cardtroopsicon/100003.png";
            /// <summary>
            /// 100039.png
            /// </summary>
            public const string _100039_png = "100039.png";
            public const string _100039_png_assetPath = "cardtroopsicon/100039.png";
            /// <summary>
            /// 100044.png
            /// </summary>
            public const string _100044_png = "100044.png";
            public const string _100044_png_assetPath = "cardtroopsicon/100044.png";
            /// <summary>
            /// 100076.png
            /// </summary>
            public const string _100076_png = "100076.png";
            /// <summary>
            /// Six-digit names of equal length sort the same way as text and as numbers. So 100076
            /// before 100078 before 100080 is also numeric order here, unlike the clip numbers in
            /// AUDIOS.
            /// </summary>
            public const string _100076_png_assetPath = "cardtroopsicon/100076.png";
            /// <summary>
            /// 100078.png
            /// </summary>
            public const string _100078_png = "100078.png";
            public const string _100078_png_assetPath = "cardtroopsicon/100078.png";
            /// <summary>
            /// 100080.png
            /// </summary>
            public const string _100080_png = "100080.png";
            public const string _100080_png_assetPath = "cardtroopsicon/100080.png";
            /// <summary>
            /// 100083.png
            /// </summary>
            public const string _100083_png = "100083.png";
            public const string _100083_png_assetPath = "cardtroopsicon/100083.png";
            /// <summary>
            /// 100097.png
            /// </summary>
            public const string _100097_png = "100097.png";
            public const string _100097_png_assetPath = "cardtroopsicon/100097.png";
            /// <summary>
            /// 100106.png
            /// </summary>
            public const string _100106_png = "100106.png";
            /// <summary>
            /// The numbers here are not the same set as in FLASHCARD: 100106 appears only in this
            /// group, while numbers such as 100009 appear only there. A number that has a constant
            /// of one kind may have none of the other kind.
            /// </summary>
            public const string _100106_png_assetPath = "cardtroopsicon/100106.png";
        }
        /// <summary>
        /// card_hand
        /// </summary>
        public sealed class CARD_HAND
        {
            /// <summary>
            /// Bundle name card_hand.ab. The underscore is part of the name, and the class name
            /// CARD_HAND is the same text in capitals.
            /// </summary>
            public const string NAME = "card_hand.ab";
            /// <summary>
            /// shdCircle.shader
            /// </summary>
            public const string shdCircle_shader = "shdCircle.shader";
            /// <summary>
            /// The path is card_hand/shdCircle.shader. Capitals inside the name, as in shdCircle,
            /// are kept exactly, and comparisons against the value are case-sensitive unless a
            /// caller chooses otherwise.
            /// </summary>
            public const string shdCircle_shader_assetPath = "card_hand/shdCircle.shader";
            /// <summary>
            /// soilderoutline.png
            /// </summary>
            public const string soilderoutline_png = "soilderoutline.png";
            /// <summary>
            /// The identifier soilderoutline_png copies the file name letter for letter, with the
            /// dot turned into an underscore, and the path adds the card_hand/ prefix.
            /// </summary>
            public const string soilderoutline_png_assetPath = "card_hand/soilderoutline.png";
        }
        /// <summary>
        /// combat
        /// </summary>
        public sealed class COMBAT
        {
            /// <summary>
            /// Bundle name for the combat group. It mixes prefabs, animation clips, animator
            /// controllers, a model, a material and textures, all under the folder combat.
            /// </summary>
            public const string NAME = "combat.ab";
            /// <summary>
            /// AudioManage.prefab
            /// </summary>
            public const string AudioManage = "AudioManage.prefab";
            /// <summary>
            /// AudioManage is a prefab, so its identifier has no suffix while its value keeps
            /// .prefab. Its path is combat/AudioManage.prefab.
            /// </summary>
            public const string AudioManage_assetPath = "combat/AudioManage.prefab";
            /// <summary>
            /// BtnInit.anim
            /// </summary>
            public const string BtnInit_anim = "BtnInit.anim";
            /// <summary>
            /// An .anim file keeps its extension in the identifier as _anim, so BtnInit_anim holds
            /// BtnInit.anim, while prefabs in this class drop theirs. The suffix is what tells,
            /// from the identifier alone, that this entry is not a prefab.
            /// </summary>
            public const string BtnInit_anim_assetPath = "combat/BtnInit.anim";
            /// <summary>
            /// Button.controller
            /// </summary>
            public const string Button_controller = "Button.controller";
            /// <summary>
            /// Button.controller becomes the identifier Button_controller, keeping the extension as
            /// a suffix; its path is combat/Button.controller.
            /// </summary>
            public const string Button_controller_assetPath = "combat/Button.controller";
            /// <summary>
            /// candle20.fbx
            /// </summary>
            public const string candle20_fbx = "candle20.fbx";
            /// <summary>
            /// The model candle20.fbx keeps its .fbx ending in the value, and that ending becomes
            /// the _fbx suffix in the identifier.
            /// </summary>
            public const string candle20_fbx_assetPath = "combat/candle20.fbx";
            /// <summary>
            /// cardbagA01.fbx
            /// </summary>
            public const string cardbagA01_fbx = "cardbagA01.fbx";
            public const string cardbagA01_fbx_assetPath = "combat/cardbagA01.fbx";
            /// <summary>
            /// cardbagA01color.png
            /// </summary>
            public const string cardbagA01color_png = "cardbagA01color.png";
            /// <summary>
            /// cardbagA01.fbx and the three cardbagA01 textures around it share a stem but are four
            /// separate files, each with its own value and path. The color, mat and norm parts are
            /// letters of the file names, not separate fields.
            /// </summary>
            public const string cardbagA01color_png_assetPath = "combat/cardbagA01color.png";
            /// <summary>
            /// cardbagA01mat.png
            /// </summary>
            public const string cardbagA01mat_png = "cardbagA01mat.png";
            public const string cardbagA01mat_png_assetPath = "combat/cardbagA01mat.png";
            /// <summary>
            /// cardbagA01norm.png
            /// </summary>
            public const string cardbagA01norm_png = "cardbagA01norm.png";
            public const string cardbagA01norm_png_assetPath = "combat/cardbagA01norm.png";
            /// <summary>
            /// Card_Greatcardlight.prefab
            /// </summary>
            public const string Card_Greatcardlight = "Card_Greatcardlight.prefab";
            public const string Card_Greatcardlight_assetPath = "combat/Card_Greatcardlight.prefab";
            /// <summary>
            /// Card_Greatcardlight_UI.prefab
            /// </summary>
            public const string Card_Greatcardlight_UI = "Card_Greatcardlight_UI.prefab";
            /// <summary>
            /// Card_Greatcardlight and Card_Greatcardlight_UI are two prefabs, and the second name
            /// starts with the whole of the first. A starts-with test on Card_Greatcardlight
            /// therefore matches both values, while an equality test picks only one.
            /// </summary>
            public const string Card_Greatcardlight_UI_assetPath = "combat/Card_Greatcardlight_UI.prefab";
            /// <summary>
            /// CombatCardChild.prefab
            /// </summary>
            public const string CombatCardChild = "CombatCardChild.prefab";
            public const string CombatCardChild_assetPath = "combat/CombatCardChild.prefab";
            /// <summary>
            /// CombatCardChild_EffItem.prefab
            /// </summary>
            public const string CombatCardChild_EffItem = "CombatCardChild_EffItem.prefab";
            public const string CombatCardChild_EffItem_assetPath = "combat/CombatCardChild_EffItem.prefab";
            /// <summary>
            /// CombatCardChild_Sprite.prefab
            /// </summary>
            public const string CombatCardChild_Sprite = "CombatCardChild_Sprite.prefab";
            public const string CombatCardChild_Sprite_assetPath = "combat/CombatCardChild_Sprite.prefab";
            /// <summary>
            /// CombatCardChild_Sprite_bf.prefab
            /// </summary>
            public const string CombatCardChild_Sprite_bf = "CombatCardChild_Sprite_bf.prefab";
            /// <summary>
            /// CombatCardChild_Sprite_bf extends CombatCardChild_Sprite with _bf. As values they
            /// are distinct full names ending in .prefab, and the prefab rule gives identifiers
            /// equal to the value without .prefab.
            /// </summary>
            public const string CombatCardChild_Sprite_bf_assetPath = "combat/CombatCardChild_Sprite_bf.prefab";
            /// <summary>
            /// CombatCardInfo.prefab
            /// </summary>
            public const string CombatCardInfo = "CombatCardInfo.prefab";
            public const string CombatCardInfo_assetPath = "combat/CombatCardInfo.prefab";
            /// <summary>
            /// CombatCard_MultipleS.prefab
            /// </summary>
            public const string CombatCard_MultipleS = "CombatCard_MultipleS.prefab";
            public const string CombatCard_MultipleS_assetPath = "combat/CombatCard_MultipleS.prefab";
            /// <summary>
            /// CombatDataManage.prefab
            /// </summary>
            public const string CombatDataManage = "CombatDataManage.prefab";
            /// <summary>
            /// Built by the prefab rule: the identifier equals the value minus .prefab, and the
            /// path is combat/ followed by the value, here combat/CombatDataManage.prefab.
            /// </summary>
            public const string CombatDataManage_assetPath = "combat/CombatDataManage.prefab";
            /// <summary>
            /// CombatDesktop.prefab
            /// </summary>
            public const string CombatDesktop = "CombatDesktop.prefab";
            public const string CombatDesktop_assetPath = "combat/CombatDesktop.prefab";
            /// <summary>
            /// CombatHurt.prefab
            /// </summary>
            public const string CombatHurt = "CombatHurt.prefab";
            public const string CombatHurt_assetPath = "combat/CombatHurt.prefab";
            /// <summary>
            /// CombatManage.prefab
            /// </summary>
            public const string CombatManage = "CombatManage.prefab";
            public const string CombatManage_assetPath = "combat/CombatManage.prefab";
            /// <summary>
            /// CombatSelectTarget.prefab
            /// </summary>
            public const string CombatSelectTarget = "CombatSelectTarget.prefab";
            public const string CombatSelectTarget_assetPath = "combat/CombatSelectTarget.prefab";
            /// <summary>
            /// HandCardItem.prefab
            /// </summary>
            public const string HandCardItem = "HandCardItem.prefab";
            public const string HandCardItem_assetPath = "combat/HandCardItem.prefab";
            /// <summary>
            /// HandCardItem_Sprite.prefab
            /// </summary>
            public const string HandCardItem_Sprite = "HandCardItem_Sprite.prefab";
            public const string HandCardItem_Sprite_assetPath = "combat/HandCardItem_Sprite.prefab";
            /// <summary>
            /// HandCardManage.prefab
            /// </summary>
            public const string HandCardManage = "HandCardManage.prefab";
            public const string HandCardManage_assetPath = "combat/HandCardManage.prefab";
            /// <summary>
            /// HandCardToFightLine.prefab
            /// </summary>
            public const string HandCardToFightLine = "HandCardToFightLine.prefab";
            public const string HandCardToFightLine_assetPath = "combat/HandCardToFightLine.prefab";
            /// <summary>
            /// mtr_cardbag.mat
            /// </summary>
            public const string mtr_cardbag_mat = "mtr_cardbag.mat";
            /// <summary>
            /// mtr_cardbag.mat is a material file, and its identifier gains _mat. The .mat and the
            /// cardbag textures above stay separate constants even though they share part of the
            /// name.
            /// </summary>
            public const string mtr_cardbag_mat_assetPath = "combat/mtr_cardbag.mat";
            /// <summary>
            /// Panel_ExitGame.prefab
            /// </summary>
            public const string Panel_ExitGame = "Panel_ExitGame.prefab";
            public const string Panel_ExitGame_assetPath = "combat/Panel_ExitGame.prefab";
            /// <summary>
            /// Panel_MoveTypeSelect.prefab
            /// </summary>
            public const string Panel_MoveTypeSelect = "Panel_MoveTypeSelect.prefab";
            public const string Panel_MoveTypeSelect_assetPath = "combat/Panel_MoveTypeSelect.prefab";
            /// <summary>
            /// Panle_CardInfo.prefab
            /// </summary>
            public const string Panle_CardInfo = "Panle_CardInfo.prefab";
            /// <summary>
            /// Names that begin with Panle_ and the one that begins with Panel_ above are different
            /// prefixes in the stored names. The constants keep each as written, so code grouping
            /// these panels by prefix must test for both.
            /// </summary>
            public const string Panle_CardInfo_assetPath = "combat/Panle_CardInfo.prefab";
            /// <summary>
            /// Panle_CardInfoItem.prefab
            /// </summary>
            public const string Panle_CardInfoItem = "Panle_CardInfoItem.prefab";
            public const string Panle_CardInfoItem_assetPath = "combat/Panle_CardInfoItem.prefab";
            /// <summary>
            /// Panle_CutTo.prefab
            /// </summary>
            public const string Panle_CutTo = "Panle_CutTo.prefab";
            public const string Panle_CutTo_assetPath = "combat/Panle_CutTo.prefab";
            /// <summary>
            /// Panle_GameOver.prefab
            /// </summary>
            public const string Panle_GameOver = "Panle_GameOver.prefab";
            public const string Panle_GameOver_assetPath = "combat/Panle_GameOver.prefab";
            /// <summary>
            /// Panle_HandCard.prefab
            /// </summary>
            public const string Panle_HandCard = "Panle_HandCard.prefab";
            public const string Panle_HandCard_assetPath = "combat/Panle_HandCard.prefab";
            /// <summary>
            /// Panle_HandCardList.prefab
            /// </summary>
            public const string Panle_HandCardList = "Panle_HandCardList.prefab";
            public const string Panle_HandCardList_assetPath = "combat/Panle_HandCardList.prefab";
            /// <summary>
            /// Panle_InToFight.prefab
            /// </summary>
            public const string Panle_InToFight = "Panle_InToFight.prefab";
            public const string Panle_InToFight_assetPath = "combat/Panle_InToFight.prefab";
            /// <summary>
            /// Panle_NetHint.prefab
            /// </summary>
            public const string Panle_NetHint = "Panle_NetHint.prefab";
            public const string Panle_NetHint_assetPath = "combat/Panle_NetHint.prefab";
            /// <summary>
            /// Panle_SelectCardAreaMulti.prefab
            /// </summary>
            public const string Panle_SelectCardAreaMulti = "Panle_SelectCardAreaMulti.prefab";
            public const string Panle_SelectCardAreaMulti_assetPath = "combat/Panle_SelectCardAreaMulti.prefab";
            /// <summary>
            /// Panle_SelectCardFromFight.prefab
            /// </summary>
            public const string Panle_SelectCardFromFight = "Panle_SelectCardFromFight.prefab";
            public const string Panle_SelectCardFromFight_assetPath = "combat/Panle_SelectCardFromFight.prefab";
            /// <summary>
            /// Panle_SelectCardFromFightTired.prefab
            /// </summary>
            public const string Panle_SelectCardFromFightTired = "Panle_SelectCardFromFightTired.prefab";
            public const string Panle_SelectCardFromFightTired_assetPath = "combat/Panle_SelectCardFromFightTired.prefab";
            /// <summary>
            /// Panle_SelectCardItem.prefab
            /// </summary>
            public const string Panle_SelectCardItem = "Panle_SelectCardItem.prefab";
            public const string Panle_SelectCardItem_assetPath = "combat/Panle_SelectCardItem.prefab";
            /// <summary>
            /// Panle_SelectCardToFight.prefab
            /// </summary>
            public const string Panle_SelectCardToFight = "Panle_SelectCardToFight.prefab";
            public const string Panle_SelectCardToFight_assetPath = "combat/Panle_SelectCardToFight.prefab";
            /// <summary>
            /// Panle_SelectCardToFightItem.prefab
            /// </summary>
            public const string Panle_SelectCardToFightItem = "Panle_SelectCardToFightItem.prefab";
            public const string Panle_SelectCardToFightItem_assetPath = "combat/Panle_SelectCardToFightItem.prefab";
            /// <summary>
            /// Panle_SelectCard_Alone.prefab
            /// </summary>
            public const string Panle_SelectCard_Alone = "Panle_SelectCard_Alone.prefab";
            public const string Panle_SelectCard_Alone_assetPath = "combat/Panle_SelectCard_Alone.prefab";
            /// <summary>
            /// Panle_SelectCard_Alone_phone.prefab
            /// </summary>
            public const string Panle_SelectCard_Alone_phone = "Panle_SelectCard_Alone_phone.prefab";
            /// <summary>
            /// The _phone variants are separate prefabs whose values differ from
            /// Panle_SelectCard_Alone.prefab and Panle_SelectCard_Multi.prefab only by the _phone
            /// part. This class names both forms, and choosing between them is up to the caller.
            /// </summary>
            public const string Panle_SelectCard_Alone_phone_assetPath = "combat/Panle_SelectCard_Alone_phone.prefab";
            /// <summary>
            /// Panle_SelectCard_Multi.prefab
            /// </summary>
            public const string Panle_SelectCard_Multi = "Panle_SelectCard_Multi.prefab";
            public const string Panle_SelectCard_Multi_assetPath = "combat/Panle_SelectCard_Multi.prefab";
            /// <summary>
            /// Panle_SelectCard_Multi_phone.prefab
            /// </summary>
            public const string Panle_SelectCard_Multi_phone = "Panle_SelectCard_Multi_phone.prefab";
            public const string Panle_SelectCard_Multi_phone_assetPath = "combat/Panle_SelectCard_Multi_phone.prefab";
            /// <summary>
            /// Panle_SelectTech.prefab
            /// </summary>
            public const string Panle_SelectTech = "Panle_SelectTech.prefab";
            public const string Panle_SelectTech_assetPath = "combat/Panle_SelectTech.prefab";
            /// <summary>
            /// Panle_SelectTroopCard.prefab
            /// </summary>
            public const string Panle_SelectTroopCard = "Panle_SelectTroopCard.prefab";
            public const string Panle_SelectTroopCard_assetPath = "combat/Panle_SelectTroopCard.prefab";
            /// <summary>
            /// Panle_SendLog.prefab
            /// </summary>
            public const string Panle_SendLog = "Panle_SendLog.prefab";
            public const string Panle_SendLog_assetPath = "combat/Panle_SendLog.prefab";
            /// <summary>
            /// Panle_UpdateTech.prefab
            /// </summary>
            public const string Panle_UpdateTech = "Panle_UpdateTech.prefab";
            public const string Panle_UpdateTech_assetPath = "combat/Panle_UpdateTech.prefab";
            /// <summary>
            /// tran_boutMesh.controller
            /// </summary>
            public const string tran_boutMesh_controller = "tran_boutMesh.controller";
            /// <summary>
            /// tran_boutMesh.controller is the second animator controller in this group; like
            /// Button.controller, it keeps _controller in its identifier.
            /// </summary>
            public const string tran_boutMesh_controller_assetPath = "combat/tran_boutMesh.controller";
            /// <summary>
            /// tran_CardUI.prefab
            /// </summary>
            public const string tran_CardUI = "tran_CardUI.prefab";
            public const string tran_CardUI_assetPath = "combat/tran_CardUI.prefab";
            /// <summary>
            /// tran_promotion.prefab
            /// </summary>
            public const string tran_promotion = "tran_promotion.prefab";
            public const string tran_promotion_assetPath = "combat/tran_promotion.prefab";
            /// <summary>
            /// UI_Bout.prefab
            /// </summary>
            public const string UI_Bout = "UI_Bout.prefab";
            public const string UI_Bout_assetPath = "combat/UI_Bout.prefab";
            /// <summary>
            /// UI_CountDown.prefab
            /// </summary>
            public const string UI_CountDown = "UI_CountDown.prefab";
            public const string UI_CountDown_assetPath = "combat/UI_CountDown.prefab";
            /// <summary>
            /// UI_EffIcon.prefab
            /// </summary>
            public const string UI_EffIcon = "UI_EffIcon.prefab";
            public const string UI_EffIcon_assetPath = "combat/UI_EffIcon.prefab";
            /// <summary>
            /// UI_EffItem.prefab
            /// </summary>
            public const string UI_EffItem = "UI_EffItem.prefab";
            public const string UI_EffItem_assetPath = "combat/UI_EffItem.prefab";
            /// <summary>
            /// UI_HintText.prefab
            /// </summary>
            public const string UI_HintText = "UI_HintText.prefab";
            public const string UI_HintText_assetPath = "combat/UI_HintText.prefab";
            /// <summary>
            /// UI_StateItem.prefab
            /// </summary>
            public const string UI_StateItem = "UI_StateItem.prefab";
            /// <summary>
            /// This combat path, combat/UI_StateItem.prefab, follows the same pattern as every
            /// other path in the class: folder, slash, then the exact value.
            /// </summary>
            public const string UI_StateItem_assetPath = "combat/UI_StateItem.prefab";
        }
        /// <summary>
        /// fight_novice
        /// </summary>
        public sealed class FIGHT_NOVICE
        {
            /// <summary>
            /// Bundle name fight_novice.ab. Its folder, fight_novice, prefixes every path in the
            /// class, including the showLight textures at the end.
            /// </summary>
            public const string NAME = "fight_novice.ab";
            /// <summary>
            /// fx_tish_combat.prefab
            /// </summary>
            public const string fx_tish_combat = "fx_tish_combat.prefab";
            /// <summary>
            /// fx_tish_combat is a prefab whose own name contains underscores. Only the .prefab
            /// ending is removed, so the identifier is the rest of the name unchanged.
            /// </summary>
            public const string fx_tish_combat_assetPath = "fight_novice/fx_tish_combat.prefab";
            /// <summary>
            /// Model.prefab
            /// </summary>
            public const string Model = "Model.prefab";
            public const string Model_assetPath = "fight_novice/Model.prefab";
            /// <summary>
            /// NoviceExces.prefab
            /// </summary>
            public const string NoviceExces = "NoviceExces.prefab";
            public const string NoviceExces_assetPath = "fight_novice/NoviceExces.prefab";
            /// <summary>
            /// NoviceExces_beif.prefab
            /// </summary>
            public const string NoviceExces_beif = "NoviceExces_beif.prefab";
            public const string NoviceExces_beif_assetPath = "fight_novice/NoviceExces_beif.prefab";
            /// <summary>
            /// NoviceHand.controller
            /// </summary>
            public const string NoviceHand_controller = "NoviceHand.controller";
            /// <summary>
            /// NoviceHand.controller and NoviceHand.prefab share a stem. The prefab rule gives the
            /// prefab the bare identifier NoviceHand and the controller the suffixed
            /// NoviceHand_controller, which is what keeps the two names apart within one class.
            /// </summary>
            public const string NoviceHand_controller_assetPath = "fight_novice/NoviceHand.controller";
            /// <summary>
            /// NoviceHand.prefab
            /// </summary>
            public const string NoviceHand = "NoviceHand.prefab";
            public const string NoviceHand_assetPath = "fight_novice/NoviceHand.prefab";
            /// <summary>
            /// NoviceWin.prefab
            /// </summary>
            public const string NoviceWin = "NoviceWin.prefab";
            public const string NoviceWin_assetPath = "fight_novice/NoviceWin.prefab";
            /// <summary>
            /// NoviceWin_1030.prefab
            /// </summary>
            public const string NoviceWin_1030 = "NoviceWin_1030.prefab";
            /// <summary>
            /// NoviceWin_ variants numbered 1030, 1031, 1032 and 1034 are distinct prefabs, and the
            /// numbers are part of each file name. Building NoviceWin_ plus a number at run time
            /// only matches when that exact number has an entry; NoviceWin_1033.prefab, for one,
            /// has none.
            /// </summary>
            public const string NoviceWin_1030_assetPath = "fight_novice/NoviceWin_1030.prefab";
            /// <summary>
            /// NoviceWin_1031.prefab
            /// </summary>
            public const string NoviceWin_1031 = "NoviceWin_1031.prefab";
            public const string NoviceWin_1031_assetPath = "fight_novice/NoviceWin_1031.prefab";
            /// <summary>
            /// NoviceWin_1032.prefab
            /// </summary>
            public const string NoviceWin_1032 = "NoviceWin_1032.prefab";
            public const string NoviceWin_1032_assetPath = "fight_novice/NoviceWin_1032.prefab";
            /// <summary>
            /// NoviceWin_1034.prefab
            /// </summary>
            public const string NoviceWin_1034 = "NoviceWin_1034.prefab";
            public const string NoviceWin_1034_assetPath = "fight_novice/NoviceWin_1034.prefab";
            /// <summary>
            /// NoviceWin_9939.prefab
            /// </summary>
            public const string NoviceWin_9939 = "NoviceWin_9939.prefab";
            public const string NoviceWin_9939_assetPath = "fight_novice/NoviceWin_9939.prefab";
            /// <summary>
            /// NoviceWin_9940.prefab
            /// </summary>
            public const string NoviceWin_9940 = "NoviceWin_9940.prefab";
            public const string NoviceWin_9940_assetPath = "fight_novice/NoviceWin_9940.prefab";
            /// <summary>
            /// NoviceWin_9940_en.prefab
            /// </summary>
            public const string NoviceWin_9940_en = "NoviceWin_9940_en.prefab";
            /// <summary>
            /// NoviceWin_9940_en extends NoviceWin_9940 with _en, and the two values differ only in
            /// that part. A caller wanting the _en form must select the longer name itself.
            /// </summary>
            public const string NoviceWin_9940_en_assetPath = "fight_novice/NoviceWin_9940_en.prefab";
            /// <summary>
            /// NoviceWin_9942.prefab
            /// </summary>
            public const string NoviceWin_9942 = "NoviceWin_9942.prefab";
            public const string NoviceWin_9942_assetPath = "fight_novice/NoviceWin_9942.prefab";
            /// <summary>
            /// NoviceWin_9943.prefab
            /// </summary>
            public const string NoviceWin_9943 = "NoviceWin_9943.prefab";
            public const string NoviceWin_9943_assetPath = "fight_novice/NoviceWin_9943.prefab";
            /// <summary>
            /// NoviceWin_9945.prefab
            /// </summary>
            public const string NoviceWin_9945 = "NoviceWin_9945.prefab";
            public const string NoviceWin_9945_assetPath = "fight_novice/NoviceWin_9945.prefab";
            /// <summary>
            /// NoviceWin_Full.prefab
            /// </summary>
            public const string NoviceWin_Full = "NoviceWin_Full.prefab";
            /// <summary>
            /// NoviceWin_Full comes after the numbered variants because, as text, digits sort
            /// before letters.
            /// </summary>
            public const string NoviceWin_Full_assetPath = "fight_novice/NoviceWin_Full.prefab";
            /// <summary>
            /// NoviceWin_GetCroup.prefab
            /// </summary>
            public const string NoviceWin_GetCroup = "NoviceWin_GetCroup.prefab";
            public const string NoviceWin_GetCroup_assetPath = "fight_novice/NoviceWin_GetCroup.prefab";
            /// <summary>
            /// NoviceWin_Info.prefab
            /// </summary>
            public const string NoviceWin_Info = "NoviceWin_Info.prefab";
            /// <summary>
            /// NoviceWin_Info is a prefix of NoviceWin_InfoM, NoviceWin_InfoR and
            /// NoviceWin_InfoTip. Matching these values needs full equality, since a starts-with
            /// test on the shorter name returns all four.
            /// </summary>
            public const string NoviceWin_Info_assetPath = "fight_novice/NoviceWin_Info.prefab";
            /// <summary>
            /// NoviceWin_InfoM.prefab
            /// </summary>
            public const string NoviceWin_InfoM = "NoviceWin_InfoM.prefab";
            public const string NoviceWin_InfoM_assetPath = "fight_novice/NoviceWin_InfoM.prefab";
            /// <summary>
            /// NoviceWin_InfoR.prefab
            /// </summary>
            public const string NoviceWin_InfoR = "NoviceWin_InfoR.prefab";
            public const string NoviceWin_InfoR_assetPath = "fight_novice/NoviceWin_InfoR.prefab";
            /// <summary>
            /// NoviceWin_InfoTip.prefab
            /// </summary>
            public const string NoviceWin_InfoTip = "NoviceWin_InfoTip.prefab";
            public const string NoviceWin_InfoTip_assetPath = "fight_novice/NoviceWin_InfoTip.prefab";
            /// <summary>
            /// NoviceWin_Schedule.prefab
            /// </summary>
            public const string NoviceWin_Schedule = "NoviceWin_Schedule.prefab";
            public const string NoviceWin_Schedule_assetPath = "fight_novice/NoviceWin_Schedule.prefab";
            /// <summary>
            /// NoviceWin_SelectLevel.prefab
            /// </summary>
            public const string NoviceWin_SelectLevel = "NoviceWin_SelectLevel.prefab";
            public const string NoviceWin_SelectLevel_assetPath = "fight_novice/NoviceWin_SelectLevel.prefab";
            /// <summary>
            /// NoviceWin_Tip.prefab
            /// </summary>
            public const string NoviceWin_Tip = "NoviceWin_Tip.prefab";
            public const string NoviceWin_Tip_assetPath = "fight_novice/NoviceWin_Tip.prefab";
            /// <summary>
            /// Novice_FightSite.prefab
            /// </summary>
            public const string Novice_FightSite = "Novice_FightSite.prefab";
            public const string Novice_FightSite_assetPath = "fight_novice/Novice_FightSite.prefab";
            /// <summary>
            /// RawImage.prefab
            /// </summary>
            public const string RawImage = "RawImage.prefab";
            public const string RawImage_assetPath = "fight_novice/RawImage.prefab";
            /// <summary>
            /// showLight01.png
            /// </summary>
            public const string showLight01_png = "showLight01.png";
            /// <summary>
            /// showLight01 to showLight09 are zero-padded to two digits, so text order and number
            /// order agree here and showLight09 comes last. In AUDIOS, by contrast, 9.mp3 follows
            /// 8.mp3, which itself comes after 73.mp3.
            /// </summary>
            public const string showLight01_png_assetPath = "fight_novice/showLight01.png";
            /// <summary>
            /// showLight02.png
            /// </summary>
            public const string showLight02_png = "showLight02.png";
            public const string showLight02_png_assetPath = "fight_novice/showLight02.png";
            /// <summary>
            /// showLight03.png
            /// </summary>
            public const string showLight03_png = "showLight03.png";
            public const string showLight03_png_assetPath = "fight_novice/showLight03.png";
            /// <summary>
            /// showLight04.png
            /// </summary>
            public const string showLight04_png = "showLight04.png";
            public const string showLight04_png_assetPath = "fight_novice/showLight04.png";
            /// <summary>
            /// showLight05.png
            /// </summary>
            public const string showLight05_png = "showLight05.png";
            public const string showLight05_png_assetPath = "fight_novice/showLight05.png";
            /// <summary>
            /// showLight06.png
            /// </summary>
            public const string showLight06_png = "showLight06.png";
            public const string showLight06_png_assetPath = "fight_novice/showLight06.png";
            /// <summary>
            /// showLight07.png
            /// </summary>
            public const string showLight07_png = "showLight07.png";
            public const string showLight07_png_assetPath = "fight_novice/showLight07.png";
            /// <summary>
            /// showLight08.png
            /// </summary>
            public const string showLight08_png = "showLight08.png";
            public const string showLight08_png_assetPath = "fight_novice/showLight08.png";
            /// <summary>
            /// showLight09.png
            /// </summary>
            public const string showLight09_png = "showLight09.png";
            /// <summary>
            /// A name such as showLight10.png would still sort after this entry as text, because 10
            /// compares after 09 character by character. That holds only while the padding stays
            /// two digits wide.
            /// </summary>
            public const string showLight09_png_assetPath = "fight_novice/showLight09.png";
        }
        /// <summary>
        /// flashcard
        /// </summary>
        public sealed class FLASHCARD
        {
            /// <summary>
            /// Bundle name for prefabs named by six-digit numbers, stored under the folder
            /// flashcard.
            /// </summary>
            public const string NAME = "flashcard.ab";
            /// <summary>
            /// 100002.prefab
            /// </summary>
            public const string _100002 = "100002.prefab";
            /// <summary>
            /// A prefab with a numeric name combines two rules: the leading underscore for a digit
            /// start and the dropped .prefab ending. So 100002.prefab becomes _100002, with the
            /// path flashcard/100002.prefab.
            /// </summary>
            public const string _100002_assetPath = "flashcard/100002.prefab";
            /// <summary>
            /// 100003.prefab
            /// </summary>
            public const string _100003 = "100003.prefab";
            public const string _100003_assetPath = "flashcard/100003.prefab";
            /// <summary>
            /// 100009.prefab
            /// </summary>
            public const string _100009 = "100009.prefab";
            public const string _100009_assetPath = "flashcard/100009.prefab";
            /// <summary>
            /// 100012.prefab
            /// </summary>
            public const string _100012 = "100012.prefab";
            public const string _100012_assetPath = "flashcard/100012.prefab";
            /// <summary>
            /// 100023.prefab
            /// </summary>
            public const string _100023 = "100023.prefab";
            public const string _100023_assetPath = "flashcard/100023.prefab";
            /// <summary>
            /// 100024.prefab
            /// </summary>
            public const string _100024 = "100024.prefab";
            public const string _100024_assetPath = "flashcard/100024.prefab";
            /// <summary>
            /// 100025.prefab
            /// </summary>
            public const string _100025 = "100025.prefab";
            public const string _100025_assetPath = "flashcard/100025.prefab";
            /// <summary>
            /// 100028.prefab
            /// </summary>
            public const string _100028 = "100028.prefab";
            public const string _100028_assetPath = "flashcard/100028.prefab";
            /// <summary>
            /// 100032.prefab
            /// </summary>
            public const string _100032 = "100032.prefab";
            public const string _100032_assetPath = "flashcard/100032.prefab";
            /// <summary>
            /// 100034.prefab
            /// </summary>
            public const string _100034 = "100034.prefab";
            /// <summary>
            /// Numbers here, such as 100034 followed by 100059, are not consecutive. Each constant
            /// names one file, and numbers between listed ones have no constant in this class.
            /// </summary>
            public const string _100034_assetPath = "flashcard/100034.prefab";
            /// <summary>
            /// 100059.prefab
            /// </summary>
            public const string _100059 = "100059.prefab";
            public const string _100059_assetPath = "flashcard/100059.prefab";
            /// <summary>
            /// 100061.prefab
            /// </summary>
            public const string _100061 = "100061.prefab";
            public const string _100061_assetPath = "flashcard/100061.prefab";
            /// <summary>
            /// 100067.prefab
            /// </summary>
            public const string _100067 = "100067.prefab";
            public const string _100067_assetPath = "flashcard/100067.prefab";
            /// <summary>
            /// 100077.prefab
            /// </summary>
            public const string _100077 = "100077.prefab";
            public const string _100077_assetPath = "flashcard/100077.prefab";
            /// <summary>
            /// 100087.prefab
            /// </summary>
            public const string _100087 = "100087.prefab";
            public const string _100087_assetPath = "flashcard/100087.prefab";
            /// <summary>
            /// 100094.prefab
            /// </summary>
            public const string _100094 = "100094.prefab";
            public const string _100094_assetPath = "flashcard/100094.prefab";
            /// <summary>
            /// 100102.prefab
            /// </summary>
            public const string _100102 = "100102.prefab";
            public const string _100102_assetPath = "flashcard/100102.prefab";
            /// <summary>
            /// 100112.prefab
            /// </summary>
            public const string _100112 = "100112.prefab";
            public const string _100112_assetPath = "flashcard/100112.prefab";
            /// <summary>
            /// 100128.prefab
            /// </summary>
            public const string _100128 = "100128.prefab";
            /// <summary>
            /// The path is the only member of each pair that includes the folder. The bare value
            /// alone does not say which bundle it belongs to, which is how a number like 100002 can
            /// appear, with different extensions, in two classes.
            /// </summary>
            public const string _100128_assetPath = "flashcard/100128.prefab";
        }
    }
}

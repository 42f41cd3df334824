/*
 * Provides compile-time string names for image files, grouped by the .ab file each belongs to, as
 * nested classes of AB that callers reach as, for example, AB.FIGHT_NOVICE_TEXTURE.NAME. Each
 * nested class holds a NAME ending in ".ab" and, for each image, a pair of constants: the bare
 * file name, and an asset path built by dropping ".ab" from NAME and appending "/" and the file
 * name. The classes hold no state and no methods, share nothing and need no call order. Every
 * value is const, so the compiler copies it into each place that reads it.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Holds the names for fight_novice/newtetxture.ab. The class name is the NAME without
        /// ".ab", upper-cased, with '/' turned into '_'. Underscores already in folder names
        /// ("fight_novice") map to the same '_', so the class name doesn't show which underscores
        /// were slashes; NAME is the exact source. Each image gets two constants with the same file
        /// name: the first holds it bare, and the second, ending in _assetPath, adds the folder the
        /// first lacks.
        /// </summary>
        public sealed class FIGHT_NOVICE_NEWTETXTURE
        {
            /// <summary>
            /// Worked example: dropping ".ab" from "fight_novice/newtetxture.ab" leaves
            /// "fight_novice/newtetxture", and appending "/img_hand_1.png" gives the asset path two
            /// lines below. Every _assetPath value in this class follows that rule, so renaming the
            /// folder means changing NAME and each path together.
            /// </summary>
            public const string NAME = "fight_novice/newtetxture.ab";
            /// <summary>
            /// The identifier is the file name with '.' replaced by '_'. Because these are const,
            /// code that reads them holds its own copy of the text, so a changed value reaches that
            /// code only when it is recompiled.
            /// </summary>
            public const string img_hand_1_png = "img_hand_1.png";
            /// <summary>
            /// Equal to NAME minus ".ab", plus "/", plus the value of img_hand_1_png. Keep the
            /// file-name part here letter for letter the same as the bare constant above, since
            /// nothing ties the two together but their text.
            /// </summary>
            public const string img_hand_1_png_assetPath = "fight_novice/newtetxture/img_hand_1.png";
            public const string img_hand_2_png = "img_hand_2.png";
            public const string img_hand_2_png_assetPath = "fight_novice/newtetxture/img_hand_2.png";
            public const string img_hand_3_png = "img_hand_3.png";
            public const string img_hand_3_png_assetPath = "fight_novice/newtetxture/img_hand_3.png";
            public const string img_hand_4_png = "img_hand_4.png";
            public const string img_hand_4_png_assetPath = "fight_novice/newtetxture/img_hand_4.png";
            public const string img_hand_5_png = "img_hand_5.png";
            public const string img_hand_5_png_assetPath = "fight_novice/newtetxture/img_hand_5.png";
            public const string img_hand_6_png = "img_hand_6.png";
            public const string img_hand_6_png_assetPath = "fight_novice/newtetxture/img_hand_6.png";
            /// <summary>
            /// From here on the entries run in ordinal order of their file names, not in numeric
            /// order: img1008 comes before img1013 because the two names first differ at '0'
            /// against '1'.
            /// </summary>
            public const string img_newhelp_img1008_png = "img_newhelp_img1008.png";
            public const string img_newhelp_img1008_png_assetPath = "fight_novice/newtetxture/img_newhelp_img1008.png";
            public const string img_newhelp_img1013_png = "img_newhelp_img1013.png";
            public const string img_newhelp_img1013_png_assetPath = "fight_novice/newtetxture/img_newhelp_img1013.png";
            public const string img_newhelp_img2205_png = "img_newhelp_img2205.png";
            public const string img_newhelp_img2205_png_assetPath = "fight_novice/newtetxture/img_newhelp_img2205.png";
            public const string img_newhelp_img2206_png = "img_newhelp_img2206.png";
            public const string img_newhelp_img2206_png_assetPath = "fight_novice/newtetxture/img_newhelp_img2206.png";
            public const string img_newhelp_img2241_png = "img_newhelp_img2241.png";
            public const string img_newhelp_img2241_png_assetPath = "fight_novice/newtetxture/img_newhelp_img2241.png";
            /// <summary>
            /// "img_newhelp_img32432.png" sorts before "img_newhelp_img3274.png" even though 32432
            /// is the larger number. The first differing characters are '4' and '7', and '4' is
            /// lower. Placing a new entry by the same rule keeps this list aligned with the
            /// matching list in the class below.
            /// </summary>
            public const string img_newhelp_img32432_png = "img_newhelp_img32432.png";
            public const string img_newhelp_img32432_png_assetPath = "fight_novice/newtetxture/img_newhelp_img32432.png";
            public const string img_newhelp_img32471_png = "img_newhelp_img32471.png";
            public const string img_newhelp_img32471_png_assetPath = "fight_novice/newtetxture/img_newhelp_img32471.png";
            public const string img_newhelp_img32472_png = "img_newhelp_img32472.png";
            public const string img_newhelp_img32472_png_assetPath = "fight_novice/newtetxture/img_newhelp_img32472.png";
            public const string img_newhelp_img32473_png = "img_newhelp_img32473.png";
            public const string img_newhelp_img32473_png_assetPath = "fight_novice/newtetxture/img_newhelp_img32473.png";
            public const string img_newhelp_img3274_png = "img_newhelp_img3274.png";
            public const string img_newhelp_img3274_png_assetPath = "fight_novice/newtetxture/img_newhelp_img3274.png";
            public const string img_newhelp_img3275_png = "img_newhelp_img3275.png";
            public const string img_newhelp_img3275_png_assetPath = "fight_novice/newtetxture/img_newhelp_img3275.png";
            public const string img_newhelp_img3276_png = "img_newhelp_img3276.png";
            public const string img_newhelp_img3276_png_assetPath = "fight_novice/newtetxture/img_newhelp_img3276.png";
            public const string img_newhelp_img3277_png = "img_newhelp_img3277.png";
            public const string img_newhelp_img3277_png_assetPath = "fight_novice/newtetxture/img_newhelp_img3277.png";
            public const string img_newhelp_img3278_png = "img_newhelp_img3278.png";
            public const string img_newhelp_img3278_png_assetPath = "fight_novice/newtetxture/img_newhelp_img3278.png";
            public const string img_newhelp_img3284_png = "img_newhelp_img3284.png";
            public const string img_newhelp_img3284_png_assetPath = "fight_novice/newtetxture/img_newhelp_img3284.png";
            public const string img_newhelp_img3285_png = "img_newhelp_img3285.png";
            public const string img_newhelp_img3285_png_assetPath = "fight_novice/newtetxture/img_newhelp_img3285.png";
            /// <summary>
            /// img991 follows img3285 because the first differing character is '9' against '3'. In
            /// ordinal order a shorter number can still come later.
            /// </summary>
            public const string img_newhelp_img991_png = "img_newhelp_img991.png";
            public const string img_newhelp_img991_png_assetPath = "fight_novice/newtetxture/img_newhelp_img991.png";
            public const string img_newhelp_img992_png = "img_newhelp_img992.png";
            public const string img_newhelp_img992_png_assetPath = "fight_novice/newtetxture/img_newhelp_img992.png";
            public const string img_newhelp_img993_png = "img_newhelp_img993.png";
            public const string img_newhelp_img993_png_assetPath = "fight_novice/newtetxture/img_newhelp_img993.png";
            public const string img_newhelp_img994_png = "img_newhelp_img994.png";
            public const string img_newhelp_img994_png_assetPath = "fight_novice/newtetxture/img_newhelp_img994.png";
            public const string img_newhelp_img995_png = "img_newhelp_img995.png";
            public const string img_newhelp_img995_png_assetPath = "fight_novice/newtetxture/img_newhelp_img995.png";
            public const string img_newhelp_img996_png = "img_newhelp_img996.png";
            public const string img_newhelp_img996_png_assetPath = "fight_novice/newtetxture/img_newhelp_img996.png";
            public const string img_newhelp_img997_png = "img_newhelp_img997.png";
            public const string img_newhelp_img997_png_assetPath = "fight_novice/newtetxture/img_newhelp_img997.png";
            public const string img_newhelp_img998_png = "img_newhelp_img998.png";
            public const string img_newhelp_img998_png_assetPath = "fight_novice/newtetxture/img_newhelp_img998.png";
            public const string img_newhelp_img999_png = "img_newhelp_img999.png";
            public const string img_newhelp_img999_png_assetPath = "fight_novice/newtetxture/img_newhelp_img999.png";
        }

        /// <summary>
        /// Mirrors the class above: it has the same constant names and bare file-name values. The
        /// folder segment in NAME and in every asset path is newtetxtureen instead of newtetxture.
        /// The only entry it adds is img_newhelp_img1034_png, so code that names that member
        /// through FIGHT_NOVICE_NEWTETXTURE does not compile.
        /// </summary>
        public sealed class FIGHT_NOVICE_NEWTETXTUREEN
        {
            /// <summary>
            /// Dropping ".ab" gives "fight_novice/newtetxtureen", the prefix of each asset path
            /// below. Upper-casing it with '/' turned into '_' gives this class's name.
            /// </summary>
            public const string NAME = "fight_novice/newtetxtureen.ab";
            /// <summary>
            /// This bare value equals the one in the class above, so a file name alone can't tell
            /// the two .ab files apart. Pair it with NAME, or use the _assetPath value, which
            /// differs: "fight_novice/newtetxture/img_hand_1.png" against
            /// "fight_novice/newtetxtureen/img_hand_1.png".
            /// </summary>
            public const string img_hand_1_png = "img_hand_1.png";
            public const string img_hand_1_png_assetPath = "fight_novice/newtetxtureen/img_hand_1.png";
            public const string img_hand_2_png = "img_hand_2.png";
            public const string img_hand_2_png_assetPath = "fight_novice/newtetxtureen/img_hand_2.png";
            public const string img_hand_3_png = "img_hand_3.png";
            public const string img_hand_3_png_assetPath = "fight_novice/newtetxtureen/img_hand_3.png";
            public const string img_hand_4_png = "img_hand_4.png";
            public const string img_hand_4_png_assetPath = "fight_novice/newtetxtureen/img_hand_4.png";
            public const string img_hand_5_png = "img_hand_5.png";
            public const string img_hand_5_png_assetPath = "fight_novice/newtetxtureen/img_hand_5.png";
            public const string img_hand_6_png = "img_hand_6.png";
            public const string img_hand_6_png_assetPath = "fight_novice/newtetxtureen/img_hand_6.png";
            public const string img_newhelp_img1008_png = "img_newhelp_img1008.png";
            public const string img_newhelp_img1008_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img1008.png";
            public const string img_newhelp_img1013_png = "img_newhelp_img1013.png";
            public const string img_newhelp_img1013_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img1013.png";
            /// <summary>
            /// Present only in this class. It sits after img1013 and before img2205 by the same
            /// ordinal rule: "1034" beats "1013" at '3' against '1', and loses to "2205" at '1'
            /// against '2'.
            /// </summary>
            public const string img_newhelp_img1034_png = "img_newhelp_img1034.png";
            public const string img_newhelp_img1034_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img1034.png";
            public const string img_newhelp_img2205_png = "img_newhelp_img2205.png";
            public const string img_newhelp_img2205_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img2205.png";
            public const string img_newhelp_img2206_png = "img_newhelp_img2206.png";
            public const string img_newhelp_img2206_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img2206.png";
            public const string img_newhelp_img2241_png = "img_newhelp_img2241.png";
            public const string img_newhelp_img2241_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img2241.png";
            public const string img_newhelp_img32432_png = "img_newhelp_img32432.png";
            public const string img_newhelp_img32432_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img32432.png";
            public const string img_newhelp_img32471_png = "img_newhelp_img32471.png";
            public const string img_newhelp_img32471_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img32471.png";
            public const string img_newhelp_img32472_png = "img_newhelp_img32472.png";
            public const string img_newhelp_img32472_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img32472.png";
            public const string img_newhelp_img32473_png = "img_newhelp_img32473.png";
            public const string img_newhelp_img32473_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img32473.png";
            public const string img_newhelp_img3274_png = "img_newhelp_img3274.png";
            public const string img_newhelp_img3274_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img3274.png";
            public const string img_newhelp_img3275_png = "img_newhelp_img3275.png";
            public const string img_newhelp_img3275_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img3275.png";
            public const string img_newhelp_img3276_png = "img_newhelp_img3276.png";
            public const string img_newhelp_img3276_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img3276.png";
            public const string img_newhelp_img3277_png = "img_newhelp_img3277.png";
            public const string img_newhelp_img3277_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img3277.png";
            public const string img_newhelp_img3278_png = "img_newhelp_img3278.png";
            public const string img_newhelp_img3278_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img3278.png";
            public const string img_newhelp_img3284_png = "img_newhelp_img3284.png";
            public const string img_newhelp_img3284_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img3284.png";
            public const string img_newhelp_img3285_png = "img_newhelp_img3285.png";
            public const string img_newhelp_img3285_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img3285.png";
            public const string img_newhelp_img991_png = "img_newhelp_img991.png";
            public const string img_newhelp_img991_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img991.png";
            public const string img_newhelp_img992_png = "img_newhelp_img992.png";
            public const string img_newhelp_img992_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img992.png";
            public const string img_newhelp_img993_png = "img_newhelp_img993.png";
            public const string img_newhelp_img993_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img993.png";
            public const string img_newhelp_img994_png = "img_newhelp_img994.png";
            public const string img_newhelp_img994_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img994.png";
            public const string img_newhelp_img995_png = "img_newhelp_img995.png";
            public const string img_newhelp_img995_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img995.png";
            public const string img_newhelp_img996_png = "img_newhelp_img996.png";
            public const string img_newhelp_img996_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img996.png";
            public const string img_newhelp_img997_png = "img_newhelp_img997.png";
            public const string img_newhelp_img997_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img997.png";
            public const string img_newhelp_img998_png = "img_newhelp_img998.png";
            public const string img_newhelp_img998_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img998.png";
            public const string img_newhelp_img999_png = "img_newhelp_img999.png";
            public const string img_newhelp_img999_png_assetPath = "fight_novice/newtetxtureen/img_newhelp_img999.png";
        }

        /// <summary>
        /// Holds the names for fight_novice/novice_0.ab, which mixes .png and .tga files. The
        /// extension is part of both the value and the identifier suffix (_png, _tga). Changing a
        /// file's format therefore renames its constants and every reference to them, not just the
        /// text.
        /// </summary>
        public sealed class FIGHT_NOVICE_NOVICE_0
        {
            /// <summary>
            /// Worked example: "fight_novice/novice_0.ab" without ".ab" is "fight_novice/novice_0".
            /// Adding "/img_back_0.png" gives the first asset path below.
            /// </summary>
            public const string NAME = "fight_novice/novice_0.ab";
            /// <summary>
            /// The bare names img_back_1.png and img_back_2.png also appear in
            /// FIGHT_NOVICE_UITEXTURE. Their values are equal there, but their asset paths run
            /// through uitexture instead of novice_0.
            /// </summary>
            public const string img_back_0_png = "img_back_0.png";
            public const string img_back_0_png_assetPath = "fight_novice/novice_0/img_back_0.png";
            public const string img_back_1_png = "img_back_1.png";
            public const string img_back_1_png_assetPath = "fight_novice/novice_0/img_back_1.png";
            public const string img_back_2_png = "img_back_2.png";
            public const string img_back_2_png_assetPath = "fight_novice/novice_0/img_back_2.png";
            public const string img_icon_0_tga = "img_icon_0.tga";
            public const string img_icon_0_tga_assetPath = "fight_novice/novice_0/img_icon_0.tga";
            public const string img_icon_1_tga = "img_icon_1.tga";
            public const string img_icon_1_tga_assetPath = "fight_novice/novice_0/img_icon_1.tga";
            public const string img_icon_2_tga = "img_icon_2.tga";
            public const string img_icon_2_tga_assetPath = "fight_novice/novice_0/img_icon_2.tga";
        }

        /// <summary>
        /// Holds the names for fight_novice/texture.ab, in the same pair pattern. The entries are
        /// sorted ordinally by file name across all prefixes, so bgd_ comes first, img_newbase
        /// precedes img_newhelp ('b' before 'h'), and img_novice comes last ('e' before 'o' after
        /// "img_n").
        /// </summary>
        public sealed class FIGHT_NOVICE_TEXTURE
        {
            public const string NAME = "fight_novice/texture.ab";
            public const string bgd_popupwindow_01_png = "bgd_popupwindow_01.png";
            public const string bgd_popupwindow_01_png_assetPath = "fight_novice/texture/bgd_popupwindow_01.png";
            public const string img_newbase_img1_png = "img_newbase_img1.png";
            public const string img_newbase_img1_png_assetPath = "fight_novice/texture/img_newbase_img1.png";
            public const string img_newbase_img2_png = "img_newbase_img2.png";
            public const string img_newbase_img2_png_assetPath = "fight_novice/texture/img_newbase_img2.png";
            public const string img_newbase_img3_png = "img_newbase_img3.png";
            public const string img_newbase_img3_png_assetPath = "fight_novice/texture/img_newbase_img3.png";
            public const string img_newbase_img4_png = "img_newbase_img4.png";
            public const string img_newbase_img4_png_assetPath = "fight_novice/texture/img_newbase_img4.png";
            /// <summary>
            /// The img_newhelp_back_ entries come before the img_newhelp_img entries because, after
            /// "img_newhelp_", 'b' sorts below 'i'.
            /// </summary>
            public const string img_newhelp_back_1_png = "img_newhelp_back_1.png";
            public const string img_newhelp_back_1_png_assetPath = "fight_novice/texture/img_newhelp_back_1.png";
            public const string img_newhelp_back_2_png = "img_newhelp_back_2.png";
            public const string img_newhelp_back_2_png_assetPath = "fight_novice/texture/img_newhelp_back_2.png";
            public const string img_newhelp_back_3_png = "img_newhelp_back_3.png";
            public const string img_newhelp_back_3_png_assetPath = "fight_novice/texture/img_newhelp_back_3.png";
            public const string img_newhelp_back_4_png = "img_newhelp_back_4.png";
            public const string img_newhelp_back_4_png_assetPath = "fight_novice/texture/img_newhelp_back_4.png";
            public const string img_newhelp_back_5_png = "img_newhelp_back_5.png";
            public const string img_newhelp_back_5_png_assetPath = "fight_novice/texture/img_newhelp_back_5.png";
            public const string img_newhelp_back_6_png = "img_newhelp_back_6.png";
            public const string img_newhelp_back_6_png_assetPath = "fight_novice/texture/img_newhelp_back_6.png";
            public const string img_newhelp_img100_png = "img_newhelp_img100.png";
            public const string img_newhelp_img100_png_assetPath = "fight_novice/texture/img_newhelp_img100.png";
            public const string img_newhelp_img101_png = "img_newhelp_img101.png";
            public const string img_newhelp_img101_png_assetPath = "fight_novice/texture/img_newhelp_img101.png";
            public const string img_newhelp_img102_png = "img_newhelp_img102.png";
            public const string img_newhelp_img102_png_assetPath = "fight_novice/texture/img_newhelp_img102.png";
            public const string img_newhelp_img103_png = "img_newhelp_img103.png";
            public const string img_newhelp_img103_png_assetPath = "fight_novice/texture/img_newhelp_img103.png";
            /// <summary>
            /// The only .jpg here. Its identifier ends in _jpg, so a .png with the same base name
            /// would get a different identifier and both could sit in this class.
            /// </summary>
            public const string img_newhelp_img104_jpg = "img_newhelp_img104.jpg";
            public const string img_newhelp_img104_jpg_assetPath = "fight_novice/texture/img_newhelp_img104.jpg";
            /// <summary>
            /// img13 follows img104 because, after the shared "img1", '0' sorts below '3'. The
            /// numbers do not decide the order.
            /// </summary>
            public const string img_newhelp_img13_png = "img_newhelp_img13.png";
            public const string img_newhelp_img13_png_assetPath = "fight_novice/texture/img_newhelp_img13.png";
            public const string img_newhelp_img14_png = "img_newhelp_img14.png";
            public const string img_newhelp_img14_png_assetPath = "fight_novice/texture/img_newhelp_img14.png";
            public const string img_newhelp_img17_png = "img_newhelp_img17.png";
            public const string img_newhelp_img17_png_assetPath = "fight_novice/texture/img_newhelp_img17.png";
            public const string img_newhelp_img20_png = "img_newhelp_img20.png";
            public const string img_newhelp_img20_png_assetPath = "fight_novice/texture/img_newhelp_img20.png";
            public const string img_newhelp_img21_png = "img_newhelp_img21.png";
            public const string img_newhelp_img21_png_assetPath = "fight_novice/texture/img_newhelp_img21.png";
            public const string img_newhelp_img22_png = "img_newhelp_img22.png";
            public const string img_newhelp_img22_png_assetPath = "fight_novice/texture/img_newhelp_img22.png";
            public const string img_newhelp_img23_png = "img_newhelp_img23.png";
            public const string img_newhelp_img23_png_assetPath = "fight_novice/texture/img_newhelp_img23.png";
            public const string img_newhelp_img32_png = "img_newhelp_img32.png";
            public const string img_newhelp_img32_png_assetPath = "fight_novice/texture/img_newhelp_img32.png";
            public const string img_newhelp_img33_png = "img_newhelp_img33.png";
            public const string img_newhelp_img33_png_assetPath = "fight_novice/texture/img_newhelp_img33.png";
            public const string img_newhelp_img35_png = "img_newhelp_img35.png";
            public const string img_newhelp_img35_png_assetPath = "fight_novice/texture/img_newhelp_img35.png";
            public const string img_newhelp_img36_png = "img_newhelp_img36.png";
            public const string img_newhelp_img36_png_assetPath = "fight_novice/texture/img_newhelp_img36.png";
            public const string img_newhelp_img38_png = "img_newhelp_img38.png";
            public const string img_newhelp_img38_png_assetPath = "fight_novice/texture/img_newhelp_img38.png";
            /// <summary>
            /// "img_newhelp_img4.png" comes before "img_newhelp_img45.png" because, after "img4",
            /// '.' sorts below '5'. Sorting by identifier instead ("img4_png" against "img45_png")
            /// would swap these two, because '_' sorts above '5'. The file name is the sort key.
            /// </summary>
            public const string img_newhelp_img4_png = "img_newhelp_img4.png";
            public const string img_newhelp_img4_png_assetPath = "fight_novice/texture/img_newhelp_img4.png";
            public const string img_newhelp_img45_png = "img_newhelp_img45.png";
            public const string img_newhelp_img45_png_assetPath = "fight_novice/texture/img_newhelp_img45.png";
            public const string img_newhelp_img46_png = "img_newhelp_img46.png";
            public const string img_newhelp_img46_png_assetPath = "fight_novice/texture/img_newhelp_img46.png";
            public const string img_newhelp_img48_png = "img_newhelp_img48.png";
            public const string img_newhelp_img48_png_assetPath = "fight_novice/texture/img_newhelp_img48.png";
            public const string img_newhelp_img5_png = "img_newhelp_img5.png";
            public const string img_newhelp_img5_png_assetPath = "fight_novice/texture/img_newhelp_img5.png";
            public const string img_newhelp_img50_png = "img_newhelp_img50.png";
            public const string img_newhelp_img50_png_assetPath = "fight_novice/texture/img_newhelp_img50.png";
            public const string img_newhelp_img54_png = "img_newhelp_img54.png";
            public const string img_newhelp_img54_png_assetPath = "fight_novice/texture/img_newhelp_img54.png";
            public const string img_newhelp_img56_png = "img_newhelp_img56.png";
            public const string img_newhelp_img56_png_assetPath = "fight_novice/texture/img_newhelp_img56.png";
            public const string img_newhelp_img57_png = "img_newhelp_img57.png";
            public const string img_newhelp_img57_png_assetPath = "fight_novice/texture/img_newhelp_img57.png";
            public const string img_newhelp_img58_png = "img_newhelp_img58.png";
            public const string img_newhelp_img58_png_assetPath = "fight_novice/texture/img_newhelp_img58.png";
            public const string img_newhelp_img6_png = "img_newhelp_img6.png";
            public const string img_newhelp_img6_png_assetPath = "fight_novice/texture/img_newhelp_img6.png";
            public const string img_newhelp_img60_png = "img_newhelp_img60.png";
            public const string img_newhelp_img60_png_assetPath = "fight_novice/texture/img_newhelp_img60.png";
            public const string img_newhelp_img61_png = "img_newhelp_img61.png";
            public const string img_newhelp_img61_png_assetPath = "fight_novice/texture/img_newhelp_img61.png";
            public const string img_newhelp_img7_png = "img_newhelp_img7.png";
            public const string img_newhelp_img7_png_assetPath = "fight_novice/texture/img_newhelp_img7.png";
            public const string img_newhelp_img8_png = "img_newhelp_img8.png";
            public const string img_newhelp_img8_png_assetPath = "fight_novice/texture/img_newhelp_img8.png";
            public const string img_newhelp_img9_png = "img_newhelp_img9.png";
            public const string img_newhelp_img9_png_assetPath = "fight_novice/texture/img_newhelp_img9.png";
            /// <summary>
            /// The text_ entries follow every img entry because, after "img_newhelp_", 't' sorts
            /// above 'i'.
            /// </summary>
            public const string img_newhelp_text_1_png = "img_newhelp_text_1.png";
            public const string img_newhelp_text_1_png_assetPath = "fight_novice/texture/img_newhelp_text_1.png";
            public const string img_newhelp_text_2_png = "img_newhelp_text_2.png";
            public const string img_newhelp_text_2_png_assetPath = "fight_novice/texture/img_newhelp_text_2.png";
            public const string img_newhelp_text_3_png = "img_newhelp_text_3.png";
            public const string img_newhelp_text_3_png_assetPath = "fight_novice/texture/img_newhelp_text_3.png";
            public const string img_newhelp_text_4_png = "img_newhelp_text_4.png";
            public const string img_newhelp_text_4_png_assetPath = "fight_novice/texture/img_newhelp_text_4.png";
            public const string img_newhelp_text_5_png = "img_newhelp_text_5.png";
            public const string img_newhelp_text_5_png_assetPath = "fight_novice/texture/img_newhelp_text_5.png";
            public const string img_newhelp_text_6_png = "img_newhelp_text_6.png";
            public const string img_newhelp_text_6_png_assetPath = "fight_novice/texture/img_newhelp_text_6.png";
            /// <summary>
            /// By the same ordinal rule, infoback_10, _11 and _13 sit between infoback_1 and
            /// infoback_2: after "infoback_1", '.' sorts below '0', '1' and '3'.
            /// </summary>
            public const string img_novice_infoback_1_png = "img_novice_infoback_1.png";
            public const string img_novice_infoback_1_png_assetPath = "fight_novice/texture/img_novice_infoback_1.png";
            public const string img_novice_infoback_10_png = "img_novice_infoback_10.png";
            public const string img_novice_infoback_10_png_assetPath = "fight_novice/texture/img_novice_infoback_10.png";
            public const string img_novice_infoback_11_png = "img_novice_infoback_11.png";
            public const string img_novice_infoback_11_png_assetPath = "fight_novice/texture/img_novice_infoback_11.png";
            public const string img_novice_infoback_13_png = "img_novice_infoback_13.png";
            public const string img_novice_infoback_13_png_assetPath = "fight_novice/texture/img_novice_infoback_13.png";
            public const string img_novice_infoback_2_png = "img_novice_infoback_2.png";
            public const string img_novice_infoback_2_png_assetPath = "fight_novice/texture/img_novice_infoback_2.png";
            public const string img_novice_infoback_3_png = "img_novice_infoback_3.png";
            public const string img_novice_infoback_3_png_assetPath = "fight_novice/texture/img_novice_infoback_3.png";
            public const string img_novice_infoback_4_png = "img_novice_infoback_4.png";
            public const string img_novice_infoback_4_png_assetPath = "fight_novice/texture/img_novice_infoback_4.png";
            public const string img_novice_infoback_5_png = "img_novice_infoback_5.png";
            public const string img_novice_infoback_5_png_assetPath = "fight_novice/texture/img_novice_infoback_5.png";
            public const string img_novice_infoback_6_png = "img_novice_infoback_6.png";
            public const string img_novice_infoback_6_png_assetPath = "fight_novice/texture/img_novice_infoback_6.png";
            public const string img_novice_infoback_7_png = "img_novice_infoback_7.png";
            public const string img_novice_infoback_7_png_assetPath = "fight_novice/texture/img_novice_infoback_7.png";
            public const string img_novice_infoback_8_png = "img_novice_infoback_8.png";
            public const string img_novice_infoback_8_png_assetPath = "fight_novice/texture/img_novice_infoback_8.png";
            public const string img_novice_infoback_9_png = "img_novice_infoback_9.png";
            public const string img_novice_infoback_9_png_assetPath = "fight_novice/texture/img_novice_infoback_9.png";
        }

        /// <summary>
        /// Holds the names for fight_novice/uitexture.ab. The bgd_, ico_ and img_ prefixes group by
        /// ordinal order, and the one unprefixed name, selectedtypebox.png, comes last because 's'
        /// sorts above 'i'.
        /// </summary>
        public sealed class FIGHT_NOVICE_UITEXTURE
        {
            public const string NAME = "fight_novice/uitexture.ab";
            public const string bgd_combatnametag_png = "bgd_combatnametag.png";
            public const string bgd_combatnametag_png_assetPath = "fight_novice/uitexture/bgd_combatnametag.png";
            /// <summary>
            /// The capital L is kept in both the value and the identifier. C# identifiers are
            /// case-sensitive, so the all-lowercase name does not resolve. Under ordinal comparison
            /// the value also differs from an all-lowercase spelling.
            /// </summary>
            public const string bgd_new_Lefttoptitleback_png = "bgd_new_Lefttoptitleback.png";
            public const string bgd_new_Lefttoptitleback_png_assetPath = "fight_novice/uitexture/bgd_new_Lefttoptitleback.png";
            public const string bgd_showpropnewtagline_png = "bgd_showpropnewtagline.png";
            public const string bgd_showpropnewtagline_png_assetPath = "fight_novice/uitexture/bgd_showpropnewtagline.png";
            public const string ico_newtaskdoing_png = "ico_newtaskdoing.png";
            public const string ico_newtaskdoing_png_assetPath = "fight_novice/uitexture/ico_newtaskdoing.png";
            public const string ico_newtaskover_png = "ico_newtaskover.png";
            public const string ico_newtaskover_png_assetPath = "fight_novice/uitexture/ico_newtaskover.png";
            public const string ico_newtaskwait_png = "ico_newtaskwait.png";
            public const string ico_newtaskwait_png_assetPath = "fight_novice/uitexture/ico_newtaskwait.png";
            public const string img_back_1_png = "img_back_1.png";
            public const string img_back_1_png_assetPath = "fight_novice/uitexture/img_back_1.png";
            public const string img_back_2_png = "img_back_2.png";
            public const string img_back_2_png_assetPath = "fight_novice/uitexture/img_back_2.png";
            /// <summary>
            /// The identifier matches the file name letter for letter. It follows img_back_2
            /// because at the seventh character 'c' sorts below 'k'.
            /// </summary>
            public const string img_bakc_0_png = "img_bakc_0.png";
            public const string img_bakc_0_png_assetPath = "fight_novice/uitexture/img_bakc_0.png";
            public const string img_helpbtndefault_png = "img_helpbtndefault.png";
            public const string img_helpbtndefault_png_assetPath = "fight_novice/uitexture/img_helpbtndefault.png";
            public const string img_helpbtnhover_png = "img_helpbtnhover.png";
            public const string img_helpbtnhover_png_assetPath = "fight_novice/uitexture/img_helpbtnhover.png";
            public const string img_helptitleback_png = "img_helptitleback.png";
            public const string img_helptitleback_png_assetPath = "fight_novice/uitexture/img_helptitleback.png";
            public const string img_helptitleoutline_png = "img_helptitleoutline.png";
            public const string img_helptitleoutline_png_assetPath = "fight_novice/uitexture/img_helptitleoutline.png";
            public const string img_novice_btn_png = "img_novice_btn.png";
            public const string img_novice_btn_png_assetPath = "fight_novice/uitexture/img_novice_btn.png";
            /// <summary>
            /// The trailing capital A is part of both the value and the identifier, under the same
            /// case rule as bgd_new_Lefttoptitleback.
            /// </summary>
            public const string img_showpropnewtagoutlineA_png = "img_showpropnewtagoutlineA.png";
            public const string img_showpropnewtagoutlineA_png_assetPath = "fight_novice/uitexture/img_showpropnewtagoutlineA.png";
            public const string img_title_bakc_png = "img_title_bakc.png";
            public const string img_title_bakc_png_assetPath = "fight_novice/uitexture/img_title_bakc.png";
            public const string selectedtypebox_png = "selectedtypebox.png";
            public const string selectedtypebox_png_assetPath = "fight_novice/uitexture/selectedtypebox.png";
        }

        /// <summary>
        /// Holds only NAME, with no image pairs. Its folder "flashcard/spine" is the leading part
        /// of every NAME in the classes after it. Each of those classes carries its own NAME and
        /// lists its own images, so nothing under them is reachable through this class.
        /// </summary>
        public sealed class FLASHCARD_SPINE
        {
            /// <summary>
            /// Dropping ".ab" gives "flashcard/spine". The nested folders below extend this with
            /// "/" and a number.
            /// </summary>
            public const string NAME = "flashcard/spine.ab";
        }

        /// <summary>
        /// The class name comes from "flashcard/spine/100002" by the usual rule. The leading
        /// FLASHCARD_SPINE_ lets the number appear in a valid identifier, since a C# identifier
        /// can't start with a digit.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100002
        {
            public const string NAME = "flashcard/spine/100002.ab";
            /// <summary>
            /// The same bare value "bj.png" appears in FLASHCARD_SPINE_100024, _100028 and _100059.
            /// Only the asset paths, through the numeric folder, tell these images apart.
            /// </summary>
            public const string bj_png = "bj.png";
            public const string bj_png_assetPath = "flashcard/spine/100002/bj.png";
        }

        public sealed class FLASHCARD_SPINE_100003
        {
            public const string NAME = "flashcard/spine/100003.ab";
            /// <summary>
            /// "bg.png" also appears in FLASHCARD_SPINE_100009 with the same bare value. The asset
            /// path differs only in the number segment.
            /// </summary>
            public const string bg_png = "bg.png";
            public const string bg_png_assetPath = "flashcard/spine/100003/bg.png";
        }

        /// <summary>
        /// Holds three images in ordinal order: bg, fen, then "ku loudui". Its asset paths are
        /// "flashcard/spine/100009/" plus each file name.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100009
        {
            public const string NAME = "flashcard/spine/100009.ab";
            public const string bg_png = "bg.png";
            public const string bg_png_assetPath = "flashcard/spine/100009/bg.png";
            public const string fen_png = "fen.png";
            public const string fen_png_assetPath = "flashcard/spine/100009/fen.png";
            /// <summary>
            /// The file name contains a space. The value keeps it, while the identifier turns it
            /// into '_'. Code that needs the real file name must read the value, because rebuilding
            /// it from the identifier would give "ku_loudui.png".
            /// </summary>
            public const string ku_loudui_png = "ku loudui.png";
            public const string ku_loudui_png_assetPath = "flashcard/spine/100009/ku loudui.png";
        }

        public sealed class FLASHCARD_SPINE_100023
        {
            public const string NAME = "flashcard/spine/100023.ab";
            public const string bjxiao_png = "bjxiao.png";
            public const string bjxiao_png_assetPath = "flashcard/spine/100023/bjxiao.png";
        }

        public sealed class FLASHCARD_SPINE_100024
        {
            public const string NAME = "flashcard/spine/100024.ab";
            public const string bj_png = "bj.png";
            public const string bj_png_assetPath = "flashcard/spine/100024/bj.png";
        }

        /// <summary>
        /// The capital R in mubeiR is kept in the value and the identifier. mubei1 comes before
        /// mubeiR because '1' sorts below 'R' in ordinal order.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100025
        {
            public const string NAME = "flashcard/spine/100025.ab";
            public const string bj_3_png = "bj_3.png";
            public const string bj_3_png_assetPath = "flashcard/spine/100025/bj_3.png";
            public const string mubei1_png = "mubei1.png";
            public const string mubei1_png_assetPath = "flashcard/spine/100025/mubei1.png";
            public const string mubeiR_png = "mubeiR.png";
            public const string mubeiR_png_assetPath = "flashcard/spine/100025/mubeiR.png";
        }

        public sealed class FLASHCARD_SPINE_100028
        {
            public const string NAME = "flashcard/spine/100028.ab";
            public const string bj_png = "bj.png";
            public const string bj_png_assetPath = "flashcard/spine/100028/bj.png";
        }

        /// <summary>
        /// Every file name here contains spaces, kept in the values and turned into '_' in the
        /// identifiers. "kljj shiyan bjxiao.png" has two spaces, and both become underscores.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100032
        {
            public const string NAME = "flashcard/spine/100032.ab";
            public const string kljj_shiyan_bjxiao_png = "kljj shiyan bjxiao.png";
            public const string kljj_shiyan_bjxiao_png_assetPath = "flashcard/spine/100032/kljj shiyan bjxiao.png";
            public const string mu_bei_png = "mu bei.png";
            public const string mu_bei_png_assetPath = "flashcard/spine/100032/mu bei.png";
            /// <summary>
            /// The identifier mu_bei2_1_png uses '_' both for the space and for the underscore
            /// already in "mu bei2_1.png", so it can't show which was which. Only the value gives
            /// the real file name.
            /// </summary>
            public const string mu_bei2_1_png = "mu bei2_1.png";
            public const string mu_bei2_1_png_assetPath = "flashcard/spine/100032/mu bei2_1.png";
        }

        /// <summary>
        /// Follows the same single-image pattern as FLASHCARD_SPINE_100002, with the folder number
        /// 100059 in NAME and in the asset path.
        /// </summary>
        public sealed class FLASHCARD_SPINE_100059
        {
            public const string NAME = "flashcard/spine/100059.ab";
            /// <summary>
            /// Worked example: dropping ".ab" from "flashcard/spine/100059.ab" and adding "/bj.png"
            /// gives this value. The bare "bj.png" is shared with other FLASHCARD_SPINE_ classes.
            /// </summary>
            public const string bj_png = "bj.png";
            public const string bj_png_assetPath = "flashcard/spine/100059/bj.png";
        }
    }
}

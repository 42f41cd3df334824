/*
 * Supplies compile-time string constants that name one .ab file and the files listed under its
 * folder, with no methods, fields or state of its own. NAME gives the .ab path, and each pair
 * after it gives a bare file name plus that name prefixed with combat/art/fx/material/, which is
 * NAME without its .ab extension and with a slash added. Callers read a constant and pass its text
 * on, so the only rule is that each string matches the real file name exactly, spaces and capital
 * letters included. Because these are const, their values are copied into every assembly that
 * compiles against them, and changing one takes effect there only after that assembly is rebuilt.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        public sealed partial class COMBAT_ART_FX_MATERIAL
        {
            /// <summary>
            /// The only value here ending in .ab. All 353 _assetPath constants below repeat its
            /// text up to the extension, so moving or renaming the folder means editing this value
            /// and each path together. Worked example: drop .ab from combat/art/fx/material.ab, add
            /// a slash, and the result is combat/art/fx/material/, the prefix every path constant
            /// starts with.
            /// </summary>
            public const string NAME = "combat/art/fx/material.ab";

            /// <summary>
            /// A C# identifier cannot begin with a digit, so the file name 1.controller becomes
            /// _1_controller: a leading underscore is added, then the dot is replaced by an
            /// underscore. With the two .anim entries and the one .prefab entry, it is one of the
            /// names here that are not .mat files, so code that picks constants by a _mat suffix
            /// would not see it.
            /// </summary>
            public const string _1_controller = "1.controller";
            /// <summary>
            /// Each _assetPath value is the folder prefix followed by the bare name, here
            /// combat/art/fx/material/ plus 1.controller. Nothing links the two strings at compile
            /// time, so a rename must change the name and its path as a pair, or they will point at
            /// different files.
            /// </summary>
            public const string _1_controller_assetPath = "combat/art/fx/material/1.controller";

            /// <summary>
            /// fx_1.anim becomes fx_1_anim by turning the dot into an underscore. The extension
            /// stays as the last part of the identifier, and the same rule gives most entries below
            /// their _mat ending.
            /// </summary>
            public const string fx_1_anim = "fx_1.anim";
            /// <summary>
            /// The path uses forward slashes on every platform, since it is a fixed string and is
            /// not built from any path API.
            /// </summary>
            public const string fx_1_anim_assetPath = "combat/art/fx/material/fx_1.anim";

            /// <summary>
            /// The fx_a_fire pair is placed before fx_bianfu because the list is ordered by name,
            /// and the a after fx_ comes before b. These two are separate from the fx_fire series
            /// further down, whose names have no a_ part, so the numbers 001 and 002 refer to
            /// different files in the two places.
            /// </summary>
            public const string fx_a_fire_001_mat = "fx_a_fire_001.mat";
            public const string fx_a_fire_001_mat_assetPath = "combat/art/fx/material/fx_a_fire_001.mat";

            public const string fx_a_fire_002_mat = "fx_a_fire_002.mat";
            public const string fx_a_fire_002_mat_assetPath = "combat/art/fx/material/fx_a_fire_002.mat";

            public const string fx_bianfu_001_mat = "fx_bianfu_001.mat";
            public const string fx_bianfu_001_mat_assetPath = "combat/art/fx/material/fx_bianfu_001.mat";

            /// <summary>
            /// fx_biankuang holds 25 materials numbered between 001 and 030, but the numbers skip:
            /// 012 is followed by 014, and 025 by 030. Code that builds a name from a counter, for
            /// example by formatting 13 as fx_biankuang_013.mat, gets a string that matches none of
            /// these constants, so the numbers must not be treated as a contiguous range.
            /// </summary>
            public const string fx_biankuang_001_mat = "fx_biankuang_001.mat";
            public const string fx_biankuang_001_mat_assetPath = "combat/art/fx/material/fx_biankuang_001.mat";

            public const string fx_biankuang_002_mat = "fx_biankuang_002.mat";
            public const string fx_biankuang_002_mat_assetPath = "combat/art/fx/material/fx_biankuang_002.mat";

            public const string fx_biankuang_003_mat = "fx_biankuang_003.mat";
            public const string fx_biankuang_003_mat_assetPath = "combat/art/fx/material/fx_biankuang_003.mat";

            public const string fx_biankuang_004_mat = "fx_biankuang_004.mat";
            public const string fx_biankuang_004_mat_assetPath = "combat/art/fx/material/fx_biankuang_004.mat";

            public const string fx_biankuang_005_mat = "fx_biankuang_005.mat";
            public const string fx_biankuang_005_mat_assetPath = "combat/art/fx/material/fx_biankuang_005.mat";

            public const string fx_biankuang_006_mat = "fx_biankuang_006.mat";
            public const string fx_biankuang_006_mat_assetPath = "combat/art/fx/material/fx_biankuang_006.mat";

            public const string fx_biankuang_007_mat = "fx_biankuang_007.mat";
            public const string fx_biankuang_007_mat_assetPath = "combat/art/fx/material/fx_biankuang_007.mat";

            public const string fx_biankuang_008_mat = "fx_biankuang_008.mat";
            public const string fx_biankuang_008_mat_assetPath = "combat/art/fx/material/fx_biankuang_008.mat";

            public const string fx_biankuang_009_mat = "fx_biankuang_009.mat";
            public const string fx_biankuang_009_mat_assetPath = "combat/art/fx/material/fx_biankuang_009.mat";

            public const string fx_biankuang_010_mat = "fx_biankuang_010.mat";
            public const string fx_biankuang_010_mat_assetPath = "combat/art/fx/material/fx_biankuang_010.mat";

            public const string fx_biankuang_011_mat = "fx_biankuang_011.mat";
            public const string fx_biankuang_011_mat_assetPath = "combat/art/fx/material/fx_biankuang_011.mat";

            public const string fx_biankuang_012_mat = "fx_biankuang_012.mat";
            public const string fx_biankuang_012_mat_assetPath = "combat/art/fx/material/fx_biankuang_012.mat";

            /// <summary>
            /// After this entry the series runs without a break from 014 to 025, twelve entries
            /// that mirror the twelve from 001 to 012 above.
            /// </summary>
            public const string fx_biankuang_014_mat = "fx_biankuang_014.mat";
            public const string fx_biankuang_014_mat_assetPath = "combat/art/fx/material/fx_biankuang_014.mat";

            public const string fx_biankuang_015_mat = "fx_biankuang_015.mat";
            public const string fx_biankuang_015_mat_assetPath = "combat/art/fx/material/fx_biankuang_015.mat";

            public const string fx_biankuang_016_mat = "fx_biankuang_016.mat";
            public const string fx_biankuang_016_mat_assetPath = "combat/art/fx/material/fx_biankuang_016.mat";

            public const string fx_biankuang_017_mat = "fx_biankuang_017.mat";
            public const string fx_biankuang_017_mat_assetPath = "combat/art/fx/material/fx_biankuang_017.mat";

            public const string fx_biankuang_018_mat = "fx_biankuang_018.mat";
            public const string fx_biankuang_018_mat_assetPath = "combat/art/fx/material/fx_biankuang_018.mat";

            public const string fx_biankuang_019_mat = "fx_biankuang_019.mat";
            public const string fx_biankuang_019_mat_assetPath = "combat/art/fx/material/fx_biankuang_019.mat";

            public const string fx_biankuang_020_mat = "fx_biankuang_020.mat";
            public const string fx_biankuang_020_mat_assetPath = "combat/art/fx/material/fx_biankuang_020.mat";

            public const string fx_biankuang_021_mat = "fx_biankuang_021.mat";
            public const string fx_biankuang_021_mat_assetPath = "combat/art/fx/material/fx_biankuang_021.mat";

            public const string fx_biankuang_022_mat = "fx_biankuang_022.mat";
            public const string fx_biankuang_022_mat_assetPath = "combat/art/fx/material/fx_biankuang_022.mat";

            public const string fx_biankuang_023_mat = "fx_biankuang_023.mat";
            public const string fx_biankuang_023_mat_assetPath = "combat/art/fx/material/fx_biankuang_023.mat";

            public const string fx_biankuang_024_mat = "fx_biankuang_024.mat";
            public const string fx_biankuang_024_mat_assetPath = "combat/art/fx/material/fx_biankuang_024.mat";

            public const string fx_biankuang_025_mat = "fx_biankuang_025.mat";
            public const string fx_biankuang_025_mat_assetPath = "combat/art/fx/material/fx_biankuang_025.mat";

            /// <summary>
            /// 030 follows 025 directly. Identifiers use the same three-digit zero padding as the
            /// file names, so the value 30 appears as 030 in both the string and the constant's
            /// name.
            /// </summary>
            public const string fx_biankuang_030_mat = "fx_biankuang_030.mat";
            public const string fx_biankuang_030_mat_assetPath = "combat/art/fx/material/fx_biankuang_030.mat";

            /// <summary>
            /// Even single-entry names such as fx_blood_001 carry a 001 counter, so the full string
            /// must be used as written. The stem alone is not a file name.
            /// </summary>
            public const string fx_blood_001_mat = "fx_blood_001.mat";
            public const string fx_blood_001_mat_assetPath = "combat/art/fx/material/fx_blood_001.mat";

            /// <summary>
            /// fx_circle holds 18 entries between 001 and 020. The numbers 002, 007, 010, 017 and
            /// 019 have no constant. The series also contains three 011_a names that differ only in
            /// a counter separated by a space.
            /// </summary>
            public const string fx_circle_001_mat = "fx_circle_001.mat";
            public const string fx_circle_001_mat_assetPath = "combat/art/fx/material/fx_circle_001.mat";

            public const string fx_circle_003_mat = "fx_circle_003.mat";
            public const string fx_circle_003_mat_assetPath = "combat/art/fx/material/fx_circle_003.mat";

            public const string fx_circle_004_mat = "fx_circle_004.mat";
            public const string fx_circle_004_mat_assetPath = "combat/art/fx/material/fx_circle_004.mat";

            public const string fx_circle_005_mat = "fx_circle_005.mat";
            public const string fx_circle_005_mat_assetPath = "combat/art/fx/material/fx_circle_005.mat";

            public const string fx_circle_006_mat = "fx_circle_006.mat";
            public const string fx_circle_006_mat_assetPath = "combat/art/fx/material/fx_circle_006.mat";

            public const string fx_circle_008_mat = "fx_circle_008.mat";
            public const string fx_circle_008_mat_assetPath = "combat/art/fx/material/fx_circle_008.mat";

            public const string fx_circle_009_mat = "fx_circle_009.mat";
            public const string fx_circle_009_mat_assetPath = "combat/art/fx/material/fx_circle_009.mat";

            public const string fx_circle_011_mat = "fx_circle_011.mat";
            public const string fx_circle_011_mat_assetPath = "combat/art/fx/material/fx_circle_011.mat";

            /// <summary>
            /// The file name fx_circle_011_a 1.mat contains a space, which an identifier cannot
            /// hold, so the space becomes an underscore: fx_circle_011_a_1_mat. The string value
            /// keeps the space, so any lookup by this name must keep it too. Trimming the name, or
            /// replacing its space, produces a different name that matches nothing here.
            /// </summary>
            public const string fx_circle_011_a_1_mat = "fx_circle_011_a 1.mat";
            public const string fx_circle_011_a_1_mat_assetPath = "combat/art/fx/material/fx_circle_011_a 1.mat";

            public const string fx_circle_011_a_2_mat = "fx_circle_011_a 2.mat";
            public const string fx_circle_011_a_2_mat_assetPath = "combat/art/fx/material/fx_circle_011_a 2.mat";

            /// <summary>
            /// The plain fx_circle_011_a.mat is listed after its numbered copies because, comparing
            /// character by character, a space (0x20) sorts before a dot (0x2E). The same rule
            /// places fx_dead 2.mat ahead of fx_dead.mat further down.
            /// </summary>
            public const string fx_circle_011_a_mat = "fx_circle_011_a.mat";
            public const string fx_circle_011_a_mat_assetPath = "combat/art/fx/material/fx_circle_011_a.mat";

            /// <summary>
            /// fx_circle_012.mat follows the 011_a family because the digit 2 in 012 sorts after
            /// the 1 of 011, whatever comes after it.
            /// </summary>
            public const string fx_circle_012_mat = "fx_circle_012.mat";
            public const string fx_circle_012_mat_assetPath = "combat/art/fx/material/fx_circle_012.mat";

            public const string fx_circle_013_mat = "fx_circle_013.mat";
            public const string fx_circle_013_mat_assetPath = "combat/art/fx/material/fx_circle_013.mat";

            public const string fx_circle_014_mat = "fx_circle_014.mat";
            public const string fx_circle_014_mat_assetPath = "combat/art/fx/material/fx_circle_014.mat";

            public const string fx_circle_015_mat = "fx_circle_015.mat";
            public const string fx_circle_015_mat_assetPath = "combat/art/fx/material/fx_circle_015.mat";

            public const string fx_circle_016_mat = "fx_circle_016.mat";
            public const string fx_circle_016_mat_assetPath = "combat/art/fx/material/fx_circle_016.mat";

            public const string fx_circle_018_mat = "fx_circle_018.mat";
            public const string fx_circle_018_mat_assetPath = "combat/art/fx/material/fx_circle_018.mat";

            public const string fx_circle_020_mat = "fx_circle_020.mat";
            public const string fx_circle_020_mat_assetPath = "combat/art/fx/material/fx_circle_020.mat";

            /// <summary>
            /// Four fx_ci entries, 001 to 004, with no numbers skipped.
            /// </summary>
            public const string fx_ci_001_mat = "fx_ci_001.mat";
            public const string fx_ci_001_mat_assetPath = "combat/art/fx/material/fx_ci_001.mat";

            public const string fx_ci_002_mat = "fx_ci_002.mat";
            public const string fx_ci_002_mat_assetPath = "combat/art/fx/material/fx_ci_002.mat";

            public const string fx_ci_003_mat = "fx_ci_003.mat";
            public const string fx_ci_003_mat_assetPath = "combat/art/fx/material/fx_ci_003.mat";

            public const string fx_ci_004_mat = "fx_ci_004.mat";
            public const string fx_ci_004_mat_assetPath = "combat/art/fx/material/fx_ci_004.mat";

            /// <summary>
            /// The three fx_dead names use two separators: fx_dead 2.mat has a space, while
            /// fx_dead_1.mat has an underscore. Both become underscores in the identifiers. A later
            /// file named fx_dead_2.mat would therefore call for the identifier fx_dead_2_mat,
            /// which the spaced name already uses, and the compiler rejects a second member with
            /// the same name.
            /// </summary>
            public const string fx_dead_2_mat = "fx_dead 2.mat";
            /// <summary>
            /// The path keeps the inner space, giving combat/art/fx/material/fx_dead 2.mat. Any
            /// code that splits or trims these strings on whitespace would cut it in two.
            /// </summary>
            public const string fx_dead_2_mat_assetPath = "combat/art/fx/material/fx_dead 2.mat";

            public const string fx_dead_mat = "fx_dead.mat";
            public const string fx_dead_mat_assetPath = "combat/art/fx/material/fx_dead.mat";

            public const string fx_dead_1_mat = "fx_dead_1.mat";
            public const string fx_dead_1_mat_assetPath = "combat/art/fx/material/fx_dead_1.mat";

            /// <summary>
            /// Unlike its fx_dead neighbours, this name has a capital D, copied from fx_Defeat.mat,
            /// and the string keeps that capital. It sits between fx_dead_1 and fx_dilie, which
            /// matches comparing the names with letters upper-cased: FX_DEF comes after FX_DEA and
            /// before FX_DI.
            /// </summary>
            public const string fx_Defeat_mat = "fx_Defeat.mat";
            public const string fx_Defeat_mat_assetPath = "combat/art/fx/material/fx_Defeat.mat";

            /// <summary>
            /// fx_dilie holds 14 entries: 001, a lettered 001a, 002 to 007, then 009 to 014, with
            /// no 008. The letter in 001a is attached with no underscore, and the identifier keeps
            /// it that way as fx_dilie_001a_mat. It is listed right after 001 because the dot of
            /// 001.mat sorts before the letter a.
            /// </summary>
            public const string fx_dilie_001_mat = "fx_dilie_001.mat";
            public const string fx_dilie_001_mat_assetPath = "combat/art/fx/material/fx_dilie_001.mat";

            public const string fx_dilie_001a_mat = "fx_dilie_001a.mat";
            public const string fx_dilie_001a_mat_assetPath = "combat/art/fx/material/fx_dilie_001a.mat";

            public const string fx_dilie_002_mat = "fx_dilie_002.mat";
            public const string fx_dilie_002_mat_assetPath = "combat/art/fx/material/fx_dilie_002.mat";

            public const string fx_dilie_003_mat = "fx_dilie_003.mat";
            public const string fx_dilie_003_mat_assetPath = "combat/art/fx/material/fx_dilie_003.mat";

            public const string fx_dilie_004_mat = "fx_dilie_004.mat";
            public const string fx_dilie_004_mat_assetPath = "combat/art/fx/material/fx_dilie_004.mat";

            public const string fx_dilie_005_mat = "fx_dilie_005.mat";
            public const string fx_dilie_005_mat_assetPath = "combat/art/fx/material/fx_dilie_005.mat";

            public const string fx_dilie_006_mat = "fx_dilie_006.mat";
            public const string fx_dilie_006_mat_assetPath = "combat/art/fx/material/fx_dilie_006.mat";

            public const string fx_dilie_007_mat = "fx_dilie_007.mat";
            public const string fx_dilie_007_mat_assetPath = "combat/art/fx/material/fx_dilie_007.mat";

            public const string fx_dilie_009_mat = "fx_dilie_009.mat";
            public const string fx_dilie_009_mat_assetPath = "combat/art/fx/material/fx_dilie_009.mat";

            public const string fx_dilie_010_mat = "fx_dilie_010.mat";
            public const string fx_dilie_010_mat_assetPath = "combat/art/fx/material/fx_dilie_010.mat";

            public const string fx_dilie_011_mat = "fx_dilie_011.mat";
            public const string fx_dilie_011_mat_assetPath = "combat/art/fx/material/fx_dilie_011.mat";

            public const string fx_dilie_012_mat = "fx_dilie_012.mat";
            public const string fx_dilie_012_mat_assetPath = "combat/art/fx/material/fx_dilie_012.mat";

            public const string fx_dilie_013_mat = "fx_dilie_013.mat";
            public const string fx_dilie_013_mat_assetPath = "combat/art/fx/material/fx_dilie_013.mat";

            public const string fx_dilie_014_mat = "fx_dilie_014.mat";
            public const string fx_dilie_014_mat_assetPath = "combat/art/fx/material/fx_dilie_014.mat";

            /// <summary>
            /// A single entry whose name ends in a 001 counter, like fx_blood.
            /// </summary>
            public const string fx_eyes_001_mat = "fx_eyes_001.mat";
            public const string fx_eyes_001_mat_assetPath = "combat/art/fx/material/fx_eyes_001.mat";

            /// <summary>
            /// fx_feiyong and fx_feiyongdian are separate stems and do not form one numbered
            /// series. fx_feiyong.mat has no counter, and fx_feiyongdian lists only 001 and 003.
            /// </summary>
            public const string fx_feiyong_mat = "fx_feiyong.mat";
            public const string fx_feiyong_mat_assetPath = "combat/art/fx/material/fx_feiyong.mat";

            public const string fx_feiyongdian_001_mat = "fx_feiyongdian_001.mat";
            public const string fx_feiyongdian_001_mat_assetPath = "combat/art/fx/material/fx_feiyongdian_001.mat";

            public const string fx_feiyongdian_003_mat = "fx_feiyongdian_003.mat";
            public const string fx_feiyongdian_003_mat_assetPath = "combat/art/fx/material/fx_feiyongdian_003.mat";

            /// <summary>
            /// fx_fire lists 001, 002, 007 and 008, followed by fx_fire_bichu, which has a word
            /// where the others have a number. The word sorts after the digits because letters come
            /// after digits in character order.
            /// </summary>
            public const string fx_fire_001_mat = "fx_fire_001.mat";
            public const string fx_fire_001_mat_assetPath = "combat/art/fx/material/fx_fire_001.mat";

            public const string fx_fire_002_mat = "fx_fire_002.mat";
            public const string fx_fire_002_mat_assetPath = "combat/art/fx/material/fx_fire_002.mat";

            public const string fx_fire_007_mat = "fx_fire_007.mat";
            public const string fx_fire_007_mat_assetPath = "combat/art/fx/material/fx_fire_007.mat";

            public const string fx_fire_008_mat = "fx_fire_008.mat";
            public const string fx_fire_008_mat_assetPath = "combat/art/fx/material/fx_fire_008.mat";

            public const string fx_fire_bichu_mat = "fx_fire_bichu.mat";
            public const string fx_fire_bichu_mat_assetPath = "combat/art/fx/material/fx_fire_bichu.mat";

            /// <summary>
            /// fx_glow is the largest series, 62 entries numbered from 001 up to 087 with many
            /// numbers skipped; for example nothing lies between 001 and 009, or between 066 and
            /// 071. Three entries carry a letter after the number, 001_s, 036_h and 056_a, and each
            /// gets that letter as an extra part of its identifier before _mat.
            /// </summary>
            public const string fx_glow_001_mat = "fx_glow_001.mat";
            public const string fx_glow_001_mat_assetPath = "combat/art/fx/material/fx_glow_001.mat";

            /// <summary>
            /// The _s variant comes after fx_glow_001.mat because the dot in 001.mat sorts before
            /// the underscore in 001_s.mat. It comes before 009 because the names first differ at
            /// the digits 0 and 9.
            /// </summary>
            public const string fx_glow_001_s_mat = "fx_glow_001_s.mat";
            public const string fx_glow_001_s_mat_assetPath = "combat/art/fx/material/fx_glow_001_s.mat";

            /// <summary>
            /// Between 001 and 087 the glow numbers skip in several places: 009, then 014 and 015,
            /// then 018 to 020, then 022 onward. Code that loops over a numeric range must check
            /// for a constant rather than assume each number exists.
            /// </summary>
            public const string fx_glow_009_mat = "fx_glow_009.mat";
            public const string fx_glow_009_mat_assetPath = "combat/art/fx/material/fx_glow_009.mat";

            public const string fx_glow_014_mat = "fx_glow_014.mat";
            public const string fx_glow_014_mat_assetPath = "combat/art/fx/material/fx_glow_014.mat";

            public const string fx_glow_015_mat = "fx_glow_015.mat";
            public const string fx_glow_015_mat_assetPath = "combat/art/fx/material/fx_glow_015.mat";

            public const string fx_glow_018_mat = "fx_glow_018.mat";
            public const string fx_glow_018_mat_assetPath = "combat/art/fx/material/fx_glow_018.mat";

            public const string fx_glow_019_mat = "fx_glow_019.mat";
            public const string fx_glow_019_mat_assetPath = "combat/art/fx/material/fx_glow_019.mat";

            public const string fx_glow_020_mat = "fx_glow_020.mat";
            public const string fx_glow_020_mat_assetPath = "combat/art/fx/material/fx_glow_020.mat";

            public const string fx_glow_022_mat = "fx_glow_022.mat";
            public const string fx_glow_022_mat_assetPath = "combat/art/fx/material/fx_glow_022.mat";

            public const string fx_glow_023_mat = "fx_glow_023.mat";
            public const string fx_glow_023_mat_assetPath = "combat/art/fx/material/fx_glow_023.mat";

            public const string fx_glow_024_mat = "fx_glow_024.mat";
            public const string fx_glow_024_mat_assetPath = "combat/art/fx/material/fx_glow_024.mat";

            public const string fx_glow_025_mat = "fx_glow_025.mat";
            public const string fx_glow_025_mat_assetPath = "combat/art/fx/material/fx_glow_025.mat";

            public const string fx_glow_026_mat = "fx_glow_026.mat";
            public const string fx_glow_026_mat_assetPath = "combat/art/fx/material/fx_glow_026.mat";

            public const string fx_glow_027_mat = "fx_glow_027.mat";
            public const string fx_glow_027_mat_assetPath = "combat/art/fx/material/fx_glow_027.mat";

            public const string fx_glow_028_mat = "fx_glow_028.mat";
            public const string fx_glow_028_mat_assetPath = "combat/art/fx/material/fx_glow_028.mat";

            public const string fx_glow_029_mat = "fx_glow_029.mat";
            public const string fx_glow_029_mat_assetPath = "combat/art/fx/material/fx_glow_029.mat";

            public const string fx_glow_030_mat = "fx_glow_030.mat";
            public const string fx_glow_030_mat_assetPath = "combat/art/fx/material/fx_glow_030.mat";

            public const string fx_glow_031_mat = "fx_glow_031.mat";
            public const string fx_glow_031_mat_assetPath = "combat/art/fx/material/fx_glow_031.mat";

            public const string fx_glow_032_mat = "fx_glow_032.mat";
            public const string fx_glow_032_mat_assetPath = "combat/art/fx/material/fx_glow_032.mat";

            public const string fx_glow_033_mat = "fx_glow_033.mat";
            public const string fx_glow_033_mat_assetPath = "combat/art/fx/material/fx_glow_033.mat";

            public const string fx_glow_034_mat = "fx_glow_034.mat";
            public const string fx_glow_034_mat_assetPath = "combat/art/fx/material/fx_glow_034.mat";

            public const string fx_glow_035_mat = "fx_glow_035.mat";
            public const string fx_glow_035_mat_assetPath = "combat/art/fx/material/fx_glow_035.mat";

            public const string fx_glow_036_mat = "fx_glow_036.mat";
            public const string fx_glow_036_mat_assetPath = "combat/art/fx/material/fx_glow_036.mat";

            /// <summary>
            /// The 036_h variant only adds _h before _mat in its identifier. That cannot clash with
            /// a plain numbered entry, because those end in digits followed directly by _mat.
            /// </summary>
            public const string fx_glow_036_h_mat = "fx_glow_036_h.mat";
            public const string fx_glow_036_h_mat_assetPath = "combat/art/fx/material/fx_glow_036_h.mat";

            /// <summary>
            /// The numbers resume at 038 after the 036_h variant, and then run without a break up
            /// to 061, with 056_a placed among them.
            /// </summary>
            public const string fx_glow_038_mat = "fx_glow_038.mat";
            public const string fx_glow_038_mat_assetPath = "combat/art/fx/material/fx_glow_038.mat";

            public const string fx_glow_039_mat = "fx_glow_039.mat";
            public const string fx_glow_039_mat_assetPath = "combat/art/fx/material/fx_glow_039.mat";

            public const string fx_glow_040_mat = "fx_glow_040.mat";
            public const string fx_glow_040_mat_assetPath = "combat/art/fx/material/fx_glow_040.mat";

            public const string fx_glow_041_mat = "fx_glow_041.mat";
            public const string fx_glow_041_mat_assetPath = "combat/art/fx/material/fx_glow_041.mat";

            public const string fx_glow_042_mat = "fx_glow_042.mat";
            public const string fx_glow_042_mat_assetPath = "combat/art/fx/material/fx_glow_042.mat";

            public const string fx_glow_043_mat = "fx_glow_043.mat";
            public const string fx_glow_043_mat_assetPath = "combat/art/fx/material/fx_glow_043.mat";

            public const string fx_glow_044_mat = "fx_glow_044.mat";
            public const string fx_glow_044_mat_assetPath = "combat/art/fx/material/fx_glow_044.mat";

            public const string fx_glow_045_mat = "fx_glow_045.mat";
            public const string fx_glow_045_mat_assetPath = "combat/art/fx/material/fx_glow_045.mat";

            public const string fx_glow_046_mat = "fx_glow_046.mat";
            public const string fx_glow_046_mat_assetPath = "combat/art/fx/material/fx_glow_046.mat";

            public const string fx_glow_047_mat = "fx_glow_047.mat";
            public const string fx_glow_047_mat_assetPath = "combat/art/fx/material/fx_glow_047.mat";

            public const string fx_glow_048_mat = "fx_glow_048.mat";
            public const string fx_glow_048_mat_assetPath = "combat/art/fx/material/fx_glow_048.mat";

            public const string fx_glow_049_mat = "fx_glow_049.mat";
            public const string fx_glow_049_mat_assetPath = "combat/art/fx/material/fx_glow_049.mat";

            public const string fx_glow_050_mat = "fx_glow_050.mat";
            public const string fx_glow_050_mat_assetPath = "combat/art/fx/material/fx_glow_050.mat";

            public const string fx_glow_051_mat = "fx_glow_051.mat";
            public const string fx_glow_051_mat_assetPath = "combat/art/fx/material/fx_glow_051.mat";

            public const string fx_glow_052_mat = "fx_glow_052.mat";
            public const string fx_glow_052_mat_assetPath = "combat/art/fx/material/fx_glow_052.mat";

            public const string fx_glow_053_mat = "fx_glow_053.mat";
            public const string fx_glow_053_mat_assetPath = "combat/art/fx/material/fx_glow_053.mat";

            public const string fx_glow_054_mat = "fx_glow_054.mat";
            public const string fx_glow_054_mat_assetPath = "combat/art/fx/material/fx_glow_054.mat";

            public const string fx_glow_055_mat = "fx_glow_055.mat";
            public const string fx_glow_055_mat_assetPath = "combat/art/fx/material/fx_glow_055.mat";

            public const string fx_glow_056_mat = "fx_glow_056.mat";
            public const string fx_glow_056_mat_assetPath = "combat/art/fx/material/fx_glow_056.mat";

            /// <summary>
            /// fx_glow_056_a.mat sits between 056 and 057, by the same rule that a dot sorts before
            /// an underscore and both sort before the digits that follow.
            /// </summary>
            public const string fx_glow_056_a_mat = "fx_glow_056_a.mat";
            public const string fx_glow_056_a_mat_assetPath = "combat/art/fx/material/fx_glow_056_a.mat";

            public const string fx_glow_057_mat = "fx_glow_057.mat";
            public const string fx_glow_057_mat_assetPath = "combat/art/fx/material/fx_glow_057.mat";

            public const string fx_glow_058_mat = "fx_glow_058.mat";
            public const string fx_glow_058_mat_assetPath = "combat/art/fx/material/fx_glow_058.mat";

            public const string fx_glow_059_mat = "fx_glow_059.mat";
            public const string fx_glow_059_mat_assetPath = "combat/art/fx/material/fx_glow_059.mat";

            public const string fx_glow_060_mat = "fx_glow_060.mat";
            public const string fx_glow_060_mat_assetPath = "combat/art/fx/material/fx_glow_060.mat";

            public const string fx_glow_061_mat = "fx_glow_061.mat";
            public const string fx_glow_061_mat_assetPath = "combat/art/fx/material/fx_glow_061.mat";

            /// <summary>
            /// The series jumps from 061 to 064, and then keeps skipping: 066 is followed by 071,
            /// 073 and 075.
            /// </summary>
            public const string fx_glow_064_mat = "fx_glow_064.mat";
            public const string fx_glow_064_mat_assetPath = "combat/art/fx/material/fx_glow_064.mat";

            public const string fx_glow_065_mat = "fx_glow_065.mat";
            public const string fx_glow_065_mat_assetPath = "combat/art/fx/material/fx_glow_065.mat";

            public const string fx_glow_066_mat = "fx_glow_066.mat";
            public const string fx_glow_066_mat_assetPath = "combat/art/fx/material/fx_glow_066.mat";

            public const string fx_glow_071_mat = "fx_glow_071.mat";
            public const string fx_glow_071_mat_assetPath = "combat/art/fx/material/fx_glow_071.mat";

            public const string fx_glow_073_mat = "fx_glow_073.mat";
            public const string fx_glow_073_mat_assetPath = "combat/art/fx/material/fx_glow_073.mat";

            public const string fx_glow_075_mat = "fx_glow_075.mat";
            public const string fx_glow_075_mat_assetPath = "combat/art/fx/material/fx_glow_075.mat";

            public const string fx_glow_076_mat = "fx_glow_076.mat";
            public const string fx_glow_076_mat_assetPath = "combat/art/fx/material/fx_glow_076.mat";

            public const string fx_glow_077_mat = "fx_glow_077.mat";
            public const string fx_glow_077_mat_assetPath = "combat/art/fx/material/fx_glow_077.mat";

            public const string fx_glow_078_mat = "fx_glow_078.mat";
            public const string fx_glow_078_mat_assetPath = "combat/art/fx/material/fx_glow_078.mat";

            /// <summary>
            /// After 078 the numbers continue at 080 to 082, and the series ends with a jump to
            /// 087.
            /// </summary>
            public const string fx_glow_080_mat = "fx_glow_080.mat";
            public const string fx_glow_080_mat_assetPath = "combat/art/fx/material/fx_glow_080.mat";

            public const string fx_glow_081_mat = "fx_glow_081.mat";
            public const string fx_glow_081_mat_assetPath = "combat/art/fx/material/fx_glow_081.mat";

            public const string fx_glow_082_mat = "fx_glow_082.mat";
            public const string fx_glow_082_mat_assetPath = "combat/art/fx/material/fx_glow_082.mat";

            public const string fx_glow_087_mat = "fx_glow_087.mat";
            public const string fx_glow_087_mat_assetPath = "combat/art/fx/material/fx_glow_087.mat";

            /// <summary>
            /// Single entries such as fx_gongjian_001 and fx_huaban_001 have their own stems and
            /// are not related to the series around them.
            /// </summary>
            public const string fx_gongjian_001_mat = "fx_gongjian_001.mat";
            public const string fx_gongjian_001_mat_assetPath = "combat/art/fx/material/fx_gongjian_001.mat";

            public const string fx_huaban_001_mat = "fx_huaban_001.mat";
            public const string fx_huaban_001_mat_assetPath = "combat/art/fx/material/fx_huaban_001.mat";

            /// <summary>
            /// fx_huangxie follows a four-name layout also used by fx_mofa, fx_xinyang, fx_zhixu
            /// and fx_ziyou: a copy named with a space and 1, the plain name, an _en copy with a
            /// space and 1, then the plain _en name. Within each layout the spaced copy comes
            /// before its plain name, because the space sorts before the dot.
            /// </summary>
            public const string fx_huangxie_1_mat = "fx_huangxie 1.mat";
            public const string fx_huangxie_1_mat_assetPath = "combat/art/fx/material/fx_huangxie 1.mat";

            public const string fx_huangxie_mat = "fx_huangxie.mat";
            public const string fx_huangxie_mat_assetPath = "combat/art/fx/material/fx_huangxie.mat";

            /// <summary>
            /// fx_huangxie_en 1.mat has both an underscore and a space in its name. The identifier
            /// turns both into underscores, giving fx_huangxie_en_1_mat, so the identifier alone
            /// does not show which separator the real file uses.
            /// </summary>
            public const string fx_huangxie_en_1_mat = "fx_huangxie_en 1.mat";
            public const string fx_huangxie_en_1_mat_assetPath = "combat/art/fx/material/fx_huangxie_en 1.mat";

            public const string fx_huangxie_en_mat = "fx_huangxie_en.mat";
            public const string fx_huangxie_en_mat_assetPath = "combat/art/fx/material/fx_huangxie_en.mat";

            /// <summary>
            /// The second .anim entry is placed among the fx_ materials by name order rather than
            /// next to fx_1.anim by type. Its _anim ending, and not its position, shows the file
            /// type.
            /// </summary>
            public const string fx_idel_anim = "fx_idel.anim";
            public const string fx_idel_anim_assetPath = "combat/art/fx/material/fx_idel.anim";

            /// <summary>
            /// fx_jianglikuang uses two-digit counters, 01 to 04, where most series use three.
            /// Formatting the number with three digits would give fx_jianglikuang_001.mat, which
            /// matches none of these constants.
            /// </summary>
            public const string fx_jianglikuang_01_mat = "fx_jianglikuang_01.mat";
            public const string fx_jianglikuang_01_mat_assetPath = "combat/art/fx/material/fx_jianglikuang_01.mat";

            public const string fx_jianglikuang_02_mat = "fx_jianglikuang_02.mat";
            public const string fx_jianglikuang_02_mat_assetPath = "combat/art/fx/material/fx_jianglikuang_02.mat";

            public const string fx_jianglikuang_03_mat = "fx_jianglikuang_03.mat";
            public const string fx_jianglikuang_03_mat_assetPath = "combat/art/fx/material/fx_jianglikuang_03.mat";

            public const string fx_jianglikuang_04_mat = "fx_jianglikuang_04.mat";
            public const string fx_jianglikuang_04_mat_assetPath = "combat/art/fx/material/fx_jianglikuang_04.mat";

            /// <summary>
            /// fx_jiantou comes before fx_jian_000 even though jian is the shorter stem. With both
            /// names upper-cased, T (0x54) sorts before the underscore (0x5F), whereas comparing
            /// the lower-case names by character code would put fx_jian_ first, since t (0x74)
            /// comes after the underscore.
            /// </summary>
            public const string fx_jiantou_001_mat = "fx_jiantou_001.mat";
            public const string fx_jiantou_001_mat_assetPath = "combat/art/fx/material/fx_jiantou_001.mat";

            public const string fx_jiantou_002_mat = "fx_jiantou_002.mat";
            public const string fx_jiantou_002_mat_assetPath = "combat/art/fx/material/fx_jiantou_002.mat";

            /// <summary>
            /// fx_jian starts its count at 000. fx_road_000, fx_star_000 and fx_xing_000 also start
            /// at zero, so a loop that starts at 001 would skip them.
            /// </summary>
            public const string fx_jian_000_mat = "fx_jian_000.mat";
            public const string fx_jian_000_mat_assetPath = "combat/art/fx/material/fx_jian_000.mat";

            public const string fx_jian_001_mat = "fx_jian_001.mat";
            public const string fx_jian_001_mat_assetPath = "combat/art/fx/material/fx_jian_001.mat";

            /// <summary>
            /// fx_jiesuan lists 001 to 003 and a named fx_jiesuan_uv entry, which comes after the
            /// numbered ones because letters follow digits.
            /// </summary>
            public const string fx_jiesuan_001_mat = "fx_jiesuan_001.mat";
            public const string fx_jiesuan_001_mat_assetPath = "combat/art/fx/material/fx_jiesuan_001.mat";

            public const string fx_jiesuan_002_mat = "fx_jiesuan_002.mat";
            public const string fx_jiesuan_002_mat_assetPath = "combat/art/fx/material/fx_jiesuan_002.mat";

            public const string fx_jiesuan_003_mat = "fx_jiesuan_003.mat";
            public const string fx_jiesuan_003_mat_assetPath = "combat/art/fx/material/fx_jiesuan_003.mat";

            public const string fx_jiesuan_uv_mat = "fx_jiesuan_uv.mat";
            public const string fx_jiesuan_uv_mat_assetPath = "combat/art/fx/material/fx_jiesuan_uv.mat";

            /// <summary>
            /// A single entry with no counter, used exactly as spelled.
            /// </summary>
            public const string fx_kashouj_mat = "fx_kashouj.mat";
            public const string fx_kashouj_mat_assetPath = "combat/art/fx/material/fx_kashouj.mat";

            /// <summary>
            /// fx_kuang lists 001 and 002, and fx_kuang_uv has its own 001 and 002. The same number
            /// therefore names two different files, depending on whether uv_ appears in the name.
            /// </summary>
            public const string fx_kuang_001_mat = "fx_kuang_001.mat";
            public const string fx_kuang_001_mat_assetPath = "combat/art/fx/material/fx_kuang_001.mat";

            public const string fx_kuang_002_mat = "fx_kuang_002.mat";
            public const string fx_kuang_002_mat_assetPath = "combat/art/fx/material/fx_kuang_002.mat";

            public const string fx_kuang_uv_001_mat = "fx_kuang_uv_001.mat";
            public const string fx_kuang_uv_001_mat_assetPath = "combat/art/fx/material/fx_kuang_uv_001.mat";

            public const string fx_kuang_uv_002_mat = "fx_kuang_uv_002.mat";
            public const string fx_kuang_uv_002_mat_assetPath = "combat/art/fx/material/fx_kuang_uv_002.mat";

            /// <summary>
            /// The fx_kulou names mix separators: fx_kulou 1.mat and fx_kulou 4.mat use a space,
            /// while fx_kulou_2.mat uses an underscore. All three become identifiers of the form
            /// fx_kulou_N_mat, so a new file named fx_kulou 2.mat with a space could not use the
            /// obvious identifier, because fx_kulou_2_mat is already taken.
            /// </summary>
            public const string fx_kulou_1_mat = "fx_kulou 1.mat";
            public const string fx_kulou_1_mat_assetPath = "combat/art/fx/material/fx_kulou 1.mat";

            public const string fx_kulou_4_mat = "fx_kulou 4.mat";
            public const string fx_kulou_4_mat_assetPath = "combat/art/fx/material/fx_kulou 4.mat";

            /// <summary>
            /// The plain fx_kulou.mat follows its spaced copies 1 and 4, since a space sorts before
            /// a dot, just as in the fx_dead and fx_circle_011_a families.
            /// </summary>
            public const string fx_kulou_mat = "fx_kulou.mat";
            public const string fx_kulou_mat_assetPath = "combat/art/fx/material/fx_kulou.mat";

            /// <summary>
            /// fx_kuloutou_001 comes between fx_kulou.mat and fx_kulou_2.mat. That matches
            /// comparing upper-cased characters, where T sorts before the underscore, the same
            /// effect that puts fx_jiantou before fx_jian.
            /// </summary>
            public const string fx_kuloutou_001_mat = "fx_kuloutou_001.mat";
            public const string fx_kuloutou_001_mat_assetPath = "combat/art/fx/material/fx_kuloutou_001.mat";

            public const string fx_kulou_2_mat = "fx_kulou_2.mat";
            public const string fx_kulou_2_mat_assetPath = "combat/art/fx/material/fx_kulou_2.mat";

            /// <summary>
            /// fx_leaf_001 and fx_liuguang are single entries. One has a counter and the other has
            /// none, so neither can be built from a shared pattern.
            /// </summary>
            public const string fx_leaf_001_mat = "fx_leaf_001.mat";
            public const string fx_leaf_001_mat_assetPath = "combat/art/fx/material/fx_leaf_001.mat";

            public const string fx_liuguang_mat = "fx_liuguang.mat";
            public const string fx_liuguang_mat_assetPath = "combat/art/fx/material/fx_liuguang.mat";

            /// <summary>
            /// fx_lizi lists 001, a lettered 001_d, 002 and 003. As with the glow variants, the
            /// letter follows an underscore after the padded number.
            /// </summary>
            public const string fx_lizi_001_mat = "fx_lizi_001.mat";
            public const string fx_lizi_001_mat_assetPath = "combat/art/fx/material/fx_lizi_001.mat";

            public const string fx_lizi_001_d_mat = "fx_lizi_001_d.mat";
            public const string fx_lizi_001_d_mat_assetPath = "combat/art/fx/material/fx_lizi_001_d.mat";

            public const string fx_lizi_002_mat = "fx_lizi_002.mat";
            public const string fx_lizi_002_mat_assetPath = "combat/art/fx/material/fx_lizi_002.mat";

            public const string fx_lizi_003_mat = "fx_lizi_003.mat";
            public const string fx_lizi_003_mat_assetPath = "combat/art/fx/material/fx_lizi_003.mat";

            /// <summary>
            /// Three fx_mask entries, 001 to 003, with no numbers skipped.
            /// </summary>
            public const string fx_mask_001_mat = "fx_mask_001.mat";
            public const string fx_mask_001_mat_assetPath = "combat/art/fx/material/fx_mask_001.mat";

            public const string fx_mask_002_mat = "fx_mask_002.mat";
            public const string fx_mask_002_mat_assetPath = "combat/art/fx/material/fx_mask_002.mat";

            public const string fx_mask_003_mat = "fx_mask_003.mat";
            public const string fx_mask_003_mat_assetPath = "combat/art/fx/material/fx_mask_003.mat";

            /// <summary>
            /// Same four-name layout as fx_huangxie. For each spaced name, the identifier differs
            /// from the file name only where the space became an underscore and the .mat became
            /// _mat.
            /// </summary>
            public const string fx_mofa_1_mat = "fx_mofa 1.mat";
            public const string fx_mofa_1_mat_assetPath = "combat/art/fx/material/fx_mofa 1.mat";

            public const string fx_mofa_mat = "fx_mofa.mat";
            public const string fx_mofa_mat_assetPath = "combat/art/fx/material/fx_mofa.mat";

            /// <summary>
            /// fx_mofa_en 1.mat maps to fx_mofa_en_1_mat, and its path keeps the space before the
            /// 1.
            /// </summary>
            public const string fx_mofa_en_1_mat = "fx_mofa_en 1.mat";
            public const string fx_mofa_en_1_mat_assetPath = "combat/art/fx/material/fx_mofa_en 1.mat";

            public const string fx_mofa_en_mat = "fx_mofa_en.mat";
            public const string fx_mofa_en_mat_assetPath = "combat/art/fx/material/fx_mofa_en.mat";

            /// <summary>
            /// fx_moon_001 is a single entry, and fx_niuqu that follows lists just 001 and 002.
            /// </summary>
            public const string fx_moon_001_mat = "fx_moon_001.mat";
            public const string fx_moon_001_mat_assetPath = "combat/art/fx/material/fx_moon_001.mat";

            public const string fx_niuqu_001_mat = "fx_niuqu_001.mat";
            public const string fx_niuqu_001_mat_assetPath = "combat/art/fx/material/fx_niuqu_001.mat";

            public const string fx_niuqu_002_mat = "fx_niuqu_002.mat";
            public const string fx_niuqu_002_mat_assetPath = "combat/art/fx/material/fx_niuqu_002.mat";

            /// <summary>
            /// fx_noise holds 20 entries between 001 and 024. It includes the lettered names 006_a
            /// and 007_a 1, and a 012_1 name, and it skips numbers such as 008, 009, 013, 016, 020
            /// and 021.
            /// </summary>
            public const string fx_noise_001_mat = "fx_noise_001.mat";
            public const string fx_noise_001_mat_assetPath = "combat/art/fx/material/fx_noise_001.mat";

            public const string fx_noise_002_mat = "fx_noise_002.mat";
            public const string fx_noise_002_mat_assetPath = "combat/art/fx/material/fx_noise_002.mat";

            public const string fx_noise_003_mat = "fx_noise_003.mat";
            public const string fx_noise_003_mat_assetPath = "combat/art/fx/material/fx_noise_003.mat";

            public const string fx_noise_004_mat = "fx_noise_004.mat";
            public const string fx_noise_004_mat_assetPath = "combat/art/fx/material/fx_noise_004.mat";

            public const string fx_noise_005_mat = "fx_noise_005.mat";
            public const string fx_noise_005_mat_assetPath = "combat/art/fx/material/fx_noise_005.mat";

            public const string fx_noise_006_mat = "fx_noise_006.mat";
            public const string fx_noise_006_mat_assetPath = "combat/art/fx/material/fx_noise_006.mat";

            public const string fx_noise_006_a_mat = "fx_noise_006_a.mat";
            public const string fx_noise_006_a_mat_assetPath = "combat/art/fx/material/fx_noise_006_a.mat";

            public const string fx_noise_007_mat = "fx_noise_007.mat";
            public const string fx_noise_007_mat_assetPath = "combat/art/fx/material/fx_noise_007.mat";

            /// <summary>
            /// This name combines a letter suffix and a spaced copy number, fx_noise_007_a 1.mat.
            /// The identifier flattens both parts to underscores, giving fx_noise_007_a_1_mat.
            /// </summary>
            public const string fx_noise_007_a_1_mat = "fx_noise_007_a 1.mat";
            public const string fx_noise_007_a_1_mat_assetPath = "combat/art/fx/material/fx_noise_007_a 1.mat";

            public const string fx_noise_010_mat = "fx_noise_010.mat";
            public const string fx_noise_010_mat_assetPath = "combat/art/fx/material/fx_noise_010.mat";

            public const string fx_noise_011_mat = "fx_noise_011.mat";
            public const string fx_noise_011_mat_assetPath = "combat/art/fx/material/fx_noise_011.mat";

            /// <summary>
            /// 012_1 puts an underscore before the 1 where the copies above use a space, yet both
            /// spellings give the same identifier shape. So fx_noise_012 1.mat and
            /// fx_noise_012_1.mat could not both have constants named by this rule.
            /// </summary>
            public const string fx_noise_012_1_mat = "fx_noise_012_1.mat";
            public const string fx_noise_012_1_mat_assetPath = "combat/art/fx/material/fx_noise_012_1.mat";

            public const string fx_noise_014_mat = "fx_noise_014.mat";
            public const string fx_noise_014_mat_assetPath = "combat/art/fx/material/fx_noise_014.mat";

            public const string fx_noise_015_mat = "fx_noise_015.mat";
            public const string fx_noise_015_mat_assetPath = "combat/art/fx/material/fx_noise_015.mat";

            public const string fx_noise_017_mat = "fx_noise_017.mat";
            public const string fx_noise_017_mat_assetPath = "combat/art/fx/material/fx_noise_017.mat";

            public const string fx_noise_018_mat = "fx_noise_018.mat";
            public const string fx_noise_018_mat_assetPath = "combat/art/fx/material/fx_noise_018.mat";

            public const string fx_noise_019_mat = "fx_noise_019.mat";
            public const string fx_noise_019_mat_assetPath = "combat/art/fx/material/fx_noise_019.mat";

            public const string fx_noise_022_mat = "fx_noise_022.mat";
            public const string fx_noise_022_mat_assetPath = "combat/art/fx/material/fx_noise_022.mat";

            public const string fx_noise_023_mat = "fx_noise_023.mat";
            public const string fx_noise_023_mat_assetPath = "combat/art/fx/material/fx_noise_023.mat";

            public const string fx_noise_024_mat = "fx_noise_024.mat";
            public const string fx_noise_024_mat_assetPath = "combat/art/fx/material/fx_noise_024.mat";

            /// <summary>
            /// fx_road starts at 000 and lists 000 and 001.
            /// </summary>
            public const string fx_road_000_mat = "fx_road_000.mat";
            public const string fx_road_000_mat_assetPath = "combat/art/fx/material/fx_road_000.mat";

            public const string fx_road_001_mat = "fx_road_001.mat";
            public const string fx_road_001_mat_assetPath = "combat/art/fx/material/fx_road_001.mat";

            /// <summary>
            /// fx_rongjie lists 001 and 002.
            /// </summary>
            public const string fx_rongjie_001_mat = "fx_rongjie_001.mat";
            public const string fx_rongjie_001_mat_assetPath = "combat/art/fx/material/fx_rongjie_001.mat";

            public const string fx_rongjie_002_mat = "fx_rongjie_002.mat";
            public const string fx_rongjie_002_mat_assetPath = "combat/art/fx/material/fx_rongjie_002.mat";

            /// <summary>
            /// fx_rongyao resembles the four-name layout of fx_huangxie but is spelled without
            /// spaces: its copies are fx_rongyao_1.mat and fx_rongyao_en1.mat. The identifier
            /// fx_rongyao_1_mat looks like fx_huangxie_1_mat, yet the real file names use different
            /// separators, so the strings cannot be built by the same rule.
            /// </summary>
            public const string fx_rongyao_mat = "fx_rongyao.mat";
            public const string fx_rongyao_mat_assetPath = "combat/art/fx/material/fx_rongyao.mat";

            /// <summary>
            /// fx_rongyao_1.mat comes after fx_rongyao.mat here, the reverse of the spaced
            /// families, because an underscore sorts after a dot while a space sorts before it.
            /// </summary>
            public const string fx_rongyao_1_mat = "fx_rongyao_1.mat";
            public const string fx_rongyao_1_mat_assetPath = "combat/art/fx/material/fx_rongyao_1.mat";

            public const string fx_rongyao_en_mat = "fx_rongyao_en.mat";
            public const string fx_rongyao_en_mat_assetPath = "combat/art/fx/material/fx_rongyao_en.mat";

            /// <summary>
            /// Here en1 is written with no separator at all, so the identifier is
            /// fx_rongyao_en1_mat, not fx_rongyao_en_1_mat. It follows fx_rongyao_en.mat because
            /// the dot sorts before the digit 1.
            /// </summary>
            public const string fx_rongyao_en1_mat = "fx_rongyao_en1.mat";
            public const string fx_rongyao_en1_mat_assetPath = "combat/art/fx/material/fx_rongyao_en1.mat";

            /// <summary>
            /// fx_shizixing_001 is a single entry. The fx_shoushi pair that follows is ordered with
            /// fx_shoushi.mat first, because the dot sorts before the letters of jiantou.
            /// </summary>
            public const string fx_shizixing_001_mat = "fx_shizixing_001.mat";
            public const string fx_shizixing_001_mat_assetPath = "combat/art/fx/material/fx_shizixing_001.mat";

            public const string fx_shoushi_mat = "fx_shoushi.mat";
            public const string fx_shoushi_mat_assetPath = "combat/art/fx/material/fx_shoushi.mat";

            public const string fx_shoushijiantou_mat = "fx_shoushijiantou.mat";
            public const string fx_shoushijiantou_mat_assetPath = "combat/art/fx/material/fx_shoushijiantou.mat";

            /// <summary>
            /// fx_skglow_001 is separate from the fx_glow series, and fx_sksmoke is separate from
            /// fx_smoke. The sk stems have their own numbering.
            /// </summary>
            public const string fx_skglow_001_mat = "fx_skglow_001.mat";
            public const string fx_skglow_001_mat_assetPath = "combat/art/fx/material/fx_skglow_001.mat";

            /// <summary>
            /// fx_sksmoke lists 004, 005, 006, 008, 009 and 010, starting at 004 and skipping 007.
            /// </summary>
            public const string fx_sksmoke_004_mat = "fx_sksmoke_004.mat";
            public const string fx_sksmoke_004_mat_assetPath = "combat/art/fx/material/fx_sksmoke_004.mat";

            public const string fx_sksmoke_005_mat = "fx_sksmoke_005.mat";
            public const string fx_sksmoke_005_mat_assetPath = "combat/art/fx/material/fx_sksmoke_005.mat";

            public const string fx_sksmoke_006_mat = "fx_sksmoke_006.mat";
            public const string fx_sksmoke_006_mat_assetPath = "combat/art/fx/material/fx_sksmoke_006.mat";

            public const string fx_sksmoke_008_mat = "fx_sksmoke_008.mat";
            public const string fx_sksmoke_008_mat_assetPath = "combat/art/fx/material/fx_sksmoke_008.mat";

            public const string fx_sksmoke_009_mat = "fx_sksmoke_009.mat";
            public const string fx_sksmoke_009_mat_assetPath = "combat/art/fx/material/fx_sksmoke_009.mat";

            public const string fx_sksmoke_010_mat = "fx_sksmoke_010.mat";
            public const string fx_sksmoke_010_mat_assetPath = "combat/art/fx/material/fx_sksmoke_010.mat";

            /// <summary>
            /// fx_smoke has 26 entries from 001 to 026. They include a lettered 001a with its
            /// spaced copy 001a 1, a six-name 016_a family, and 026_a, while numbers such as 003 to
            /// 005, 007, 014, 015, 021, 024 and 025 are skipped.
            /// </summary>
            public const string fx_smoke_001_mat = "fx_smoke_001.mat";
            public const string fx_smoke_001_mat_assetPath = "combat/art/fx/material/fx_smoke_001.mat";

            /// <summary>
            /// fx_smoke_001a 1.mat is the spaced copy of fx_smoke_001a.mat and is listed before it,
            /// because a space sorts before a dot.
            /// </summary>
            public const string fx_smoke_001a_1_mat = "fx_smoke_001a 1.mat";
            public const string fx_smoke_001a_1_mat_assetPath = "combat/art/fx/material/fx_smoke_001a 1.mat";

            public const string fx_smoke_001a_mat = "fx_smoke_001a.mat";
            public const string fx_smoke_001a_mat_assetPath = "combat/art/fx/material/fx_smoke_001a.mat";

            public const string fx_smoke_002_mat = "fx_smoke_002.mat";
            public const string fx_smoke_002_mat_assetPath = "combat/art/fx/material/fx_smoke_002.mat";

            public const string fx_smoke_006_mat = "fx_smoke_006.mat";
            public const string fx_smoke_006_mat_assetPath = "combat/art/fx/material/fx_smoke_006.mat";

            public const string fx_smoke_008_mat = "fx_smoke_008.mat";
            public const string fx_smoke_008_mat_assetPath = "combat/art/fx/material/fx_smoke_008.mat";

            public const string fx_smoke_009_mat = "fx_smoke_009.mat";
            public const string fx_smoke_009_mat_assetPath = "combat/art/fx/material/fx_smoke_009.mat";

            public const string fx_smoke_010_mat = "fx_smoke_010.mat";
            public const string fx_smoke_010_mat_assetPath = "combat/art/fx/material/fx_smoke_010.mat";

            public const string fx_smoke_011_mat = "fx_smoke_011.mat";
            public const string fx_smoke_011_mat_assetPath = "combat/art/fx/material/fx_smoke_011.mat";

            public const string fx_smoke_012_mat = "fx_smoke_012.mat";
            public const string fx_smoke_012_mat_assetPath = "combat/art/fx/material/fx_smoke_012.mat";

            public const string fx_smoke_013_mat = "fx_smoke_013.mat";
            public const string fx_smoke_013_mat_assetPath = "combat/art/fx/material/fx_smoke_013.mat";

            public const string fx_smoke_016_mat = "fx_smoke_016.mat";
            public const string fx_smoke_016_mat_assetPath = "combat/art/fx/material/fx_smoke_016.mat";

            /// <summary>
            /// The fx_smoke_016_a family has copies 1, 2, 3, 4 and 6 plus the plain name, six
            /// entries in all. The number 5 does not appear, so these copy numbers are labels taken
            /// from the file names, not a count of copies.
            /// </summary>
            public const string fx_smoke_016_a_1_mat = "fx_smoke_016_a 1.mat";
            public const string fx_smoke_016_a_1_mat_assetPath = "combat/art/fx/material/fx_smoke_016_a 1.mat";

            public const string fx_smoke_016_a_2_mat = "fx_smoke_016_a 2.mat";
            public const string fx_smoke_016_a_2_mat_assetPath = "combat/art/fx/material/fx_smoke_016_a 2.mat";

            public const string fx_smoke_016_a_3_mat = "fx_smoke_016_a 3.mat";
            public const string fx_smoke_016_a_3_mat_assetPath = "combat/art/fx/material/fx_smoke_016_a 3.mat";

            public const string fx_smoke_016_a_4_mat = "fx_smoke_016_a 4.mat";
            public const string fx_smoke_016_a_4_mat_assetPath = "combat/art/fx/material/fx_smoke_016_a 4.mat";

            public const string fx_smoke_016_a_6_mat = "fx_smoke_016_a 6.mat";
            public const string fx_smoke_016_a_6_mat_assetPath = "combat/art/fx/material/fx_smoke_016_a 6.mat";

            /// <summary>
            /// The plain fx_smoke_016_a.mat closes its family after the spaced copies and comes
            /// before 017, because the names match up to 016 and a dot or space sorts before the
            /// digit 7.
            /// </summary>
            public const string fx_smoke_016_a_mat = "fx_smoke_016_a.mat";
            public const string fx_smoke_016_a_mat_assetPath = "combat/art/fx/material/fx_smoke_016_a.mat";

            public const string fx_smoke_017_mat = "fx_smoke_017.mat";
            public const string fx_smoke_017_mat_assetPath = "combat/art/fx/material/fx_smoke_017.mat";

            public const string fx_smoke_018_mat = "fx_smoke_018.mat";
            public const string fx_smoke_018_mat_assetPath = "combat/art/fx/material/fx_smoke_018.mat";

            public const string fx_smoke_019_mat = "fx_smoke_019.mat";
            public const string fx_smoke_019_mat_assetPath = "combat/art/fx/material/fx_smoke_019.mat";

            public const string fx_smoke_020_mat = "fx_smoke_020.mat";
            public const string fx_smoke_020_mat_assetPath = "combat/art/fx/material/fx_smoke_020.mat";

            public const string fx_smoke_022_mat = "fx_smoke_022.mat";
            public const string fx_smoke_022_mat_assetPath = "combat/art/fx/material/fx_smoke_022.mat";

            public const string fx_smoke_023_mat = "fx_smoke_023.mat";
            public const string fx_smoke_023_mat_assetPath = "combat/art/fx/material/fx_smoke_023.mat";

            public const string fx_smoke_026_mat = "fx_smoke_026.mat";
            public const string fx_smoke_026_mat_assetPath = "combat/art/fx/material/fx_smoke_026.mat";

            /// <summary>
            /// fx_smoke_026_a.mat follows fx_smoke_026.mat because the dot sorts before the
            /// underscore.
            /// </summary>
            public const string fx_smoke_026_a_mat = "fx_smoke_026_a.mat";
            public const string fx_smoke_026_a_mat_assetPath = "combat/art/fx/material/fx_smoke_026_a.mat";

            /// <summary>
            /// fx_star_000 is a single entry numbered from zero.
            /// </summary>
            public const string fx_star_000_mat = "fx_star_000.mat";
            public const string fx_star_000_mat_assetPath = "combat/art/fx/material/fx_star_000.mat";

            /// <summary>
            /// fx_tiao lists 001 to 003, and fx_tishikuang after it lists 001 and 002.
            /// </summary>
            public const string fx_tiao_001_mat = "fx_tiao_001.mat";
            public const string fx_tiao_001_mat_assetPath = "combat/art/fx/material/fx_tiao_001.mat";

            public const string fx_tiao_002_mat = "fx_tiao_002.mat";
            public const string fx_tiao_002_mat_assetPath = "combat/art/fx/material/fx_tiao_002.mat";

            public const string fx_tiao_003_mat = "fx_tiao_003.mat";
            public const string fx_tiao_003_mat_assetPath = "combat/art/fx/material/fx_tiao_003.mat";

            public const string fx_tishikuang_001_mat = "fx_tishikuang_001.mat";
            public const string fx_tishikuang_001_mat_assetPath = "combat/art/fx/material/fx_tishikuang_001.mat";

            public const string fx_tishikuang_002_mat = "fx_tishikuang_002.mat";
            public const string fx_tishikuang_002_mat_assetPath = "combat/art/fx/material/fx_tishikuang_002.mat";

            /// <summary>
            /// fx_trail holds 30 entries between 001 and 037, with a lettered 015_a and a 022_a
            /// family of two. Numbers such as 002, 005, 007, 012, 027 and 029 to 032 are skipped.
            /// </summary>
            public const string fx_trail_001_mat = "fx_trail_001.mat";
            public const string fx_trail_001_mat_assetPath = "combat/art/fx/material/fx_trail_001.mat";

            public const string fx_trail_003_mat = "fx_trail_003.mat";
            public const string fx_trail_003_mat_assetPath = "combat/art/fx/material/fx_trail_003.mat";

            public const string fx_trail_004_mat = "fx_trail_004.mat";
            public const string fx_trail_004_mat_assetPath = "combat/art/fx/material/fx_trail_004.mat";

            public const string fx_trail_006_mat = "fx_trail_006.mat";
            public const string fx_trail_006_mat_assetPath = "combat/art/fx/material/fx_trail_006.mat";

            public const string fx_trail_008_mat = "fx_trail_008.mat";
            public const string fx_trail_008_mat_assetPath = "combat/art/fx/material/fx_trail_008.mat";

            public const string fx_trail_009_mat = "fx_trail_009.mat";
            public const string fx_trail_009_mat_assetPath = "combat/art/fx/material/fx_trail_009.mat";

            public const string fx_trail_010_mat = "fx_trail_010.mat";
            public const string fx_trail_010_mat_assetPath = "combat/art/fx/material/fx_trail_010.mat";

            public const string fx_trail_011_mat = "fx_trail_011.mat";
            public const string fx_trail_011_mat_assetPath = "combat/art/fx/material/fx_trail_011.mat";

            public const string fx_trail_013_mat = "fx_trail_013.mat";
            public const string fx_trail_013_mat_assetPath = "combat/art/fx/material/fx_trail_013.mat";

            public const string fx_trail_014_mat = "fx_trail_014.mat";
            public const string fx_trail_014_mat_assetPath = "combat/art/fx/material/fx_trail_014.mat";

            public const string fx_trail_015_mat = "fx_trail_015.mat";
            public const string fx_trail_015_mat_assetPath = "combat/art/fx/material/fx_trail_015.mat";

            /// <summary>
            /// fx_trail_015_a.mat sits between 015 and 016, following the dot-before-underscore
            /// order.
            /// </summary>
            public const string fx_trail_015_a_mat = "fx_trail_015_a.mat";
            public const string fx_trail_015_a_mat_assetPath = "combat/art/fx/material/fx_trail_015_a.mat";

            public const string fx_trail_016_mat = "fx_trail_016.mat";
            public const string fx_trail_016_mat_assetPath = "combat/art/fx/material/fx_trail_016.mat";

            public const string fx_trail_017_mat = "fx_trail_017.mat";
            public const string fx_trail_017_mat_assetPath = "combat/art/fx/material/fx_trail_017.mat";

            public const string fx_trail_018_mat = "fx_trail_018.mat";
            public const string fx_trail_018_mat_assetPath = "combat/art/fx/material/fx_trail_018.mat";

            public const string fx_trail_019_mat = "fx_trail_019.mat";
            public const string fx_trail_019_mat_assetPath = "combat/art/fx/material/fx_trail_019.mat";

            public const string fx_trail_020_mat = "fx_trail_020.mat";
            public const string fx_trail_020_mat_assetPath = "combat/art/fx/material/fx_trail_020.mat";

            public const string fx_trail_021_mat = "fx_trail_021.mat";
            public const string fx_trail_021_mat_assetPath = "combat/art/fx/material/fx_trail_021.mat";

            public const string fx_trail_022_mat = "fx_trail_022.mat";
            public const string fx_trail_022_mat_assetPath = "combat/art/fx/material/fx_trail_022.mat";

            /// <summary>
            /// fx_trail_022_a 1.mat comes before fx_trail_022_a.mat because the space sorts before
            /// the dot. Both follow fx_trail_022.mat because the dot in 022.mat sorts before the
            /// underscore in 022_a.
            /// </summary>
            public const string fx_trail_022_a_1_mat = "fx_trail_022_a 1.mat";
            public const string fx_trail_022_a_1_mat_assetPath = "combat/art/fx/material/fx_trail_022_a 1.mat";

            public const string fx_trail_022_a_mat = "fx_trail_022_a.mat";
            public const string fx_trail_022_a_mat_assetPath = "combat/art/fx/material/fx_trail_022_a.mat";

            public const string fx_trail_023_mat = "fx_trail_023.mat";
            public const string fx_trail_023_mat_assetPath = "combat/art/fx/material/fx_trail_023.mat";

            public const string fx_trail_024_mat = "fx_trail_024.mat";
            public const string fx_trail_024_mat_assetPath = "combat/art/fx/material/fx_trail_024.mat";

            public const string fx_trail_025_mat = "fx_trail_025.mat";
            public const string fx_trail_025_mat_assetPath = "combat/art/fx/material/fx_trail_025.mat";

            public const string fx_trail_026_mat = "fx_trail_026.mat";
            public const string fx_trail_026_mat_assetPath = "combat/art/fx/material/fx_trail_026.mat";

            /// <summary>
            /// After 028 the series jumps to 033, and later from 034 to 036.
            /// </summary>
            public const string fx_trail_028_mat = "fx_trail_028.mat";
            public const string fx_trail_028_mat_assetPath = "combat/art/fx/material/fx_trail_028.mat";

            public const string fx_trail_033_mat = "fx_trail_033.mat";
            public const string fx_trail_033_mat_assetPath = "combat/art/fx/material/fx_trail_033.mat";

            public const string fx_trail_034_mat = "fx_trail_034.mat";
            public const string fx_trail_034_mat_assetPath = "combat/art/fx/material/fx_trail_034.mat";

            public const string fx_trail_036_mat = "fx_trail_036.mat";
            public const string fx_trail_036_mat_assetPath = "combat/art/fx/material/fx_trail_036.mat";

            public const string fx_trail_037_mat = "fx_trail_037.mat";
            public const string fx_trail_037_mat_assetPath = "combat/art/fx/material/fx_trail_037.mat";

            /// <summary>
            /// fx_tubiao runs 001 to 018 without skipping any number, and a separate DX series with
            /// its own counter follows it.
            /// </summary>
            public const string fx_tubiao_001_mat = "fx_tubiao_001.mat";
            public const string fx_tubiao_001_mat_assetPath = "combat/art/fx/material/fx_tubiao_001.mat";

            public const string fx_tubiao_002_mat = "fx_tubiao_002.mat";
            public const string fx_tubiao_002_mat_assetPath = "combat/art/fx/material/fx_tubiao_002.mat";

            public const string fx_tubiao_003_mat = "fx_tubiao_003.mat";
            public const string fx_tubiao_003_mat_assetPath = "combat/art/fx/material/fx_tubiao_003.mat";

            public const string fx_tubiao_004_mat = "fx_tubiao_004.mat";
            public const string fx_tubiao_004_mat_assetPath = "combat/art/fx/material/fx_tubiao_004.mat";

            public const string fx_tubiao_005_mat = "fx_tubiao_005.mat";
            public const string fx_tubiao_005_mat_assetPath = "combat/art/fx/material/fx_tubiao_005.mat";

            public const string fx_tubiao_006_mat = "fx_tubiao_006.mat";
            public const string fx_tubiao_006_mat_assetPath = "combat/art/fx/material/fx_tubiao_006.mat";

            public const string fx_tubiao_007_mat = "fx_tubiao_007.mat";
            public const string fx_tubiao_007_mat_assetPath = "combat/art/fx/material/fx_tubiao_007.mat";

            public const string fx_tubiao_008_mat = "fx_tubiao_008.mat";
            public const string fx_tubiao_008_mat_assetPath = "combat/art/fx/material/fx_tubiao_008.mat";

            public const string fx_tubiao_009_mat = "fx_tubiao_009.mat";
            public const string fx_tubiao_009_mat_assetPath = "combat/art/fx/material/fx_tubiao_009.mat";

            public const string fx_tubiao_010_mat = "fx_tubiao_010.mat";
            public const string fx_tubiao_010_mat_assetPath = "combat/art/fx/material/fx_tubiao_010.mat";

            public const string fx_tubiao_011_mat = "fx_tubiao_011.mat";
            public const string fx_tubiao_011_mat_assetPath = "combat/art/fx/material/fx_tubiao_011.mat";

            public const string fx_tubiao_012_mat = "fx_tubiao_012.mat";
            public const string fx_tubiao_012_mat_assetPath = "combat/art/fx/material/fx_tubiao_012.mat";

            public const string fx_tubiao_013_mat = "fx_tubiao_013.mat";
            public const string fx_tubiao_013_mat_assetPath = "combat/art/fx/material/fx_tubiao_013.mat";

            public const string fx_tubiao_014_mat = "fx_tubiao_014.mat";
            public const string fx_tubiao_014_mat_assetPath = "combat/art/fx/material/fx_tubiao_014.mat";

            public const string fx_tubiao_015_mat = "fx_tubiao_015.mat";
            public const string fx_tubiao_015_mat_assetPath = "combat/art/fx/material/fx_tubiao_015.mat";

            public const string fx_tubiao_016_mat = "fx_tubiao_016.mat";
            public const string fx_tubiao_016_mat_assetPath = "combat/art/fx/material/fx_tubiao_016.mat";

            public const string fx_tubiao_017_mat = "fx_tubiao_017.mat";
            public const string fx_tubiao_017_mat_assetPath = "combat/art/fx/material/fx_tubiao_017.mat";

            public const string fx_tubiao_018_mat = "fx_tubiao_018.mat";
            public const string fx_tubiao_018_mat_assetPath = "combat/art/fx/material/fx_tubiao_018.mat";

            /// <summary>
            /// The DX series counts 001 to 008 on its own and keeps the capital letters in both the
            /// identifier and the string. It sorts after the numbered tubiao entries because D
            /// comes after the digits.
            /// </summary>
            public const string fx_tubiao_DX_001_mat = "fx_tubiao_DX_001.mat";
            public const string fx_tubiao_DX_001_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_001.mat";

            public const string fx_tubiao_DX_002_mat = "fx_tubiao_DX_002.mat";
            public const string fx_tubiao_DX_002_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_002.mat";

            public const string fx_tubiao_DX_003_mat = "fx_tubiao_DX_003.mat";
            public const string fx_tubiao_DX_003_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_003.mat";

            public const string fx_tubiao_DX_004_mat = "fx_tubiao_DX_004.mat";
            public const string fx_tubiao_DX_004_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_004.mat";

            public const string fx_tubiao_DX_005_mat = "fx_tubiao_DX_005.mat";
            public const string fx_tubiao_DX_005_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_005.mat";

            public const string fx_tubiao_DX_006_mat = "fx_tubiao_DX_006.mat";
            public const string fx_tubiao_DX_006_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_006.mat";

            public const string fx_tubiao_DX_007_mat = "fx_tubiao_DX_007.mat";
            public const string fx_tubiao_DX_007_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_007.mat";

            public const string fx_tubiao_DX_008_mat = "fx_tubiao_DX_008.mat";
            public const string fx_tubiao_DX_008_mat_assetPath = "combat/art/fx/material/fx_tubiao_DX_008.mat";

            /// <summary>
            /// fx_uv_tiao 1.mat and fx_uv_tiao.mat form a spaced-copy pair. They are distinct from
            /// the fx_tiao series, whose names have no uv_ part.
            /// </summary>
            public const string fx_uv_tiao_1_mat = "fx_uv_tiao 1.mat";
            public const string fx_uv_tiao_1_mat_assetPath = "combat/art/fx/material/fx_uv_tiao 1.mat";

            public const string fx_uv_tiao_mat = "fx_uv_tiao.mat";
            public const string fx_uv_tiao_mat_assetPath = "combat/art/fx/material/fx_uv_tiao.mat";

            /// <summary>
            /// fx_victory.mat comes before fx_victory_001.mat, again because a dot sorts before an
            /// underscore, and the numbered entries 001 to 003 follow.
            /// </summary>
            public const string fx_victory_mat = "fx_victory.mat";
            public const string fx_victory_mat_assetPath = "combat/art/fx/material/fx_victory.mat";

            public const string fx_victory_001_mat = "fx_victory_001.mat";
            public const string fx_victory_001_mat_assetPath = "combat/art/fx/material/fx_victory_001.mat";

            public const string fx_victory_002_mat = "fx_victory_002.mat";
            public const string fx_victory_002_mat_assetPath = "combat/art/fx/material/fx_victory_002.mat";

            public const string fx_victory_003_mat = "fx_victory_003.mat";
            public const string fx_victory_003_mat_assetPath = "combat/art/fx/material/fx_victory_003.mat";

            /// <summary>
            /// fx_xingyun_001 comes before fx_xing_000 when letters are compared upper-cased: Y
            /// (0x59) sorts before the underscore (0x5F). This is the same effect seen with
            /// fx_jiantou and fx_jian.
            /// </summary>
            public const string fx_xingyun_001_mat = "fx_xingyun_001.mat";
            public const string fx_xingyun_001_mat_assetPath = "combat/art/fx/material/fx_xingyun_001.mat";

            public const string fx_xing_000_mat = "fx_xing_000.mat";
            public const string fx_xing_000_mat_assetPath = "combat/art/fx/material/fx_xing_000.mat";

            /// <summary>
            /// Four-name layout again: the spaced copy, the plain name, the spaced _en copy, and
            /// the plain _en name.
            /// </summary>
            public const string fx_xinyang_1_mat = "fx_xinyang 1.mat";
            public const string fx_xinyang_1_mat_assetPath = "combat/art/fx/material/fx_xinyang 1.mat";

            public const string fx_xinyang_mat = "fx_xinyang.mat";
            public const string fx_xinyang_mat_assetPath = "combat/art/fx/material/fx_xinyang.mat";

            public const string fx_xinyang_en_1_mat = "fx_xinyang_en 1.mat";
            public const string fx_xinyang_en_1_mat_assetPath = "combat/art/fx/material/fx_xinyang_en 1.mat";

            public const string fx_xinyang_en_mat = "fx_xinyang_en.mat";
            public const string fx_xinyang_en_mat_assetPath = "combat/art/fx/material/fx_xinyang_en.mat";

            /// <summary>
            /// fx_yumao_001 is a single entry.
            /// </summary>
            public const string fx_yumao_001_mat = "fx_yumao_001.mat";
            public const string fx_yumao_001_mat_assetPath = "combat/art/fx/material/fx_yumao_001.mat";

            /// <summary>
            /// Two spaced copies, 1 and 2, come before the plain fx_zhanchangbian.mat, by the
            /// space-before-dot order.
            /// </summary>
            public const string fx_zhanchangbian_1_mat = "fx_zhanchangbian 1.mat";
            public const string fx_zhanchangbian_1_mat_assetPath = "combat/art/fx/material/fx_zhanchangbian 1.mat";

            public const string fx_zhanchangbian_2_mat = "fx_zhanchangbian 2.mat";
            public const string fx_zhanchangbian_2_mat_assetPath = "combat/art/fx/material/fx_zhanchangbian 2.mat";

            public const string fx_zhanchangbian_mat = "fx_zhanchangbian.mat";
            public const string fx_zhanchangbian_mat_assetPath = "combat/art/fx/material/fx_zhanchangbian.mat";

            /// <summary>
            /// The only .prefab entry, and the only identifier here that leaves out the extension:
            /// the constant is fx_zhanchangkuang, not fx_zhanchangkuang_prefab. Code that expects
            /// every name constant to end in an extension part will not match this one.
            /// </summary>
            public const string fx_zhanchangkuang = "fx_zhanchangkuang.prefab";
            /// <summary>
            /// The path ends with .prefab even though the identifier does not show it, so the file
            /// type must be read from the string, not from the constant's name.
            /// </summary>
            public const string fx_zhanchangkuang_assetPath = "combat/art/fx/material/fx_zhanchangkuang.prefab";

            /// <summary>
            /// fx_zhishijiantou runs 001 to 006 without skipping any number.
            /// </summary>
            public const string fx_zhishijiantou_001_mat = "fx_zhishijiantou_001.mat";
            public const string fx_zhishijiantou_001_mat_assetPath = "combat/art/fx/material/fx_zhishijiantou_001.mat";

            public const string fx_zhishijiantou_002_mat = "fx_zhishijiantou_002.mat";
            public const string fx_zhishijiantou_002_mat_assetPath = "combat/art/fx/material/fx_zhishijiantou_002.mat";

            public const string fx_zhishijiantou_003_mat = "fx_zhishijiantou_003.mat";
            public const string fx_zhishijiantou_003_mat_assetPath = "combat/art/fx/material/fx_zhishijiantou_003.mat";

            public const string fx_zhishijiantou_004_mat = "fx_zhishijiantou_004.mat";
            public const string fx_zhishijiantou_004_mat_assetPath = "combat/art/fx/material/fx_zhishijiantou_004.mat";

            public const string fx_zhishijiantou_005_mat = "fx_zhishijiantou_005.mat";
            public const string fx_zhishijiantou_005_mat_assetPath = "combat/art/fx/material/fx_zhishijiantou_005.mat";

            public const string fx_zhishijiantou_006_mat = "fx_zhishijiantou_006.mat";
            public const string fx_zhishijiantou_006_mat_assetPath = "combat/art/fx/material/fx_zhishijiantou_006.mat";

            /// <summary>
            /// Four-name layout as with fx_huangxie. The spaced copies fx_zhixu 1.mat and
            /// fx_zhixu_en 1.mat keep their spaces in both the name strings and the paths.
            /// </summary>
            public const string fx_zhixu_1_mat = "fx_zhixu 1.mat";
            public const string fx_zhixu_1_mat_assetPath = "combat/art/fx/material/fx_zhixu 1.mat";

            public const string fx_zhixu_mat = "fx_zhixu.mat";
            public const string fx_zhixu_mat_assetPath = "combat/art/fx/material/fx_zhixu.mat";

            public const string fx_zhixu_en_1_mat = "fx_zhixu_en 1.mat";
            public const string fx_zhixu_en_1_mat_assetPath = "combat/art/fx/material/fx_zhixu_en 1.mat";

            public const string fx_zhixu_en_mat = "fx_zhixu_en.mat";
            public const string fx_zhixu_en_mat_assetPath = "combat/art/fx/material/fx_zhixu_en.mat";

            /// <summary>
            /// fx_zhuahen_001 is a single entry.
            /// </summary>
            public const string fx_zhuahen_001_mat = "fx_zhuahen_001.mat";
            public const string fx_zhuahen_001_mat_assetPath = "combat/art/fx/material/fx_zhuahen_001.mat";

            /// <summary>
            /// Four-name layout once more, in the same order as the fx_huangxie, fx_mofa,
            /// fx_xinyang and fx_zhixu families.
            /// </summary>
            public const string fx_ziyou_1_mat = "fx_ziyou 1.mat";
            public const string fx_ziyou_1_mat_assetPath = "combat/art/fx/material/fx_ziyou 1.mat";

            public const string fx_ziyou_mat = "fx_ziyou.mat";
            public const string fx_ziyou_mat_assetPath = "combat/art/fx/material/fx_ziyou.mat";

            public const string fx_ziyou_en_1_mat = "fx_ziyou_en 1.mat";
            public const string fx_ziyou_en_1_mat_assetPath = "combat/art/fx/material/fx_ziyou_en 1.mat";

            public const string fx_ziyou_en_mat = "fx_ziyou_en.mat";
            public const string fx_ziyou_en_mat_assetPath = "combat/art/fx/material/fx_ziyou_en.mat";

            /// <summary>
            /// fx_zuanshibian runs 001 to 005 without skipping any number.
            /// </summary>
            public const string fx_zuanshibian_001_mat = "fx_zuanshibian_001.mat";
            public const string fx_zuanshibian_001_mat_assetPath = "combat/art/fx/material/fx_zuanshibian_001.mat";

            public const string fx_zuanshibian_002_mat = "fx_zuanshibian_002.mat";
            public const string fx_zuanshibian_002_mat_assetPath = "combat/art/fx/material/fx_zuanshibian_002.mat";

            public const string fx_zuanshibian_003_mat = "fx_zuanshibian_003.mat";
            public const string fx_zuanshibian_003_mat_assetPath = "combat/art/fx/material/fx_zuanshibian_003.mat";

            public const string fx_zuanshibian_004_mat = "fx_zuanshibian_004.mat";
            public const string fx_zuanshibian_004_mat_assetPath = "combat/art/fx/material/fx_zuanshibian_004.mat";

            public const string fx_zuanshibian_005_mat = "fx_zuanshibian_005.mat";
            public const string fx_zuanshibian_005_mat_assetPath = "combat/art/fx/material/fx_zuanshibian_005.mat";

            /// <summary>
            /// New Material.mat starts with a capital letter and has a space between two words, not
            /// before a copy number. The identifier New_Material_mat keeps the capitals and turns
            /// the space into an underscore. It comes after all fx_ names because N follows F when
            /// letters are compared upper-cased.
            /// </summary>
            public const string New_Material_mat = "New Material.mat";
            public const string New_Material_mat_assetPath = "combat/art/fx/material/New Material.mat";

            /// <summary>
            /// The Smoke3cg_uv copies end the list, since S follows N. Their identifiers turn the
            /// space before each copy number into an underscore, giving Smoke3cg_uv_1_mat and
            /// Smoke3cg_uv_2_mat.
            /// </summary>
            public const string Smoke3cg_uv_1_mat = "Smoke3cg_uv 1.mat";
            public const string Smoke3cg_uv_1_mat_assetPath = "combat/art/fx/material/Smoke3cg_uv 1.mat";

            public const string Smoke3cg_uv_2_mat = "Smoke3cg_uv 2.mat";
            public const string Smoke3cg_uv_2_mat_assetPath = "combat/art/fx/material/Smoke3cg_uv 2.mat";
        }
    }
}

#pragma warning disable 1591

namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Glow group: 24 file pairs, .tga and .png, whose asset paths all sit under
        /// combat/art/fx/texture/glow/. Every member is const, so it is read through the type name
        /// and needs no instance.
        /// </summary>
        public sealed class COMBAT_ART_FX_TEXTURE_GLOW
        {

            /// <summary>
            /// Its text with .ab removed is the folder prefix of every _assetPath below, so glow.ab
            /// pairs with glow/fx_dilie_002.tga. Renaming it means rewriting all 24 paths in step.
            /// Being const, the value is copied into each compiled caller, so a change reaches only
            /// code that is rebuilt.
            /// </summary>
            public const string NAME                                = "combat/art/fx/texture/glow.ab";
            /// <summary>
            /// Each constant name is the file name with its dot turned into an underscore, so
            /// fx_dilie_002.tga becomes fx_dilie_002_tga. Keeping the extension in the identifier
            /// lets files that share a base name but differ in extension each get their own
            /// constant.
            /// </summary>
            public const string fx_dilie_002_tga                    = "fx_dilie_002.tga";
            /// <summary>
            /// The _assetPath twin prefixes the bare name with its folder:
            /// combat/art/fx/texture/glow plus a slash plus fx_dilie_002.tga. Both strings are
            /// separate literals, so a file rename must update both; nothing checks that they
            /// agree.
            /// </summary>
            public const string fx_dilie_002_tga_assetPath          = "combat/art/fx/texture/glow/fx_dilie_002.tga";
            public const string fx_dilie_003_png                    = "fx_dilie_003.png";
            public const string fx_dilie_003_png_assetPath          = "combat/art/fx/texture/glow/fx_dilie_003.png";
            public const string fx_dilie_004_png                    = "fx_dilie_004.png";
            public const string fx_dilie_004_png_assetPath          = "combat/art/fx/texture/glow/fx_dilie_004.png";
            public const string fx_glow_001_png                     = "fx_glow_001.png";
            public const string fx_glow_001_png_assetPath           = "combat/art/fx/texture/glow/fx_glow_001.png";
            /// <summary>
            /// fx_glow_001 exists as both .png and .tga, and the _png and _tga suffixes keep the
            /// two constants distinct. Entries are listed in ascending ordinal order of file name,
            /// so the png comes before the tga for the same base.
            /// </summary>
            public const string fx_glow_001_tga                     = "fx_glow_001.tga";
            public const string fx_glow_001_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_001.tga";
            public const string fx_glow_002_png                     = "fx_glow_002.png";
            public const string fx_glow_002_png_assetPath           = "combat/art/fx/texture/glow/fx_glow_002.png";
            public const string fx_glow_003_tga                     = "fx_glow_003.tga";
            public const string fx_glow_003_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_003.tga";
            public const string fx_glow_004_png                     = "fx_glow_004.png";
            public const string fx_glow_004_png_assetPath           = "combat/art/fx/texture/glow/fx_glow_004.png";
            public const string fx_glow_004_tga                     = "fx_glow_004.tga";
            public const string fx_glow_004_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_004.tga";
            public const string fx_glow_005_tga                     = "fx_glow_005.tga";
            public const string fx_glow_005_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_005.tga";
            /// <summary>
            /// Numbers jump from 005 to 009 here. The list follows the files that are named, so
            /// there is no index to loop over; each file is reached through its own constant.
            /// </summary>
            public const string fx_glow_009_tga                     = "fx_glow_009.tga";
            public const string fx_glow_009_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_009.tga";
            public const string fx_glow_010_tga                     = "fx_glow_010.tga";
            public const string fx_glow_010_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_010.tga";
            public const string fx_glow_011_tga                     = "fx_glow_011.tga";
            public const string fx_glow_011_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_011.tga";
            public const string fx_glow_012_tga                     = "fx_glow_012.tga";
            public const string fx_glow_012_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_012.tga";
            public const string fx_glow_013_tga                     = "fx_glow_013.tga";
            public const string fx_glow_013_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_013.tga";
            public const string fx_glow_014_tga                     = "fx_glow_014.tga";
            public const string fx_glow_014_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_014.tga";
            public const string fx_glow_015_tga                     = "fx_glow_015.tga";
            public const string fx_glow_015_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_015.tga";
            public const string fx_glow_016_png                     = "fx_glow_016.png";
            public const string fx_glow_016_png_assetPath           = "combat/art/fx/texture/glow/fx_glow_016.png";
            public const string fx_glow_016_tga                     = "fx_glow_016.tga";
            public const string fx_glow_016_tga_assetPath           = "combat/art/fx/texture/glow/fx_glow_016.tga";
            public const string fx_glow_017_png                     = "fx_glow_017.png";
            public const string fx_glow_017_png_assetPath           = "combat/art/fx/texture/glow/fx_glow_017.png";
            /// <summary>
            /// The prefix comes from the group, not from the file name pattern, so fx_lizi and
            /// fx_smoke entries share the glow folder just like the fx_glow ones.
            /// </summary>
            public const string fx_lizi_001_tga                     = "fx_lizi_001.tga";
            public const string fx_lizi_001_tga_assetPath           = "combat/art/fx/texture/glow/fx_lizi_001.tga";
            public const string fx_lizi_002_tga                     = "fx_lizi_002.tga";
            public const string fx_lizi_002_tga_assetPath           = "combat/art/fx/texture/glow/fx_lizi_002.tga";
            public const string fx_lizi_003_tga                     = "fx_lizi_003.tga";
            public const string fx_lizi_003_tga_assetPath           = "combat/art/fx/texture/glow/fx_lizi_003.tga";
            public const string fx_smoke_001_tga                    = "fx_smoke_001.tga";
            public const string fx_smoke_001_tga_assetPath          = "combat/art/fx/texture/glow/fx_smoke_001.tga";
        }
        /// <summary>
        /// Mask group: 48 file pairs laid out like the glow group, with folder
        /// combat/art/fx/texture/mask taken from its NAME.
        /// </summary>
        public sealed class COMBAT_ART_FX_TEXTURE_MASK
        {

            /// <summary>
            /// Because these are const strings, they can serve as switch case labels or as
            /// attribute arguments, which static readonly fields cannot. Turning them into
            /// non-const fields would break any such use.
            /// </summary>
            public const string NAME                                = "combat/art/fx/texture/mask.ab";
            /// <summary>
            /// fx_circle_000.png sorts before every fx_mask entry, which is why it opens the list.
            /// Membership follows the folder, so a file not named fx_mask still belongs to this
            /// group.
            /// </summary>
            public const string fx_circle_000_png                   = "fx_circle_000.png";
            public const string fx_circle_000_png_assetPath         = "combat/art/fx/texture/mask/fx_circle_000.png";
            public const string fx_mask_001_tga                     = "fx_mask_001.tga";
            public const string fx_mask_001_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_001.tga";
            public const string fx_mask_002_tga                     = "fx_mask_002.tga";
            public const string fx_mask_002_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_002.tga";
            public const string fx_mask_006_tga                     = "fx_mask_006.tga";
            public const string fx_mask_006_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_006.tga";
            public const string fx_mask_008_tga                     = "fx_mask_008.tga";
            public const string fx_mask_008_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_008.tga";
            public const string fx_mask_011_tga                     = "fx_mask_011.tga";
            public const string fx_mask_011_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_011.tga";
            public const string fx_mask_012_tga                     = "fx_mask_012.tga";
            public const string fx_mask_012_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_012.tga";
            public const string fx_mask_013_tga                     = "fx_mask_013.tga";
            public const string fx_mask_013_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_013.tga";
            public const string fx_mask_014_tga                     = "fx_mask_014.tga";
            public const string fx_mask_014_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_014.tga";
            /// <summary>
            /// Letter suffixes carry straight into the identifier, so fx_mask_014_a.tga gives
            /// fx_mask_014_a_tga. It is listed after fx_mask_014_tga because '.' orders before '_'
            /// in an ordinal comparison.
            /// </summary>
            public const string fx_mask_014_a_tga                   = "fx_mask_014_a.tga";
            public const string fx_mask_014_a_tga_assetPath         = "combat/art/fx/texture/mask/fx_mask_014_a.tga";
            public const string fx_mask_014_b_tga                   = "fx_mask_014_b.tga";
            public const string fx_mask_014_b_tga_assetPath         = "combat/art/fx/texture/mask/fx_mask_014_b.tga";
            public const string fx_mask_015_tga                     = "fx_mask_015.tga";
            public const string fx_mask_015_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_015.tga";
            public const string fx_mask_015_a_tga                   = "fx_mask_015_a.tga";
            public const string fx_mask_015_a_tga_assetPath         = "combat/art/fx/texture/mask/fx_mask_015_a.tga";
            public const string fx_mask_015_b_tga                   = "fx_mask_015_b.tga";
            public const string fx_mask_015_b_tga_assetPath         = "combat/art/fx/texture/mask/fx_mask_015_b.tga";
            public const string fx_mask_015_c_tga                   = "fx_mask_015_c.tga";
            public const string fx_mask_015_c_tga_assetPath         = "combat/art/fx/texture/mask/fx_mask_015_c.tga";
            public const string fx_mask_016_tga                     = "fx_mask_016.tga";
            public const string fx_mask_016_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_016.tga";
            public const string fx_mask_017_tga                     = "fx_mask_017.tga";
            public const string fx_mask_017_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_017.tga";
            public const string fx_mask_018_tga                     = "fx_mask_018.tga";
            public const string fx_mask_018_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_018.tga";
            public const string fx_mask_018_a_tga                   = "fx_mask_018_a.tga";
            public const string fx_mask_018_a_tga_assetPath         = "combat/art/fx/texture/mask/fx_mask_018_a.tga";
            public const string fx_mask_019_tga                     = "fx_mask_019.tga";
            public const string fx_mask_019_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_019.tga";
            public const string fx_mask_020_tga                     = "fx_mask_020.tga";
            public const string fx_mask_020_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_020.tga";
            public const string fx_mask_021_tga                     = "fx_mask_021.tga";
            public const string fx_mask_021_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_021.tga";
            public const string fx_mask_022_tga                     = "fx_mask_022.tga";
            public const string fx_mask_022_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_022.tga";
            public const string fx_mask_023_tga                     = "fx_mask_023.tga";
            public const string fx_mask_023_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_023.tga";
            public const string fx_mask_024_tga                     = "fx_mask_024.tga";
            public const string fx_mask_024_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_024.tga";
            public const string fx_mask_025_tga                     = "fx_mask_025.tga";
            public const string fx_mask_025_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_025.tga";
            public const string fx_mask_026_tga                     = "fx_mask_026.tga";
            public const string fx_mask_026_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_026.tga";
            public const string fx_mask_027_tga                     = "fx_mask_027.tga";
            public const string fx_mask_027_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_027.tga";
            public const string fx_mask_028_tga                     = "fx_mask_028.tga";
            public const string fx_mask_028_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_028.tga";
            public const string fx_mask_029_tga                     = "fx_mask_029.tga";
            public const string fx_mask_029_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_029.tga";
            /// <summary>
            /// A numeric suffix is handled the same way: fx_mask_029_1.tga becomes
            /// fx_mask_029_1_tga. C# identifiers may hold digits after the first character, so no
            /// escaping is needed.
            /// </summary>
            public const string fx_mask_029_1_tga                   = "fx_mask_029_1.tga";
            public const string fx_mask_029_1_tga_assetPath         = "combat/art/fx/texture/mask/fx_mask_029_1.tga";
            public const string fx_mask_030_tga                     = "fx_mask_030.tga";
            public const string fx_mask_030_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_030.tga";
            public const string fx_mask_031_tga                     = "fx_mask_031.tga";
            public const string fx_mask_031_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_031.tga";
            public const string fx_mask_038_tga                     = "fx_mask_038.tga";
            public const string fx_mask_038_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_038.tga";
            public const string fx_mask_039_tga                     = "fx_mask_039.tga";
            public const string fx_mask_039_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_039.tga";
            public const string fx_mask_040_tga                     = "fx_mask_040.tga";
            public const string fx_mask_040_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_040.tga";
            public const string fx_mask_041_tga                     = "fx_mask_041.tga";
            public const string fx_mask_041_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_041.tga";
            public const string fx_mask_042_tga                     = "fx_mask_042.tga";
            public const string fx_mask_042_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_042.tga";
            public const string fx_mask_043_tga                     = "fx_mask_043.tga";
            public const string fx_mask_043_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_043.tga";
            public const string fx_mask_045_tga                     = "fx_mask_045.tga";
            public const string fx_mask_045_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_045.tga";
            public const string fx_mask_046_tga                     = "fx_mask_046.tga";
            public const string fx_mask_046_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_046.tga";
            public const string fx_mask_047_tga                     = "fx_mask_047.tga";
            public const string fx_mask_047_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_047.tga";
            public const string fx_mask_048_tga                     = "fx_mask_048.tga";
            public const string fx_mask_048_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_048.tga";
            public const string fx_mask_049_tga                     = "fx_mask_049.tga";
            public const string fx_mask_049_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_049.tga";
            public const string fx_mask_050_tga                     = "fx_mask_050.tga";
            public const string fx_mask_050_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_050.tga";
            public const string fx_mask_051_tga                     = "fx_mask_051.tga";
            public const string fx_mask_051_tga_assetPath           = "combat/art/fx/texture/mask/fx_mask_051.tga";
            /// <summary>
            /// This file name has two digits, fx_mask_53.png, and the constant keeps it as written.
            /// In ordinal order it follows fx_mask_051 because the character 0 precedes 5.
            /// </summary>
            public const string fx_mask_53_png                      = "fx_mask_53.png";
            public const string fx_mask_53_png_assetPath            = "combat/art/fx/texture/mask/fx_mask_53.png";
            /// <summary>
            /// The upper-case O is kept in both the identifier and the path. C# identifiers are
            /// case-sensitive, so a lower-case spelling would name a different member that does not
            /// exist here.
            /// </summary>
            public const string img_tech_icon_O_tga                 = "img_tech_icon_O.tga";
            public const string img_tech_icon_O_tga_assetPath       = "combat/art/fx/texture/mask/img_tech_icon_O.tga";
        }
        /// <summary>
        /// Noise group: 18 file pairs under combat/art/fx/texture/noise, laid out like the two
        /// groups above.
        /// </summary>
        public sealed class COMBAT_ART_FX_TEXTURE_NOISE
        {

            /// <summary>
            /// NAME and each path are plain literals, and the compiler derives neither from the
            /// other. The noise/ prefix in every _assetPath below is repeated by hand and must
            /// match NAME with .ab removed.
            /// </summary>
            public const string NAME                                = "combat/art/fx/texture/noise.ab";
            public const string fx_noise_001_tga                    = "fx_noise_001.tga";
            public const string fx_noise_001_tga_assetPath          = "combat/art/fx/texture/noise/fx_noise_001.tga";
            public const string fx_noise_002_png                    = "fx_noise_002.png";
            public const string fx_noise_002_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_002.png";
            /// <summary>
            /// Several noise files appear as both .png and .tga, numbers 002 to 005. Each gets its
            /// own pair of constants because the extension is part of the identifier.
            /// </summary>
            public const string fx_noise_002_tga                    = "fx_noise_002.tga";
            public const string fx_noise_002_tga_assetPath          = "combat/art/fx/texture/noise/fx_noise_002.tga";
            public const string fx_noise_003_png                    = "fx_noise_003.png";
            public const string fx_noise_003_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_003.png";
            public const string fx_noise_003_tga                    = "fx_noise_003.tga";
            public const string fx_noise_003_tga_assetPath          = "combat/art/fx/texture/noise/fx_noise_003.tga";
            public const string fx_noise_004_png                    = "fx_noise_004.png";
            public const string fx_noise_004_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_004.png";
            public const string fx_noise_004_tga                    = "fx_noise_004.tga";
            public const string fx_noise_004_tga_assetPath          = "combat/art/fx/texture/noise/fx_noise_004.tga";
            public const string fx_noise_005_png                    = "fx_noise_005.png";
            public const string fx_noise_005_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_005.png";
            public const string fx_noise_005_tga                    = "fx_noise_005.tga";
            public const string fx_noise_005_tga_assetPath          = "combat/art/fx/texture/noise/fx_noise_005.tga";
            public const string fx_noise_006_tga                    = "fx_noise_006.tga";
            public const string fx_noise_006_tga_assetPath          = "combat/art/fx/texture/noise/fx_noise_006.tga";
            public const string fx_noise_008_tga                    = "fx_noise_008.tga";
            public const string fx_noise_008_tga_assetPath          = "combat/art/fx/texture/noise/fx_noise_008.tga";
            public const string fx_noise_009_png                    = "fx_noise_009.png";
            public const string fx_noise_009_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_009.png";
            public const string fx_noise_010_png                    = "fx_noise_010.png";
            public const string fx_noise_010_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_010.png";
            public const string fx_noise_011_png                    = "fx_noise_011.png";
            public const string fx_noise_011_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_011.png";
            public const string fx_noise_012_png                    = "fx_noise_012.png";
            public const string fx_noise_012_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_012.png";
            /// <summary>
            /// This is the only .dds entry in these groups. Its _dds suffix follows the same
            /// dot-to-underscore rule as png and tga.
            /// </summary>
            public const string fx_noise_013_dds                    = "fx_noise_013.dds";
            public const string fx_noise_013_dds_assetPath          = "combat/art/fx/texture/noise/fx_noise_013.dds";
            public const string fx_noise_014_png                    = "fx_noise_014.png";
            public const string fx_noise_014_png_assetPath          = "combat/art/fx/texture/noise/fx_noise_014.png";
            /// <summary>
            /// noise_10.png has no fx_ prefix but sits in the same noise folder. It comes last
            /// because n sorts after f in ordinal order, so new fx_noise entries belong above it.
            /// </summary>
            public const string noise_10_png                        = "noise_10.png";
            public const string noise_10_png_assetPath              = "combat/art/fx/texture/noise/noise_10.png";
        }
    }
}
#pragma warning restore 1591

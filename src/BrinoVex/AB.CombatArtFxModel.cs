/*
 * Maps a bundle of combat effect models to string constants, so code can name each model by a
 * compile-checked identifier instead of a literal. COMBAT_ART_FX_MODEL holds the bundle path in
 * NAME and, for each model, a pair of constants: the bare file name and the full asset path. Every
 * asset path is NAME with its ".ab" suffix replaced by "/" and then the file name, so the two
 * constants of each pair agree. Nothing here holds state or runs logic; callers read the constants
 * directly through the nested type names.
 */
namespace BrinoVex {
    public sealed partial class AB {
        public sealed partial class COMBAT_ART_FX_MATERIAL {
            /// <summary>
            /// The empty public constructor allows instances to be created, but the part shown
            /// gives them no fields, so an instance carries nothing.
            /// </summary>
            public COMBAT_ART_FX_MATERIAL() { }
        }

        /// <summary>
        /// Sealed and made only of constants, so every member is read as COMBAT_ART_FX_MODEL.member
        /// without an instance. Because the members are const, their values are copied into calling
        /// code at compile time. After changing a string, every assembly that uses it must be
        /// rebuilt to see the new value.
        /// </summary>
        public sealed class COMBAT_ART_FX_MODEL {
            public COMBAT_ART_FX_MODEL() { }

            /// <summary>
            /// Bundle path. The per-model asset paths below take this value, drop the ".ab"
            /// extension and append "/" plus the file name. For example, "combat/art/fx/model.ab"
            /// gives the prefix "combat/art/fx/model/" seen in fx_ball_001_s_FBX_assetPath.
            /// </summary>
            public const string NAME = "combat/art/fx/model.ab";

            /// <summary>
            /// Each model has two constants. The one named after the file holds the bare file name
            /// with its ".FBX" extension, and the one ending in _assetPath holds that same name
            /// under the bundle folder. When adding or renaming a model, both strings must change
            /// together.
            /// </summary>
            public const string fx_ball_001_s_FBX = "fx_ball_001_s.FBX";
            public const string fx_ball_001_s_FBX_assetPath = "combat/art/fx/model/fx_ball_001_s.FBX";
            /// <summary>
            /// Constant names follow the file name with its dot turned into an underscore, so
            /// fx_circle_001.FBX becomes fx_circle_001_FBX. The circle numbers are not contiguous
            /// (there is no 003 or 007), so names cannot be produced by counting.
            /// </summary>
            public const string fx_circle_001_FBX = "fx_circle_001.FBX";
            public const string fx_circle_001_FBX_assetPath = "combat/art/fx/model/fx_circle_001.FBX";
            public const string fx_circle_002_FBX = "fx_circle_002.FBX";
            public const string fx_circle_002_FBX_assetPath = "combat/art/fx/model/fx_circle_002.FBX";
            public const string fx_circle_004_FBX = "fx_circle_004.FBX";
            public const string fx_circle_004_FBX_assetPath = "combat/art/fx/model/fx_circle_004.FBX";
            public const string fx_circle_005_FBX = "fx_circle_005.FBX";
            public const string fx_circle_005_FBX_assetPath = "combat/art/fx/model/fx_circle_005.FBX";
            public const string fx_circle_006_FBX = "fx_circle_006.FBX";
            public const string fx_circle_006_FBX_assetPath = "combat/art/fx/model/fx_circle_006.FBX";
            public const string fx_circle_008_FBX = "fx_circle_008.FBX";
            public const string fx_circle_008_FBX_assetPath = "combat/art/fx/model/fx_circle_008.FBX";
            public const string fx_circle_009_FBX = "fx_circle_009.FBX";
            public const string fx_circle_009_FBX_assetPath = "combat/art/fx/model/fx_circle_009.FBX";
            public const string fx_circle_010_FBX = "fx_circle_010.FBX";
            public const string fx_circle_010_FBX_assetPath = "combat/art/fx/model/fx_circle_010.FBX";
            public const string fx_circle_011_FBX = "fx_circle_011.FBX";
            public const string fx_circle_011_FBX_assetPath = "combat/art/fx/model/fx_circle_011.FBX";
            public const string fx_circle_012_FBX = "fx_circle_012.FBX";
            public const string fx_circle_012_FBX_assetPath = "combat/art/fx/model/fx_circle_012.FBX";
            public const string fx_cloud_001_FBX = "fx_cloud_001.FBX";
            public const string fx_cloud_001_FBX_assetPath = "combat/art/fx/model/fx_cloud_001.FBX";
            /// <summary>
            /// The string keeps the capital D of the file name, so any case-sensitive lookup must
            /// use the value exactly as written here.
            /// </summary>
            public const string fx_Dead_001_FBX = "fx_Dead_001.FBX";
            public const string fx_Dead_001_FBX_assetPath = "combat/art/fx/model/fx_Dead_001.FBX";
            public const string fx_dimianliehen_001_FBX = "fx_dimianliehen_001.FBX";
            public const string fx_dimianliehen_001_FBX_assetPath = "combat/art/fx/model/fx_dimianliehen_001.FBX";
            public const string fx_liexi_001_FBX = "fx_liexi_001.FBX";
            public const string fx_liexi_001_FBX_assetPath = "combat/art/fx/model/fx_liexi_001.FBX";
            public const string fx_luoxuan_001_FBX = "fx_luoxuan_001.FBX";
            public const string fx_luoxuan_001_FBX_assetPath = "combat/art/fx/model/fx_luoxuan_001.FBX";
            public const string fx_luoxuan_002_FBX = "fx_luoxuan_002.FBX";
            public const string fx_luoxuan_002_FBX_assetPath = "combat/art/fx/model/fx_luoxuan_002.FBX";
            public const string fx_luoxuan_003_FBX = "fx_luoxuan_003.FBX";
            public const string fx_luoxuan_003_FBX_assetPath = "combat/art/fx/model/fx_luoxuan_003.FBX";
            /// <summary>
            /// Letter-and-number suffixes such as a01 and a02 are their own entries alongside 001
            /// to 003. The order of declarations only follows the file names and has no effect at
            /// run time.
            /// </summary>
            public const string fx_luoxuan_a01_FBX = "fx_luoxuan_a01.FBX";
            public const string fx_luoxuan_a01_FBX_assetPath = "combat/art/fx/model/fx_luoxuan_a01.FBX";
            public const string fx_luoxuan_a02_FBX = "fx_luoxuan_a02.FBX";
            public const string fx_luoxuan_a02_FBX_assetPath = "combat/art/fx/model/fx_luoxuan_a02.FBX";
            public const string fx_plane_001_FBX = "fx_plane_001.FBX";
            public const string fx_plane_001_FBX_assetPath = "combat/art/fx/model/fx_plane_001.FBX";
            public const string fx_plane_002_FBX = "fx_plane_002.FBX";
            public const string fx_plane_002_FBX_assetPath = "combat/art/fx/model/fx_plane_002.FBX";
            /// <summary>
            /// Variants with an extra suffix such as _s, _1 or _a are separate entries with their
            /// own pair of constants; they are not derived from the base name.
            /// </summary>
            public const string fx_plane_002_s_FBX = "fx_plane_002_s.FBX";
            public const string fx_plane_002_s_FBX_assetPath = "combat/art/fx/model/fx_plane_002_s.FBX";
            public const string fx_plane_003_FBX = "fx_plane_003.FBX";
            public const string fx_plane_003_FBX_assetPath = "combat/art/fx/model/fx_plane_003.FBX";
            public const string fx_plane_003_s_FBX = "fx_plane_003_s.FBX";
            public const string fx_plane_003_s_FBX_assetPath = "combat/art/fx/model/fx_plane_003_s.FBX";
            public const string fx_plane_004_FBX = "fx_plane_004.FBX";
            public const string fx_plane_004_FBX_assetPath = "combat/art/fx/model/fx_plane_004.FBX";
            public const string fx_plane_005_FBX = "fx_plane_005.FBX";
            public const string fx_plane_005_FBX_assetPath = "combat/art/fx/model/fx_plane_005.FBX";
            public const string fx_plane_006_FBX = "fx_plane_006.FBX";
            public const string fx_plane_006_FBX_assetPath = "combat/art/fx/model/fx_plane_006.FBX";
            public const string fx_plane_007_FBX = "fx_plane_007.FBX";
            public const string fx_plane_007_FBX_assetPath = "combat/art/fx/model/fx_plane_007.FBX";
            public const string fx_plane_007_s_FBX = "fx_plane_007_s.FBX";
            public const string fx_plane_007_s_FBX_assetPath = "combat/art/fx/model/fx_plane_007_s.FBX";
            public const string fx_plane_008_FBX = "fx_plane_008.FBX";
            public const string fx_plane_008_FBX_assetPath = "combat/art/fx/model/fx_plane_008.FBX";
            public const string fx_plane_009_FBX = "fx_plane_009.FBX";
            public const string fx_plane_009_FBX_assetPath = "combat/art/fx/model/fx_plane_009.FBX";
            public const string fx_plane_009_1_FBX = "fx_plane_009_1.FBX";
            public const string fx_plane_009_1_FBX_assetPath = "combat/art/fx/model/fx_plane_009_1.FBX";
            public const string fx_plane_010_FBX = "fx_plane_010.FBX";
            public const string fx_plane_010_FBX_assetPath = "combat/art/fx/model/fx_plane_010.FBX";
            public const string fx_plane_011_FBX = "fx_plane_011.FBX";
            public const string fx_plane_011_FBX_assetPath = "combat/art/fx/model/fx_plane_011.FBX";
            public const string fx_plane_012_FBX = "fx_plane_012.FBX";
            public const string fx_plane_012_FBX_assetPath = "combat/art/fx/model/fx_plane_012.FBX";
            public const string fx_plane_013_FBX = "fx_plane_013.FBX";
            public const string fx_plane_013_FBX_assetPath = "combat/art/fx/model/fx_plane_013.FBX";
            public const string fx_plane_014_FBX = "fx_plane_014.FBX";
            public const string fx_plane_014_FBX_assetPath = "combat/art/fx/model/fx_plane_014.FBX";
            public const string fx_plane_015_FBX = "fx_plane_015.FBX";
            public const string fx_plane_015_FBX_assetPath = "combat/art/fx/model/fx_plane_015.FBX";
            public const string fx_plane_016_FBX = "fx_plane_016.FBX";
            public const string fx_plane_016_FBX_assetPath = "combat/art/fx/model/fx_plane_016.FBX";
            public const string fx_plane_017_FBX = "fx_plane_017.FBX";
            public const string fx_plane_017_FBX_assetPath = "combat/art/fx/model/fx_plane_017.FBX";
            public const string fx_plane_018_FBX = "fx_plane_018.FBX";
            public const string fx_plane_018_FBX_assetPath = "combat/art/fx/model/fx_plane_018.FBX";
            /// <summary>
            /// The plane series skips 019, 022, 023 and 027, so only the numbers declared here have
            /// constants.
            /// </summary>
            public const string fx_plane_020_FBX = "fx_plane_020.FBX";
            public const string fx_plane_020_FBX_assetPath = "combat/art/fx/model/fx_plane_020.FBX";
            public const string fx_plane_021_FBX = "fx_plane_021.FBX";
            public const string fx_plane_021_FBX_assetPath = "combat/art/fx/model/fx_plane_021.FBX";
            public const string fx_plane_021_a_FBX = "fx_plane_021_a.FBX";
            public const string fx_plane_021_a_FBX_assetPath = "combat/art/fx/model/fx_plane_021_a.FBX";
            public const string fx_plane_024_FBX = "fx_plane_024.FBX";
            public const string fx_plane_024_FBX_assetPath = "combat/art/fx/model/fx_plane_024.FBX";
            public const string fx_plane_025_FBX = "fx_plane_025.FBX";
            public const string fx_plane_025_FBX_assetPath = "combat/art/fx/model/fx_plane_025.FBX";
            public const string fx_plane_026_FBX = "fx_plane_026.FBX";
            public const string fx_plane_026_FBX_assetPath = "combat/art/fx/model/fx_plane_026.FBX";
            /// <summary>
            /// Last entry. Its asset path follows the same rule: "combat/art/fx/model/" plus
            /// "fx_plane_028.FBX".
            /// </summary>
            public const string fx_plane_028_FBX = "fx_plane_028.FBX";
            public const string fx_plane_028_FBX_assetPath = "combat/art/fx/model/fx_plane_028.FBX";
        }

    }
}


/*
 * Maps image files to the bundle files that hold them, using only string constants in four sealed
 * classes nested in the partial class AB. Each class holds a NAME ending in ".ab", then pairs of a
 * short file name and a full asset path, where the path is NAME without ".ab", then "/", then the
 * short name. No method, field or constructor logic runs, so there is no shared mutable state and
 * no order of calls to respect. Callers read a constant by its qualified name and pass the NAME or
 * the asset path on to whatever loads the bundle. The partial modifier lets other declarations of
 * AB add more members alongside these groups.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// One bundle group: NAME identifies the bundle to load, and each pair of constants below
        /// names one image in it. The class only holds constants and is sealed, so it carries no
        /// state and cannot be extended.
        /// </summary>
        public sealed class CARDICON_0_1_1_2
        {
            /// <summary>
            /// NAME is the bundle file and keeps the ".ab" extension. Each asset path is NAME with
            /// ".ab" removed, then "/" and the short file name. For example, "cardicon/0_1_1_2.ab"
            /// becomes "cardicon/0_1_1_2/100004.png". If a bundle is renamed, NAME and every asset
            /// path in the group must change together, or lookups by path will miss.
            /// </summary>
            public const string NAME = "cardicon/0_1_1_2.ab";
            /// <summary>
            /// C# identifiers cannot start with a digit or contain a dot. The leading underscore
            /// and the "_png" ending make the file name usable as a member name. Each short-name
            /// constant is paired with a matching "_assetPath" constant on the next line.
            /// </summary>
            public const string _100004_png = "100004.png";
            /// <summary>
            /// Const strings are copied into every assembly that uses them when that assembly is
            /// compiled. After editing a value here, rebuild the dependent code as well, or it will
            /// keep the old string.
            /// </summary>
            public const string _100004_png_assetPath = "cardicon/0_1_1_2/100004.png";
            /// <summary>
            /// Entries run in ascending numeric order of the file name, so a new image goes between
            /// its neighbours. A second constant with an existing name, such as another _100005_png
            /// in this class, stops compilation. That is the only duplicate check these constants
            /// get.
            /// </summary>
            public const string _100005_png = "100005.png";
            public const string _100005_png_assetPath = "cardicon/0_1_1_2/100005.png";
            /// <summary>
            /// Path.GetFileName on an asset path gives back its short name. For example,
            /// Path.GetFileName("cardicon/0_1_1_2/100006.png") yields "100006.png", because "/" is
            /// accepted as a separator by .NET on every platform.
            /// </summary>
            public const string _100006_png = "100006.png";
            public const string _100006_png_assetPath = "cardicon/0_1_1_2/100006.png";
            public const string _100007_png = "100007.png";
            public const string _100007_png_assetPath = "cardicon/0_1_1_2/100007.png";
            /// <summary>
            /// The compiler does not check that a short name and its asset path agree. A pair such
            /// as _100008_png = "100008.png" with an asset path ending in "100080.png" would still
            /// compile, and only a lookup at run time would show the mismatch.
            /// </summary>
            public const string _100008_png = "100008.png";
            public const string _100008_png_assetPath = "cardicon/0_1_1_2/100008.png";
            public const string _100009_png = "100009.png";
            public const string _100009_png_assetPath = "cardicon/0_1_1_2/100009.png";
            /// <summary>
            /// The numbers jump from 100009 to 100014, so 100010 to 100013 have no entry in this
            /// group. Code that walks a numeric range and expects one image per number will find
            /// nothing for those values here.
            /// </summary>
            public const string _100014_png = "100014.png";
            public const string _100014_png_assetPath = "cardicon/0_1_1_2/100014.png";
            public const string _100015_png = "100015.png";
            public const string _100015_png_assetPath = "cardicon/0_1_1_2/100015.png";
            /// <summary>
            /// Because these are constants and not static readonly fields, they can appear as case
            /// labels in a switch and as attribute arguments. Changing any of them to a readonly
            /// field would break such uses at compile time.
            /// </summary>
            public const string _100016_png = "100016.png";
            public const string _100016_png_assetPath = "cardicon/0_1_1_2/100016.png";
            public const string _100017_png = "100017.png";
            public const string _100017_png_assetPath = "cardicon/0_1_1_2/100017.png";
            /// <summary>
            /// All values are lowercase and use forward slashes. Ordinal string comparison is
            /// case-sensitive, so a path built as "Cardicon/0_1_1_2/100018.png" would not equal the
            /// constant, even though it differs only in one letter.
            /// </summary>
            public const string _100018_png = "100018.png";
            public const string _100018_png_assetPath = "cardicon/0_1_1_2/100018.png";
            public const string _100019_png = "100019.png";
            public const string _100019_png_assetPath = "cardicon/0_1_1_2/100019.png";
            public const string _100020_png = "100020.png";
            public const string _100020_png_assetPath = "cardicon/0_1_1_2/100020.png";
            /// <summary>
            /// Building a path with Path.Combine("cardicon/0_1_1_2", "100021.png") gives a
            /// backslash before the file name on Windows, because Path.Combine uses the platform
            /// separator. The result would then no longer match this forward-slash constant as a
            /// string.
            /// </summary>
            public const string _100021_png = "100021.png";
            public const string _100021_png_assetPath = "cardicon/0_1_1_2/100021.png";
            public const string _100022_png = "100022.png";
            public const string _100022_png_assetPath = "cardicon/0_1_1_2/100022.png";
            public const string _100023_png = "100023.png";
            public const string _100023_png_assetPath = "cardicon/0_1_1_2/100023.png";
            /// <summary>
            /// To get the asset folder from NAME, Path.ChangeExtension(NAME, null) gives
            /// "cardicon/0_1_1_2". Path.GetFileNameWithoutExtension(NAME) gives only "0_1_1_2" and
            /// drops the "cardicon/" part that every asset path here starts with.
            /// </summary>
            public const string _100025_png = "100025.png";
            public const string _100025_png_assetPath = "cardicon/0_1_1_2/100025.png";
            public const string _100026_png = "100026.png";
            public const string _100026_png_assetPath = "cardicon/0_1_1_2/100026.png";
            public const string _100027_png = "100027.png";
            public const string _100027_png_assetPath = "cardicon/0_1_1_2/100027.png";
            /// <summary>
            /// In this group, every asset path has the same length. "cardicon" is 8 characters, "/"
            /// is 1, "0_1_1_2" is 7, another "/" is 1 and "100028.png" is 10, so each path is 27
            /// characters long.
            /// </summary>
            public const string _100028_png = "100028.png";
            public const string _100028_png_assetPath = "cardicon/0_1_1_2/100028.png";
            public const string _100029_png = "100029.png";
            public const string _100029_png_assetPath = "cardicon/0_1_1_2/100029.png";
            public const string _100030_png = "100030.png";
            public const string _100030_png_assetPath = "cardicon/0_1_1_2/100030.png";
            public const string _100031_png = "100031.png";
            public const string _100031_png_assetPath = "cardicon/0_1_1_2/100031.png";
            public const string _100032_png = "100032.png";
            public const string _100032_png_assetPath = "cardicon/0_1_1_2/100032.png";
            /// <summary>
            /// There is no constant for 100033. A reference to a constant named _100033_png fails
            /// at compile time, while a path for 100033 built from the number at run time compiles
            /// and fails only when the lookup misses.
            /// </summary>
            public const string _100034_png = "100034.png";
            public const string _100034_png_assetPath = "cardicon/0_1_1_2/100034.png";
            public const string _100035_png = "100035.png";
            public const string _100035_png_assetPath = "cardicon/0_1_1_2/100035.png";
            public const string _100038_png = "100038.png";
            public const string _100038_png_assetPath = "cardicon/0_1_1_2/100038.png";
            /// <summary>
            /// In C#, == and string.Equals compare string contents. A path built at run time, for
            /// example by concatenating the folder and "100040.png", therefore equals this
            /// constant, even though it is a different string object from the interned literal.
            /// </summary>
            public const string _100040_png = "100040.png";
            public const string _100040_png_assetPath = "cardicon/0_1_1_2/100040.png";
            public const string _100041_png = "100041.png";
            public const string _100041_png_assetPath = "cardicon/0_1_1_2/100041.png";
            public const string _100042_png = "100042.png";
            public const string _100042_png_assetPath = "cardicon/0_1_1_2/100042.png";
            public const string _100043_png = "100043.png";
            public const string _100043_png_assetPath = "cardicon/0_1_1_2/100043.png";
            /// <summary>
            /// A using static directive for AB.CARDICON_0_1_1_2 lets code write _100047_png without
            /// the class prefix. Without that directive, the full form
            /// AB.CARDICON_0_1_1_2._100047_png is needed, because the class is nested in AB.
            /// </summary>
            public const string _100047_png = "100047.png";
            public const string _100047_png_assetPath = "cardicon/0_1_1_2/100047.png";
            public const string _100048_png = "100048.png";
            public const string _100048_png_assetPath = "cardicon/0_1_1_2/100048.png";
            public const string _100049_png = "100049.png";
            public const string _100049_png_assetPath = "cardicon/0_1_1_2/100049.png";
            public const string _100050_png = "100050.png";
            public const string _100050_png_assetPath = "cardicon/0_1_1_2/100050.png";
            /// <summary>
            /// Reading a const compiles to the literal value itself, so using these members never
            /// runs a static constructor of this class or of AB. There is no initialization order
            /// to keep.
            /// </summary>
            public const string _100053_png = "100053.png";
            public const string _100053_png_assetPath = "cardicon/0_1_1_2/100053.png";
            public const string _100054_png = "100054.png";
            public const string _100054_png_assetPath = "cardicon/0_1_1_2/100054.png";
            public const string _100055_png = "100055.png";
            public const string _100055_png_assetPath = "cardicon/0_1_1_2/100055.png";
            public const string _100058_png = "100058.png";
            public const string _100058_png_assetPath = "cardicon/0_1_1_2/100058.png";
            public const string _100059_png = "100059.png";
            public const string _100059_png_assetPath = "cardicon/0_1_1_2/100059.png";
            public const string _100060_png = "100060.png";
            public const string _100060_png_assetPath = "cardicon/0_1_1_2/100060.png";
            /// <summary>
            /// Splitting an asset path on "/" gives three parts. For example,
            /// "cardicon/0_1_1_2/100062.png" gives "cardicon", "0_1_1_2" and "100062.png".
            /// Splitting on "_" instead would cut through the folder name, which itself contains
            /// underscores.
            /// </summary>
            public const string _100062_png = "100062.png";
            public const string _100062_png_assetPath = "cardicon/0_1_1_2/100062.png";
            public const string _100063_png = "100063.png";
            public const string _100063_png_assetPath = "cardicon/0_1_1_2/100063.png";
            public const string _100064_png = "100064.png";
            public const string _100064_png_assetPath = "cardicon/0_1_1_2/100064.png";
            public const string _100065_png = "100065.png";
            public const string _100065_png_assetPath = "cardicon/0_1_1_2/100065.png";
            public const string _100066_png = "100066.png";
            public const string _100066_png_assetPath = "cardicon/0_1_1_2/100066.png";
            public const string _100068_png = "100068.png";
            public const string _100068_png_assetPath = "cardicon/0_1_1_2/100068.png";
            public const string _100069_png = "100069.png";
            public const string _100069_png_assetPath = "cardicon/0_1_1_2/100069.png";
            public const string _100071_png = "100071.png";
            public const string _100071_png_assetPath = "cardicon/0_1_1_2/100071.png";
            public const string _100072_png = "100072.png";
            public const string _100072_png_assetPath = "cardicon/0_1_1_2/100072.png";
            public const string _100073_png = "100073.png";
            public const string _100073_png_assetPath = "cardicon/0_1_1_2/100073.png";
            /// <summary>
            /// The largest jump in this part of the list is from 100077 to 100084, with no entries
            /// for 100078 to 100083. The order still rises strictly from one entry to the next.
            /// </summary>
            public const string _100077_png = "100077.png";
            public const string _100077_png_assetPath = "cardicon/0_1_1_2/100077.png";
            public const string _100084_png = "100084.png";
            public const string _100084_png_assetPath = "cardicon/0_1_1_2/100084.png";
            public const string _100085_png = "100085.png";
            public const string _100085_png_assetPath = "cardicon/0_1_1_2/100085.png";
            public const string _100086_png = "100086.png";
            public const string _100086_png_assetPath = "cardicon/0_1_1_2/100086.png";
            public const string _100087_png = "100087.png";
            public const string _100087_png_assetPath = "cardicon/0_1_1_2/100087.png";
            public const string _100088_png = "100088.png";
            public const string _100088_png_assetPath = "cardicon/0_1_1_2/100088.png";
            public const string _100089_png = "100089.png";
            public const string _100089_png_assetPath = "cardicon/0_1_1_2/100089.png";
            public const string _100090_png = "100090.png";
            public const string _100090_png_assetPath = "cardicon/0_1_1_2/100090.png";
            public const string _100091_png = "100091.png";
            public const string _100091_png_assetPath = "cardicon/0_1_1_2/100091.png";
            public const string _100092_png = "100092.png";
            public const string _100092_png_assetPath = "cardicon/0_1_1_2/100092.png";
            public const string _100094_png = "100094.png";
            public const string _100094_png_assetPath = "cardicon/0_1_1_2/100094.png";
            public const string _100095_png = "100095.png";
            public const string _100095_png_assetPath = "cardicon/0_1_1_2/100095.png";
            public const string _100098_png = "100098.png";
            public const string _100098_png_assetPath = "cardicon/0_1_1_2/100098.png";
            public const string _100099_png = "100099.png";
            public const string _100099_png_assetPath = "cardicon/0_1_1_2/100099.png";
            /// <summary>
            /// The names cross from 100099 to 100100 and remain six digits long. Because all short
            /// names in this group have the same length, ordering them as text gives the same order
            /// as ordering them as numbers.
            /// </summary>
            public const string _100100_png = "100100.png";
            public const string _100100_png_assetPath = "cardicon/0_1_1_2/100100.png";
            public const string _100101_png = "100101.png";
            public const string _100101_png_assetPath = "cardicon/0_1_1_2/100101.png";
            public const string _100102_png = "100102.png";
            public const string _100102_png_assetPath = "cardicon/0_1_1_2/100102.png";
            public const string _100103_png = "100103.png";
            public const string _100103_png_assetPath = "cardicon/0_1_1_2/100103.png";
            /// <summary>
            /// The class offers no lookup from a number to a constant. A caller that holds only the
            /// value 100108 must build "cardicon/0_1_1_2/100108.png" itself and then rely on it
            /// matching this literal.
            /// </summary>
            public const string _100108_png = "100108.png";
            public const string _100108_png_assetPath = "cardicon/0_1_1_2/100108.png";
            public const string _100112_png = "100112.png";
            public const string _100112_png_assetPath = "cardicon/0_1_1_2/100112.png";
            public const string _100118_png = "100118.png";
            public const string _100118_png_assetPath = "cardicon/0_1_1_2/100118.png";
            public const string _100119_png = "100119.png";
            public const string _100119_png_assetPath = "cardicon/0_1_1_2/100119.png";
            public const string _100120_png = "100120.png";
            public const string _100120_png_assetPath = "cardicon/0_1_1_2/100120.png";
            public const string _100121_png = "100121.png";
            public const string _100121_png_assetPath = "cardicon/0_1_1_2/100121.png";
            public const string _100123_png = "100123.png";
            public const string _100123_png_assetPath = "cardicon/0_1_1_2/100123.png";
            public const string _100124_png = "100124.png";
            public const string _100124_png_assetPath = "cardicon/0_1_1_2/100124.png";
            public const string _100125_png = "100125.png";
            public const string _100125_png_assetPath = "cardicon/0_1_1_2/100125.png";
            public const string _100126_png = "100126.png";
            public const string _100126_png_assetPath = "cardicon/0_1_1_2/100126.png";
            public const string _100127_png = "100127.png";
            public const string _100127_png_assetPath = "cardicon/0_1_1_2/100127.png";
            public const string _100128_png = "100128.png";
            public const string _100128_png_assetPath = "cardicon/0_1_1_2/100128.png";
            public const string _100129_png = "100129.png";
            public const string _100129_png_assetPath = "cardicon/0_1_1_2/100129.png";
            public const string _100130_png = "100130.png";
            public const string _100130_png_assetPath = "cardicon/0_1_1_2/100130.png";
            public const string _100131_png = "100131.png";
            public const string _100131_png_assetPath = "cardicon/0_1_1_2/100131.png";
            public const string _100132_png = "100132.png";
            public const string _100132_png_assetPath = "cardicon/0_1_1_2/100132.png";
            public const string _100133_png = "100133.png";
            public const string _100133_png_assetPath = "cardicon/0_1_1_2/100133.png";
            public const string _100134_png = "100134.png";
            public const string _100134_png_assetPath = "cardicon/0_1_1_2/100134.png";
            public const string _100135_png = "100135.png";
            public const string _100135_png_assetPath = "cardicon/0_1_1_2/100135.png";
            public const string _100136_png = "100136.png";
            public const string _100136_png_assetPath = "cardicon/0_1_1_2/100136.png";
            public const string _100137_png = "100137.png";
            public const string _100137_png_assetPath = "cardicon/0_1_1_2/100137.png";
            /// <summary>
            /// 100138 has no entry. The list goes straight from 100137 to 100139, so both
            /// neighbours exist while the number between them does not.
            /// </summary>
            public const string _100139_png = "100139.png";
            public const string _100139_png_assetPath = "cardicon/0_1_1_2/100139.png";
            public const string _100140_png = "100140.png";
            public const string _100140_png_assetPath = "cardicon/0_1_1_2/100140.png";
            public const string _100141_png = "100141.png";
            public const string _100141_png_assetPath = "cardicon/0_1_1_2/100141.png";
            public const string _100142_png = "100142.png";
            public const string _100142_png_assetPath = "cardicon/0_1_1_2/100142.png";
            public const string _100143_png = "100143.png";
            public const string _100143_png_assetPath = "cardicon/0_1_1_2/100143.png";
            public const string _100144_png = "100144.png";
            public const string _100144_png_assetPath = "cardicon/0_1_1_2/100144.png";
            public const string _100145_png = "100145.png";
            public const string _100145_png_assetPath = "cardicon/0_1_1_2/100145.png";
            public const string _100146_png = "100146.png";
            public const string _100146_png_assetPath = "cardicon/0_1_1_2/100146.png";
            public const string _100147_png = "100147.png";
            public const string _100147_png_assetPath = "cardicon/0_1_1_2/100147.png";
            public const string _100148_png = "100148.png";
            public const string _100148_png_assetPath = "cardicon/0_1_1_2/100148.png";
            /// <summary>
            /// After 100148 the list resumes at 100154. The numbers 100150 and 100156, which fall
            /// inside this span, are listed in CARDICON_0_1_1_5 and not in this class.
            /// </summary>
            public const string _100154_png = "100154.png";
            public const string _100154_png_assetPath = "cardicon/0_1_1_2/100154.png";
            public const string _100155_png = "100155.png";
            public const string _100155_png_assetPath = "cardicon/0_1_1_2/100155.png";
            public const string _100161_png = "100161.png";
            public const string _100161_png_assetPath = "cardicon/0_1_1_2/100161.png";
            public const string _100164_png = "100164.png";
            public const string _100164_png_assetPath = "cardicon/0_1_1_2/100164.png";
            public const string _100171_png = "100171.png";
            public const string _100171_png_assetPath = "cardicon/0_1_1_2/100171.png";
            /// <summary>
            /// From here on the entries are spread more thinly: 100171, 100180, 100187, 100191.
            /// Each step adds one pair of constants, and there is no pattern in the spacing that
            /// code could compute.
            /// </summary>
            public const string _100180_png = "100180.png";
            public const string _100180_png_assetPath = "cardicon/0_1_1_2/100180.png";
            public const string _100187_png = "100187.png";
            public const string _100187_png_assetPath = "cardicon/0_1_1_2/100187.png";
            public const string _100191_png = "100191.png";
            public const string _100191_png_assetPath = "cardicon/0_1_1_2/100191.png";
            public const string _100201_png = "100201.png";
            public const string _100201_png_assetPath = "cardicon/0_1_1_2/100201.png";
            public const string _100209_png = "100209.png";
            public const string _100209_png_assetPath = "cardicon/0_1_1_2/100209.png";
            public const string _100211_png = "100211.png";
            public const string _100211_png_assetPath = "cardicon/0_1_1_2/100211.png";
            public const string _100219_png = "100219.png";
            public const string _100219_png_assetPath = "cardicon/0_1_1_2/100219.png";
            public const string _100224_png = "100224.png";
            public const string _100224_png_assetPath = "cardicon/0_1_1_2/100224.png";
            /// <summary>
            /// Every asset path in this class shares the prefix "cardicon/0_1_1_2/". Moving this
            /// image to another bundle means moving both of its constants to that bundle's class
            /// and changing this prefix in the path.
            /// </summary>
            public const string _100235_png = "100235.png";
            public const string _100235_png_assetPath = "cardicon/0_1_1_2/100235.png";
            public const string _100236_png = "100236.png";
            public const string _100236_png_assetPath = "cardicon/0_1_1_2/100236.png";
            public const string _100237_png = "100237.png";
            public const string _100237_png_assetPath = "cardicon/0_1_1_2/100237.png";
            public const string _100239_png = "100239.png";
            public const string _100239_png_assetPath = "cardicon/0_1_1_2/100239.png";
            public const string _100240_png = "100240.png";
            public const string _100240_png_assetPath = "cardicon/0_1_1_2/100240.png";
            public const string _100241_png = "100241.png";
            public const string _100241_png_assetPath = "cardicon/0_1_1_2/100241.png";
            public const string _100242_png = "100242.png";
            public const string _100242_png_assetPath = "cardicon/0_1_1_2/100242.png";
            public const string _100243_png = "100243.png";
            public const string _100243_png_assetPath = "cardicon/0_1_1_2/100243.png";
            public const string _100244_png = "100244.png";
            public const string _100244_png_assetPath = "cardicon/0_1_1_2/100244.png";
            public const string _100246_png = "100246.png";
            public const string _100246_png_assetPath = "cardicon/0_1_1_2/100246.png";
            public const string _100247_png = "100247.png";
            public const string _100247_png_assetPath = "cardicon/0_1_1_2/100247.png";
            public const string _100248_png = "100248.png";
            public const string _100248_png_assetPath = "cardicon/0_1_1_2/100248.png";
            public const string _100249_png = "100249.png";
            public const string _100249_png_assetPath = "cardicon/0_1_1_2/100249.png";
            /// <summary>
            /// Both constants of a pair must be renamed together. If only _100251_png were renamed,
            /// _100251_png_assetPath would keep the old number, and the pair would no longer match
            /// by name.
            /// </summary>
            public const string _100251_png = "100251.png";
            public const string _100251_png_assetPath = "cardicon/0_1_1_2/100251.png";
            public const string _100253_png = "100253.png";
            public const string _100253_png_assetPath = "cardicon/0_1_1_2/100253.png";
            public const string _100255_png = "100255.png";
            public const string _100255_png_assetPath = "cardicon/0_1_1_2/100255.png";
            public const string _100256_png = "100256.png";
            public const string _100256_png_assetPath = "cardicon/0_1_1_2/100256.png";
            public const string _100258_png = "100258.png";
            public const string _100258_png_assetPath = "cardicon/0_1_1_2/100258.png";
            public const string _100259_png = "100259.png";
            public const string _100259_png_assetPath = "cardicon/0_1_1_2/100259.png";
            public const string _100260_png = "100260.png";
            public const string _100260_png_assetPath = "cardicon/0_1_1_2/100260.png";
            public const string _100261_png = "100261.png";
            public const string _100261_png_assetPath = "cardicon/0_1_1_2/100261.png";
            /// <summary>
            /// The jump from 100281 to 100344 is the widest in the group. None of the numbers in
            /// between has a constant in any of the four classes.
            /// </summary>
            public const string _100273_png = "100273.png";
            public const string _100273_png_assetPath = "cardicon/0_1_1_2/100273.png";
            public const string _100281_png = "100281.png";
            public const string _100281_png_assetPath = "cardicon/0_1_1_2/100281.png";
            /// <summary>
            /// Past 100300 the names keep the same six-digit, ".png" form. Any code that assumes a
            /// fixed short-name length of 10 characters still holds for every entry in this class.
            /// </summary>
            public const string _100344_png = "100344.png";
            public const string _100344_png_assetPath = "cardicon/0_1_1_2/100344.png";
            public const string _100349_png = "100349.png";
            public const string _100349_png_assetPath = "cardicon/0_1_1_2/100349.png";
            public const string _100353_png = "100353.png";
            public const string _100353_png_assetPath = "cardicon/0_1_1_2/100353.png";
            public const string _100358_png = "100358.png";
            public const string _100358_png_assetPath = "cardicon/0_1_1_2/100358.png";
            public const string _100368_png = "100368.png";
            public const string _100368_png_assetPath = "cardicon/0_1_1_2/100368.png";
            public const string _100376_png = "100376.png";
            public const string _100376_png_assetPath = "cardicon/0_1_1_2/100376.png";
            public const string _100390_png = "100390.png";
            public const string _100390_png_assetPath = "cardicon/0_1_1_2/100390.png";
            public const string _100395_png = "100395.png";
            public const string _100395_png_assetPath = "cardicon/0_1_1_2/100395.png";
            public const string _100396_png = "100396.png";
            public const string _100396_png_assetPath = "cardicon/0_1_1_2/100396.png";
            public const string _100402_png = "100402.png";
            public const string _100402_png_assetPath = "cardicon/0_1_1_2/100402.png";
            public const string _100403_png = "100403.png";
            public const string _100403_png_assetPath = "cardicon/0_1_1_2/100403.png";
            /// <summary>
            /// 100423 follows 100403 with no entries between them. The group stays strictly
            /// increasing, which makes a misplaced or repeated number easy to spot by eye.
            /// </summary>
            public const string _100423_png = "100423.png";
            public const string _100423_png_assetPath = "cardicon/0_1_1_2/100423.png";
            public const string _100426_png = "100426.png";
            public const string _100426_png_assetPath = "cardicon/0_1_1_2/100426.png";
            public const string _100428_png = "100428.png";
            public const string _100428_png_assetPath = "cardicon/0_1_1_2/100428.png";
            public const string _100435_png = "100435.png";
            public const string _100435_png_assetPath = "cardicon/0_1_1_2/100435.png";
            public const string _100437_png = "100437.png";
            public const string _100437_png_assetPath = "cardicon/0_1_1_2/100437.png";
            public const string _100438_png = "100438.png";
            public const string _100438_png_assetPath = "cardicon/0_1_1_2/100438.png";
            public const string _100439_png = "100439.png";
            public const string _100439_png_assetPath = "cardicon/0_1_1_2/100439.png";
            public const string _100440_png = "100440.png";
            public const string _100440_png_assetPath = "cardicon/0_1_1_2/100440.png";
            public const string _100441_png = "100441.png";
            public const string _100441_png_assetPath = "cardicon/0_1_1_2/100441.png";
            public const string _100442_png = "100442.png";
            public const string _100442_png_assetPath = "cardicon/0_1_1_2/100442.png";
            /// <summary>
            /// The numbers 100443 to 100445 have no constant in this group. A check for an entry
            /// here must handle an absent value, and not assume that 100446 has a neighbour just
            /// below it.
            /// </summary>
            public const string _100446_png = "100446.png";
            public const string _100446_png_assetPath = "cardicon/0_1_1_2/100446.png";
            public const string _100447_png = "100447.png";
            public const string _100447_png_assetPath = "cardicon/0_1_1_2/100447.png";
            public const string _100449_png = "100449.png";
            public const string _100449_png_assetPath = "cardicon/0_1_1_2/100449.png";
            public const string _100450_png = "100450.png";
            public const string _100450_png_assetPath = "cardicon/0_1_1_2/100450.png";
            public const string _100451_png = "100451.png";
            public const string _100451_png_assetPath = "cardicon/0_1_1_2/100451.png";
            public const string _100452_png = "100452.png";
            public const string _100452_png_assetPath = "cardicon/0_1_1_2/100452.png";
            public const string _100454_png = "100454.png";
            public const string _100454_png_assetPath = "cardicon/0_1_1_2/100454.png";
            public const string _100457_png = "100457.png";
            public const string _100457_png_assetPath = "cardicon/0_1_1_2/100457.png";
            public const string _100460_png = "100460.png";
            public const string _100460_png_assetPath = "cardicon/0_1_1_2/100460.png";
            public const string _100463_png = "100463.png";
            public const string _100463_png_assetPath = "cardicon/0_1_1_2/100463.png";
            public const string _100464_png = "100464.png";
            public const string _100464_png_assetPath = "cardicon/0_1_1_2/100464.png";
            /// <summary>
            /// 100478 is listed here, but 100479 and 100480 belong to CARDICON_0_2_1_2. Numbers
            /// from different bundles are mixed together in this range.
            /// </summary>
            public const string _100478_png = "100478.png";
            public const string _100478_png_assetPath = "cardicon/0_1_1_2/100478.png";
            /// <summary>
            /// 100482 follows 100478 in this class, while 100483 to 100485 are in CARDICON_0_2_1_2.
            /// Which bundle holds an image cannot be worked out from its number alone.
            /// </summary>
            public const string _100482_png = "100482.png";
            public const string _100482_png_assetPath = "cardicon/0_1_1_2/100482.png";
            public const string _100489_png = "100489.png";
            public const string _100489_png_assetPath = "cardicon/0_1_1_2/100489.png";
            public const string _100490_png = "100490.png";
            public const string _100490_png_assetPath = "cardicon/0_1_1_2/100490.png";
            public const string _100491_png = "100491.png";
            public const string _100491_png_assetPath = "cardicon/0_1_1_2/100491.png";
            public const string _100492_png = "100492.png";
            public const string _100492_png_assetPath = "cardicon/0_1_1_2/100492.png";
            public const string _100493_png = "100493.png";
            public const string _100493_png_assetPath = "cardicon/0_1_1_2/100493.png";
            public const string _100494_png = "100494.png";
            public const string _100494_png_assetPath = "cardicon/0_1_1_2/100494.png";
            /// <summary>
            /// 100501 is here, but 100500 is in CARDICON_0_2_1_2. Even consecutive numbers can sit
            /// in different bundles, so a caller must pick the class, or the folder in the path,
            /// explicitly.
            /// </summary>
            public const string _100501_png = "100501.png";
            public const string _100501_png_assetPath = "cardicon/0_1_1_2/100501.png";
            public const string _100503_png = "100503.png";
            public const string _100503_png_assetPath = "cardicon/0_1_1_2/100503.png";
            public const string _100505_png = "100505.png";
            public const string _100505_png_assetPath = "cardicon/0_1_1_2/100505.png";
            public const string _100507_png = "100507.png";
            public const string _100507_png_assetPath = "cardicon/0_1_1_2/100507.png";
            public const string _100512_png = "100512.png";
            public const string _100512_png_assetPath = "cardicon/0_1_1_2/100512.png";
            /// <summary>
            /// 100513 is the last entry of the group and also the highest number in all four
            /// classes. CARDICON_0_2_1_2 ends at 100510, so the groups do not split the numbers
            /// into separate ranges.
            /// </summary>
            public const string _100513_png = "100513.png";
            public const string _100513_png_assetPath = "cardicon/0_1_1_2/100513.png";
        }
        
        /// <summary>
        /// A bundle group laid out the same way as CARDICON_0_1_1_2: NAME first, then short-name
        /// and asset-path pairs.
        /// </summary>
        public sealed class CARDICON_0_1_1_3
        {
            /// <summary>
            /// The asset-path folder is this NAME without ".ab", for example
            /// "cardicon/0_1_1_3/100002_0.png".
            /// </summary>
            public const string NAME = "cardicon/0_1_1_3.ab";
            /// <summary>
            /// The short names here are 12 characters long, two more than in CARDICON_0_1_1_2.
            /// Path.GetFileNameWithoutExtension("100002_0.png") gives "100002_0", and int.Parse on
            /// that string throws a FormatException.
            /// </summary>
            public const string _100002_0_png = "100002_0.png";
            /// <summary>
            /// Files in this bundle carry a "_0" suffix, so their constant names are _100002_0_png
            /// and not _100002_png. Code that builds a name from a card number alone will not find
            /// these entries.
            /// </summary>
            public const string _100002_0_png_assetPath = "cardicon/0_1_1_3/100002_0.png";
            /// <summary>
            /// All five entries of this group carry the "_0" suffix. A pattern that expects six
            /// digits directly before ".png" matches none of them.
            /// </summary>
            public const string _100070_0_png = "100070_0.png";
            public const string _100070_0_png_assetPath = "cardicon/0_1_1_3/100070_0.png";
            public const string _100080_0_png = "100080_0.png";
            public const string _100080_0_png_assetPath = "cardicon/0_1_1_3/100080_0.png";
            /// <summary>
            /// 100104_0.png follows 100080_0.png and keeps the ascending order. The numbers are
            /// spread far apart, and a new entry must keep both the suffix and the ordering.
            /// </summary>
            public const string _100104_0_png = "100104_0.png";
            public const string _100104_0_png_assetPath = "cardicon/0_1_1_3/100104_0.png";
            /// <summary>
            /// 100107_0.png is the last entry of the group. Its asset path uses the folder
            /// "cardicon/0_1_1_3", which is what tells it apart from any image with the same digits
            /// in another bundle.
            /// </summary>
            public const string _100107_0_png = "100107_0.png";
            public const string _100107_0_png_assetPath = "cardicon/0_1_1_3/100107_0.png";
        }
        
        /// <summary>
        /// A bundle group with the same layout. Its entries are kept apart from the other groups,
        /// even where a file name repeats.
        /// </summary>
        public sealed class CARDICON_0_1_1_5
        {
            /// <summary>
            /// Asset paths here use the folder "cardicon/0_1_1_5". That folder is what separates
            /// 100026.png here from the copy in 0_1_1_2.
            /// </summary>
            public const string NAME = "cardicon/0_1_1_5.ab";
            /// <summary>
            /// The file name 100026.png is also listed in CARDICON_0_1_1_2 under the same constant
            /// name. The short name alone does not say which bundle to open, so callers should
            /// always qualify it with the class, or use the asset path, which includes the folder.
            /// </summary>
            public const string _100026_png = "100026.png";
            /// <summary>
            /// This path differs from the 0_1_1_2 copy only in the folder, "0_1_1_5" instead of
            /// "0_1_1_2". Both constants are named _100026_png_assetPath, so a using static
            /// directive for both classes makes the unqualified name ambiguous and stops
            /// compilation.
            /// </summary>
            public const string _100026_png_assetPath = "cardicon/0_1_1_5/100026.png";
            /// <summary>
            /// 100150 falls between 100148 and 100154 of CARDICON_0_1_1_2. Its image lives in this
            /// bundle, not that one, even though the number lies inside that group's range.
            /// </summary>
            public const string _100150_png = "100150.png";
            public const string _100150_png_assetPath = "cardicon/0_1_1_5/100150.png";
            /// <summary>
            /// 100156 sits between 100155 and 100161 of CARDICON_0_1_1_2. Like 100150, it is listed
            /// only here, so a lookup in the 0_1_1_2 folder finds nothing for it.
            /// </summary>
            public const string _100156_png = "100156.png";
            public const string _100156_png_assetPath = "cardicon/0_1_1_5/100156.png";
            /// <summary>
            /// 100394 and 100397 are the neighbours of 100395 and 100396 in CARDICON_0_1_1_2. Four
            /// consecutive numbers are therefore split across two bundles.
            /// </summary>
            public const string _100394_png = "100394.png";
            public const string _100394_png_assetPath = "cardicon/0_1_1_5/100394.png";
            /// <summary>
            /// 100397 is the last of five entries in this group. The group holds the same
            /// two-constant layout as the others, with the folder "cardicon/0_1_1_5" in each path.
            /// </summary>
            public const string _100397_png = "100397.png";
            public const string _100397_png_assetPath = "cardicon/0_1_1_5/100397.png";
        }
        
        /// <summary>
        /// A bundle group with the same layout, under the folder "cardicon/0_2_1_2".
        /// </summary>
        public sealed class CARDICON_0_2_1_2
        {
            /// <summary>
            /// As in the other groups, the asset paths are this NAME without ".ab" plus "/" and the
            /// file name, for example "cardicon/0_2_1_2/100479.png".
            /// </summary>
            public const string NAME = "cardicon/0_2_1_2.ab";
            /// <summary>
            /// 100479 and 100480 fall between 100478 and 100482 of CARDICON_0_1_1_2. Their paths
            /// use the folder "cardicon/0_2_1_2", where the second digit group is 2 and not 1.
            /// </summary>
            public const string _100479_png = "100479.png";
            public const string _100479_png_assetPath = "cardicon/0_2_1_2/100479.png";
            public const string _100480_png = "100480.png";
            public const string _100480_png_assetPath = "cardicon/0_2_1_2/100480.png";
            /// <summary>
            /// 100483 to 100485 also lie inside the range of CARDICON_0_1_1_2 but are listed only
            /// here. A caller needs this class to reach them.
            /// </summary>
            public const string _100483_png = "100483.png";
            public const string _100483_png_assetPath = "cardicon/0_2_1_2/100483.png";
            public const string _100484_png = "100484.png";
            public const string _100484_png_assetPath = "cardicon/0_2_1_2/100484.png";
            public const string _100485_png = "100485.png";
            public const string _100485_png_assetPath = "cardicon/0_2_1_2/100485.png";
            /// <summary>
            /// 100488 is listed here, while 100489 to 100494 are in CARDICON_0_1_1_2. The boundary
            /// between the two bundles falls between two adjacent numbers.
            /// </summary>
            public const string _100488_png = "100488.png";
            public const string _100488_png_assetPath = "cardicon/0_2_1_2/100488.png";
            /// <summary>
            /// 100500 is here, and 100501 is in CARDICON_0_1_1_2. Both keep the six-digit, ".png"
            /// form, so only the class or the path folder tells them apart.
            /// </summary>
            public const string _100500_png = "100500.png";
            public const string _100500_png_assetPath = "cardicon/0_2_1_2/100500.png";
            /// <summary>
            /// 100510 is the last of the eight entries in this group. A further group would be
            /// another nested class in AB with its own NAME and the same pairs of short name and
            /// asset path.
            /// </summary>
            public const string _100510_png = "100510.png";
            public const string _100510_png_assetPath = "cardicon/0_2_1_2/100510.png";
        }
        
    }
}

/*
 * Gives compile-time string constants that name three ".ab" files under "card_hand/" and the
 * ".png" entries listed for each, so callers can write member names instead of typing paths. Each
 * nested class pairs a NAME for its ".ab" file with two constants per entry: a bare file name and
 * a full path built from NAME. Nothing here runs or holds state. Because the values are constants,
 * the compiler copies them into every place that uses them, so changed values reach other
 * assemblies only once those assemblies are rebuilt. Because AB is partial, other declarations of
 * the same class in this namespace can add members to it.
 */
namespace BrinoVex { public sealed partial class AB {
    /// <summary>
    /// Groups the constants whose NAME is "card_hand/1_0_0_0.ab". Each list sits in its own nested
    /// class, so the same member name can appear in several classes with different values. For
    /// example, _100185_png occurs here and in both sibling classes, and its _assetPath differs by
    /// folder in each, so code must pick the class as well as the member. An entry in one class
    /// need not exist in another. This class has no _999999_png or img_default_png, so a reference
    /// such as CARD_HAND_1_0_0_0._999999_png fails at compile time rather than at run time.
    /// </summary>
    public sealed class CARD_HAND_1_0_0_0 {
        /// <summary>
        /// NAME is the path of the ".ab" file, and every other pair holds a bare file name and its
        /// _assetPath. The path drops ".ab" from NAME, then adds a slash and the file name. For the
        /// first entry, "card_hand/1_0_0_0.ab" becomes "card_hand/1_0_0_0" and then
        /// "card_hand/1_0_0_0/100093.png". Member names start with an underscore and use _png for
        /// ".png" because a C# identifier cannot begin with a digit or contain a dot. A new entry
        /// keeps this shape, and repeating a member name within this class stops the build.
        /// </summary>
        public const string
            NAME = @"card_hand/1_0_0_0.ab",
            _100093_png = @"100093.png", _100093_png_assetPath = @"card_hand/1_0_0_0/100093.png",
            _100138_png = @"100138.png", _100138_png_assetPath = @"card_hand/1_0_0_0/100138.png",
            _100158_png = @"100158.png", _100158_png_assetPath = @"card_hand/1_0_0_0/100158.png",
            _100159_png = @"100159.png", _100159_png_assetPath = @"card_hand/1_0_0_0/100159.png",
            _100160_png = @"100160.png", _100160_png_assetPath = @"card_hand/1_0_0_0/100160.png",
            _100162_png = @"100162.png", _100162_png_assetPath = @"card_hand/1_0_0_0/100162.png",
            _100163_png = @"100163.png", _100163_png_assetPath = @"card_hand/1_0_0_0/100163.png",
            _100165_png = @"100165.png", _100165_png_assetPath = @"card_hand/1_0_0_0/100165.png",
            _100166_png = @"100166.png", _100166_png_assetPath = @"card_hand/1_0_0_0/100166.png",
            _100167_png = @"100167.png", _100167_png_assetPath = @"card_hand/1_0_0_0/100167.png",
            _100168_png = @"100168.png", _100168_png_assetPath = @"card_hand/1_0_0_0/100168.png",
            _100169_png = @"100169.png", _100169_png_assetPath = @"card_hand/1_0_0_0/100169.png",
            _100170_png = @"100170.png", _100170_png_assetPath = @"card_hand/1_0_0_0/100170.png",
            _100172_png = @"100172.png", _100172_png_assetPath = @"card_hand/1_0_0_0/100172.png",
            _100173_png = @"100173.png", _100173_png_assetPath = @"card_hand/1_0_0_0/100173.png",
            _100174_png = @"100174.png", _100174_png_assetPath = @"card_hand/1_0_0_0/100174.png",
            _100175_png = @"100175.png", _100175_png_assetPath = @"card_hand/1_0_0_0/100175.png",
            _100176_png = @"100176.png", _100176_png_assetPath = @"card_hand/1_0_0_0/100176.png",
            _100177_png = @"100177.png", _100177_png_assetPath = @"card_hand/1_0_0_0/100177.png",
            _100178_png = @"100178.png", _100178_png_assetPath = @"card_hand/1_0_0_0/100178.png",
            _100179_png = @"100179.png", _100179_png_assetPath = @"card_hand/1_0_0_0/100179.png",
            _100181_png = @"100181.png", _100181_png_assetPath = @"card_hand/1_0_0_0/100181.png",
            _100182_png = @"100182.png", _100182_png_assetPath = @"card_hand/1_0_0_0/100182.png",
            _100183_png = @"100183.png", _100183_png_assetPath = @"card_hand/1_0_0_0/100183.png",
            _100184_png = @"100184.png", _100184_png_assetPath = @"card_hand/1_0_0_0/100184.png",
            _100185_png = @"100185.png", _100185_png_assetPath = @"card_hand/1_0_0_0/100185.png",
            _100186_png = @"100186.png", _100186_png_assetPath = @"card_hand/1_0_0_0/100186.png",
            _100188_png = @"100188.png", _100188_png_assetPath = @"card_hand/1_0_0_0/100188.png",
            _100189_png = @"100189.png", _100189_png_assetPath = @"card_hand/1_0_0_0/100189.png",
            _100190_png = @"100190.png", _100190_png_assetPath = @"card_hand/1_0_0_0/100190.png",
            _100192_png = @"100192.png", _100192_png_assetPath = @"card_hand/1_0_0_0/100192.png",
            _100193_png = @"100193.png", _100193_png_assetPath = @"card_hand/1_0_0_0/100193.png",
            _100194_png = @"100194.png", _100194_png_assetPath = @"card_hand/1_0_0_0/100194.png",
            _100195_png = @"100195.png", _100195_png_assetPath = @"card_hand/1_0_0_0/100195.png",
            _100196_png = @"100196.png", _100196_png_assetPath = @"card_hand/1_0_0_0/100196.png",
            _100197_png = @"100197.png", _100197_png_assetPath = @"card_hand/1_0_0_0/100197.png",
            _100198_png = @"100198.png", _100198_png_assetPath = @"card_hand/1_0_0_0/100198.png",
            _100199_png = @"100199.png", _100199_png_assetPath = @"card_hand/1_0_0_0/100199.png",
            _100200_png = @"100200.png", _100200_png_assetPath = @"card_hand/1_0_0_0/100200.png",
            _100202_png = @"100202.png", _100202_png_assetPath = @"card_hand/1_0_0_0/100202.png",
            _100203_png = @"100203.png", _100203_png_assetPath = @"card_hand/1_0_0_0/100203.png",
            _100204_png = @"100204.png", _100204_png_assetPath = @"card_hand/1_0_0_0/100204.png",
            _100205_png = @"100205.png", _100205_png_assetPath = @"card_hand/1_0_0_0/100205.png",
            _100206_png = @"100206.png", _100206_png_assetPath = @"card_hand/1_0_0_0/100206.png",
            _100207_png = @"100207.png", _100207_png_assetPath = @"card_hand/1_0_0_0/100207.png",
            _100208_png = @"100208.png", _100208_png_assetPath = @"card_hand/1_0_0_0/100208.png",
            _100210_png = @"100210.png", _100210_png_assetPath = @"card_hand/1_0_0_0/100210.png",
            _100212_png = @"100212.png", _100212_png_assetPath = @"card_hand/1_0_0_0/100212.png",
            _100213_png = @"100213.png", _100213_png_assetPath = @"card_hand/1_0_0_0/100213.png",
            _100215_png = @"100215.png", _100215_png_assetPath = @"card_hand/1_0_0_0/100215.png",
            _100216_png = @"100216.png", _100216_png_assetPath = @"card_hand/1_0_0_0/100216.png",
            _100217_png = @"100217.png", _100217_png_assetPath = @"card_hand/1_0_0_0/100217.png",
            _100218_png = @"100218.png", _100218_png_assetPath = @"card_hand/1_0_0_0/100218.png",
            _100221_png = @"100221.png", _100221_png_assetPath = @"card_hand/1_0_0_0/100221.png",
            _100223_png = @"100223.png", _100223_png_assetPath = @"card_hand/1_0_0_0/100223.png",
            _100225_png = @"100225.png", _100225_png_assetPath = @"card_hand/1_0_0_0/100225.png",
            _100226_png = @"100226.png", _100226_png_assetPath = @"card_hand/1_0_0_0/100226.png",
            _100227_png = @"100227.png", _100227_png_assetPath = @"card_hand/1_0_0_0/100227.png",
            _100228_png = @"100228.png", _100228_png_assetPath = @"card_hand/1_0_0_0/100228.png",
            _100229_png = @"100229.png", _100229_png_assetPath = @"card_hand/1_0_0_0/100229.png",
            _100230_png = @"100230.png", _100230_png_assetPath = @"card_hand/1_0_0_0/100230.png",
            _100231_png = @"100231.png", _100231_png_assetPath = @"card_hand/1_0_0_0/100231.png",
            _100232_png = @"100232.png", _100232_png_assetPath = @"card_hand/1_0_0_0/100232.png",
            _100233_png = @"100233.png", _100233_png_assetPath = @"card_hand/1_0_0_0/100233.png",
            _100234_png = @"100234.png", _100234_png_assetPath = @"card_hand/1_0_0_0/100234.png",
            _100238_png = @"100238.png", _100238_png_assetPath = @"card_hand/1_0_0_0/100238.png",
            _100245_png = @"100245.png", _100245_png_assetPath = @"card_hand/1_0_0_0/100245.png",
            _100250_png = @"100250.png", _100250_png_assetPath = @"card_hand/1_0_0_0/100250.png",
            _100252_png = @"100252.png", _100252_png_assetPath = @"card_hand/1_0_0_0/100252.png",
            _100254_png = @"100254.png", _100254_png_assetPath = @"card_hand/1_0_0_0/100254.png",
            _100257_png = @"100257.png", _100257_png_assetPath = @"card_hand/1_0_0_0/100257.png",
            _100262_png = @"100262.png", _100262_png_assetPath = @"card_hand/1_0_0_0/100262.png",
            _100263_png = @"100263.png", _100263_png_assetPath = @"card_hand/1_0_0_0/100263.png",
            _100264_png = @"100264.png", _100264_png_assetPath = @"card_hand/1_0_0_0/100264.png",
            _100265_png = @"100265.png", _100265_png_assetPath = @"card_hand/1_0_0_0/100265.png",
            _100266_png = @"100266.png", _100266_png_assetPath = @"card_hand/1_0_0_0/100266.png",
            _100267_png = @"100267.png", _100267_png_assetPath = @"card_hand/1_0_0_0/100267.png",
            _100268_png = @"100268.png", _100268_png_assetPath = @"card_hand/1_0_0_0/100268.png",
            _100269_png = @"100269.png", _100269_png_assetPath = @"card_hand/1_0_0_0/100269.png",
            _100270_png = @"100270.png", _100270_png_assetPath = @"card_hand/1_0_0_0/100270.png",
            _100271_png = @"100271.png", _100271_png_assetPath = @"card_hand/1_0_0_0/100271.png",
            _100272_png = @"100272.png", _100272_png_assetPath = @"card_hand/1_0_0_0/100272.png",
            _100274_png = @"100274.png", _100274_png_assetPath = @"card_hand/1_0_0_0/100274.png",
            _100275_png = @"100275.png", _100275_png_assetPath = @"card_hand/1_0_0_0/100275.png",
            _100346_png = @"100346.png", _100346_png_assetPath = @"card_hand/1_0_0_0/100346.png",
            _100359_png = @"100359.png", _100359_png_assetPath = @"card_hand/1_0_0_0/100359.png",
            _100360_png = @"100360.png", _100360_png_assetPath = @"card_hand/1_0_0_0/100360.png",
            _100361_png = @"100361.png", _100361_png_assetPath = @"card_hand/1_0_0_0/100361.png",
            _100362_png = @"100362.png", _100362_png_assetPath = @"card_hand/1_0_0_0/100362.png",
            _100363_png = @"100363.png", _100363_png_assetPath = @"card_hand/1_0_0_0/100363.png",
            _100364_png = @"100364.png", _100364_png_assetPath = @"card_hand/1_0_0_0/100364.png",
            _100365_png = @"100365.png", _100365_png_assetPath = @"card_hand/1_0_0_0/100365.png",
            _100366_png = @"100366.png", _100366_png_assetPath = @"card_hand/1_0_0_0/100366.png",
            _100367_png = @"100367.png", _100367_png_assetPath = @"card_hand/1_0_0_0/100367.png",
            _100369_png = @"100369.png", _100369_png_assetPath = @"card_hand/1_0_0_0/100369.png",
            _100370_png = @"100370.png", _100370_png_assetPath = @"card_hand/1_0_0_0/100370.png",
            _100371_png = @"100371.png", _100371_png_assetPath = @"card_hand/1_0_0_0/100371.png",
            _100372_png = @"100372.png", _100372_png_assetPath = @"card_hand/1_0_0_0/100372.png",
            _100373_png = @"100373.png", _100373_png_assetPath = @"card_hand/1_0_0_0/100373.png",
            _100374_png = @"100374.png", _100374_png_assetPath = @"card_hand/1_0_0_0/100374.png",
            _100375_png = @"100375.png", _100375_png_assetPath = @"card_hand/1_0_0_0/100375.png",
            _100377_png = @"100377.png", _100377_png_assetPath = @"card_hand/1_0_0_0/100377.png",
            _100378_png = @"100378.png", _100378_png_assetPath = @"card_hand/1_0_0_0/100378.png",
            _100379_png = @"100379.png", _100379_png_assetPath = @"card_hand/1_0_0_0/100379.png",
            _100380_png = @"100380.png", _100380_png_assetPath = @"card_hand/1_0_0_0/100380.png",
            _100381_png = @"100381.png", _100381_png_assetPath = @"card_hand/1_0_0_0/100381.png",
            _100393_png = @"100393.png", _100393_png_assetPath = @"card_hand/1_0_0_0/100393.png",
            _100398_png = @"100398.png", _100398_png_assetPath = @"card_hand/1_0_0_0/100398.png",
            _100399_png = @"100399.png", _100399_png_assetPath = @"card_hand/1_0_0_0/100399.png",
            _100400_png = @"100400.png", _100400_png_assetPath = @"card_hand/1_0_0_0/100400.png",
            _100401_png = @"100401.png", _100401_png_assetPath = @"card_hand/1_0_0_0/100401.png",
            _100404_png = @"100404.png", _100404_png_assetPath = @"card_hand/1_0_0_0/100404.png",
            _100405_png = @"100405.png", _100405_png_assetPath = @"card_hand/1_0_0_0/100405.png",
            _100406_png = @"100406.png", _100406_png_assetPath = @"card_hand/1_0_0_0/100406.png",
            _100408_png = @"100408.png", _100408_png_assetPath = @"card_hand/1_0_0_0/100408.png",
            _100409_png = @"100409.png", _100409_png_assetPath = @"card_hand/1_0_0_0/100409.png",
            _100424_png = @"100424.png", _100424_png_assetPath = @"card_hand/1_0_0_0/100424.png",
            _100425_png = @"100425.png", _100425_png_assetPath = @"card_hand/1_0_0_0/100425.png",
            _100427_png = @"100427.png", _100427_png_assetPath = @"card_hand/1_0_0_0/100427.png",
            _100436_png = @"100436.png", _100436_png_assetPath = @"card_hand/1_0_0_0/100436.png",
            _100443_png = @"100443.png", _100443_png_assetPath = @"card_hand/1_0_0_0/100443.png",
            _100444_png = @"100444.png", _100444_png_assetPath = @"card_hand/1_0_0_0/100444.png",
            _100445_png = @"100445.png", _100445_png_assetPath = @"card_hand/1_0_0_0/100445.png",
            _100453_png = @"100453.png", _100453_png_assetPath = @"card_hand/1_0_0_0/100453.png",
            _100456_png = @"100456.png", _100456_png_assetPath = @"card_hand/1_0_0_0/100456.png",
            _100461_png = @"100461.png", _100461_png_assetPath = @"card_hand/1_0_0_0/100461.png",
            _100462_png = @"100462.png", _100462_png_assetPath = @"card_hand/1_0_0_0/100462.png";
    }
    /// <summary>
    /// Holds the constants for "card_hand/2_0_0_0.ab". The layout matches the previous class, but
    /// the list is shorter and overlaps it only in part: _100185_png is in both, while entries such
    /// as _100002_png appear only here. The bare file names are the same strings across classes, so
    /// only the _assetPath members tell the copies apart. Comparing _100185_png from two classes
    /// gives equal strings, while comparing their _assetPath members does not. Since these are
    /// const strings, they can also be used where C# demands constants, such as switch case labels
    /// and attribute arguments.
    /// </summary>
    public sealed class CARD_HAND_2_0_0_0 {
        /// <summary>
        /// Applying the path rule here, NAME "card_hand/2_0_0_0.ab" loses ".ab" to give the folder
        /// "card_hand/2_0_0_0", and _100002_png_assetPath is that folder plus "/100002.png". The
        /// last entry, _999999_png, follows the same pattern, and its digits also match the folder
        /// name of the next class. The two remain separate constants:
        /// "card_hand/2_0_0_0/999999.png" here and "card_hand/999999/999999.png" there. A single
        /// const statement that declares many comma-separated constants is the same as declaring
        /// them one by one, so the order of entries has no meaning.
        /// </summary>
        public const string
            NAME = @"card_hand/2_0_0_0.ab",
            _100002_png = @"100002.png", _100002_png_assetPath = @"card_hand/2_0_0_0/100002.png",
            _100039_png = @"100039.png", _100039_png_assetPath = @"card_hand/2_0_0_0/100039.png",
            _100046_png = @"100046.png", _100046_png_assetPath = @"card_hand/2_0_0_0/100046.png",
            _100062_png = @"100062.png", _100062_png_assetPath = @"card_hand/2_0_0_0/100062.png",
            _100068_png = @"100068.png", _100068_png_assetPath = @"card_hand/2_0_0_0/100068.png",
            _100073_png = @"100073.png", _100073_png_assetPath = @"card_hand/2_0_0_0/100073.png",
            _100185_png = @"100185.png", _100185_png_assetPath = @"card_hand/2_0_0_0/100185.png",
            _100241_png = @"100241.png", _100241_png_assetPath = @"card_hand/2_0_0_0/100241.png",
            _100242_png = @"100242.png", _100242_png_assetPath = @"card_hand/2_0_0_0/100242.png",
            _100248_png = @"100248.png", _100248_png_assetPath = @"card_hand/2_0_0_0/100248.png",
            _100282_png = @"100282.png", _100282_png_assetPath = @"card_hand/2_0_0_0/100282.png",
            _100283_png = @"100283.png", _100283_png_assetPath = @"card_hand/2_0_0_0/100283.png",
            _100284_png = @"100284.png", _100284_png_assetPath = @"card_hand/2_0_0_0/100284.png",
            _100285_png = @"100285.png", _100285_png_assetPath = @"card_hand/2_0_0_0/100285.png",
            _100382_png = @"100382.png", _100382_png_assetPath = @"card_hand/2_0_0_0/100382.png",
            _100383_png = @"100383.png", _100383_png_assetPath = @"card_hand/2_0_0_0/100383.png",
            _100384_png = @"100384.png", _100384_png_assetPath = @"card_hand/2_0_0_0/100384.png",
            _100385_png = @"100385.png", _100385_png_assetPath = @"card_hand/2_0_0_0/100385.png",
            _100386_png = @"100386.png", _100386_png_assetPath = @"card_hand/2_0_0_0/100386.png",
            _100387_png = @"100387.png", _100387_png_assetPath = @"card_hand/2_0_0_0/100387.png",
            _100388_png = @"100388.png", _100388_png_assetPath = @"card_hand/2_0_0_0/100388.png",
            _100389_png = @"100389.png", _100389_png_assetPath = @"card_hand/2_0_0_0/100389.png",
            _100416_png = @"100416.png", _100416_png_assetPath = @"card_hand/2_0_0_0/100416.png",
            _100422_png = @"100422.png", _100422_png_assetPath = @"card_hand/2_0_0_0/100422.png",
            _100466_png = @"100466.png", _100466_png_assetPath = @"card_hand/2_0_0_0/100466.png",
            _100468_png = @"100468.png", _100468_png_assetPath = @"card_hand/2_0_0_0/100468.png",
            _100469_png = @"100469.png", _100469_png_assetPath = @"card_hand/2_0_0_0/100469.png",
            _100470_png = @"100470.png", _100470_png_assetPath = @"card_hand/2_0_0_0/100470.png",
            _100471_png = @"100471.png", _100471_png_assetPath = @"card_hand/2_0_0_0/100471.png",
            _100472_png = @"100472.png", _100472_png_assetPath = @"card_hand/2_0_0_0/100472.png",
            _100473_png = @"100473.png", _100473_png_assetPath = @"card_hand/2_0_0_0/100473.png",
            _100474_png = @"100474.png", _100474_png_assetPath = @"card_hand/2_0_0_0/100474.png",
            _100475_png = @"100475.png", _100475_png_assetPath = @"card_hand/2_0_0_0/100475.png",
            _100476_png = @"100476.png", _100476_png_assetPath = @"card_hand/2_0_0_0/100476.png",
            _999999_png = @"999999.png", _999999_png_assetPath = @"card_hand/2_0_0_0/999999.png";
    }
    /// <summary>
    /// Holds the constants for "card_hand/999999.ab". Its list shares many entries with
    /// CARD_HAND_2_0_0_0, such as _100382_png through _100389_png and the run from _100468_png to
    /// _100476_png. It also has entries found in neither sibling, such as _100150_png, _100156_png
    /// and _100397_png, and it alone has img_default_png. _100364_png appears here and in
    /// CARD_HAND_1_0_0_0 but not in CARD_HAND_2_0_0_0. If code switches from one of these classes
    /// to another by changing only the class name, it compiles only for members present in both, so
    /// each member needs checking.
    /// </summary>
    public sealed class CARD_HAND_999999 {
        /// <summary>
        /// NAME "card_hand/999999.ab" gives the folder "card_hand/999999", so _100062_png_assetPath
        /// is "card_hand/999999/100062.png". Unlike the two earlier classes, this folder name has
        /// no underscore-separated parts, yet the same rule of stripping ".ab" and appending the
        /// file name still holds. img_default_png breaks the numeric naming: its member name is the
        /// file name with the dot turned into an underscore, and its path is
        /// "card_hand/999999/img_default.png". The last constant ends with the semicolon that
        /// closes the whole const statement, so any new entry must go before it, after a comma.
        /// </summary>
        public const string
            NAME = @"card_hand/999999.ab",
            _100062_png = @"100062.png", _100062_png_assetPath = @"card_hand/999999/100062.png",
            _100073_png = @"100073.png", _100073_png_assetPath = @"card_hand/999999/100073.png",
            _100150_png = @"100150.png", _100150_png_assetPath = @"card_hand/999999/100150.png",
            _100156_png = @"100156.png", _100156_png_assetPath = @"card_hand/999999/100156.png",
            _100185_png = @"100185.png", _100185_png_assetPath = @"card_hand/999999/100185.png",
            _100241_png = @"100241.png", _100241_png_assetPath = @"card_hand/999999/100241.png",
            _100242_png = @"100242.png", _100242_png_assetPath = @"card_hand/999999/100242.png",
            _100282_png = @"100282.png", _100282_png_assetPath = @"card_hand/999999/100282.png",
            _100283_png = @"100283.png", _100283_png_assetPath = @"card_hand/999999/100283.png",
            _100284_png = @"100284.png", _100284_png_assetPath = @"card_hand/999999/100284.png",
            _100285_png = @"100285.png", _100285_png_assetPath = @"card_hand/999999/100285.png",
            _100364_png = @"100364.png", _100364_png_assetPath = @"card_hand/999999/100364.png",
            _100382_png = @"100382.png", _100382_png_assetPath = @"card_hand/999999/100382.png",
            _100383_png = @"100383.png", _100383_png_assetPath = @"card_hand/999999/100383.png",
            _100384_png = @"100384.png", _100384_png_assetPath = @"card_hand/999999/100384.png",
            _100385_png = @"100385.png", _100385_png_assetPath = @"card_hand/999999/100385.png",
            _100386_png = @"100386.png", _100386_png_assetPath = @"card_hand/999999/100386.png",
            _100387_png = @"100387.png", _100387_png_assetPath = @"card_hand/999999/100387.png",
            _100388_png = @"100388.png", _100388_png_assetPath = @"card_hand/999999/100388.png",
            _100389_png = @"100389.png", _100389_png_assetPath = @"card_hand/999999/100389.png",
            _100397_png = @"100397.png", _100397_png_assetPath = @"card_hand/999999/100397.png",
            _100416_png = @"100416.png", _100416_png_assetPath = @"card_hand/999999/100416.png",
            _100422_png = @"100422.png", _100422_png_assetPath = @"card_hand/999999/100422.png",
            _100466_png = @"100466.png", _100466_png_assetPath = @"card_hand/999999/100466.png",
            _100468_png = @"100468.png", _100468_png_assetPath = @"card_hand/999999/100468.png",
            _100469_png = @"100469.png", _100469_png_assetPath = @"card_hand/999999/100469.png",
            _100470_png = @"100470.png", _100470_png_assetPath = @"card_hand/999999/100470.png",
            _100471_png = @"100471.png", _100471_png_assetPath = @"card_hand/999999/100471.png",
            _100472_png = @"100472.png", _100472_png_assetPath = @"card_hand/999999/100472.png",
            _100473_png = @"100473.png", _100473_png_assetPath = @"card_hand/999999/100473.png",
            _100474_png = @"100474.png", _100474_png_assetPath = @"card_hand/999999/100474.png",
            _100475_png = @"100475.png", _100475_png_assetPath = @"card_hand/999999/100475.png",
            _100476_png = @"100476.png", _100476_png_assetPath = @"card_hand/999999/100476.png",
            _999999_png = @"999999.png", _999999_png_assetPath = @"card_hand/999999/999999.png",
            img_default_png = @"img_default.png", img_default_png_assetPath = @"card_hand/999999/img_default.png";
    }
}}

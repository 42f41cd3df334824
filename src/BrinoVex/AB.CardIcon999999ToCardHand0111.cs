using System.Runtime.CompilerServices;

namespace BrinoVex
{
#if UNITY_EDITOR
#pragma warning disable CS0169
#pragma warning disable CS0414
#pragma warning disable CS1591
#endif
#region co_central_icn*/
    public sealed partial class AB
    {
		public sealed class CARDICON_999999
		{
//cardicon/999999.ab
			public const string NAME = "cardicon/999999.ab";

//paths
			public const string _100150_png_assetPath = "cardicon/999999/100150.png";
			public const string _100156_png_assetPath = "cardicon/999999/100156.png";
			public const string _100185_png_assetPath = "cardicon/999999/100185.png";
			public const string _100241_png_assetPath = "cardicon/999999/100241.png";
			public const string _100242_png_assetPath = "cardicon/999999/100242.png";
			public const string _100282_png_assetPath = "cardicon/999999/100282.png";
			public const string _100283_png_assetPath = "cardicon/999999/100283.png";
			public const string _100284_png_assetPath = "cardicon/999999/100284.png";
			public const string _100285_png_assetPath = "cardicon/999999/100285.png";
			public const string _100364_png_assetPath = "cardicon/999999/100364.png";
			public const string _100382_png_assetPath = "cardicon/999999/100382.png";
			public const string _100383_png_assetPath = "cardicon/999999/100383.png";
			public const string _100384_png_assetPath = "cardicon/999999/100384.png";
			public const string _100385_png_assetPath = "cardicon/999999/100385.png";
			public const string _100386_png_assetPath = "cardicon/999999/100386.png";
			public const string _100387_png_assetPath = "cardicon/999999/100387.png";
			public const string _100388_png_assetPath = "cardicon/999999/100388.png";
			public const string _100389_png_assetPath = "cardicon/999999/100389.png";
			public const string _100416_png_assetPath = "cardicon/999999/100416.png";
			public const string _100422_png_assetPath = "cardicon/999999/100422.png";
			public const string _100466_png_assetPath = "cardicon/999999/100466.png";
			public const string _100468_png_assetPath = "cardicon/999999/100468.png";
			public const string _100469_png_assetPath = "cardicon/999999/100469.png";
			public const string _100470_png_assetPath = "cardicon/999999/100470.png";
			public const string _100471_png_assetPath = "cardicon/999999/100471.png";
			public const string _100472_png_assetPath = "cardicon/999999/100472.png";
			public const string _100473_png_assetPath = "cardicon/999999/100473.png";
			public const string _100474_png_assetPath = "cardicon/999999/100474.png";
			public const string _100475_png_assetPath = "cardicon/999999/100475.png";
			public const string _100476_png_assetPath = "cardicon/999999/100476.png";
			public const string _100062_png_assetPath = "cardicon/999999/100062.png";
			public const string _100073_png_assetPath = "cardicon/999999/100073.png";
			public const string _100397_png_assetPath = "cardicon/999999/100397.png";
			public const string img_default_png_assetPath = "cardicon/999999/img_default.png";
			public const string _999999_png_assetPath = "cardicon/999999/999999.png";

//files
			public const string _100150_png = "100150.png";
			public const string _100156_png = "100156.png";
			public const string _100185_png = "100185.png";
			public const string _100241_png = "100241.png";
			public const string _100242_png = "100242.png";
			public const string _100282_png = "100282.png";
			public const string _100283_png = "100283.png";
			public const string _100284_png = "100284.png";
			public const string _100285_png = "100285.png";
			public const string _100364_png = "100364.png";
			public const string _100382_png = "100382.png";
			public const string _100383_png = "100383.png";
			public const string _100384_png = "100384.png";
			public const string _100385_png = "100385.png";
			public const string _100386_png = "100386.png";
			public const string _100387_png = "100387.png";
			public const string _100388_png = "100388.png";
			public const string _100389_png = "100389.png";
			public const string _100416_png = "100416.png";
			public const string _100422_png = "100422.png";
			public const string _100466_png = "100466.png";
			public const string _100468_png = "100468.png";
			public const string _100469_png = "100469.png";
			public const string _100470_png = "100470.png";
			public const string _100471_png = "100471.png";
			public const string _100472_png = "100472.png";
			public const string _100473_png = "100473.png";
			public const string _100474_png = "100474.png";
			public const string _100475_png = "100475.png";
			public const string _100476_png = "100476.png";
			public const string _100062_png = "100062.png";
			public const string _100073_png = "100073.png";
			public const string _100397_png = "100397.png";
			public const string img_default_png = "img_default.png";
			public const string _999999_png = "999999.png";

		}

#endregion
#region co_central_icn*/
			public sealed class CARDICON_2_0_0_0
			{
//cardicon/2_0_0_0.ab
				public const string NAME = "cardicon/2_0_0_0.ab";

//paths
				public const string _100002_png_assetPath = "cardicon/2_0_0_0/100002.png";
				public const string _100039_png_assetPath = "cardicon/2_0_0_0/100039.png";
				public const string _100046_png_assetPath = "cardicon/2_0_0_0/100046.png";
				public const string _100062_png_assetPath = "cardicon/2_0_0_0/100062.png";
				public const string _100068_png_assetPath = "cardicon/2_0_0_0/100068.png";
				public const string _100073_png_assetPath = "cardicon/2_0_0_0/100073.png";
				public const string _100185_png_assetPath = "cardicon/2_0_0_0/100185.png";
				public const string _100241_png_assetPath = "cardicon/2_0_0_0/100241.png";
				public const string _100242_png_assetPath = "cardicon/2_0_0_0/100242.png";
				public const string _100282_png_assetPath = "cardicon/2_0_0_0/100282.png";
				public const string _100283_png_assetPath = "cardicon/2_0_0_0/100283.png";
				public const string _100284_png_assetPath = "cardicon/2_0_0_0/100284.png";
				public const string _100285_png_assetPath = "cardicon/2_0_0_0/100285.png";
				public const string _100382_png_assetPath = "cardicon/2_0_0_0/100382.png";
				public const string _100383_png_assetPath = "cardicon/2_0_0_0/100383.png";
				public const string _100384_png_assetPath = "cardicon/2_0_0_0/100384.png";
				public const string _100385_png_assetPath = "cardicon/2_0_0_0/100385.png";
				public const string _100386_png_assetPath = "cardicon/2_0_0_0/100386.png";
				public const string _100387_png_assetPath = "cardicon/2_0_0_0/100387.png";
				public const string _100388_png_assetPath = "cardicon/2_0_0_0/100388.png";
				public const string _100389_png_assetPath = "cardicon/2_0_0_0/100389.png";
				public const string _100416_png_assetPath = "cardicon/2_0_0_0/100416.png";
				public const string _100422_png_assetPath = "cardicon/2_0_0_0/100422.png";
				public const string _100466_png_assetPath = "cardicon/2_0_0_0/100466.png";
				public const string _100468_png_assetPath = "cardicon/2_0_0_0/100468.png";
				public const string _100469_png_assetPath = "cardicon/2_0_0_0/100469.png";
				public const string _100470_png_assetPath = "cardicon/2_0_0_0/100470.png";
				public const string _100471_png_assetPath = "cardicon/2_0_0_0/100471.png";
				public const string _100472_png_assetPath = "cardicon/2_0_0_0/100472.png";
				public const string _100473_png_assetPath = "cardicon/2_0_0_0/100473.png";
				public const string _100474_png_assetPath = "cardicon/2_0_0_0/100474.png";
				public const string _100475_png_assetPath = "cardicon/2_0_0_0/100475.png";
				public const string _100476_png_assetPath = "cardicon/2_0_0_0/100476.png";
				public const string _999999_png_assetPath = "cardicon/2_0_0_0/999999.png";

//files
				public const string _100002_png = "100002.png";
				public const string _100039_png = "100039.png";
				public const string _100046_png = "100046.png";
				public const string _100062_png = "100062.png";
				public const string _100068_png = "100068.png";
				public const string _100073_png = "100073.png";
				public const string _100185_png = "100185.png";
				public const string _100241_png = "100241.png";
				public const string _100242_png = "100242.png";
				public const string _100282_png = "100282.png";
				public const string _100283_png = "100283.png";
				public const string _100284_png = "100284.png";
				public const string _100285_png = "100285.png";
				public const string _100382_png = "100382.png";
				public const string _100383_png = "100383.png";
				public const string _100384_png = "100384.png";
				public const string _100385_png = "100385.png";
				public const string _100386_png = "100386.png";
				public const string _100387_png = "100387.png";
				public const string _100388_png = "100388.png";
				public const string _100389_png = "100389.png";
				public const string _100416_png = "100416.png";
				public const string _100422_png = "100422.png";
				public const string _100466_png = "100466.png";
				public const string _100468_png = "100468.png";
				public const string _100469_png = "100469.png";
				public const string _100470_png = "100470.png";
				public const string _100471_png = "100471.png";
				public const string _100472_png = "100472.png";
				public const string _100473_png = "100473.png";
				public const string _100474_png = "100474.png";
				public const string _100475_png = "100475.png";
				public const string _100476_png = "100476.png";
				public const string _999999_png = "999999.png";

			}

#endregion
#region co_central_icn*/
			public sealed class CARDICON_1_0_0_0
			{
//cardicon/1_0_0_0.ab
				public const string NAME = "cardicon/1_0_0_0.ab";

//paths
				public const string _100093_png_assetPath = "cardicon/1_0_0_0/100093.png";
				public const string _100138_png_assetPath = "cardicon/1_0_0_0/100138.png";
				public const string _100158_png_assetPath = "cardicon/1_0_0_0/100158.png";
				public const string _100159_png_assetPath = "cardicon/1_0_0_0/100159.png";
				public const string _100160_png_assetPath = "cardicon/1_0_0_0/100160.png";
				public const string _100162_png_assetPath = "cardicon/1_0_0_0/100162.png";
				public const string _100163_png_assetPath = "cardicon/1_0_0_0/100163.png";
				public const string _100165_png_assetPath = "cardicon/1_0_0_0/100165.png";
				public const string _100166_png_assetPath = "cardicon/1_0_0_0/100166.png";
				public const string _100167_png_assetPath = "cardicon/1_0_0_0/100167.png";
				public const string _100168_png_assetPath = "cardicon/1_0_0_0/100168.png";
				public const string _100169_png_assetPath = "cardicon/1_0_0_0/100169.png";
				public const string _100170_png_assetPath = "cardicon/1_0_0_0/100170.png";
				public const string _100172_png_assetPath = "cardicon/1_0_0_0/100172.png";
				public const string _100173_png_assetPath = "cardicon/1_0_0_0/100173.png";
				public const string _100174_png_assetPath = "cardicon/1_0_0_0/100174.png";
				public const string _100175_png_assetPath = "cardicon/1_0_0_0/100175.png";
				public const string _100176_png_assetPath = "cardicon/1_0_0_0/100176.png";
				public const string _100177_png_assetPath = "cardicon/1_0_0_0/100177.png";
				public const string _100178_png_assetPath = "cardicon/1_0_0_0/100178.png";
				public const string _100179_png_assetPath = "cardicon/1_0_0_0/100179.png";
				public const string _100181_png_assetPath = "cardicon/1_0_0_0/100181.png";
				public const string _100182_png_assetPath = "cardicon/1_0_0_0/100182.png";
				public const string _100183_png_assetPath = "cardicon/1_0_0_0/100183.png";
				public const string _100184_png_assetPath = "cardicon/1_0_0_0/100184.png";
				public const string _100185_png_assetPath = "cardicon/1_0_0_0/100185.png";
				public const string _100186_png_assetPath = "cardicon/1_0_0_0/100186.png";
				public const string _100188_png_assetPath = "cardicon/1_0_0_0/100188.png";
				public const string _100189_png_assetPath = "cardicon/1_0_0_0/100189.png";
				public const string _100190_png_assetPath = "cardicon/1_0_0_0/100190.png";
				public const string _100192_png_assetPath = "cardicon/1_0_0_0/100192.png";
				public const string _100193_png_assetPath = "cardicon/1_0_0_0/100193.png";
				public const string _100194_png_assetPath = "cardicon/1_0_0_0/100194.png";
				public const string _100195_png_assetPath = "cardicon/1_0_0_0/100195.png";
				public const string _100196_png_assetPath = "cardicon/1_0_0_0/100196.png";
				public const string _100197_png_assetPath = "cardicon/1_0_0_0/100197.png";
				public const string _100198_png_assetPath = "cardicon/1_0_0_0/100198.png";
				public const string _100199_png_assetPath = "cardicon/1_0_0_0/100199.png";
				public const string _100200_png_assetPath = "cardicon/1_0_0_0/100200.png";
				public const string _100202_png_assetPath = "cardicon/1_0_0_0/100202.png";
				public const string _100203_png_assetPath = "cardicon/1_0_0_0/100203.png";
				public const string _100204_png_assetPath = "cardicon/1_0_0_0/100204.png";
				public const string _100205_png_assetPath = "cardicon/1_0_0_0/100205.png";
				public const string _100206_png_assetPath = "cardicon/1_0_0_0/100206.png";
				public const string _100207_png_assetPath = "cardicon/1_0_0_0/100207.png";
				public const string _100208_png_assetPath = "cardicon/1_0_0_0/100208.png";
				public const string _100210_png_assetPath = "cardicon/1_0_0_0/100210.png";
				public const string _100212_png_assetPath = "cardicon/1_0_0_0/100212.png";
				public const string _100213_png_assetPath = "cardicon/1_0_0_0/100213.png";
				public const string _100215_png_assetPath = "cardicon/1_0_0_0/100215.png";
				public const string _100216_png_assetPath = "cardicon/1_0_0_0/100216.png";
				public const string _100217_png_assetPath = "cardicon/1_0_0_0/100217.png";
				public const string _100218_png_assetPath = "cardicon/1_0_0_0/100218.png";
				public const string _100221_png_assetPath = "cardicon/1_0_0_0/100221.png";
				public const string _100223_png_assetPath = "cardicon/1_0_0_0/100223.png";
				public const string _100225_png_assetPath = "cardicon/1_0_0_0/100225.png";
				public const string _100226_png_assetPath = "cardicon/1_0_0_0/100226.png";
				public const string _100227_png_assetPath = "cardicon/1_0_0_0/100227.png";
				public const string _100228_png_assetPath = "cardicon/1_0_0_0/100228.png";
				public const string _100229_png_assetPath = "cardicon/1_0_0_0/100229.png";
				public const string _100230_png_assetPath = "cardicon/1_0_0_0/100230.png";
				public const string _100231_png_assetPath = "cardicon/1_0_0_0/100231.png";
				public const string _100232_png_assetPath = "cardicon/1_0_0_0/100232.png";
				public const string _100233_png_assetPath = "cardicon/1_0_0_0/100233.png";
				public const string _100234_png_assetPath = "cardicon/1_0_0_0/100234.png";
				public const string _100241_png_assetPath = "cardicon/1_0_0_0/100241.png";
				public const string _100245_png_assetPath = "cardicon/1_0_0_0/100245.png";
				public const string _100250_png_assetPath = "cardicon/1_0_0_0/100250.png";
				public const string _100252_png_assetPath = "cardicon/1_0_0_0/100252.png";
				public const string _100254_png_assetPath = "cardicon/1_0_0_0/100254.png";
				public const string _100257_png_assetPath = "cardicon/1_0_0_0/100257.png";
				public const string _100262_png_assetPath = "cardicon/1_0_0_0/100262.png";
				public const string _100263_png_assetPath = "cardicon/1_0_0_0/100263.png";
				public const string _100264_png_assetPath = "cardicon/1_0_0_0/100264.png";
				public const string _100265_png_assetPath = "cardicon/1_0_0_0/100265.png";
				public const string _100266_png_assetPath = "cardicon/1_0_0_0/100266.png";
				public const string _100267_png_assetPath = "cardicon/1_0_0_0/100267.png";
				public const string _100268_png_assetPath = "cardicon/1_0_0_0/100268.png";
				public const string _100269_png_assetPath = "cardicon/1_0_0_0/100269.png";
				public const string _100270_png_assetPath = "cardicon/1_0_0_0/100270.png";
				public const string _100271_png_assetPath = "cardicon/1_0_0_0/100271.png";
				public const string _100272_png_assetPath = "cardicon/1_0_0_0/100272.png";
				public const string _100274_png_assetPath = "cardicon/1_0_0_0/100274.png";
				public const string _100275_png_assetPath = "cardicon/1_0_0_0/100275.png";
				public const string _100346_png_assetPath = "cardicon/1_0_0_0/100346.png";
				public const string _100359_png_assetPath = "cardicon/1_0_0_0/100359.png";
				public const string _100360_png_assetPath = "cardicon/1_0_0_0/100360.png";
				public const string _100361_png_assetPath = "cardicon/1_0_0_0/100361.png";
				public const string _100362_png_assetPath = "cardicon/1_0_0_0/100362.png";
				public const string _100363_png_assetPath = "cardicon/1_0_0_0/100363.png";
				public const string _100364_png_assetPath = "cardicon/1_0_0_0/100364.png";
				public const string _100365_png_assetPath = "cardicon/1_0_0_0/100365.png";
				public const string _100366_png_assetPath = "cardicon/1_0_0_0/100366.png";
				public const string _100367_png_assetPath = "cardicon/1_0_0_0/100367.png";
				public const string _100369_png_assetPath = "cardicon/1_0_0_0/100369.png";
				public const string _100370_png_assetPath = "cardicon/1_0_0_0/100370.png";
				public const string _100371_png_assetPath = "cardicon/1_0_0_0/100371.png";
				public const string _100372_png_assetPath = "cardicon/1_0_0_0/100372.png";
				public const string _100373_png_assetPath = "cardicon/1_0_0_0/100373.png";
				public const string _100374_png_assetPath = "cardicon/1_0_0_0/100374.png";
				public const string _100375_png_assetPath = "cardicon/1_0_0_0/100375.png";
				public const string _100377_png_assetPath = "cardicon/1_0_0_0/100377.png";
				public const string _100378_png_assetPath = "cardicon/1_0_0_0/100378.png";
				public const string _100379_png_assetPath = "cardicon/1_0_0_0/100379.png";
				public const string _100380_png_assetPath = "cardicon/1_0_0_0/100380.png";
				public const string _100381_png_assetPath = "cardicon/1_0_0_0/100381.png";
				public const string _100393_png_assetPath = "cardicon/1_0_0_0/100393.png";
				public const string _100398_png_assetPath = "cardicon/1_0_0_0/100398.png";
				public const string _100399_png_assetPath = "cardicon/1_0_0_0/100399.png";
				public const string _100400_png_assetPath = "cardicon/1_0_0_0/100400.png";
				public const string _100401_png_assetPath = "cardicon/1_0_0_0/100401.png";
				public const string _100404_png_assetPath = "cardicon/1_0_0_0/100404.png";
				public const string _100405_png_assetPath = "cardicon/1_0_0_0/100405.png";
				public const string _100406_png_assetPath = "cardicon/1_0_0_0/100406.png";
				public const string _100408_png_assetPath = "cardicon/1_0_0_0/100408.png";
				public const string _100409_png_assetPath = "cardicon/1_0_0_0/100409.png";
				public const string _100424_png_assetPath = "cardicon/1_0_0_0/100424.png";
				public const string _100425_png_assetPath = "cardicon/1_0_0_0/100425.png";
				public const string _100427_png_assetPath = "cardicon/1_0_0_0/100427.png";
				public const string _100436_png_assetPath = "cardicon/1_0_0_0/100436.png";
				public const string _100443_png_assetPath = "cardicon/1_0_0_0/100443.png";
				public const string _100444_png_assetPath = "cardicon/1_0_0_0/100444.png";
				public const string _100445_png_assetPath = "cardicon/1_0_0_0/100445.png";
				public const string _100453_png_assetPath = "cardicon/1_0_0_0/100453.png";
				public const string _100456_png_assetPath = "cardicon/1_0_0_0/100456.png";
				public const string _100461_png_assetPath = "cardicon/1_0_0_0/100461.png";
				public const string _100462_png_assetPath = "cardicon/1_0_0_0/100462.png";
				public const string _100486_png_assetPath = "cardicon/1_0_0_0/100486.png";
				public const string _100487_png_assetPath = "cardicon/1_0_0_0/100487.png";
				public const string _100495_png_assetPath = "cardicon/1_0_0_0/100495.png";
				public const string _100496_png_assetPath = "cardicon/1_0_0_0/100496.png";
				public const string _100497_png_assetPath = "cardicon/1_0_0_0/100497.png";
				public const string _100498_png_assetPath = "cardicon/1_0_0_0/100498.png";
				public const string _100499_png_assetPath = "cardicon/1_0_0_0/100499.png";
				public const string _100504_png_assetPath = "cardicon/1_0_0_0/100504.png";
				public const string _100506_png_assetPath = "cardicon/1_0_0_0/100506.png";
				public const string _100508_png_assetPath = "cardicon/1_0_0_0/100508.png";
				public const string _100514_png_assetPath = "cardicon/1_0_0_0/100514.png";

//files
				public const string _100093_png = "100093.png";
				public const string _100138_png = "100138.png";
				public const string _100158_png = "100158.png";
				public const string _100159_png = "100159.png";
				public const string _100160_png = "100160.png";
				public const string _100162_png = "100162.png";
				public const string _100163_png = "100163.png";
				public const string _100165_png = "100165.png";
				public const string _100166_png = "100166.png";
				public const string _100167_png = "100167.png";
				public const string _100168_png = "100168.png";
				public const string _100169_png = "100169.png";
				public const string _100170_png = "100170.png";
				public const string _100172_png = "100172.png";
				public const string _100173_png = "100173.png";
				public const string _100174_png = "100174.png";
				public const string _100175_png = "100175.png";
				public const string _100176_png = "100176.png";
				public const string _100177_png = "100177.png";
				public const string _100178_png = "100178.png";
				public const string _100179_png = "100179.png";
				public const string _100181_png = "100181.png";
				public const string _100182_png = "100182.png";
				public const string _100183_png = "100183.png";
				public const string _100184_png = "100184.png";
				public const string _100185_png = "100185.png";
				public const string _100186_png = "100186.png";
				public const string _100188_png = "100188.png";
				public const string _100189_png = "100189.png";
				public const string _100190_png = "100190.png";
				public const string _100192_png = "100192.png";
				public const string _100193_png = "100193.png";
				public const string _100194_png = "100194.png";
				public const string _100195_png = "100195.png";
				public const string _100196_png = "100196.png";
				public const string _100197_png = "100197.png";
				public const string _100198_png = "100198.png";
				public const string _100199_png = "100199.png";
				public const string _100200_png = "100200.png";
				public const string _100202_png = "100202.png";
				public const string _100203_png = "100203.png";
				public const string _100204_png = "100204.png";
				public const string _100205_png = "100205.png";
				public const string _100206_png = "100206.png";
				public const string _100207_png = "100207.png";
				public const string _100208_png = "100208.png";
				public const string _100210_png = "100210.png";
				public const string _100212_png = "100212.png";
				public const string _100213_png = "100213.png";
				public const string _100215_png = "100215.png";
				public const string _100216_png = "100216.png";
				public const string _100217_png = "100217.png";
				public const string _100218_png = "100218.png";
				public const string _100221_png = "100221.png";
				public const string _100223_png = "100223.png";
				public const string _100225_png = "100225.png";
				public const string _100226_png = "100226.png";
				public const string _100227_png = "100227.png";
				public const string _100228_png = "100228.png";
				public const string _100229_png = "100229.png";
				public const string _100230_png = "100230.png";
				public const string _100231_png = "100231.png";
				public const string _100232_png = "100232.png";
				public const string _100233_png = "100233.png";
				public const string _100234_png = "100234.png";
				public const string _100241_png = "100241.png";
				public const string _100245_png = "100245.png";
				public const string _100250_png = "100250.png";
				public const string _100252_png = "100252.png";
				public const string _100254_png = "100254.png";
				public const string _100257_png = "100257.png";
				public const string _100262_png = "100262.png";
				public const string _100263_png = "100263.png";
				public const string _100264_png = "100264.png";
				public const string _100265_png = "100265.png";
				public const string _100266_png = "100266.png";
				public const string _100267_png = "100267.png";
				public const string _100268_png = "100268.png";
				public const string _100269_png = "100269.png";
				public const string _100270_png = "100270.png";
				public const string _100271_png = "100271.png";
				public const string _100272_png = "100272.png";
				public const string _100274_png = "100274.png";
				public const string _100275_png = "100275.png";
				public const string _100346_png = "100346.png";
				public const string _100359_png = "100359.png";
				public const string _100360_png = "100360.png";
				public const string _100361_png = "100361.png";
				public const string _100362_png = "100362.png";
				public const string _100363_png = "100363.png";
				public const string _100364_png = "100364.png";
				public const string _100365_png = "100365.png";
				public const string _100366_png = "100366.png";
				public const string _100367_png = "100367.png";
				public const string _100369_png = "100369.png";
				public const string _100370_png = "100370.png";
				public const string _100371_png = "100371.png";
				public const string _100372_png = "100372.png";
				public const string _100373_png = "100373.png";
				public const string _100374_png = "100374.png";
				public const string _100375_png = "100375.png";
				public const string _100377_png = "100377.png";
				public const string _100378_png = "100378.png";
				public const string _100379_png = "100379.png";
				public const string _100380_png = "100380.png";
				public const string _100381_png = "100381.png";
				public const string _100393_png = "100393.png";
				public const string _100398_png = "100398.png";
				public const string _100399_png = "100399.png";
				public const string _100400_png = "100400.png";
				public const string _100401_png = "100401.png";
				public const string _100404_png = "100404.png";
				public const string _100405_png = "100405.png";
				public const string _100406_png = "100406.png";
				public const string _100408_png = "100408.png";
				public const string _100409_png = "100409.png";
				public const string _100424_png = "100424.png";
				public const string _100425_png = "100425.png";
				public const string _100427_png = "100427.png";
				public const string _100436_png = "100436.png";
				public const string _100443_png = "100443.png";
				public const string _100444_png = "100444.png";
				public const string _100445_png = "100445.png";
				public const string _100453_png = "100453.png";
				public const string _100456_png = "100456.png";
				public const string _100461_png = "100461.png";
				public const string _100462_png = "100462.png";
				public const string _100486_png = "100486.png";
				public const string _100487_png = "100487.png";
				public const string _100495_png = "100495.png";
				public const string _100496_png = "100496.png";
				public const string _100497_png = "100497.png";
				public const string _100498_png = "100498.png";
				public const string _100499_png = "100499.png";
				public const string _100504_png = "100504.png";
				public const string _100506_png = "100506.png";
				public const string _100508_png = "100508.png";
				public const string _100514_png = "100514.png";

			}

#endregion
#region co_central_icn*/
			public sealed class CARD_HAND_0_1_1_1
			{
//card_hand/0_1_1_1.ab
				public const string NAME = "card_hand/0_1_1_1.ab";

//paths
				public const string _100001_png_assetPath = "card_hand/0_1_1_1/100001.png";
				public const string _100002_png_assetPath = "card_hand/0_1_1_1/100002.png";
				public const string _100003_png_assetPath = "card_hand/0_1_1_1/100003.png";
				public const string _100010_png_assetPath = "card_hand/0_1_1_1/100010.png";
				public const string _100011_png_assetPath = "card_hand/0_1_1_1/100011.png";
				public const string _100012_png_assetPath = "card_hand/0_1_1_1/100012.png";
				public const string _100013_png_assetPath = "card_hand/0_1_1_1/100013.png";
				public const string _100024_png_assetPath = "card_hand/0_1_1_1/100024.png";
				public const string _100033_png_assetPath = "card_hand/0_1_1_1/100033.png";
				public const string _100036_png_assetPath = "card_hand/0_1_1_1/100036.png";
				public const string _100037_png_assetPath = "card_hand/0_1_1_1/100037.png";
				public const string _100039_png_assetPath = "card_hand/0_1_1_1/100039.png";
				public const string _100044_png_assetPath = "card_hand/0_1_1_1/100044.png";
				public const string _100045_png_assetPath = "card_hand/0_1_1_1/100045.png";
				public const string _100046_png_assetPath = "card_hand/0_1_1_1/100046.png";
				public const string _100051_png_assetPath = "card_hand/0_1_1_1/100051.png";
				public const string _100052_png_assetPath = "card_hand/0_1_1_1/100052.png";
				public const string _100057_png_assetPath = "card_hand/0_1_1_1/100057.png";
				public const string _100061_png_assetPath = "card_hand/0_1_1_1/100061.png";
				public const string _100067_png_assetPath = "card_hand/0_1_1_1/100067.png";
				public const string _100070_png_assetPath = "card_hand/0_1_1_1/100070.png";
				public const string _100074_png_assetPath = "card_hand/0_1_1_1/100074.png";
				public const string _100075_png_assetPath = "card_hand/0_1_1_1/100075.png";
				public const string _100076_png_assetPath = "card_hand/0_1_1_1/100076.png";
				public const string _100078_png_assetPath = "card_hand/0_1_1_1/100078.png";
				public const string _100080_png_assetPath = "card_hand/0_1_1_1/100080.png";
				public const string _100081_png_assetPath = "card_hand/0_1_1_1/100081.png";
				public const string _100082_png_assetPath = "card_hand/0_1_1_1/100082.png";
				public const string _100083_png_assetPath = "card_hand/0_1_1_1/100083.png";
				public const string _100096_png_assetPath = "card_hand/0_1_1_1/100096.png";
				public const string _100097_png_assetPath = "card_hand/0_1_1_1/100097.png";
				public const string _100104_png_assetPath = "card_hand/0_1_1_1/100104.png";
				public const string _100105_png_assetPath = "card_hand/0_1_1_1/100105.png";
				public const string _100106_png_assetPath = "card_hand/0_1_1_1/100106.png";
				public const string _100107_png_assetPath = "card_hand/0_1_1_1/100107.png";
				public const string _100109_png_assetPath = "card_hand/0_1_1_1/100109.png";
				public const string _100110_png_assetPath = "card_hand/0_1_1_1/100110.png";
				public const string _100111_png_assetPath = "card_hand/0_1_1_1/100111.png";
				public const string _100113_png_assetPath = "card_hand/0_1_1_1/100113.png";
				public const string _100114_png_assetPath = "card_hand/0_1_1_1/100114.png";
				public const string _100116_png_assetPath = "card_hand/0_1_1_1/100116.png";
				public const string _100117_png_assetPath = "card_hand/0_1_1_1/100117.png";
				public const string _100122_png_assetPath = "card_hand/0_1_1_1/100122.png";
				public const string _100152_png_assetPath = "card_hand/0_1_1_1/100152.png";
				public const string _100153_png_assetPath = "card_hand/0_1_1_1/100153.png";

//files
				public const string _100001_png = "100001.png";
				public const string _100002_png = "100002.png";
				public const string _100003_png = "100003.png";
				public const string _100010_png = "100010.png";
				public const string _100011_png = "100011.png";
				public const string _100012_png = "100012.png";
				public const string _100013_png = "100013.png";
				public const string _100024_png = "100024.png";
				public const string _100033_png = "100033.png";
				public const string _100036_png = "100036.png";
				public const string _100037_png = "100037.png";
				public const string _100039_png = "100039.png";
				public const string _100044_png = "100044.png";
				public const string _100045_png = "100045.png";
				public const string _100046_png = "100046.png";
				public const string _100051_png = "100051.png";
				public const string _100052_png = "100052.png";
				public const string _100057_png = "100057.png";
				public const string _100061_png = "100061.png";
				public const string _100067_png = "100067.png";
				public const string _100070_png = "100070.png";
				public const string _100074_png = "100074.png";
				public const string _100075_png = "100075.png";
				public const string _100076_png = "100076.png";
				public const string _100078_png = "100078.png";
				public const string _100080_png = "100080.png";
				public const string _100081_png = "100081.png";
				public const string _100082_png = "100082.png";
				public const string _100083_png = "100083.png";
				public const string _100096_png = "100096.png";
				public const string _100097_png = "100097.png";
				public const string _100104_png = "100104.png";
				public const string _100105_png = "100105.png";
				public const string _100106_png = "100106.png";
				public const string _100107_png = "100107.png";
				public const string _100109_png = "100109.png";
				public const string _100110_png = "100110.png";
				public const string _100111_png = "100111.png";
				public const string _100113_png = "100113.png";
				public const string _100114_png = "100114.png";
				public const string _100116_png = "100116.png";
				public const string _100117_png = "100117.png";
				public const string _100122_png = "100122.png";
				public const string _100152_png = "100152.png";
				public const string _100153_png = "100153.png";

			}
        }
#endregion
#if UNITY_EDITOR
#pragma warning restore CS0169
#pragma warning restore CS0414
#pragma warning restore CS1591
#endif
}

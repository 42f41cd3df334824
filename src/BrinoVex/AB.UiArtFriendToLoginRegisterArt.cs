/*
 * Holds compile-time string constants that name asset bundles and the image files packed in them.
 * There is one nested sealed class per bundle inside the partial class AB. Each nested class has a
 * NAME, the bundle path ending in .ab, and two constants per image: the bare file name, and the
 * full asset path. The full path is the bundle path without .ab, then a slash, then the file name.
 * Nothing here runs or holds state, so no call order matters. Because every member is const, its
 * value is copied into calling code at compile time, and an edit takes effect only after that code
 * is rebuilt.
 */
namespace BrinoVex
{
	/// <summary>
	/// 从资源检视面板中复制ab包的相对路径，把 / 批量替换成 . 
	/// 配合Rider中TextTransform.MenuActions插件，把 . 批量替换成 .cs，再去掉最后的.cs，得到包名，再粘贴时另外加上.cs
    /// 最后在包名头加上public sealed class，头尾用““变成字符串
    /// 资源检视面板复制相对路径，去掉最后一个.用C#格式化代码
	/// 复制每个资源相对路径，把“/”改为“.”，最后一个“.”改为“_”，去掉文件扩展名（包括最后的“_”），所有字段改为“ = ”，加上“;”，左右分别加上“”
	/// </summary>
	public sealed partial class AB
	{
		/// <summary>
		/// Constants for the bundle whose path is ui_art/friend.ab. The class is sealed and has
		/// only const members, so it works purely as a container for names and is never needed as
		/// an instance. Reference members as AB.UI_ART_FRIEND.member. The qualifier keeps them
		/// apart from members with the same name, such as blank_png, in other bundle classes.
		/// </summary>
		public sealed class UI_ART_FRIEND
		{
			/// <summary>
			/// Bundle path, including the .ab extension. The asset paths below drop that extension
			/// and use the remaining text as a folder, so ui_art/friend.ab becomes the prefix
			/// ui_art/friend/. No value here is computed from another, so renaming the bundle means
			/// editing NAME and every _assetPath in this class by hand.
			/// </summary>
			public const string NAME = "ui_art/friend.ab";

			/// <summary>
			/// Each image gets a pair of constants. The first is named after the file with the dot
			/// before the extension turned into an underscore, and holds just the file name. The
			/// second adds the suffix _assetPath and holds the full path. For addfriend.png the
			/// pair is addfriend_png = addfriend.png and addfriend_png_assetPath =
			/// ui_art/friend/addfriend.png.
			/// </summary>
			public const string addfriend_png = "addfriend.png";
			/// <summary>
			/// The path is the bundle folder joined to the file name with a slash: ui_art/friend,
			/// then /, then addfriend.png. Both strings are written out as literals rather than
			/// built from NAME, so renaming a file means editing the name and its path together.
			/// </summary>
			public const string addfriend_png_assetPath = "ui_art/friend/addfriend.png";

			public const string addfriendaffarm_png = "addfriendaffarm.png";
			public const string addfriendaffarm_png_assetPath = "ui_art/friend/addfriendaffarm.png";

			public const string back_png = "back.png";
			public const string back_png_assetPath = "ui_art/friend/back.png";

			public const string back_1_png = "back_1.png";
			public const string back_1_png_assetPath = "ui_art/friend/back_1.png";

			public const string bgd_systag_png = "bgd_systag.png";
			public const string bgd_systag_png_assetPath = "ui_art/friend/bgd_systag.png";

			public const string blank_png = "blank.png";
			public const string blank_png_assetPath = "ui_art/friend/blank.png";

			/// <summary>
			/// Field names and values keep the file's exact letter case, here a capital B, so
			/// Bottom_png and bottomChunk_png differ in case as well as in stem. Changing the case
			/// in a value changes the string every caller receives.
			/// </summary>
			public const string Bottom_png = "Bottom.png";
			public const string Bottom_png_assetPath = "ui_art/friend/Bottom.png";

			public const string bottomChunk_png = "bottomChunk.png";
			public const string bottomChunk_png_assetPath = "ui_art/friend/bottomChunk.png";

			public const string bottomColor_png = "bottomColor.png";
			public const string bottomColor_png_assetPath = "ui_art/friend/bottomColor.png";

			public const string bottomIn_png = "bottomIn.png";
			public const string bottomIn_png_assetPath = "ui_art/friend/bottomIn.png";

			/// <summary>
			/// BtnCancelHover joins the suffix straight onto the stem, while entries such as
			/// BtnDelete_Hover put an underscore before it. The field name follows whichever form
			/// the file uses, so code that builds a name from a stem cannot assume one style.
			/// </summary>
			public const string BtnCancel_png = "BtnCancel.png";
			public const string BtnCancel_png_assetPath = "ui_art/friend/BtnCancel.png";

			public const string BtnCancelHover_png = "BtnCancelHover.png";
			public const string BtnCancelHover_png_assetPath = "ui_art/friend/BtnCancelHover.png";

			public const string BtnDelete_png = "BtnDelete.png";
			public const string BtnDelete_png_assetPath = "ui_art/friend/BtnDelete.png";

			public const string BtnDelete_Hover_png = "BtnDelete_Hover.png";
			public const string BtnDelete_Hover_png_assetPath = "ui_art/friend/BtnDelete_Hover.png";

			public const string BtnFindPalyer_png = "BtnFindPalyer.png";
			public const string BtnFindPalyer_png_assetPath = "ui_art/friend/BtnFindPalyer.png";

			public const string BtnFinish_png = "BtnFinish.png";
			public const string BtnFinish_png_assetPath = "ui_art/friend/BtnFinish.png";

			public const string BtnFinishHover_png = "BtnFinishHover.png";
			public const string BtnFinishHover_png_assetPath = "ui_art/friend/BtnFinishHover.png";

			public const string BtnList_png = "BtnList.png";
			public const string BtnList_png_assetPath = "ui_art/friend/BtnList.png";

			public const string BtnLock_png = "BtnLock.png";
			public const string BtnLock_png_assetPath = "ui_art/friend/BtnLock.png";

			public const string BtnReport_png = "BtnReport.png";
			public const string BtnReport_png_assetPath = "ui_art/friend/BtnReport.png";

			public const string BtnReport_Hover_png = "BtnReport_Hover.png";
			public const string BtnReport_Hover_png_assetPath = "ui_art/friend/BtnReport_Hover.png";

			public const string BtnReset_png = "BtnReset.png";
			public const string BtnReset_png_assetPath = "ui_art/friend/BtnReset.png";

			public const string BtnReset_Hover_png = "BtnReset_Hover.png";
			public const string BtnReset_Hover_png_assetPath = "ui_art/friend/BtnReset_Hover.png";

			public const string BtnSend_png = "BtnSend.png";
			public const string BtnSend_png_assetPath = "ui_art/friend/BtnSend.png";

			public const string BtnShield_png = "BtnShield.png";
			public const string BtnShield_png_assetPath = "ui_art/friend/BtnShield.png";

			public const string BtnShield_Hover_png = "BtnShield_Hover.png";
			public const string BtnShield_Hover_png_assetPath = "ui_art/friend/BtnShield_Hover.png";

			public const string BtnUnLock_png = "BtnUnLock.png";
			public const string BtnUnLock_png_assetPath = "ui_art/friend/BtnUnLock.png";

			public const string BtnUnshield_png = "BtnUnshield.png";
			public const string BtnUnshield_png_assetPath = "ui_art/friend/BtnUnshield.png";

			public const string BtnUnshield_Hover_png = "BtnUnshield_Hover.png";
			public const string BtnUnshield_Hover_png_assetPath = "ui_art/friend/BtnUnshield_Hover.png";

			/// <summary>
			/// The btn_Addfriend, btn_agree and btn_disagree groups each come as three files
			/// sharing one stem, with the suffixes _default, _hover and _press. Code that picks one
			/// of the three by appending a suffix must keep the stem's casing, for example the
			/// capital A in btn_Addfriend.
			/// </summary>
			public const string btn_Addfriend_default_png = "btn_Addfriend_default.png";
			public const string btn_Addfriend_default_png_assetPath = "ui_art/friend/btn_Addfriend_default.png";

			public const string btn_Addfriend_hover_png = "btn_Addfriend_hover.png";
			public const string btn_Addfriend_hover_png_assetPath = "ui_art/friend/btn_Addfriend_hover.png";

			public const string btn_Addfriend_press_png = "btn_Addfriend_press.png";
			public const string btn_Addfriend_press_png_assetPath = "ui_art/friend/btn_Addfriend_press.png";

			public const string btn_agree_default_png = "btn_agree_default.png";
			public const string btn_agree_default_png_assetPath = "ui_art/friend/btn_agree_default.png";

			public const string btn_agree_hover_png = "btn_agree_hover.png";
			public const string btn_agree_hover_png_assetPath = "ui_art/friend/btn_agree_hover.png";

			public const string btn_agree_press_png = "btn_agree_press.png";
			public const string btn_agree_press_png_assetPath = "ui_art/friend/btn_agree_press.png";

			/// <summary>
			/// The btn_decision files are numbered 00 to 03 with two digits. Building such a name
			/// from an index needs zero padding: index 2 must give btn_decision_02.png. Plain
			/// formatting would give btn_decision_2.png, which matches no constant here.
			/// </summary>
			public const string btn_decision_00_png = "btn_decision_00.png";
			public const string btn_decision_00_png_assetPath = "ui_art/friend/btn_decision_00.png";

			public const string btn_decision_01_png = "btn_decision_01.png";
			public const string btn_decision_01_png_assetPath = "ui_art/friend/btn_decision_01.png";

			public const string btn_decision_02_png = "btn_decision_02.png";
			public const string btn_decision_02_png_assetPath = "ui_art/friend/btn_decision_02.png";

			public const string btn_decision_03_png = "btn_decision_03.png";
			public const string btn_decision_03_png_assetPath = "ui_art/friend/btn_decision_03.png";

			public const string btn_disagree_default_png = "btn_disagree_default.png";
			public const string btn_disagree_default_png_assetPath = "ui_art/friend/btn_disagree_default.png";

			public const string btn_disagree_hover_png = "btn_disagree_hover.png";
			public const string btn_disagree_hover_png_assetPath = "ui_art/friend/btn_disagree_hover.png";

			public const string btn_disagree_press_png = "btn_disagree_press.png";
			public const string btn_disagree_press_png_assetPath = "ui_art/friend/btn_disagree_press.png";

			public const string chatIntbox_png = "chatIntbox.png";
			public const string chatIntbox_png_assetPath = "ui_art/friend/chatIntbox.png";

			public const string ChatMainBox_png = "ChatMainBox.png";
			public const string ChatMainBox_png_assetPath = "ui_art/friend/ChatMainBox.png";

			public const string choseBtn_1_png = "choseBtn_1.png";
			public const string choseBtn_1_png_assetPath = "ui_art/friend/choseBtn_1.png";

			public const string chunk_png = "chunk.png";
			public const string chunk_png_assetPath = "ui_art/friend/chunk.png";

			public const string chunkline_png = "chunkline.png";
			public const string chunkline_png_assetPath = "ui_art/friend/chunkline.png";

			public const string chunkline_hover_png = "chunkline_hover.png";
			public const string chunkline_hover_png_assetPath = "ui_art/friend/chunkline_hover.png";

			public const string chunklonglong_png = "chunklonglong.png";
			public const string chunklonglong_png_assetPath = "ui_art/friend/chunklonglong.png";

			public const string closeBtn_png = "closeBtn.png";
			public const string closeBtn_png_assetPath = "ui_art/friend/closeBtn.png";

			public const string coin_png = "coin.png";
			public const string coin_png_assetPath = "ui_art/friend/coin.png";

			public const string comfirm_png = "comfirm.png";
			public const string comfirm_png_assetPath = "ui_art/friend/comfirm.png";

			public const string comfirm_not_png = "comfirm_not.png";
			public const string comfirm_not_png_assetPath = "ui_art/friend/comfirm_not.png";

			public const string contextBackImg_png = "contextBackImg.png";
			public const string contextBackImg_png_assetPath = "ui_art/friend/contextBackImg.png";

			public const string deleteBtn_png = "deleteBtn.png";
			public const string deleteBtn_png_assetPath = "ui_art/friend/deleteBtn.png";

			public const string downTriangle_png = "downTriangle.png";
			public const string downTriangle_png_assetPath = "ui_art/friend/downTriangle.png";

			public const string dragalldown_png = "dragalldown.png";
			public const string dragalldown_png_assetPath = "ui_art/friend/dragalldown.png";

			public const string dragallUP_png = "dragallUP.png";
			public const string dragallUP_png_assetPath = "ui_art/friend/dragallUP.png";

			public const string friendlan_png = "friendlan.png";
			public const string friendlan_png_assetPath = "ui_art/friend/friendlan.png";

			public const string friend_cio_mail_png = "friend_cio_mail.png";
			public const string friend_cio_mail_png_assetPath = "ui_art/friend/friend_cio_mail.png";

			public const string friend_ico_info_png = "friend_ico_info.png";
			public const string friend_ico_info_png_assetPath = "ui_art/friend/friend_ico_info.png";

			/// <summary>
			/// friend_togico and friend_tog each come in a _down and an _up variant. The two sets
			/// differ by the ico part in the middle of the stem, not only by their suffix.
			/// </summary>
			public const string friend_togico_down_png = "friend_togico_down.png";
			public const string friend_togico_down_png_assetPath = "ui_art/friend/friend_togico_down.png";

			public const string friend_togico_up_png = "friend_togico_up.png";
			public const string friend_togico_up_png_assetPath = "ui_art/friend/friend_togico_up.png";

			public const string friend_tog_down_png = "friend_tog_down.png";
			public const string friend_tog_down_png_assetPath = "ui_art/friend/friend_tog_down.png";

			public const string friend_tog_up_png = "friend_tog_up.png";
			public const string friend_tog_up_png_assetPath = "ui_art/friend/friend_tog_up.png";

			public const string gameType_png = "gameType.png";
			public const string gameType_png_assetPath = "ui_art/friend/gameType.png";

			public const string Handel_png = "Handel.png";
			public const string Handel_png_assetPath = "ui_art/friend/Handel.png";

			public const string HandelRoal_png = "HandelRoal.png";
			public const string HandelRoal_png_assetPath = "ui_art/friend/HandelRoal.png";

			public const string hir_png = "hir.png";
			public const string hir_png_assetPath = "ui_art/friend/hir.png";

			public const string hir_right_png = "hir_right.png";
			public const string hir_right_png_assetPath = "ui_art/friend/hir_right.png";

			public const string img_Using_png = "img_Using.png";
			public const string img_Using_png_assetPath = "ui_art/friend/img_Using.png";

			public const string input_png = "input.png";
			public const string input_png_assetPath = "ui_art/friend/input.png";

			public const string InputSousuo_png = "InputSousuo.png";
			public const string InputSousuo_png_assetPath = "ui_art/friend/InputSousuo.png";

			/// <summary>
			/// int is a C# keyword, but the added _png makes int_png an ordinary identifier, so no
			/// @ prefix is needed. The same holds for return_png further down.
			/// </summary>
			public const string int_png = "int.png";
			public const string int_png_assetPath = "ui_art/friend/int.png";

			public const string Leave_png = "Leave.png";
			public const string Leave_png_assetPath = "ui_art/friend/Leave.png";

			public const string minCahtBox_png = "minCahtBox.png";
			public const string minCahtBox_png_assetPath = "ui_art/friend/minCahtBox.png";

			public const string minimizeBtn_png = "minimizeBtn.png";
			public const string minimizeBtn_png_assetPath = "ui_art/friend/minimizeBtn.png";

			/// <summary>
			/// A numeric suffix after an underscore is part of the file name, so the field becomes
			/// minimizeBtn_1_png, the same pattern as back_1_png and choseBtn_1_png.
			/// </summary>
			public const string minimizeBtn_1_png = "minimizeBtn_1.png";
			public const string minimizeBtn_1_png_assetPath = "ui_art/friend/minimizeBtn_1.png";

			public const string moreBtn_png = "moreBtn.png";
			public const string moreBtn_png_assetPath = "ui_art/friend/moreBtn.png";

			public const string moreBtn_Hover_png = "moreBtn_Hover.png";
			public const string moreBtn_Hover_png_assetPath = "ui_art/friend/moreBtn_Hover.png";

			public const string reportBtn_png = "reportBtn.png";
			public const string reportBtn_png_assetPath = "ui_art/friend/reportBtn.png";

			public const string resetBtn_png = "resetBtn.png";
			public const string resetBtn_png_assetPath = "ui_art/friend/resetBtn.png";

			public const string return_png = "return.png";
			public const string return_png_assetPath = "ui_art/friend/return.png";

			public const string roal_png = "roal.png";
			public const string roal_png_assetPath = "ui_art/friend/roal.png";

			public const string rulquance_png = "rulquance.png";
			public const string rulquance_png_assetPath = "ui_art/friend/rulquance.png";

			public const string rulquance2_png = "rulquance2.png";
			public const string rulquance2_png_assetPath = "ui_art/friend/rulquance2.png";

			public const string send_png = "send.png";
			public const string send_png_assetPath = "ui_art/friend/send.png";

			public const string stary_bg_png = "stary_bg.png";
			public const string stary_bg_png_assetPath = "ui_art/friend/stary_bg.png";

			public const string state_gamingType_png = "state_gamingType.png";
			public const string state_gamingType_png_assetPath = "ui_art/friend/state_gamingType.png";

			public const string state_LeaveType_png = "state_LeaveType.png";
			public const string state_LeaveType_png_assetPath = "ui_art/friend/state_LeaveType.png";

			public const string state_ShieldType_png = "state_ShieldType.png";
			public const string state_ShieldType_png_assetPath = "ui_art/friend/state_ShieldType.png";

			public const string state_waitingType_png = "state_waitingType.png";
			public const string state_waitingType_png_assetPath = "ui_art/friend/state_waitingType.png";

			public const string talkkuang_png = "talkkuang.png";
			public const string talkkuang_png_assetPath = "ui_art/friend/talkkuang.png";

			/// <summary>
			/// The stem of title_.png already ends in an underscore, so turning the dot into an
			/// underscore gives the doubled underscore in title__png. The value keeps the single
			/// underscore of the real file name.
			/// </summary>
			public const string title__png = "title_.png";
			public const string title__png_assetPath = "ui_art/friend/title_.png";

			public const string title_frd_chlg_png = "title_frd_chlg.png";
			public const string title_frd_chlg_png_assetPath = "ui_art/friend/title_frd_chlg.png";

			public const string title_frd_chlg_eg_png = "title_frd_chlg_eg.png";
			public const string title_frd_chlg_eg_png_assetPath = "ui_art/friend/title_frd_chlg_eg.png";

			public const string triangle_png = "triangle.png";
			public const string triangle_png_assetPath = "ui_art/friend/triangle.png";

			public const string updateBeiZhu_png = "updateBeiZhu.png";
			public const string updateBeiZhu_png_assetPath = "ui_art/friend/updateBeiZhu.png";

			/// <summary>
			/// updateBeiZhu and updateBeiZhu_1, like updateFenZu and updateFenZu_1 below, are
			/// separate files. The _1 is part of the stem and is not a variant suffix the code
			/// adds.
			/// </summary>
			public const string updateBeiZhu_1_png = "updateBeiZhu_1.png";
			public const string updateBeiZhu_1_png_assetPath = "ui_art/friend/updateBeiZhu_1.png";

			public const string updateFenZu_png = "updateFenZu.png";
			public const string updateFenZu_png_assetPath = "ui_art/friend/updateFenZu.png";

			public const string updateFenZu_1_png = "updateFenZu_1.png";
			public const string updateFenZu_1_png_assetPath = "ui_art/friend/updateFenZu_1.png";

			public const string upTriangle_png = "upTriangle.png";
			public const string upTriangle_png_assetPath = "ui_art/friend/upTriangle.png";

			public const string yellowroal_png = "yellowroal.png";
			public const string yellowroal_png_assetPath = "ui_art/friend/yellowroal.png";

		}

		/// <summary>
		/// Constants for ui_art/funcguideart.ab. Its blank_png has the same value, blank.png, as
		/// UI_ART_FRIEND.blank_png, so the bare file name alone does not identify the bundle. Only
		/// the _assetPath values differ: ui_art/funcguideart/blank.png against
		/// ui_art/friend/blank.png.
		/// </summary>
		public sealed class UI_ART_FUNCGUIDEART
		{
			/// <summary>
			/// Removing .ab from this value gives the folder ui_art/funcguideart that both asset
			/// paths below start with.
			/// </summary>
			public const string NAME = "ui_art/funcguideart.ab";

			public const string bgd_tipsbackground_png = "bgd_tipsbackground.png";
			public const string bgd_tipsbackground_png_assetPath = "ui_art/funcguideart/bgd_tipsbackground.png";

			public const string blank_png = "blank.png";
			public const string blank_png_assetPath = "ui_art/funcguideart/blank.png";

		}

		/// <summary>
		/// Constants for ui_art/getnewgoods.ab. They follow the same pattern as the other nested
		/// classes: NAME, then a file-name constant and an asset-path constant per image.
		/// </summary>
		public sealed class UI_ART_GETNEWGOODS
		{
			public const string NAME = "ui_art/getnewgoods.ab";

			public const string bgd_mailnewsbox_png = "bgd_mailnewsbox.png";
			public const string bgd_mailnewsbox_png_assetPath = "ui_art/getnewgoods/bgd_mailnewsbox.png";

			public const string bgd_mailnewsboxlight_png = "bgd_mailnewsboxlight.png";
			public const string bgd_mailnewsboxlight_png_assetPath = "ui_art/getnewgoods/bgd_mailnewsboxlight.png";

			/// <summary>
			/// bgd_mailnewsicon runs from 01 to 05 with two-digit numbers. A name built from an
			/// index must be zero padded, so 4 gives bgd_mailnewsicon_04.png.
			/// </summary>
			public const string bgd_mailnewsicon_01_png = "bgd_mailnewsicon_01.png";
			public const string bgd_mailnewsicon_01_png_assetPath = "ui_art/getnewgoods/bgd_mailnewsicon_01.png";

			public const string bgd_mailnewsicon_02_png = "bgd_mailnewsicon_02.png";
			public const string bgd_mailnewsicon_02_png_assetPath = "ui_art/getnewgoods/bgd_mailnewsicon_02.png";

			public const string bgd_mailnewsicon_03_png = "bgd_mailnewsicon_03.png";
			public const string bgd_mailnewsicon_03_png_assetPath = "ui_art/getnewgoods/bgd_mailnewsicon_03.png";

			public const string bgd_mailnewsicon_04_png = "bgd_mailnewsicon_04.png";
			public const string bgd_mailnewsicon_04_png_assetPath = "ui_art/getnewgoods/bgd_mailnewsicon_04.png";

			public const string bgd_mailnewsicon_05_png = "bgd_mailnewsicon_05.png";
			public const string bgd_mailnewsicon_05_png_assetPath = "ui_art/getnewgoods/bgd_mailnewsicon_05.png";

			public const string btn_mailnews_getarticle_png = "btn_mailnews_getarticle.png";
			public const string btn_mailnews_getarticle_png_assetPath = "ui_art/getnewgoods/btn_mailnews_getarticle.png";

			public const string img_mailnewstitle_png = "img_mailnewstitle.png";
			public const string img_mailnewstitle_png_assetPath = "ui_art/getnewgoods/img_mailnewstitle.png";

			public const string img_showtemp_png = "img_showtemp.png";
			public const string img_showtemp_png_assetPath = "ui_art/getnewgoods/img_showtemp.png";

		}

		/// <summary>
		/// Constants for ui_art/headbigcoin.ab, whose files are named only by number. It lists
		/// fourteen images: thirteen six-digit numbers from 100003 to 100149, plus 999998.
		/// </summary>
		public sealed class UI_ART_HEADBIGCOIN
		{
			public const string NAME = "ui_art/headbigcoin.ab";

			/// <summary>
			/// A C# identifier cannot start with a digit, so fields for numeric file names get a
			/// leading underscore. For example, 100003.png becomes _100003_png and
			/// _100003_png_assetPath. The underscore is only in the field name; the value stays
			/// 100003.png.
			/// </summary>
			public const string _100003_png = "100003.png";
			public const string _100003_png_assetPath = "ui_art/headbigcoin/100003.png";

			public const string _100013_png = "100013.png";
			public const string _100013_png_assetPath = "ui_art/headbigcoin/100013.png";

			public const string _100040_png = "100040.png";
			public const string _100040_png_assetPath = "ui_art/headbigcoin/100040.png";

			public const string _100073_png = "100073.png";
			public const string _100073_png_assetPath = "ui_art/headbigcoin/100073.png";

			public const string _100078_png = "100078.png";
			public const string _100078_png_assetPath = "ui_art/headbigcoin/100078.png";

			public const string _100080_png = "100080.png";
			public const string _100080_png_assetPath = "ui_art/headbigcoin/100080.png";

			public const string _100092_png = "100092.png";
			public const string _100092_png_assetPath = "ui_art/headbigcoin/100092.png";

			public const string _100112_png = "100112.png";
			public const string _100112_png_assetPath = "ui_art/headbigcoin/100112.png";

			public const string _100114_png = "100114.png";
			public const string _100114_png_assetPath = "ui_art/headbigcoin/100114.png";

			public const string _100119_png = "100119.png";
			public const string _100119_png_assetPath = "ui_art/headbigcoin/100119.png";

			public const string _100121_png = "100121.png";
			public const string _100121_png_assetPath = "ui_art/headbigcoin/100121.png";

			public const string _100148_png = "100148.png";
			public const string _100148_png_assetPath = "ui_art/headbigcoin/100148.png";

			public const string _100149_png = "100149.png";
			public const string _100149_png_assetPath = "ui_art/headbigcoin/100149.png";

			/// <summary>
			/// 999998 appears in this bundle and in UI_ART_HEADSMALLCOIN, but not in
			/// UI_ART_HEADCARDCOIN.
			/// </summary>
			public const string _999998_png = "999998.png";
			public const string _999998_png_assetPath = "ui_art/headbigcoin/999998.png";

		}

		/// <summary>
		/// Constants for ui_art/headcardcoin.ab. It has the same thirteen numbered files from
		/// 100003 to 100149 as the big and small sets, but no 999998 entry. Code that looks up one
		/// number across all three sets cannot expect every number to exist here.
		/// </summary>
		public sealed class UI_ART_HEADCARDCOIN
		{
			public const string NAME = "ui_art/headcardcoin.ab";

			/// <summary>
			/// This has the same file name as UI_ART_HEADBIGCOIN._100003_png and
			/// UI_ART_HEADSMALLCOIN._100003_png. Only the folder in the _assetPath value,
			/// ui_art/headcardcoin, tells the three apart.
			/// </summary>
			public const string _100003_png = "100003.png";
			public const string _100003_png_assetPath = "ui_art/headcardcoin/100003.png";

			public const string _100013_png = "100013.png";
			public const string _100013_png_assetPath = "ui_art/headcardcoin/100013.png";

			public const string _100040_png = "100040.png";
			public const string _100040_png_assetPath = "ui_art/headcardcoin/100040.png";

			public const string _100073_png = "100073.png";
			public const string _100073_png_assetPath = "ui_art/headcardcoin/100073.png";

			public const string _100078_png = "100078.png";
			public const string _100078_png_assetPath = "ui_art/headcardcoin/100078.png";

			public const string _100080_png = "100080.png";
			public const string _100080_png_assetPath = "ui_art/headcardcoin/100080.png";

			public const string _100092_png = "100092.png";
			public const string _100092_png_assetPath = "ui_art/headcardcoin/100092.png";

			public const string _100112_png = "100112.png";
			public const string _100112_png_assetPath = "ui_art/headcardcoin/100112.png";

			public const string _100114_png = "100114.png";
			public const string _100114_png_assetPath = "ui_art/headcardcoin/100114.png";

			public const string _100119_png = "100119.png";
			public const string _100119_png_assetPath = "ui_art/headcardcoin/100119.png";

			public const string _100121_png = "100121.png";
			public const string _100121_png_assetPath = "ui_art/headcardcoin/100121.png";

			public const string _100148_png = "100148.png";
			public const string _100148_png_assetPath = "ui_art/headcardcoin/100148.png";

			public const string _100149_png = "100149.png";
			public const string _100149_png_assetPath = "ui_art/headcardcoin/100149.png";

		}

		/// <summary>
		/// Constants for ui_art/headsmallcoin.ab. It holds the same fourteen numbered files as
		/// UI_ART_HEADBIGCOIN, 999998 included. Since the field names match between the two
		/// classes, moving from one set to the other only needs a different class qualifier.
		/// </summary>
		public sealed class UI_ART_HEADSMALLCOIN
		{
			public const string NAME = "ui_art/headsmallcoin.ab";

			public const string _100003_png = "100003.png";
			public const string _100003_png_assetPath = "ui_art/headsmallcoin/100003.png";

			public const string _100013_png = "100013.png";
			public const string _100013_png_assetPath = "ui_art/headsmallcoin/100013.png";

			public const string _100040_png = "100040.png";
			public const string _100040_png_assetPath = "ui_art/headsmallcoin/100040.png";

			public const string _100073_png = "100073.png";
			public const string _100073_png_assetPath = "ui_art/headsmallcoin/100073.png";

			public const string _100078_png = "100078.png";
			public const string _100078_png_assetPath = "ui_art/headsmallcoin/100078.png";

			public const string _100080_png = "100080.png";
			public const string _100080_png_assetPath = "ui_art/headsmallcoin/100080.png";

			public const string _100092_png = "100092.png";
			public const string _100092_png_assetPath = "ui_art/headsmallcoin/100092.png";

			public const string _100112_png = "100112.png";
			public const string _100112_png_assetPath = "ui_art/headsmallcoin/100112.png";

			public const string _100114_png = "100114.png";
			public const string _100114_png_assetPath = "ui_art/headsmallcoin/100114.png";

			public const string _100119_png = "100119.png";
			public const string _100119_png_assetPath = "ui_art/headsmallcoin/100119.png";

			public const string _100121_png = "100121.png";
			public const string _100121_png_assetPath = "ui_art/headsmallcoin/100121.png";

			public const string _100148_png = "100148.png";
			public const string _100148_png_assetPath = "ui_art/headsmallcoin/100148.png";

			public const string _100149_png = "100149.png";
			public const string _100149_png_assetPath = "ui_art/headsmallcoin/100149.png";

			/// <summary>
			/// The last entry, as in the big set. Its field is _999998_png, with the same leading
			/// underscore rule as the six-digit numbers above.
			/// </summary>
			public const string _999998_png = "999998.png";
			public const string _999998_png_assetPath = "ui_art/headsmallcoin/999998.png";

		}

		/// <summary>
		/// Constants for ui_art/inform.ab. Both file names repeat the word inform already in the
		/// folder, giving paths such as ui_art/inform/inform_img_background.png.
		/// </summary>
		public sealed class UI_ART_INFORM
		{
			public const string NAME = "ui_art/inform.ab";

			public const string inform_img_background_png = "inform_img_background.png";
			public const string inform_img_background_png_assetPath = "ui_art/inform/inform_img_background.png";

			public const string inform_img_horn_png = "inform_img_horn.png";
			public const string inform_img_horn_png_assetPath = "ui_art/inform/inform_img_horn.png";

		}

		/// <summary>
		/// Constants for ui_art/load.ab, with two images whose paths start with ui_art/load/.
		/// </summary>
		public sealed class UI_ART_LOAD
		{
			public const string NAME = "ui_art/load.ab";

			public const string img_load_bottom_png = "img_load_bottom.png";
			public const string img_load_bottom_png_assetPath = "ui_art/load/img_load_bottom.png";

			public const string img_load_light_png = "img_load_light.png";
			public const string img_load_light_png_assetPath = "ui_art/load/img_load_light.png";

		}

		/// <summary>
		/// Constants for ui_art/loginregisterart.ab. The numbered menu files here follow the same
		/// leading underscore rule as the coin sets, and names elsewhere in this class keep mixed
		/// case.
		/// </summary>
		public sealed class UI_ART_LOGINREGISTERART
		{
			public const string NAME = "ui_art/loginregisterart.ab";

			/// <summary>
			/// File names that start with a digit get the same leading underscore as the numbered
			/// coin images, so 1_0000_Menu_choosebtn_light1.png becomes
			/// _1_0000_Menu_choosebtn_light1_png. The rest of the stem, including its mixed case
			/// and inner underscores, is kept as it is.
			/// </summary>
			public const string _1_0000_Menu_choosebtn_light1_png = "1_0000_Menu_choosebtn_light1.png";
			public const string _1_0000_Menu_choosebtn_light1_png_assetPath = "ui_art/loginregisterart/1_0000_Menu_choosebtn_light1.png";

			public const string _1_0001_Menu_choosebtn_light_41_png = "1_0001_Menu_choosebtn_light_41.png";
			public const string _1_0001_Menu_choosebtn_light_41_png_assetPath = "ui_art/loginregisterart/1_0001_Menu_choosebtn_light_41.png";

			public const string _1_0002_Menu_choosebtn_menuA1_png = "1_0002_Menu_choosebtn_menuA1.png";
			public const string _1_0002_Menu_choosebtn_menuA1_png_assetPath = "ui_art/loginregisterart/1_0002_Menu_choosebtn_menuA1.png";

			public const string btn_chooselogin_png = "btn_chooselogin.png";
			public const string btn_chooselogin_png_assetPath = "ui_art/loginregisterart/btn_chooselogin.png";

			public const string btn_chooseregist_png = "btn_chooseregist.png";
			public const string btn_chooseregist_png_assetPath = "ui_art/loginregisterart/btn_chooseregist.png";

			public const string btn_errortips_png = "btn_errortips.png";
			public const string btn_errortips_png_assetPath = "ui_art/loginregisterart/btn_errortips.png";

			public const string btn_loginbase_png = "btn_loginbase.png";
			public const string btn_loginbase_png_assetPath = "ui_art/loginregisterart/btn_loginbase.png";

			/// <summary>
			/// The _txt part sits inside the stem, before the .png extension. It is therefore part
			/// of both the field name and the value, as in btn_log_default_txt_png.
			/// </summary>
			public const string btn_log_default_txt_png = "btn_log_default_txt.png";
			public const string btn_log_default_txt_png_assetPath = "ui_art/loginregisterart/btn_log_default_txt.png";

			public const string btn_main_log_default_png = "btn_main_log_default.png";
			public const string btn_main_log_default_png_assetPath = "ui_art/loginregisterart/btn_main_log_default.png";

			public const string btn_reg_hover_txt_png = "btn_reg_hover_txt.png";
			public const string btn_reg_hover_txt_png_assetPath = "ui_art/loginregisterart/btn_reg_hover_txt.png";

			public const string btn_textboxsmallscollbar_png = "btn_textboxsmallscollbar.png";
			public const string btn_textboxsmallscollbar_png_assetPath = "ui_art/loginregisterart/btn_textboxsmallscollbar.png";

			public const string btn_textboxsmallscollbarbtn_png = "btn_textboxsmallscollbarbtn.png";
			public const string btn_textboxsmallscollbarbtn_png_assetPath = "ui_art/loginregisterart/btn_textboxsmallscollbarbtn.png";

			public const string btn_textboxsmallscollbarselect_png = "btn_textboxsmallscollbarselect.png";
			public const string btn_textboxsmallscollbarselect_png_assetPath = "ui_art/loginregisterart/btn_textboxsmallscollbarselect.png";

			/// <summary>
			/// The checkbox_readln files come in four variants: _n and _y, each with a plain form
			/// and a hover form. The hover forms have no underscore before hover, as in
			/// checkbox_readln_nhover.
			/// </summary>
			public const string checkbox_readln_n_png = "checkbox_readln_n.png";
			public const string checkbox_readln_n_png_assetPath = "ui_art/loginregisterart/checkbox_readln_n.png";

			public const string checkbox_readln_nhover_png = "checkbox_readln_nhover.png";
			public const string checkbox_readln_nhover_png_assetPath = "ui_art/loginregisterart/checkbox_readln_nhover.png";

			public const string checkbox_readln_y_png = "checkbox_readln_y.png";
			public const string checkbox_readln_y_png_assetPath = "ui_art/loginregisterart/checkbox_readln_y.png";

			public const string checkbox_readln_yhover_png = "checkbox_readln_yhover.png";
			public const string checkbox_readln_yhover_png_assetPath = "ui_art/loginregisterart/checkbox_readln_yhover.png";

			public const string icon_email_png = "icon_email.png";
			public const string icon_email_png_assetPath = "ui_art/loginregisterart/icon_email.png";

			/// <summary>
			/// This name starts with a capital I, unlike the lowercase icon_ entries around it. A
			/// search or lookup that depends on case will not group it with them.
			/// </summary>
			public const string Icon_LoginPanel_LinkBtn_png = "Icon_LoginPanel_LinkBtn.png";
			public const string Icon_LoginPanel_LinkBtn_png_assetPath = "ui_art/loginregisterart/Icon_LoginPanel_LinkBtn.png";

			public const string icon_passcheck_png = "icon_passcheck.png";
			public const string icon_passcheck_png_assetPath = "ui_art/loginregisterart/icon_passcheck.png";

			public const string icon_passwatch_png = "icon_passwatch.png";
			public const string icon_passwatch_png_assetPath = "ui_art/loginregisterart/icon_passwatch.png";

			public const string icon_password_png = "icon_password.png";
			public const string icon_password_png_assetPath = "ui_art/loginregisterart/icon_password.png";

			public const string icon_region_png = "icon_region.png";
			public const string icon_region_png_assetPath = "ui_art/loginregisterart/icon_region.png";

			public const string icon_telephone_png = "icon_telephone.png";
			public const string icon_telephone_png_assetPath = "ui_art/loginregisterart/icon_telephone.png";

			public const string icon_username_png = "icon_username.png";
			public const string icon_username_png_assetPath = "ui_art/loginregisterart/icon_username.png";

			public const string icon_userover_png = "icon_userover.png";
			public const string icon_userover_png_assetPath = "ui_art/loginregisterart/icon_userover.png";

			public const string img_logo_png = "img_logo.png";
			public const string img_logo_png_assetPath = "ui_art/loginregisterart/img_logo.png";

			public const string img_tips_png = "img_tips.png";
			public const string img_tips_png_assetPath = "ui_art/loginregisterart/img_tips.png";

			public const string textboxsmall_default_png = "textboxsmall_default.png";
			public const string textboxsmall_default_png_assetPath = "ui_art/loginregisterart/textboxsmall_default.png";

			/// <summary>
			/// textboxsmall_default, textbox_default and txtbox_inputA_hover use different stems,
			/// so search by the exact field name rather than by a shared prefix.
			/// </summary>
			public const string textbox_default_png = "textbox_default.png";
			public const string textbox_default_png_assetPath = "ui_art/loginregisterart/textbox_default.png";

			public const string txtbox_inputA_hover_png = "txtbox_inputA_hover.png";
			public const string txtbox_inputA_hover_png_assetPath = "ui_art/loginregisterart/txtbox_inputA_hover.png";

		}

	}
}

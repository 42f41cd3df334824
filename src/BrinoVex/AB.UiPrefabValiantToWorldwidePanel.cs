/*
 * Holds string constants that name .ab files and the prefab files grouped under each, with one
 * sealed nested class per .ab file inside the partial class AB. Each nested class has a NAME
 * giving the .ab path, then a pair of constants for each prefab: the bare file name and a full
 * asset path. Every asset path is NAME with its ".ab" ending removed, then a slash, then the bare
 * file name. The classes hold no state and no methods, and nothing here loads or checks any file.
 */
namespace BrinoVex {
public sealed partial class AB
{
  /// <summary>
  /// Several prefabs here come in pairs: a plain one and one whose name ends in "_phone", both in
  /// the same folder. ExchangeViewPanel, OpenVWPopuPanel, ValiantWritLockPanel and ValiantWritPanel
  /// have no "_phone" twin.
  /// </summary>
  public sealed class UI_PREFAB_VALIANTPANEL
  {
    /// <summary>
    /// The folder used by every asset path below is this value minus ".ab", which gives
    /// "ui_prefab/valiantpanel".
    /// </summary>
    public const string NAME = "ui_prefab/valiantpanel.ab";
    public const string BuyLevelPackageController = "BuyLevelPackageController.prefab";
    /// <summary>
    /// Built as "ui_prefab/valiantpanel" + "/" + "BuyLevelPackageController.prefab". If either NAME
    /// or the bare name changes, this string must be changed to match by hand, since nothing
    /// derives it.
    /// </summary>
    public const string BuyLevelPackageController_assetPath = "ui_prefab/valiantpanel/BuyLevelPackageController.prefab";
    /// <summary>
    /// A "_phone" variant is a separate file with its own bare name and asset path, so picking the
    /// plain or the phone prefab means picking a different constant pair.
    /// </summary>
    public const string BuyLevelPackageController_phone = "BuyLevelPackageController_phone.prefab";
    public const string BuyLevelPackageController_phone_assetPath = "ui_prefab/valiantpanel/BuyLevelPackageController_phone.prefab";
    public const string ExchangeCardPanel = "ExchangeCardPanel.prefab";
    public const string ExchangeCardPanel_assetPath = "ui_prefab/valiantpanel/ExchangeCardPanel.prefab";
    public const string ExchangeCardPanel_phone = "ExchangeCardPanel_phone.prefab";
    public const string ExchangeCardPanel_phone_assetPath = "ui_prefab/valiantpanel/ExchangeCardPanel_phone.prefab";
    /// <summary>
    /// No "_phone" constant follows, so any lookup that appends "_phone" to this name would have no
    /// matching constant.
    /// </summary>
    public const string ExchangeViewPanel = "ExchangeViewPanel.prefab";
    public const string ExchangeViewPanel_assetPath = "ui_prefab/valiantpanel/ExchangeViewPanel.prefab";
    public const string FreeCardPanel = "FreeCardPanel.prefab";
    public const string FreeCardPanel_assetPath = "ui_prefab/valiantpanel/FreeCardPanel.prefab";
    public const string FreeCardPanel_phone = "FreeCardPanel_phone.prefab";
    public const string FreeCardPanel_phone_assetPath = "ui_prefab/valiantpanel/FreeCardPanel_phone.prefab";
    public const string OpenVWPopuPanel = "OpenVWPopuPanel.prefab";
    public const string OpenVWPopuPanel_assetPath = "ui_prefab/valiantpanel/OpenVWPopuPanel.prefab";
    public const string OtherInfoPanel = "OtherInfoPanel.prefab";
    public const string OtherInfoPanel_assetPath = "ui_prefab/valiantpanel/OtherInfoPanel.prefab";
    public const string OtherInfoPanel_phone = "OtherInfoPanel_phone.prefab";
    public const string OtherInfoPanel_phone_assetPath = "ui_prefab/valiantpanel/OtherInfoPanel_phone.prefab";
    public const string ValiantWritLockPanel = "ValiantWritLockPanel.prefab";
    public const string ValiantWritLockPanel_assetPath = "ui_prefab/valiantpanel/ValiantWritLockPanel.prefab";
    public const string ValiantWritPanel = "ValiantWritPanel.prefab";
    public const string ValiantWritPanel_assetPath = "ui_prefab/valiantpanel/ValiantWritPanel.prefab";
  }
  /// <summary>
  /// Unlike the valiant panel, the phone prefabs for this panel are kept in a separate .ab file,
  /// UI_PREFAB_WORLDWIDEPANEL_PHONE, rather than next to these.
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL
  {
    public const string NAME = "ui_prefab/worldwidepanel.ab";
    /// <summary>
    /// The bare name is shared by nothing else in this class. The asset path adds the
    /// "ui_prefab/worldwidepanel" folder taken from NAME.
    /// </summary>
    public const string MainContent = "MainContent.prefab";
    public const string MainContent_assetPath = "ui_prefab/worldwidepanel/MainContent.prefab";
    public const string MainTittle = "MainTittle.prefab";
    public const string MainTittle_assetPath = "ui_prefab/worldwidepanel/MainTittle.prefab";
  }
  /// <summary>
  /// Its folder "ui_prefab/worldwidepanel_phone" also serves as the parent folder for the phone .ab
  /// files declared further down.
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_PHONE
  {
    public const string NAME = "ui_prefab/worldwidepanel_phone.ab";
    public const string MainContent_phone = "MainContent_phone.prefab";
    public const string MainContent_phone_assetPath = "ui_prefab/worldwidepanel_phone/MainContent_phone.prefab";
    public const string MainTittle_phone = "MainTittle_phone.prefab";
    public const string MainTittle_phone_assetPath = "ui_prefab/worldwidepanel_phone/MainTittle_phone.prefab";
    /// <summary>
    /// Unlike the two entries above, this prefab and the next have no twin in
    /// UI_PREFAB_WORLDWIDEPANEL.
    /// </summary>
    public const string worldoutline_content = "worldoutline_content.prefab";
    public const string worldoutline_content_assetPath = "ui_prefab/worldwidepanel_phone/worldoutline_content.prefab";
    public const string worldoutlookPanel_phone = "worldoutlookPanel_phone.prefab";
    public const string worldoutlookPanel_phone_assetPath = "ui_prefab/worldwidepanel_phone/worldoutlookPanel_phone.prefab";
  }
  /// <summary>
  /// NAME here sits two folders deep, so the asset path keeps both levels:
  /// "ui_prefab/friendchat/fight" + "/" + "FriendFightPopu.prefab".
  /// </summary>
  public sealed class UI_PREFAB_FRIENDCHAT_FIGHT
  {
    public const string NAME = "ui_prefab/friendchat/fight.ab";
    public const string FriendFightPopu = "FriendFightPopu.prefab";
    public const string FriendFightPopu_assetPath = "ui_prefab/friendchat/fight/FriendFightPopu.prefab";
  }
  /// <summary>
  /// The folder below comes from NAME exactly as written, so the asset path must repeat
  /// "giftmoblie" with that spelling.
  /// </summary>
  public sealed class UI_PREFAB_STOREPREFAB_PHONE_GIFTMOBLIE
  {
    public const string NAME = "ui_prefab/storeprefab_phone/giftmoblie.ab";
    public const string gift10004_phone = "gift10004_phone.prefab";
    public const string gift10004_phone_assetPath = "ui_prefab/storeprefab_phone/giftmoblie/gift10004_phone.prefab";
  }
  /// <summary>
  /// The numeric parts of these prefab names are used as they stand. They are not computed, so
  /// adding an entry means adding both constants.
  /// </summary>
  public sealed class UI_PREFAB_STOREPREFAB_PHONE_MAINMOBILE
  {
    public const string NAME = "ui_prefab/storeprefab_phone/mainmobile.ab";
    public const string main31000_phone = "main31000_phone.prefab";
    public const string main31000_phone_assetPath = "ui_prefab/storeprefab_phone/mainmobile/main31000_phone.prefab";
    public const string main32000_phone = "main32000_phone.prefab";
    public const string main32000_phone_assetPath = "ui_prefab/storeprefab_phone/mainmobile/main32000_phone.prefab";
  }
  public sealed class UI_PREFAB_STOREPREFAB_PHONE_PACKAGEMOBILE
  {
    public const string NAME = "ui_prefab/storeprefab_phone/packagemobile.ab";
    public const string package10004_phone = "package10004_phone.prefab";
    public const string package10004_phone_assetPath = "ui_prefab/storeprefab_phone/packagemobile/package10004_phone.prefab";
    public const string package10009_phone = "package10009_phone.prefab";
    public const string package10009_phone_assetPath = "ui_prefab/storeprefab_phone/packagemobile/package10009_phone.prefab";
    public const string package10010_phone = "package10010_phone.prefab";
    public const string package10010_phone_assetPath = "ui_prefab/storeprefab_phone/packagemobile/package10010_phone.prefab";
    /// <summary>
    /// packagebase_phone is the only entry here without a numeric part in its name.
    /// </summary>
    public const string packagebase_phone = "packagebase_phone.prefab";
    public const string packagebase_phone_assetPath = "ui_prefab/storeprefab_phone/packagemobile/packagebase_phone.prefab";
  }
  /// <summary>
  /// The same six bare names appear again in UI_PREFAB_WORLDWIDEPANEL_PHONE_KEYWORDNODS, so a bare
  /// name alone does not tell the two apart; only NAME or the asset path does.
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_KEYWORDNODS
  {
    /// <summary>
    /// This .ab path sits inside the "ui_prefab/worldwidepanel" folder. Removing ".ab" gives
    /// "ui_prefab/worldwidepanel/keywordnods", and HeroNod's path becomes that plus
    /// "/HeroNod.prefab".
    /// </summary>
    public const string NAME = "ui_prefab/worldwidepanel/keywordnods.ab";
    public const string CustomNod = "CustomNod.prefab";
    public const string CustomNod_assetPath = "ui_prefab/worldwidepanel/keywordnods/CustomNod.prefab";
    public const string EmptyNod = "EmptyNod.prefab";
    public const string EmptyNod_assetPath = "ui_prefab/worldwidepanel/keywordnods/EmptyNod.prefab";
    public const string EventNod = "EventNod.prefab";
    public const string EventNod_assetPath = "ui_prefab/worldwidepanel/keywordnods/EventNod.prefab";
    public const string GeographyNod = "GeographyNod.prefab";
    public const string GeographyNod_assetPath = "ui_prefab/worldwidepanel/keywordnods/GeographyNod.prefab";
    public const string HeroNod = "HeroNod.prefab";
    public const string HeroNod_assetPath = "ui_prefab/worldwidepanel/keywordnods/HeroNod.prefab";
    public const string MankindNod = "MankindNod.prefab";
    public const string MankindNod_assetPath = "ui_prefab/worldwidepanel/keywordnods/MankindNod.prefab";
  }
  /// <summary>
  /// The single prefab's asset path is "ui_prefab/worldwidepanel/relativecards" + "/" +
  /// "relativeNod.prefab".
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_RELATIVECARDS
  {
    public const string NAME = "ui_prefab/worldwidepanel/relativecards.ab";
    public const string relativeNod = "relativeNod.prefab";
    public const string relativeNod_assetPath = "ui_prefab/worldwidepanel/relativecards/relativeNod.prefab";
  }
  /// <summary>
  /// The single prefab's asset path is "ui_prefab/worldwidepanel/treenods" + "/" +
  /// "TreeNod.prefab".
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_TREENODS
  {
    public const string NAME = "ui_prefab/worldwidepanel/treenods.ab";
    public const string TreeNod = "TreeNod.prefab";
    public const string TreeNod_assetPath = "ui_prefab/worldwidepanel/treenods/TreeNod.prefab";
  }
  /// <summary>
  /// The three prefabs are listed in alphabetical order, so TypeThree comes before TypeTwo.
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_PHONE_CONTENTTYPE
  {
    public const string NAME = "ui_prefab/worldwidepanel_phone/contenttype.ab";
    public const string TypeOne = "TypeOne.prefab";
    public const string TypeOne_assetPath = "ui_prefab/worldwidepanel_phone/contenttype/TypeOne.prefab";
    public const string TypeThree = "TypeThree.prefab";
    public const string TypeThree_assetPath = "ui_prefab/worldwidepanel_phone/contenttype/TypeThree.prefab";
    public const string TypeTwo = "TypeTwo.prefab";
    public const string TypeTwo_assetPath = "ui_prefab/worldwidepanel_phone/contenttype/TypeTwo.prefab";
  }
  /// <summary>
  /// This holds the phone counterpart of the six keyword prefabs, plus worldoutline_word, which has
  /// no desktop twin.
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_PHONE_KEYWORDNODS
  {
    public const string NAME = "ui_prefab/worldwidepanel_phone/keywordnods.ab";
    /// <summary>
    /// The bare name is identical to the desktop one; only the
    /// "ui_prefab/worldwidepanel_phone/keywordnods" folder in the asset path differs.
    /// </summary>
    public const string CustomNod = "CustomNod.prefab";
    public const string CustomNod_assetPath = "ui_prefab/worldwidepanel_phone/keywordnods/CustomNod.prefab";
    public const string EmptyNod = "EmptyNod.prefab";
    public const string EmptyNod_assetPath = "ui_prefab/worldwidepanel_phone/keywordnods/EmptyNod.prefab";
    public const string EventNod = "EventNod.prefab";
    public const string EventNod_assetPath = "ui_prefab/worldwidepanel_phone/keywordnods/EventNod.prefab";
    public const string GeographyNod = "GeographyNod.prefab";
    public const string GeographyNod_assetPath = "ui_prefab/worldwidepanel_phone/keywordnods/GeographyNod.prefab";
    public const string HeroNod = "HeroNod.prefab";
    public const string HeroNod_assetPath = "ui_prefab/worldwidepanel_phone/keywordnods/HeroNod.prefab";
    public const string MankindNod = "MankindNod.prefab";
    public const string MankindNod_assetPath = "ui_prefab/worldwidepanel_phone/keywordnods/MankindNod.prefab";
    public const string worldoutline_word = "worldoutline_word.prefab";
    public const string worldoutline_word_assetPath = "ui_prefab/worldwidepanel_phone/keywordnods/worldoutline_word.prefab";
  }
  /// <summary>
  /// The prefab here keeps a "_phone" suffix even though its .ab file is already under the phone
  /// folder.
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_PHONE_RELATIVECARDS
  {
    public const string NAME = "ui_prefab/worldwidepanel_phone/relativecards.ab";
    public const string relativeNod_phone = "relativeNod_phone.prefab";
    public const string relativeNod_phone_assetPath = "ui_prefab/worldwidepanel_phone/relativecards/relativeNod_phone.prefab";
  }
  /// <summary>
  /// Two tree-node variants sit in the same .ab file here, and TreeTitle exists only on the phone
  /// side.
  /// </summary>
  public sealed class UI_PREFAB_WORLDWIDEPANEL_PHONE_TREENODS
  {
    public const string NAME = "ui_prefab/worldwidepanel_phone/treenods.ab";
    /// <summary>
    /// TreeNod_newphone and TreeNod_phone are separate files, so code must name the one it wants.
    /// </summary>
    public const string TreeNod_newphone = "TreeNod_newphone.prefab";
    public const string TreeNod_newphone_assetPath = "ui_prefab/worldwidepanel_phone/treenods/TreeNod_newphone.prefab";
    public const string TreeNod_phone = "TreeNod_phone.prefab";
    public const string TreeNod_phone_assetPath = "ui_prefab/worldwidepanel_phone/treenods/TreeNod_phone.prefab";
    /// <summary>
    /// Like every entry, this asset path is the folder from NAME plus "/TreeTitle.prefab".
    /// </summary>
    public const string TreeTitle = "TreeTitle.prefab";
    public const string TreeTitle_assetPath = "ui_prefab/worldwidepanel_phone/treenods/TreeTitle.prefab";
  }
}
}

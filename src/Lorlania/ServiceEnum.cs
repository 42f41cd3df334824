using pbr = global::Google.Protobuf.Reflection;

namespace Lorlania {
  /// <summary>
  /// Protobuf enums travel as their numbers, so changing a value breaks agreement with any peer
  /// that uses the other numbering. Google.Protobuf's JSON formatting uses the OriginalName
  /// strings, so renaming a C# member alone leaves JSON unchanged. An unset field of this type
  /// reads as RegisterHandler, 0, which cannot be told apart from an explicit RegisterHandler.
  /// </summary>
  public enum ServiceEnum {
    [pbr::OriginalName("RegisterHandler")] RegisterHandler = 0,
    [pbr::OriginalName("LoginHandler")] LoginHandler = 1,
    [pbr::OriginalName("GetUserHandler")] GetUserHandler = 2,
    [pbr::OriginalName("GetBackpackHandler")] GetBackpackHandler = 3,
    [pbr::OriginalName("GetUserCardGroupHandler")] GetUserCardGroupHandler = 4,
    [pbr::OriginalName("GetCardGroupBackpackHandler")] GetCardGroupBackpackHandler = 5,
    [pbr::OriginalName("CreateCardGroupHandler")] CreateCardGroupHandler = 6,
    [pbr::OriginalName("SubmitCardGroupHandler")] SubmitCardGroupHandler = 7,
    [pbr::OriginalName("DelCardGroupHandler")] DelCardGroupHandler = 8,
    [pbr::OriginalName("MatchHandler")] MatchHandler = 9,
    [pbr::OriginalName("DealHandler")] DealHandler = 10,
    /// <summary>
    /// The number 11 is skipped. A message carrying 11, or anything above 61, may reach code as an
    /// unnamed value, so a switch over this enum needs a default branch.
    /// </summary>
    [pbr::OriginalName("SwitchCardHandler")] SwitchCardHandler = 12,
    [pbr::OriginalName("UpgradeTechHandler")] UpgradeTechHandler = 13,
    [pbr::OriginalName("GetStageHandler")] GetStageHandler = 14,
    [pbr::OriginalName("CardEnterHandler")] CardEnterHandler = 15,
    [pbr::OriginalName("JoinArmyHandler")] JoinArmyHandler = 16,
    [pbr::OriginalName("AdjustArmyPositionHandler")] AdjustArmyPositionHandler = 17,
    [pbr::OriginalName("BreakRankArmyHandler")] BreakRankArmyHandler = 18,
    [pbr::OriginalName("PromoteHandler")] PromoteHandler = 19,
    [pbr::OriginalName("MoveCardHandler")] MoveCardHandler = 20,
    [pbr::OriginalName("ExchangeActionHandler")] ExchangeActionHandler = 21,
    [pbr::OriginalName("FightHandler")] FightHandler = 22,
    [pbr::OriginalName("GetLuckyMoneyHandler")] GetLuckyMoneyHandler = 23,
    [pbr::OriginalName("UseLuckyMoneyHandler")] UseLuckyMoneyHandler = 24,
    [pbr::OriginalName("TakeTriggerHandler")] TakeTriggerHandler = 25,
    [pbr::OriginalName("PointTriggerHandler")] PointTriggerHandler = 26,
    [pbr::OriginalName("ChooseEffectTargetHandler")] ChooseEffectTargetHandler = 27,
    [pbr::OriginalName("TiredCardHandler")] TiredCardHandler = 28,
    [pbr::OriginalName("SyncRoomDataHandler")] SyncRoomDataHandler = 29,
    [pbr::OriginalName("PassiveJoinArmyHandler")] PassiveJoinArmyHandler = 30,
    [pbr::OriginalName("FriendBattleHandler")] FriendBattleHandler = 31,
    [pbr::OriginalName("PreLinkHandler")] PreLinkHandler = 32,
    [pbr::OriginalName("FightReadyHandler")] FightReadyHandler = 33,
    [pbr::OriginalName("ExitFightHandler")] ExitFightHandler = 34,
    [pbr::OriginalName("CreateCardHandler")] CreateCardHandler = 35,
    [pbr::OriginalName("ResetHandler")] ResetHandler = 36,
    [pbr::OriginalName("SpeUpgradeTechHandler")] SpeUpgradeTechHandler = 37,
    [pbr::OriginalName("SpeGetLuckyMoneyHandler")] SpeGetLuckyMoneyHandler = 38,
    [pbr::OriginalName("ActionCompletedHandler")] ActionCompletedHandler = 39,
    [pbr::OriginalName("ExchangeArmyUnitHandler")] ExchangeArmyUnitHandler = 40,
    [pbr::OriginalName("FightNoticeHandler")] FightNoticeHandler = 41,
    [pbr::OriginalName("CountDownHandler")] CountDownHandler = 42,
    [pbr::OriginalName("ReconnectionHandler")] ReconnectionHandler = 43,
    [pbr::OriginalName("FightSettleHandler")] FightSettleHandler = 44,
    [pbr::OriginalName("DropsHandler")] DropsHandler = 45,
    [pbr::OriginalName("MoveGroupToHandHandler")] MoveGroupToHandHandler = 46,
    [pbr::OriginalName("BlockConfirmHandler")] BlockConfirmHandler = 47,
    [pbr::OriginalName("BlockNoticeHandler")] BlockNoticeHandler = 48,
    [pbr::OriginalName("ReadyCompleteBattleHandler")] ReadyCompleteBattleHandler = 49,
    [pbr::OriginalName("GetArtificialIntelligenceHandler")] GetArtificialIntelligenceHandler = 50,
    [pbr::OriginalName("AiOffLineHandler")] AiOffLineHandler = 51,
    [pbr::OriginalName("GetStoreItemHandler")] GetStoreItemHandler = 52,
    [pbr::OriginalName("InGamePurchaseHandler")] InGamePurchaseHandler = 53,
    [pbr::OriginalName("PurchaseCardPackHandler")] PurchaseCardPackHandler = 54,
    [pbr::OriginalName("SteamPurchaseHandler")] SteamPurchaseHandler = 55,
    [pbr::OriginalName("AiBattleHandler")] AiBattleHandler = 56,
    [pbr::OriginalName("SlowAttackHandler")] SlowAttackHandler = 57,
    [pbr::OriginalName("AdventureBattleHandler")] AdventureBattleHandler = 58,
    [pbr::OriginalName("AdventureSpecialEventHandler")] AdventureSpecialEventHandler = 59,
    [pbr::OriginalName("AdventureSpecialEventCompleteHandler")] AdventureSpecialEventCompleteHandler = 60,
    /// <summary>
    /// At 61 this is the highest value. A new handler takes a fresh number rather than reusing 11
    /// or renumbering existing ones.
    /// </summary>
    [pbr::OriginalName("IgnoreTechLimitHandler")] IgnoreTechLimitHandler = 61,
  }
}

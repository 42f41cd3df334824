namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// functionunlock
        /// </summary>
        public sealed class UI_PREFAB_FUNCTIONUNLOCK
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/functionunlock.ab";
            ///<summary>
            ///FunctionUnLock
            ///</summary>
            public const string FunctionUnLock = "FunctionUnLock.prefab";
            ///<summary>
            ///FunctionUnLock资源路径
            ///</summary>
            public const string FunctionUnLock_assetPath = "ui_prefab/functionunlock/FunctionUnLock.prefab";
            ///<summary>
            ///UnCockFunction_1
            ///</summary>
            public const string UnCockFunction_1 = "UnCockFunction_1.prefab";
            ///<summary>
            ///UnCockFunction_1资源路径
            ///</summary>
            public const string UnCockFunction_1_assetPath = "ui_prefab/functionunlock/UnCockFunction_1.prefab";
            ///<summary>
            ///UnCockFunction_1_en
            ///</summary>
            public const string UnCockFunction_1_en = "UnCockFunction_1_en.prefab";
            ///<summary>
            ///UnCockFunction_1_en资源路径
            ///</summary>
            public const string UnCockFunction_1_en_assetPath = "ui_prefab/functionunlock/UnCockFunction_1_en.prefab";
            ///<summary>
            ///UnCockFunction_2
            ///</summary>
            public const string UnCockFunction_2 = "UnCockFunction_2.prefab";
            ///<summary>
            ///UnCockFunction_2资源路径
            ///</summary>
            public const string UnCockFunction_2_assetPath = "ui_prefab/functionunlock/UnCockFunction_2.prefab";
            ///<summary>
            ///UnCockFunction_2_en
            ///</summary>
            public const string UnCockFunction_2_en = "UnCockFunction_2_en.prefab";
            ///<summary>
            ///UnCockFunction_2_en资源路径
            ///</summary>
            public const string UnCockFunction_2_en_assetPath = "ui_prefab/functionunlock/UnCockFunction_2_en.prefab";
            ///<summary>
            ///UnCockFunction_3
            ///</summary>
            public const string UnCockFunction_3 = "UnCockFunction_3.prefab";
            ///<summary>
            ///UnCockFunction_3资源路径
            ///</summary>
            public const string UnCockFunction_3_assetPath = "ui_prefab/functionunlock/UnCockFunction_3.prefab";
            ///<summary>
            ///UnCockFunction_3_en
            ///</summary>
            public const string UnCockFunction_3_en = "UnCockFunction_3_en.prefab";
            ///<summary>
            ///UnCockFunction_3_en资源路径
            ///</summary>
            public const string UnCockFunction_3_en_assetPath = "ui_prefab/functionunlock/UnCockFunction_3_en.prefab";
            ///<summary>
            ///UnCockFunction_4
            ///</summary>
            public const string UnCockFunction_4 = "UnCockFunction_4.prefab";
            ///<summary>
            ///UnCockFunction_4资源路径
            ///</summary>
            public const string UnCockFunction_4_assetPath = "ui_prefab/functionunlock/UnCockFunction_4.prefab";
            ///<summary>
            ///UnCockFunction_5
            ///</summary>
            public const string UnCockFunction_5 = "UnCockFunction_5.prefab";
            ///<summary>
            ///UnCockFunction_5资源路径
            ///</summary>
            public const string UnCockFunction_5_assetPath = "ui_prefab/functionunlock/UnCockFunction_5.prefab";
            ///<summary>
            ///UnCockFunction_6
            ///</summary>
            public const string UnCockFunction_6 = "UnCockFunction_6.prefab";
            ///<summary>
            ///UnCockFunction_6资源路径
            ///</summary>
            public const string UnCockFunction_6_assetPath = "ui_prefab/functionunlock/UnCockFunction_6.prefab";
            ///<summary>
            ///UnCockFunction_7
            ///</summary>
            public const string UnCockFunction_7 = "UnCockFunction_7.prefab";
            ///<summary>
            ///UnCockFunction_7资源路径
            ///</summary>
            public const string UnCockFunction_7_assetPath = "ui_prefab/functionunlock/UnCockFunction_7.prefab";
            ///<summary>
            ///UnCockFunction_7_en
            ///</summary>
            public const string UnCockFunction_7_en = "UnCockFunction_7_en.prefab";
            ///<summary>
            ///UnCockFunction_7_en资源路径
            ///</summary>
            public const string UnCockFunction_7_en_assetPath = "ui_prefab/functionunlock/UnCockFunction_7_en.prefab";
            ///<summary>
            ///UnCockFunction_8
            ///</summary>
            public const string UnCockFunction_8 = "UnCockFunction_8.prefab";
            ///<summary>
            ///UnCockFunction_8资源路径
            ///</summary>
            public const string UnCockFunction_8_assetPath = "ui_prefab/functionunlock/UnCockFunction_8.prefab";
            ///<summary>
            ///UnCockFunction_8_en
            ///</summary>
            public const string UnCockFunction_8_en = "UnCockFunction_8_en.prefab";
            ///<summary>
            ///UnCockFunction_8_en资源路径
            ///</summary>
            public const string UnCockFunction_8_en_assetPath = "ui_prefab/functionunlock/UnCockFunction_8_en.prefab";
        }
        /// <summary>
        /// getnewgoods
        /// </summary>
        public sealed class UI_PREFAB_GETNEWGOODS
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/getnewgoods.ab";
            ///<summary>
            ///GetNewGoodsPanel
            ///</summary>
            public const string GetNewGoodsPanel = "GetNewGoodsPanel.prefab";
            ///<summary>
            ///GetNewGoodsPanel资源路径
            ///</summary>
            public const string GetNewGoodsPanel_assetPath = "ui_prefab/getnewgoods/GetNewGoodsPanel.prefab";
        }
        /// <summary>
        /// inform
        /// </summary>
        public sealed class UI_PREFAB_INFORM
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/inform.ab";
            ///<summary>
            ///Inform
            ///</summary>
            public const string Inform = "Inform.prefab";
            ///<summary>
            ///Inform资源路径
            ///</summary>
            public const string Inform_assetPath = "ui_prefab/inform/Inform.prefab";
        }
        /// <summary>
        /// keywordprefab
        /// </summary>
        public sealed class UI_PREFAB_KEYWORDPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/keywordprefab.ab";
            ///<summary>
            ///KeywordPanel_phone
            ///</summary>
            public const string KeywordPanel_phone = "KeywordPanel_phone.prefab";
            ///<summary>
            ///KeywordPanel_phone资源路径
            ///</summary>
            public const string KeywordPanel_phone_assetPath = "ui_prefab/keywordprefab/KeywordPanel_phone.prefab";
        }
        /// <summary>
        /// loadingpre
        /// </summary>
        public sealed class UI_PREFAB_LOADINGPRE
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/loadingpre.ab";
            ///<summary>
            ///LoadingTurnPanel
            ///</summary>
            public const string LoadingTurnPanel = "LoadingTurnPanel.prefab";
            ///<summary>
            ///LoadingTurnPanel资源路径
            ///</summary>
            public const string LoadingTurnPanel_assetPath = "ui_prefab/loadingpre/LoadingTurnPanel.prefab";
        }
        /// <summary>
        /// login
        /// </summary>
        public sealed class UI_PREFAB_LOGIN
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/login.ab";
            ///<summary>
            ///ForgepasswordPanel
            ///</summary>
            public const string ForgepasswordPanel = "ForgepasswordPanel.prefab";
            ///<summary>
            ///ForgepasswordPanel资源路径
            ///</summary>
            public const string ForgepasswordPanel_assetPath = "ui_prefab/login/ForgepasswordPanel.prefab";
            ///<summary>
            ///LoginRegisterPanel
            ///</summary>
            public const string LoginRegisterPanel = "LoginRegisterPanel.prefab";
            ///<summary>
            ///LoginRegisterPanel资源路径
            ///</summary>
            public const string LoginRegisterPanel_assetPath = "ui_prefab/login/LoginRegisterPanel.prefab";
            ///<summary>
            ///LoginRegisterPanel_newphone
            ///</summary>
            public const string LoginRegisterPanel_newphone = "LoginRegisterPanel_newphone.prefab";
            ///<summary>
            ///LoginRegisterPanel_newphone资源路径
            ///</summary>
            public const string LoginRegisterPanel_newphone_assetPath = "ui_prefab/login/LoginRegisterPanel_newphone.prefab";
            ///<summary>
            ///LoginRegisterPanel_phone
            ///</summary>
            public const string LoginRegisterPanel_phone = "LoginRegisterPanel_phone.prefab";
            ///<summary>
            ///LoginRegisterPanel_phone资源路径
            ///</summary>
            public const string LoginRegisterPanel_phone_assetPath = "ui_prefab/login/LoginRegisterPanel_phone.prefab";
            ///<summary>
            ///MainBackPanel
            ///</summary>
            public const string MainBackPanel = "MainBackPanel.prefab";
            ///<summary>
            ///MainBackPanel资源路径
            ///</summary>
            public const string MainBackPanel_assetPath = "ui_prefab/login/MainBackPanel.prefab";
        }
        /// <summary>
        /// loginprefab
        /// </summary>
        public sealed class UI_PREFAB_LOGINPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/loginprefab.ab";
            ///<summary>
            ///BulletinBoardPanel
            ///</summary>
            public const string BulletinBoardPanel = "BulletinBoardPanel.prefab";
            ///<summary>
            ///BulletinBoardPanel资源路径
            ///</summary>
            public const string BulletinBoardPanel_assetPath = "ui_prefab/loginprefab/BulletinBoardPanel.prefab";
            ///<summary>
            ///ImmovableElement
            ///</summary>
            public const string ImmovableElement = "ImmovableElement.prefab";
            ///<summary>
            ///ImmovableElement资源路径
            ///</summary>
            public const string ImmovableElement_assetPath = "ui_prefab/loginprefab/ImmovableElement.prefab";
            ///<summary>
            ///LoginPanel
            ///</summary>
            public const string LoginPanel = "LoginPanel.prefab";
            ///<summary>
            ///LoginPanel资源路径
            ///</summary>
            public const string LoginPanel_assetPath = "ui_prefab/loginprefab/LoginPanel.prefab";
            ///<summary>
            ///LoginRegisterPanel
            ///</summary>
            public const string LoginRegisterPanel = "LoginRegisterPanel.prefab";
            ///<summary>
            ///LoginRegisterPanel资源路径
            ///</summary>
            public const string LoginRegisterPanel_assetPath = "ui_prefab/loginprefab/LoginRegisterPanel.prefab";
            ///<summary>
            ///OverselectionInterfacePanel
            ///</summary>
            public const string OverselectionInterfacePanel = "OverselectionInterfacePanel.prefab";
            ///<summary>
            ///OverselectionInterfacePanel资源路径
            ///</summary>
            public const string OverselectionInterfacePanel_assetPath = "ui_prefab/loginprefab/OverselectionInterfacePanel.prefab";
            ///<summary>
            ///RegisterPanel
            ///</summary>
            public const string RegisterPanel = "RegisterPanel.prefab";
            ///<summary>
            ///RegisterPanel资源路径
            ///</summary>
            public const string RegisterPanel_assetPath = "ui_prefab/loginprefab/RegisterPanel.prefab";
        }
        /// <summary>
        /// mainhall
        /// </summary>
        public sealed class UI_PREFAB_MAINHALL
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/mainhall.ab";
            ///<summary>
            ///BillItem
            ///</summary>
            public const string BillItem = "BillItem.prefab";
            ///<summary>
            ///BillItem资源路径
            ///</summary>
            public const string BillItem_assetPath = "ui_prefab/mainhall/BillItem.prefab";
            ///<summary>
            ///BillPanel
            ///</summary>
            public const string BillPanel = "BillPanel.prefab";
            ///<summary>
            ///BillPanel资源路径
            ///</summary>
            public const string BillPanel_assetPath = "ui_prefab/mainhall/BillPanel.prefab";
            ///<summary>
            ///bottomPanel_phone
            ///</summary>
            public const string bottomPanel_phone = "bottomPanel_phone.prefab";
            ///<summary>
            ///bottomPanel_phone资源路径
            ///</summary>
            public const string bottomPanel_phone_assetPath = "ui_prefab/mainhall/bottomPanel_phone.prefab";
            ///<summary>
            ///MainHallPanel_New
            ///</summary>
            public const string MainHallPanel_New = "MainHallPanel_New.prefab";
            ///<summary>
            ///MainHallPanel_New资源路径
            ///</summary>
            public const string MainHallPanel_New_assetPath = "ui_prefab/mainhall/MainHallPanel_New.prefab";
            ///<summary>
            ///topPanel_phone
            ///</summary>
            public const string topPanel_phone = "topPanel_phone.prefab";
            ///<summary>
            ///topPanel_phone资源路径
            ///</summary>
            public const string topPanel_phone_assetPath = "ui_prefab/mainhall/topPanel_phone.prefab";
            ///<summary>
            ///Withdrawal
            ///</summary>
            public const string Withdrawal = "Withdrawal.prefab";
            ///<summary>
            ///Withdrawal资源路径
            ///</summary>
            public const string Withdrawal_assetPath = "ui_prefab/mainhall/Withdrawal.prefab";
        }
        /// <summary>
        /// makecardgroup
        /// </summary>
        public sealed class UI_PREFAB_MAKECARDGROUP
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/makecardgroup.ab";
            ///<summary>
            ///CardGroupManagePanel
            ///</summary>
            public const string CardGroupManagePanel = "CardGroupManagePanel.prefab";
            ///<summary>
            ///CardGroupManagePanel资源路径
            ///</summary>
            public const string CardGroupManagePanel_assetPath = "ui_prefab/makecardgroup/CardGroupManagePanel.prefab";
            ///<summary>
            ///GroupCardItem
            ///</summary>
            public const string GroupCardItem = "GroupCardItem.prefab";
            ///<summary>
            ///GroupCardItem资源路径
            ///</summary>
            public const string GroupCardItem_assetPath = "ui_prefab/makecardgroup/GroupCardItem.prefab";
            ///<summary>
            ///MakeCardGroupPanelNew_phone
            ///</summary>
            public const string MakeCardGroupPanelNew_phone = "MakeCardGroupPanelNew_phone.prefab";
            ///<summary>
            ///MakeCardGroupPanelNew_phone资源路径
            ///</summary>
            public const string MakeCardGroupPanelNew_phone_assetPath = "ui_prefab/makecardgroup/MakeCardGroupPanelNew_phone.prefab";
            ///<summary>
            ///NewCardItem
            ///</summary>
            public const string NewCardItem = "NewCardItem.prefab";
            ///<summary>
            ///NewCardItem资源路径
            ///</summary>
            public const string NewCardItem_assetPath = "ui_prefab/makecardgroup/NewCardItem.prefab";
            ///<summary>
            ///NewColCardItem_make
            ///</summary>
            public const string NewColCardItem_make = "NewColCardItem_make.prefab";
            ///<summary>
            ///NewColCardItem_make资源路径
            ///</summary>
            public const string NewColCardItem_make_assetPath = "ui_prefab/makecardgroup/NewColCardItem_make.prefab";
            ///<summary>
            ///newGroupCardItem
            ///</summary>
            public const string newGroupCardItem = "newGroupCardItem.prefab";
            ///<summary>
            ///newGroupCardItem资源路径
            ///</summary>
            public const string newGroupCardItem_assetPath = "ui_prefab/makecardgroup/newGroupCardItem.prefab";
            ///<summary>
            ///NewGroupCard_pc
            ///</summary>
            public const string NewGroupCard_pc = "NewGroupCard_pc.prefab";
            ///<summary>
            ///NewGroupCard_pc资源路径
            ///</summary>
            public const string NewGroupCard_pc_assetPath = "ui_prefab/makecardgroup/NewGroupCard_pc.prefab";
        }
        /// <summary>
        /// matchingpanel
        /// </summary>
        public sealed class UI_PREFAB_MATCHINGPANEL
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/matchingpanel.ab";
            ///<summary>
            ///loadingcombat
            ///</summary>
            public const string loadingcombat = "loadingcombat.prefab";
            ///<summary>
            ///loadingcombat资源路径
            ///</summary>
            public const string loadingcombat_assetPath = "ui_prefab/matchingpanel/loadingcombat.prefab";
            ///<summary>
            ///loadingpanel
            ///</summary>
            public const string loadingpanel = "loadingpanel.prefab";
            ///<summary>
            ///loadingpanel资源路径
            ///</summary>
            public const string loadingpanel_assetPath = "ui_prefab/matchingpanel/loadingpanel.prefab";
            ///<summary>
            ///MatchingPanel
            ///</summary>
            public const string MatchingPanel = "MatchingPanel.prefab";
            ///<summary>
            ///MatchingPanel资源路径
            ///</summary>
            public const string MatchingPanel_assetPath = "ui_prefab/matchingpanel/MatchingPanel.prefab";
        }
        /// <summary>
        /// newplayerteachprefab
        /// </summary>
        public sealed class UI_PREFAB_NEWPLAYERTEACHPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/newplayerteachprefab.ab";
            ///<summary>
            ///assistant_1
            ///</summary>
            public const string assistant_1 = "assistant_1.prefab";
            ///<summary>
            ///assistant_1资源路径
            ///</summary>
            public const string assistant_1_assetPath = "ui_prefab/newplayerteachprefab/assistant_1.prefab";
            ///<summary>
            ///assistant_10
            ///</summary>
            public const string assistant_10 = "assistant_10.prefab";
            ///<summary>
            ///assistant_10资源路径
            ///</summary>
            public const string assistant_10_assetPath = "ui_prefab/newplayerteachprefab/assistant_10.prefab";
            ///<summary>
            ///assistant_11
            ///</summary>
            public const string assistant_11 = "assistant_11.prefab";
            ///<summary>
            ///assistant_11资源路径
            ///</summary>
            public const string assistant_11_assetPath = "ui_prefab/newplayerteachprefab/assistant_11.prefab";
            ///<summary>
            ///assistant_12
            ///</summary>
            public const string assistant_12 = "assistant_12.prefab";
            ///<summary>
            ///assistant_12资源路径
            ///</summary>
            public const string assistant_12_assetPath = "ui_prefab/newplayerteachprefab/assistant_12.prefab";
            ///<summary>
            ///assistant_13
            ///</summary>
            public const string assistant_13 = "assistant_13.prefab";
            ///<summary>
            ///assistant_13资源路径
            ///</summary>
            public const string assistant_13_assetPath = "ui_prefab/newplayerteachprefab/assistant_13.prefab";
            ///<summary>
            ///assistant_14
            ///</summary>
            public const string assistant_14 = "assistant_14.prefab";
            ///<summary>
            ///assistant_14资源路径
            ///</summary>
            public const string assistant_14_assetPath = "ui_prefab/newplayerteachprefab/assistant_14.prefab";
            ///<summary>
            ///assistant_15
            ///</summary>
            public const string assistant_15 = "assistant_15.prefab";
            ///<summary>
            ///assistant_15资源路径
            ///</summary>
            public const string assistant_15_assetPath = "ui_prefab/newplayerteachprefab/assistant_15.prefab";
            ///<summary>
            ///assistant_16
            ///</summary>
            public const string assistant_16 = "assistant_16.prefab";
            ///<summary>
            ///assistant_16资源路径
            ///</summary>
            public const string assistant_16_assetPath = "ui_prefab/newplayerteachprefab/assistant_16.prefab";
            ///<summary>
            ///assistant_17
            ///</summary>
            public const string assistant_17 = "assistant_17.prefab";
            ///<summary>
            ///assistant_17资源路径
            ///</summary>
            public const string assistant_17_assetPath = "ui_prefab/newplayerteachprefab/assistant_17.prefab";
            ///<summary>
            ///assistant_18
            ///</summary>
            public const string assistant_18 = "assistant_18.prefab";
            ///<summary>
            ///assistant_18资源路径
            ///</summary>
            public const string assistant_18_assetPath = "ui_prefab/newplayerteachprefab/assistant_18.prefab";
            ///<summary>
            ///assistant_2
            ///</summary>
            public const string assistant_2 = "assistant_2.prefab";
            ///<summary>
            ///assistant_2资源路径
            ///</summary>
            public const string assistant_2_assetPath = "ui_prefab/newplayerteachprefab/assistant_2.prefab";
            ///<summary>
            ///assistant_3
            ///</summary>
            public const string assistant_3 = "assistant_3.prefab";
            ///<summary>
            ///assistant_3资源路径
            ///</summary>
            public const string assistant_3_assetPath = "ui_prefab/newplayerteachprefab/assistant_3.prefab";
            ///<summary>
            ///assistant_30
            ///</summary>
            public const string assistant_30 = "assistant_30.prefab";
            ///<summary>
            ///assistant_30资源路径
            ///</summary>
            public const string assistant_30_assetPath = "ui_prefab/newplayerteachprefab/assistant_30.prefab";
            ///<summary>
            ///assistant_31
            ///</summary>
            public const string assistant_31 = "assistant_31.prefab";
            ///<summary>
            ///assistant_31资源路径
            ///</summary>
            public const string assistant_31_assetPath = "ui_prefab/newplayerteachprefab/assistant_31.prefab";
            ///<summary>
            ///assistant_32
            ///</summary>
            public const string assistant_32 = "assistant_32.prefab";
            ///<summary>
            ///assistant_32资源路径
            ///</summary>
            public const string assistant_32_assetPath = "ui_prefab/newplayerteachprefab/assistant_32.prefab";
            ///<summary>
            ///assistant_4
            ///</summary>
            public const string assistant_4 = "assistant_4.prefab";
            ///<summary>
            ///assistant_4资源路径
            ///</summary>
            public const string assistant_4_assetPath = "ui_prefab/newplayerteachprefab/assistant_4.prefab";
            ///<summary>
            ///assistant_5
            ///</summary>
            public const string assistant_5 = "assistant_5.prefab";
            ///<summary>
            ///assistant_5资源路径
            ///</summary>
            public const string assistant_5_assetPath = "ui_prefab/newplayerteachprefab/assistant_5.prefab";
            ///<summary>
            ///assistant_6
            ///</summary>
            public const string assistant_6 = "assistant_6.prefab";
            ///<summary>
            ///assistant_6资源路径
            ///</summary>
            public const string assistant_6_assetPath = "ui_prefab/newplayerteachprefab/assistant_6.prefab";
            ///<summary>
            ///assistant_7
            ///</summary>
            public const string assistant_7 = "assistant_7.prefab";
            ///<summary>
            ///assistant_7资源路径
            ///</summary>
            public const string assistant_7_assetPath = "ui_prefab/newplayerteachprefab/assistant_7.prefab";
            ///<summary>
            ///assistant_8
            ///</summary>
            public const string assistant_8 = "assistant_8.prefab";
            ///<summary>
            ///assistant_8资源路径
            ///</summary>
            public const string assistant_8_assetPath = "ui_prefab/newplayerteachprefab/assistant_8.prefab";
            ///<summary>
            ///assistant_9
            ///</summary>
            public const string assistant_9 = "assistant_9.prefab";
            ///<summary>
            ///assistant_9资源路径
            ///</summary>
            public const string assistant_9_assetPath = "ui_prefab/newplayerteachprefab/assistant_9.prefab";
            ///<summary>
            ///PlayerFirstEnterGame
            ///</summary>
            public const string PlayerFirstEnterGame = "PlayerFirstEnterGame.prefab";
            ///<summary>
            ///PlayerFirstEnterGame资源路径
            ///</summary>
            public const string PlayerFirstEnterGame_assetPath = "ui_prefab/newplayerteachprefab/PlayerFirstEnterGame.prefab";
            ///<summary>
            ///PlayerFirstEnterGame_DrawMain
            ///</summary>
            public const string PlayerFirstEnterGame_DrawMain = "PlayerFirstEnterGame_DrawMain.prefab";
            ///<summary>
            ///PlayerFirstEnterGame_DrawMain资源路径
            ///</summary>
            public const string PlayerFirstEnterGame_DrawMain_assetPath = "ui_prefab/newplayerteachprefab/PlayerFirstEnterGame_DrawMain.prefab";
        }
        /// <summary>
        /// nicknameprefab
        /// </summary>
        public sealed class UI_PREFAB_NICKNAMEPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/nicknameprefab.ab";
            ///<summary>
            ///NickPrefab
            ///</summary>
            public const string NickPrefab = "NickPrefab.prefab";
            ///<summary>
            ///NickPrefab资源路径
            ///</summary>
            public const string NickPrefab_assetPath = "ui_prefab/nicknameprefab/NickPrefab.prefab";
        }
        /// <summary>
        /// performprefab
        /// </summary>
        public sealed class UI_PREFAB_PERFORMPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/performprefab.ab";
            ///<summary>
            ///assistant_L
            ///</summary>
            public const string assistant_L = "assistant_L.prefab";
            ///<summary>
            ///assistant_L资源路径
            ///</summary>
            public const string assistant_L_assetPath = "ui_prefab/performprefab/assistant_L.prefab";
            ///<summary>
            ///assistant_R
            ///</summary>
            public const string assistant_R = "assistant_R.prefab";
            ///<summary>
            ///assistant_R资源路径
            ///</summary>
            public const string assistant_R_assetPath = "ui_prefab/performprefab/assistant_R.prefab";
            ///<summary>
            ///PerformView
            ///</summary>
            public const string PerformView = "PerformView.prefab";
            ///<summary>
            ///PerformView资源路径
            ///</summary>
            public const string PerformView_assetPath = "ui_prefab/performprefab/PerformView.prefab";
        }
        /// <summary>
        /// personbottomhand
        /// </summary>
        public sealed class UI_PREFAB_PERSONBOTTOMHAND
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/personbottomhand.ab";
            ///<summary>
            ///BottomHand
            ///</summary>
            public const string BottomHand = "BottomHand.prefab";
            ///<summary>
            ///BottomHand资源路径
            ///</summary>
            public const string BottomHand_assetPath = "ui_prefab/personbottomhand/BottomHand.prefab";
            ///<summary>
            ///BottomHandShow
            ///</summary>
            public const string BottomHandShow = "BottomHandShow.prefab";
            ///<summary>
            ///BottomHandShow资源路径
            ///</summary>
            public const string BottomHandShow_assetPath = "ui_prefab/personbottomhand/BottomHandShow.prefab";
        }
        /// <summary>
        /// personmainprefab
        /// </summary>
        public sealed class UI_PREFAB_PERSONMAINPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/personmainprefab.ab";
            ///<summary>
            ///Cardbook
            ///</summary>
            public const string Cardbook = "Cardbook.prefab";
            ///<summary>
            ///Cardbook资源路径
            ///</summary>
            public const string Cardbook_assetPath = "ui_prefab/personmainprefab/Cardbook.prefab";
            ///<summary>
            ///MainInterFacePanel
            ///</summary>
            public const string MainInterFacePanel = "MainInterFacePanel.prefab";
            ///<summary>
            ///MainInterFacePanel资源路径
            ///</summary>
            public const string MainInterFacePanel_assetPath = "ui_prefab/personmainprefab/MainInterFacePanel.prefab";
            ///<summary>
            ///PersonInterfacePanel
            ///</summary>
            public const string PersonInterfacePanel = "PersonInterfacePanel.prefab";
            ///<summary>
            ///PersonInterfacePanel资源路径
            ///</summary>
            public const string PersonInterfacePanel_assetPath = "ui_prefab/personmainprefab/PersonInterfacePanel.prefab";
            ///<summary>
            ///PersonMainPanel
            ///</summary>
            public const string PersonMainPanel = "PersonMainPanel.prefab";
            ///<summary>
            ///PersonMainPanel资源路径
            ///</summary>
            public const string PersonMainPanel_assetPath = "ui_prefab/personmainprefab/PersonMainPanel.prefab";
            ///<summary>
            ///TopPanel
            ///</summary>
            public const string TopPanel = "TopPanel.prefab";
            ///<summary>
            ///TopPanel资源路径
            ///</summary>
            public const string TopPanel_assetPath = "ui_prefab/personmainprefab/TopPanel.prefab";
        }
        /// <summary>
        /// popupwonidows
        /// </summary>
        public sealed class UI_PREFAB_POPUPWONIDOWS
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/popupwonidows.ab";
            ///<summary>
            ///PopupWindowsPanel
            ///</summary>
            public const string PopupWindowsPanel = "PopupWindowsPanel.prefab";
            ///<summary>
            ///PopupWindowsPanel资源路径
            ///</summary>
            public const string PopupWindowsPanel_assetPath = "ui_prefab/popupwonidows/PopupWindowsPanel.prefab";
        }
        /// <summary>
        /// propsbackpack
        /// </summary>
        public sealed class UI_PREFAB_PROPSBACKPACK
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/propsbackpack.ab";
            ///<summary>
            ///propItemPrefab
            ///</summary>
            public const string propItemPrefab = "propItemPrefab.prefab";
            ///<summary>
            ///propItemPrefab资源路径
            ///</summary>
            public const string propItemPrefab_assetPath = "ui_prefab/propsbackpack/propItemPrefab.prefab";
            ///<summary>
            ///propsbackpack
            ///</summary>
            public const string propsbackpack = "propsbackpack.prefab";
            ///<summary>
            ///propsbackpack资源路径
            ///</summary>
            public const string propsbackpack_assetPath = "ui_prefab/propsbackpack/propsbackpack.prefab";
            ///<summary>
            ///propshowPrefab
            ///</summary>
            public const string propshowPrefab = "propshowPrefab.prefab";
            ///<summary>
            ///propshowPrefab资源路径
            ///</summary>
            public const string propshowPrefab_assetPath = "ui_prefab/propsbackpack/propshowPrefab.prefab";
        }
        /// <summary>
        /// setprefab
        /// </summary>
        public sealed class UI_PREFAB_SETPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/setprefab.ab";
            ///<summary>
            ///SetInterfacePanel
            ///</summary>
            public const string SetInterfacePanel = "SetInterfacePanel.prefab";
            ///<summary>
            ///SetInterfacePanel资源路径
            ///</summary>
            public const string SetInterfacePanel_assetPath = "ui_prefab/setprefab/SetInterfacePanel.prefab";
            ///<summary>
            ///SetInterfacePanel_phone
            ///</summary>
            public const string SetInterfacePanel_phone = "SetInterfacePanel_phone.prefab";
            ///<summary>
            ///SetInterfacePanel_phone资源路径
            ///</summary>
            public const string SetInterfacePanel_phone_assetPath = "ui_prefab/setprefab/SetInterfacePanel_phone.prefab";
        }
        /// <summary>
        /// sign
        /// </summary>
        public sealed class UI_PREFAB_SIGN
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/sign.ab";
            ///<summary>
            ///signitem
            ///</summary>
            public const string signitem = "signitem.prefab";
            ///<summary>
            ///signitem资源路径
            ///</summary>
            public const string signitem_assetPath = "ui_prefab/sign/signitem.prefab";
            ///<summary>
            ///SignPanel
            ///</summary>
            public const string SignPanel = "SignPanel.prefab";
            ///<summary>
            ///SignPanel资源路径
            ///</summary>
            public const string SignPanel_assetPath = "ui_prefab/sign/SignPanel.prefab";
        }
        /// <summary>
        /// storeprefab
        /// </summary>
        public sealed class UI_PREFAB_STOREPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/storeprefab.ab";
            ///<summary>
            ///Card
            ///</summary>
            public const string Card_fbx = "Card.fbx";
            ///<summary>
            ///Card资源路径
            ///</summary>
            public const string Card_fbx_assetPath = "ui_prefab/storeprefab/Card.fbx";
            ///<summary>
            ///CardDraw_1
            ///</summary>
            public const string CardDraw_1 = "CardDraw_1.prefab";
            ///<summary>
            ///CardDraw_1资源路径
            ///</summary>
            public const string CardDraw_1_assetPath = "ui_prefab/storeprefab/CardDraw_1.prefab";
            ///<summary>
            ///CardL
            ///</summary>
            public const string CardL_fbx = "CardL.fbx";
            ///<summary>
            ///CardL资源路径
            ///</summary>
            public const string CardL_fbx_assetPath = "ui_prefab/storeprefab/CardL.fbx";
            ///<summary>
            ///Continue
            ///</summary>
            public const string Continue = "Continue.prefab";
            ///<summary>
            ///Continue资源路径
            ///</summary>
            public const string Continue_assetPath = "ui_prefab/storeprefab/Continue.prefab";
            ///<summary>
            ///DrawCard
            ///</summary>
            public const string DrawCard = "DrawCard.prefab";
            ///<summary>
            ///DrawCard资源路径
            ///</summary>
            public const string DrawCard_assetPath = "ui_prefab/storeprefab/DrawCard.prefab";
            ///<summary>
            ///DrawMain
            ///</summary>
            public const string DrawMain = "DrawMain.prefab";
            ///<summary>
            ///DrawMain资源路径
            ///</summary>
            public const string DrawMain_assetPath = "ui_prefab/storeprefab/DrawMain.prefab";
            ///<summary>
            ///DrawMain_Box
            ///</summary>
            public const string DrawMain_Box = "DrawMain_Box.prefab";
            ///<summary>
            ///DrawMain_Box资源路径
            ///</summary>
            public const string DrawMain_Box_assetPath = "ui_prefab/storeprefab/DrawMain_Box.prefab";
            ///<summary>
            ///DrawMain_Pack
            ///</summary>
            public const string DrawMain_Pack = "DrawMain_Pack.prefab";
            ///<summary>
            ///DrawMain_Pack资源路径
            ///</summary>
            public const string DrawMain_Pack_assetPath = "ui_prefab/storeprefab/DrawMain_Pack.prefab";
            ///<summary>
            ///gift10004
            ///</summary>
            public const string gift10004 = "gift10004.prefab";
            ///<summary>
            ///gift10004资源路径
            ///</summary>
            public const string gift10004_assetPath = "ui_prefab/storeprefab/gift10004.prefab";
            ///<summary>
            ///Main_Camera
            ///</summary>
            public const string Main_Camera = "Main Camera.prefab";
            ///<summary>
            ///Main_Camera资源路径
            ///</summary>
            public const string Main_Camera_assetPath = "ui_prefab/storeprefab/Main Camera.prefab";
            ///<summary>
            ///main31000
            ///</summary>
            public const string main31000 = "main31000.prefab";
            ///<summary>
            ///main31000资源路径
            ///</summary>
            public const string main31000_assetPath = "ui_prefab/storeprefab/main31000.prefab";
            ///<summary>
            ///main32000
            ///</summary>
            public const string main32000 = "main32000.prefab";
            ///<summary>
            ///main32000资源路径
            ///</summary>
            public const string main32000_assetPath = "ui_prefab/storeprefab/main32000.prefab";
            ///<summary>
            ///OpenPackCardDetailsPanel
            ///</summary>
            public const string OpenPackCardDetailsPanel = "OpenPackCardDetailsPanel.prefab";
            ///<summary>
            ///OpenPackCardDetailsPanel资源路径
            ///</summary>
            public const string OpenPackCardDetailsPanel_assetPath = "ui_prefab/storeprefab/OpenPackCardDetailsPanel.prefab";
            ///<summary>
            ///OpenPackResult
            ///</summary>
            public const string OpenPackResult = "OpenPackResult.prefab";
            ///<summary>
            ///OpenPackResult资源路径
            ///</summary>
            public const string OpenPackResult_assetPath = "ui_prefab/storeprefab/OpenPackResult.prefab";
            ///<summary>
            ///Render_EffItem
            ///</summary>
            public const string Render_EffItem = "Render_EffItem.prefab";
            ///<summary>
            ///Render_EffItem资源路径
            ///</summary>
            public const string Render_EffItem_assetPath = "ui_prefab/storeprefab/Render_EffItem.prefab";
            ///<summary>
            ///Skip
            ///</summary>
            public const string Skip = "Skip.prefab";
            ///<summary>
            ///Skip资源路径
            ///</summary>
            public const string Skip_assetPath = "ui_prefab/storeprefab/Skip.prefab";
            ///<summary>
            ///StorePanel
            ///</summary>
            public const string StorePanel = "StorePanel.prefab";
            ///<summary>
            ///StorePanel资源路径
            ///</summary>
            public const string StorePanel_assetPath = "ui_prefab/storeprefab/StorePanel.prefab";
            ///<summary>
            ///tran_CardUI
            ///</summary>
            public const string tran_CardUI = "tran_CardUI.prefab";
            ///<summary>
            ///tran_CardUI资源路径
            ///</summary>
            public const string tran_CardUI_assetPath = "ui_prefab/storeprefab/tran_CardUI.prefab";
            ///<summary>
            ///tran_img_Att_Type
            ///</summary>
            public const string tran_img_Att_Type = "tran_img_Att_Type.prefab";
            ///<summary>
            ///tran_img_Att_Type资源路径
            ///</summary>
            public const string tran_img_Att_Type_assetPath = "ui_prefab/storeprefab/tran_img_Att_Type.prefab";
        }
        /// <summary>
        /// storeprefab_phone
        /// </summary>
        public sealed class UI_PREFAB_STOREPREFAB_PHONE
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/storeprefab_phone.ab";
            ///<summary>
            ///Demon
            ///</summary>
            public const string Demon = "Demon.prefab";
            ///<summary>
            ///Demon资源路径
            ///</summary>
            public const string Demon_assetPath = "ui_prefab/storeprefab_phone/Demon.prefab";
            ///<summary>
            ///DrawMain_Box_phone
            ///</summary>
            public const string DrawMain_Box_phone = "DrawMain_Box_phone.prefab";
            ///<summary>
            ///DrawMain_Box_phone资源路径
            ///</summary>
            public const string DrawMain_Box_phone_assetPath = "ui_prefab/storeprefab_phone/DrawMain_Box_phone.prefab";
            ///<summary>
            ///DrawMain_Pack_phone
            ///</summary>
            public const string DrawMain_Pack_phone = "DrawMain_Pack_phone.prefab";
            ///<summary>
            ///DrawMain_Pack_phone资源路径
            ///</summary>
            public const string DrawMain_Pack_phone_assetPath = "ui_prefab/storeprefab_phone/DrawMain_Pack_phone.prefab";
            ///<summary>
            ///DrawMain_phone
            ///</summary>
            public const string DrawMain_phone = "DrawMain_phone.prefab";
            ///<summary>
            ///DrawMain_phone资源路径
            ///</summary>
            public const string DrawMain_phone_assetPath = "ui_prefab/storeprefab_phone/DrawMain_phone.prefab";
            ///<summary>
            ///Elf
            ///</summary>
            public const string Elf = "Elf.prefab";
            ///<summary>
            ///Elf资源路径
            ///</summary>
            public const string Elf_assetPath = "ui_prefab/storeprefab_phone/Elf.prefab";
            ///<summary>
            ///Ghost
            ///</summary>
            public const string Ghost = "Ghost.prefab";
            ///<summary>
            ///Ghost资源路径
            ///</summary>
            public const string Ghost_assetPath = "ui_prefab/storeprefab_phone/Ghost.prefab";
            ///<summary>
            ///Human
            ///</summary>
            public const string Human = "Human.prefab";
            ///<summary>
            ///Human资源路径
            ///</summary>
            public const string Human_assetPath = "ui_prefab/storeprefab_phone/Human.prefab";
            ///<summary>
            ///PrePack
            ///</summary>
            public const string PrePack = "PrePack.prefab";
            ///<summary>
            ///PrePack资源路径
            ///</summary>
            public const string PrePack_assetPath = "ui_prefab/storeprefab_phone/PrePack.prefab";
            ///<summary>
            ///ResultCardsPanel_phone
            ///</summary>
            public const string ResultCardsPanel_phone = "ResultCardsPanel_phone.prefab";
            ///<summary>
            ///ResultCardsPanel_phone资源路径
            ///</summary>
            public const string ResultCardsPanel_phone_assetPath = "ui_prefab/storeprefab_phone/ResultCardsPanel_phone.prefab";
            ///<summary>
            ///SecretItem
            ///</summary>
            public const string SecretItem = "SecretItem.prefab";
            ///<summary>
            ///SecretItem资源路径
            ///</summary>
            public const string SecretItem_assetPath = "ui_prefab/storeprefab_phone/SecretItem.prefab";
            ///<summary>
            ///shop
            ///</summary>
            public const string shop = "shop.prefab";
            ///<summary>
            ///shop资源路径
            ///</summary>
            public const string shop_assetPath = "ui_prefab/storeprefab_phone/shop.prefab";
            ///<summary>
            ///StorePanel_phone
            ///</summary>
            public const string StorePanel_phone = "StorePanel_phone.prefab";
            ///<summary>
            ///StorePanel_phone资源路径
            ///</summary>
            public const string StorePanel_phone_assetPath = "ui_prefab/storeprefab_phone/StorePanel_phone.prefab";
            ///<summary>
            ///topPanel_phone
            ///</summary>
            public const string topPanel_phone = "topPanel_phone.prefab";
            ///<summary>
            ///topPanel_phone资源路径
            ///</summary>
            public const string topPanel_phone_assetPath = "ui_prefab/storeprefab_phone/topPanel_phone.prefab";
            ///<summary>
            ///top_12
            ///</summary>
            public const string top_12 = "top_12.prefab";
            ///<summary>
            ///top_12资源路径
            ///</summary>
            public const string top_12_assetPath = "ui_prefab/storeprefab_phone/top_12.prefab";
            ///<summary>
            ///top_13
            ///</summary>
            public const string top_13 = "top_13.prefab";
            ///<summary>
            ///top_13资源路径
            ///</summary>
            public const string top_13_assetPath = "ui_prefab/storeprefab_phone/top_13.prefab";
            ///<summary>
            ///top_14
            ///</summary>
            public const string top_14 = "top_14.prefab";
            ///<summary>
            ///top_14资源路径
            ///</summary>
            public const string top_14_assetPath = "ui_prefab/storeprefab_phone/top_14.prefab";
            ///<summary>
            ///top_15
            ///</summary>
            public const string top_15 = "top_15.prefab";
            ///<summary>
            ///top_15资源路径
            ///</summary>
            public const string top_15_assetPath = "ui_prefab/storeprefab_phone/top_15.prefab";
        }
        /// <summary>
        /// task
        /// </summary>
        public sealed class UI_PREFAB_TASK
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/task.ab";
            ///<summary>
            ///TaskPanel
            ///</summary>
            public const string TaskPanel = "TaskPanel.prefab";
            ///<summary>
            ///TaskPanel资源路径
            ///</summary>
            public const string TaskPanel_assetPath = "ui_prefab/task/TaskPanel.prefab";
        }
        /// <summary>
        /// taskprefab
        /// </summary>
        public sealed class UI_PREFAB_TASKPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/taskprefab.ab";
            ///<summary>
            ///actvityBig
            ///</summary>
            public const string actvityBig = "actvityBig.prefab";
            ///<summary>
            ///actvityBig资源路径
            ///</summary>
            public const string actvityBig_assetPath = "ui_prefab/taskprefab/actvityBig.prefab";
            ///<summary>
            ///actvitySmall
            ///</summary>
            public const string actvitySmall = "actvitySmall.prefab";
            ///<summary>
            ///actvitySmall资源路径
            ///</summary>
            public const string actvitySmall_assetPath = "ui_prefab/taskprefab/actvitySmall.prefab";
            ///<summary>
            ///newpropbase_phone
            ///</summary>
            public const string newpropbase_phone = "newpropbase_phone.prefab";
            ///<summary>
            ///newpropbase_phone资源路径
            ///</summary>
            public const string newpropbase_phone_assetPath = "ui_prefab/taskprefab/newpropbase_phone.prefab";
            ///<summary>
            ///NewTaskInventoryPanel_phone
            ///</summary>
            public const string NewTaskInventoryPanel_phone = "NewTaskInventoryPanel_phone.prefab";
            ///<summary>
            ///NewTaskInventoryPanel_phone资源路径
            ///</summary>
            public const string NewTaskInventoryPanel_phone_assetPath = "ui_prefab/taskprefab/NewTaskInventoryPanel_phone.prefab";
            ///<summary>
            ///propbase
            ///</summary>
            public const string propbase = "propbase.prefab";
            ///<summary>
            ///propbase资源路径
            ///</summary>
            public const string propbase_assetPath = "ui_prefab/taskprefab/propbase.prefab";
            ///<summary>
            ///propbase_phone
            ///</summary>
            public const string propbase_phone = "propbase_phone.prefab";
            ///<summary>
            ///propbase_phone资源路径
            ///</summary>
            public const string propbase_phone_assetPath = "ui_prefab/taskprefab/propbase_phone.prefab";
            ///<summary>
            ///RewardReceivePanel
            ///</summary>
            public const string RewardReceivePanel = "RewardReceivePanel.prefab";
            ///<summary>
            ///RewardReceivePanel资源路径
            ///</summary>
            public const string RewardReceivePanel_assetPath = "ui_prefab/taskprefab/RewardReceivePanel.prefab";
            ///<summary>
            ///TaskBuyLevelPackageController_phone
            ///</summary>
            public const string TaskBuyLevelPackageController_phone = "TaskBuyLevelPackageController_phone.prefab";
            ///<summary>
            ///TaskBuyLevelPackageController_phone资源路径
            ///</summary>
            public const string TaskBuyLevelPackageController_phone_assetPath = "ui_prefab/taskprefab/TaskBuyLevelPackageController_phone.prefab";
            ///<summary>
            ///taskcell
            ///</summary>
            public const string taskcell = "taskcell.prefab";
            ///<summary>
            ///taskcell资源路径
            ///</summary>
            public const string taskcell_assetPath = "ui_prefab/taskprefab/taskcell.prefab";
            ///<summary>
            ///TaskListPanel
            ///</summary>
            public const string TaskListPanel = "TaskListPanel.prefab";
            ///<summary>
            ///TaskListPanel资源路径
            ///</summary>
            public const string TaskListPanel_assetPath = "ui_prefab/taskprefab/TaskListPanel.prefab";
            ///<summary>
            ///TaskOpenVWPopuPanel
            ///</summary>
            public const string TaskOpenVWPopuPanel = "TaskOpenVWPopuPanel.prefab";
            ///<summary>
            ///TaskOpenVWPopuPanel资源路径
            ///</summary>
            public const string TaskOpenVWPopuPanel_assetPath = "ui_prefab/taskprefab/TaskOpenVWPopuPanel.prefab";
        }
        /// <summary>
        /// temppanel
        /// </summary>
        public sealed class UI_PREFAB_TEMPPANEL
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/temppanel.ab";
            ///<summary>
            ///propbagPanel
            ///</summary>
            public const string propbagPanel = "propbagPanel.prefab";
            ///<summary>
            ///propbagPanel资源路径
            ///</summary>
            public const string propbagPanel_assetPath = "ui_prefab/temppanel/propbagPanel.prefab";
            ///<summary>
            ///taskPanel
            ///</summary>
            public const string taskPanel = "taskPanel.prefab";
            ///<summary>
            ///taskPanel资源路径
            ///</summary>
            public const string taskPanel_assetPath = "ui_prefab/temppanel/taskPanel.prefab";
            ///<summary>
            ///WatchRoom
            ///</summary>
            public const string WatchRoom = "WatchRoom.prefab";
            ///<summary>
            ///WatchRoom资源路径
            ///</summary>
            public const string WatchRoom_assetPath = "ui_prefab/temppanel/WatchRoom.prefab";
            ///<summary>
            ///WatchRoomItem
            ///</summary>
            public const string WatchRoomItem = "WatchRoomItem.prefab";
            ///<summary>
            ///WatchRoomItem资源路径
            ///</summary>
            public const string WatchRoomItem_assetPath = "ui_prefab/temppanel/WatchRoomItem.prefab";
            ///<summary>
            ///WatchVideoPanel
            ///</summary>
            public const string WatchVideoPanel = "WatchVideoPanel.prefab";
            ///<summary>
            ///WatchVideoPanel资源路径
            ///</summary>
            public const string WatchVideoPanel_assetPath = "ui_prefab/temppanel/WatchVideoPanel.prefab";
            ///<summary>
            ///worldoutlookPanel
            ///</summary>
            public const string worldoutlookPanel = "worldoutlookPanel.prefab";
            ///<summary>
            ///worldoutlookPanel资源路径
            ///</summary>
            public const string worldoutlookPanel_assetPath = "ui_prefab/temppanel/worldoutlookPanel.prefab";
        }
        /// <summary>
        /// transactionpanel
        /// </summary>
        public sealed class UI_PREFAB_TRANSACTIONPANEL
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/transactionpanel.ab";
            ///<summary>
            ///morefindBg
            ///</summary>
            public const string morefindBg = "morefindBg.prefab";
            ///<summary>
            ///morefindBg资源路径
            ///</summary>
            public const string morefindBg_assetPath = "ui_prefab/transactionpanel/morefindBg.prefab";
            ///<summary>
            ///shangjiaPopu
            ///</summary>
            public const string shangjiaPopu = "shangjiaPopu.prefab";
            ///<summary>
            ///shangjiaPopu资源路径
            ///</summary>
            public const string shangjiaPopu_assetPath = "ui_prefab/transactionpanel/shangjiaPopu.prefab";
            ///<summary>
            ///TransactionPanel
            ///</summary>
            public const string TransactionPanel = "TransactionPanel.prefab";
            ///<summary>
            ///TransactionPanel资源路径
            ///</summary>
            public const string TransactionPanel_assetPath = "ui_prefab/transactionpanel/TransactionPanel.prefab";
            ///<summary>
            ///TransactionPanelNew
            ///</summary>
            public const string TransactionPanelNew = "TransactionPanelNew.prefab";
            ///<summary>
            ///TransactionPanelNew资源路径
            ///</summary>
            public const string TransactionPanelNew_assetPath = "ui_prefab/transactionpanel/TransactionPanelNew.prefab";
        }
        /// <summary>
        /// userinfoprefab
        /// </summary>
        public sealed class UI_PREFAB_USERINFOPREFAB
        {
            ///<summary>
            ///ab包名（小写）
            ///</summary>
            public const string NAME = "ui_prefab/userinfoprefab.ab";
            ///<summary>
            ///UserHeadPanel
            ///</summary>
            public const string UserHeadPanel = "UserHeadPanel.prefab";
            ///<summary>
            ///UserHeadPanel资源路径
            ///</summary>
            public const string UserHeadPanel_assetPath = "ui_prefab/userinfoprefab/UserHeadPanel.prefab";
            ///<summary>
            ///UserHeadPanel_phone
            ///</summary>
            public const string UserHeadPanel_phone = "UserHeadPanel_phone.prefab";
            ///<summary>
            ///UserHeadPanel_phone资源路径
            ///</summary>
            public const string UserHeadPanel_phone_assetPath = "ui_prefab/userinfoprefab/UserHeadPanel_phone.prefab";
            ///<summary>
            ///UserInfoPanel
            ///</summary>
            public const string UserInfoPanel = "UserInfoPanel.prefab";
            ///<summary>
            ///UserInfoPanel资源路径
            ///</summary>
            public const string UserInfoPanel_assetPath = "ui_prefab/userinfoprefab/UserInfoPanel.prefab";
            ///<summary>
            ///UserInfoPanel_phone
            ///</summary>
            public const string UserInfoPanel_phone = "UserInfoPanel_phone.prefab";
            ///<summary>
            ///UserInfoPanel_phone资源路径
            ///</summary>
            public const string UserInfoPanel_phone_assetPath = "ui_prefab/userinfoprefab/UserInfoPanel_phone.prefab";
        }
    }
}

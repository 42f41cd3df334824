/*
 * Builds a one-time table that links prefab names inside asset bundles to C# view classes of the
 * same name in the GalneDor namespace. The first call to Register constructs the single instance,
 * and that constructor walks a fixed list of bundle and prefab pairs in order, passing each pair
 * to R. R turns the prefab name into a type name and resolves it by reflection. When a class
 * exists, R hands the bundle name, class name and Type to ViewFactory.Register; when it does not,
 * R writes a log line and moves on. The static _ins field is the only state, and IsRegistered
 * reports whether the construction pass has finished.
 */
using System;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// Holds no data of its own. Its instance exists only so that the constructor runs once, and
    /// because the constructor is private, code outside this class can only trigger it through
    /// Register.
    /// </summary>
    internal class ViewAutoRegister
    {
        /// <summary>
        /// Null until the first Register call has finished constructing. After that it stays set
        /// for the life of the process, since nothing in this class clears it.
        /// </summary>
        private static ViewAutoRegister _ins;

        /// <summary>
        /// Turns true only after the constructor has run through all of its R calls and the new
        /// instance has been stored. It says nothing about how many of those calls found a class,
        /// because misses are logged, not counted.
        /// </summary>
        public static bool IsRegistered
        {
            get
            {
                return _ins != null;
            }
        }

        /// <summary>
        /// Entry point for the whole table. The first call does all of the reflection work at once,
        /// one type lookup per listed prefab. Later calls return straight away, so calling it from
        /// more than one startup path does not register anything twice.
        /// </summary>
        public static void Register()
        {
            // This null check makes the call idempotent. If the constructor throws partway through
            // the list, the assignment below never happens and _ins stays null. The next Register
            // call then starts the list again from the top and repeats the entries already passed
            // to ViewFactory.
            if (_ins == null)
            {
                // The constructor runs to completion before the assignment, so IsRegistered stays
                // false during the whole registration pass.
                _ins = new ViewAutoRegister();
            }
        }

        /// <summary>
        /// Every registration is a literal pair in this constructor. Adding a view means adding one
        /// R line with the bundle path and the exact prefab name, plus a matching class in
        /// GalneDor. The order of these lines is the order of the calls to ViewFactory.Register.
        /// </summary>
        private ViewAutoRegister()
        {
            // The first argument is the bundle name, passed through unchanged, including any
            // folder part such as "combat/art/fx/prafab.ab" further down. Only the second argument
            // is turned into a class name.
            R("root_assets.ab", "ILContent");
            // Entries are grouped by bundle, and within a group the prefab names are sorted. The
            // grouping only helps reading: each R call stands alone and shares nothing with its
            // neighbours.
            R("combat.ab", "AudioManage");
            R("combat.ab", "Card_Greatcardlight");
            R("combat.ab", "Card_Greatcardlight_UI");
            R("combat.ab", "CombatCardChild");
            R("combat.ab", "CombatCardChild_EffItem");
            R("combat.ab", "CombatCardChild_Sprite");
            R("combat.ab", "CombatCardChild_Sprite_bf");
            R("combat.ab", "CombatCardInfo");
            R("combat.ab", "CombatCard_MultipleS");
            R("combat.ab", "CombatDataManage");
            // "CombatDesktop" also appears under combat/model.ab below. Both lines resolve to the
            // same GalneDor.CombatDesktop type, so the same class reaches ViewFactory.Register
            // twice with different bundle names. How those two pairs are kept apart is decided
            // inside ViewFactory.
            R("combat.ab", "CombatDesktop");
            R("combat.ab", "CombatHurt");
            R("combat.ab", "CombatManage");
            R("combat.ab", "CombatSelectTarget");
            R("combat.ab", "HandCardItem");
            R("combat.ab", "HandCardItem_Sprite");
            R("combat.ab", "HandCardManage");
            R("combat.ab", "HandCardToFightLine");
            R("combat.ab", "Panel_ExitGame");
            R("combat.ab", "Panel_MoveTypeSelect");
            // The Panle_ entries need classes whose names also begin with Panle_. Renaming only
            // the prefab or only the class sends the entry down the log path.
            R("combat.ab", "Panle_CardInfo");
            R("combat.ab", "Panle_CardInfoItem");
            R("combat.ab", "Panle_CutTo");
            R("combat.ab", "Panle_GameOver");
            R("combat.ab", "Panle_HandCard");
            R("combat.ab", "Panle_HandCardList");
            R("combat.ab", "Panle_InToFight");
            R("combat.ab", "Panle_NetHint");
            R("combat.ab", "Panle_SelectCardAreaMulti");
            R("combat.ab", "Panle_SelectCardFromFight");
            R("combat.ab", "Panle_SelectCardFromFightTired");
            R("combat.ab", "Panle_SelectCardItem");
            R("combat.ab", "Panle_SelectCardToFight");
            R("combat.ab", "Panle_SelectCardToFightItem");
            R("combat.ab", "Panle_SelectCard_Alone");
            // Phone variants are separate prefabs and need separate classes.
            // Panle_SelectCard_Alone and Panle_SelectCard_Alone_phone are looked up independently,
            // and finding one says nothing about the other.
            R("combat.ab", "Panle_SelectCard_Alone_phone");
            R("combat.ab", "Panle_SelectCard_Multi");
            R("combat.ab", "Panle_SelectCard_Multi_phone");
            R("combat.ab", "Panle_SelectTech");
            R("combat.ab", "Panle_SelectTroopCard");
            R("combat.ab", "Panle_SendLog");
            R("combat.ab", "Panle_UpdateTech");
            // tran_CardUI is listed again under ui_prefab/storeprefab.ab, which gives the same
            // type a second bundle pairing.
            R("combat.ab", "tran_CardUI");
            R("combat.ab", "tran_promotion");
            R("combat.ab", "UI_Bout");
            R("combat.ab", "UI_CountDown");
            R("combat.ab", "UI_EffIcon");
            R("combat.ab", "UI_EffItem");
            R("combat.ab", "UI_HintText");
            R("combat.ab", "UI_StateItem");
            // Digits after an underscore, as in NoviceWin_1030, are allowed in C# identifiers.
            // Unlike a leading digit or a space, they do not stop these names from resolving, as
            // long as the classes exist.
            R("fight_novice.ab", "fx_tish_combat");
            R("fight_novice.ab", "Model");
            R("fight_novice.ab", "NoviceExces");
            R("fight_novice.ab", "NoviceExces_beif");
            R("fight_novice.ab", "NoviceHand");
            R("fight_novice.ab", "NoviceWin");
            R("fight_novice.ab", "NoviceWin_1030");
            R("fight_novice.ab", "NoviceWin_1031");
            R("fight_novice.ab", "NoviceWin_1032");
            R("fight_novice.ab", "NoviceWin_1034");
            R("fight_novice.ab", "NoviceWin_9939");
            R("fight_novice.ab", "NoviceWin_9940");
            // The _en entry is a different prefab and class from NoviceWin_9940. Nothing here
            // chooses between them by language: both are registered side by side when both classes
            // exist.
            R("fight_novice.ab", "NoviceWin_9940_en");
            R("fight_novice.ab", "NoviceWin_9942");
            R("fight_novice.ab", "NoviceWin_9943");
            R("fight_novice.ab", "NoviceWin_9945");
            R("fight_novice.ab", "NoviceWin_Full");
            R("fight_novice.ab", "NoviceWin_GetCroup");
            R("fight_novice.ab", "NoviceWin_Info");
            R("fight_novice.ab", "NoviceWin_InfoM");
            R("fight_novice.ab", "NoviceWin_InfoR");
            R("fight_novice.ab", "NoviceWin_InfoTip");
            R("fight_novice.ab", "NoviceWin_Schedule");
            R("fight_novice.ab", "NoviceWin_SelectLevel");
            R("fight_novice.ab", "NoviceWin_Tip");
            R("fight_novice.ab", "Novice_FightSite");
            R("fight_novice.ab", "RawImage");
            // Every name in this bundle begins with a digit. All nineteen of these calls therefore
            // take the log path in R, and none of them reaches ViewFactory.Register.
            R("flashcard.ab", "100002");
            R("flashcard.ab", "100003");
            R("flashcard.ab", "100009");
            R("flashcard.ab", "100012");
            R("flashcard.ab", "100023");
            R("flashcard.ab", "100024");
            R("flashcard.ab", "100025");
            R("flashcard.ab", "100028");
            R("flashcard.ab", "100032");
            R("flashcard.ab", "100034");
            R("flashcard.ab", "100059");
            R("flashcard.ab", "100061");
            R("flashcard.ab", "100067");
            R("flashcard.ab", "100077");
            R("flashcard.ab", "100087");
            R("flashcard.ab", "100094");
            R("flashcard.ab", "100102");
            R("flashcard.ab", "100112");
            R("flashcard.ab", "100128");
            // This name ends in a space and "1", so it is a different string from
            // "tran_img_Att_Type" under ui_prefab/storeprefab.ab and cannot reach that class.
            R("card/card_l.ab", "tran_img_Att_Type 1");
            R("card/efficon.ab", "Eff_Sparkle_Tech_Blue");
            R("card/efficon.ab", "Eff_Sparkle_Tech_Green");
            R("card/efficon.ab", "Eff_Sparkle_Tech_Red");
            R("card/efficon.ab", "Eff_Sparkle_Tech_Yellow");
            // From here on, bundle names carry folder paths. R uses them only as the first part of
            // the ViewFactory key and in the log text, so the slash needs no escaping. A folder
            // rename has to be copied into these literals by hand.
            R("combat/combatprefab.ab", "CombatPlant");
            R("combat/combatprefab.ab", "pos_1");
            R("combat/combatprefab.ab", "tran_xiedaiItem");
            R("combat/combatprefab.ab", "Troops_1");
            R("combat/combatsceneprefab.ab", "CardDeck");
            R("combat/combatsceneprefab.ab", "CombatCard");
            R("combat/combatsceneprefab.ab", "inLeftDesk");
            R("combat/combatsceneprefab.ab", "playerJar");
            R("combat/debugtool.ab", "Panle_DebugTool");
            R("combat/dialogue.ab", "Panle_Dialogue");
            R("combat/model.ab", "cardNunber");
            // This is the second listing of CombatDesktop, matching the combat.ab line above.
            R("combat/model.ab", "CombatDesktop");
            R("combat/model.ab", "desk13");
            R("combat/model.ab", "EgyptianTomb02_Variant");
            // tran_turnend here and under combat/model/turnend.ab both resolve to
            // GalneDor.tran_turnend, so that type is also paired with two bundles.
            R("combat/model.ab", "tran_turnend");
            R("combat/model.ab", "turnend_old");
            R("combat/art/atkrange.ab", "AttackRangeManage");
            R("combat/art/fx.ab", "Point Light");
            R("combat/art/hint.ab", "CardTag");
            R("combat/art/hint.ab", "tagAtk");
            R("combat/art/hint.ab", "UI_Soldiers");
            R("combat/art/tech.ab", "Eff_tech_B");
            R("combat/art/tech.ab", "Eff_tech_E");
            R("combat/art/tech.ab", "Eff_tech_F");
            R("combat/art/tech.ab", "Eff_tech_H");
            R("combat/art/tech.ab", "Eff_tech_M");
            R("combat/art/tech.ab", "Eff_tech_O");
            R("combat/art/tech.ab", "UI_Eff_tech_B");
            R("combat/art/tech.ab", "UI_Eff_tech_E");
            R("combat/art/tech.ab", "UI_Eff_tech_F");
            R("combat/art/tech.ab", "UI_Eff_tech_H");
            R("combat/art/tech.ab", "UI_Eff_tech_M");
            R("combat/art/tech.ab", "UI_Eff_tech_O");
            // fx_zhanchangkuang appears here and again in prafab.ab. The lookup depends only on
            // the prefab name, so both lines find or miss the same class together.
            R("combat/art/fx/material.ab", "fx_zhanchangkuang");
            // This is the largest group. Generic names such as Canvas, Quad, fx or MainCamera
            // still become lookups for GalneDor.Canvas and so on. Each one registers only if a
            // class with that exact name exists in the namespace.
            R("combat/art/fx/prafab.ab", "Canvas");
            R("combat/art/fx/prafab.ab", "Card movement_mudi");
            R("combat/art/fx/prafab.ab", "cardAttackEff");
            R("combat/art/fx/prafab.ab", "CardDraw_6");
            R("combat/art/fx/prafab.ab", "Card_movement");
            R("combat/art/fx/prafab.ab", "Card_movement_Call");
            R("combat/art/fx/prafab.ab", "Card_movement_yiciyuan");
            // This repeats CombatCardChild_Sprite from combat.ab. HandCardToFightLine and
            // Panle_SelectTech further down also pair types already seen with a second bundle.
            R("combat/art/fx/prafab.ab", "CombatCardChild_Sprite");
            R("combat/art/fx/prafab.ab", "CombatSelectTarget_1");
            R("combat/art/fx/prafab.ab", "CombatSelectTarget_2");
            R("combat/art/fx/prafab.ab", "CombatSelectTarget_3");
            R("combat/art/fx/prafab.ab", "CombatSelectTarget_4");
            R("combat/art/fx/prafab.ab", "Defeat");
            R("combat/art/fx/prafab.ab", "EffObj_HuiShou");
            R("combat/art/fx/prafab.ab", "fx");
            R("combat/art/fx/prafab.ab", "fx_attack_gongjian");
            R("combat/art/fx/prafab.ab", "fx_cd");
            R("combat/art/fx/prafab.ab", "fx_changjing");
            R("combat/art/fx/prafab.ab", "fx_chui_attack");
            R("combat/art/fx/prafab.ab", "fx_chupengfankui");
            R("combat/art/fx/prafab.ab", "fx_dead");
            R("combat/art/fx/prafab.ab", "fx_diaoxuetishi");
            R("combat/art/fx/prafab.ab", "fx_fangzhipai");
            R("combat/art/fx/prafab.ab", "fx_fangzhipai_green");
            R("combat/art/fx/prafab.ab", "fx_fangzhipai_green_yubei");
            R("combat/art/fx/prafab.ab", "fx_fangzhipai_red");
            R("combat/art/fx/prafab.ab", "fx_fangzhipai_yellow");
            R("combat/art/fx/prafab.ab", "fx_fire_ball");
            R("combat/art/fx/prafab.ab", "fx_gongjitishi");
            R("combat/art/fx/prafab.ab", "fx_gongjitishiluxian");
            R("combat/art/fx/prafab.ab", "fx_jiantou_red");
            R("combat/art/fx/prafab.ab", "fx_jianyi");
            R("combat/art/fx/prafab.ab", "fx_jian_attack");
            R("combat/art/fx/prafab.ab", "fx_jian_attack1");
            R("combat/art/fx/prafab.ab", "fx_jian_attack_1");
            R("combat/art/fx/prafab.ab", "fx_jian_gongji");
            R("combat/art/fx/prafab.ab", "fx_jiarubudui");
            R("combat/art/fx/prafab.ab", "fx_jiarubudui_changshang");
            R("combat/art/fx/prafab.ab", "fx_jiarubudui_shoupaizhaohuan");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_blue");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_blue_kuang");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_green");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_green_kuang");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_red");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_red_kuang");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_yellow");
            R("combat/art/fx/prafab.ab", "fx_jinengfadong_yellow_kuang");
            R("combat/art/fx/prafab.ab", "fx_jinengtishi_blue");
            R("combat/art/fx/prafab.ab", "fx_jinsheng");
            R("combat/art/fx/prafab.ab", "fx_juesedengchang");
            R("combat/art/fx/prafab.ab", "fx_kaichangyanwu");
            R("combat/art/fx/prafab.ab", "fx_kapaigongjitishi01");
            R("combat/art/fx/prafab.ab", "fx_kapaigongjitishi02");
            // Of this pair, only the second name, without the trailing " 1", can be a class name,
            // so at most one of the two lines registers.
            R("combat/art/fx/prafab.ab", "fx_kapaishouji 1");
            R("combat/art/fx/prafab.ab", "fx_kapaishouji");
            R("combat/art/fx/prafab.ab", "fx_kapinzhi");
            R("combat/art/fx/prafab.ab", "fx_kazufankui");
            R("combat/art/fx/prafab.ab", "fx_kuang_blue");
            R("combat/art/fx/prafab.ab", "fx_kuang_green");
            R("combat/art/fx/prafab.ab", "fx_kuang_red");
            R("combat/art/fx/prafab.ab", "fx_kuang_yellow");
            R("combat/art/fx/prafab.ab", "fx_mudifansheng_3");
            R("combat/art/fx/prafab.ab", "fx_mudifanshoupai_1");
            R("combat/art/fx/prafab.ab", "fx_mudihuishoupai");
            R("combat/art/fx/prafab.ab", "fx_mudi_trail_2");
            R("combat/art/fx/prafab.ab", "fx_pve_01");
            R("combat/art/fx/prafab.ab", "fx_pve_02");
            R("combat/art/fx/prafab.ab", "fx_shalou");
            R("combat/art/fx/prafab.ab", "fx_shoupaikuang");
            R("combat/art/fx/prafab.ab", "fx_shouzhi");
            R("combat/art/fx/prafab.ab", "fx_shouzhi_ui");
            R("combat/art/fx/prafab.ab", "fx_shuimotishi");
            R("combat/art/fx/prafab.ab", "fx_tishi");
            R("combat/art/fx/prafab.ab", "fx_tishikuang");
            R("combat/art/fx/prafab.ab", "fx_tishikuangxiaoshi");
            R("combat/art/fx/prafab.ab", "fx_tishi_01");
            R("combat/art/fx/prafab.ab", "fx_tishi_UI");
            R("combat/art/fx/prafab.ab", "fx_tubiao");
            R("combat/art/fx/prafab.ab", "fx_tubiao_biue");
            R("combat/art/fx/prafab.ab", "fx_tubiao_green");
            R("combat/art/fx/prafab.ab", "fx_tubiao_red");
            R("combat/art/fx/prafab.ab", "fx_tubiao_yellow");
            R("combat/art/fx/prafab.ab", "fx_ui_shalou");
            R("combat/art/fx/prafab.ab", "fx_ui_shoupai");
            R("combat/art/fx/prafab.ab", "fx_ui_yiciyuan");
            R("combat/art/fx/prafab.ab", "fx_xinshoutishi");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_00");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_01");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_02");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_03");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_1033");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_11");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_12");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_hand");
            R("combat/art/fx/prafab.ab", "fx_xinshouzhishi_UI");
            R("combat/art/fx/prafab.ab", "fx_xisheng");
            R("combat/art/fx/prafab.ab", "fx_xuanzeka");
            R("combat/art/fx/prafab.ab", "fx_xueliangtiaozheng");
            R("combat/art/fx/prafab.ab", "fx_zengyi");
            R("combat/art/fx/prafab.ab", "fx_zhanchangbianyuan");
            R("combat/art/fx/prafab.ab", "fx_zhanchangkuang");
            R("combat/art/fx/prafab.ab", "fx_zhanchangquyiciyuan");
            R("combat/art/fx/prafab.ab", "fx_zhaohuan1");
            R("combat/art/fx/prafab.ab", "fx_zhiliao");
            R("combat/art/fx/prafab.ab", "fx_zhubaoshouji");
            R("combat/art/fx/prafab.ab", "HandCardToFightLine");
            R("combat/art/fx/prafab.ab", "jiesuan");
            R("combat/art/fx/prafab.ab", "juesekaichang");
            R("combat/art/fx/prafab.ab", "kaichang_jian");
            R("combat/art/fx/prafab.ab", "kapai_dead");
            R("combat/art/fx/prafab.ab", "MainCamera");
            R("combat/art/fx/prafab.ab", "paneladdto");
            R("combat/art/fx/prafab.ab", "panelitemlist");
            R("combat/art/fx/prafab.ab", "panelplayerexp");
            R("combat/art/fx/prafab.ab", "panelrankflag");
            R("combat/art/fx/prafab.ab", "Panle_SelectTech");
            R("combat/art/fx/prafab.ab", "progress bar");
            R("combat/art/fx/prafab.ab", "Quad");
            R("combat/art/fx/prafab.ab", "signitem");
            R("combat/art/fx/prafab.ab", "Sword_2_1");
            R("combat/art/fx/prafab.ab", "Tech2");
            R("combat/art/fx/prafab.ab", "TechShowEff");
            R("combat/art/fx/prafab.ab", "tran_awardItem");
            R("combat/art/fx/prafab.ab", "tran_CardData _1");
            R("combat/art/fx/prafab.ab", "tran_costOther");
            R("combat/art/fx/prafab.ab", "tran_costSelf");
            R("combat/art/fx/prafab.ab", "tran_startEff");
            R("combat/art/fx/prafab.ab", "tran_turncheckpoint");
            R("combat/art/fx/prafab.ab", "UI_EffIcon_1");
            R("combat/art/fx/prafab.ab", "Victory");
            R("combat/art/fx/prafab.ab", "xinyuzu");
            // desk13, fx and Point Light repeat names from earlier groups. Whatever each lookup
            // found the first time, it finds again here, now paired with a getcard bundle.
            R("combat/getcard/model.ab", "desk13");
            R("combat/getcard/prafab.ab", "fx");
            R("combat/getcard/prafab.ab", "Point Light");
            R("combat/getcard/prafab.ab", "Sword_2");
            // Canvas_3D and Canvas_3D_1 are unrelated strings to the lookup, so each needs its own
            // class.
            R("combat/model/combata02.ab", "Canvas_3D");
            R("combat/model/combata02.ab", "Canvas_3D_1");
            R("combat/model/combata02.ab", "CombatDesktop_buildings");
            R("combat/model/combata02.ab", "light");
            R("combat/model/epic_items.ab", "Btn_Turnend_Eff");
            R("combat/model/epic_items.ab", "CardAddBuff");
            R("combat/model/epic_items.ab", "cardAttackEff_Arrow");
            R("combat/model/epic_items.ab", "cardAttackEff_Hammer");
            R("combat/model/epic_items.ab", "cardAttackEff_Sword");
            R("combat/model/epic_items.ab", "CardDestroy");
            R("combat/model/epic_items.ab", "DoorwayGlowEntrance");
            R("combat/model/epic_items.ab", "effectAttackSword00");
            R("combat/model/epic_items.ab", "effectAttackSword01");
            R("combat/model/epic_items.ab", "effectAttackSword02");
            R("combat/model/epic_items.ab", "EffHit_chui");
            R("combat/model/epic_items.ab", "EffHit_gongjian");
            R("combat/model/epic_items.ab", "EffHit_jian");
            R("combat/model/epic_items.ab", "Eff_Arrow");
            R("combat/model/epic_items.ab", "Eff_Hammer");
            R("combat/model/epic_items.ab", "Eff_Shield");
            R("combat/model/epic_items.ab", "Eff_ShieldForce");
            R("combat/model/epic_items.ab", "FireEffects4");
            R("combat/model/epic_items.ab", "Hit_Arrow");
            R("combat/model/epic_items.ab", "Hit_Bomb");
            R("combat/model/epic_items.ab", "Hit_Shield");
            R("combat/model/epic_items.ab", "Hit_ShieldForce");
            R("combat/model/turnend.ab", "tran_turnend");
            // From here, the bundles are UI panels under ui_prefab. The same rule holds: every
            // listed prefab needs a same-named GalneDor class, or it is logged each time the
            // constructor runs.
            R("ui_prefab/actvity.ab", "ActivityPanel");
            R("ui_prefab/actvity.ab", "ActivityPanelold");
            R("ui_prefab/adventureprefab.ab", "AdventureBattleArea");
            R("ui_prefab/adventureprefab.ab", "AdventureChapter");
            R("ui_prefab/adventureprefab.ab", "AdventureChouseCarGroup");
            R("ui_prefab/adventureprefab.ab", "AdventureLevel");
            R("ui_prefab/adventureprefab.ab", "AdventurePanel");
            R("ui_prefab/adventureprefab.ab", "LevelDescribe");
            R("ui_prefab/adventureprefab.ab", "RewardItem");
            R("ui_prefab/backpackgroup.ab", "BackPackGroupPanel");
            R("ui_prefab/backpackgroup.ab", "cardLineviewImg");
            R("ui_prefab/backpackgroup.ab", "DeckIcon");
            R("ui_prefab/backpackgroup.ab", "NewCard");
            R("ui_prefab/backpackgroup.ab", "showCard");
            R("ui_prefab/book.ab", "BookPage");
            R("ui_prefab/book.ab", "BookPage1");
            R("ui_prefab/book.ab", "Cardbook");
            R("ui_prefab/book.ab", "cardSlot");
            R("ui_prefab/cardsdetailspanel.ab", "CardDetailsPanel");
            R("ui_prefab/cardsdetailspanel.ab", "CardDetailsPanel111");
            R("ui_prefab/cardsdetailspanel.ab", "ChoiceCardViewPanel");
            R("ui_prefab/cardsdetailspanel.ab", "ComposeViewPanel");
            R("ui_prefab/cardsdetailspanel.ab", "ExtractViewPanel");
            R("ui_prefab/cardsdetailspanel.ab", "FlashViewPanel");
            R("ui_prefab/cardsdetailspanel.ab", "ResolveViewPanel");
            R("ui_prefab/choosedeck.ab", "ChooseCardDeckPanel");
            R("ui_prefab/choosedeck.ab", "ChooseCardDeckPanelNew");
            R("ui_prefab/choosedeck.ab", "DeckCard");
            R("ui_prefab/collectionpanelnew.ab", "NewColCardParent");
            R("ui_prefab/collectionpanelnew.ab", "NewCollectionCardsPanel_phone");
            R("ui_prefab/combatrecord.ab", "recorditem");
            R("ui_prefab/combatrecord.ab", "recordPanel");
            R("ui_prefab/combatrecord.ab", "recordPanel_phone");
            R("ui_prefab/communitypre.ab", "CommunityPanel");
            R("ui_prefab/defaultgroup.ab", "defaultgroup");
            R("ui_prefab/defaultgroup.ab", "DemonPrefab");
            R("ui_prefab/defaultgroup.ab", "ElfPrefab");
            R("ui_prefab/defaultgroup.ab", "HumanPrefab");
            R("ui_prefab/defaultgroup.ab", "topPanel");
            R("ui_prefab/defaultgroup.ab", "UndeadPrefab");
            R("ui_prefab/friendchat.ab", "DropParentCotrol");
            R("ui_prefab/friendchat.ab", "ExamineItem");
            R("ui_prefab/friendchat.ab", "FriendBattlePopuPanel");
            R("ui_prefab/friendchat.ab", "FriendBattlePopuPanel_phone");
            R("ui_prefab/friendchat.ab", "FriendChatPanel");
            R("ui_prefab/friendchat.ab", "FriendExamine");
            R("ui_prefab/friendchat.ab", "FriendItem");
            R("ui_prefab/friendchat.ab", "FriendsListPanel");
            R("ui_prefab/friendchat.ab", "FriendsListPanel_phone");
            R("ui_prefab/friendchat.ab", "FriendTemplate");
            R("ui_prefab/friendchat.ab", "FriendTradeCard");
            R("ui_prefab/friendchat.ab", "SeekFriendPoPu");
            R("ui_prefab/friendchat.ab", "SeekItem");
            R("ui_prefab/friendchat.ab", "TradeFriendPopuBg");
            R("ui_prefab/friendchat.ab", "TradeFriendPopuBg_phone");
            R("ui_prefab/funcguidepre.ab", "FuncSixPanel");
            R("ui_prefab/funcguidepre.ab", "FunctionGuidePanel");
            R("ui_prefab/functionunlock.ab", "FunctionUnLock");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_1");
            // Each _en entry is looked up as its own class, separate from the unsuffixed entry
            // next to it; nothing in R strips or adds the suffix.
            R("ui_prefab/functionunlock.ab", "UnCockFunction_1_en");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_2");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_2_en");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_3");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_3_en");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_4");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_5");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_6");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_7");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_7_en");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_8");
            R("ui_prefab/functionunlock.ab", "UnCockFunction_8_en");
            R("ui_prefab/getnewgoods.ab", "GetNewGoodsPanel");
            R("ui_prefab/inform.ab", "Inform");
            R("ui_prefab/keywordprefab.ab", "KeywordPanel_phone");
            R("ui_prefab/loadingpre.ab", "LoadingTurnPanel");
            R("ui_prefab/login.ab", "ForgepasswordPanel");
            // LoginRegisterPanel is listed under both login.ab and loginprefab.ab, so one
            // GalneDor.LoginRegisterPanel type is offered to ViewFactory with two bundle names.
            R("ui_prefab/login.ab", "LoginRegisterPanel");
            R("ui_prefab/login.ab", "LoginRegisterPanel_newphone");
            R("ui_prefab/login.ab", "LoginRegisterPanel_phone");
            R("ui_prefab/login.ab", "MainBackPanel");
            R("ui_prefab/loginprefab.ab", "BulletinBoardPanel");
            R("ui_prefab/loginprefab.ab", "ImmovableElement");
            R("ui_prefab/loginprefab.ab", "LoginPanel");
            R("ui_prefab/loginprefab.ab", "LoginRegisterPanel");
            R("ui_prefab/loginprefab.ab", "OverselectionInterfacePanel");
            R("ui_prefab/loginprefab.ab", "RegisterPanel");
            R("ui_prefab/mainhall.ab", "BillItem");
            R("ui_prefab/mainhall.ab", "BillPanel");
            R("ui_prefab/mainhall.ab", "bottomPanel_phone");
            R("ui_prefab/mainhall.ab", "MainHallPanel_New");
            R("ui_prefab/mainhall.ab", "topPanel_phone");
            R("ui_prefab/mainhall.ab", "Withdrawal");
            R("ui_prefab/makecardgroup.ab", "CardGroupManagePanel");
            R("ui_prefab/makecardgroup.ab", "GroupCardItem");
            R("ui_prefab/makecardgroup.ab", "MakeCardGroupPanelNew_phone");
            R("ui_prefab/makecardgroup.ab", "NewCardItem");
            R("ui_prefab/makecardgroup.ab", "NewColCardItem_make");
            R("ui_prefab/makecardgroup.ab", "newGroupCardItem");
            R("ui_prefab/makecardgroup.ab", "NewGroupCard_pc");
            R("ui_prefab/matchingpanel.ab", "loadingcombat");
            R("ui_prefab/matchingpanel.ab", "loadingpanel");
            R("ui_prefab/matchingpanel.ab", "MatchingPanel");
            // The assistant_ entries follow string order, so assistant_10 through assistant_18
            // come before assistant_2. Registration runs in this listed order, not in numeric
            // order.
            R("ui_prefab/newplayerteachprefab.ab", "assistant_1");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_10");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_11");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_12");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_13");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_14");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_15");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_16");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_17");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_18");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_2");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_3");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_30");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_31");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_32");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_4");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_5");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_6");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_7");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_8");
            R("ui_prefab/newplayerteachprefab.ab", "assistant_9");
            R("ui_prefab/newplayerteachprefab.ab", "PlayerFirstEnterGame");
            R("ui_prefab/newplayerteachprefab.ab", "PlayerFirstEnterGame_DrawMain");
            R("ui_prefab/nicknameprefab.ab", "NickPrefab");
            R("ui_prefab/performprefab.ab", "assistant_L");
            R("ui_prefab/performprefab.ab", "assistant_R");
            R("ui_prefab/performprefab.ab", "PerformView");
            R("ui_prefab/personbottomhand.ab", "BottomHand");
            R("ui_prefab/personbottomhand.ab", "BottomHandShow");
            // Cardbook repeats the book.ab entry. Likewise, signitem below repeats the prafab.ab
            // entry, tran_CardUI repeats combat.ab, and topPanel_phone later repeats mainhall.ab.
            R("ui_prefab/personmainprefab.ab", "Cardbook");
            R("ui_prefab/personmainprefab.ab", "MainInterFacePanel");
            R("ui_prefab/personmainprefab.ab", "PersonInterfacePanel");
            R("ui_prefab/personmainprefab.ab", "PersonMainPanel");
            R("ui_prefab/personmainprefab.ab", "TopPanel");
            R("ui_prefab/popupwonidows.ab", "PopupWindowsPanel");
            R("ui_prefab/propsbackpack.ab", "propItemPrefab");
            R("ui_prefab/propsbackpack.ab", "propsbackpack");
            R("ui_prefab/propsbackpack.ab", "propshowPrefab");
            R("ui_prefab/setprefab.ab", "SetInterfacePanel");
            R("ui_prefab/setprefab.ab", "SetInterfacePanel_phone");
            R("ui_prefab/sign.ab", "signitem");
            R("ui_prefab/sign.ab", "SignPanel");
            R("ui_prefab/storeprefab.ab", "CardDraw_1");
            R("ui_prefab/storeprefab.ab", "Continue");
            R("ui_prefab/storeprefab.ab", "DrawCard");
            R("ui_prefab/storeprefab.ab", "DrawMain");
            R("ui_prefab/storeprefab.ab", "DrawMain_Box");
            R("ui_prefab/storeprefab.ab", "DrawMain_Pack");
            R("ui_prefab/storeprefab.ab", "gift10004");
            R("ui_prefab/storeprefab.ab", "Main Camera");
            R("ui_prefab/storeprefab.ab", "main31000");
            R("ui_prefab/storeprefab.ab", "main32000");
            R("ui_prefab/storeprefab.ab", "OpenPackCardDetailsPanel");
            R("ui_prefab/storeprefab.ab", "OpenPackResult");
            R("ui_prefab/storeprefab.ab", "Render_EffItem");
            R("ui_prefab/storeprefab.ab", "Skip");
            R("ui_prefab/storeprefab.ab", "StorePanel");
            R("ui_prefab/storeprefab.ab", "tran_CardUI");
            R("ui_prefab/storeprefab.ab", "tran_img_Att_Type");
            // Demon, Elf, Ghost and Human here are looked up as GalneDor.Demon and so on. These
            // are separate from the DemonPrefab-style names under defaultgroup.ab.
            R("ui_prefab/storeprefab_phone.ab", "Demon");
            R("ui_prefab/storeprefab_phone.ab", "DrawMain_Box_phone");
            R("ui_prefab/storeprefab_phone.ab", "DrawMain_Pack_phone");
            R("ui_prefab/storeprefab_phone.ab", "DrawMain_phone");
            R("ui_prefab/storeprefab_phone.ab", "Elf");
            R("ui_prefab/storeprefab_phone.ab", "Ghost");
            R("ui_prefab/storeprefab_phone.ab", "Human");
            R("ui_prefab/storeprefab_phone.ab", "PrePack");
            R("ui_prefab/storeprefab_phone.ab", "ResultCardsPanel_phone");
            R("ui_prefab/storeprefab_phone.ab", "SecretItem");
            R("ui_prefab/storeprefab_phone.ab", "shop");
            R("ui_prefab/storeprefab_phone.ab", "StorePanel_phone");
            R("ui_prefab/storeprefab_phone.ab", "topPanel_phone");
            R("ui_prefab/storeprefab_phone.ab", "top_12");
            R("ui_prefab/storeprefab_phone.ab", "top_13");
            R("ui_prefab/storeprefab_phone.ab", "top_14");
            R("ui_prefab/storeprefab_phone.ab", "top_15");
            R("ui_prefab/task.ab", "TaskPanel");
            R("ui_prefab/taskprefab.ab", "actvityBig");
            R("ui_prefab/taskprefab.ab", "actvitySmall");
            R("ui_prefab/taskprefab.ab", "newpropbase_phone");
            R("ui_prefab/taskprefab.ab", "NewTaskInventoryPanel_phone");
            R("ui_prefab/taskprefab.ab", "propbase");
            R("ui_prefab/taskprefab.ab", "propbase_phone");
            R("ui_prefab/taskprefab.ab", "RewardReceivePanel");
            R("ui_prefab/taskprefab.ab", "TaskBuyLevelPackageController_phone");
            R("ui_prefab/taskprefab.ab", "taskcell");
            R("ui_prefab/taskprefab.ab", "TaskListPanel");
            R("ui_prefab/taskprefab.ab", "TaskOpenVWPopuPanel");
            R("ui_prefab/temppanel.ab", "propbagPanel");
            R("ui_prefab/temppanel.ab", "taskPanel");
            R("ui_prefab/temppanel.ab", "WatchRoom");
            R("ui_prefab/temppanel.ab", "WatchRoomItem");
            R("ui_prefab/temppanel.ab", "WatchVideoPanel");
            R("ui_prefab/temppanel.ab", "worldoutlookPanel");
            R("ui_prefab/transactionpanel.ab", "morefindBg");
            R("ui_prefab/transactionpanel.ab", "shangjiaPopu");
            R("ui_prefab/transactionpanel.ab", "TransactionPanel");
            R("ui_prefab/transactionpanel.ab", "TransactionPanelNew");
            R("ui_prefab/userinfoprefab.ab", "UserHeadPanel");
            R("ui_prefab/userinfoprefab.ab", "UserHeadPanel_phone");
            R("ui_prefab/userinfoprefab.ab", "UserInfoPanel");
            R("ui_prefab/userinfoprefab.ab", "UserInfoPanel_phone");
            R("ui_prefab/valiantpanel.ab", "BuyLevelPackageController");
            R("ui_prefab/valiantpanel.ab", "BuyLevelPackageController_phone");
            R("ui_prefab/valiantpanel.ab", "ExchangeCardPanel");
            R("ui_prefab/valiantpanel.ab", "ExchangeCardPanel_phone");
            R("ui_prefab/valiantpanel.ab", "ExchangeViewPanel");
            R("ui_prefab/valiantpanel.ab", "FreeCardPanel");
            R("ui_prefab/valiantpanel.ab", "FreeCardPanel_phone");
            R("ui_prefab/valiantpanel.ab", "OpenVWPopuPanel");
            R("ui_prefab/valiantpanel.ab", "OtherInfoPanel");
            R("ui_prefab/valiantpanel.ab", "OtherInfoPanel_phone");
            R("ui_prefab/valiantpanel.ab", "ValiantWritLockPanel");
            R("ui_prefab/valiantpanel.ab", "ValiantWritPanel");
            // The worldwidepanel and worldwidepanel_phone bundles carry mostly parallel names. A
            // name such as MainContent_phone is still its own class, and nothing here derives one
            // name from the other.
            R("ui_prefab/worldwidepanel.ab", "MainContent");
            R("ui_prefab/worldwidepanel.ab", "MainTittle");
            R("ui_prefab/worldwidepanel_phone.ab", "MainContent_phone");
            R("ui_prefab/worldwidepanel_phone.ab", "MainTittle_phone");
            R("ui_prefab/worldwidepanel_phone.ab", "worldoutline_content");
            R("ui_prefab/worldwidepanel_phone.ab", "worldoutlookPanel_phone");
            R("ui_prefab/friendchat/fight.ab", "FriendFightPopu");
            R("ui_prefab/storeprefab_phone/giftmoblie.ab", "gift10004_phone");
            R("ui_prefab/storeprefab_phone/mainmobile.ab", "main31000_phone");
            R("ui_prefab/storeprefab_phone/mainmobile.ab", "main32000_phone");
            R("ui_prefab/storeprefab_phone/packagemobile.ab", "package10004_phone");
            R("ui_prefab/storeprefab_phone/packagemobile.ab", "package10009_phone");
            R("ui_prefab/storeprefab_phone/packagemobile.ab", "package10010_phone");
            R("ui_prefab/storeprefab_phone/packagemobile.ab", "packagebase_phone");
            // These six node names are listed again for
            // ui_prefab/worldwidepanel_phone/keywordnods.ab, so the same classes are paired with
            // both bundle paths.
            R("ui_prefab/worldwidepanel/keywordnods.ab", "CustomNod");
            R("ui_prefab/worldwidepanel/keywordnods.ab", "EmptyNod");
            R("ui_prefab/worldwidepanel/keywordnods.ab", "EventNod");
            R("ui_prefab/worldwidepanel/keywordnods.ab", "GeographyNod");
            R("ui_prefab/worldwidepanel/keywordnods.ab", "HeroNod");
            R("ui_prefab/worldwidepanel/keywordnods.ab", "MankindNod");
            R("ui_prefab/worldwidepanel/relativecards.ab", "relativeNod");
            R("ui_prefab/worldwidepanel/treenods.ab", "TreeNod");
            // TypeOne, TypeTwo and TypeThree are in string order, which puts TypeThree before
            // TypeTwo in the registration sequence.
            R("ui_prefab/worldwidepanel_phone/contenttype.ab", "TypeOne");
            R("ui_prefab/worldwidepanel_phone/contenttype.ab", "TypeThree");
            R("ui_prefab/worldwidepanel_phone/contenttype.ab", "TypeTwo");
            R("ui_prefab/worldwidepanel_phone/keywordnods.ab", "CustomNod");
            R("ui_prefab/worldwidepanel_phone/keywordnods.ab", "EmptyNod");
            R("ui_prefab/worldwidepanel_phone/keywordnods.ab", "EventNod");
            R("ui_prefab/worldwidepanel_phone/keywordnods.ab", "GeographyNod");
            R("ui_prefab/worldwidepanel_phone/keywordnods.ab", "HeroNod");
            R("ui_prefab/worldwidepanel_phone/keywordnods.ab", "MankindNod");
            R("ui_prefab/worldwidepanel_phone/keywordnods.ab", "worldoutline_word");
            R("ui_prefab/worldwidepanel_phone/relativecards.ab", "relativeNod_phone");
            // TreeNod_newphone and TreeNod_phone are two distinct lookups, alongside TreeNod in
            // the non-phone bundle.
            R("ui_prefab/worldwidepanel_phone/treenods.ab", "TreeNod_newphone");
            R("ui_prefab/worldwidepanel_phone/treenods.ab", "TreeNod_phone");
            // This is the last call. Once it returns, the constructor ends and Register stores the
            // instance, which is the point at which IsRegistered turns true.
            R("ui_prefab/worldwidepanel_phone/treenods.ab", "TreeTitle");
        }

        /// <summary>
        /// Handles one pair per call and returns nothing, so callers cannot tell whether it
        /// registered; the only trace of a miss is the log line. For example, R("combat.ab",
        /// "CombatHurt") looks for GalneDor.CombatHurt and, if it is found, calls
        /// ViewFactory.Register("combat.ab", "CombatHurt", that Type).
        /// </summary>
        private void R(string abName, string viewName)
        {
            // The view name is used exactly as written, with no trimming or case change, so the
            // class must match it character for character. For example, "Panle_CutTo" is looked up
            // as "GalneDor.Panle_CutTo". Names with a space (such as "Point Light" or
            // "tran_CardData _1") or names that start with a digit (such as "100002") cannot be C#
            // class names. They are never found, and each one logs a warning on every startup.
            string viewTypeName = "GalneDor." + viewName;
            // Type.GetType with a name that has no assembly qualifier searches only the calling
            // assembly and the core library. An GalneDor class that lives in another assembly
            // returns null here and is reported as missing, even though the class exists.
            Type viewType = Type.GetType(viewTypeName);
            // A null result is the only signal of a miss. This code does not try another namespace
            // or assembly before falling through to the log.
            if (viewType != null)
            {
                // viewType.Name is the bare class name without the GalneDor. prefix. For a
                // top-level class found this way, it equals viewName, so ViewFactory receives the
                // bundle name and the prefab name exactly as listed.
                ViewFactory.Register(abName, viewType.Name, viewType);
                // Returning here keeps a found view from also producing the log line below.
                return;
            }
            // Reached only when the lookup failed. The message shows the bundle and prefab as
            // abName/viewName.prefab, followed by the full type name that was tried.
            // Zero.Log.Orange builds it from the format and the three values,
            // UnityEngine.Debug.Log writes it, and the constructor then carries on with its next
            // entry.
            UnityEngine.Debug.Log(Zero.Log.Orange("[{0}/{1}.prefab]没有找到匹配的类[{2}]", abName, viewName, viewTypeName));
        }
    }
}

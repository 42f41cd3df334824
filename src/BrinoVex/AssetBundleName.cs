/*
 * Holds compile-time string constants that name asset files stored in the bundle whose file name
 * is NAME. The constants sit in COMBAT_ART_FX_AN, nested inside AB, so callers write
 * AB.COMBAT_ART_FX_AN.member. Each asset gets two members in a row: its bare file name, such as
 * "Aihelena.anim", and an _assetPath member that puts NAME without its ".ab" ending, plus a slash,
 * in front of it. Member names copy the file name, with spaces and the dot before the extension
 * turned into underscores. The file has no methods and keeps no state.
 */
namespace BrinoVex {public sealed partial class AB{ public sealed partial class COMBAT_ART_FX_AN{ public const string NAME = "combat/art/fx/an.ab";public const string Aihelena_anim = "Aihelena.anim";
/// <summary>
/// Worked trace for this pair: NAME "combat/art/fx/an.ab" loses ".ab" to give "combat/art/fx/an",
/// then "/" and the file name "Aihelena.anim" are appended. The path is a literal written out in
/// full, not built from NAME. Renaming the bundle or its folder therefore means editing NAME and
/// every _assetPath member by hand. Nothing in the class keeps them in step, and a stale value
/// still compiles.
/// </summary>
public const string Aihelena_anim_assetPath = "combat/art/fx/an/Aihelena.anim";
/// <summary>
/// Adding an asset means adding both members, and the tail of the path value must equal the name
/// value character for character. Keeping each pair on neighbouring lines lets a maintainer confirm
/// at a glance that both strings name the same file.
/// </summary>
public const string Aluer_anim = "Aluer.anim";
/// <summary>
/// Because these members are const, they can be used as switch case labels and as attribute
/// arguments. Any assembly that reads them keeps its own copy of the string. After a value changes,
/// every assembly that uses it must be rebuilt, or it goes on using the old text.
/// </summary>
public const string Aluer_anim_assetPath = "combat/art/fx/an/Aluer.anim";
public const string Anjilina_anim = "Anjilina.anim";
public const string Anjilina_anim_assetPath = "combat/art/fx/an/Anjilina.anim";
/// <summary>
/// Letter case is copied from the file name into the identifier and into both strings.
/// Attack_yubei_anim therefore starts upper-case, while bj_xz_controller below starts lower-case.
/// C# identifiers are case-sensitive, so each member must be written with the exact capitals of its
/// stored file name.
/// </summary>
public const string Attack_yubei_anim = "Attack_yubei.anim";
public const string Attack_yubei_anim_assetPath = "combat/art/fx/an/Attack_yubei.anim";
public const string Baikulou_anim = "Baikulou.anim";
public const string Baikulou_anim_assetPath = "combat/art/fx/an/Baikulou.anim";
/// <summary>
/// The extension becomes the last part of the identifier: _anim for .anim and _controller for
/// .controller. In Unity these extensions mark animation clips and animator controllers, so the
/// suffix tells a caller which asset type the string refers to.
/// </summary>
public const string bj_xz_controller = "bj_xz.controller";
public const string bj_xz_controller_assetPath = "combat/art/fx/an/bj_xz.controller";
/// <summary>
/// The space in "bj_yd 1.controller" becomes the underscore of bj_yd_1_controller, while the value
/// keeps the space. This mapping loses information: a file named "bj_yd_1.controller" would give
/// the same identifier. Two equal member names in one class are a compile error, so such a file
/// could not be added without choosing a different identifier for one of them.
/// </summary>
public const string bj_yd_1_controller = "bj_yd 1.controller";
public const string bj_yd_1_controller_assetPath = "combat/art/fx/an/bj_yd 1.controller";
/// <summary>
/// The numbered controllers 1 to 9 are separate constants, with no array or index over them. Code
/// that picks one by a number known only at run time has to map the number to a member itself, for
/// example with a switch over these constants.
/// </summary>
public const string bj_yd_2_controller = "bj_yd 2.controller";
public const string bj_yd_2_controller_assetPath = "combat/art/fx/an/bj_yd 2.controller";
public const string bj_yd_3_controller = "bj_yd 3.controller";
public const string bj_yd_3_controller_assetPath = "combat/art/fx/an/bj_yd 3.controller";
public const string bj_yd_4_controller = "bj_yd 4.controller";
public const string bj_yd_4_controller_assetPath = "combat/art/fx/an/bj_yd 4.controller";
public const string bj_yd_5_controller = "bj_yd 5.controller";
public const string bj_yd_5_controller_assetPath = "combat/art/fx/an/bj_yd 5.controller";
public const string bj_yd_6_controller = "bj_yd 6.controller";
public const string bj_yd_6_controller_assetPath = "combat/art/fx/an/bj_yd 6.controller";
public const string bj_yd_7_controller = "bj_yd 7.controller";
public const string bj_yd_7_controller_assetPath = "combat/art/fx/an/bj_yd 7.controller";
public const string bj_yd_8_controller = "bj_yd 8.controller";
public const string bj_yd_8_controller_assetPath = "combat/art/fx/an/bj_yd 8.controller";
public const string bj_yd_9_controller = "bj_yd 9.controller";
public const string bj_yd_9_controller_assetPath = "combat/art/fx/an/bj_yd 9.controller";
/// <summary>
/// The bare "bj_yd.controller" gives bj_yd_controller, because the dot before the extension becomes
/// the underscore. It stays distinct from the numbered names above, which carry "_1" to "_9"
/// between the stem and the suffix.
/// </summary>
public const string bj_yd_controller = "bj_yd.controller";
public const string bj_yd_controller_assetPath = "combat/art/fx/an/bj_yd.controller";
/// <summary>
/// This entry and the next both start with "card" or "Card" and differ in the case and spelling of
/// the following word. Each string is stored exactly as its asset file is named. Neither may be
/// changed to match the other unless the file is renamed too.
/// </summary>
public const string card_Appreach_d_anim = "card Appreach_d.anim";
public const string card_Appreach_d_anim_assetPath = "combat/art/fx/an/card Appreach_d.anim";
public const string Card_Approach_anim = "Card Approach.anim";
public const string Card_Approach_anim_assetPath = "combat/art/fx/an/Card Approach.anim";
/// <summary>
/// "Card movement 1.controller" here and "Card movement_1.anim" three entries down give
/// Card_movement_1_controller and Card_movement_1_anim. Once the space and the underscore both
/// become "_", the stems coincide, and only the extension suffix keeps the members apart. A file
/// named "Card movement 1.anim" would collide with Card_movement_1_anim.
/// </summary>
public const string Card_movement_1_controller = "Card movement 1.controller";
public const string Card_movement_1_controller_assetPath = "combat/art/fx/an/Card movement 1.controller";
public const string Card_movement_2_controller = "Card movement 2.controller";
public const string Card_movement_2_controller_assetPath = "combat/art/fx/an/Card movement 2.controller";
/// <summary>
/// Trace: "Card movement.anim" splits at the extension dot into the stem "Card movement" and the
/// suffix "anim". The space becomes "_", giving Card_movement_anim, and the path value adds the
/// "combat/art/fx/an/" prefix in front of the unchanged file name.
/// </summary>
public const string Card_movement_anim = "Card movement.anim";
public const string Card_movement_anim_assetPath = "combat/art/fx/an/Card movement.anim";
public const string Card_movement_1_anim = "Card movement_1.anim";
public const string Card_movement_1_anim_assetPath = "combat/art/fx/an/Card movement_1.anim";
public const string Card_movement_b_anim = "Card movement_b.anim";
public const string Card_movement_b_anim_assetPath = "combat/art/fx/an/Card movement_b.anim";
/// <summary>
/// Underscores already present in a file name pass into the identifier unchanged. "Card
/// movement_dmudi_huishou.anim" has only its single space replaced, giving
/// Card_movement_dmudi_huishou_anim. The dmudi, d_mudi and ds_mudi spellings in this run are
/// distinct files with distinct members, so none can stand in for another.
/// </summary>
public const string Card_movement_dmudi_huishou_anim = "Card movement_dmudi_huishou.anim";
public const string Card_movement_dmudi_huishou_anim_assetPath = "combat/art/fx/an/Card movement_dmudi_huishou.anim";
public const string Card_movement_ds_mudi_anim = "Card movement_ds_mudi.anim";
public const string Card_movement_ds_mudi_anim_assetPath = "combat/art/fx/an/Card movement_ds_mudi.anim";
public const string Card_movement_d_mudi_anim = "Card movement_d_mudi.anim";
public const string Card_movement_d_mudi_anim_assetPath = "combat/art/fx/an/Card movement_d_mudi.anim";
/// <summary>
/// The digit in "kazu1" and "kazu2" follows the word directly, with no underscore, and the
/// identifiers keep it that way. Code that assembles such names from a word and a number must leave
/// out the separator for these two entries.
/// </summary>
public const string Card_movement_mudi_kazu1_anim = "Card movement_mudi_kazu1.anim";
public const string Card_movement_mudi_kazu1_anim_assetPath = "combat/art/fx/an/Card movement_mudi_kazu1.anim";
public const string Card_movement_mudi_kazu2_anim = "Card movement_mudi_kazu2.anim";
public const string Card_movement_mudi_kazu2_anim_assetPath = "combat/art/fx/an/Card movement_mudi_kazu2.anim";
public const string Card_movement_s_mudi_anim = "Card movement_s_mudi.anim";
public const string Card_movement_s_mudi_anim_assetPath = "combat/art/fx/an/Card movement_s_mudi.anim";
public const string Card_movement_wmudi_huishou_anim = "Card movement_wmudi_huishou.anim";
public const string Card_movement_wmudi_huishou_anim_assetPath = "combat/art/fx/an/Card movement_wmudi_huishou.anim";
public const string Card_movement_w_mudi_anim = "Card movement_w_mudi.anim";
public const string Card_movement_w_mudi_anim_assetPath = "combat/art/fx/an/Card movement_w_mudi.anim";
public const string Card_movement_yiciyuan_anim = "Card movement_yiciyuan.anim";
public const string Card_movement_yiciyuan_anim_assetPath = "combat/art/fx/an/Card movement_yiciyuan.anim";
/// <summary>
/// "yiciyuan2" has no separator before its digit, so Card_movement_yiciyuan2_anim differs from
/// Card_movement_yiciyuan_anim by that digit alone. In Card_movement_yiciyuan_kazu2_anim below, the
/// underscore comes before "kazu", not before the digit.
/// </summary>
public const string Card_movement_yiciyuan2_anim = "Card movement_yiciyuan2.anim";
public const string Card_movement_yiciyuan2_anim_assetPath = "combat/art/fx/an/Card movement_yiciyuan2.anim";
public const string Card_movement_yiciyuan_kazu_anim = "Card movement_yiciyuan_kazu.anim";
public const string Card_movement_yiciyuan_kazu_anim_assetPath = "combat/art/fx/an/Card movement_yiciyuan_kazu.anim";
public const string Card_movement_yiciyuan_kazu2_anim = "Card movement_yiciyuan_kazu2.anim";
public const string Card_movement_yiciyuan_kazu2_anim_assetPath = "combat/art/fx/an/Card movement_yiciyuan_kazu2.anim";
/// <summary>
/// The shoupai pair follows the same pattern as the kazu pair above: a base clip and a second clip
/// whose "2" sits directly after the word. Each path value repeats the file name exactly, including
/// the single space after "Card".
/// </summary>
public const string Card_movement_yiciyuan_shoupai_anim = "Card movement_yiciyuan_shoupai.anim";
public const string Card_movement_yiciyuan_shoupai_anim_assetPath = "combat/art/fx/an/Card movement_yiciyuan_shoupai.anim";
public const string Card_movement_yiciyuan_shoupai2_anim = "Card movement_yiciyuan_shoupai2.anim";
public const string Card_movement_yiciyuan_shoupai2_anim_assetPath = "combat/art/fx/an/Card movement_yiciyuan_shoupai2.anim";
/// <summary>
/// This run holds a base clip and nine variants. Each variant's tail pairs a letter from A to C
/// with a digit from 1 to 3. In "cardAttack swordA1.anim" the letter and digit follow "sword"
/// directly, giving cardAttack_swordA1_anim. The space after "cardAttack" is the only character
/// changed.
/// </summary>
public const string cardAttack_sword_anim = "cardAttack sword.anim";
public const string cardAttack_sword_anim_assetPath = "combat/art/fx/an/cardAttack sword.anim";
public const string cardAttack_swordA1_anim = "cardAttack swordA1.anim";
public const string cardAttack_swordA1_anim_assetPath = "combat/art/fx/an/cardAttack swordA1.anim";
public const string cardAttack_swordA2_anim = "cardAttack swordA2.anim";
public const string cardAttack_swordA2_anim_assetPath = "combat/art/fx/an/cardAttack swordA2.anim";
public const string cardAttack_swordA3_anim = "cardAttack swordA3.anim";
public const string cardAttack_swordA3_anim_assetPath = "combat/art/fx/an/cardAttack swordA3.anim";
public const string cardAttack_swordB1_anim = "cardAttack swordB1.anim";
public const string cardAttack_swordB1_anim_assetPath = "combat/art/fx/an/cardAttack swordB1.anim";
public const string cardAttack_swordB2_anim = "cardAttack swordB2.anim";
public const string cardAttack_swordB2_anim_assetPath = "combat/art/fx/an/cardAttack swordB2.anim";
public const string cardAttack_swordB3_anim = "cardAttack swordB3.anim";
public const string cardAttack_swordB3_anim_assetPath = "combat/art/fx/an/cardAttack swordB3.anim";
public const string cardAttack_swordC1_anim = "cardAttack swordC1.anim";
public const string cardAttack_swordC1_anim_assetPath = "combat/art/fx/an/cardAttack swordC1.anim";
public const string cardAttack_swordC2_anim = "cardAttack swordC2.anim";
public const string cardAttack_swordC2_anim_assetPath = "combat/art/fx/an/cardAttack swordC2.anim";
public const string cardAttack_swordC3_anim = "cardAttack swordC3.anim";
public const string cardAttack_swordC3_anim_assetPath = "combat/art/fx/an/cardAttack swordC3.anim";
/// <summary>
/// This file name has an underscore where the sword clips have a space, yet both forms become
/// "cardAttack_" in the identifier. A later file named "cardAttack jian.anim" would duplicate
/// cardAttack_jian_anim and fail to compile.
/// </summary>
public const string cardAttack_jian_anim = "cardAttack_jian.anim";
public const string cardAttack_jian_anim_assetPath = "combat/art/fx/an/cardAttack_jian.anim";
/// <summary>
/// Controllers and clips share one bundle and one folder prefix. Nothing but the extension tells
/// the asset kinds apart, so the path of a controller and the path of a clip differ only in their
/// file names.
/// </summary>
public const string cardImage_controller = "cardImage.controller";
public const string cardImage_controller_assetPath = "combat/art/fx/an/cardImage.controller";
public const string CombatCard_controller = "CombatCard.controller";
public const string CombatCard_controller_assetPath = "combat/art/fx/an/CombatCard.controller";
/// <summary>
/// "Defeat.controller" and the "fx_Defeat.anim" clip further down are separate files with separate
/// members. Their identifiers share no stem, because the clip's name carries the "fx_" prefix.
/// </summary>
public const string Defeat_controller = "Defeat.controller";
public const string Defeat_controller_assetPath = "combat/art/fx/an/Defeat.controller";
public const string Denglandeyinhui_anim = "Denglandeyinhui.anim";
public const string Denglandeyinhui_anim_assetPath = "combat/art/fx/an/Denglandeyinhui.anim";
/// <summary>
/// "di.controller" gives the short identifier di_controller. "dilie_add.controller" below keeps its
/// own underscore, giving dilie_add_controller. The two members share only their first letters.
/// </summary>
public const string di_controller = "di.controller";
public const string di_controller_assetPath = "combat/art/fx/an/di.controller";
public const string dilie_add_controller = "dilie_add.controller";
public const string dilie_add_controller_assetPath = "combat/art/fx/an/dilie_add.controller";
/// <summary>
/// In "fx 1.controller" the digit follows a space, and the result is fx_1_controller. The
/// identifier still begins with letters, so the digit never lands in the first position, where C#
/// would reject it.
/// </summary>
public const string fx_1_controller = "fx 1.controller";
public const string fx_1_controller_assetPath = "combat/art/fx/an/fx 1.controller";
public const string fx_acctack_relieve_anim = "fx_acctack_relieve.anim";
public const string fx_acctack_relieve_anim_assetPath = "combat/art/fx/an/fx_acctack_relieve.anim";
/// <summary>
/// The stem fx_attack_circle has both a clip and a controller. Their identifiers differ only in
/// _anim versus _controller, and their paths differ only in the extension. Choosing the wrong
/// member of the pair still compiles.
/// </summary>
public const string fx_attack_circle_anim = "fx_attack_circle.anim";
public const string fx_attack_circle_anim_assetPath = "combat/art/fx/an/fx_attack_circle.anim";
public const string fx_attack_circle_controller = "fx_attack_circle.controller";
public const string fx_attack_circle_controller_assetPath = "combat/art/fx/an/fx_attack_circle.controller";
public const string fx_attack_lock_anim = "fx_attack_lock.anim";
public const string fx_attack_lock_anim_assetPath = "combat/art/fx/an/fx_attack_lock.anim";
public const string fx_biankuang_RJ_anim = "fx_biankuang_RJ.anim";
public const string fx_biankuang_RJ_anim_assetPath = "combat/art/fx/an/fx_biankuang_RJ.anim";
/// <summary>
/// Three members share the stem fx_chui_attack: a clip, a controller, and "fx_chui_attack
/// 1.controller", whose space and digit give fx_chui_attack_1_controller. The separate fx_chui_juqi
/// clip below shares only the "fx_chui_" lead.
/// </summary>
public const string fx_chui_attack_1_controller = "fx_chui_attack 1.controller";
public const string fx_chui_attack_1_controller_assetPath = "combat/art/fx/an/fx_chui_attack 1.controller";
public const string fx_chui_attack_anim = "fx_chui_attack.anim";
public const string fx_chui_attack_anim_assetPath = "combat/art/fx/an/fx_chui_attack.anim";
public const string fx_chui_attack_controller = "fx_chui_attack.controller";
public const string fx_chui_attack_controller_assetPath = "combat/art/fx/an/fx_chui_attack.controller";
public const string fx_chui_juqi_anim = "fx_chui_juqi.anim";
public const string fx_chui_juqi_anim_assetPath = "combat/art/fx/an/fx_chui_juqi.anim";
public const string fx_chupengfankui_anim = "fx_chupengfankui.anim";
public const string fx_chupengfankui_anim_assetPath = "combat/art/fx/an/fx_chupengfankui.anim";
public const string fx_chupengfankui_xiaoshi_anim = "fx_chupengfankui_xiaoshi.anim";
public const string fx_chupengfankui_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_chupengfankui_xiaoshi.anim";
public const string fx_CreateUI_hexin_blue_anim = "fx_CreateUI_hexin_blue.anim";
public const string fx_CreateUI_hexin_blue_anim_assetPath = "combat/art/fx/an/fx_CreateUI_hexin_blue.anim";
/// <summary>
/// "fx_dead.controller" gives fx_dead_controller. The clips "fx_dead_001.anim", "fx_dead_RJ.anim"
/// and "fx_deadrongjiekuang.anim" keep their own tails as written. Zero-padded digits such as 001
/// stay padded in both the identifier and the value.
/// </summary>
public const string fx_dead_controller = "fx_dead.controller";
public const string fx_dead_controller_assetPath = "combat/art/fx/an/fx_dead.controller";
public const string fx_deadrongjiekuang_anim = "fx_deadrongjiekuang.anim";
public const string fx_deadrongjiekuang_anim_assetPath = "combat/art/fx/an/fx_deadrongjiekuang.anim";
public const string fx_dead_001_anim = "fx_dead_001.anim";
public const string fx_dead_001_anim_assetPath = "combat/art/fx/an/fx_dead_001.anim";
public const string fx_dead_RJ_anim = "fx_dead_RJ.anim";
public const string fx_dead_RJ_anim_assetPath = "combat/art/fx/an/fx_dead_RJ.anim";
public const string fx_dead_rongjie_001_anim = "fx_dead_rongjie_001.anim";
public const string fx_dead_rongjie_001_anim_assetPath = "combat/art/fx/an/fx_dead_rongjie_001.anim";
/// <summary>
/// The "fx_Defeat" clips keep the capital D of their file names. A lower-case fx_defeat_anim member
/// does not exist, so references must use the capital.
/// </summary>
public const string fx_Defeat_anim = "fx_Defeat.anim";
public const string fx_Defeat_anim_assetPath = "combat/art/fx/an/fx_Defeat.anim";
public const string fx_Defeat_xiaoshi_anim = "fx_Defeat_xiaoshi.anim";
public const string fx_Defeat_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_Defeat_xiaoshi.anim";
public const string fx_denglu_anim = "fx_denglu.anim";
public const string fx_denglu_anim_assetPath = "combat/art/fx/an/fx_denglu.anim";
public const string fx_denglu_01_anim = "fx_denglu_01.anim";
public const string fx_denglu_01_anim_assetPath = "combat/art/fx/an/fx_denglu_01.anim";
public const string fx_fangzhirongjie_001_anim = "fx_fangzhirongjie_001.anim";
public const string fx_fangzhirongjie_001_anim_assetPath = "combat/art/fx/an/fx_fangzhirongjie_001.anim";
/// <summary>
/// The fx_feiyong entries join their tails to the stem in different ways: fx_feiyongBC and
/// fx_feiyongchongman have no separator, while fx_feiyong_buchong has an underscore. Each spelling
/// is its own file, so these members must be matched exactly, not by a shared prefix.
/// </summary>
public const string fx_feiyongBC_anim = "fx_feiyongBC.anim";
public const string fx_feiyongBC_anim_assetPath = "combat/art/fx/an/fx_feiyongBC.anim";
public const string fx_feiyongchongman_anim = "fx_feiyongchongman.anim";
public const string fx_feiyongchongman_anim_assetPath = "combat/art/fx/an/fx_feiyongchongman.anim";
public const string fx_feiyongshangxian_anim = "fx_feiyongshangxian.anim";
public const string fx_feiyongshangxian_anim_assetPath = "combat/art/fx/an/fx_feiyongshangxian.anim";
/// <summary>
/// This is the only controller in the fx_feiyong run; the others are clips. Its "_01" tail is part
/// of the file name and appears in both the member name and the value.
/// </summary>
public const string fx_feiyongshangxinkouchu_01_controller = "fx_feiyongshangxinkouchu_01.controller";
public const string fx_feiyongshangxinkouchu_01_controller_assetPath = "combat/art/fx/an/fx_feiyongshangxinkouchu_01.controller";
public const string fx_feiyong_buchong_anim = "fx_feiyong_buchong.anim";
public const string fx_feiyong_buchong_anim_assetPath = "combat/art/fx/an/fx_feiyong_buchong.anim";
public const string fx_gongjitishi_controller = "fx_gongjitishi.controller";
public const string fx_gongjitishi_controller_assetPath = "combat/art/fx/an/fx_gongjitishi.controller";
/// <summary>
/// The fx_huihe clips form two numbered sets, blue_red_01 to _05 and red_blue_01 to _05, and each
/// colour also has a separate _00 clip. The numbers are two-digit, zero-padded strings. An index of
/// 3 has to become "03" to reach fx_huihe_blue_red_03.anim; a bare "3" names no file listed here.
/// </summary>
public const string fx_huihe_blue_00_anim = "fx_huihe_blue_00.anim";
public const string fx_huihe_blue_00_anim_assetPath = "combat/art/fx/an/fx_huihe_blue_00.anim";
public const string fx_huihe_blue_red_01_anim = "fx_huihe_blue_red_01.anim";
public const string fx_huihe_blue_red_01_anim_assetPath = "combat/art/fx/an/fx_huihe_blue_red_01.anim";
public const string fx_huihe_blue_red_02_anim = "fx_huihe_blue_red_02.anim";
public const string fx_huihe_blue_red_02_anim_assetPath = "combat/art/fx/an/fx_huihe_blue_red_02.anim";
public const string fx_huihe_blue_red_03_anim = "fx_huihe_blue_red_03.anim";
public const string fx_huihe_blue_red_03_anim_assetPath = "combat/art/fx/an/fx_huihe_blue_red_03.anim";
public const string fx_huihe_blue_red_04_anim = "fx_huihe_blue_red_04.anim";
public const string fx_huihe_blue_red_04_anim_assetPath = "combat/art/fx/an/fx_huihe_blue_red_04.anim";
public const string fx_huihe_blue_red_05_anim = "fx_huihe_blue_red_05.anim";
public const string fx_huihe_blue_red_05_anim_assetPath = "combat/art/fx/an/fx_huihe_blue_red_05.anim";
/// <summary>
/// fx_huihe_combat sits between the blue and red sets and follows neither numbering, so a loop over
/// the numbered clips does not include it.
/// </summary>
public const string fx_huihe_combat_anim = "fx_huihe_combat.anim";
public const string fx_huihe_combat_anim_assetPath = "combat/art/fx/an/fx_huihe_combat.anim";
public const string fx_huihe_red_00_anim = "fx_huihe_red_00.anim";
public const string fx_huihe_red_00_anim_assetPath = "combat/art/fx/an/fx_huihe_red_00.anim";
public const string fx_huihe_red_blue_01_anim = "fx_huihe_red_blue_01.anim";
public const string fx_huihe_red_blue_01_anim_assetPath = "combat/art/fx/an/fx_huihe_red_blue_01.anim";
public const string fx_huihe_red_blue_02_anim = "fx_huihe_red_blue_02.anim";
public const string fx_huihe_red_blue_02_anim_assetPath = "combat/art/fx/an/fx_huihe_red_blue_02.anim";
public const string fx_huihe_red_blue_03_anim = "fx_huihe_red_blue_03.anim";
public const string fx_huihe_red_blue_03_anim_assetPath = "combat/art/fx/an/fx_huihe_red_blue_03.anim";
public const string fx_huihe_red_blue_04_anim = "fx_huihe_red_blue_04.anim";
public const string fx_huihe_red_blue_04_anim_assetPath = "combat/art/fx/an/fx_huihe_red_blue_04.anim";
public const string fx_huihe_red_blue_05_anim = "fx_huihe_red_blue_05.anim";
public const string fx_huihe_red_blue_05_anim_assetPath = "combat/art/fx/an/fx_huihe_red_blue_05.anim";
/// <summary>
/// Here a space sits inside the stem: "fx_jiesuan chuanxian.anim" becomes
/// fx_jiesuan_chuanxian_anim, while the value keeps the space. Turning identifier underscores back
/// into spaces cannot rebuild these paths, because "fx_jiesuan.anim" two entries below has real
/// underscores that must stay.
/// </summary>
public const string fx_jiesuan_chuanxian_anim = "fx_jiesuan chuanxian.anim";
public const string fx_jiesuan_chuanxian_anim_assetPath = "combat/art/fx/an/fx_jiesuan chuanxian.anim";
public const string fx_jiesuan_xiaoshi_anim = "fx_jiesuan xiaoshi.anim";
public const string fx_jiesuan_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_jiesuan xiaoshi.anim";
public const string fx_jiesuan_anim = "fx_jiesuan.anim";
public const string fx_jiesuan_anim_assetPath = "combat/art/fx/an/fx_jiesuan.anim";
/// <summary>
/// The blue and red forms of this controller are separate assets with separate members. Choosing
/// between them is left to the code that reads these constants.
/// </summary>
public const string fx_jinengfadong_blue_controller = "fx_jinengfadong_blue.controller";
public const string fx_jinengfadong_blue_controller_assetPath = "combat/art/fx/an/fx_jinengfadong_blue.controller";
public const string fx_jinengfadong_red_controller = "fx_jinengfadong_red.controller";
public const string fx_jinengfadong_red_controller_assetPath = "combat/art/fx/an/fx_jinengfadong_red.controller";
/// <summary>
/// The clip and the controller named "fx_kaichang jian" share one stem that contains a space. In
/// both identifiers it becomes fx_kaichang_jian, and the two differ only in their extension suffix.
/// </summary>
public const string fx_kaichang_jian_anim = "fx_kaichang jian.anim";
public const string fx_kaichang_jian_anim_assetPath = "combat/art/fx/an/fx_kaichang jian.anim";
public const string fx_kaichang_jian_controller = "fx_kaichang jian.controller";
public const string fx_kaichang_jian_controller_assetPath = "combat/art/fx/an/fx_kaichang jian.controller";
/// <summary>
/// fx_kaipaigongjitishi and fx_kapaigongjitishichuxian_01 two entries below spell their first word
/// differently. Each string matches its own file, so one common prefix does not find both.
/// </summary>
public const string fx_kaipaigongjitishi_controller = "fx_kaipaigongjitishi.controller";
public const string fx_kaipaigongjitishi_controller_assetPath = "combat/art/fx/an/fx_kaipaigongjitishi.controller";
public const string fx_kaipaigongjitishi_xiaoshi_01_anim = "fx_kaipaigongjitishi_xiaoshi_01.anim";
public const string fx_kaipaigongjitishi_xiaoshi_01_anim_assetPath = "combat/art/fx/an/fx_kaipaigongjitishi_xiaoshi_01.anim";
public const string fx_kapaigongjitishichuxian_01_anim = "fx_kapaigongjitishichuxian_01.anim";
public const string fx_kapaigongjitishichuxian_01_anim_assetPath = "combat/art/fx/an/fx_kapaigongjitishichuxian_01.anim";
public const string fx_kapaipilao_anim = "fx_kapaipilao.anim";
public const string fx_kapaipilao_anim_assetPath = "combat/art/fx/an/fx_kapaipilao.anim";
public const string fx_kazufankui_anim = "fx_kazufankui.anim";
public const string fx_kazufankui_anim_assetPath = "combat/art/fx/an/fx_kazufankui.anim";
public const string fx_kazufankui_controller = "fx_kazufankui.controller";
public const string fx_kazufankui_controller_assetPath = "combat/art/fx/an/fx_kazufankui.controller";
public const string fx_kazufankui_xiaoshi_anim = "fx_kazufankui_xiaoshi.anim";
public const string fx_kazufankui_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_kazufankui_xiaoshi.anim";
/// <summary>
/// fx_keji starts a group: a bare clip, clips with tails joined without a separator such as
/// fx_kejibaochi, and five fx_keji_banyuan clips ending in blue, green, jin, red and zi. Those
/// endings are copied from the file names exactly as written.
/// </summary>
public const string fx_keji_anim = "fx_keji.anim";
public const string fx_keji_anim_assetPath = "combat/art/fx/an/fx_keji.anim";
public const string fx_kejibaochi_anim = "fx_kejibaochi.anim";
public const string fx_kejibaochi_anim_assetPath = "combat/art/fx/an/fx_kejibaochi.anim";
public const string fx_kejixiaoshi_anim = "fx_kejixiaoshi.anim";
public const string fx_kejixiaoshi_anim_assetPath = "combat/art/fx/an/fx_kejixiaoshi.anim";
public const string fx_keji_banyuan_blue_anim = "fx_keji_banyuan_blue.anim";
public const string fx_keji_banyuan_blue_anim_assetPath = "combat/art/fx/an/fx_keji_banyuan_blue.anim";
public const string fx_keji_banyuan_green_anim = "fx_keji_banyuan_green.anim";
public const string fx_keji_banyuan_green_anim_assetPath = "combat/art/fx/an/fx_keji_banyuan_green.anim";
public const string fx_keji_banyuan_jin_anim = "fx_keji_banyuan_jin.anim";
public const string fx_keji_banyuan_jin_anim_assetPath = "combat/art/fx/an/fx_keji_banyuan_jin.anim";
public const string fx_keji_banyuan_red_anim = "fx_keji_banyuan_red.anim";
public const string fx_keji_banyuan_red_anim_assetPath = "combat/art/fx/an/fx_keji_banyuan_red.anim";
public const string fx_keji_banyuan_zi_anim = "fx_keji_banyuan_zi.anim";
public const string fx_keji_banyuan_zi_anim_assetPath = "combat/art/fx/an/fx_keji_banyuan_zi.anim";
public const string fx_keji_baoyuan_anim = "fx_keji_baoyuan.anim";
public const string fx_keji_baoyuan_anim_assetPath = "combat/art/fx/an/fx_keji_baoyuan.anim";
/// <summary>
/// The bare fx_panelrankflag clip is followed by _01 and _02 variants. The bare name is its own
/// file, not an _00 entry, so a numbered series built from these starts at _01.
/// </summary>
public const string fx_panelrankflag_anim = "fx_panelrankflag.anim";
public const string fx_panelrankflag_anim_assetPath = "combat/art/fx/an/fx_panelrankflag.anim";
public const string fx_panelrankflag_01_anim = "fx_panelrankflag_01.anim";
public const string fx_panelrankflag_01_anim_assetPath = "combat/art/fx/an/fx_panelrankflag_01.anim";
public const string fx_panelrankflag_02_anim = "fx_panelrankflag_02.anim";
public const string fx_panelrankflag_02_anim_assetPath = "combat/art/fx/an/fx_panelrankflag_02.anim";
public const string fx_profileoutline_anim = "fx_profileoutline.anim";
public const string fx_profileoutline_anim_assetPath = "combat/art/fx/an/fx_profileoutline.anim";
/// <summary>
/// fx_pve_01 exists only as a controller. fx_pve_02 has a clip, a controller and two clips with
/// joined tails. There is no fx_pve_01_anim member.
/// </summary>
public const string fx_pve_01_controller = "fx_pve_01.controller";
public const string fx_pve_01_controller_assetPath = "combat/art/fx/an/fx_pve_01.controller";
public const string fx_pve_02_anim = "fx_pve_02.anim";
public const string fx_pve_02_anim_assetPath = "combat/art/fx/an/fx_pve_02.anim";
public const string fx_pve_02_controller = "fx_pve_02.controller";
public const string fx_pve_02_controller_assetPath = "combat/art/fx/an/fx_pve_02.controller";
public const string fx_pve_02baochi_anim = "fx_pve_02baochi.anim";
public const string fx_pve_02baochi_anim_assetPath = "combat/art/fx/an/fx_pve_02baochi.anim";
public const string fx_pve_02xiaoshi_anim = "fx_pve_02xiaoshi.anim";
public const string fx_pve_02xiaoshi_anim_assetPath = "combat/art/fx/an/fx_pve_02xiaoshi.anim";
public const string fx_pve_tianyechuxian_anim = "fx_pve_tianyechuxian.anim";
public const string fx_pve_tianyechuxian_anim_assetPath = "combat/art/fx/an/fx_pve_tianyechuxian.anim";
/// <summary>
/// "fx_sdn shu zong.anim" and "fx_sdnshuzong.controller" give fx_sdn_shu_zong_anim and
/// fx_sdnshuzong_controller. The clip's spaces become underscores, while the controller's name has
/// none, so the two members share no exact stem and a search by one spelling misses the other.
/// </summary>
public const string fx_sdn_shu_zong_anim = "fx_sdn shu zong.anim";
public const string fx_sdn_shu_zong_anim_assetPath = "combat/art/fx/an/fx_sdn shu zong.anim";
public const string fx_sdnshuzong_controller = "fx_sdnshuzong.controller";
public const string fx_sdnshuzong_controller_assetPath = "combat/art/fx/an/fx_sdnshuzong.controller";
/// <summary>
/// The fx_shalou group has a bare clip and _moren and _tishi clips. Its controller sits further
/// down as fx_ui_shalou, under a different stem with an extra "ui_" segment.
/// </summary>
public const string fx_shalou_anim = "fx_shalou.anim";
public const string fx_shalou_anim_assetPath = "combat/art/fx/an/fx_shalou.anim";
public const string fx_shalou_moren_anim = "fx_shalou_moren.anim";
public const string fx_shalou_moren_anim_assetPath = "combat/art/fx/an/fx_shalou_moren.anim";
public const string fx_shalou_tishi_anim = "fx_shalou_tishi.anim";
public const string fx_shalou_tishi_anim_assetPath = "combat/art/fx/an/fx_shalou_tishi.anim";
/// <summary>
/// The fx_shoupaikuang controller and the clips that follow share only the lead "fx_shoupai". The
/// separate fx_ui_shoupai controller lower down has another stem again.
/// </summary>
public const string fx_shoupaikuang_controller = "fx_shoupaikuang.controller";
public const string fx_shoupaikuang_controller_assetPath = "combat/art/fx/an/fx_shoupaikuang.controller";
public const string fx_shoupaikuangxuanze_anim = "fx_shoupaikuangxuanze.anim";
public const string fx_shoupaikuangxuanze_anim_assetPath = "combat/art/fx/an/fx_shoupaikuangxuanze.anim";
public const string fx_shoupaixuanzekuangquxiao_anim = "fx_shoupaixuanzekuangquxiao.anim";
public const string fx_shoupaixuanzekuangquxiao_anim_assetPath = "combat/art/fx/an/fx_shoupaixuanzekuangquxiao.anim";
public const string fx_shoupai_hight_anim = "fx_shoupai_hight.anim";
public const string fx_shoupai_hight_anim_assetPath = "combat/art/fx/an/fx_shoupai_hight.anim";
public const string fx_shoupai_low_anim = "fx_shoupai_low.anim";
public const string fx_shoupai_low_anim_assetPath = "combat/art/fx/an/fx_shoupai_low.anim";
public const string fx_shoupai_xiaoshi_anim = "fx_shoupai_xiaoshi.anim";
public const string fx_shoupai_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_shoupai_xiaoshi.anim";
/// <summary>
/// In fx_shuimotishi, a clip and a controller share the stem, and the _baochi and _xiaoshi clips
/// join their tails with underscores. This differs from the fx_keji group, where similar tails
/// follow with no separator, as in fx_kejibaochi.
/// </summary>
public const string fx_shuimotishi_anim = "fx_shuimotishi.anim";
public const string fx_shuimotishi_anim_assetPath = "combat/art/fx/an/fx_shuimotishi.anim";
public const string fx_shuimotishi_controller = "fx_shuimotishi.controller";
public const string fx_shuimotishi_controller_assetPath = "combat/art/fx/an/fx_shuimotishi.controller";
public const string fx_shuimotishi_baochi_anim = "fx_shuimotishi_baochi.anim";
public const string fx_shuimotishi_baochi_anim_assetPath = "combat/art/fx/an/fx_shuimotishi_baochi.anim";
public const string fx_shuimotishi_xiaoshi_anim = "fx_shuimotishi_xiaoshi.anim";
public const string fx_shuimotishi_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_shuimotishi_xiaoshi.anim";
public const string fx_tianyebaochi_anim = "fx_tianyebaochi.anim";
public const string fx_tianyebaochi_anim_assetPath = "combat/art/fx/an/fx_tianyebaochi.anim";
public const string fx_tianyexiaoshi_anim = "fx_tianyexiaoshi.anim";
public const string fx_tianyexiaoshi_anim_assetPath = "combat/art/fx/an/fx_tianyexiaoshi.anim";
/// <summary>
/// In the fx_tishikuang group, some clip tails follow directly, as in fx_tishikuanglogo and
/// fx_tishikuangxiaoshi, and one follows an underscore, fx_tishikuang_chixu. Each member keeps
/// whichever form its file uses.
/// </summary>
public const string fx_tishikuang_controller = "fx_tishikuang.controller";
public const string fx_tishikuang_controller_assetPath = "combat/art/fx/an/fx_tishikuang.controller";
public const string fx_tishikuanglogo_anim = "fx_tishikuanglogo.anim";
public const string fx_tishikuanglogo_anim_assetPath = "combat/art/fx/an/fx_tishikuanglogo.anim";
public const string fx_tishikuanglogo_hide_anim = "fx_tishikuanglogo_hide.anim";
public const string fx_tishikuanglogo_hide_anim_assetPath = "combat/art/fx/an/fx_tishikuanglogo_hide.anim";
public const string fx_tishikuanglogo_idel_anim = "fx_tishikuanglogo_idel.anim";
public const string fx_tishikuanglogo_idel_anim_assetPath = "combat/art/fx/an/fx_tishikuanglogo_idel.anim";
public const string fx_tishikuangxiaoshi_anim = "fx_tishikuangxiaoshi.anim";
public const string fx_tishikuangxiaoshi_anim_assetPath = "combat/art/fx/an/fx_tishikuangxiaoshi.anim";
public const string fx_tishikuang_chixu_anim = "fx_tishikuang_chixu.anim";
public const string fx_tishikuang_chixu_anim_assetPath = "combat/art/fx/an/fx_tishikuang_chixu.anim";
public const string fx_tubiao_red_DX_anim = "fx_tubiao_red_DX.anim";
public const string fx_tubiao_red_DX_anim_assetPath = "combat/art/fx/an/fx_tubiao_red_DX.anim";
/// <summary>
/// Both fx_ui_ controllers carry the extra "ui_" segment after "fx_". Their identifiers and values
/// keep it, so they do not line up alphabetically with the fx_shalou or fx_shoupai clips.
/// </summary>
public const string fx_ui_shalou_controller = "fx_ui_shalou.controller";
public const string fx_ui_shalou_controller_assetPath = "combat/art/fx/an/fx_ui_shalou.controller";
public const string fx_ui_shoupai_controller = "fx_ui_shoupai.controller";
public const string fx_ui_shoupai_controller_assetPath = "combat/art/fx/an/fx_ui_shoupai.controller";
/// <summary>
/// fx_victory and fx_victory_a are separate clips. Victory.controller near the end keeps its
/// capital V and has no fx_ prefix.
/// </summary>
public const string fx_victory_anim = "fx_victory.anim";
public const string fx_victory_anim_assetPath = "combat/art/fx/an/fx_victory.anim";
public const string fx_victory_a_anim = "fx_victory_a.anim";
public const string fx_victory_a_anim_assetPath = "combat/art/fx/an/fx_victory_a.anim";
/// <summary>
/// The fx_xinyuzu clips come in four colours: blue, green, red and yellow. Each colour has a base
/// clip and one whose name adds "xiaoshi" with no separator; blue gives fx_xinyuzu_blue_anim and
/// fx_xinyuzu_bluexiaoshi_anim. The related xinyuzu.controller is the last entry in the class.
/// </summary>
public const string fx_xinyuzu_blue_anim = "fx_xinyuzu_blue.anim";
public const string fx_xinyuzu_blue_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_blue.anim";
public const string fx_xinyuzu_bluexiaoshi_anim = "fx_xinyuzu_bluexiaoshi.anim";
public const string fx_xinyuzu_bluexiaoshi_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_bluexiaoshi.anim";
public const string fx_xinyuzu_green_anim = "fx_xinyuzu_green.anim";
public const string fx_xinyuzu_green_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_green.anim";
public const string fx_xinyuzu_greenxiaoshi_anim = "fx_xinyuzu_greenxiaoshi.anim";
public const string fx_xinyuzu_greenxiaoshi_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_greenxiaoshi.anim";
public const string fx_xinyuzu_red_anim = "fx_xinyuzu_red.anim";
public const string fx_xinyuzu_red_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_red.anim";
public const string fx_xinyuzu_redxiaoshi_anim = "fx_xinyuzu_redxiaoshi.anim";
public const string fx_xinyuzu_redxiaoshi_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_redxiaoshi.anim";
public const string fx_xinyuzu_yellow_anim = "fx_xinyuzu_yellow.anim";
public const string fx_xinyuzu_yellow_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_yellow.anim";
public const string fx_xinyuzu_yellowxiaoshi_anim = "fx_xinyuzu_yellowxiaoshi.anim";
public const string fx_xinyuzu_yellowxiaoshi_anim_assetPath = "combat/art/fx/an/fx_xinyuzu_yellowxiaoshi.anim";
/// <summary>
/// fx_xuanze is a clip. fx_xuanzeka and fx_xuanzekeji are controllers with longer stems, and
/// fx_xuanzekeji_rj_01 is a clip whose lower-case "rj" is copied as written.
/// </summary>
public const string fx_xuanze_anim = "fx_xuanze.anim";
public const string fx_xuanze_anim_assetPath = "combat/art/fx/an/fx_xuanze.anim";
public const string fx_xuanzeka_controller = "fx_xuanzeka.controller";
public const string fx_xuanzeka_controller_assetPath = "combat/art/fx/an/fx_xuanzeka.controller";
public const string fx_xuanzekeji_controller = "fx_xuanzekeji.controller";
public const string fx_xuanzekeji_controller_assetPath = "combat/art/fx/an/fx_xuanzekeji.controller";
public const string fx_xuanzekeji_rj_01_anim = "fx_xuanzekeji_rj_01.anim";
public const string fx_xuanzekeji_rj_01_anim_assetPath = "combat/art/fx/an/fx_xuanzekeji_rj_01.anim";
/// <summary>
/// fx_zhanchangbianyuan and fx_zhanchangkuang are the two controllers for this stem family. The
/// fx_zhanchangkuang clips that follow end in green_middle and yellow_middle.
/// </summary>
public const string fx_zhanchangbianyuan_controller = "fx_zhanchangbianyuan.controller";
public const string fx_zhanchangbianyuan_controller_assetPath = "combat/art/fx/an/fx_zhanchangbianyuan.controller";
public const string fx_zhanchangkuang_controller = "fx_zhanchangkuang.controller";
public const string fx_zhanchangkuang_controller_assetPath = "combat/art/fx/an/fx_zhanchangkuang.controller";
public const string fx_zhanchangkuang_green_middle_anim = "fx_zhanchangkuang_green_middle.anim";
public const string fx_zhanchangkuang_green_middle_anim_assetPath = "combat/art/fx/an/fx_zhanchangkuang_green_middle.anim";
public const string fx_zhanchangkuang_yellow_middle_anim = "fx_zhanchangkuang_yellow_middle.anim";
public const string fx_zhanchangkuang_yellow_middle_anim_assetPath = "combat/art/fx/an/fx_zhanchangkuang_yellow_middle.anim";
/// <summary>
/// The fx_zhanchanglight clips are split by a letter B or R and, for some, a LOW segment, with
/// upper-case letters kept as in the files. Each tail must be copied exactly, since a name built
/// from a pattern can point to no listed file.
/// </summary>
public const string fx_zhanchanglight_B_chuxian_anim = "fx_zhanchanglight_B_chuxian.anim";
public const string fx_zhanchanglight_B_chuxian_anim_assetPath = "combat/art/fx/an/fx_zhanchanglight_B_chuxian.anim";
public const string fx_zhanchanglight_B_LOW_chuxian_anim = "fx_zhanchanglight_B_LOW_chuxian.anim";
public const string fx_zhanchanglight_B_LOW_chuxian_anim_assetPath = "combat/art/fx/an/fx_zhanchanglight_B_LOW_chuxian.anim";
public const string fx_zhanchanglight_B_LOW_xioashi_anim = "fx_zhanchanglight_B_LOW_xioashi.anim";
public const string fx_zhanchanglight_B_LOW_xioashi_anim_assetPath = "combat/art/fx/an/fx_zhanchanglight_B_LOW_xioashi.anim";
public const string fx_zhanchanglight_B_xiaoshi_anim = "fx_zhanchanglight_B_xiaoshi.anim";
public const string fx_zhanchanglight_B_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchanglight_B_xiaoshi.anim";
public const string fx_zhanchanglight_R_chuxian_anim = "fx_zhanchanglight_R_chuxian.anim";
public const string fx_zhanchanglight_R_chuxian_anim_assetPath = "combat/art/fx/an/fx_zhanchanglight_R_chuxian.anim";
public const string fx_zhanchanglight_R_LOW_chuxian_anim = "fx_zhanchanglight_R_LOW_chuxian.anim";
public const string fx_zhanchanglight_R_LOW_chuxian_anim_assetPath = "combat/art/fx/an/fx_zhanchanglight_R_LOW_chuxian.anim";
public const string fx_zhanchanglight_R_LOW_xiaoshi_anim = "fx_zhanchanglight_R_LOW_xiaoshi.anim";
public const string fx_zhanchanglight_R_LOW_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchanglight_R_LOW_xiaoshi.anim";
/// <summary>
/// The fx_zhanchang clips combine a colour (green, red or yellow) with a level (hight, low or
/// middle), plus _a and xiaoshi forms. Not every combination exists:
/// fx_zhanchang_yellow_middle_anim is present, but green has only fx_zhanchang_green_middle_a_anim.
/// </summary>
public const string fx_zhanchang_green_hight_anim = "fx_zhanchang_green_hight.anim";
public const string fx_zhanchang_green_hight_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_hight.anim";
public const string fx_zhanchang_green_hightxiaoshi_anim = "fx_zhanchang_green_hightxiaoshi.anim";
public const string fx_zhanchang_green_hightxiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_hightxiaoshi.anim";
public const string fx_zhanchang_green_hight_a_anim = "fx_zhanchang_green_hight_a.anim";
public const string fx_zhanchang_green_hight_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_hight_a.anim";
public const string fx_zhanchang_green_hight_a_xiaoshi_anim = "fx_zhanchang_green_hight_a_xiaoshi.anim";
public const string fx_zhanchang_green_hight_a_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_hight_a_xiaoshi.anim";
public const string fx_zhanchang_green_lowxiaoshi_anim = "fx_zhanchang_green_lowxiaoshi.anim";
public const string fx_zhanchang_green_lowxiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_lowxiaoshi.anim";
public const string fx_zhanchang_green_low_a_anim = "fx_zhanchang_green_low_a.anim";
public const string fx_zhanchang_green_low_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_low_a.anim";
public const string fx_zhanchang_green_low_axiaoshi_anim = "fx_zhanchang_green_low_axiaoshi.anim";
public const string fx_zhanchang_green_low_axiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_low_axiaoshi.anim";
public const string fx_zhanchang_green_middle_a_anim = "fx_zhanchang_green_middle_a.anim";
public const string fx_zhanchang_green_middle_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_green_middle_a.anim";
public const string fx_zhanchang_gree_low_anim = "fx_zhanchang_gree_low.anim";
public const string fx_zhanchang_gree_low_anim_assetPath = "combat/art/fx/an/fx_zhanchang_gree_low.anim";
/// <summary>
/// The jinyong clips follow the same base, _a and xiaoshi pattern with no colour segment. The
/// joined "jinyongxiaoshi" and the underscored "_a_xiaoshi" are separate files.
/// </summary>
public const string fx_zhanchang_jinyong_anim = "fx_zhanchang_jinyong.anim";
public const string fx_zhanchang_jinyong_anim_assetPath = "combat/art/fx/an/fx_zhanchang_jinyong.anim";
public const string fx_zhanchang_jinyongxiaoshi_anim = "fx_zhanchang_jinyongxiaoshi.anim";
public const string fx_zhanchang_jinyongxiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_jinyongxiaoshi.anim";
public const string fx_zhanchang_jinyong_a_anim = "fx_zhanchang_jinyong_a.anim";
public const string fx_zhanchang_jinyong_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_jinyong_a.anim";
public const string fx_zhanchang_jinyong_a_xiaoshi_anim = "fx_zhanchang_jinyong_a_xiaoshi.anim";
public const string fx_zhanchang_jinyong_a_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_jinyong_a_xiaoshi.anim";
public const string fx_zhanchang_red_hight_anim = "fx_zhanchang_red_hight.anim";
public const string fx_zhanchang_red_hight_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_hight.anim";
public const string fx_zhanchang_red_hightxiaoshi_anim = "fx_zhanchang_red_hightxiaoshi.anim";
public const string fx_zhanchang_red_hightxiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_hightxiaoshi.anim";
public const string fx_zhanchang_red_hight_a_anim = "fx_zhanchang_red_hight_a.anim";
public const string fx_zhanchang_red_hight_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_hight_a.anim";
public const string fx_zhanchang_red_hight_a_xiaoshi_anim = "fx_zhanchang_red_hight_a_xiaoshi.anim";
public const string fx_zhanchang_red_hight_a_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_hight_a_xiaoshi.anim";
public const string fx_zhanchang_red_low_anim = "fx_zhanchang_red_low.anim";
public const string fx_zhanchang_red_low_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_low.anim";
public const string fx_zhanchang_red_lowxiaoshi_anim = "fx_zhanchang_red_lowxiaoshi.anim";
public const string fx_zhanchang_red_lowxiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_lowxiaoshi.anim";
public const string fx_zhanchang_red_low_a_anim = "fx_zhanchang_red_low_a.anim";
public const string fx_zhanchang_red_low_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_low_a.anim";
public const string fx_zhanchang_red_low_a_xiaoshi_anim = "fx_zhanchang_red_low_a_xiaoshi.anim";
public const string fx_zhanchang_red_low_a_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_low_a_xiaoshi.anim";
public const string fx_zhanchang_red_middle_a_anim = "fx_zhanchang_red_middle_a.anim";
public const string fx_zhanchang_red_middle_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_red_middle_a.anim";
public const string fx_zhanchang_yellow_hight_anim = "fx_zhanchang_yellow_hight.anim";
public const string fx_zhanchang_yellow_hight_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_hight.anim";
public const string fx_zhanchang_yellow_hightxiaoshi_anim = "fx_zhanchang_yellow_hightxiaoshi.anim";
public const string fx_zhanchang_yellow_hightxiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_hightxiaoshi.anim";
public const string fx_zhanchang_yellow_hight_a_anim = "fx_zhanchang_yellow_hight_a.anim";
public const string fx_zhanchang_yellow_hight_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_hight_a.anim";
public const string fx_zhanchang_yellow_hight_a_xiaoshi_anim = "fx_zhanchang_yellow_hight_a_xiaoshi.anim";
public const string fx_zhanchang_yellow_hight_a_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_hight_a_xiaoshi.anim";
public const string fx_zhanchang_yellow_low_anim = "fx_zhanchang_yellow_low.anim";
public const string fx_zhanchang_yellow_low_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_low.anim";
public const string fx_zhanchang_yellow_lowxiaoshi_anim = "fx_zhanchang_yellow_lowxiaoshi.anim";
public const string fx_zhanchang_yellow_lowxiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_lowxiaoshi.anim";
public const string fx_zhanchang_yellow_low_a_anim = "fx_zhanchang_yellow_low_a.anim";
public const string fx_zhanchang_yellow_low_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_low_a.anim";
public const string fx_zhanchang_yellow_middle_anim = "fx_zhanchang_yellow_middle.anim";
public const string fx_zhanchang_yellow_middle_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_middle.anim";
public const string fx_zhanchang_yellow_middle_a_anim = "fx_zhanchang_yellow_middle_a.anim";
public const string fx_zhanchang_yellow_middle_a_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellow_middle_a.anim";
public const string fx_zhanchang_yellwo_low_a_xiaoshi_anim = "fx_zhanchang_yellwo_low_a_xiaoshi.anim";
public const string fx_zhanchang_yellwo_low_a_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhanchang_yellwo_low_a_xiaoshi.anim";
public const string fx_zhangchanglight_R_xiaoshi_anim = "fx_zhangchanglight_R_xiaoshi.anim";
public const string fx_zhangchanglight_R_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhangchanglight_R_xiaoshi.anim";
public const string fx_zhangchang_red_middle_anim = "fx_zhangchang_red_middle.anim";
public const string fx_zhangchang_red_middle_anim_assetPath = "combat/art/fx/an/fx_zhangchang_red_middle.anim";
/// <summary>
/// fx_zhaohuan is a single clip. fx_zhubaogongjitishi has a base clip and a _xiaoshi clip but no
/// controller here.
/// </summary>
public const string fx_zhaohuan_anim = "fx_zhaohuan.anim";
public const string fx_zhaohuan_anim_assetPath = "combat/art/fx/an/fx_zhaohuan.anim";
public const string fx_zhubaogongjitishi_anim = "fx_zhubaogongjitishi.anim";
public const string fx_zhubaogongjitishi_anim_assetPath = "combat/art/fx/an/fx_zhubaogongjitishi.anim";
public const string fx_zhubaogongjitishi_xiaoshi_anim = "fx_zhubaogongjitishi_xiaoshi.anim";
public const string fx_zhubaogongjitishi_xiaoshi_anim_assetPath = "combat/art/fx/an/fx_zhubaogongjitishi_xiaoshi.anim";
/// <summary>
/// In "HandCardItem_1.controller" the underscore before the digit is part of the file name, so the
/// identifier needs no change except at the extension dot.
/// </summary>
public const string HandCardItem_1_controller = "HandCardItem_1.controller";
public const string HandCardItem_1_controller_assetPath = "combat/art/fx/an/HandCardItem_1.controller";
public const string img_turnbgdaction_controller = "img_turnbgdaction.controller";
public const string img_turnbgdaction_controller_assetPath = "combat/art/fx/an/img_turnbgdaction.controller";
public const string jiarubudui_anim = "jiarubudui.anim";
public const string jiarubudui_anim_assetPath = "combat/art/fx/an/jiarubudui.anim";
public const string jiesuan_controller = "jiesuan.controller";
public const string jiesuan_controller_assetPath = "combat/art/fx/an/jiesuan.controller";
/// <summary>
/// The clips from here on mostly have no fx_ prefix. Their stems copy the file names, capital
/// letters included, as with Juemugui and juesedengchang.
/// </summary>
public const string Juemugui_anim = "Juemugui.anim";
public const string Juemugui_anim_assetPath = "combat/art/fx/an/Juemugui.anim";
public const string juesedengchang_anim = "juesedengchang.anim";
public const string juesedengchang_anim_assetPath = "combat/art/fx/an/juesedengchang.anim";
public const string juesekaichang_controller = "juesekaichang.controller";
public const string juesekaichang_controller_assetPath = "combat/art/fx/an/juesekaichang.controller";
public const string kapaihuishou_anim = "kapaihuishou.anim";
public const string kapaihuishou_anim_assetPath = "combat/art/fx/an/kapaihuishou.anim";
public const string kapaishouji_anim = "kapaishouji.anim";
public const string kapaishouji_anim_assetPath = "combat/art/fx/an/kapaishouji.anim";
public const string kuloujiangjun_anim = "kuloujiangjun.anim";
public const string kuloujiangjun_anim_assetPath = "combat/art/fx/an/kuloujiangjun.anim";
public const string kulouqibing_anim = "kulouqibing.anim";
public const string kulouqibing_anim_assetPath = "combat/art/fx/an/kulouqibing.anim";
/// <summary>
/// "Maincamera.anim" and "MainCamera.controller" differ in the case of one letter, so their members
/// are Maincamera_anim and MainCamera_controller. Each must be written with its own capitals.
/// </summary>
public const string Maincamera_anim = "Maincamera.anim";
public const string Maincamera_anim_assetPath = "combat/art/fx/an/Maincamera.anim";
public const string MainCamera_controller = "MainCamera.controller";
public const string MainCamera_controller_assetPath = "combat/art/fx/an/MainCamera.controller";
public const string muxuelingzhu_1_anim = "muxuelingzhu_1.anim";
public const string muxuelingzhu_1_anim_assetPath = "combat/art/fx/an/muxuelingzhu_1.anim";
public const string Panle_SelectTech_controller = "Panle_SelectTech.controller";
public const string Panle_SelectTech_controller_assetPath = "combat/art/fx/an/Panle_SelectTech.controller";
public const string profileoutline_controller = "profileoutline.controller";
public const string profileoutline_controller_assetPath = "combat/art/fx/an/profileoutline.controller";
public const string signitem_controller = "signitem.controller";
public const string signitem_controller_assetPath = "combat/art/fx/an/signitem.controller";
public const string Siwangyuanjishi_anim = "Siwangyuanjishi.anim";
public const string Siwangyuanjishi_anim_assetPath = "combat/art/fx/an/Siwangyuanjishi.anim";
/// <summary>
/// Tech3 keeps its digit joined to the word, with no separator, giving Tech3_controller.
/// </summary>
public const string Tech3_controller = "Tech3.controller";
public const string Tech3_controller_assetPath = "combat/art/fx/an/Tech3.controller";
public const string tran_CardData_2_controller = "tran_CardData_2.controller";
public const string tran_CardData_2_controller_assetPath = "combat/art/fx/an/tran_CardData_2.controller";
/// <summary>
/// "UI.anim" has the shortest stem here and gives UI_anim. The UI_EffIcon_1 controller below shares
/// only the "UI_" lead.
/// </summary>
public const string UI_anim = "UI.anim";
public const string UI_anim_assetPath = "combat/art/fx/an/UI.anim";
public const string UI_EffIcon_1_controller = "UI_EffIcon_1.controller";
public const string UI_EffIcon_1_controller_assetPath = "combat/art/fx/an/UI_EffIcon_1.controller";
public const string Victory_controller = "Victory.controller";
public const string Victory_controller_assetPath = "combat/art/fx/an/Victory.controller";
public const string Xila_anim = "Xila.anim";
public const string Xila_anim_assetPath = "combat/art/fx/an/Xila.anim";
/// <summary>
/// The braces at the end of this line close, in order, the inner class, AB and the namespace. A new
/// entry must go before them; placed after, it would fall outside the class and fail to compile.
/// </summary>
public const string xinyuzu_controller = "xinyuzu.controller";
public const string xinyuzu_controller_assetPath = "combat/art/fx/an/xinyuzu.controller";}}}

/*
 * Maps file names to full paths for art under combat/art, with one nested class for each .ab path
 * and nothing but string constants inside. Each class gives a NAME holding its .ab path, then
 * pairs of constants: a bare file name, and an _assetPath that is NAME minus the .ab suffix, a
 * slash and that same file name. No type here holds state or runs code, so there is no call order
 * to keep. Because the members are const, the C# compiler copies their values into any code that
 * reads them, so a changed value takes effect only once that code is rebuilt.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Groups the cost art. Each nested class name is its NAME path upper-cased, with slashes
        /// turned into underscores and the .ab suffix dropped, so COMBAT_ART_COST goes with
        /// combat/art/cost.ab. The class has no instance members, so reading
        /// AB.COMBAT_ART_COST.NAME or any other field needs no object.
        /// </summary>
        public sealed class COMBAT_ART_COST
        {
            /// <summary>
            /// Only the trailing .ab sets this value apart from the paths below. Stripping it gives
            /// the folder that every _assetPath in the class starts with. Example:
            /// "combat/art/cost.ab" minus ".ab" is "combat/art/cost", and adding "/" and the value
            /// of beam_tech_cost_mat gives the value of beam_tech_cost_mat_assetPath.
            /// </summary>
            public const string NAME = "combat/art/cost.ab";
            /// <summary>
            /// Identifiers come from the file name with the dot turned into an underscore, so
            /// beam_tech_cost.mat becomes beam_tech_cost_mat and its path sits in
            /// beam_tech_cost_mat_assetPath. The bare name carries no folder, so only the
            /// _assetPath value places the file in its group. When a file is added, renamed or
            /// moved, both constants of the pair need the same change, or they will name different
            /// files.
            /// </summary>
            public const string beam_tech_cost_mat = "beam_tech_cost.mat";
            public const string beam_tech_cost_mat_assetPath = "combat/art/cost/beam_tech_cost.mat";
            /// <summary>
            /// The _d material is a separate entry with its own pair of constants. Nothing here
            /// ties it to beam_tech_cost.mat beyond the shared prefix.
            /// </summary>
            public const string beam_tech_cost_d_mat = "beam_tech_cost_d.mat";
            public const string beam_tech_cost_d_mat_assetPath = "combat/art/cost/beam_tech_cost_d.mat";
            /// <summary>
            /// The five card-rarity images are numbered 01 to 05 with a leading zero, unlike
            /// img_cost_0 to img_cost_3 below. A name built from a number has to follow its own
            /// set's form: 3 gives img_cardrare03.png here but img_cost_3.png there, and
            /// img_cardrare3.png matches no constant.
            /// </summary>
            public const string img_cardrare01_png = "img_cardrare01.png";
            public const string img_cardrare01_png_assetPath = "combat/art/cost/img_cardrare01.png";
            public const string img_cardrare02_png = "img_cardrare02.png";
            public const string img_cardrare02_png_assetPath = "combat/art/cost/img_cardrare02.png";
            public const string img_cardrare03_png = "img_cardrare03.png";
            public const string img_cardrare03_png_assetPath = "combat/art/cost/img_cardrare03.png";
            public const string img_cardrare04_png = "img_cardrare04.png";
            public const string img_cardrare04_png_assetPath = "combat/art/cost/img_cardrare04.png";
            public const string img_cardrare05_png = "img_cardrare05.png";
            public const string img_cardrare05_png_assetPath = "combat/art/cost/img_cardrare05.png";
            /// <summary>
            /// Entries follow a text order that ignores letter case, not an order by meaning, which
            /// is why img_costBack_0 to img_costBack_2 come before img_cost_0. Member order has no
            /// effect on how the constants are read. A new pair can go anywhere, though keeping the
            /// order makes the list easier to scan.
            /// </summary>
            public const string img_costBack_0_png = "img_costBack_0.png";
            public const string img_costBack_0_png_assetPath = "combat/art/cost/img_costBack_0.png";
            public const string img_costBack_1_png = "img_costBack_1.png";
            public const string img_costBack_1_png_assetPath = "combat/art/cost/img_costBack_1.png";
            public const string img_costBack_2_png = "img_costBack_2.png";
            public const string img_costBack_2_png_assetPath = "combat/art/cost/img_costBack_2.png";
            /// <summary>
            /// Each of img_cost_0 to img_cost_3 has a partner with an extra _0, such as
            /// img_cost_2.png and img_cost_2_0.png. Each partner is a distinct file with its own
            /// path constant. For 2 the two paths are combat/art/cost/img_cost_2.png and
            /// combat/art/cost/img_cost_2_0.png, which differ only by that suffix.
            /// </summary>
            public const string img_cost_0_png = "img_cost_0.png";
            public const string img_cost_0_png_assetPath = "combat/art/cost/img_cost_0.png";
            public const string img_cost_0_0_png = "img_cost_0_0.png";
            public const string img_cost_0_0_png_assetPath = "combat/art/cost/img_cost_0_0.png";
            public const string img_cost_1_png = "img_cost_1.png";
            public const string img_cost_1_png_assetPath = "combat/art/cost/img_cost_1.png";
            public const string img_cost_1_0_png = "img_cost_1_0.png";
            public const string img_cost_1_0_png_assetPath = "combat/art/cost/img_cost_1_0.png";
            public const string img_cost_2_png = "img_cost_2.png";
            public const string img_cost_2_png_assetPath = "combat/art/cost/img_cost_2.png";
            public const string img_cost_2_0_png = "img_cost_2_0.png";
            public const string img_cost_2_0_png_assetPath = "combat/art/cost/img_cost_2_0.png";
            public const string img_cost_3_png = "img_cost_3.png";
            public const string img_cost_3_png_assetPath = "combat/art/cost/img_cost_3.png";
            public const string img_cost_3_0_png = "img_cost_3_0.png";
            public const string img_cost_3_0_png_assetPath = "combat/art/cost/img_cost_3_0.png";
            /// <summary>
            /// img_cost_eff.png comes after all the numbered cost images because letters follow
            /// digits in this text order. The teacher images, kuang.png and the two tx_ images come
            /// after it for the same reason.
            /// </summary>
            public const string img_cost_eff_png = "img_cost_eff.png";
            public const string img_cost_eff_png_assetPath = "combat/art/cost/img_cost_eff.png";
            public const string img_teacher_arrow_png = "img_teacher_arrow.png";
            public const string img_teacher_arrow_png_assetPath = "combat/art/cost/img_teacher_arrow.png";
            public const string img_teacher_hand_png = "img_teacher_hand.png";
            public const string img_teacher_hand_png_assetPath = "combat/art/cost/img_teacher_hand.png";
            public const string kuang_png = "kuang.png";
            public const string kuang_png_assetPath = "combat/art/cost/kuang.png";
            /// <summary>
            /// The A and B effect images differ only in the last letter before the extension, and
            /// both the identifiers and the values keep that letter's case. C# string comparison
            /// with == or Equals is ordinal by default, so a path spelled tx_img_effcanatktoa.png
            /// would equal neither value.
            /// </summary>
            public const string tx_img_effcanatktoA_png = "tx_img_effcanatktoA.png";
            public const string tx_img_effcanatktoA_png_assetPath = "combat/art/cost/tx_img_effcanatktoA.png";
            public const string tx_img_effcanatktoB_png = "tx_img_effcanatktoB.png";
            public const string tx_img_effcanatktoB_png_assetPath = "combat/art/cost/tx_img_effcanatktoB.png";
        }
        /// <summary>
        /// Holds six images for combat/art/decision.ab. btn_decision_n and btn_decision_p are two
        /// separate files whose names differ in one letter, and the three exchoose images share a
        /// prefix. The constants alone say nothing about when each one is shown.
        /// </summary>
        public sealed class COMBAT_ART_DECISION
        {
            public const string NAME = "combat/art/decision.ab";
            public const string btn_decision_n_png = "btn_decision_n.png";
            public const string btn_decision_n_png_assetPath = "combat/art/decision/btn_decision_n.png";
            public const string btn_decision_p_png = "btn_decision_p.png";
            public const string btn_decision_p_png_assetPath = "combat/art/decision/btn_decision_p.png";
            public const string exchoose_bgd_png = "exchoose_bgd.png";
            public const string exchoose_bgd_png_assetPath = "combat/art/decision/exchoose_bgd.png";
            public const string exchoose_light_png = "exchoose_light.png";
            public const string exchoose_light_png_assetPath = "combat/art/decision/exchoose_light.png";
            public const string exchoose_tip_png = "exchoose_tip.png";
            public const string exchoose_tip_png_assetPath = "combat/art/decision/exchoose_tip.png";
            /// <summary>
            /// The file name is title_.png, with an underscore before the dot, so turning the dot
            /// into an underscore yields title__png with two underscores. No identifier title_png
            /// exists in this class. The path keeps the single underscore:
            /// combat/art/decision/title_.png.
            /// </summary>
            public const string title__png = "title_.png";
            public const string title__png_assetPath = "combat/art/decision/title_.png";
        }
        /// <summary>
        /// Holds fourteen effect-tag images, efftag_1 to efftag_14, with no leading zeros and no
        /// other kind of file.
        /// </summary>
        public sealed class COMBAT_ART_EFFECTTAG
        {
            public const string NAME = "combat/art/effecttag.ab";
            /// <summary>
            /// The order is by text, not by number, so efftag_10 through efftag_14 sit between
            /// efftag_1 and efftag_2. A path built from a number uses the plain digits: 12 gives
            /// combat/art/effecttag/efftag_12.png and 7 gives combat/art/effecttag/efftag_7.png.
            /// Neither 0 nor 15 matches a constant here.
            /// </summary>
            public const string efftag_1_png = "efftag_1.png";
            public const string efftag_1_png_assetPath = "combat/art/effecttag/efftag_1.png";
            public const string efftag_10_png = "efftag_10.png";
            public const string efftag_10_png_assetPath = "combat/art/effecttag/efftag_10.png";
            public const string efftag_11_png = "efftag_11.png";
            public const string efftag_11_png_assetPath = "combat/art/effecttag/efftag_11.png";
            public const string efftag_12_png = "efftag_12.png";
            public const string efftag_12_png_assetPath = "combat/art/effecttag/efftag_12.png";
            public const string efftag_13_png = "efftag_13.png";
            public const string efftag_13_png_assetPath = "combat/art/effecttag/efftag_13.png";
            public const string efftag_14_png = "efftag_14.png";
            public const string efftag_14_png_assetPath = "combat/art/effecttag/efftag_14.png";
            public const string efftag_2_png = "efftag_2.png";
            public const string efftag_2_png_assetPath = "combat/art/effecttag/efftag_2.png";
            public const string efftag_3_png = "efftag_3.png";
            public const string efftag_3_png_assetPath = "combat/art/effecttag/efftag_3.png";
            public const string efftag_4_png = "efftag_4.png";
            public const string efftag_4_png_assetPath = "combat/art/effecttag/efftag_4.png";
            public const string efftag_5_png = "efftag_5.png";
            public const string efftag_5_png_assetPath = "combat/art/effecttag/efftag_5.png";
            public const string efftag_6_png = "efftag_6.png";
            public const string efftag_6_png_assetPath = "combat/art/effecttag/efftag_6.png";
            public const string efftag_7_png = "efftag_7.png";
            public const string efftag_7_png_assetPath = "combat/art/effecttag/efftag_7.png";
            public const string efftag_8_png = "efftag_8.png";
            public const string efftag_8_png_assetPath = "combat/art/effecttag/efftag_8.png";
            public const string efftag_9_png = "efftag_9.png";
            public const string efftag_9_png_assetPath = "combat/art/effecttag/efftag_9.png";
        }
        /// <summary>
        /// Mixes file types in a small group: one .tga image and one .prefab, each with the usual
        /// name and path pair.
        /// </summary>
        public sealed class COMBAT_ART_FX
        {
            public const string NAME = "combat/art/fx.ab";
            public const string carddrawselect_tga = "carddrawselect.tga";
            public const string carddrawselect_tga_assetPath = "combat/art/fx/carddrawselect.tga";
            /// <summary>
            /// Prefab entries drop the extension from the identifier, and the space in Point
            /// Light.prefab becomes an underscore, so the identifier is Point_Light. Both string
            /// values keep the space and the .prefab suffix, so the full path contains a space:
            /// combat/art/fx/Point Light.prefab.
            /// </summary>
            public const string Point_Light = "Point Light.prefab";
            public const string Point_Light_assetPath = "combat/art/fx/Point Light.prefab";
        }
        /// <summary>
        /// Holds the hint art, the widest mix of file kinds among these groups: .anim clips,
        /// .prefab objects, .png images and one .shader.
        /// </summary>
        public sealed class COMBAT_ART_HINT
        {
            public const string NAME = "combat/art/hint.ab";
            /// <summary>
            /// CardTag.anim and CardTag.prefab share a base name. Prefab identifiers drop their
            /// extension while the others keep it, so the two become CardTag_anim and CardTag and
            /// do not collide. The same rule gives tagAtk for tagAtk.prefab and UI_Soldiers for
            /// UI_Soldiers.prefab further down.
            /// </summary>
            public const string CardTag_anim = "CardTag.anim";
            public const string CardTag_anim_assetPath = "combat/art/hint/CardTag.anim";
            public const string CardTag = "CardTag.prefab";
            public const string CardTag_assetPath = "combat/art/hint/CardTag.prefab";
            public const string img_block_arrows_png = "img_block_arrows.png";
            public const string img_block_arrows_png_assetPath = "combat/art/hint/img_block_arrows.png";
            public const string img_card_move_troops_png = "img_card_move_troops.png";
            public const string img_card_move_troops_png_assetPath = "combat/art/hint/img_card_move_troops.png";
            public const string img_check_png = "img_check.png";
            public const string img_check_png_assetPath = "combat/art/hint/img_check.png";
            public const string img_fork_png = "img_fork.png";
            public const string img_fork_png_assetPath = "combat/art/hint/img_fork.png";
            /// <summary>
            /// The shader's identifier keeps _shader, as every non-prefab entry keeps its
            /// extension. Its path follows the same folder rule:
            /// combat/art/hint/shdCombatTech.shader.
            /// </summary>
            public const string shdCombatTech_shader = "shdCombatTech.shader";
            public const string shdCombatTech_shader_assetPath = "combat/art/hint/shdCombatTech.shader";
            public const string shopTag_anim = "shopTag.anim";
            public const string shopTag_anim_assetPath = "combat/art/hint/shopTag.anim";
            public const string tagAtk = "tagAtk.prefab";
            public const string tagAtk_assetPath = "combat/art/hint/tagAtk.prefab";
            public const string tag_atk_2_png = "tag_atk_2.png";
            public const string tag_atk_2_png_assetPath = "combat/art/hint/tag_atk_2.png";
            public const string tag_buff_png = "tag_buff.png";
            public const string tag_buff_png_assetPath = "combat/art/hint/tag_buff.png";
            /// <summary>
            /// Each of the three call images (arrow, big and shield) has an _atkless twin, giving
            /// six pairs of constants in this run. A twin's path differs only by that suffix, for
            /// example combat/art/hint/tag_call_big.png and
            /// combat/art/hint/tag_call_big_atkless.png.
            /// </summary>
            public const string tag_call_arrow_png = "tag_call_arrow.png";
            public const string tag_call_arrow_png_assetPath = "combat/art/hint/tag_call_arrow.png";
            public const string tag_call_arrow_atkless_png = "tag_call_arrow_atkless.png";
            public const string tag_call_arrow_atkless_png_assetPath = "combat/art/hint/tag_call_arrow_atkless.png";
            public const string tag_call_big_png = "tag_call_big.png";
            public const string tag_call_big_png_assetPath = "combat/art/hint/tag_call_big.png";
            public const string tag_call_big_atkless_png = "tag_call_big_atkless.png";
            public const string tag_call_big_atkless_png_assetPath = "combat/art/hint/tag_call_big_atkless.png";
            public const string tag_call_shield_png = "tag_call_shield.png";
            public const string tag_call_shield_png_assetPath = "combat/art/hint/tag_call_shield.png";
            public const string tag_call_shield_atkless_png = "tag_call_shield_atkless.png";
            public const string tag_call_shield_atkless_png_assetPath = "combat/art/hint/tag_call_shield_atkless.png";
            public const string tag_default_png = "tag_default.png";
            public const string tag_default_png_assetPath = "combat/art/hint/tag_default.png";
            public const string tag_default_0_png = "tag_default_0.png";
            public const string tag_default_0_png_assetPath = "combat/art/hint/tag_default_0.png";
            public const string tag_default_1_png = "tag_default_1.png";
            public const string tag_default_1_png_assetPath = "combat/art/hint/tag_default_1.png";
            public const string tag_list_middle_png = "tag_list_middle.png";
            public const string tag_list_middle_png_assetPath = "combat/art/hint/tag_list_middle.png";
            public const string tag_list_top_left_png = "tag_list_top_left.png";
            public const string tag_list_top_left_png_assetPath = "combat/art/hint/tag_list_top_left.png";
            public const string tag_list_top_move_png = "tag_list_top_move.png";
            public const string tag_list_top_move_png_assetPath = "combat/art/hint/tag_list_top_move.png";
            /// <summary>
            /// Promote keeps its capital P in both the identifier and the path, and the case-blind
            /// text order puts it between move and right. A lower-case spelling would not match
            /// under C#'s default ordinal string equality.
            /// </summary>
            public const string tag_list_top_Promote_png = "tag_list_top_Promote.png";
            public const string tag_list_top_Promote_png_assetPath = "combat/art/hint/tag_list_top_Promote.png";
            public const string tag_list_top_right_png = "tag_list_top_right.png";
            public const string tag_list_top_right_png_assetPath = "combat/art/hint/tag_list_top_right.png";
            public const string tag_list_top_right_call_png = "tag_list_top_right_call.png";
            public const string tag_list_top_right_call_png_assetPath = "combat/art/hint/tag_list_top_right_call.png";
            /// <summary>
            /// Among the move tags, _light twins exist for FB, icon and LR, while down, left, right
            /// and up appear only in their plain form. Appending _light to a direction tag
            /// therefore names no entry here.
            /// </summary>
            public const string tag_move_down_png = "tag_move_down.png";
            public const string tag_move_down_png_assetPath = "combat/art/hint/tag_move_down.png";
            public const string tag_move_FB_png = "tag_move_FB.png";
            public const string tag_move_FB_png_assetPath = "combat/art/hint/tag_move_FB.png";
            public const string tag_move_FB_light_png = "tag_move_FB_light.png";
            public const string tag_move_FB_light_png_assetPath = "combat/art/hint/tag_move_FB_light.png";
            public const string tag_move_icon_png = "tag_move_icon.png";
            public const string tag_move_icon_png_assetPath = "combat/art/hint/tag_move_icon.png";
            public const string tag_move_icon_light_png = "tag_move_icon_light.png";
            public const string tag_move_icon_light_png_assetPath = "combat/art/hint/tag_move_icon_light.png";
            public const string tag_move_left_png = "tag_move_left.png";
            public const string tag_move_left_png_assetPath = "combat/art/hint/tag_move_left.png";
            public const string tag_move_LR_png = "tag_move_LR.png";
            public const string tag_move_LR_png_assetPath = "combat/art/hint/tag_move_LR.png";
            public const string tag_move_LR_light_png = "tag_move_LR_light.png";
            public const string tag_move_LR_light_png_assetPath = "combat/art/hint/tag_move_LR_light.png";
            public const string tag_move_right_png = "tag_move_right.png";
            public const string tag_move_right_png_assetPath = "combat/art/hint/tag_move_right.png";
            public const string tag_move_up_png = "tag_move_up.png";
            public const string tag_move_up_png_assetPath = "combat/art/hint/tag_move_up.png";
            /// <summary>
            /// Soldier tags come in plain and _light forms: A and B have both, C appears only
            /// plain, and O, like selectO, appears only as _light. The case-blind text order puts
            /// tag_soldierO_light after tag_soldierC and before UI_Soldiers.
            /// </summary>
            public const string tag_selectO_light_png = "tag_selectO_light.png";
            public const string tag_selectO_light_png_assetPath = "combat/art/hint/tag_selectO_light.png";
            public const string tag_soldierA_png = "tag_soldierA.png";
            public const string tag_soldierA_png_assetPath = "combat/art/hint/tag_soldierA.png";
            public const string tag_soldierA_light_png = "tag_soldierA_light.png";
            public const string tag_soldierA_light_png_assetPath = "combat/art/hint/tag_soldierA_light.png";
            public const string tag_soldierB_png = "tag_soldierB.png";
            public const string tag_soldierB_png_assetPath = "combat/art/hint/tag_soldierB.png";
            public const string tag_soldierB_light_png = "tag_soldierB_light.png";
            public const string tag_soldierB_light_png_assetPath = "combat/art/hint/tag_soldierB_light.png";
            public const string tag_soldierC_png = "tag_soldierC.png";
            public const string tag_soldierC_png_assetPath = "combat/art/hint/tag_soldierC.png";
            public const string tag_soldierO_light_png = "tag_soldierO_light.png";
            public const string tag_soldierO_light_png_assetPath = "combat/art/hint/tag_soldierO_light.png";
            public const string UI_Soldiers = "UI_Soldiers.prefab";
            public const string UI_Soldiers_assetPath = "combat/art/hint/UI_Soldiers.prefab";
        }
        /// <summary>
        /// Holds a single material. Even with one file the class keeps the same layout, NAME
        /// followed by one name and path pair, and the path is
        /// combat/art/materials/deskturnlight.mat.
        /// </summary>
        public sealed class COMBAT_ART_MATERIALS
        {
            public const string NAME = "combat/art/materials.ab";
            public const string deskturnlight_mat = "deskturnlight.mat";
            public const string deskturnlight_mat_assetPath = "combat/art/materials/deskturnlight.mat";
        }
        /// <summary>
        /// Holds two images, a top-window background and a warning image, each as a name and path
        /// pair under combat/art/popup.
        /// </summary>
        public sealed class COMBAT_ART_POPUP
        {
            public const string NAME = "combat/art/popup.ab";
            public const string img_topwindow_bgd_png = "img_topwindow_bgd.png";
            public const string img_topwindow_bgd_png_assetPath = "combat/art/popup/img_topwindow_bgd.png";
            public const string img_warn_png = "img_warn.png";
            public const string img_warn_png_assetPath = "combat/art/popup/img_warn.png";
        }
        /// <summary>
        /// Holds the largest group here. Many entries form letter-keyed sets: for each letter A to
        /// F there are btn_tech_X, btn_tech_X_in, img_center_X and txt_tech_X, and img_center and
        /// txt_tech also have a Luck entry while btn_tech has none. Example: letter C gives
        /// combat/art/selecttech/img_center_C.png and combat/art/selecttech/txt_tech_C.png.
        /// </summary>
        public sealed class COMBAT_ART_SELECTTECH
        {
            public const string NAME = "combat/art/selecttech.ab";
            public const string bgd_combattextbackground_png = "bgd_combattextbackground.png";
            public const string bgd_combattextbackground_png_assetPath = "combat/art/selecttech/bgd_combattextbackground.png";
            public const string bgd_gameend_defeat_png = "bgd_gameend_defeat.png";
            public const string bgd_gameend_defeat_png_assetPath = "combat/art/selecttech/bgd_gameend_defeat.png";
            public const string bgd_gameend_victory_png = "bgd_gameend_victory.png";
            public const string bgd_gameend_victory_png_assetPath = "combat/art/selecttech/bgd_gameend_victory.png";
            public const string bgd_tech_png = "bgd_tech.png";
            public const string bgd_tech_png_assetPath = "combat/art/selecttech/bgd_tech.png";
            public const string btn_coin_hover_png = "btn_coin_hover.png";
            public const string btn_coin_hover_png_assetPath = "combat/art/selecttech/btn_coin_hover.png";
            /// <summary>
            /// btn_techbuttonA and btn_techbuttonB form a pair of their own, apart from the
            /// btn_tech_A to btn_tech_F set. Their letters run only from A to B.
            /// </summary>
            public const string btn_techbuttonA_png = "btn_techbuttonA.png";
            public const string btn_techbuttonA_png_assetPath = "combat/art/selecttech/btn_techbuttonA.png";
            public const string btn_techbuttonB_png = "btn_techbuttonB.png";
            public const string btn_techbuttonB_png_assetPath = "combat/art/selecttech/btn_techbuttonB.png";
            /// <summary>
            /// btn_techimg01 to btn_techimg06 each have a B twin, twelve files in all, and their
            /// numbers carry a leading zero. For 4 the names are btn_techimg04.png and
            /// btn_techimg04B.png, with the B placed before the extension.
            /// </summary>
            public const string btn_techimg01_png = "btn_techimg01.png";
            public const string btn_techimg01_png_assetPath = "combat/art/selecttech/btn_techimg01.png";
            public const string btn_techimg01B_png = "btn_techimg01B.png";
            public const string btn_techimg01B_png_assetPath = "combat/art/selecttech/btn_techimg01B.png";
            public const string btn_techimg02_png = "btn_techimg02.png";
            public const string btn_techimg02_png_assetPath = "combat/art/selecttech/btn_techimg02.png";
            public const string btn_techimg02B_png = "btn_techimg02B.png";
            public const string btn_techimg02B_png_assetPath = "combat/art/selecttech/btn_techimg02B.png";
            public const string btn_techimg03_png = "btn_techimg03.png";
            public const string btn_techimg03_png_assetPath = "combat/art/selecttech/btn_techimg03.png";
            public const string btn_techimg03B_png = "btn_techimg03B.png";
            public const string btn_techimg03B_png_assetPath = "combat/art/selecttech/btn_techimg03B.png";
            public const string btn_techimg04_png = "btn_techimg04.png";
            public const string btn_techimg04_png_assetPath = "combat/art/selecttech/btn_techimg04.png";
            public const string btn_techimg04B_png = "btn_techimg04B.png";
            public const string btn_techimg04B_png_assetPath = "combat/art/selecttech/btn_techimg04B.png";
            public const string btn_techimg05_png = "btn_techimg05.png";
            public const string btn_techimg05_png_assetPath = "combat/art/selecttech/btn_techimg05.png";
            public const string btn_techimg05B_png = "btn_techimg05B.png";
            public const string btn_techimg05B_png_assetPath = "combat/art/selecttech/btn_techimg05B.png";
            public const string btn_techimg06_png = "btn_techimg06.png";
            public const string btn_techimg06_png_assetPath = "combat/art/selecttech/btn_techimg06.png";
            public const string btn_techimg06B_png = "btn_techimg06B.png";
            public const string btn_techimg06B_png_assetPath = "combat/art/selecttech/btn_techimg06B.png";
            /// <summary>
            /// The plain and _in images for each letter sit next to each other, with btn_tech_A_in
            /// right after btn_tech_A. btn_tech_hover follows btn_tech_F_in because h sorts after
            /// the single letters A to F.
            /// </summary>
            public const string btn_tech_A_png = "btn_tech_A.png";
            public const string btn_tech_A_png_assetPath = "combat/art/selecttech/btn_tech_A.png";
            public const string btn_tech_A_in_png = "btn_tech_A_in.png";
            public const string btn_tech_A_in_png_assetPath = "combat/art/selecttech/btn_tech_A_in.png";
            public const string btn_tech_B_png = "btn_tech_B.png";
            public const string btn_tech_B_png_assetPath = "combat/art/selecttech/btn_tech_B.png";
            public const string btn_tech_B_in_png = "btn_tech_B_in.png";
            public const string btn_tech_B_in_png_assetPath = "combat/art/selecttech/btn_tech_B_in.png";
            public const string btn_tech_C_png = "btn_tech_C.png";
            public const string btn_tech_C_png_assetPath = "combat/art/selecttech/btn_tech_C.png";
            public const string btn_tech_C_in_png = "btn_tech_C_in.png";
            public const string btn_tech_C_in_png_assetPath = "combat/art/selecttech/btn_tech_C_in.png";
            public const string btn_tech_D_png = "btn_tech_D.png";
            public const string btn_tech_D_png_assetPath = "combat/art/selecttech/btn_tech_D.png";
            public const string btn_tech_D_in_png = "btn_tech_D_in.png";
            public const string btn_tech_D_in_png_assetPath = "combat/art/selecttech/btn_tech_D_in.png";
            public const string btn_tech_E_png = "btn_tech_E.png";
            public const string btn_tech_E_png_assetPath = "combat/art/selecttech/btn_tech_E.png";
            public const string btn_tech_E_in_png = "btn_tech_E_in.png";
            public const string btn_tech_E_in_png_assetPath = "combat/art/selecttech/btn_tech_E_in.png";
            public const string btn_tech_F_png = "btn_tech_F.png";
            public const string btn_tech_F_png_assetPath = "combat/art/selecttech/btn_tech_F.png";
            public const string btn_tech_F_in_png = "btn_tech_F_in.png";
            public const string btn_tech_F_in_png_assetPath = "combat/art/selecttech/btn_tech_F_in.png";
            public const string btn_tech_hover_png = "btn_tech_hover.png";
            public const string btn_tech_hover_png_assetPath = "combat/art/selecttech/btn_tech_hover.png";
            public const string img_center_A_png = "img_center_A.png";
            public const string img_center_A_png_assetPath = "combat/art/selecttech/img_center_A.png";
            public const string img_center_B_png = "img_center_B.png";
            public const string img_center_B_png_assetPath = "combat/art/selecttech/img_center_B.png";
            public const string img_center_C_png = "img_center_C.png";
            public const string img_center_C_png_assetPath = "combat/art/selecttech/img_center_C.png";
            public const string img_center_D_png = "img_center_D.png";
            public const string img_center_D_png_assetPath = "combat/art/selecttech/img_center_D.png";
            public const string img_center_E_png = "img_center_E.png";
            public const string img_center_E_png_assetPath = "combat/art/selecttech/img_center_E.png";
            public const string img_center_F_png = "img_center_F.png";
            public const string img_center_F_png_assetPath = "combat/art/selecttech/img_center_F.png";
            public const string img_center_Luck_png = "img_center_Luck.png";
            public const string img_center_Luck_png_assetPath = "combat/art/selecttech/img_center_Luck.png";
            public const string img_combattexticon_01_png = "img_combattexticon_01.png";
            public const string img_combattexticon_01_png_assetPath = "combat/art/selecttech/img_combattexticon_01.png";
            /// <summary>
            /// Game-end art comes in victory and defeat forms: photo and title exist for both, and
            /// there is a second victory title, img_gameend_titlevictory2. The icons are numbered
            /// 01 to 03 with a leading zero, unlike the techbgdcircle set further down, which runs
            /// 1 to 4 without one.
            /// </summary>
            public const string img_gameend_icon01_png = "img_gameend_icon01.png";
            public const string img_gameend_icon01_png_assetPath = "combat/art/selecttech/img_gameend_icon01.png";
            public const string img_gameend_icon02_png = "img_gameend_icon02.png";
            public const string img_gameend_icon02_png_assetPath = "combat/art/selecttech/img_gameend_icon02.png";
            public const string img_gameend_icon03_png = "img_gameend_icon03.png";
            public const string img_gameend_icon03_png_assetPath = "combat/art/selecttech/img_gameend_icon03.png";
            public const string img_gameend_photodefeat_png = "img_gameend_photodefeat.png";
            public const string img_gameend_photodefeat_png_assetPath = "combat/art/selecttech/img_gameend_photodefeat.png";
            public const string img_gameend_photovictory_png = "img_gameend_photovictory.png";
            public const string img_gameend_photovictory_png_assetPath = "combat/art/selecttech/img_gameend_photovictory.png";
            public const string img_gameend_ti_png = "img_gameend_ti.png";
            public const string img_gameend_ti_png_assetPath = "combat/art/selecttech/img_gameend_ti.png";
            public const string img_gameend_titledefeat_png = "img_gameend_titledefeat.png";
            public const string img_gameend_titledefeat_png_assetPath = "combat/art/selecttech/img_gameend_titledefeat.png";
            public const string img_gameend_titlevictory_png = "img_gameend_titlevictory.png";
            public const string img_gameend_titlevictory_png_assetPath = "combat/art/selecttech/img_gameend_titlevictory.png";
            public const string img_gameend_titlevictory2_png = "img_gameend_titlevictory2.png";
            public const string img_gameend_titlevictory2_png_assetPath = "combat/art/selecttech/img_gameend_titlevictory2.png";
            public const string img_mainprogressbar_a_png = "img_mainprogressbar_a.png";
            public const string img_mainprogressbar_a_png_assetPath = "combat/art/selecttech/img_mainprogressbar_a.png";
            public const string img_mainprogressbar_b_png = "img_mainprogressbar_b.png";
            public const string img_mainprogressbar_b_png_assetPath = "combat/art/selecttech/img_mainprogressbar_b.png";
            public const string img_mainprogress_light_png = "img_mainprogress_light.png";
            public const string img_mainprogress_light_png_assetPath = "combat/art/selecttech/img_mainprogress_light.png";
            public const string img_tasklistcarda_png = "img_tasklistcarda.png";
            public const string img_tasklistcarda_png_assetPath = "combat/art/selecttech/img_tasklistcarda.png";
            public const string img_tasklistcarda_light_png = "img_tasklistcarda_light.png";
            public const string img_tasklistcarda_light_png_assetPath = "combat/art/selecttech/img_tasklistcarda_light.png";
            public const string img_tasklistcardb_png = "img_tasklistcardb.png";
            public const string img_tasklistcardb_png_assetPath = "combat/art/selecttech/img_tasklistcardb.png";
            public const string img_tasklistcardb_light_png = "img_tasklistcardb_light.png";
            public const string img_tasklistcardb_light_png_assetPath = "combat/art/selecttech/img_tasklistcardb_light.png";
            public const string img_tasklistcard_progress_png = "img_tasklistcard_progress.png";
            public const string img_tasklistcard_progress_png_assetPath = "combat/art/selecttech/img_tasklistcard_progress.png";
            public const string img_techbgdcircle1_png = "img_techbgdcircle1.png";
            public const string img_techbgdcircle1_png_assetPath = "combat/art/selecttech/img_techbgdcircle1.png";
            public const string img_techbgdcircle2_png = "img_techbgdcircle2.png";
            public const string img_techbgdcircle2_png_assetPath = "combat/art/selecttech/img_techbgdcircle2.png";
            public const string img_techbgdcircle3_png = "img_techbgdcircle3.png";
            public const string img_techbgdcircle3_png_assetPath = "combat/art/selecttech/img_techbgdcircle3.png";
            public const string img_techbgdcircle4_png = "img_techbgdcircle4.png";
            public const string img_techbgdcircle4_png_assetPath = "combat/art/selecttech/img_techbgdcircle4.png";
            /// <summary>
            /// The two select images differ only by the words false and true in their names. Their
            /// full paths are combat/art/selecttech/img_techselect_false.png and
            /// combat/art/selecttech/img_techselect_true.png.
            /// </summary>
            public const string img_techselect_false_png = "img_techselect_false.png";
            public const string img_techselect_false_png_assetPath = "combat/art/selecttech/img_techselect_false.png";
            public const string img_techselect_true_png = "img_techselect_true.png";
            public const string img_techselect_true_png_assetPath = "combat/art/selecttech/img_techselect_true.png";
            public const string txt_tech_A_png = "txt_tech_A.png";
            public const string txt_tech_A_png_assetPath = "combat/art/selecttech/txt_tech_A.png";
            public const string txt_tech_B_png = "txt_tech_B.png";
            public const string txt_tech_B_png_assetPath = "combat/art/selecttech/txt_tech_B.png";
            public const string txt_tech_C_png = "txt_tech_C.png";
            public const string txt_tech_C_png_assetPath = "combat/art/selecttech/txt_tech_C.png";
            public const string txt_tech_D_png = "txt_tech_D.png";
            public const string txt_tech_D_png_assetPath = "combat/art/selecttech/txt_tech_D.png";
            public const string txt_tech_E_png = "txt_tech_E.png";
            public const string txt_tech_E_png_assetPath = "combat/art/selecttech/txt_tech_E.png";
            public const string txt_tech_F_png = "txt_tech_F.png";
            public const string txt_tech_F_png_assetPath = "combat/art/selecttech/txt_tech_F.png";
            public const string txt_tech_Luck_png = "txt_tech_Luck.png";
            public const string txt_tech_Luck_png_assetPath = "combat/art/selecttech/txt_tech_Luck.png";
        }
        /// <summary>
        /// Holds the selection-window art under combat/art/selectwin.ab, the last group in this
        /// listing.
        /// </summary>
        public sealed class COMBAT_ART_SELECTWIN
        {
            public const string NAME = "combat/art/selectwin.ab";
            public const string bgd_Choose_png = "bgd_Choose.png";
            public const string bgd_Choose_png_assetPath = "combat/art/selectwin/bgd_Choose.png";
            public const string bgd_List_back_png = "bgd_List_back.png";
            public const string bgd_List_back_png_assetPath = "combat/art/selectwin/bgd_List_back.png";
            public const string bgd_List_oc_png = "bgd_List_oc.png";
            public const string bgd_List_oc_png_assetPath = "combat/art/selectwin/bgd_List_oc.png";
            public const string bgd_List_title_png = "bgd_List_title.png";
            public const string bgd_List_title_png_assetPath = "combat/art/selectwin/bgd_List_title.png";
            public const string bgd_List_tw_png = "bgd_List_tw.png";
            public const string bgd_List_tw_png_assetPath = "combat/art/selectwin/bgd_List_tw.png";
            public const string bgd_MainList_png = "bgd_MainList.png";
            public const string bgd_MainList_png_assetPath = "combat/art/selectwin/bgd_MainList.png";
            public const string bgd_ShowBottom_png = "bgd_ShowBottom.png";
            public const string bgd_ShowBottom_png_assetPath = "combat/art/selectwin/bgd_ShowBottom.png";
            public const string bgd_ShowTop_png = "bgd_ShowTop.png";
            public const string bgd_ShowTop_png_assetPath = "combat/art/selectwin/bgd_ShowTop.png";
            /// <summary>
            /// Btn_Cutout starts with a capital B yet sits between bgd_ShowTop and
            /// btn_riveshine_default, which shows that the order ignores case. Under plain ordinal
            /// ordering, where capitals come first, it would head the list. The capital is kept in
            /// both the identifier and the path, combat/art/selectwin/Btn_Cutout.png.
            /// </summary>
            public const string Btn_Cutout_png = "Btn_Cutout.png";
            public const string Btn_Cutout_png_assetPath = "combat/art/selectwin/Btn_Cutout.png";
            /// <summary>
            /// The two riveshine defaults differ by the word main in the middle of the name, not by
            /// a suffix. Their paths are combat/art/selectwin/btn_riveshine_default.png and
            /// combat/art/selectwin/btn_riveshine_main_default.png.
            /// </summary>
            public const string btn_riveshine_default_png = "btn_riveshine_default.png";
            public const string btn_riveshine_default_png_assetPath = "combat/art/selectwin/btn_riveshine_default.png";
            public const string btn_riveshine_main_default_png = "btn_riveshine_main_default.png";
            public const string btn_riveshine_main_default_png_assetPath = "combat/art/selectwin/btn_riveshine_main_default.png";
            public const string img_Goto_png = "img_Goto.png";
            public const string img_Goto_png_assetPath = "combat/art/selectwin/img_Goto.png";
            /// <summary>
            /// title_Choose and bgd_Choose share the word Choose with the same capital C. As
            /// elsewhere, each identifier is the file name with its dot turned into an underscore,
            /// and each path is combat/art/selectwin plus a slash and that name.
            /// </summary>
            public const string title_Choose_png = "title_Choose.png";
            public const string title_Choose_png_assetPath = "combat/art/selectwin/title_Choose.png";
        }
    }
}

/*
 * Maps the asset bundles of the combat area to string constants. Each nested sealed class stands
 * for one bundle and holds a NAME with the bundle's relative path, plus a bare file name and a
 * full asset path for every asset it lists. Nothing here loads or runs anything: callers read
 * these compile-time strings and pass them to whatever opens the bundles, so each string must
 * match the built bundle and asset names character for character. A full asset path is the bundle
 * NAME with its ".ab" removed, then a slash, then the file name, so the three values of an asset
 * stay consistent only when edited together. Being const, every value is copied into the code that
 * uses it at compile time, so a change takes effect there only after that code is rebuilt.
 */
namespace BrinoVex
{
	/// <summary>
	/// Asset Bundle
	/// </summary>
	public sealed partial class AB
	{
		/// <summary>
		/// path: Assets/App/ABRes/combat/art.ab
		/// </summary>
		public sealed class COMBAT_ART
		{
			/// <summary>
			/// Bundle path relative to the bundle root, with the .ab extension kept. Every
			/// assetPath below starts with this value minus ".ab": "combat/art.ab" gives the folder
			/// "combat/art", so "BackTex.png" becomes "combat/art/BackTex.png". Renaming the bundle
			/// means changing NAME and each assetPath in this class together.
			/// </summary>
			public const string NAME = "combat/art.ab";
			/// <summary>
			/// Each asset appears as a pair: the bare file name with its extension, and, in the
			/// _assetPath constant that follows, the same file under the bundle folder. The
			/// identifier is the file name with the dot turned into an underscore, so BackTex_png
			/// holds "BackTex.png"; the extension stays part of the string value. The bare name
			/// does not say which bundle it belongs to, so the class a constant sits in is what
			/// ties it to a bundle.
			/// </summary>
			public const string BackTex_png = "BackTex.png";
			public const string BackTex_png_assetPath = "combat/art/BackTex.png";
			public const string beijing_png = "beijing.png";
			public const string beijing_png_assetPath = "combat/art/beijing.png";
			public const string bgd_speakerprofiles_headerback_png = "bgd_speakerprofiles_headerback.png";
			public const string bgd_speakerprofiles_headerback_png_assetPath = "combat/art/bgd_speakerprofiles_headerback.png";
			/// <summary>
			/// This file name contains a space, which the identifier replaces with an underscore
			/// while the string keeps it: Bottom_2_png is "Bottom 2.png", not "Bottom_2.png".
			/// Rebuilding a file name from the identifier therefore gives a different string from
			/// the stored value, so use the constant itself. New_Material_mat below follows the
			/// same rule.
			/// </summary>
			public const string Bottom_2_png = "Bottom 2.png";
			public const string Bottom_2_png_assetPath = "combat/art/Bottom 2.png";
			public const string btn_cardmtype_png = "btn_cardmtype.png";
			public const string btn_cardmtype_png_assetPath = "combat/art/btn_cardmtype.png";
			public const string btn_rank_gflist_default_png = "btn_rank_gflist_default.png";
			public const string btn_rank_gflist_default_png_assetPath = "combat/art/btn_rank_gflist_default.png";
			public const string btn_rank_gflist_pressed_png = "btn_rank_gflist_pressed.png";
			public const string btn_rank_gflist_pressed_png_assetPath = "combat/art/btn_rank_gflist_pressed.png";
			public const string cardAdd_png = "cardAdd.png";
			public const string cardAdd_png_assetPath = "combat/art/cardAdd.png";
			public const string carddrawselect_png = "carddrawselect.png";
			public const string carddrawselect_png_assetPath = "combat/art/carddrawselect.png";
			public const string checkbox_readln_n_png = "checkbox_readln_n.png";
			public const string checkbox_readln_n_png_assetPath = "combat/art/checkbox_readln_n.png";
			public const string checkbox_readln_nhover_png = "checkbox_readln_nhover.png";
			public const string checkbox_readln_nhover_png_assetPath = "combat/art/checkbox_readln_nhover.png";
			public const string combatphotomask_png = "combatphotomask.png";
			public const string combatphotomask_png_assetPath = "combat/art/combatphotomask.png";
			/// <summary>
			/// Not every entry is an image. This one and several below end in .mat, and
			/// shdUI_shader ends in .shader, so the suffix on each identifier records the file type
			/// held in its string.
			/// </summary>
			public const string Game_Common_UI_mat = "Game_Common_UI.mat";
			public const string Game_Common_UI_mat_assetPath = "combat/art/Game_Common_UI.mat";
			public const string icon_deck_png = "icon_deck.png";
			public const string icon_deck_png_assetPath = "combat/art/icon_deck.png";
			public const string icon_mubei_png = "icon_mubei.png";
			public const string icon_mubei_png_assetPath = "combat/art/icon_mubei.png";
			public const string icon_yiciyuan_png = "icon_yiciyuan.png";
			public const string icon_yiciyuan_png_assetPath = "combat/art/icon_yiciyuan.png";
			public const string img_action_base_png = "img_action_base.png";
			public const string img_action_base_png_assetPath = "combat/art/img_action_base.png";
			/// <summary>
			/// Several images come as a plain file and a _low file, such as img_action_lvup.png and
			/// img_action_lvup_low.png. Each is its own constant, and nothing in this class chooses
			/// between them, so code that wants one form names it directly.
			/// </summary>
			public const string img_action_lvup_png = "img_action_lvup.png";
			public const string img_action_lvup_png_assetPath = "combat/art/img_action_lvup.png";
			public const string img_action_lvup_low_png = "img_action_lvup_low.png";
			public const string img_action_lvup_low_png_assetPath = "combat/art/img_action_lvup_low.png";
			public const string img_action_move_png = "img_action_move.png";
			public const string img_action_move_png_assetPath = "combat/art/img_action_move.png";
			public const string img_action_move_low_png = "img_action_move_low.png";
			public const string img_action_move_low_png_assetPath = "combat/art/img_action_move_low.png";
			public const string img_action_normal_png = "img_action_normal.png";
			public const string img_action_normal_png_assetPath = "combat/art/img_action_normal.png";
			public const string img_action_normal_low_png = "img_action_normal_low.png";
			public const string img_action_normal_low_png_assetPath = "combat/art/img_action_normal_low.png";
			public const string img_back_player_png = "img_back_player.png";
			public const string img_back_player_png_assetPath = "combat/art/img_back_player.png";
			public const string img_battle_off_png = "img_battle_off.png";
			public const string img_battle_off_png_assetPath = "combat/art/img_battle_off.png";
			public const string img_battle_on_png = "img_battle_on.png";
			public const string img_battle_on_png_assetPath = "combat/art/img_battle_on.png";
			public const string img_cardinfo_smalloutline_png = "img_cardinfo_smalloutline.png";
			public const string img_cardinfo_smalloutline_png_assetPath = "combat/art/img_cardinfo_smalloutline.png";
			public const string img_cardTroops_png = "img_cardTroops.png";
			public const string img_cardTroops_png_assetPath = "combat/art/img_cardTroops.png";
			public const string img_cardTroopsMin_png = "img_cardTroopsMin.png";
			public const string img_cardTroopsMin_png_assetPath = "combat/art/img_cardTroopsMin.png";
			public const string img_effcanatktoA_png = "img_effcanatktoA.png";
			public const string img_effcanatktoA_png_assetPath = "combat/art/img_effcanatktoA.png";
			public const string img_effcanatktoB_png = "img_effcanatktoB.png";
			public const string img_effcanatktoB_png_assetPath = "combat/art/img_effcanatktoB.png";
			public const string img_effwilldeath_png = "img_effwilldeath.png";
			public const string img_effwilldeath_png_assetPath = "combat/art/img_effwilldeath.png";
			public const string img_ene_off_png = "img_ene_off.png";
			public const string img_ene_off_png_assetPath = "combat/art/img_ene_off.png";
			public const string img_ene_on_png = "img_ene_on.png";
			public const string img_ene_on_png_assetPath = "combat/art/img_ene_on.png";
			public const string img_fightBack_png = "img_fightBack.png";
			public const string img_fightBack_png_assetPath = "combat/art/img_fightBack.png";
			public const string img_font_combat_png = "img_font_combat.png";
			public const string img_font_combat_png_assetPath = "combat/art/img_font_combat.png";
			public const string img_font_move_png = "img_font_move.png";
			public const string img_font_move_png_assetPath = "combat/art/img_font_move.png";
			public const string img_mask_png = "img_mask.png";
			public const string img_mask_png_assetPath = "combat/art/img_mask.png";
			public const string img_own_off_png = "img_own_off.png";
			public const string img_own_off_png_assetPath = "combat/art/img_own_off.png";
			public const string img_own_on_png = "img_own_on.png";
			public const string img_own_on_png_assetPath = "combat/art/img_own_on.png";
			public const string img_playerEff_png = "img_playerEff.png";
			public const string img_playerEff_png_assetPath = "combat/art/img_playerEff.png";
			public const string img_player_back_other_png = "img_player_back_other.png";
			public const string img_player_back_other_png_assetPath = "combat/art/img_player_back_other.png";
			public const string img_player_back_self_png = "img_player_back_self.png";
			public const string img_player_back_self_png_assetPath = "combat/art/img_player_back_self.png";
			public const string img_screenEff_png = "img_screenEff.png";
			public const string img_screenEff_png_assetPath = "combat/art/img_screenEff.png";
			public const string img_selectArrow_png = "img_selectArrow.png";
			public const string img_selectArrow_png_assetPath = "combat/art/img_selectArrow.png";
			public const string img_selectArrow_0_png = "img_selectArrow_0.png";
			public const string img_selectArrow_0_png_assetPath = "combat/art/img_selectArrow_0.png";
			public const string img_selectArrow_1_png = "img_selectArrow_1.png";
			public const string img_selectArrow_1_png_assetPath = "combat/art/img_selectArrow_1.png";
			public const string img_selectLine_png = "img_selectLine.png";
			public const string img_selectLine_png_assetPath = "combat/art/img_selectLine.png";
			public const string img_selectPoint_png = "img_selectPoint.png";
			public const string img_selectPoint_png_assetPath = "combat/art/img_selectPoint.png";
			public const string img_set_png = "img_set.png";
			public const string img_set_png_assetPath = "combat/art/img_set.png";
			public const string img_shop_leftitem01_selected_png = "img_shop_leftitem01_selected.png";
			public const string img_shop_leftitem01_selected_png_assetPath = "combat/art/img_shop_leftitem01_selected.png";
			public const string img_shop_leftlist_selectarrow_png = "img_shop_leftlist_selectarrow.png";
			public const string img_shop_leftlist_selectarrow_png_assetPath = "combat/art/img_shop_leftlist_selectarrow.png";
			public const string img_speakerprofiles_01_png = "img_speakerprofiles_01.png";
			public const string img_speakerprofiles_01_png_assetPath = "combat/art/img_speakerprofiles_01.png";
			public const string img_turnbattle_enemy_png = "img_turnbattle_enemy.png";
			public const string img_turnbattle_enemy_png_assetPath = "combat/art/img_turnbattle_enemy.png";
			public const string img_turnbattle_self_png = "img_turnbattle_self.png";
			public const string img_turnbattle_self_png_assetPath = "combat/art/img_turnbattle_self.png";
			public const string img_turnbgdaction_png = "img_turnbgdaction.png";
			public const string img_turnbgdaction_png_assetPath = "combat/art/img_turnbgdaction.png";
			public const string img_turnbgdbattleA_png = "img_turnbgdbattleA.png";
			public const string img_turnbgdbattleA_png_assetPath = "combat/art/img_turnbgdbattleA.png";
			public const string img_turnbgdbattleB_png = "img_turnbgdbattleB.png";
			public const string img_turnbgdbattleB_png_assetPath = "combat/art/img_turnbgdbattleB.png";
			public const string img_turnbgdlightenemy_png = "img_turnbgdlightenemy.png";
			public const string img_turnbgdlightenemy_png_assetPath = "combat/art/img_turnbgdlightenemy.png";
			public const string img_turnbgdlightenemy_1_png = "img_turnbgdlightenemy_1.png";
			public const string img_turnbgdlightenemy_1_png_assetPath = "combat/art/img_turnbgdlightenemy_1.png";
			public const string img_turnbgdlightself_png = "img_turnbgdlightself.png";
			public const string img_turnbgdlightself_png_assetPath = "combat/art/img_turnbgdlightself.png";
			public const string img_turnbgdlightself_1_png = "img_turnbgdlightself_1.png";
			public const string img_turnbgdlightself_1_png_assetPath = "combat/art/img_turnbgdlightself_1.png";
			public const string img_turnon_enemy_png = "img_turnon_enemy.png";
			public const string img_turnon_enemy_png_assetPath = "combat/art/img_turnon_enemy.png";
			public const string img_turnon_self_png = "img_turnon_self.png";
			public const string img_turnon_self_png_assetPath = "combat/art/img_turnon_self.png";
			public const string mat_screen_mat = "mat_screen.mat";
			public const string mat_screen_mat_assetPath = "combat/art/mat_screen.mat";
			public const string mtrconbatenemyicon_mat = "mtrconbatenemyicon.mat";
			public const string mtrconbatenemyicon_mat_assetPath = "combat/art/mtrconbatenemyicon.mat";
			public const string mtrconbatselficon_mat = "mtrconbatselficon.mat";
			public const string mtrconbatselficon_mat_assetPath = "combat/art/mtrconbatselficon.mat";
			public const string New_Material_mat = "New Material.mat";
			public const string New_Material_mat_assetPath = "combat/art/New Material.mat";
			public const string shdUI_shader = "shdUI.shader";
			public const string shdUI_shader_assetPath = "combat/art/shdUI.shader";
			public const string soilderenabled_png = "soilderenabled.png";
			public const string soilderenabled_png_assetPath = "combat/art/soilderenabled.png";
			public const string turntips_txt_png = "turntips_txt.png";
			public const string turntips_txt_png_assetPath = "combat/art/turntips_txt.png";
			/// <summary>
			/// The same holds for each base file and its _en file, such as turntips_txt.png and
			/// turntips_txt_en.png: they are two independent constants, and nothing here picks one
			/// of them for the caller.
			/// </summary>
			public const string turntips_txt_en_png = "turntips_txt_en.png";
			public const string turntips_txt_en_png_assetPath = "combat/art/turntips_txt_en.png";
			public const string turntip_battle_png = "turntip_battle.png";
			public const string turntip_battle_png_assetPath = "combat/art/turntip_battle.png";
			public const string turntip_battle_en_png = "turntip_battle_en.png";
			public const string turntip_battle_en_png_assetPath = "combat/art/turntip_battle_en.png";
			public const string turntip_main_png = "turntip_main.png";
			public const string turntip_main_png_assetPath = "combat/art/turntip_main.png";
			public const string turntip_main_en_png = "turntip_main_en.png";
			public const string turntip_main_en_png_assetPath = "combat/art/turntip_main_en.png";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/combatprefab.ab
		/// </summary>
		public sealed class COMBAT_COMBATPREFAB
		{
			/// <summary>
			/// Bundle of four prefabs; its asset paths all begin with "combat/combatprefab/".
			/// </summary>
			public const string NAME = "combat/combatprefab.ab";
			/// <summary>
			/// Prefab identifiers drop the extension, unlike the other entries: CombatPlant holds
			/// "CombatPlant.prefab", and there is no CombatPlant_prefab field. The string still
			/// carries ".prefab", and the asset path is "combat/combatprefab/" followed by that
			/// string.
			/// </summary>
			public const string CombatPlant = "CombatPlant.prefab";
			public const string CombatPlant_assetPath = "combat/combatprefab/CombatPlant.prefab";
			public const string pos_1 = "pos_1.prefab";
			public const string pos_1_assetPath = "combat/combatprefab/pos_1.prefab";
			public const string tran_xiedaiItem = "tran_xiedaiItem.prefab";
			public const string tran_xiedaiItem_assetPath = "combat/combatprefab/tran_xiedaiItem.prefab";
			public const string Troops_1 = "Troops_1.prefab";
			public const string Troops_1_assetPath = "combat/combatprefab/Troops_1.prefab";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/combatsceneprefab.ab
		/// </summary>
		public sealed class COMBAT_COMBATSCENEPREFAB
		{
			/// <summary>
			/// Another prefab-only bundle, separate from combat/combatprefab.ab and with its own
			/// NAME and its own path folder "combat/combatsceneprefab/".
			/// </summary>
			public const string NAME = "combat/combatsceneprefab.ab";
			/// <summary>
			/// Follows the same no-suffix rule as the prefabs above. CombatCard here is a prefab
			/// holding "CombatCard.prefab", distinct from CombatCard_fbx in COMBAT_MODEL, whose
			/// string is "CombatCard.fbx"; the two identifiers differ only by that suffix.
			/// </summary>
			public const string CardDeck = "CardDeck.prefab";
			public const string CardDeck_assetPath = "combat/combatsceneprefab/CardDeck.prefab";
			public const string CombatCard = "CombatCard.prefab";
			public const string CombatCard_assetPath = "combat/combatsceneprefab/CombatCard.prefab";
			public const string inLeftDesk = "inLeftDesk.prefab";
			public const string inLeftDesk_assetPath = "combat/combatsceneprefab/inLeftDesk.prefab";
			public const string playerJar = "playerJar.prefab";
			public const string playerJar_assetPath = "combat/combatsceneprefab/playerJar.prefab";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/debugtool.ab
		/// </summary>
		public sealed class COMBAT_DEBUGTOOL
		{
			/// <summary>
			/// Holds just one asset pair next to its NAME, a single prefab under
			/// "combat/debugtool/".
			/// </summary>
			public const string NAME = "combat/debugtool.ab";
			public const string Panle_DebugTool = "Panle_DebugTool.prefab";
			public const string Panle_DebugTool_assetPath = "combat/debugtool/Panle_DebugTool.prefab";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/dialogue.ab
		/// </summary>
		public sealed class COMBAT_DIALOGUE
		{
			/// <summary>
			/// Mixes five images with one prefab. The image identifiers end in _png, while
			/// Panle_Dialogue, being a prefab, has no suffix. All paths begin with
			/// "combat/dialogue/".
			/// </summary>
			public const string NAME = "combat/dialogue.ab";
			public const string img_icon_1_png = "img_icon_1.png";
			public const string img_icon_1_png_assetPath = "combat/dialogue/img_icon_1.png";
			public const string img_icon_name_png = "img_icon_name.png";
			public const string img_icon_name_png_assetPath = "combat/dialogue/img_icon_name.png";
			public const string img_kuang_1_png = "img_kuang_1.png";
			public const string img_kuang_1_png_assetPath = "combat/dialogue/img_kuang_1.png";
			public const string img_kuang_2_png = "img_kuang_2.png";
			public const string img_kuang_2_png_assetPath = "combat/dialogue/img_kuang_2.png";
			public const string img_kuang_3_png = "img_kuang_3.png";
			public const string img_kuang_3_png_assetPath = "combat/dialogue/img_kuang_3.png";
			public const string Panle_Dialogue = "Panle_Dialogue.prefab";
			public const string Panle_Dialogue_assetPath = "combat/dialogue/Panle_Dialogue.prefab";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/getcard.ab
		/// </summary>
		public sealed class COMBAT_GETCARD
		{
			/// <summary>
			/// Holds only the bundle name and no asset pairs, so the one value a caller can take
			/// from this class is "combat/getcard.ab". Adding an asset here means adding both the
			/// file-name constant and its _assetPath constant, with the path prefix
			/// "combat/getcard/".
			/// </summary>
			public const string NAME = "combat/getcard.ab";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/mat.ab
		/// </summary>
		public sealed class COMBAT_MAT
		{
			/// <summary>
			/// Holds nine materials: every string ends in .mat and every path begins with
			/// "combat/mat/".
			/// </summary>
			public const string NAME = "combat/mat.ab";
			public const string CardMaterial3_mat = "CardMaterial3.mat";
			public const string CardMaterial3_mat_assetPath = "combat/mat/CardMaterial3.mat";
			public const string CardOutMaterial3_mat = "CardOutMaterial3.mat";
			public const string CardOutMaterial3_mat_assetPath = "combat/mat/CardOutMaterial3.mat";
			public const string CombatEffLightParticle_mat = "CombatEffLightParticle.mat";
			public const string CombatEffLightParticle_mat_assetPath = "combat/mat/CombatEffLightParticle.mat";
			public const string CostShine_fightBack_mat = "CostShine_fightBack.mat";
			public const string CostShine_fightBack_mat_assetPath = "combat/mat/CostShine_fightBack.mat";
			/// <summary>
			/// CostShine_fight_1 through CostShine_fight_4 are four separate constants. No array or
			/// index maps a number to them, so code that chooses one by number must spell out each
			/// name.
			/// </summary>
			public const string CostShine_fight_1_mat = "CostShine_fight_1.mat";
			public const string CostShine_fight_1_mat_assetPath = "combat/mat/CostShine_fight_1.mat";
			public const string CostShine_fight_2_mat = "CostShine_fight_2.mat";
			public const string CostShine_fight_2_mat_assetPath = "combat/mat/CostShine_fight_2.mat";
			public const string CostShine_fight_3_mat = "CostShine_fight_3.mat";
			public const string CostShine_fight_3_mat_assetPath = "combat/mat/CostShine_fight_3.mat";
			public const string CostShine_fight_4_mat = "CostShine_fight_4.mat";
			public const string CostShine_fight_4_mat_assetPath = "combat/mat/CostShine_fight_4.mat";
			public const string Custom_Back_mat = "Custom_Back.mat";
			public const string Custom_Back_mat_assetPath = "combat/mat/Custom_Back.mat";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/model.ab
		/// </summary>
		public sealed class COMBAT_MODEL
		{
			/// <summary>
			/// Mixes textures (.png and .jpg), models (.fbx), materials, an animation clip, a mesh
			/// and prefabs under the folder "combat/model". Only the identifier suffix, or its
			/// absence for prefabs, tells their types apart in code.
			/// </summary>
			public const string NAME = "combat/model.ab";
			public const string ActiveLightTex_png = "ActiveLightTex.png";
			public const string ActiveLightTex_png_assetPath = "combat/model/ActiveLightTex.png";
			/// <summary>
			/// This texture is a .jpg and its identifier ends in _jpg. The next entry,
			/// AM153_020_candle_color_png, therefore differs from it in both identifier and file
			/// type, even though the stem before the number pattern looks alike.
			/// </summary>
			public const string AM153_007_candle_color_jpg = "AM153_007_candle_color.jpg";
			public const string AM153_007_candle_color_jpg_assetPath = "combat/model/AM153_007_candle_color.jpg";
			public const string AM153_020_candle_color_png = "AM153_020_candle_color.png";
			public const string AM153_020_candle_color_png_assetPath = "combat/model/AM153_020_candle_color.png";
			public const string anim_UV_anim = "anim_UV.anim";
			public const string anim_UV_anim_assetPath = "combat/model/anim_UV.anim";
			public const string asd_fbx = "asd.fbx";
			public const string asd_fbx_assetPath = "combat/model/asd.fbx";
			public const string Cardback_fbx = "Cardback.fbx";
			public const string Cardback_fbx_assetPath = "combat/model/Cardback.fbx";
			/// <summary>
			/// Prefab entries in this bundle follow the no-suffix rule too, so cardNunber holds
			/// "cardNunber.prefab". The same applies to CombatDesktop, desk13,
			/// EgyptianTomb02_Variant, tran_turnend and turnend_old below.
			/// </summary>
			public const string cardNunber = "cardNunber.prefab";
			public const string cardNunber_assetPath = "combat/model/cardNunber.prefab";
			public const string cardoutline3_png = "cardoutline3.png";
			public const string cardoutline3_png_assetPath = "combat/model/cardoutline3.png";
			public const string cardoutlineN3_png = "cardoutlineN3.png";
			public const string cardoutlineN3_png_assetPath = "combat/model/cardoutlineN3.png";
			public const string cardoutlineS3_png = "cardoutlineS3.png";
			public const string cardoutlineS3_png_assetPath = "combat/model/cardoutlineS3.png";
			public const string CombatCard_fbx = "CombatCard.fbx";
			public const string CombatCard_fbx_assetPath = "combat/model/CombatCard.fbx";
			public const string CombatCardDestroy_fbx = "CombatCardDestroy.fbx";
			public const string CombatCardDestroy_fbx_assetPath = "combat/model/CombatCardDestroy.fbx";
			public const string combatcardoutline_png = "combatcardoutline.png";
			public const string combatcardoutline_png_assetPath = "combat/model/combatcardoutline.png";
			public const string combatcardoutlineA_png = "combatcardoutlineA.png";
			public const string combatcardoutlineA_png_assetPath = "combat/model/combatcardoutlineA.png";
			public const string combatcardoutlineB_png = "combatcardoutlineB.png";
			public const string combatcardoutlineB_png_assetPath = "combat/model/combatcardoutlineB.png";
			public const string combatcardoutlinenormalA_png = "combatcardoutlinenormalA.png";
			public const string combatcardoutlinenormalA_png_assetPath = "combat/model/combatcardoutlinenormalA.png";
			public const string combatcardoutlinenormalB_png = "combatcardoutlinenormalB.png";
			public const string combatcardoutlinenormalB_png_assetPath = "combat/model/combatcardoutlinenormalB.png";
			public const string combatcardoutlinespecularA_png = "combatcardoutlinespecularA.png";
			public const string combatcardoutlinespecularA_png_assetPath = "combat/model/combatcardoutlinespecularA.png";
			public const string combatcardoutlinespecularB_png = "combatcardoutlinespecularB.png";
			public const string combatcardoutlinespecularB_png_assetPath = "combat/model/combatcardoutlinespecularB.png";
			public const string CombatCard_MultipleS_fbx = "CombatCard_MultipleS.fbx";
			public const string CombatCard_MultipleS_fbx_assetPath = "combat/model/CombatCard_MultipleS.fbx";
			public const string CombatCard_Single_fbx = "CombatCard_Single.fbx";
			public const string CombatCard_Single_fbx_assetPath = "combat/model/CombatCard_Single.fbx";
			public const string CombatDesktop = "CombatDesktop.prefab";
			public const string CombatDesktop_assetPath = "combat/model/CombatDesktop.prefab";
			public const string CombatSoldierCard_fbx = "CombatSoldierCard.fbx";
			public const string CombatSoldierCard_fbx_assetPath = "combat/model/CombatSoldierCard.fbx";
			public const string CombatSummon_mat = "CombatSummon.mat";
			public const string CombatSummon_mat_assetPath = "combat/model/CombatSummon.mat";
			public const string CombatTech_fbx = "CombatTech.fbx";
			public const string CombatTech_fbx_assetPath = "combat/model/CombatTech.fbx";
			public const string CombatTechTexture_png = "CombatTechTexture.png";
			public const string CombatTechTexture_png_assetPath = "combat/model/CombatTechTexture.png";
			public const string Dead_fbx = "Dead.fbx";
			public const string Dead_fbx_assetPath = "combat/model/Dead.fbx";
			public const string desk13 = "desk13.prefab";
			public const string desk13_assetPath = "combat/model/desk13.prefab";
			public const string EgyptianTomb02_Variant = "EgyptianTomb02_Variant.prefab";
			public const string EgyptianTomb02_Variant_assetPath = "combat/model/EgyptianTomb02_Variant.prefab";
			public const string end_fbx = "end.fbx";
			public const string end_fbx_assetPath = "combat/model/end.fbx";
			public const string end2_fbx = "end2.fbx";
			public const string end2_fbx_assetPath = "combat/model/end2.fbx";
			public const string light_fbx = "light.fbx";
			public const string light_fbx_assetPath = "combat/model/light.fbx";
			public const string mat_asd_mat = "mat_asd.mat";
			public const string mat_asd_mat_assetPath = "combat/model/mat_asd.mat";
			public const string mtrCardpackagelight_mat = "mtrCardpackagelight.mat";
			public const string mtrCardpackagelight_mat_assetPath = "combat/model/mtrCardpackagelight.mat";
			public const string mtrCastle_mat = "mtrCastle.mat";
			public const string mtrCastle_mat_assetPath = "combat/model/mtrCastle.mat";
			public const string mtrCombatActLight_mat = "mtrCombatActLight.mat";
			public const string mtrCombatActLight_mat_assetPath = "combat/model/mtrCombatActLight.mat";
			public const string mtrCombatDesktop1_mat = "mtrCombatDesktop1.mat";
			public const string mtrCombatDesktop1_mat_assetPath = "combat/model/mtrCombatDesktop1.mat";
			public const string mtrCombatDesktop2_mat = "mtrCombatDesktop2.mat";
			public const string mtrCombatDesktop2_mat_assetPath = "combat/model/mtrCombatDesktop2.mat";
			public const string mtrCombatShadow_mat = "mtrCombatShadow.mat";
			public const string mtrCombatShadow_mat_assetPath = "combat/model/mtrCombatShadow.mat";
			public const string mtrCombatTech_mat = "mtrCombatTech.mat";
			public const string mtrCombatTech_mat_assetPath = "combat/model/mtrCombatTech.mat";
			public const string mtrCombatTech_1_mat = "mtrCombatTech_1.mat";
			public const string mtrCombatTech_1_mat_assetPath = "combat/model/mtrCombatTech_1.mat";
			public const string mtrOtherWorldDoor_mat = "mtrOtherWorldDoor.mat";
			public const string mtrOtherWorldDoor_mat_assetPath = "combat/model/mtrOtherWorldDoor.mat";
			/// <summary>
			/// mubei appears three times with different extensions (.fbx, .mat, .png), and turnend
			/// does the same further down. The suffixes _fbx, _mat and _png are what keep these
			/// identifiers distinct, and each string must keep its extension to name the right
			/// file.
			/// </summary>
			public const string mubei_fbx = "mubei.fbx";
			public const string mubei_fbx_assetPath = "combat/model/mubei.fbx";
			public const string mubei_mat = "mubei.mat";
			public const string mubei_mat_assetPath = "combat/model/mubei.mat";
			public const string mubei_png = "mubei.png";
			public const string mubei_png_assetPath = "combat/model/mubei.png";
			/// <summary>
			/// The only .mesh entry; its identifier ends in _mesh, following the same suffix rule
			/// as the textures and models.
			/// </summary>
			public const string playerHPCircle_mesh = "playerHPCircle.mesh";
			public const string playerHPCircle_mesh_assetPath = "combat/model/playerHPCircle.mesh";
			public const string tran_turnend = "tran_turnend.prefab";
			public const string tran_turnend_assetPath = "combat/model/tran_turnend.prefab";
			public const string turnend_fbx = "turnend.fbx";
			public const string turnend_fbx_assetPath = "combat/model/turnend.fbx";
			public const string turnend_mat = "turnend.mat";
			public const string turnend_mat_assetPath = "combat/model/turnend.mat";
			public const string turnend_png = "turnend.png";
			public const string turnend_png_assetPath = "combat/model/turnend.png";
			public const string turnend_old = "turnend_old.prefab";
			public const string turnend_old_assetPath = "combat/model/turnend_old.prefab";
			/// <summary>
			/// Non-ASCII file name that contains a space. The identifier adds a leading underscore
			/// and turns the space into an underscore, while the string keeps the original
			/// characters. Code that stores or compares this value must keep the text exactly,
			/// since any change of encoding or normalization produces a different string.
			/// </summary>
			public const string _图层_15_png = "图层 15.png";
			public const string _图层_15_png_assetPath = "combat/model/图层 15.png";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/art/atkrange.ab
		/// </summary>
		public sealed class COMBAT_ART_ATKRANGE
		{
			/// <summary>
			/// This bundle's NAME sits inside the art folder, so its asset paths begin with
			/// "combat/art/atkrange/". That path also starts with "combat/art/", the folder
			/// COMBAT_ART uses. Matching a path to a bundle by prefix would therefore have to test
			/// the longer folder first, or "combat/art/atkrange/atkaim.png" would seem to belong to
			/// combat/art.ab.
			/// </summary>
			public const string NAME = "combat/art/atkrange.ab";
			/// <summary>
			/// atkaim has no number, and atkaim1 to atkaim4 follow it, so this group holds five
			/// images in all.
			/// </summary>
			public const string atkaim_png = "atkaim.png";
			public const string atkaim_png_assetPath = "combat/art/atkrange/atkaim.png";
			public const string atkaim1_png = "atkaim1.png";
			public const string atkaim1_png_assetPath = "combat/art/atkrange/atkaim1.png";
			public const string atkaim2_png = "atkaim2.png";
			public const string atkaim2_png_assetPath = "combat/art/atkrange/atkaim2.png";
			public const string atkaim3_png = "atkaim3.png";
			public const string atkaim3_png_assetPath = "combat/art/atkrange/atkaim3.png";
			public const string atkaim4_png = "atkaim4.png";
			public const string atkaim4_png_assetPath = "combat/art/atkrange/atkaim4.png";
			public const string AttackRangeManage = "AttackRangeManage.prefab";
			public const string AttackRangeManage_assetPath = "combat/art/atkrange/AttackRangeManage.prefab";
			public const string beam_atkRange_mat = "beam_atkRange.mat";
			public const string beam_atkRange_mat_assetPath = "combat/art/atkrange/beam_atkRange.mat";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/art/cardinfo.ab
		/// </summary>
		public sealed class COMBAT_ART_CARDINFO
		{
			/// <summary>
			/// Also nested under "combat/art/": eight images whose paths begin with
			/// "combat/art/cardinfo/", with the same prefix overlap as the atkrange bundle above.
			/// </summary>
			public const string NAME = "combat/art/cardinfo.ab";
			public const string btn_setting_lr_png = "btn_setting_lr.png";
			public const string btn_setting_lr_png_assetPath = "combat/art/cardinfo/btn_setting_lr.png";
			public const string img_close_png = "img_close.png";
			public const string img_close_png_assetPath = "combat/art/cardinfo/img_close.png";
			public const string img_gains_centback_png = "img_gains_centback.png";
			public const string img_gains_centback_png_assetPath = "combat/art/cardinfo/img_gains_centback.png";
			public const string img_icon_0_png = "img_icon_0.png";
			public const string img_icon_0_png_assetPath = "combat/art/cardinfo/img_icon_0.png";
			public const string img_kuang_hand_png = "img_kuang_hand.png";
			public const string img_kuang_hand_png_assetPath = "combat/art/cardinfo/img_kuang_hand.png";
			public const string img_line_png = "img_line.png";
			public const string img_line_png_assetPath = "combat/art/cardinfo/img_line.png";
			public const string img_selectkuang_png = "img_selectkuang.png";
			public const string img_selectkuang_png_assetPath = "combat/art/cardinfo/img_selectkuang.png";
			public const string img_tubiao_png = "img_tubiao.png";
			public const string img_tubiao_png_assetPath = "combat/art/cardinfo/img_tubiao.png";
		}

		/// <summary>
		/// path: Assets/App/ABRes/combat/art/combatselect.ab
		/// </summary>
		public sealed class COMBAT_ART_COMBATSELECT
		{
			/// <summary>
			/// Holds one animator controller, four .anim clips and six select-point images. All
			/// paths begin with "combat/art/combatselect/", a third folder nested under combat/art.
			/// </summary>
			public const string NAME = "combat/art/combatselect.ab";
			public const string anim_selectHint_controller = "anim_selectHint.controller";
			public const string anim_selectHint_controller_assetPath = "combat/art/combatselect/anim_selectHint.controller";
			/// <summary>
			/// The strings keep the file spelling exactly as written, selectHint_idel and
			/// selectHint_lockIdel, so a lookup has to use that spelling to match.
			/// </summary>
			public const string selectHint_idel_anim = "selectHint_idel.anim";
			public const string selectHint_idel_anim_assetPath = "combat/art/combatselect/selectHint_idel.anim";
			public const string selectHint_lock_anim = "selectHint_lock.anim";
			public const string selectHint_lock_anim_assetPath = "combat/art/combatselect/selectHint_lock.anim";
			public const string selectHint_lockIdel_anim = "selectHint_lockIdel.anim";
			public const string selectHint_lockIdel_anim_assetPath = "combat/art/combatselect/selectHint_lockIdel.anim";
			public const string selectHint_unlock_anim = "selectHint_unlock.anim";
			public const string selectHint_unlock_anim_assetPath = "combat/art/combatselect/selectHint_unlock.anim";
			/// <summary>
			/// There are two selectpoint images and four selectpointout images. The number is part
			/// of each file name, and no shared constant lists them, so each is named one by one.
			/// </summary>
			public const string selectpoint1_png = "selectpoint1.png";
			public const string selectpoint1_png_assetPath = "combat/art/combatselect/selectpoint1.png";
			public const string selectpoint2_png = "selectpoint2.png";
			public const string selectpoint2_png_assetPath = "combat/art/combatselect/selectpoint2.png";
			public const string selectpointout1_png = "selectpointout1.png";
			public const string selectpointout1_png_assetPath = "combat/art/combatselect/selectpointout1.png";
			public const string selectpointout2_png = "selectpointout2.png";
			public const string selectpointout2_png_assetPath = "combat/art/combatselect/selectpointout2.png";
			public const string selectpointout3_png = "selectpointout3.png";
			public const string selectpointout3_png_assetPath = "combat/art/combatselect/selectpointout3.png";
			public const string selectpointout4_png = "selectpointout4.png";
			public const string selectpointout4_png_assetPath = "combat/art/combatselect/selectpointout4.png";
		}
	}
}

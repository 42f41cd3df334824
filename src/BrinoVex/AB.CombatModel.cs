/*
 * Holds string constants that name packed resource bundles and the files packed inside them, with
 * one nested class per bundle inside AB. Each nested class has a NAME ending in ".ab" and, for
 * each file, two constants: the bare file name and an assetPath. The assetPath is NAME with ".ab"
 * removed, then a slash, then that file name. There are no methods and no run-time state; callers
 * read the constants directly. Because they are const, their values are copied into any code
 * compiled against them, so changing a value means rebuilding that code too.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// The class name is NAME's directory part in upper case, with '/' turned into '_'.
        /// Example: "combat/getcard/texture/sword_4.ab" drops ".ab" to give
        /// "combat/getcard/texture/sword_4". Adding "/Sword4_albedo.png" then gives exactly the
        /// assetPath on the albedo entry below.
        /// </summary>
        public sealed class COMBAT_GETCARD_TEXTURE_SWORD_4
        {
            /// <summary>
            /// The other paths in this class are typed out, not computed from this value. Renaming
            /// the bundle therefore means editing every _assetPath literal in the class by hand, or
            /// they will point into the old directory.
            /// </summary>
            public const string NAME = "combat/getcard/texture/sword_4.ab";
            /// <summary>
            /// The identifier is the file name with '.' turned into '_' (Sword4_albedo.png becomes
            /// Sword4_albedo_png). The value stays the bare file name with no directory, which is
            /// all that tells it apart from the _assetPath twin below.
            /// </summary>
            public const string Sword4_albedo_png = "Sword4_albedo.png";
            public const string Sword4_albedo_png_assetPath = "combat/getcard/texture/sword_4/Sword4_albedo.png";
            public const string Sword4_ao_png = "Sword4_ao.png";
            public const string Sword4_ao_png_assetPath = "combat/getcard/texture/sword_4/Sword4_ao.png";
            public const string Sword4_normal_png = "Sword4_normal.png";
            public const string Sword4_normal_png_assetPath = "combat/getcard/texture/sword_4/Sword4_normal.png";
            public const string Sword4_specular_png = "Sword4_specular.png";
            public const string Sword4_specular_png_assetPath = "combat/getcard/texture/sword_4/Sword4_specular.png";
            /// <summary>
            /// This material's stem is "Sword_4Mat", with an underscore, while the textures above
            /// use "Sword4" without one. Each lookup must use the exact string held here, since the
            /// file names are not derived from one shared stem.
            /// </summary>
            public const string Sword_4Mat_mat = "Sword_4Mat.mat";
            public const string Sword_4Mat_mat_assetPath = "combat/getcard/texture/sword_4/Sword_4Mat.mat";
        }
        /// <summary>
        /// A two-file bundle of .tga images. The same NAME-to-path rule applies:
        /// "combat/getcard/texture/trail.ab" becomes "combat/getcard/texture/trail/" followed by
        /// the file name.
        /// </summary>
        public sealed class COMBAT_GETCARD_TEXTURE_TRAIL
        {
            public const string NAME = "combat/getcard/texture/trail.ab";
            /// <summary>
            /// The numbers 002 and 009 are part of the file names and are kept zero-padded in the
            /// values. Lookups must use these exact strings, not the numbers alone.
            /// </summary>
            public const string fx_trail_002_tga = "fx_trail_002.tga";
            public const string fx_trail_002_tga_assetPath = "combat/getcard/texture/trail/fx_trail_002.tga";
            public const string fx_trail_009_tga = "fx_trail_009.tga";
            public const string fx_trail_009_tga_assetPath = "combat/getcard/texture/trail/fx_trail_009.tga";
        }
        /// <summary>
        /// Animation clips and one controller. Several clips come in pairs that differ by a suffix,
        /// such as toCost and toCost_idel, or toFight_info and toFight_info_idel. Each pair member
        /// is its own file with its own constants, and no collection links the pairs.
        /// </summary>
        public sealed class COMBAT_MODEL_CAMERAANIM
        {
            public const string NAME = "combat/model/cameraanim.ab";
            /// <summary>
            /// The value keeps the spelling "cameraIdel" with a capital I. Any string comparison
            /// against this name must match that case, and the stem differs from the lower-case
            /// "_idel" suffix used by the clips further down.
            /// </summary>
            public const string cameraIdel_anim = "cameraIdel.anim";
            public const string cameraIdel_anim_assetPath = "combat/model/cameraanim/cameraIdel.anim";
            /// <summary>
            /// The file name holds a space: "Main Camera.controller". In the identifier the space
            /// becomes '_', like the dot, giving Main_Camera_controller. The value and the path
            /// keep the space, so a lookup needs the space and not an underscore.
            /// </summary>
            public const string Main_Camera_controller = "Main Camera.controller";
            public const string Main_Camera_controller_assetPath = "combat/model/cameraanim/Main Camera.controller";
            /// <summary>
            /// The value is spelled "toCemterp" and must be used exactly as stored.
            /// </summary>
            public const string toCemterp_anim = "toCemterp.anim";
            public const string toCemterp_anim_assetPath = "combat/model/cameraanim/toCemterp.anim";
            public const string toCost_anim = "toCost.anim";
            public const string toCost_anim_assetPath = "combat/model/cameraanim/toCost.anim";
            public const string toCost_detail_anim = "toCost_detail.anim";
            public const string toCost_detail_anim_assetPath = "combat/model/cameraanim/toCost_detail.anim";
            public const string toCost_detail_idel_anim = "toCost_detail_idel.anim";
            public const string toCost_detail_idel_anim_assetPath = "combat/model/cameraanim/toCost_detail_idel.anim";
            public const string toCost_idel_anim = "toCost_idel.anim";
            public const string toCost_idel_anim_assetPath = "combat/model/cameraanim/toCost_idel.anim";
            public const string toExchange_anim = "toExchange.anim";
            public const string toExchange_anim_assetPath = "combat/model/cameraanim/toExchange.anim";
            public const string toFight_anim = "toFight.anim";
            public const string toFight_anim_assetPath = "combat/model/cameraanim/toFight.anim";
            public const string toFight_idel_anim = "toFight_idel.anim";
            public const string toFight_idel_anim_assetPath = "combat/model/cameraanim/toFight_idel.anim";
            public const string toFight_info_anim = "toFight_info.anim";
            public const string toFight_info_anim_assetPath = "combat/model/cameraanim/toFight_info.anim";
            public const string toFight_info_idel_anim = "toFight_info_idel.anim";
            public const string toFight_info_idel_anim_assetPath = "combat/model/cameraanim/toFight_info_idel.anim";
            public const string toFight_stage_anim = "toFight_stage.anim";
            public const string toFight_stage_anim_assetPath = "combat/model/cameraanim/toFight_stage.anim";
            /// <summary>
            /// This pairs with toFight_stage above, but the suffix is spelled "_iedl" rather than
            /// the "_idel" used by the other pairs. Code that builds clip names by adding "_idel"
            /// to a base name would not reach this file, so refer to the constant itself.
            /// </summary>
            public const string toFight_stage_iedl_anim = "toFight_stage_iedl.anim";
            public const string toFight_stage_iedl_anim_assetPath = "combat/model/cameraanim/toFight_stage_iedl.anim";
            public const string toGroup_anim = "toGroup.anim";
            public const string toGroup_anim_assetPath = "combat/model/cameraanim/toGroup.anim";
            public const string toWarp_anim = "toWarp.anim";
            public const string toWarp_anim_assetPath = "combat/model/cameraanim/toWarp.anim";
        }
        /// <summary>
        /// The largest bundle here, mixing textures, materials, meshes, fbx models and prefabs. Its
        /// directory "combat/model/combata02/" is also the start of every path in
        /// COMBAT_MODEL_COMBATA02_BUILDINGS further down. A test of "starts with this directory"
        /// would therefore match files from both bundles; compare the full directory instead.
        /// </summary>
        public sealed class COMBAT_MODEL_COMBATA02
        {
            public const string NAME = "combat/model/combata02.ab";
            public const string btn_combatcommonbox_png = "btn_combatcommonbox.png";
            public const string btn_combatcommonbox_png_assetPath = "combat/model/combata02/btn_combatcommonbox.png";
            /// <summary>
            /// For .prefab files the identifier leaves the extension out: Canvas_3D holds
            /// "Canvas_3D.prefab". Every other file type keeps its extension as a suffix such as
            /// _png or _mat. So when an identifier has no type suffix, the value ends in ".prefab".
            /// </summary>
            public const string Canvas_3D = "Canvas_3D.prefab";
            public const string Canvas_3D_assetPath = "combat/model/combata02/Canvas_3D.prefab";
            /// <summary>
            /// Here the "_1" in the identifier comes from an underscore already in the file name,
            /// "Canvas_3D_1.prefab". In deskA01castlefloor_1_mat below, the "_1" comes from a
            /// space. Read the value, not the identifier, to know which.
            /// </summary>
            public const string Canvas_3D_1 = "Canvas_3D_1.prefab";
            public const string Canvas_3D_1_assetPath = "combat/model/combata02/Canvas_3D_1.prefab";
            public const string CombatDesktop_A02_fbx = "CombatDesktop_A02.fbx";
            public const string CombatDesktop_A02_fbx_assetPath = "combat/model/combata02/CombatDesktop_A02.fbx";
            public const string CombatDesktop_A02Out_fbx = "CombatDesktop_A02Out.fbx";
            public const string CombatDesktop_A02Out_fbx_assetPath = "combat/model/combata02/CombatDesktop_A02Out.fbx";
            public const string CombatDesktop_buildings = "CombatDesktop_buildings.prefab";
            public const string CombatDesktop_buildings_assetPath = "combat/model/combata02/CombatDesktop_buildings.prefab";
            public const string commonbox_fbx = "commonbox.fbx";
            public const string commonbox_fbx_assetPath = "combat/model/combata02/commonbox.fbx";
            public const string commonbox_mat = "commonbox.mat";
            public const string commonbox_mat_assetPath = "combat/model/combata02/commonbox.mat";
            public const string deskA01castlecolor_png = "deskA01castlecolor.png";
            public const string deskA01castlecolor_png_assetPath = "combat/model/combata02/deskA01castlecolor.png";
            /// <summary>
            /// The file name "deskA01castlefloor 1.mat" holds a space before the 1, kept in both
            /// value and path. A second file named with an underscore there would map to the same
            /// identifier, so adding one would need a different constant name.
            /// </summary>
            public const string deskA01castlefloor_1_mat = "deskA01castlefloor 1.mat";
            public const string deskA01castlefloor_1_mat_assetPath = "combat/model/combata02/deskA01castlefloor 1.mat";
            public const string deskA01castlefloor_mat = "deskA01castlefloor.mat";
            public const string deskA01castlefloor_mat_assetPath = "combat/model/combata02/deskA01castlefloor.mat";
            public const string deskA01castlefloor1_png = "deskA01castlefloor1.png";
            public const string deskA01castlefloor1_png_assetPath = "combat/model/combata02/deskA01castlefloor1.png";
            public const string deskA01castlefloor1_specular_png = "deskA01castlefloor1_specular.png";
            public const string deskA01castlefloor1_specular_png_assetPath = "combat/model/combata02/deskA01castlefloor1_specular.png";
            public const string deskA01castlefloor2_png = "deskA01castlefloor2.png";
            public const string deskA01castlefloor2_png_assetPath = "combat/model/combata02/deskA01castlefloor2.png";
            public const string deskA01castlefloor2_specular_png = "deskA01castlefloor2_specular.png";
            public const string deskA01castlefloor2_specular_png_assetPath = "combat/model/combata02/deskA01castlefloor2_specular.png";
            public const string deskA01castlefloornormal_png = "deskA01castlefloornormal.png";
            public const string deskA01castlefloornormal_png_assetPath = "combat/model/combata02/deskA01castlefloornormal.png";
            public const string deskA01castlenormal_png = "deskA01castlenormal.png";
            public const string deskA01castlenormal_png_assetPath = "combat/model/combata02/deskA01castlenormal.png";
            public const string deskA01castlespecular_png = "deskA01castlespecular.png";
            public const string deskA01castlespecular_png_assetPath = "combat/model/combata02/deskA01castlespecular.png";
            public const string deskA01house_mat = "deskA01house.mat";
            public const string deskA01house_mat_assetPath = "combat/model/combata02/deskA01house.mat";
            public const string deskA01outscene_mat = "deskA01outscene.mat";
            public const string deskA01outscene_mat_assetPath = "combat/model/combata02/deskA01outscene.mat";
            public const string deskA01tree_mat = "deskA01tree.mat";
            public const string deskA01tree_mat_assetPath = "combat/model/combata02/deskA01tree.mat";
            public const string deskA01treeout_mat = "deskA01treeout.mat";
            public const string deskA01treeout_mat_assetPath = "combat/model/combata02/deskA01treeout.mat";
            public const string diffuse_3_mat = "diffuse_3.mat";
            public const string diffuse_3_mat_assetPath = "combat/model/combata02/diffuse_3.mat";
            /// <summary>
            /// Three .mesh entries share the Endturn stem: Button, Roll and Sand. Each is a
            /// separate file with its own name and path pair.
            /// </summary>
            public const string EndturnButton_mesh = "EndturnButton.mesh";
            public const string EndturnButton_mesh_assetPath = "combat/model/combata02/EndturnButton.mesh";
            public const string endturnicon_png = "endturnicon.png";
            public const string endturnicon_png_assetPath = "combat/model/combata02/endturnicon.png";
            public const string EndturnRoll_mesh = "EndturnRoll.mesh";
            public const string EndturnRoll_mesh_assetPath = "combat/model/combata02/EndturnRoll.mesh";
            public const string EndturnSand_mesh = "EndturnSand.mesh";
            public const string EndturnSand_mesh_assetPath = "combat/model/combata02/EndturnSand.mesh";
            public const string house_png = "house.png";
            public const string house_png_assetPath = "combat/model/combata02/house.png";
            public const string land_png = "land.png";
            public const string land_png_assetPath = "combat/model/combata02/land.png";
            /// <summary>
            /// The identifier is just "light" because prefab identifiers drop their extension.
            /// COMBAT_MODEL_EPIC_ITEMS also has a light_fbx holding "light.fbx". Both have the stem
            /// light, but they differ in extension and directory, so their full paths differ.
            /// </summary>
            public const string light = "light.prefab";
            public const string light_assetPath = "combat/model/combata02/light.prefab";
            public const string LightPlane_mesh = "LightPlane.mesh";
            public const string LightPlane_mesh_assetPath = "combat/model/combata02/LightPlane.mesh";
            public const string mat_deskA01castle_mat = "mat_deskA01castle.mat";
            public const string mat_deskA01castle_mat_assetPath = "combat/model/combata02/mat_deskA01castle.mat";
            public const string playerProfileImage_mesh = "playerProfileImage.mesh";
            public const string playerProfileImage_mesh_assetPath = "combat/model/combata02/playerProfileImage.mesh";
            public const string tree_png = "tree.png";
            public const string tree_png_assetPath = "combat/model/combata02/tree.png";
            public const string treeheight_png = "treeheight.png";
            public const string treeheight_png_assetPath = "combat/model/combata02/treeheight.png";
        }
        /// <summary>
        /// A two-entry bundle holding only materials. Its paths follow the same NAME-minus-".ab"
        /// rule and sit in "combat/model/combatmat/".
        /// </summary>
        public sealed class COMBAT_MODEL_COMBATMAT
        {
            public const string NAME = "combat/model/combatmat.ab";
            public const string mat_CombatHand_mat = "mat_CombatHand.mat";
            public const string mat_CombatHand_mat_assetPath = "combat/model/combatmat/mat_CombatHand.mat";
            public const string mat_CombatTech_mat = "mat_CombatTech.mat";
            public const string mat_CombatTech_mat_assetPath = "combat/model/combatmat/mat_CombatTech.mat";
        }
        /// <summary>
        /// Prefabs, one fbx model and materials. Its directory "combat/model/epic_items/" is also
        /// the start of every path in COMBAT_MODEL_EPIC_ITEMS_ANIME. As with combata02 and its
        /// buildings bundle, matching on the directory prefix alone would take in the anime files
        /// too.
        /// </summary>
        public sealed class COMBAT_MODEL_EPIC_ITEMS
        {
            public const string NAME = "combat/model/epic_items.ab";
            /// <summary>
            /// As with all .prefab entries, the identifier has no extension suffix, while the value
            /// ends in ".prefab".
            /// </summary>
            public const string Btn_Turnend_Eff = "Btn_Turnend_Eff.prefab";
            public const string Btn_Turnend_Eff_assetPath = "combat/model/epic_items/Btn_Turnend_Eff.prefab";
            public const string CardAddBuff = "CardAddBuff.prefab";
            public const string CardAddBuff_assetPath = "combat/model/epic_items/CardAddBuff.prefab";
            public const string cardAttackEff_Arrow = "cardAttackEff_Arrow.prefab";
            public const string cardAttackEff_Arrow_assetPath = "combat/model/epic_items/cardAttackEff_Arrow.prefab";
            public const string cardAttackEff_Hammer = "cardAttackEff_Hammer.prefab";
            public const string cardAttackEff_Hammer_assetPath = "combat/model/epic_items/cardAttackEff_Hammer.prefab";
            public const string cardAttackEff_Sword = "cardAttackEff_Sword.prefab";
            public const string cardAttackEff_Sword_assetPath = "combat/model/epic_items/cardAttackEff_Sword.prefab";
            public const string CardDestroy = "CardDestroy.prefab";
            public const string CardDestroy_assetPath = "combat/model/epic_items/CardDestroy.prefab";
            public const string DoorwayGlowEntrance = "DoorwayGlowEntrance.prefab";
            public const string DoorwayGlowEntrance_assetPath = "combat/model/epic_items/DoorwayGlowEntrance.prefab";
            public const string effectAttackSword00 = "effectAttackSword00.prefab";
            public const string effectAttackSword00_assetPath = "combat/model/epic_items/effectAttackSword00.prefab";
            public const string effectAttackSword01 = "effectAttackSword01.prefab";
            public const string effectAttackSword01_assetPath = "combat/model/epic_items/effectAttackSword01.prefab";
            public const string effectAttackSword02 = "effectAttackSword02.prefab";
            public const string effectAttackSword02_assetPath = "combat/model/epic_items/effectAttackSword02.prefab";
            /// <summary>
            /// The three EffHit_ entries differ only by the word after the underscore. Each is its
            /// own prefab with separate name and path constants.
            /// </summary>
            public const string EffHit_chui = "EffHit_chui.prefab";
            public const string EffHit_chui_assetPath = "combat/model/epic_items/EffHit_chui.prefab";
            public const string EffHit_gongjian = "EffHit_gongjian.prefab";
            public const string EffHit_gongjian_assetPath = "combat/model/epic_items/EffHit_gongjian.prefab";
            public const string EffHit_jian = "EffHit_jian.prefab";
            public const string EffHit_jian_assetPath = "combat/model/epic_items/EffHit_jian.prefab";
            /// <summary>
            /// The Eff_ prefabs, such as Eff_Arrow and Eff_Shield, are separate files from the Hit_
            /// prefabs below with the same endings, like Hit_Arrow and Hit_Shield. Nothing here
            /// links an Eff_ entry to its Hit_ namesake, so pairing them is left to the caller.
            /// </summary>
            public const string Eff_Arrow = "Eff_Arrow.prefab";
            public const string Eff_Arrow_assetPath = "combat/model/epic_items/Eff_Arrow.prefab";
            public const string Eff_Hammer = "Eff_Hammer.prefab";
            public const string Eff_Hammer_assetPath = "combat/model/epic_items/Eff_Hammer.prefab";
            public const string Eff_Shield = "Eff_Shield.prefab";
            public const string Eff_Shield_assetPath = "combat/model/epic_items/Eff_Shield.prefab";
            public const string Eff_ShieldForce = "Eff_ShieldForce.prefab";
            public const string Eff_ShieldForce_assetPath = "combat/model/epic_items/Eff_ShieldForce.prefab";
            public const string FireEffects4 = "FireEffects4.prefab";
            public const string FireEffects4_assetPath = "combat/model/epic_items/FireEffects4.prefab";
            public const string Hit_Arrow = "Hit_Arrow.prefab";
            public const string Hit_Arrow_assetPath = "combat/model/epic_items/Hit_Arrow.prefab";
            public const string Hit_Bomb = "Hit_Bomb.prefab";
            public const string Hit_Bomb_assetPath = "combat/model/epic_items/Hit_Bomb.prefab";
            public const string Hit_Shield = "Hit_Shield.prefab";
            public const string Hit_Shield_assetPath = "combat/model/epic_items/Hit_Shield.prefab";
            public const string Hit_ShieldForce = "Hit_ShieldForce.prefab";
            public const string Hit_ShieldForce_assetPath = "combat/model/epic_items/Hit_ShieldForce.prefab";
            /// <summary>
            /// "light.fbx" in this bundle and "light.prefab" in COMBAT_MODEL_COMBATA02 share a
            /// stem. Only the full _assetPath values, which include each directory, tell them apart
            /// completely.
            /// </summary>
            public const string light_fbx = "light.fbx";
            public const string light_fbx_assetPath = "combat/model/epic_items/light.fbx";
            public const string mat_eff_Arrow_mat = "mat_eff_Arrow.mat";
            public const string mat_eff_Arrow_mat_assetPath = "combat/model/epic_items/mat_eff_Arrow.mat";
            public const string mat_eff_Shield_mat = "mat_eff_Shield.mat";
            public const string mat_eff_Shield_mat_assetPath = "combat/model/epic_items/mat_eff_Shield.mat";
            public const string mtrDesk_mat = "mtrDesk.mat";
            public const string mtrDesk_mat_assetPath = "combat/model/epic_items/mtrDesk.mat";
        }
        /// <summary>
        /// Materials for the end-turn outline come in two numbered series: endbtnoutline1 to 5, and
        /// endbtnoutline_fight_1 to 3. Every number is its own constant pair with no array or
        /// count, so adding a step means adding both constants by hand.
        /// </summary>
        public sealed class COMBAT_MODEL_TEST
        {
            public const string NAME = "combat/model/test.ab";
            public const string btn_fbx = "btn.fbx";
            public const string btn_fbx_assetPath = "combat/model/test/btn.fbx";
            public const string btnclock_fbx = "btnclock.fbx";
            public const string btnclock_fbx_assetPath = "combat/model/test/btnclock.fbx";
            public const string btnlight_fbx = "btnlight.fbx";
            public const string btnlight_fbx_assetPath = "combat/model/test/btnlight.fbx";
            /// <summary>
            /// The number is joined straight to the stem in the value ("endbtnoutline1.mat"). The
            /// fight series below puts an underscore before its number
            /// ("endbtnoutline_fight_1.mat"), so building these names from a number needs a
            /// different pattern for each series.
            /// </summary>
            public const string endbtnoutline1_mat = "endbtnoutline1.mat";
            public const string endbtnoutline1_mat_assetPath = "combat/model/test/endbtnoutline1.mat";
            public const string endbtnoutline2_mat = "endbtnoutline2.mat";
            public const string endbtnoutline2_mat_assetPath = "combat/model/test/endbtnoutline2.mat";
            public const string endbtnoutline3_mat = "endbtnoutline3.mat";
            public const string endbtnoutline3_mat_assetPath = "combat/model/test/endbtnoutline3.mat";
            public const string endbtnoutline4_mat = "endbtnoutline4.mat";
            public const string endbtnoutline4_mat_assetPath = "combat/model/test/endbtnoutline4.mat";
            public const string endbtnoutline5_mat = "endbtnoutline5.mat";
            public const string endbtnoutline5_mat_assetPath = "combat/model/test/endbtnoutline5.mat";
            public const string endbtnoutline_fight_1_mat = "endbtnoutline_fight_1.mat";
            public const string endbtnoutline_fight_1_mat_assetPath = "combat/model/test/endbtnoutline_fight_1.mat";
            public const string endbtnoutline_fight_2_mat = "endbtnoutline_fight_2.mat";
            public const string endbtnoutline_fight_2_mat_assetPath = "combat/model/test/endbtnoutline_fight_2.mat";
            public const string endbtnoutline_fight_3_mat = "endbtnoutline_fight_3.mat";
            public const string endbtnoutline_fight_3_mat_assetPath = "combat/model/test/endbtnoutline_fight_3.mat";
            /// <summary>
            /// "turnend 1.png" holds a space and is a separate file from "turnend.png" below. Both
            /// end up with identifiers that differ only by "_1", built from that space.
            /// </summary>
            public const string turnend_1_png = "turnend 1.png";
            public const string turnend_1_png_assetPath = "combat/model/test/turnend 1.png";
            public const string turnend_png = "turnend.png";
            public const string turnend_png_assetPath = "combat/model/test/turnend.png";
            public const string water_png = "water.png";
            public const string water_png_assetPath = "combat/model/test/water.png";
        }
        /// <summary>
        /// Holds the end-turn controller, three clips, one prefab and one fbx model. Its paths sit
        /// under "combat/model/turnend/", a directory that does not overlap any other bundle shown
        /// here.
        /// </summary>
        public sealed class COMBAT_MODEL_TURNEND
        {
            public const string NAME = "combat/model/turnend.ab";
            /// <summary>
            /// The controller and the clips below live in the same bundle, so one NAME covers all
            /// of them.
            /// </summary>
            public const string AnimCont_turnend_controller = "AnimCont_turnend.controller";
            public const string AnimCont_turnend_controller_assetPath = "combat/model/turnend/AnimCont_turnend.controller";
            public const string animEndturn_anim = "animEndturn.anim";
            public const string animEndturn_anim_assetPath = "combat/model/turnend/animEndturn.anim";
            public const string animEndturn_idel_close_anim = "animEndturn_idel_close.anim";
            public const string animEndturn_idel_close_anim_assetPath = "combat/model/turnend/animEndturn_idel_close.anim";
            public const string animEndturn_idel_time_anim = "animEndturn_idel_time.anim";
            public const string animEndturn_idel_time_anim_assetPath = "combat/model/turnend/animEndturn_idel_time.anim";
            /// <summary>
            /// A prefab, so the identifier tran_turnend has no extension suffix, while the value
            /// and path end in ".prefab".
            /// </summary>
            public const string tran_turnend = "tran_turnend.prefab";
            public const string tran_turnend_assetPath = "combat/model/turnend/tran_turnend.prefab";
            public const string turnend_new_fbx = "turnend_new.fbx";
            public const string turnend_new_fbx_assetPath = "combat/model/turnend/turnend_new.fbx";
        }
        /// <summary>
        /// NAME is "combat/model/combata02/buildings.ab". Dropping ".ab" gives a directory nested
        /// inside the one COMBAT_MODEL_COMBATA02 uses. So
        /// "combat/model/combata02/buildings/box_1.fbx" also starts with that bundle's directory,
        /// and only the full directory tells the two bundles apart.
        /// </summary>
        public sealed class COMBAT_MODEL_COMBATA02_BUILDINGS
        {
            public const string NAME = "combat/model/combata02/buildings.ab";
            public const string box_1_fbx = "box_1.fbx";
            public const string box_1_fbx_assetPath = "combat/model/combata02/buildings/box_1.fbx";
            /// <summary>
            /// The longest file name here. The identifier repeats it with only the final '.' turned
            /// into '_', since the name already uses underscores between its parts.
            /// </summary>
            public const string Branches_bake_set_LP_branch_set_AlbedoTransparency_png = "Branches_bake_set_LP_branch_set_AlbedoTransparency.png";
            public const string Branches_bake_set_LP_branch_set_AlbedoTransparency_png_assetPath = "combat/model/combata02/buildings/Branches_bake_set_LP_branch_set_AlbedoTransparency.png";
            public const string branch_4_fbx = "branch_4.fbx";
            public const string branch_4_fbx_assetPath = "combat/model/combata02/buildings/branch_4.fbx";
            public const string branch_group_1_fbx = "branch_group_1.fbx";
            public const string branch_group_1_fbx_assetPath = "combat/model/combata02/buildings/branch_group_1.fbx";
            public const string Camp_supplies_4_fbx = "Camp_supplies_4.fbx";
            public const string Camp_supplies_4_fbx_assetPath = "combat/model/combata02/buildings/Camp_supplies_4.fbx";
            public const string Camp_supplies_7_fbx = "Camp_supplies_7.fbx";
            public const string Camp_supplies_7_fbx_assetPath = "combat/model/combata02/buildings/Camp_supplies_7.fbx";
            public const string crate_broken_fbx = "crate_broken.fbx";
            public const string crate_broken_fbx_assetPath = "combat/model/combata02/buildings/crate_broken.fbx";
            /// <summary>
            /// The material M_Pebbles_1.mat and the textures T_Pebbles_BC.png and T_Pebbles_N.png
            /// share the Pebbles stem. Each is still listed on its own, with nothing tying them
            /// together here.
            /// </summary>
            public const string M_Pebbles_1_mat = "M_Pebbles_1.mat";
            public const string M_Pebbles_1_mat_assetPath = "combat/model/combata02/buildings/M_Pebbles_1.mat";
            public const string pebble_1_fbx = "pebble_1.fbx";
            public const string pebble_1_fbx_assetPath = "combat/model/combata02/buildings/pebble_1.fbx";
            public const string pebble_5_fbx = "pebble_5.fbx";
            public const string pebble_5_fbx_assetPath = "combat/model/combata02/buildings/pebble_5.fbx";
            public const string pebble_group_1_fbx = "pebble_group_1.fbx";
            public const string pebble_group_1_fbx_assetPath = "combat/model/combata02/buildings/pebble_group_1.fbx";
            public const string pebble_group_5_fbx = "pebble_group_5.fbx";
            public const string pebble_group_5_fbx_assetPath = "combat/model/combata02/buildings/pebble_group_5.fbx";
            public const string T_camp_props_1_BC_png = "T_camp_props_1_BC.png";
            public const string T_camp_props_1_BC_png_assetPath = "combat/model/combata02/buildings/T_camp_props_1_BC.png";
            public const string T_Pebbles_BC_png = "T_Pebbles_BC.png";
            public const string T_Pebbles_BC_png_assetPath = "combat/model/combata02/buildings/T_Pebbles_BC.png";
            public const string T_Pebbles_N_png = "T_Pebbles_N.png";
            public const string T_Pebbles_N_png_assetPath = "combat/model/combata02/buildings/T_Pebbles_N.png";
            public const string T_weapons_BC_png = "T_weapons_BC.png";
            public const string T_weapons_BC_png_assetPath = "combat/model/combata02/buildings/T_weapons_BC.png";
        }
        /// <summary>
        /// Animation clips and three controllers. The class name is built by upper-casing the
        /// directory and turning '/' into '_': "combat/model/epic_items/anime" becomes
        /// COMBAT_MODEL_EPIC_ITEMS_ANIME. Underscores inside epic_items therefore look the same as
        /// slashes, so read NAME for the real path.
        /// </summary>
        public sealed class COMBAT_MODEL_EPIC_ITEMS_ANIME
        {
            public const string NAME = "combat/model/epic_items/anime.ab";
            public const string Attack_anim = "Attack.anim";
            public const string Attack_anim_assetPath = "combat/model/epic_items/anime/Attack.anim";
            public const string AttackFinish_anim = "AttackFinish.anim";
            public const string AttackFinish_anim_assetPath = "combat/model/epic_items/anime/AttackFinish.anim";
            /// <summary>
            /// The value "AttackFinishEnemy 1.anim" holds a space, which becomes "_1" in the
            /// identifier. Its siblings "AttackFinishEnemy 2.anim" and the plain
            /// "AttackFinishEnemy.anim" are separate files.
            /// </summary>
            public const string AttackFinishEnemy_1_anim = "AttackFinishEnemy 1.anim";
            public const string AttackFinishEnemy_1_anim_assetPath = "combat/model/epic_items/anime/AttackFinishEnemy 1.anim";
            public const string AttackFinishEnemy_2_anim = "AttackFinishEnemy 2.anim";
            public const string AttackFinishEnemy_2_anim_assetPath = "combat/model/epic_items/anime/AttackFinishEnemy 2.anim";
            public const string AttackFinishEnemy_anim = "AttackFinishEnemy.anim";
            public const string AttackFinishEnemy_anim_assetPath = "combat/model/epic_items/anime/AttackFinishEnemy.anim";
            public const string AttackFinishSelf_1_anim = "AttackFinishSelf 1.anim";
            public const string AttackFinishSelf_1_anim_assetPath = "combat/model/epic_items/anime/AttackFinishSelf 1.anim";
            public const string AttackFinishSelf_2_anim = "AttackFinishSelf 2.anim";
            public const string AttackFinishSelf_2_anim_assetPath = "combat/model/epic_items/anime/AttackFinishSelf 2.anim";
            public const string boutMesh_first_other_anim = "boutMesh_first_other.anim";
            public const string boutMesh_first_other_anim_assetPath = "combat/model/epic_items/anime/boutMesh_first_other.anim";
            public const string boutMesh_first_self_anim = "boutMesh_first_self.anim";
            public const string boutMesh_first_self_anim_assetPath = "combat/model/epic_items/anime/boutMesh_first_self.anim";
            public const string boutMesh_idel_anim = "boutMesh_idel.anim";
            public const string boutMesh_idel_anim_assetPath = "combat/model/epic_items/anime/boutMesh_idel.anim";
            public const string boutMesh_other_anim = "boutMesh_other.anim";
            public const string boutMesh_other_anim_assetPath = "combat/model/epic_items/anime/boutMesh_other.anim";
            public const string boutMesh_self_anim = "boutMesh_self.anim";
            public const string boutMesh_self_anim_assetPath = "combat/model/epic_items/anime/boutMesh_self.anim";
            /// <summary>
            /// Card.controller, Carddeck.controller and CombatCard.controller are three separate
            /// controllers in this bundle. Carddeck is spelled with a lower-case d, and the string
            /// must match that exactly.
            /// </summary>
            public const string Card_controller = "Card.controller";
            public const string Card_controller_assetPath = "combat/model/epic_items/anime/Card.controller";
            public const string Card2Soldier_anim = "Card2Soldier.anim";
            public const string Card2Soldier_anim_assetPath = "combat/model/epic_items/anime/Card2Soldier.anim";
            public const string Carddeck_controller = "Carddeck.controller";
            public const string Carddeck_controller_assetPath = "combat/model/epic_items/anime/Carddeck.controller";
            /// <summary>
            /// This file name holds a space, "CardDeckStartEnemy 1.anim", and there is no entry
            /// here without the " 1" suffix.
            /// </summary>
            public const string CardDeckStartEnemy_1_anim = "CardDeckStartEnemy 1.anim";
            public const string CardDeckStartEnemy_1_anim_assetPath = "combat/model/epic_items/anime/CardDeckStartEnemy 1.anim";
            public const string CardStartSelf_anim = "CardStartSelf.anim";
            public const string CardStartSelf_anim_assetPath = "combat/model/epic_items/anime/CardStartSelf.anim";
            public const string CardSummon_anim = "CardSummon.anim";
            public const string CardSummon_anim_assetPath = "combat/model/epic_items/anime/CardSummon.anim";
            public const string CardSummonCreate_anim = "CardSummonCreate.anim";
            public const string CardSummonCreate_anim_assetPath = "combat/model/epic_items/anime/CardSummonCreate.anim";
            public const string CardSummonRebirth_anim = "CardSummonRebirth.anim";
            public const string CardSummonRebirth_anim_assetPath = "combat/model/epic_items/anime/CardSummonRebirth.anim";
            public const string CombatCard_controller = "CombatCard.controller";
            public const string CombatCard_controller_assetPath = "combat/model/epic_items/anime/CombatCard.controller";
            public const string DeckSummonEnemy_anim = "DeckSummonEnemy.anim";
            public const string DeckSummonEnemy_anim_assetPath = "combat/model/epic_items/anime/DeckSummonEnemy.anim";
            public const string DeckSummonSelf_anim = "DeckSummonSelf.anim";
            public const string DeckSummonSelf_anim_assetPath = "combat/model/epic_items/anime/DeckSummonSelf.anim";
            public const string Idle_anim = "Idle.anim";
            public const string Idle_anim_assetPath = "combat/model/epic_items/anime/Idle.anim";
            public const string Injured_Normal_anim = "Injured_Normal.anim";
            public const string Injured_Normal_anim_assetPath = "combat/model/epic_items/anime/Injured_Normal.anim";
            public const string MoveDown_anim = "MoveDown.anim";
            public const string MoveDown_anim_assetPath = "combat/model/epic_items/anime/MoveDown.anim";
            public const string MoveL_anim = "MoveL.anim";
            public const string MoveL_anim_assetPath = "combat/model/epic_items/anime/MoveL.anim";
            public const string MoveM_anim = "MoveM.anim";
            public const string MoveM_anim_assetPath = "combat/model/epic_items/anime/MoveM.anim";
            public const string MoveR_anim = "MoveR.anim";
            public const string MoveR_anim_assetPath = "combat/model/epic_items/anime/MoveR.anim";
            public const string MoveUp_anim = "MoveUp.anim";
            public const string MoveUp_anim_assetPath = "combat/model/epic_items/anime/MoveUp.anim";
            /// <summary>
            /// "move_0.anim" and "move_01.anim" to "move_05.anim" are all separate files. move_0 is
            /// not a zero-padded form of move_01, so they cannot be told apart by turning the
            /// number into an integer.
            /// </summary>
            public const string move_0_anim = "move_0.anim";
            public const string move_0_anim_assetPath = "combat/model/epic_items/anime/move_0.anim";
            public const string move_01_anim = "move_01.anim";
            public const string move_01_anim_assetPath = "combat/model/epic_items/anime/move_01.anim";
            public const string move_02_anim = "move_02.anim";
            public const string move_02_anim_assetPath = "combat/model/epic_items/anime/move_02.anim";
            public const string move_03_anim = "move_03.anim";
            public const string move_03_anim_assetPath = "combat/model/epic_items/anime/move_03.anim";
            public const string move_04_anim = "move_04.anim";
            public const string move_04_anim_assetPath = "combat/model/epic_items/anime/move_04.anim";
            public const string move_05_anim = "move_05.anim";
            public const string move_05_anim_assetPath = "combat/model/epic_items/anime/move_05.anim";
            public const string Soldier2Card_anim = "Soldier2Card.anim";
            public const string Soldier2Card_anim_assetPath = "combat/model/epic_items/anime/Soldier2Card.anim";
        }
        /// <summary>
        /// The only class here whose NAME is outside the combat/ directory. Its class name joins
        /// "fight_novice" and "anim" with '_', the same way a '/' would be turned, so the class
        /// name alone cannot show where the directory breaks.
        /// </summary>
        public sealed class FIGHT_NOVICE_ANIM
        {
            /// <summary>
            /// Dropping ".ab" gives "fight_novice/anim". Adding "/novice_show.anim" gives exactly
            /// the path on the next entries.
            /// </summary>
            public const string NAME = "fight_novice/anim.ab";
            public const string novice_show_anim = "novice_show.anim";
            public const string novice_show_anim_assetPath = "fight_novice/anim/novice_show.anim";
            public const string tran_info_controller = "tran_info.controller";
            public const string tran_info_controller_assetPath = "fight_novice/anim/tran_info.controller";
        }
    }
}

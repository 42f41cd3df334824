/*
 * Defines asset-bundle paths and the assets inside each bundle as string constants, with one
 * nested class under AB for each bundle. Every nested class has a NAME holding the bundle path
 * with its .ab suffix. For each listed asset it then holds two constants: the bare file name, and
 * an _assetPath built from the bundle path with .ab dropped, then a slash and the file name. The
 * classes have no state and no methods, so callers just read the constants. Because they are
 * const, the values are compiled into each calling assembly. The same file name can sit in several
 * bundles, and only the enclosing class tells those apart.
 */
namespace BrinoVex {
	public sealed partial class AB
	{
		//----- AssetBundle combat/art/fx/texture/qita/materials.ab
		public sealed class COMBAT_ART_FX_TEXTURE_QITA_MATERIALS
		{
			/// <summary>
			/// Worked example of the path rule used in every class:
			/// combat/art/fx/texture/qita/materials.ab loses .ab and gains /fx_shalou.mat, giving
			/// combat/art/fx/texture/qita/materials/fx_shalou.mat. Each path is written out as a
			/// literal rather than computed from NAME. Renaming a bundle therefore means editing
			/// NAME and every _assetPath in the class by hand, or they drift apart silently.
			/// </summary>
			public const string NAME					= "combat/art/fx/texture/qita/materials.ab";
			/// <summary>
			/// Identifier rule seen throughout: the file name with its dot turned into an
			/// underscore, so fx_shalou.mat becomes fx_shalou_mat. The _assetPath twin adds that
			/// suffix to the same stem, which keeps each pair easy to find together.
			/// </summary>
			public const string fx_shalou_mat					= "fx_shalou.mat";
			public const string fx_shalou_mat_assetPath					= "combat/art/fx/texture/qita/materials/fx_shalou.mat";
			/// <summary>
			/// Each numbered ui material is its own pair of constants. Nothing here indexes them,
			/// so choosing one by number means naming the constant directly or building the same
			/// file name string.
			/// </summary>
			public const string fx_ui05_mat					= "fx_ui05.mat";
			public const string fx_ui05_mat_assetPath					= "combat/art/fx/texture/qita/materials/fx_ui05.mat";
			public const string fx_ui06_mat					= "fx_ui06.mat";
			public const string fx_ui06_mat_assetPath					= "combat/art/fx/texture/qita/materials/fx_ui06.mat";
			public const string fx_ui08_mat					= "fx_ui08.mat";
			public const string fx_ui08_mat_assetPath					= "combat/art/fx/texture/qita/materials/fx_ui08.mat";
			public const string fx_ui09_mat					= "fx_ui09.mat";
			public const string fx_ui09_mat_assetPath					= "combat/art/fx/texture/qita/materials/fx_ui09.mat";
			public const string fx_ui10_mat					= "fx_ui10.mat";
			public const string fx_ui10_mat_assetPath					= "combat/art/fx/texture/qita/materials/fx_ui10.mat";
		}
		//----- AssetBundle combat/art/hint/materials.ab
		public sealed class COMBAT_ART_HINT_MATERIALS
		{
			/// <summary>
			/// Single-asset bundle that keeps the same layout as the larger classes: NAME, then one
			/// name and path pair. The path follows the usual rule, combat/art/hint/materials.ab
			/// becoming the folder combat/art/hint/materials/ in front of tag_call_arrow.mat.
			/// </summary>
			public const string NAME					= "combat/art/hint/materials.ab";
			public const string tag_call_arrow_mat					= "tag_call_arrow.mat";
			public const string tag_call_arrow_mat_assetPath					= "combat/art/hint/materials/tag_call_arrow.mat";
		}
		//----- AssetBundle combat/dialogue/art.ab
		public sealed class COMBAT_DIALOGUE_ART
		{
			/// <summary>
			/// Holds three numbered image series in one bundle: backIcon 1 to 5, back 1 to 2 and
			/// playerIcon 1 to 3. Each number has its own pair and there is no array over them. A
			/// caller that picks an image by number must map the number to the right constant
			/// itself or build the matching file name string.
			/// </summary>
			public const string NAME					= "combat/dialogue/art.ab";
			public const string img_backIcon_1_png					= "img_backIcon_1.png";
			public const string img_backIcon_1_png_assetPath					= "combat/dialogue/art/img_backIcon_1.png";
			public const string img_backIcon_2_png					= "img_backIcon_2.png";
			public const string img_backIcon_2_png_assetPath					= "combat/dialogue/art/img_backIcon_2.png";
			public const string img_backIcon_3_png					= "img_backIcon_3.png";
			public const string img_backIcon_3_png_assetPath					= "combat/dialogue/art/img_backIcon_3.png";
			public const string img_backIcon_4_png					= "img_backIcon_4.png";
			public const string img_backIcon_4_png_assetPath					= "combat/dialogue/art/img_backIcon_4.png";
			public const string img_backIcon_5_png					= "img_backIcon_5.png";
			public const string img_backIcon_5_png_assetPath					= "combat/dialogue/art/img_backIcon_5.png";
			public const string img_back_1_png					= "img_back_1.png";
			public const string img_back_1_png_assetPath					= "combat/dialogue/art/img_back_1.png";
			public const string img_back_2_png					= "img_back_2.png";
			public const string img_back_2_png_assetPath					= "combat/dialogue/art/img_back_2.png";
			public const string img_playerIcon_1_png					= "img_playerIcon_1.png";
			public const string img_playerIcon_1_png_assetPath					= "combat/dialogue/art/img_playerIcon_1.png";
			public const string img_playerIcon_2_png					= "img_playerIcon_2.png";
			public const string img_playerIcon_2_png_assetPath					= "combat/dialogue/art/img_playerIcon_2.png";
			public const string img_playerIcon_3_png					= "img_playerIcon_3.png";
			public const string img_playerIcon_3_png_assetPath					= "combat/dialogue/art/img_playerIcon_3.png";
		}
		//----- AssetBundle combat/getcard/hint.ab
		public sealed class COMBAT_GETCARD_HINT
		{
			/// <summary>
			/// In this file the identifiers keep the case of the file name, so the mixed-case LR in
			/// tag_move_LR_light.png stays in tag_move_LR_light_png. A file name typed by hand must
			/// match that case when compared against these values.
			/// </summary>
			public const string NAME					= "combat/getcard/hint.ab";
			public const string tag_move_LR_light_png					= "tag_move_LR_light.png";
			public const string tag_move_LR_light_png_assetPath					= "combat/getcard/hint/tag_move_LR_light.png";
		}
		//----- AssetBundle combat/getcard/material.ab
		public sealed class COMBAT_GETCARD_MATERIAL
		{
			/// <summary>
			/// Several bare file names here also appear in other bundle classes with the same
			/// identifiers. Book_B_color.mat, Feather_color.mat, Inkwell_color.mat,
			/// Journal_color.mat and Scrolls_color.mat are also in COMBAT_GETCARD_MODEL_MATERIALS,
			/// and Sword_4Mat.mat is also in COMBAT_GETCARD_SWORD_4_MATERIALS. Only NAME or the
			/// _assetPath values tell these apart, so code that keys on the bare name alone cannot
			/// know which bundle is meant.
			/// </summary>
			public const string NAME					= "combat/getcard/material.ab";
			public const string Book_B_color_mat					= "Book_B_color.mat";
			public const string Book_B_color_mat_assetPath					= "combat/getcard/material/Book_B_color.mat";
			public const string CardOutline_mat					= "CardOutline.mat";
			public const string CardOutline_mat_assetPath					= "combat/getcard/material/CardOutline.mat";
			public const string Feather_color_mat					= "Feather_color.mat";
			public const string Feather_color_mat_assetPath					= "combat/getcard/material/Feather_color.mat";
			public const string fire8x8_hires1_mat					= "fire8x8_hires1.mat";
			public const string fire8x8_hires1_mat_assetPath					= "combat/getcard/material/fire8x8_hires1.mat";
			public const string Flare_Line02_mat					= "Flare_Line02.mat";
			public const string Flare_Line02_mat_assetPath					= "combat/getcard/material/Flare_Line02.mat";
			public const string Flash7bcg_001_mat					= "Flash7bcg_001.mat";
			public const string Flash7bcg_001_mat_assetPath					= "combat/getcard/material/Flash7bcg_001.mat";
			public const string fx_glow_001_mat					= "fx_glow_001.mat";
			public const string fx_glow_001_mat_assetPath					= "combat/getcard/material/fx_glow_001.mat";
			public const string fx_glow_015_mat					= "fx_glow_015.mat";
			public const string fx_glow_015_mat_assetPath					= "combat/getcard/material/fx_glow_015.mat";
			public const string fx_glow_024_mat					= "fx_glow_024.mat";
			public const string fx_glow_024_mat_assetPath					= "combat/getcard/material/fx_glow_024.mat";
			public const string fx_glow_080_mat					= "fx_glow_080.mat";
			public const string fx_glow_080_mat_assetPath					= "combat/getcard/material/fx_glow_080.mat";
			public const string fx_glow_081_mat					= "fx_glow_081.mat";
			public const string fx_glow_081_mat_assetPath					= "combat/getcard/material/fx_glow_081.mat";
			public const string fx_tiao_001_mat					= "fx_tiao_001.mat";
			public const string fx_tiao_001_mat_assetPath					= "combat/getcard/material/fx_tiao_001.mat";
			public const string fx_trail_017_mat					= "fx_trail_017.mat";
			public const string fx_trail_017_mat_assetPath					= "combat/getcard/material/fx_trail_017.mat";
			public const string fx_trail_018_mat					= "fx_trail_018.mat";
			public const string fx_trail_018_mat_assetPath					= "combat/getcard/material/fx_trail_018.mat";
			public const string glow_mat					= "glow.mat";
			public const string glow_mat_assetPath					= "combat/getcard/material/glow.mat";
			public const string glow_colored_sharp_mat					= "glow_colored_sharp.mat";
			public const string glow_colored_sharp_mat_assetPath					= "combat/getcard/material/glow_colored_sharp.mat";
			public const string Inkwell_color_mat					= "Inkwell_color.mat";
			public const string Inkwell_color_mat_assetPath					= "combat/getcard/material/Inkwell_color.mat";
			public const string Journal_color_mat					= "Journal_color.mat";
			public const string Journal_color_mat_assetPath					= "combat/getcard/material/Journal_color.mat";
			/// <summary>
			/// Spaces in a file name become underscores in the identifier, but the string value
			/// keeps the spaces. The identifier Lux_Particles_Tess_PerVertex_Dark_mat therefore
			/// cannot be turned back into the path by text replacement; use the constant's value.
			/// </summary>
			public const string Lux_Particles_Tess_PerVertex_Dark_mat					= "Lux Particles Tess PerVertex Dark.mat";
			public const string Lux_Particles_Tess_PerVertex_Dark_mat_assetPath					= "combat/getcard/material/Lux Particles Tess PerVertex Dark.mat";
			public const string mtrCardBack_other_mat					= "mtrCardBack_other.mat";
			public const string mtrCardBack_other_mat_assetPath					= "combat/getcard/material/mtrCardBack_other.mat";
			public const string mtrDrawCardBack_mat					= "mtrDrawCardBack.mat";
			public const string mtrDrawCardBack_mat_assetPath					= "combat/getcard/material/mtrDrawCardBack.mat";
			public const string mtrInk_mat					= "mtrInk.mat";
			public const string mtrInk_mat_assetPath					= "combat/getcard/material/mtrInk.mat";
			public const string mtrpaper_mat					= "mtrpaper.mat";
			public const string mtrpaper_mat_assetPath					= "combat/getcard/material/mtrpaper.mat";
			public const string mtr_cardbag_mat					= "mtr_cardbag.mat";
			public const string mtr_cardbag_mat_assetPath					= "combat/getcard/material/mtr_cardbag.mat";
			public const string mtr_jarlargebox_mat					= "mtr_jarlargebox.mat";
			public const string mtr_jarlargebox_mat_assetPath					= "combat/getcard/material/mtr_jarlargebox.mat";
			/// <summary>
			/// Same space rule: New Material 1.mat becomes New_Material_1_mat, while the value
			/// still holds the spaced file name.
			/// </summary>
			public const string New_Material_1_mat					= "New Material 1.mat";
			public const string New_Material_1_mat_assetPath					= "combat/getcard/material/New Material 1.mat";
			public const string Scrolls_color_mat					= "Scrolls_color.mat";
			public const string Scrolls_color_mat_assetPath					= "combat/getcard/material/Scrolls_color.mat";
			public const string Smoke3cg_mat					= "Smoke3cg.mat";
			public const string Smoke3cg_mat_assetPath					= "combat/getcard/material/Smoke3cg.mat";
			public const string Smoke3cg_01_mat					= "Smoke3cg_01.mat";
			public const string Smoke3cg_01_mat_assetPath					= "combat/getcard/material/Smoke3cg_01.mat";
			public const string Smoke3cg_02_mat					= "Smoke3cg_02.mat";
			public const string Smoke3cg_02_mat_assetPath					= "combat/getcard/material/Smoke3cg_02.mat";
			public const string Smoke3cg_03_mat					= "Smoke3cg_03.mat";
			public const string Smoke3cg_03_mat_assetPath					= "combat/getcard/material/Smoke3cg_03.mat";
			public const string Smoke3cg_05_mat					= "Smoke3cg_05.mat";
			public const string Smoke3cg_05_mat_assetPath					= "combat/getcard/material/Smoke3cg_05.mat";
			public const string smokewispy8x8_mat					= "smokewispy8x8.mat";
			public const string smokewispy8x8_mat_assetPath					= "combat/getcard/material/smokewispy8x8.mat";
			public const string Spark02_mat					= "Spark02.mat";
			public const string Spark02_mat_assetPath					= "combat/getcard/material/Spark02.mat";
			public const string sparkle_mat					= "sparkle.mat";
			public const string sparkle_mat_assetPath					= "combat/getcard/material/sparkle.mat";
			public const string Sword_4Mat_mat					= "Sword_4Mat.mat";
			public const string Sword_4Mat_mat_assetPath					= "combat/getcard/material/Sword_4Mat.mat";
			/// <summary>
			/// Here the identifier gains a leading underscore before the non-ASCII stem, giving
			/// _硬币1_mat. The value holds the file name exactly as written, so comparisons against
			/// it must match those characters.
			/// </summary>
			public const string _硬币1_mat					= "硬币1.mat";
			public const string _硬币1_mat_assetPath					= "combat/getcard/material/硬币1.mat";
		}
		//----- AssetBundle combat/getcard/model.ab
		public sealed class COMBAT_GETCARD_MODEL
		{
			/// <summary>
			/// Model bundle that mixes file types: png, fbx in both cases, and one prefab. The
			/// extension's case carries over into the identifier, so Book_B.FBX gives Book_B_FBX
			/// while candle20.fbx gives candle20_fbx.
			/// </summary>
			public const string NAME					= "combat/getcard/model.ab";
			public const string AM153_020_candle_color_png					= "AM153_020_candle_color.png";
			public const string AM153_020_candle_color_png_assetPath					= "combat/getcard/model/AM153_020_candle_color.png";
			public const string Book_B_FBX					= "Book_B.FBX";
			public const string Book_B_FBX_assetPath					= "combat/getcard/model/Book_B.FBX";
			public const string candle20_fbx					= "candle20.fbx";
			public const string candle20_fbx_assetPath					= "combat/getcard/model/candle20.fbx";
			public const string cardbagA01_fbx					= "cardbagA01.fbx";
			public const string cardbagA01_fbx_assetPath					= "combat/getcard/model/cardbagA01.fbx";
			public const string CardPos_fbx					= "CardPos.fbx";
			public const string CardPos_fbx_assetPath					= "combat/getcard/model/CardPos.fbx";
			public const string CircleEffectGround02_FBX					= "CircleEffectGround02.FBX";
			public const string CircleEffectGround02_FBX_assetPath					= "combat/getcard/model/CircleEffectGround02.FBX";
			public const string coin_fbx					= "coin.fbx";
			public const string coin_fbx_assetPath					= "combat/getcard/model/coin.fbx";
			public const string desk13_fbx					= "desk13.fbx";
			public const string desk13_fbx_assetPath					= "combat/getcard/model/desk13.fbx";
			/// <summary>
			/// This prefab constant leaves the extension out of its identifier, so desk13 holds
			/// desk13.prefab. Next to it, desk13_fbx holds desk13.fbx. The two constants share a
			/// stem yet do not collide, because only the fbx one carries a suffix.
			/// </summary>
			public const string desk13					= "desk13.prefab";
			public const string desk13_assetPath					= "combat/getcard/model/desk13.prefab";
			public const string fx_plane_001_FBX					= "fx_plane_001.FBX";
			public const string fx_plane_001_FBX_assetPath					= "combat/getcard/model/fx_plane_001.FBX";
			public const string fx_plane_018_FBX					= "fx_plane_018.FBX";
			public const string fx_plane_018_FBX_assetPath					= "combat/getcard/model/fx_plane_018.FBX";
			public const string fx_plane_024_FBX					= "fx_plane_024.FBX";
			public const string fx_plane_024_FBX_assetPath					= "combat/getcard/model/fx_plane_024.FBX";
			public const string fx_plane_025_FBX					= "fx_plane_025.FBX";
			public const string fx_plane_025_FBX_assetPath					= "combat/getcard/model/fx_plane_025.FBX";
			public const string Inkwell_FBX					= "Inkwell.FBX";
			public const string Inkwell_FBX_assetPath					= "combat/getcard/model/Inkwell.FBX";
			public const string jar_cardboxA_fbx					= "jar_cardboxA.fbx";
			public const string jar_cardboxA_fbx_assetPath					= "combat/getcard/model/jar_cardboxA.fbx";
			public const string jar_largebox_fbx					= "jar_largebox.fbx";
			public const string jar_largebox_fbx_assetPath					= "combat/getcard/model/jar_largebox.fbx";
			public const string Journal_FBX					= "Journal.FBX";
			public const string Journal_FBX_assetPath					= "combat/getcard/model/Journal.FBX";
			/// <summary>
			/// light.fbx is listed again in COMBAT_GETCARD_MODEL_EPIC_ITEMS under the same
			/// identifier light_fbx. The paths differ: combat/getcard/model/light.fbx here against
			/// combat/getcard/model/epic_items/light.fbx there.
			/// </summary>
			public const string light_fbx					= "light.fbx";
			public const string light_fbx_assetPath					= "combat/getcard/model/light.fbx";
			public const string paper_fbx					= "paper.fbx";
			public const string paper_fbx_assetPath					= "combat/getcard/model/paper.fbx";
			public const string Scroll_A_FBX					= "Scroll_A.FBX";
			public const string Scroll_A_FBX_assetPath					= "combat/getcard/model/Scroll_A.FBX";
			public const string touzi13_fbx					= "touzi13.fbx";
			public const string touzi13_fbx_assetPath					= "combat/getcard/model/touzi13.fbx";
			public const string type_arrow_fbx					= "type_arrow.fbx";
			public const string type_arrow_fbx_assetPath					= "combat/getcard/model/type_arrow.fbx";
			public const string type_shield_fbx					= "type_shield.fbx";
			public const string type_shield_fbx_assetPath					= "combat/getcard/model/type_shield.fbx";
		}
		//----- AssetBundle combat/getcard/prafab.ab
		public sealed class COMBAT_GETCARD_PRAFAB
		{
			/// <summary>
			/// Every entry in this bundle is a prefab, and as with desk13 their identifiers drop
			/// the extension. fx.prefab becomes fx, and Point Light.prefab becomes Point_Light by
			/// the space rule. The bundle's folder spelling, prafab, is used exactly as written in
			/// both NAME and the paths.
			/// </summary>
			public const string NAME					= "combat/getcard/prafab.ab";
			public const string fx					= "fx.prefab";
			public const string fx_assetPath					= "combat/getcard/prafab/fx.prefab";
			public const string Point_Light					= "Point Light.prefab";
			public const string Point_Light_assetPath					= "combat/getcard/prafab/Point Light.prefab";
			public const string Sword_2					= "Sword_2.prefab";
			public const string Sword_2_assetPath					= "combat/getcard/prafab/Sword_2.prefab";
		}
		//----- AssetBundle combat/getcard/shader.ab
		public sealed class COMBAT_GETCARD_SHADER
		{
			/// <summary>
			/// Shader bundle. The identifiers end in _shader and keep the upper-case FX_ prefix of
			/// the file names. The paths follow the usual rule under combat/getcard/shader/.
			/// </summary>
			public const string NAME					= "combat/getcard/shader.ab";
			public const string FX_add_shader					= "FX_add.shader";
			public const string FX_add_shader_assetPath					= "combat/getcard/shader/FX_add.shader";
			public const string FX_add_uv_shader					= "FX_add_uv.shader";
			public const string FX_add_uv_shader_assetPath					= "combat/getcard/shader/FX_add_uv.shader";
			public const string FX_blend_shader					= "FX_blend.shader";
			public const string FX_blend_shader_assetPath					= "combat/getcard/shader/FX_blend.shader";
			public const string FX_raodong_shader					= "FX_raodong.shader";
			public const string FX_raodong_shader_assetPath					= "combat/getcard/shader/FX_raodong.shader";
		}
		//----- AssetBundle combat/getcard/sword_4.ab
		public sealed class COMBAT_GETCARD_SWORD_4
		{
			/// <summary>
			/// This class exposes only the bundle name. The Sword_4Mat.mat material under the
			/// sword_4 folder is listed in its own bundle class, COMBAT_GETCARD_SWORD_4_MATERIALS,
			/// with NAME combat/getcard/sword_4/materials.ab.
			/// </summary>
			public const string NAME					= "combat/getcard/sword_4.ab";
		}
		//----- AssetBundle combat/getcard/tech.ab
		public sealed class COMBAT_GETCARD_TECH
		{
			/// <summary>
			/// showLight01.png is also listed in COMBAT_GETCARD_TEXTURE, with the same identifier
			/// showLight01_png. The paths are combat/getcard/tech/showLight01.png here and
			/// combat/getcard/texture/showLight01.png there, so the class prefix is what picks the
			/// bundle.
			/// </summary>
			public const string NAME					= "combat/getcard/tech.ab";
			public const string showLight01_png					= "showLight01.png";
			public const string showLight01_png_assetPath					= "combat/getcard/tech/showLight01.png";
		}
		//----- AssetBundle combat/getcard/texture.ab
		public sealed class COMBAT_GETCARD_TEXTURE
		{
			/// <summary>
			/// Texture bundle mixing tif, png, jpg and tga files. The subfolders glow, mask, noise,
			/// qita and smoke are separate bundles with their own classes and NAME values such as
			/// combat/getcard/texture/glow.ab. Their paths add the subfolder, for example
			/// combat/getcard/texture/glow/fx_glow_001.png. Only the files placed directly in this
			/// folder appear here.
			/// </summary>
			public const string NAME					= "combat/getcard/texture.ab";
			public const string Book_B_color_tif					= "Book_B_color.tif";
			public const string Book_B_color_tif_assetPath					= "combat/getcard/texture/Book_B_color.tif";
			public const string book_B_normals_tif					= "book_B_normals.tif";
			public const string book_B_normals_tif_assetPath					= "combat/getcard/texture/book_B_normals.tif";
			public const string Book_B_specular_tif					= "Book_B_specular.tif";
			public const string Book_B_specular_tif_assetPath					= "combat/getcard/texture/Book_B_specular.tif";
			public const string box_png					= "box.png";
			public const string box_png_assetPath					= "combat/getcard/texture/box.png";
			public const string boxN_png					= "boxN.png";
			public const string boxN_png_assetPath					= "combat/getcard/texture/boxN.png";
			public const string boxS_png					= "boxS.png";
			public const string boxS_png_assetPath					= "combat/getcard/texture/boxS.png";
			public const string btn_rank_gflist_default_png					= "btn_rank_gflist_default.png";
			public const string btn_rank_gflist_default_png_assetPath					= "combat/getcard/texture/btn_rank_gflist_default.png";
			public const string btn_rank_gflist_pressed_png					= "btn_rank_gflist_pressed.png";
			public const string btn_rank_gflist_pressed_png_assetPath					= "combat/getcard/texture/btn_rank_gflist_pressed.png";
			public const string cardbagA01color_png					= "cardbagA01color.png";
			public const string cardbagA01color_png_assetPath					= "combat/getcard/texture/cardbagA01color.png";
			public const string cardbagA01mat_png					= "cardbagA01mat.png";
			public const string cardbagA01mat_png_assetPath					= "combat/getcard/texture/cardbagA01mat.png";
			public const string cardbagA01norm_png					= "cardbagA01norm.png";
			public const string cardbagA01norm_png_assetPath					= "combat/getcard/texture/cardbagA01norm.png";
			public const string Cardlightbgd_png					= "Cardlightbgd.png";
			public const string Cardlightbgd_png_assetPath					= "combat/getcard/texture/Cardlightbgd.png";
			public const string Cardlight_0_png					= "Cardlight_0.png";
			public const string Cardlight_0_png_assetPath					= "combat/getcard/texture/Cardlight_0.png";
			public const string CardNameBackTex_png					= "CardNameBackTex.png";
			public const string CardNameBackTex_png_assetPath					= "combat/getcard/texture/CardNameBackTex.png";
			public const string CardNumTex_png					= "CardNumTex.png";
			public const string CardNumTex_png_assetPath					= "combat/getcard/texture/CardNumTex.png";
			public const string Clouds_NRM_jpg					= "Clouds_NRM.jpg";
			public const string Clouds_NRM_jpg_assetPath					= "combat/getcard/texture/Clouds_NRM.jpg";
			public const string Feather_color_tif					= "Feather_color.tif";
			public const string Feather_color_tif_assetPath					= "combat/getcard/texture/Feather_color.tif";
			public const string Flare_Line02_png					= "Flare_Line02.png";
			public const string Flare_Line02_png_assetPath					= "combat/getcard/texture/Flare_Line02.png";
			/// <summary>
			/// fx_jinbi_001.tga also appears in COMBAT_GETCARD_TEXTURE_QITA with the same
			/// identifier. The path there adds the qita subfolder,
			/// combat/getcard/texture/qita/fx_jinbi_001.tga, while this one sits directly under
			/// combat/getcard/texture/.
			/// </summary>
			public const string fx_jinbi_001_tga					= "fx_jinbi_001.tga";
			public const string fx_jinbi_001_tga_assetPath					= "combat/getcard/texture/fx_jinbi_001.tga";
			public const string glow_png					= "glow.png";
			public const string glow_png_assetPath					= "combat/getcard/texture/glow.png";
			public const string glow_colored_sharp_png					= "glow_colored_sharp.png";
			public const string glow_colored_sharp_png_assetPath					= "combat/getcard/texture/glow_colored_sharp.png";
			public const string img_desk13_png					= "img_desk13.png";
			public const string img_desk13_png_assetPath					= "combat/getcard/texture/img_desk13.png";
			public const string img_desk13_height_png					= "img_desk13_height.png";
			public const string img_desk13_height_png_assetPath					= "combat/getcard/texture/img_desk13_height.png";
			public const string img_desk13_normal_png					= "img_desk13_normal.png";
			public const string img_desk13_normal_png_assetPath					= "combat/getcard/texture/img_desk13_normal.png";
			public const string img_screenEff_png					= "img_screenEff.png";
			public const string img_screenEff_png_assetPath					= "combat/getcard/texture/img_screenEff.png";
			public const string img_shop_leftitem01_selected_png					= "img_shop_leftitem01_selected.png";
			public const string img_shop_leftitem01_selected_png_assetPath					= "combat/getcard/texture/img_shop_leftitem01_selected.png";
			public const string img_shop_leftlist_selectarrow_png					= "img_shop_leftlist_selectarrow.png";
			public const string img_shop_leftlist_selectarrow_png_assetPath					= "combat/getcard/texture/img_shop_leftlist_selectarrow.png";
			public const string Inkwell_color_tif					= "Inkwell_color.tif";
			public const string Inkwell_color_tif_assetPath					= "combat/getcard/texture/Inkwell_color.tif";
			public const string Inkwell_normals_tif					= "Inkwell_normals.tif";
			public const string Inkwell_normals_tif_assetPath					= "combat/getcard/texture/Inkwell_normals.tif";
			public const string Inkwell_specular_tif					= "Inkwell_specular.tif";
			public const string Inkwell_specular_tif_assetPath					= "combat/getcard/texture/Inkwell_specular.tif";
			public const string offsetImageA_png					= "offsetImageA.png";
			public const string offsetImageA_png_assetPath					= "combat/getcard/texture/offsetImageA.png";
			public const string paper1_png					= "paper1.png";
			public const string paper1_png_assetPath					= "combat/getcard/texture/paper1.png";
			public const string PerlinNoiseAlpha_png					= "PerlinNoiseAlpha.png";
			public const string PerlinNoiseAlpha_png_assetPath					= "combat/getcard/texture/PerlinNoiseAlpha.png";
			public const string portal_rays_png					= "portal_rays.png";
			public const string portal_rays_png_assetPath					= "combat/getcard/texture/portal_rays.png";
			/// <summary>
			/// Duplicate of the file name listed in COMBAT_GETCARD_TECH. This pair's path puts it
			/// under the texture folder instead of tech.
			/// </summary>
			public const string showLight01_png					= "showLight01.png";
			public const string showLight01_png_assetPath					= "combat/getcard/texture/showLight01.png";
			public const string Smoke3_png					= "Smoke3.png";
			public const string Smoke3_png_assetPath					= "combat/getcard/texture/Smoke3.png";
			public const string smokewispy8x8_png					= "smokewispy8x8.png";
			public const string smokewispy8x8_png_assetPath					= "combat/getcard/texture/smokewispy8x8.png";
			public const string Spark02_png					= "Spark02.png";
			public const string Spark02_png_assetPath					= "combat/getcard/texture/Spark02.png";
			public const string sparkle_png					= "sparkle.png";
			public const string sparkle_png_assetPath					= "combat/getcard/texture/sparkle.png";
			public const string texstonelight_png					= "texstonelight.png";
			public const string texstonelight_png_assetPath					= "combat/getcard/texture/texstonelight.png";
			public const string touzi_png					= "touzi.png";
			public const string touzi_png_assetPath					= "combat/getcard/texture/touzi.png";
			public const string VignetteMask_png					= "VignetteMask.png";
			public const string VignetteMask_png_assetPath					= "combat/getcard/texture/VignetteMask.png";
			/// <summary>
			/// Two numbered non-ASCII file names, each with the leading underscore in its
			/// identifier. _硬币1_png here and _硬币1_mat in COMBAT_GETCARD_MATERIAL share a stem but
			/// differ by extension suffix and by bundle class.
			/// </summary>
			public const string _硬币1_png					= "硬币1.png";
			public const string _硬币1_png_assetPath					= "combat/getcard/texture/硬币1.png";
			public const string _硬币2_png					= "硬币2.png";
			public const string _硬币2_png_assetPath					= "combat/getcard/texture/硬币2.png";
		}
		//----- AssetBundle combat/getcard/model/book.ab
		public sealed class COMBAT_GETCARD_MODEL_BOOK
		{
			/// <summary>
			/// Bundle for a subfolder of model. NAME combat/getcard/model/book.ab is distinct from
			/// combat/getcard/model.ab, yet both sets of asset paths begin with
			/// combat/getcard/model/. A prefix test on that string would match assets of both
			/// bundles, for example combat/getcard/model/Book_B.FBX and
			/// combat/getcard/model/book/BookOpen.fbx.
			/// </summary>
			public const string NAME					= "combat/getcard/model/book.ab";
			public const string BookOpen_fbx					= "BookOpen.fbx";
			public const string BookOpen_fbx_assetPath					= "combat/getcard/model/book/BookOpen.fbx";
			public const string bookOpen_mat					= "bookOpen.mat";
			public const string bookOpen_mat_assetPath					= "combat/getcard/model/book/bookOpen.mat";
			/// <summary>
			/// Each dot becomes an underscore, so the double extension in Book_Open_Albedo.tga.png
			/// gives Book_Open_Albedo_tga_png. The identifier alone does not show which part is the
			/// real extension; the value ends in .png.
			/// </summary>
			public const string Book_Open_Albedo_tga_png					= "Book_Open_Albedo.tga.png";
			public const string Book_Open_Albedo_tga_png_assetPath					= "combat/getcard/model/book/Book_Open_Albedo.tga.png";
			public const string Book_Open_AO_tga_png					= "Book_Open_AO.tga.png";
			public const string Book_Open_AO_tga_png_assetPath					= "combat/getcard/model/book/Book_Open_AO.tga.png";
			public const string Book_Open_Normals_tga_png					= "Book_Open_Normals.tga.png";
			public const string Book_Open_Normals_tga_png_assetPath					= "combat/getcard/model/book/Book_Open_Normals.tga.png";
			public const string Book_Open_Roughness_tga_png					= "Book_Open_Roughness.tga.png";
			public const string Book_Open_Roughness_tga_png_assetPath					= "combat/getcard/model/book/Book_Open_Roughness.tga.png";
		}
		//----- AssetBundle combat/getcard/model/epic_items.ab
		public sealed class COMBAT_GETCARD_MODEL_EPIC_ITEMS
		{
			/// <summary>
			/// Single-asset bundle whose light_fbx identifier matches the one in
			/// COMBAT_GETCARD_MODEL. Referring to it needs the class name, and its path adds the
			/// epic_items folder.
			/// </summary>
			public const string NAME					= "combat/getcard/model/epic_items.ab";
			public const string light_fbx					= "light.fbx";
			public const string light_fbx_assetPath					= "combat/getcard/model/epic_items/light.fbx";
		}
		//----- AssetBundle combat/getcard/model/materials.ab
		public sealed class COMBAT_GETCARD_MODEL_MATERIALS
		{
			/// <summary>
			/// Five of the six materials here share bare names with COMBAT_GETCARD_MATERIAL but
			/// live under combat/getcard/model/materials/. No Name.mat follows the space rule and
			/// becomes No_Name_mat.
			/// </summary>
			public const string NAME					= "combat/getcard/model/materials.ab";
			public const string Book_B_color_mat					= "Book_B_color.mat";
			public const string Book_B_color_mat_assetPath					= "combat/getcard/model/materials/Book_B_color.mat";
			public const string Feather_color_mat					= "Feather_color.mat";
			public const string Feather_color_mat_assetPath					= "combat/getcard/model/materials/Feather_color.mat";
			public const string Inkwell_color_mat					= "Inkwell_color.mat";
			public const string Inkwell_color_mat_assetPath					= "combat/getcard/model/materials/Inkwell_color.mat";
			public const string Journal_color_mat					= "Journal_color.mat";
			public const string Journal_color_mat_assetPath					= "combat/getcard/model/materials/Journal_color.mat";
			public const string No_Name_mat					= "No Name.mat";
			public const string No_Name_mat_assetPath					= "combat/getcard/model/materials/No Name.mat";
			public const string Scrolls_color_mat					= "Scrolls_color.mat";
			public const string Scrolls_color_mat_assetPath					= "combat/getcard/model/materials/Scrolls_color.mat";
		}
		//----- AssetBundle combat/getcard/sword_4/materials.ab
		public sealed class COMBAT_GETCARD_SWORD_4_MATERIALS
		{
			/// <summary>
			/// Sword_4Mat.mat is also in COMBAT_GETCARD_MATERIAL under combat/getcard/material/.
			/// Here the path is combat/getcard/sword_4/materials/Sword_4Mat.mat, so the same
			/// Sword_4Mat_mat identifier names different assets in the two classes.
			/// </summary>
			public const string NAME					= "combat/getcard/sword_4/materials.ab";
			public const string Sword_4Mat_mat					= "Sword_4Mat.mat";
			public const string Sword_4Mat_mat_assetPath					= "combat/getcard/sword_4/materials/Sword_4Mat.mat";
		}
		//----- AssetBundle combat/getcard/texture/glow.ab
		public sealed class COMBAT_GETCARD_TEXTURE_GLOW
		{
			/// <summary>
			/// fx_glow_001 comes as both png and tga in this bundle. The extension suffix on the
			/// identifier, fx_glow_001_png against fx_glow_001_tga, is what keeps the two constants
			/// apart. A fx_glow_001.mat is listed separately in COMBAT_GETCARD_MATERIAL.
			/// </summary>
			public const string NAME					= "combat/getcard/texture/glow.ab";
			public const string fx_glow_001_png					= "fx_glow_001.png";
			public const string fx_glow_001_png_assetPath					= "combat/getcard/texture/glow/fx_glow_001.png";
			public const string fx_glow_001_tga					= "fx_glow_001.tga";
			public const string fx_glow_001_tga_assetPath					= "combat/getcard/texture/glow/fx_glow_001.tga";
			public const string fx_glow_002_png					= "fx_glow_002.png";
			public const string fx_glow_002_png_assetPath					= "combat/getcard/texture/glow/fx_glow_002.png";
			public const string fx_glow_003_tga					= "fx_glow_003.tga";
			public const string fx_glow_003_tga_assetPath					= "combat/getcard/texture/glow/fx_glow_003.tga";
			public const string fx_glow_004_tga					= "fx_glow_004.tga";
			public const string fx_glow_004_tga_assetPath					= "combat/getcard/texture/glow/fx_glow_004.tga";
			public const string fx_glow_011_tga					= "fx_glow_011.tga";
			public const string fx_glow_011_tga_assetPath					= "combat/getcard/texture/glow/fx_glow_011.tga";
		}
		//----- AssetBundle combat/getcard/texture/mask.ab
		public sealed class COMBAT_GETCARD_TEXTURE_MASK
		{
			/// <summary>
			/// Mask bundle of tga files only. Paths follow the rule, so fx_mask_001.tga sits at
			/// combat/getcard/texture/mask/fx_mask_001.tga.
			/// </summary>
			public const string NAME					= "combat/getcard/texture/mask.ab";
			public const string fx_mask_001_tga					= "fx_mask_001.tga";
			public const string fx_mask_001_tga_assetPath					= "combat/getcard/texture/mask/fx_mask_001.tga";
			public const string fx_mask_011_tga					= "fx_mask_011.tga";
			public const string fx_mask_011_tga_assetPath					= "combat/getcard/texture/mask/fx_mask_011.tga";
			public const string fx_mask_019_tga					= "fx_mask_019.tga";
			public const string fx_mask_019_tga_assetPath					= "combat/getcard/texture/mask/fx_mask_019.tga";
			public const string fx_mask_046_tga					= "fx_mask_046.tga";
			public const string fx_mask_046_tga_assetPath					= "combat/getcard/texture/mask/fx_mask_046.tga";
		}
		//----- AssetBundle combat/getcard/texture/noise.ab
		public sealed class COMBAT_GETCARD_TEXTURE_NOISE
		{
			/// <summary>
			/// As in the glow bundle, fx_noise_002 exists as both png and tga, distinguished only
			/// by the identifier suffix and the extension in the value.
			/// </summary>
			public const string NAME					= "combat/getcard/texture/noise.ab";
			public const string fx_noise_001_tga					= "fx_noise_001.tga";
			public const string fx_noise_001_tga_assetPath					= "combat/getcard/texture/noise/fx_noise_001.tga";
			public const string fx_noise_002_png					= "fx_noise_002.png";
			public const string fx_noise_002_png_assetPath					= "combat/getcard/texture/noise/fx_noise_002.png";
			public const string fx_noise_002_tga					= "fx_noise_002.tga";
			public const string fx_noise_002_tga_assetPath					= "combat/getcard/texture/noise/fx_noise_002.tga";
			public const string fx_noise_003_tga					= "fx_noise_003.tga";
			public const string fx_noise_003_tga_assetPath					= "combat/getcard/texture/noise/fx_noise_003.tga";
		}
		//----- AssetBundle combat/getcard/texture/qita.ab
		public sealed class COMBAT_GETCARD_TEXTURE_QITA
		{
			/// <summary>
			/// Holds the second copy of fx_jinbi_001.tga, whose path adds the qita folder,
			/// alongside fx_kuang_003.tga. Both identifiers follow the dot-to-underscore rule.
			/// </summary>
			public const string NAME					= "combat/getcard/texture/qita.ab";
			public const string fx_jinbi_001_tga					= "fx_jinbi_001.tga";
			public const string fx_jinbi_001_tga_assetPath					= "combat/getcard/texture/qita/fx_jinbi_001.tga";
			public const string fx_kuang_003_tga					= "fx_kuang_003.tga";
			public const string fx_kuang_003_tga_assetPath					= "combat/getcard/texture/qita/fx_kuang_003.tga";
		}
		//----- AssetBundle combat/getcard/texture/smoke.ab
		public sealed class COMBAT_GETCARD_TEXTURE_SMOKE
		{
			/// <summary>
			/// Last bundle class, with three tga smoke textures. Paths follow the rule, so
			/// fx_smoke_001.tga resolves to combat/getcard/texture/smoke/fx_smoke_001.tga.
			/// </summary>
			public const string NAME					= "combat/getcard/texture/smoke.ab";
			public const string fx_smoke_001_tga					= "fx_smoke_001.tga";
			public const string fx_smoke_001_tga_assetPath					= "combat/getcard/texture/smoke/fx_smoke_001.tga";
			public const string fx_smoke_004_tga					= "fx_smoke_004.tga";
			public const string fx_smoke_004_tga_assetPath					= "combat/getcard/texture/smoke/fx_smoke_004.tga";
			public const string fx_smoke_005_tga					= "fx_smoke_005.tga";
			public const string fx_smoke_005_tga_assetPath					= "combat/getcard/texture/smoke/fx_smoke_005.tga";
		}
	}
}

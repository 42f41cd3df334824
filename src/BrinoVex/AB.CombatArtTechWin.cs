namespace BrinoVex
{
	/// <summary>
	/// AB包路径定义（自动生成，请勿手动修改）
	/// </summary>
	public sealed partial class AB
	{
		public sealed class COMBAT_ART_TECH
		{
			/// <summary>
			/// 包名
			/// </summary>
			public const string NAME = "combat/art/tech.ab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string Eff_tech_B = "Eff_tech_B.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string Eff_tech_B_assetPath = "combat/art/tech/Eff_tech_B.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string Eff_tech_E = "Eff_tech_E.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string Eff_tech_E_assetPath = "combat/art/tech/Eff_tech_E.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string Eff_tech_F = "Eff_tech_F.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string Eff_tech_F_assetPath = "combat/art/tech/Eff_tech_F.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string Eff_tech_H = "Eff_tech_H.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string Eff_tech_H_assetPath = "combat/art/tech/Eff_tech_H.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string Eff_tech_M = "Eff_tech_M.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string Eff_tech_M_assetPath = "combat/art/tech/Eff_tech_M.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string Eff_tech_O = "Eff_tech_O.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string Eff_tech_O_assetPath = "combat/art/tech/Eff_tech_O.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_null_png = "img_null.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_null_png_assetPath = "combat/art/tech/img_null.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_null_up_png = "img_null_up.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_null_up_png_assetPath = "combat/art/tech/img_null_up.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_B_png = "img_tech_B.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_B_png_assetPath = "combat/art/tech/img_tech_B.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_E_png = "img_tech_E.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_E_png_assetPath = "combat/art/tech/img_tech_E.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_F_png = "img_tech_F.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_F_png_assetPath = "combat/art/tech/img_tech_F.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_H_png = "img_tech_H.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_H_png_assetPath = "combat/art/tech/img_tech_H.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_icon_B_png = "img_tech_icon_B.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_icon_B_png_assetPath = "combat/art/tech/img_tech_icon_B.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_icon_E_png = "img_tech_icon_E.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_icon_E_png_assetPath = "combat/art/tech/img_tech_icon_E.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_icon_F_png = "img_tech_icon_F.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_icon_F_png_assetPath = "combat/art/tech/img_tech_icon_F.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_icon_H_png = "img_tech_icon_H.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_icon_H_png_assetPath = "combat/art/tech/img_tech_icon_H.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_icon_M_png = "img_tech_icon_M.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_icon_M_png_assetPath = "combat/art/tech/img_tech_icon_M.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_icon_O_png = "img_tech_icon_O.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_icon_O_png_assetPath = "combat/art/tech/img_tech_icon_O.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_M_png = "img_tech_M.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_M_png_assetPath = "combat/art/tech/img_tech_M.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tech_O_png = "img_tech_O.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tech_O_png_assetPath = "combat/art/tech/img_tech_O.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string showLight01_png = "showLight01.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string showLight01_png_assetPath = "combat/art/tech/showLight01.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string UI_Eff_tech_B = "UI_Eff_tech_B.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string UI_Eff_tech_B_assetPath = "combat/art/tech/UI_Eff_tech_B.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string UI_Eff_tech_E = "UI_Eff_tech_E.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string UI_Eff_tech_E_assetPath = "combat/art/tech/UI_Eff_tech_E.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string UI_Eff_tech_F = "UI_Eff_tech_F.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string UI_Eff_tech_F_assetPath = "combat/art/tech/UI_Eff_tech_F.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string UI_Eff_tech_H = "UI_Eff_tech_H.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string UI_Eff_tech_H_assetPath = "combat/art/tech/UI_Eff_tech_H.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string UI_Eff_tech_M = "UI_Eff_tech_M.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string UI_Eff_tech_M_assetPath = "combat/art/tech/UI_Eff_tech_M.prefab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string UI_Eff_tech_O = "UI_Eff_tech_O.prefab";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string UI_Eff_tech_O_assetPath = "combat/art/tech/UI_Eff_tech_O.prefab";
		}

		/// <summary>
		/// Constants for the bundle "combat/art/win.ab", laid out the same way as COMBAT_ART_TECH.
		/// Every _assetPath is "combat/art/win/" plus the short name. For example, "img_back.png"
		/// gives "combat/art/win/img_back.png". Several names differ only by a short suffix:
		/// img_back, img_back_0, img_back_00 and img_back_1, and also img_00, img_11 and img_111.
		/// These are separate files, so mixing up neighbouring constants still loads an asset
		/// without error but shows the wrong image. The settings background and button images come
		/// from this bundle as well, so loading them requires "combat/art/win.ab" to be loaded.
		/// </summary>
		public sealed class COMBAT_ART_WIN
		{
			/// <summary>
			/// 包名
			/// </summary>
			public const string NAME = "combat/art/win.ab";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string bgd_gamesetting_background_png = "bgd_gamesetting_background.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string bgd_gamesetting_background_png_assetPath = "combat/art/win/bgd_gamesetting_background.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string btn_gamesetting_default_png = "btn_gamesetting_default.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string btn_gamesetting_default_png_assetPath = "combat/art/win/btn_gamesetting_default.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string btn_gamesetting_hover_png = "btn_gamesetting_hover.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string btn_gamesetting_hover_png_assetPath = "combat/art/win/btn_gamesetting_hover.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_00_png = "img_00.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_00_png_assetPath = "combat/art/win/img_00.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_11_png = "img_11.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_11_png_assetPath = "combat/art/win/img_11.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_111_png = "img_111.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_111_png_assetPath = "combat/art/win/img_111.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_png = "img_back.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_png_assetPath = "combat/art/win/img_back.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_0_png = "img_back_0.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_0_png_assetPath = "combat/art/win/img_back_0.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_00_png = "img_back_00.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_00_png_assetPath = "combat/art/win/img_back_00.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_1_png = "img_back_1.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_1_png_assetPath = "combat/art/win/img_back_1.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_cost_png = "img_back_cost.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_cost_png_assetPath = "combat/art/win/img_back_cost.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_cost_0_png = "img_back_cost_0.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_cost_0_png_assetPath = "combat/art/win/img_back_cost_0.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_kuang_png = "img_back_kuang.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_kuang_png_assetPath = "combat/art/win/img_back_kuang.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_back_L_png = "img_back_L.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_back_L_png_assetPath = "combat/art/win/img_back_L.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_btn_0_png = "img_btn_0.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_btn_0_png_assetPath = "combat/art/win/img_btn_0.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_btn_1_d_png = "img_btn_1_d.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_btn_1_d_png_assetPath = "combat/art/win/img_btn_1_d.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_btn_1_u_png = "img_btn_1_u.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_btn_1_u_png_assetPath = "combat/art/win/img_btn_1_u.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_call_a_png = "img_call_a.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_call_a_png_assetPath = "combat/art/win/img_call_a.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_call_l_png = "img_call_l.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_call_l_png_assetPath = "combat/art/win/img_call_l.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_cha_png = "img_cha.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_cha_png_assetPath = "combat/art/win/img_cha.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_cost_1_png = "img_cost_1.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_cost_1_png_assetPath = "combat/art/win/img_cost_1.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_cost_2_png = "img_cost_2.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_cost_2_png_assetPath = "combat/art/win/img_cost_2.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_jiantou_png = "img_jiantou.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_jiantou_png_assetPath = "combat/art/win/img_jiantou.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_link_png = "img_link.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_link_png_assetPath = "combat/art/win/img_link.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tip_down_png = "img_tip_down.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tip_down_png_assetPath = "combat/art/win/img_tip_down.png";

			/// <summary>
			/// 资源相对路径，相对于AB包根目录
			/// </summary>
			public const string img_tip_up_png = "img_tip_up.png";
			/// <summary>
			/// 资源相对路径，相对于Assets目录
			/// </summary>
			public const string img_tip_up_png_assetPath = "combat/art/win/img_tip_up.png";
		}
	}
}

/*
 * Holds asset file names as compile-time string constants, with one nested class per folder, and
 * runs no code and keeps no state. Each class has a NAME, which is its folder path with ".ab"
 * appended. For each file it has two constants: the bare file name and the full path, which is
 * NAME without ".ab", then a slash, then the file name. Callers read them by identifier, as in
 * AB.COMBAT_ART_FX_PRAFAB.Canvas_assetPath. Because these are const, their values are copied into
 * calling code when it compiles, so a changed value reaches another assembly only after that
 * assembly is rebuilt.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Every file listed here ends in ".prefab". An identifier is the file name with ".prefab"
        /// dropped and each space turned into an underscore, while the string value keeps the name
        /// exactly, spaces and casing included. Entries follow the file names compared upper-cased,
        /// character by character. In that order a space comes before '.', '.' before digits,
        /// digits before letters, and letters before '_'. New entries can be placed by the same
        /// comparison.
        /// </summary>
        public sealed class COMBAT_ART_FX_PRAFAB
        {
            /// <summary>
            /// Removing ".ab" from NAME gives the prefix of every _assetPath value in this class.
            /// For example, "combat/art/fx/prafab.ab" minus ".ab", plus "/" and "Canvas.prefab",
            /// gives "combat/art/fx/prafab/Canvas.prefab". No path is built from NAME; each is
            /// written out in full, so a change to NAME needs the same edit on every path below.
            /// </summary>
            public const string NAME = "combat/art/fx/prafab.ab";
            /// <summary>
            /// Each file gets two adjacent constants, the bare name and its _assetPath twin. They
            /// are kept in step by hand, because the path repeats the file name rather than joining
            /// it to the folder.
            /// </summary>
            public const string Canvas = "Canvas.prefab";
            public const string Canvas_assetPath = "combat/art/fx/prafab/Canvas.prefab";
            /// <summary>
            /// A space in the file name becomes an underscore only in the identifier.
            /// Card_movement_mudi holds "Card movement_mudi.prefab" with the space, so it is the
            /// value, not the identifier, that has to match the file name character for character.
            /// </summary>
            public const string Card_movement_mudi = "Card movement_mudi.prefab";
            public const string Card_movement_mudi_assetPath = "combat/art/fx/prafab/Card movement_mudi.prefab";
            /// <summary>
            /// Casing in identifiers and values follows the file name, so cardAttackEff starts
            /// lower-case and CardDraw_6 upper-case. The ordering ignores case, which is why
            /// cardAttackEff sits between two names that begin with "Card".
            /// </summary>
            public const string cardAttackEff = "cardAttackEff.prefab";
            public const string cardAttackEff_assetPath = "combat/art/fx/prafab/cardAttackEff.prefab";
            /// <summary>
            /// CardDraw_6 comes before Card_movement because, compared upper-cased, the fifth
            /// character 'D' (0x44) sorts below '_' (0x5F).
            /// </summary>
            public const string CardDraw_6 = "CardDraw_6.prefab";
            public const string CardDraw_6_assetPath = "combat/art/fx/prafab/CardDraw_6.prefab";
            public const string Card_movement = "Card_movement.prefab";
            public const string Card_movement_assetPath = "combat/art/fx/prafab/Card_movement.prefab";
            /// <summary>
            /// "Card_movement.prefab" comes before "Card_movement_Call.prefab" because '.' (0x2E)
            /// is below '_'. After upper-casing, "_C" then comes before "_Y" in
            /// Card_movement_yiciyuan.
            /// </summary>
            public const string Card_movement_Call = "Card_movement_Call.prefab";
            public const string Card_movement_Call_assetPath = "combat/art/fx/prafab/Card_movement_Call.prefab";
            public const string Card_movement_yiciyuan = "Card_movement_yiciyuan.prefab";
            public const string Card_movement_yiciyuan_assetPath = "combat/art/fx/prafab/Card_movement_yiciyuan.prefab";
            public const string CombatCardChild_Sprite = "CombatCardChild_Sprite.prefab";
            public const string CombatCardChild_Sprite_assetPath = "combat/art/fx/prafab/CombatCardChild_Sprite.prefab";
            public const string CombatSelectTarget_1 = "CombatSelectTarget_1.prefab";
            public const string CombatSelectTarget_1_assetPath = "combat/art/fx/prafab/CombatSelectTarget_1.prefab";
            public const string CombatSelectTarget_2 = "CombatSelectTarget_2.prefab";
            public const string CombatSelectTarget_2_assetPath = "combat/art/fx/prafab/CombatSelectTarget_2.prefab";
            public const string CombatSelectTarget_3 = "CombatSelectTarget_3.prefab";
            public const string CombatSelectTarget_3_assetPath = "combat/art/fx/prafab/CombatSelectTarget_3.prefab";
            public const string CombatSelectTarget_4 = "CombatSelectTarget_4.prefab";
            public const string CombatSelectTarget_4_assetPath = "combat/art/fx/prafab/CombatSelectTarget_4.prefab";
            public const string Defeat = "Defeat.prefab";
            public const string Defeat_assetPath = "combat/art/fx/prafab/Defeat.prefab";
            public const string EffObj_HuiShou = "EffObj_HuiShou.prefab";
            public const string EffObj_HuiShou_assetPath = "combat/art/fx/prafab/EffObj_HuiShou.prefab";
            /// <summary>
            /// "fx.prefab" comes ahead of every fx_ entry because its third character is '.', which
            /// sorts below the '_' of the others.
            /// </summary>
            public const string fx = "fx.prefab";
            public const string fx_assetPath = "combat/art/fx/prafab/fx.prefab";
            public const string fx_attack_gongjian = "fx_attack_gongjian.prefab";
            public const string fx_attack_gongjian_assetPath = "combat/art/fx/prafab/fx_attack_gongjian.prefab";
            public const string fx_cd = "fx_cd.prefab";
            public const string fx_cd_assetPath = "combat/art/fx/prafab/fx_cd.prefab";
            public const string fx_changjing = "fx_changjing.prefab";
            public const string fx_changjing_assetPath = "combat/art/fx/prafab/fx_changjing.prefab";
            public const string fx_chui_attack = "fx_chui_attack.prefab";
            public const string fx_chui_attack_assetPath = "combat/art/fx/prafab/fx_chui_attack.prefab";
            public const string fx_chupengfankui = "fx_chupengfankui.prefab";
            public const string fx_chupengfankui_assetPath = "combat/art/fx/prafab/fx_chupengfankui.prefab";
            public const string fx_dead = "fx_dead.prefab";
            public const string fx_dead_assetPath = "combat/art/fx/prafab/fx_dead.prefab";
            public const string fx_diaoxuetishi = "fx_diaoxuetishi.prefab";
            public const string fx_diaoxuetishi_assetPath = "combat/art/fx/prafab/fx_diaoxuetishi.prefab";
            public const string fx_fangzhipai = "fx_fangzhipai.prefab";
            public const string fx_fangzhipai_assetPath = "combat/art/fx/prafab/fx_fangzhipai.prefab";
            public const string fx_fangzhipai_green = "fx_fangzhipai_green.prefab";
            public const string fx_fangzhipai_green_assetPath = "combat/art/fx/prafab/fx_fangzhipai_green.prefab";
            /// <summary>
            /// "fx_fangzhipai_green.prefab" comes before "fx_fangzhipai_green_yubei.prefab" because
            /// the first name reaches its '.' where the second still has '_'. The red and yellow
            /// variants follow because 'R' and 'Y' sort above 'G'.
            /// </summary>
            public const string fx_fangzhipai_green_yubei = "fx_fangzhipai_green_yubei.prefab";
            public const string fx_fangzhipai_green_yubei_assetPath = "combat/art/fx/prafab/fx_fangzhipai_green_yubei.prefab";
            public const string fx_fangzhipai_red = "fx_fangzhipai_red.prefab";
            public const string fx_fangzhipai_red_assetPath = "combat/art/fx/prafab/fx_fangzhipai_red.prefab";
            public const string fx_fangzhipai_yellow = "fx_fangzhipai_yellow.prefab";
            public const string fx_fangzhipai_yellow_assetPath = "combat/art/fx/prafab/fx_fangzhipai_yellow.prefab";
            public const string fx_fire_ball = "fx_fire_ball.prefab";
            public const string fx_fire_ball_assetPath = "combat/art/fx/prafab/fx_fire_ball.prefab";
            public const string fx_gongjitishi = "fx_gongjitishi.prefab";
            public const string fx_gongjitishi_assetPath = "combat/art/fx/prafab/fx_gongjitishi.prefab";
            public const string fx_gongjitishiluxian = "fx_gongjitishiluxian.prefab";
            public const string fx_gongjitishiluxian_assetPath = "combat/art/fx/prafab/fx_gongjitishiluxian.prefab";
            public const string fx_jiantou_red = "fx_jiantou_red.prefab";
            public const string fx_jiantou_red_assetPath = "combat/art/fx/prafab/fx_jiantou_red.prefab";
            public const string fx_jianyi = "fx_jianyi.prefab";
            public const string fx_jianyi_assetPath = "combat/art/fx/prafab/fx_jianyi.prefab";
            public const string fx_jian_attack = "fx_jian_attack.prefab";
            public const string fx_jian_attack_assetPath = "combat/art/fx/prafab/fx_jian_attack.prefab";
            /// <summary>
            /// fx_jian_attack1 and fx_jian_attack_1 are separate files whose identifiers stay
            /// distinct because the underscore is part of the second file name. A file named
            /// "fx_jian_attack 1.prefab" would also map to fx_jian_attack_1. Two constants with one
            /// name in a class do not compile, so such a pair would need an identifier chosen by
            /// hand. In the order, "attack." sorts before "attack1", which sorts before "attack_".
            /// </summary>
            public const string fx_jian_attack1 = "fx_jian_attack1.prefab";
            public const string fx_jian_attack1_assetPath = "combat/art/fx/prafab/fx_jian_attack1.prefab";
            public const string fx_jian_attack_1 = "fx_jian_attack_1.prefab";
            public const string fx_jian_attack_1_assetPath = "combat/art/fx/prafab/fx_jian_attack_1.prefab";
            public const string fx_jian_gongji = "fx_jian_gongji.prefab";
            public const string fx_jian_gongji_assetPath = "combat/art/fx/prafab/fx_jian_gongji.prefab";
            public const string fx_jiarubudui = "fx_jiarubudui.prefab";
            public const string fx_jiarubudui_assetPath = "combat/art/fx/prafab/fx_jiarubudui.prefab";
            public const string fx_jiarubudui_changshang = "fx_jiarubudui_changshang.prefab";
            public const string fx_jiarubudui_changshang_assetPath = "combat/art/fx/prafab/fx_jiarubudui_changshang.prefab";
            public const string fx_jiarubudui_shoupaizhaohuan = "fx_jiarubudui_shoupaizhaohuan.prefab";
            public const string fx_jiarubudui_shoupaizhaohuan_assetPath = "combat/art/fx/prafab/fx_jiarubudui_shoupaizhaohuan.prefab";
            public const string fx_jinengfadong_blue = "fx_jinengfadong_blue.prefab";
            public const string fx_jinengfadong_blue_assetPath = "combat/art/fx/prafab/fx_jinengfadong_blue.prefab";
            public const string fx_jinengfadong_blue_kuang = "fx_jinengfadong_blue_kuang.prefab";
            public const string fx_jinengfadong_blue_kuang_assetPath = "combat/art/fx/prafab/fx_jinengfadong_blue_kuang.prefab";
            public const string fx_jinengfadong_green = "fx_jinengfadong_green.prefab";
            public const string fx_jinengfadong_green_assetPath = "combat/art/fx/prafab/fx_jinengfadong_green.prefab";
            public const string fx_jinengfadong_green_kuang = "fx_jinengfadong_green_kuang.prefab";
            public const string fx_jinengfadong_green_kuang_assetPath = "combat/art/fx/prafab/fx_jinengfadong_green_kuang.prefab";
            public const string fx_jinengfadong_red = "fx_jinengfadong_red.prefab";
            public const string fx_jinengfadong_red_assetPath = "combat/art/fx/prafab/fx_jinengfadong_red.prefab";
            public const string fx_jinengfadong_red_kuang = "fx_jinengfadong_red_kuang.prefab";
            public const string fx_jinengfadong_red_kuang_assetPath = "combat/art/fx/prafab/fx_jinengfadong_red_kuang.prefab";
            public const string fx_jinengfadong_yellow = "fx_jinengfadong_yellow.prefab";
            public const string fx_jinengfadong_yellow_assetPath = "combat/art/fx/prafab/fx_jinengfadong_yellow.prefab";
            public const string fx_jinengfadong_yellow_kuang = "fx_jinengfadong_yellow_kuang.prefab";
            public const string fx_jinengfadong_yellow_kuang_assetPath = "combat/art/fx/prafab/fx_jinengfadong_yellow_kuang.prefab";
            public const string fx_jinengtishi_blue = "fx_jinengtishi_blue.prefab";
            public const string fx_jinengtishi_blue_assetPath = "combat/art/fx/prafab/fx_jinengtishi_blue.prefab";
            public const string fx_jinsheng = "fx_jinsheng.prefab";
            public const string fx_jinsheng_assetPath = "combat/art/fx/prafab/fx_jinsheng.prefab";
            public const string fx_juesedengchang = "fx_juesedengchang.prefab";
            public const string fx_juesedengchang_assetPath = "combat/art/fx/prafab/fx_juesedengchang.prefab";
            public const string fx_kaichangyanwu = "fx_kaichangyanwu.prefab";
            public const string fx_kaichangyanwu_assetPath = "combat/art/fx/prafab/fx_kaichangyanwu.prefab";
            public const string fx_kapaigongjitishi01 = "fx_kapaigongjitishi01.prefab";
            public const string fx_kapaigongjitishi01_assetPath = "combat/art/fx/prafab/fx_kapaigongjitishi01.prefab";
            public const string fx_kapaigongjitishi02 = "fx_kapaigongjitishi02.prefab";
            public const string fx_kapaigongjitishi02_assetPath = "combat/art/fx/prafab/fx_kapaigongjitishi02.prefab";
            /// <summary>
            /// fx_kapaishouji_1 holds "fx_kapaishouji 1.prefab" and is listed before
            /// fx_kapaishouji. At the fifteenth character the first name has a space (0x20) and the
            /// second a '.' (0x2E).
            /// </summary>
            public const string fx_kapaishouji_1 = "fx_kapaishouji 1.prefab";
            public const string fx_kapaishouji_1_assetPath = "combat/art/fx/prafab/fx_kapaishouji 1.prefab";
            public const string fx_kapaishouji = "fx_kapaishouji.prefab";
            public const string fx_kapaishouji_assetPath = "combat/art/fx/prafab/fx_kapaishouji.prefab";
            public const string fx_kapinzhi = "fx_kapinzhi.prefab";
            public const string fx_kapinzhi_assetPath = "combat/art/fx/prafab/fx_kapinzhi.prefab";
            public const string fx_kazufankui = "fx_kazufankui.prefab";
            public const string fx_kazufankui_assetPath = "combat/art/fx/prafab/fx_kazufankui.prefab";
            public const string fx_kuang_blue = "fx_kuang_blue.prefab";
            public const string fx_kuang_blue_assetPath = "combat/art/fx/prafab/fx_kuang_blue.prefab";
            public const string fx_kuang_green = "fx_kuang_green.prefab";
            public const string fx_kuang_green_assetPath = "combat/art/fx/prafab/fx_kuang_green.prefab";
            public const string fx_kuang_red = "fx_kuang_red.prefab";
            public const string fx_kuang_red_assetPath = "combat/art/fx/prafab/fx_kuang_red.prefab";
            public const string fx_kuang_yellow = "fx_kuang_yellow.prefab";
            public const string fx_kuang_yellow_assetPath = "combat/art/fx/prafab/fx_kuang_yellow.prefab";
            public const string fx_mudifansheng_3 = "fx_mudifansheng_3.prefab";
            public const string fx_mudifansheng_3_assetPath = "combat/art/fx/prafab/fx_mudifansheng_3.prefab";
            public const string fx_mudifanshoupai_1 = "fx_mudifanshoupai_1.prefab";
            public const string fx_mudifanshoupai_1_assetPath = "combat/art/fx/prafab/fx_mudifanshoupai_1.prefab";
            public const string fx_mudihuishoupai = "fx_mudihuishoupai.prefab";
            public const string fx_mudihuishoupai_assetPath = "combat/art/fx/prafab/fx_mudihuishoupai.prefab";
            /// <summary>
            /// fx_mudi_trail_2 comes after fx_mudihuishoupai because at the eighth character 'H'
            /// sorts below '_'.
            /// </summary>
            public const string fx_mudi_trail_2 = "fx_mudi_trail_2.prefab";
            public const string fx_mudi_trail_2_assetPath = "combat/art/fx/prafab/fx_mudi_trail_2.prefab";
            public const string fx_pve_01 = "fx_pve_01.prefab";
            public const string fx_pve_01_assetPath = "combat/art/fx/prafab/fx_pve_01.prefab";
            public const string fx_pve_02 = "fx_pve_02.prefab";
            public const string fx_pve_02_assetPath = "combat/art/fx/prafab/fx_pve_02.prefab";
            public const string fx_shalou = "fx_shalou.prefab";
            public const string fx_shalou_assetPath = "combat/art/fx/prafab/fx_shalou.prefab";
            public const string fx_shoupaikuang = "fx_shoupaikuang.prefab";
            public const string fx_shoupaikuang_assetPath = "combat/art/fx/prafab/fx_shoupaikuang.prefab";
            public const string fx_shouzhi = "fx_shouzhi.prefab";
            public const string fx_shouzhi_assetPath = "combat/art/fx/prafab/fx_shouzhi.prefab";
            public const string fx_shouzhi_ui = "fx_shouzhi_ui.prefab";
            public const string fx_shouzhi_ui_assetPath = "combat/art/fx/prafab/fx_shouzhi_ui.prefab";
            public const string fx_shuimotishi = "fx_shuimotishi.prefab";
            public const string fx_shuimotishi_assetPath = "combat/art/fx/prafab/fx_shuimotishi.prefab";
            public const string fx_tishi = "fx_tishi.prefab";
            public const string fx_tishi_assetPath = "combat/art/fx/prafab/fx_tishi.prefab";
            public const string fx_tishikuang = "fx_tishikuang.prefab";
            public const string fx_tishikuang_assetPath = "combat/art/fx/prafab/fx_tishikuang.prefab";
            public const string fx_tishikuangxiaoshi = "fx_tishikuangxiaoshi.prefab";
            public const string fx_tishikuangxiaoshi_assetPath = "combat/art/fx/prafab/fx_tishikuangxiaoshi.prefab";
            /// <summary>
            /// fx_tishikuang and fx_tishikuangxiaoshi sit between fx_tishi and fx_tishi_01. After
            /// "fx_tishi", the letter 'K' sorts below '_', and "fx_tishi." sorts below both.
            /// </summary>
            public const string fx_tishi_01 = "fx_tishi_01.prefab";
            public const string fx_tishi_01_assetPath = "combat/art/fx/prafab/fx_tishi_01.prefab";
            public const string fx_tishi_UI = "fx_tishi_UI.prefab";
            public const string fx_tishi_UI_assetPath = "combat/art/fx/prafab/fx_tishi_UI.prefab";
            public const string fx_tubiao = "fx_tubiao.prefab";
            public const string fx_tubiao_assetPath = "combat/art/fx/prafab/fx_tubiao.prefab";
            public const string fx_tubiao_biue = "fx_tubiao_biue.prefab";
            public const string fx_tubiao_biue_assetPath = "combat/art/fx/prafab/fx_tubiao_biue.prefab";
            public const string fx_tubiao_green = "fx_tubiao_green.prefab";
            public const string fx_tubiao_green_assetPath = "combat/art/fx/prafab/fx_tubiao_green.prefab";
            public const string fx_tubiao_red = "fx_tubiao_red.prefab";
            public const string fx_tubiao_red_assetPath = "combat/art/fx/prafab/fx_tubiao_red.prefab";
            public const string fx_tubiao_yellow = "fx_tubiao_yellow.prefab";
            public const string fx_tubiao_yellow_assetPath = "combat/art/fx/prafab/fx_tubiao_yellow.prefab";
            public const string fx_ui_shalou = "fx_ui_shalou.prefab";
            public const string fx_ui_shalou_assetPath = "combat/art/fx/prafab/fx_ui_shalou.prefab";
            public const string fx_ui_shoupai = "fx_ui_shoupai.prefab";
            public const string fx_ui_shoupai_assetPath = "combat/art/fx/prafab/fx_ui_shoupai.prefab";
            public const string fx_ui_yiciyuan = "fx_ui_yiciyuan.prefab";
            public const string fx_ui_yiciyuan_assetPath = "combat/art/fx/prafab/fx_ui_yiciyuan.prefab";
            public const string fx_xinshoutishi = "fx_xinshoutishi.prefab";
            public const string fx_xinshoutishi_assetPath = "combat/art/fx/prafab/fx_xinshoutishi.prefab";
            public const string fx_xinshouzhishi = "fx_xinshouzhishi.prefab";
            public const string fx_xinshouzhishi_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi.prefab";
            public const string fx_xinshouzhishi_00 = "fx_xinshouzhishi_00.prefab";
            public const string fx_xinshouzhishi_00_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_00.prefab";
            public const string fx_xinshouzhishi_01 = "fx_xinshouzhishi_01.prefab";
            public const string fx_xinshouzhishi_01_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_01.prefab";
            public const string fx_xinshouzhishi_02 = "fx_xinshouzhishi_02.prefab";
            public const string fx_xinshouzhishi_02_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_02.prefab";
            public const string fx_xinshouzhishi_03 = "fx_xinshouzhishi_03.prefab";
            public const string fx_xinshouzhishi_03_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_03.prefab";
            /// <summary>
            /// _1033 sits between _03 and _11 because names compare character by character, not by
            /// numeric value. "1033" and "11" first differ at their second character, where '0' is
            /// below '1'.
            /// </summary>
            public const string fx_xinshouzhishi_1033 = "fx_xinshouzhishi_1033.prefab";
            public const string fx_xinshouzhishi_1033_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_1033.prefab";
            public const string fx_xinshouzhishi_11 = "fx_xinshouzhishi_11.prefab";
            public const string fx_xinshouzhishi_11_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_11.prefab";
            public const string fx_xinshouzhishi_12 = "fx_xinshouzhishi_12.prefab";
            public const string fx_xinshouzhishi_12_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_12.prefab";
            /// <summary>
            /// _hand and _UI follow all the digit-suffixed names because letters sort above digits.
            /// After upper-casing, 'H' comes before 'U'.
            /// </summary>
            public const string fx_xinshouzhishi_hand = "fx_xinshouzhishi_hand.prefab";
            public const string fx_xinshouzhishi_hand_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_hand.prefab";
            public const string fx_xinshouzhishi_UI = "fx_xinshouzhishi_UI.prefab";
            public const string fx_xinshouzhishi_UI_assetPath = "combat/art/fx/prafab/fx_xinshouzhishi_UI.prefab";
            public const string fx_xisheng = "fx_xisheng.prefab";
            public const string fx_xisheng_assetPath = "combat/art/fx/prafab/fx_xisheng.prefab";
            public const string fx_xuanzeka = "fx_xuanzeka.prefab";
            public const string fx_xuanzeka_assetPath = "combat/art/fx/prafab/fx_xuanzeka.prefab";
            public const string fx_xueliangtiaozheng = "fx_xueliangtiaozheng.prefab";
            public const string fx_xueliangtiaozheng_assetPath = "combat/art/fx/prafab/fx_xueliangtiaozheng.prefab";
            public const string fx_zengyi = "fx_zengyi.prefab";
            public const string fx_zengyi_assetPath = "combat/art/fx/prafab/fx_zengyi.prefab";
            public const string fx_zhanchangbianyuan = "fx_zhanchangbianyuan.prefab";
            public const string fx_zhanchangbianyuan_assetPath = "combat/art/fx/prafab/fx_zhanchangbianyuan.prefab";
            public const string fx_zhanchangkuang = "fx_zhanchangkuang.prefab";
            public const string fx_zhanchangkuang_assetPath = "combat/art/fx/prafab/fx_zhanchangkuang.prefab";
            public const string fx_zhanchangquyiciyuan = "fx_zhanchangquyiciyuan.prefab";
            public const string fx_zhanchangquyiciyuan_assetPath = "combat/art/fx/prafab/fx_zhanchangquyiciyuan.prefab";
            public const string fx_zhaohuan1 = "fx_zhaohuan1.prefab";
            public const string fx_zhaohuan1_assetPath = "combat/art/fx/prafab/fx_zhaohuan1.prefab";
            public const string fx_zhiliao = "fx_zhiliao.prefab";
            public const string fx_zhiliao_assetPath = "combat/art/fx/prafab/fx_zhiliao.prefab";
            public const string fx_zhubaoshouji = "fx_zhubaoshouji.prefab";
            public const string fx_zhubaoshouji_assetPath = "combat/art/fx/prafab/fx_zhubaoshouji.prefab";
            public const string HandCardToFightLine = "HandCardToFightLine.prefab";
            public const string HandCardToFightLine_assetPath = "combat/art/fx/prafab/HandCardToFightLine.prefab";
            public const string jiesuan = "jiesuan.prefab";
            public const string jiesuan_assetPath = "combat/art/fx/prafab/jiesuan.prefab";
            public const string juesekaichang = "juesekaichang.prefab";
            public const string juesekaichang_assetPath = "combat/art/fx/prafab/juesekaichang.prefab";
            public const string kaichang_jian = "kaichang_jian.prefab";
            public const string kaichang_jian_assetPath = "combat/art/fx/prafab/kaichang_jian.prefab";
            public const string kapai_dead = "kapai_dead.prefab";
            public const string kapai_dead_assetPath = "combat/art/fx/prafab/kapai_dead.prefab";
            public const string MainCamera = "MainCamera.prefab";
            public const string MainCamera_assetPath = "combat/art/fx/prafab/MainCamera.prefab";
            public const string paneladdto = "paneladdto.prefab";
            public const string paneladdto_assetPath = "combat/art/fx/prafab/paneladdto.prefab";
            public const string panelitemlist = "panelitemlist.prefab";
            public const string panelitemlist_assetPath = "combat/art/fx/prafab/panelitemlist.prefab";
            public const string panelplayerexp = "panelplayerexp.prefab";
            public const string panelplayerexp_assetPath = "combat/art/fx/prafab/panelplayerexp.prefab";
            public const string panelrankflag = "panelrankflag.prefab";
            public const string panelrankflag_assetPath = "combat/art/fx/prafab/panelrankflag.prefab";
            public const string Panle_SelectTech = "Panle_SelectTech.prefab";
            public const string Panle_SelectTech_assetPath = "combat/art/fx/prafab/Panle_SelectTech.prefab";
            /// <summary>
            /// progress_bar holds "progress bar.prefab", so the space survives in both the name and
            /// the path value.
            /// </summary>
            public const string progress_bar = "progress bar.prefab";
            public const string progress_bar_assetPath = "combat/art/fx/prafab/progress bar.prefab";
            public const string Quad = "Quad.prefab";
            public const string Quad_assetPath = "combat/art/fx/prafab/Quad.prefab";
            public const string signitem = "signitem.prefab";
            public const string signitem_assetPath = "combat/art/fx/prafab/signitem.prefab";
            public const string Sword_2_1 = "Sword_2_1.prefab";
            public const string Sword_2_1_assetPath = "combat/art/fx/prafab/Sword_2_1.prefab";
            public const string Tech2 = "Tech2.prefab";
            public const string Tech2_assetPath = "combat/art/fx/prafab/Tech2.prefab";
            public const string TechShowEff = "TechShowEff.prefab";
            public const string TechShowEff_assetPath = "combat/art/fx/prafab/TechShowEff.prefab";
            public const string tran_awardItem = "tran_awardItem.prefab";
            public const string tran_awardItem_assetPath = "combat/art/fx/prafab/tran_awardItem.prefab";
            /// <summary>
            /// tran_CardData__1 has two underscores because the file name has a space directly
            /// before an underscore, "tran_CardData _1.prefab". Each character maps on its own, so
            /// the space and the underscore become "__". It sits between tran_awardItem and
            /// tran_costOther because "CA" sorts below "CO".
            /// </summary>
            public const string tran_CardData__1 = "tran_CardData _1.prefab";
            public const string tran_CardData__1_assetPath = "combat/art/fx/prafab/tran_CardData _1.prefab";
            public const string tran_costOther = "tran_costOther.prefab";
            public const string tran_costOther_assetPath = "combat/art/fx/prafab/tran_costOther.prefab";
            public const string tran_costSelf = "tran_costSelf.prefab";
            public const string tran_costSelf_assetPath = "combat/art/fx/prafab/tran_costSelf.prefab";
            public const string tran_startEff = "tran_startEff.prefab";
            public const string tran_startEff_assetPath = "combat/art/fx/prafab/tran_startEff.prefab";
            public const string tran_turncheckpoint = "tran_turncheckpoint.prefab";
            public const string tran_turncheckpoint_assetPath = "combat/art/fx/prafab/tran_turncheckpoint.prefab";
            public const string UI_EffIcon_1 = "UI_EffIcon_1.prefab";
            public const string UI_EffIcon_1_assetPath = "combat/art/fx/prafab/UI_EffIcon_1.prefab";
            public const string Victory = "Victory.prefab";
            public const string Victory_assetPath = "combat/art/fx/prafab/Victory.prefab";
            /// <summary>
            /// xinyuzu is last because, after upper-casing, 'X' is the highest first letter of any
            /// file name in this class.
            /// </summary>
            public const string xinyuzu = "xinyuzu.prefab";
            public const string xinyuzu_assetPath = "combat/art/fx/prafab/xinyuzu.prefab";
        }

        /// <summary>
        /// Unlike the prefab class, the identifiers here keep the extension. The '.' before
        /// "shader" becomes an underscore just as spaces do, so "FX_add.shader" gives FX_add_shader
        /// and its twin FX_add_shader_assetPath. Every path still starts with NAME minus ".ab" and
        /// a slash.
        /// </summary>
        public sealed class COMBAT_ART_FX_SHADER
        {
            public const string NAME = "combat/art/fx/shader.ab";
            public const string Dissove_2Tex_add_001_shader = "Dissove_2Tex_add_001.shader";
            public const string Dissove_2Tex_add_001_shader_assetPath = "combat/art/fx/shader/Dissove_2Tex_add_001.shader";
            public const string FX_add_shader = "FX_add.shader";
            public const string FX_add_shader_assetPath = "combat/art/fx/shader/FX_add.shader";
            /// <summary>
            /// FX_add_rongjie and FX_add_uv follow FX_add because the '.' in "FX_add.shader" sorts
            /// below the '_' of the other two names.
            /// </summary>
            public const string FX_add_rongjie_shader = "FX_add_rongjie.shader";
            public const string FX_add_rongjie_shader_assetPath = "combat/art/fx/shader/FX_add_rongjie.shader";
            public const string FX_add_uv_shader = "FX_add_uv.shader";
            public const string FX_add_uv_shader_assetPath = "combat/art/fx/shader/FX_add_uv.shader";
            public const string FX_blend_shader = "FX_blend.shader";
            public const string FX_blend_shader_assetPath = "combat/art/fx/shader/FX_blend.shader";
            public const string FX_blend_rongjie_shader = "FX_blend_rongjie.shader";
            public const string FX_blend_rongjie_shader_assetPath = "combat/art/fx/shader/FX_blend_rongjie.shader";
            public const string FX_blend_uv_shader = "FX_blend_uv.shader";
            public const string FX_blend_uv_shader_assetPath = "combat/art/fx/shader/FX_blend_uv.shader";
            public const string FX_niuqu_shader = "FX_niuqu.shader";
            public const string FX_niuqu_shader_assetPath = "combat/art/fx/shader/FX_niuqu.shader";
            /// <summary>
            /// "FX_raodong blend.shader" turns both its space and its dot into underscores, giving
            /// FX_raodong_blend_shader. It is listed before FX_raodong_shader because a space sorts
            /// below a dot.
            /// </summary>
            public const string FX_raodong_blend_shader = "FX_raodong blend.shader";
            public const string FX_raodong_blend_shader_assetPath = "combat/art/fx/shader/FX_raodong blend.shader";
            public const string FX_raodong_shader = "FX_raodong.shader";
            public const string FX_raodong_shader_assetPath = "combat/art/fx/shader/FX_raodong.shader";
            public const string shanka_shader = "shanka.shader";
            public const string shanka_shader_assetPath = "combat/art/fx/shader/shanka.shader";
            /// <summary>
            /// StandardSpecular comes before standard_rongjie even though their casing differs.
            /// Compared upper-cased, the ninth character 'S' (0x53) is below '_'.
            /// </summary>
            public const string StandardSpecular_shader = "StandardSpecular.shader";
            public const string StandardSpecular_shader_assetPath = "combat/art/fx/shader/StandardSpecular.shader";
            /// <summary>
            /// standard_rongjie_1_shader holds "standard_rongjie 1.shader". A file named
            /// "standard_rongjie_1.shader" would produce the same identifier, so such a pair could
            /// not both use the rule.
            /// </summary>
            public const string standard_rongjie_1_shader = "standard_rongjie 1.shader";
            public const string standard_rongjie_1_shader_assetPath = "combat/art/fx/shader/standard_rongjie 1.shader";
            public const string standard_rongjie_shader = "standard_rongjie.shader";
            public const string standard_rongjie_shader_assetPath = "combat/art/fx/shader/standard_rongjie.shader";
        }

        /// <summary>
        /// This class lists one model file, and the materials for it are listed one folder deeper
        /// by COMBAT_ART_FX_SWORD_4_MATERIALS. The two NAME values differ only by that subfolder,
        /// "sword_4.ab" against "sword_4/materials.ab".
        /// </summary>
        public sealed class COMBAT_ART_FX_SWORD_4
        {
            public const string NAME = "combat/art/fx/sword_4.ab";
            /// <summary>
            /// The ".obj" extension stays in the identifier as "_obj", following the same rule as
            /// the shader class.
            /// </summary>
            public const string Sword_4_obj = "Sword_4.obj";
            public const string Sword_4_obj_assetPath = "combat/art/fx/sword_4/Sword_4.obj";
        }

        /// <summary>
        /// This class has a NAME but no file constants, so it offers no _assetPath values. Texture
        /// files are listed by the classes for its subfolders, circle and fire, each of which has
        /// its own NAME.
        /// </summary>
        public sealed class COMBAT_ART_FX_TEXTURE
        {
            /// <summary>
            /// "combat/art/fx/texture.ab" is not a prefix of the subfolder NAMEs, which continue
            /// with "/circle.ab" and "/fire.ab" where this one has ".ab". Paths in those classes
            /// therefore start from their own NAME, not from this one.
            /// </summary>
            public const string NAME = "combat/art/fx/texture.ab";
        }

        public sealed class COMBAT_ART_FX_SWORD_4_MATERIALS
        {
            public const string NAME = "combat/art/fx/sword_4/materials.ab";
            /// <summary>
            /// "Sword_4Mat 1.mat" becomes Sword_4Mat_1_mat and comes before "Sword_4Mat.mat"
            /// because its space sorts below the dot.
            /// </summary>
            public const string Sword_4Mat_1_mat = "Sword_4Mat 1.mat";
            public const string Sword_4Mat_1_mat_assetPath = "combat/art/fx/sword_4/materials/Sword_4Mat 1.mat";
            public const string Sword_4Mat_mat = "Sword_4Mat.mat";
            public const string Sword_4Mat_mat_assetPath = "combat/art/fx/sword_4/materials/Sword_4Mat.mat";
        }

        /// <summary>
        /// Circle textures mix .png and .tga files. Because the extension stays in the identifier
        /// as _png or _tga, two files with the same base name but different extensions would still
        /// get distinct constants.
        /// </summary>
        public sealed class COMBAT_ART_FX_TEXTURE_CIRCLE
        {
            public const string NAME = "combat/art/fx/texture/circle.ab";
            public const string fx_circle_002_png = "fx_circle_002.png";
            public const string fx_circle_002_png_assetPath = "combat/art/fx/texture/circle/fx_circle_002.png";
            public const string fx_circle_003_tga = "fx_circle_003.tga";
            public const string fx_circle_003_tga_assetPath = "combat/art/fx/texture/circle/fx_circle_003.tga";
            public const string fx_circle_004_png = "fx_circle_004.png";
            public const string fx_circle_004_png_assetPath = "combat/art/fx/texture/circle/fx_circle_004.png";
        }

        public sealed class COMBAT_ART_FX_TEXTURE_FIRE
        {
            public const string NAME = "combat/art/fx/texture/fire.ab";
            /// <summary>
            /// fx_a_decal_014 leads the list because, compared upper-cased, its fourth character
            /// 'A' sorts below the 'F' of the other names.
            /// </summary>
            public const string fx_a_decal_014_tga = "fx_a_decal_014.tga";
            public const string fx_a_decal_014_tga_assetPath = "combat/art/fx/texture/fire/fx_a_decal_014.tga";
            public const string fx_fire_001_tga = "fx_fire_001.tga";
            public const string fx_fire_001_tga_assetPath = "combat/art/fx/texture/fire/fx_fire_001.tga";
            public const string fx_fire_004_tga = "fx_fire_004.tga";
            public const string fx_fire_004_tga_assetPath = "combat/art/fx/texture/fire/fx_fire_004.tga";
            public const string fx_fire_005_tga = "fx_fire_005.tga";
            public const string fx_fire_005_tga_assetPath = "combat/art/fx/texture/fire/fx_fire_005.tga";
            /// <summary>
            /// fx_fre_010_png follows the fx_fire_ entries because at the fifth character 'R' sorts
            /// above 'I'. Its value keeps the name exactly, "fx_fre_010.png", and it is the only
            /// .png in this class.
            /// </summary>
            public const string fx_fre_010_png = "fx_fre_010.png";
            public const string fx_fre_010_png_assetPath = "combat/art/fx/texture/fire/fx_fre_010.png";
        }
    }
}

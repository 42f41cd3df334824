/*
 * Builds an in-combat cheat panel. Init loads the prefab and passes a CombatManage through
 * ViewFactory as the view's data; OnInit then resolves the Button and InputField components from
 * the tran_ fields and wires click handlers. Each handler either forwards to the CombatManage
 * (card draw, card creation, target selection for reset or correction values) or sends a message
 * directly through FightNetController. The ignore-tech toggle keeps its state in the static
 * GameStaticData.isIgnoreTech, which SetTechInfo reads to label the button. Most cheat handlers
 * return early when no CombatManage was passed in.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

/**
 * debug工具
*/
namespace GalneDor
{
    public class Panle_DebugTool : AView
    {

        /// <summary>
        /// Set from the Init data in OnInit; it stays null when the data is not a CombatManage, and
        /// the cheat handlers that check it then do nothing.
        /// </summary>
        public CombatManage combatManage;


        /// <summary>
        /// Container of the cheat buttons; ShowTool flips its active state.
        /// </summary>
        private Transform tran_toolList;
        private Transform tran_btn_tool;//打开工具
        private Transform tran_btn_addCost;//加费
        private Transform tran_btn_draw;//抽卡
        private Transform tran_btn_create;//生成卡牌
        private Transform tran_btn_resetTired;
        private Transform tran_btn_tech;//忽略科技
        private Transform tran_btn_correctionvalue;//修正参数
        private Transform tran_btn_clean_correctionvalue;//清除修正参数
        private Transform tran_btn_hurtplayer;//对玩家加伤
        private Transform tran_btn_hurtcard;//对卡牌加伤
        private Transform tran_btn_replyplayer;
        private Transform tran_btn_replycard;


        private Transform tran_input_create_name;
        private Transform tran_input_create_num;

        private Transform tran_input_correctionvalue_attack;
        private Transform tran_input_correctionvalue_blood;

        private Transform tran_input_bloodplayer;
        private Transform tran_input_bloodcard;

        private Transform tran_input_replyplayer;
        private Transform tran_input_replycard;


        private Button btn_tool;
        private Button btn_addCost;
        private Button btn_draw;
        private Button btn_create;
        private Button btn_resetTired;
        private Button btn_tech;
        private Button btn_correctionvalue;
        private Button btn_clean_correctionvalue;
        private Button btn_hurtplayer;
        private Button btn_hurtcard;
        private Button btn_replyplayer;
        private Button btn_replycard;



        private InputField input_create_name;
        private InputField input_create_num;
        private InputField input_correctionvalue_attack;
        private InputField input_correctionvalue_blood;
        private InputField input_bloodplayer;
        private InputField input_bloodcard;
        private InputField input_replyplayer;
        private InputField input_replycard;

        public static Panle_DebugTool Init(Transform _parent, object data = null)
        {
            // The prefab is loaded from the bundle on every call, and data should be the
            // CombatManage that OnInit casts it to.
            return ViewFactory.Create<Panle_DebugTool>(ResMgr.Ins.Load<GameObject>("combat/debugtool.ab", "Panle_DebugTool.prefab"), _parent, data);
        }

        protected override void OnInit(object data)
        {
            // base.OnInit runs first because every lookup below dereferences a tran_ field, so
            // those fields must be set by the time it returns.
            base.OnInit(data);

            // The as-cast yields null instead of throwing when data is something else.
            combatManage = data as CombatManage;

            btn_tool = tran_btn_tool.GetComponent<Button>();
            btn_addCost = tran_btn_addCost.GetComponent<Button>();
            btn_draw = tran_btn_draw.GetComponent<Button>();
            btn_create = tran_btn_create.GetComponent<Button>();
            btn_resetTired = tran_btn_resetTired.GetComponent<Button>();
            btn_tech = tran_btn_tech.GetComponent<Button>();
            btn_correctionvalue = tran_btn_correctionvalue.GetComponent<Button>();
            btn_clean_correctionvalue = tran_btn_clean_correctionvalue.GetComponent<Button>();
            btn_hurtplayer = tran_btn_hurtplayer.GetComponent<Button>();
            btn_hurtcard = tran_btn_hurtcard.GetComponent<Button>();
            btn_replyplayer = tran_btn_replyplayer.GetComponent<Button>();
            btn_replycard = tran_btn_replycard.GetComponent<Button>();


            input_create_name = tran_input_create_name.GetComponent<InputField>();
            input_create_num = tran_input_create_num.GetComponent<InputField>();
            input_correctionvalue_attack = tran_input_correctionvalue_attack.GetComponent<InputField>();
            input_correctionvalue_blood = tran_input_correctionvalue_blood.GetComponent<InputField>();
            input_bloodplayer = tran_input_bloodplayer.GetComponent<InputField>();
            input_bloodcard = tran_input_bloodcard.GetComponent<InputField>();
            input_replyplayer = tran_input_replyplayer.GetComponent<InputField>();
            input_replycard = tran_input_replycard.GetComponent<InputField>();

            btn_tool.onClick.AddListener(ShowTool);
            btn_addCost.onClick.AddListener(AddCost);
            btn_draw.onClick.AddListener(AddDrawCard);
            btn_create.onClick.AddListener(AddCreateCard);
            btn_resetTired.onClick.AddListener(AddReset);
            btn_tech.onClick.AddListener(SetIgnoreTech);
            btn_correctionvalue.onClick.AddListener(Btn_CorrectionValue_OnClick);


            // A new panel always starts with tech limits enforced locally; only the flag and the
            // label are reset here, and no request is sent.
            GameStaticData.isIgnoreTech = false;
            SetTechInfo();
        }

        /// <summary>
        /// 修正参数
        /// </summary>
        private void Btn_CorrectionValue_OnClick()
        {

            // Blank fields are written back as "0" so the parse check below sees a number, e.g. an
            // empty attack box becomes 0.
            if (input_correctionvalue_attack.text.Length <= 0)
            {
                input_correctionvalue_attack.text = "0";
            }
            if (input_correctionvalue_blood.text.Length <= 0)
            {
                input_correctionvalue_blood.text = "0";
            }

            // Parsing here only validates; the parsed values are discarded, and a failure shows a
            // hint without stopping the target selection below.
            try
            {
                int.Parse(input_correctionvalue_attack.text);
                int.Parse(input_correctionvalue_blood.text);
            }
            catch
            {
                combatManage.OpenHint("修正参数有误");
            }


            Debug.Log(" -------------- 修正参数 作弊  --------- ");
            if (combatManage == null)
            {
                return;
            }


            // The callback receives the picked item, or null when nothing was picked; for a pick
            // it only logs the item's ID.
            combatManage.SelectTargetFromFight_Debug("卡牌修正参数", (item) =>
            {

                if (item != null)
                {
                    Debug.Log(item.ID);
                }
                else
                {
                    combatManage.OpenHint("没有选择卡牌修正参数目标");
                }


            }, SelectType.FightDebugCorrectionValue);
        }



        private void ShowTool()
        {
            // Toggles visibility: an open list closes and a closed one opens.
            bool isActive = tran_toolList.gameObject.activeSelf;
            tran_toolList.gameObject.SetActive(!isActive);
        }

        /// <summary>
        /// 忽略科技限制
        /// </summary>
        private void SetIgnoreTech()
        {
            // The flag is flipped first so that the label and the request both reflect the new
            // state.
            GameStaticData.isIgnoreTech = !GameStaticData.isIgnoreTech;
            SetTechInfo();

            Lorlania.IgnoreTechLimitRequest ignoreTech = new Lorlania.IgnoreTechLimitRequest();
            // Type 2 asks to ignore tech limits and 1 to restore them, e.g. switching on from
            // false sends 2.
            ignoreTech.Type = GameStaticData.isIgnoreTech ? 2 : 1;
            FightNetController.Ins.SendMessage(Lorlania.ServiceEnum.IgnoreTechLimitHandler, ignoreTech);

            Debug.Log(" ----  是否忽略科技限制 ------- isIgnoreTech = " + GameStaticData.isIgnoreTech);
        }

        public void SetTechInfo()
        {
            if (GameStaticData.isIgnoreTech)
            {
                // The label names the action the next click performs, so while limits are ignored
                // it offers to cancel.
                tran_btn_tech.GetComponentInChildren<Text>().text = "取消忽略科技限制";
            }
            else
            {
                tran_btn_tech.GetComponentInChildren<Text>().text = "忽略科技限制";
            }
        }


        /// <summary>
        /// 重置卡牌
        /// </summary>
        private void AddReset()
        {

            Debug.Log(" -------------- 重置 作弊  --------- ");
            if (combatManage == null)
            {
                return;
            }


            // The pick is made with SelectType.TiredFromFight, and the chosen item's ID goes to
            // Debug_Send_ResetHandler.
            combatManage.SelectTargetFromFight_Debug("重置卡牌", (item) =>
            {

                if (item != null)
                {
                    combatManage.Debug_Send_ResetHandler(item.ID);
                }
                else
                {
                    // A null pick shows word 711 from the text table through the static
                    // CombatManage.Self rather than the panel's own reference.
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(711));
                }
            }, SelectType.TiredFromFight);
        }

        private void AddCreateCard()
        {

            Debug.Log(" -------------- 创建卡牌 作弊  --------- ");
            if (combatManage == null)
            {
                return;
            }

            string name = input_create_name.text;
            string num = input_create_num.text;
            // A card name is required; the count is optional.
            if (string.IsNullOrEmpty(name))
            {
                combatManage.OpenHint("输入卡牌名字");
                return;
            }

            // The count defaults to 1 when parsing fails, e.g. an empty box or "abc" creates one
            // card while "3" creates three; a negative number parses and is passed on unchanged.
            int nn = 1;
            try
            {
                nn = int.Parse(num);
            }
            catch (Exception)
            {
                Debug.Log(" -------------- 数量输入不合法 --------- ");
            }
            combatManage.Debug_Send_CreateCardHandler(name, nn);
        }


        private void AddDrawCard()
        {

            Debug.Log(" -------------- 抽卡 作弊  --------- ");
            if (combatManage == null)
            {
                return;
            }



            // Deals exactly one card from the player's own deck.
            combatManage.SendDealHandler(CombatEum.CardDealResource.Self_Deck, 1);
        }

        private void AddCost()
        {
            Debug.Log(" -------------- 作弊 加费  --------- ");



            if (combatManage == null)
            {
                return;
            }

            Debug.Log(" --------------  加费--------- ");
            // The request carries no message body, only the service id.
            FightNetController.Ins.SendMessage<Lorlania.Message>(Lorlania.ServiceEnum.SpeGetLuckyMoneyHandler, null);

        }


    }
}

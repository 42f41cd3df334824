/*
 * A combat feedback form where the player enters a title and a description. Confirming passes both
 * to CombatManage.Self.SendErrorHandler, while cancel and close both destroy the form. OnInit
 * binds the two input fields and three buttons from their transforms and hooks up each button's
 * click.
 */
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class Panle_SendLog : AView
    {

        private Transform tran_inputfield_info;
        private Transform tran_inputfield_title;
        private Transform tran_sendback;
        private Transform tran_btn_queding;
        private Transform tran_btn_quxiao;
        private Transform tran_btn_colse;

        private InputField inputField_info;
        private InputField inputField_title;
        private Button btnn_queding;
        private Button btnn_quxiao;
        private Button btnn_colse;

        public static Panle_SendLog Init(Transform _parent, object data = null)
        {
            Debug.Log(" ------------- ********************* Panle_GameOver  ");

            // Loads the prefab on every call; unlike the card panels, nothing is cached.
            return ViewFactory.Create<Panle_SendLog>(ResMgr.Ins.Load<GameObject>(Ctop_UIPath.combat_ab, Ctop_UIPath.Panle_SendLog_prefab), _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            inputField_info = tran_inputfield_info.GetComponent<InputField>();
            inputField_title = tran_inputfield_title.GetComponent<InputField>();
            btnn_queding = tran_btn_queding.GetComponent<Button>();
            btnn_quxiao = tran_btn_quxiao.GetComponent<Button>();
            btnn_colse = tran_btn_colse.GetComponent<Button>();

            btnn_queding.onClick.AddListener(OnClick_QD);
            btnn_quxiao.onClick.AddListener(OnClick_QX);
            btnn_colse.onClick.AddListener(OnClick_GB);

        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        public void OnClick_QD()
        {
            // Only the description is required and the title may be empty; an empty description
            // shows a hint through CombatManage.Self and sends nothing.
            if (string.IsNullOrEmpty(inputField_info.text))
            {
                CombatManage.Self.OpenHint("请输入您遇到的问题");
                return;
            }
            CombatManage.Self.SendErrorHandler(inputField_title.text, inputField_info.text);
            // After sending, the form stays open and shows the sent view if the prefab has one.
            if (tran_sendback != null)
                tran_sendback.gameObject.SetActive(true);
        }
        /// <summary>
        /// 取消
        /// </summary>
        public void OnClick_QX()
        {
            // Cancel and close behave the same way.
            Destroy(); return;
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public void OnClick_GB()
        {
            Destroy(); return;
        }
    }

}

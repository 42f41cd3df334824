/*
 * Runs the in-combat panel where the player picks one of six techs to upgrade, or takes the
 * lucky-money option instead. Init loads the prefab, and OnInit wires the six option buttons plus
 * confirm and cancel. It then greys out each option whose card count the player's owned count has
 * already reached, with the owned counts read from the fight user's tech string. Clicking an
 * option, or calling SelectTech, goes through SetCurrTran, which restores the previous option's
 * look, records currTechType, swaps in the option's sprites and switches between the live and the
 * greyed confirm button. Confirm, cancel and CountDown send one server message, or in tutorial
 * mode invoke the novice callback, and are guarded by isClick so only the first takes effect; each
 * then fades the panel out with WinAnim and destroys it.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;
using TMPro;

namespace GalneDor
{
    /// <summary>
    /// 战斗中弹出的 选择科技界面
    /// </summary>
    public class Panle_SelectTech : AView
    {
        #region 路径
        /// <summary>
        /// Button Transform of the current selection; set in SetCurrTran together with
        /// currTechType.
        /// </summary>
        private Transform currTran;
        /// <summary>
        /// Tech that confirm will submit. Until a click, SelectTech or the tutorial timer sets it,
        /// it holds the enum's default value, so a CountDown before any selection submits that
        /// default.
        /// </summary>
        private TechType currTechType;
        private string currIcon;

        /// <summary>
        /// 背景
        /// </summary>
        private Transform tran_img_back;
        /// <summary>
        /// 图标
        /// </summary>
        private Transform tran_img_icon;
        /// <summary>
        /// 文本
        /// </summary>
        private Transform tran_img_text;
        /// <summary>
        /// 确认
        /// </summary>
        private Transform tran_btn_confirm;
        /// <summary>
        /// 白色确认
        /// </summary>
        private Transform tran_btn_confirm_D;
        /// <summary>
        /// 确认文本
        /// </summary>
        private Transform tran_btn_text;
        /// <summary>
        /// 取消
        /// </summary>
        private Transform tran_btn_cancel;

        /// <summary>
        /// The six option buttons. The click handlers and SelectTech share one mapping: A→O, B→F,
        /// C→E, D→M, E→B, F→H, with effect colours blue, green, red, purple, white and yellow in
        /// that order.
        /// </summary>
        private Transform tran_btn_A;
        private Transform tran_btn_B;
        private Transform tran_btn_C;
        private Transform tran_btn_D;
        private Transform tran_btn_E;
        private Transform tran_btn_F;

        private Transform tran_colorAnim_0;
        private Transform tran_colorAnim_1;

        /// <summary>
        /// 右侧推荐科技
        /// </summary>
        private Transform tran_tuijian;
        /// <summary>
        /// 下面科技名称
        /// </summary>
        private Transform tran_text_tjTech;
        /// <summary>
        /// 确认 取消 信息
        /// </summary>
        private Transform tran_text_info;
        /// <summary>
        /// 禁用的 确认 取消 信息
        /// </summary>
        private Transform tran_text_info_D;

        /// <summary>
        /// 特效 蓝色
        /// </summary>
        private Transform fx_xuanzekeji_blue;
        /// <summary>
        /// 特效 蓝色 禁用
        /// </summary>
        private Transform fx_xuanzekeji_jinyong_blue;
        /// <summary>
        /// 特效 蓝色 未选择状态
        /// </summary>
        private Transform fx_xuanzekeji_weixuanze_blue;
        /// <summary>
        /// 特效 绿色
        /// </summary>
        private Transform fx_xuanzekeji_green;
        /// <summary>
        /// 特效 绿色 禁用
        /// </summary>
        private Transform fx_xuanzekeji_jinyong_green;
        /// <summary>
        /// 特效 绿色 未选择状态
        /// </summary>
        private Transform fx_xuanzekeji_weixuanze_green;
        /// <summary>
        /// 特效 红色
        /// </summary>
        private Transform fx_xuanzekeji_red;
        /// <summary>
        /// 特效 红色 禁用
        /// </summary>
        private Transform fx_xuanzekeji_jinyong_red;
        /// <summary>
        /// 特效 红色 未选择状态
        /// </summary>
        private Transform fx_xuanzekeji_weixuanze_red;
        /// <summary>
        /// 特效 紫色
        /// </summary>
        private Transform fx_xuanzekeji_purple;
        /// <summary>
        /// 特效 紫色 禁用
        /// </summary>
        private Transform fx_xuanzekeji_jinyong_purple;
        /// <summary>
        /// 特效 紫色 未选择状态
        /// </summary>
        private Transform fx_xuanzekeji_weixuanze_purple;
        /// <summary>
        /// 特效 白色
        /// </summary>
        private Transform fx_xuanzekeji_white;
        /// <summary>
        /// 特效 白色 禁用
        /// </summary>
        private Transform fx_xuanzekeji_jinyong_white;
        /// <summary>
        /// 特效 白色 未选择状态
        /// </summary>
        private Transform fx_xuanzekeji_weixuanze_white;
        /// <summary>
        /// 特效 黄色
        /// </summary>
        private Transform fx_xuanzekeji_yellow;
        /// <summary>
        /// 特效 黄色 禁用
        /// </summary>
        private Transform fx_xuanzekeji_jinyong_yellow;
        /// <summary>
        /// 特效 黄色 未选择状态
        /// </summary>
        private Transform fx_xuanzekeji_weixuanze_yellow;

        /// <summary>
        /// Chinese-label children found under each selected-state effect in OnInit; WordLanguage
        /// shows these only when the language is CH.
        /// </summary>
        private Transform tran_b;
        private Transform tran_g;
        private Transform tran_r;
        private Transform tran_p;
        private Transform tran_w;
        private Transform tran_y;

        /// <summary>
        /// Label counterparts shown for every language other than CH.
        /// </summary>
        private Transform tran_b_en;
        private Transform tran_g_en;
        private Transform tran_r_en;
        private Transform tran_p_en;
        private Transform tran_w_en;
        private Transform tran_y_en;

        #endregion

        #region 列表属性
        private RawImage img_back;
        private Image img_icon;
        private Image img_text;

        /// <summary>
        /// Receives the joined names from CardTechListShow; it has to be fetched before that call,
        /// because the method skips writing when it is null.
        /// </summary>
        private TextMeshProUGUI text_tech;
        private TextMeshProUGUI text_currTech;
        private TextMeshProUGUI text_currTech_D;

        private TextMeshProUGUI text_fangqi_0;
        private TextMeshProUGUI text_fangqi_1;

        private TextMeshProUGUI text_tuijie_0;
        private TextMeshProUGUI text_tuijie_1;

        private TextMeshProUGUI text_shengji_0;


        #endregion


        #region 渐变时间 和 透明数值
        /// <summary>
        /// 渐变时间 
        /// </summary>
        private float colorAnimTime = 0.4f;
        #endregion

        #region 标签颜色
        /// <summary>
        /// 0 0.4 1 
        /// </summary>
        private Color color_A = new Color(0, 0.40f, 1, 0.4f);
        /// <summary>
        /// 0.13 0.69 0.35
        /// </summary>
        private Color color_B = new Color(0.13f, 0.69f, 0.35f,0.4f);
        /// <summary>
        /// 0.65 0 0 
        /// </summary>
        private Color color_C = new Color(0.65f, 0, 0,0.4f);
        /// <summary>
        /// 0.34 0.47 0.74
        /// </summary>
        private Color color_D = new Color(0.34f, 0.47f, 0.74f,0.33f);
        /// <summary>
        /// 0.66 0.49 0
        /// </summary>
        private Color color_E = new Color(0.66f, 0.49f, 0f, 0.4f);
        /// <summary>
        /// 0.05 0 0.58
        /// </summary>
        private Color color_F = new Color(0.05f, 0f, 0.58f, 0.4f);
        /// <summary>
        /// 1 1 1
        /// </summary>
        private Color color_Luck = new Color(1f, 1f, 1f,0.4f);


        private Color color_A_0 = new Color(0.22f, 0.35f, 0.93f, 0.4f);
        private Color color_B_0 = new Color(0.12f, 0.75f, 0.22f, 0.4f);
        private Color color_C_0 = new Color(0.76f, 0.22f, 0.13f, 0.4f);
        private Color color_D_0 = new Color(0.63f, 0.69f, 0.82f, 0.33f);
        private Color color_E_0 = new Color(1, 0.83f, 0.38f, 0.4f);
        /// <summary>
        /// 0.47 0.44 0.84
        /// </summary>
        private Color color_F_0 = new Color(0.47f, 0.44f, 0.84f, 0.4f);

        /// <summary>
        /// 1 1 1
        /// </summary>
        private Color color_Luck_0 = new Color(1f, 1f, 1f, 0.23f);
        #endregion





        #region 基础数据

        /// <summary>
        /// Every SpriteRenderer under the panel, captured once in OnInit. WinAnim writes their
        /// _Alpha material property, since a CanvasGroup's alpha does not reach SpriteRenderers.
        /// </summary>
        private SpriteRenderer[] spriteList;

        /// <summary>
        /// Set to alpha 0 in OnInit, so the panel stays invisible until WinAnim is called with a
        /// higher target.
        /// </summary>
        public CanvasGroup canvasGroup;

        /// <summary>
        /// 缓存的 数值 
        /// </summary>
        public float currNum = 0;

        #endregion

        #region 数据属性

        /// <summary>
        /// Fade sequence in flight; each WinAnim call kills it before building a new one.
        /// </summary>
        private Sequence colorTween;

        /// <summary>
        /// 是否已经点击 一次
        /// </summary>
        private bool isClick;

        /// <summary>
        /// Only read in CloseWin, where it is hidden if set.
        /// </summary>
        private Transform EffTechout;

        private Transform EffTechoutshine;
        private Transform EffTechstar;
        private Transform EffTechoutline;
        private Transform EffTechoutlower;

        /// <summary>
        /// 是否新手引导
        /// </summary>
        public bool isNovice;

        /// <summary>
        /// 新手引导点击回调
        /// </summary>
        public Action<string> event_novice;

        /// <summary>
        /// 新手引导数据
        /// </summary>
        public NoviceData noviceData;

        #endregion

        #region  资源加载区域

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="_parent"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Panle_SelectTech Init(Transform _parent, object data = null)
        {
            // Loads the panel prefab from the combat fx asset bundle and hands it, with _parent
            // and data, to ViewFactory to build the view.
            return ViewFactory.Create<Panle_SelectTech>(ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "Panle_SelectTech.prefab"), _parent, data);
        }

        /// <summary>
        /// 加载UI
        /// </summary>
        /// <param name="data"></param>
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            // Both confirm buttons route to OnClick_Confirm; the greyed one stays non-interactable
            // until SetCurrTran enables it.
            tran_btn_confirm.GetComponent<Button>().onClick.AddListener(OnClick_Confirm);
            tran_btn_confirm_D.GetComponent<Button>().onClick.AddListener(OnClick_Confirm);

            tran_btn_cancel.GetComponent<Button>().onClick.AddListener(OnClick_Cancel);

            // Each option button selects one fixed tech, following the mapping noted on the button
            // fields.
            tran_btn_A.GetComponent<Button>().onClick.AddListener(OnClick_A);
            tran_btn_B.GetComponent<Button>().onClick.AddListener(OnClick_B);
            tran_btn_C.GetComponent<Button>().onClick.AddListener(OnClick_C);
            tran_btn_D.GetComponent<Button>().onClick.AddListener(OnClick_D);
            tran_btn_E.GetComponent<Button>().onClick.AddListener(OnClick_E);
            tran_btn_F.GetComponent<Button>().onClick.AddListener(OnClick_F);




            // haveTech has to exist before the RecoverOldTech calls below compare it with the card
            // counts; if it is null, TestHaveTech treats every tech as available.
            InitHaveTech();

            // Sets each option's effects and button interactability from current ownership before
            // the player can touch anything.
            RecoverOldTech(TechType.B);
            RecoverOldTech(TechType.E);
            RecoverOldTech(TechType.F);
            RecoverOldTech(TechType.H);
            RecoverOldTech(TechType.M);
            RecoverOldTech(TechType.O);

            img_icon = tran_img_icon.GetComponent<Image>();
            img_text = tran_img_text.GetComponent<Image>();
            // The panel is hidden at load, and the sprite list is captured here so WinAnim can
            // fade it.
            canvasGroup = transform.GetComponent<CanvasGroup>();
            canvasGroup.alpha = 0;
            spriteList = transform.GetComponentsInChildren<SpriteRenderer>();

            // Must run before CardTechListShow at the end of this method, or the recommendation
            // text is never written.
            text_tech = tran_text_tjTech.GetComponent<TextMeshProUGUI>();
            text_currTech = tran_text_info.GetComponent<TextMeshProUGUI>();
            text_currTech_D = tran_text_info_D.GetComponent<TextMeshProUGUI>();


            // Child names are matched literally; if a child is renamed in the prefab, Find returns
            // null and the chained GetComponent call throws.
            text_fangqi_0 = tran_btn_cancel.Find("Text (TMP)").GetComponent<TextMeshProUGUI>();
            text_fangqi_1 = tran_btn_cancel.Find("Text (TMP) (1)").GetComponent<TextMeshProUGUI>();


            text_tuijie_0 = tran_tuijian.Find("Text (TMP)").GetComponent<TextMeshProUGUI>();
            text_tuijie_1 = tran_tuijian.Find("Text (TMP) (1)").GetComponent<TextMeshProUGUI>();

            text_shengji_0 = tran_btn_confirm.Find("Text (TMP)").GetComponent<TextMeshProUGUI>();


            CardTechListShow();


            // The greyed confirm starts non-interactable, so nothing can be confirmed before a
            // selection is made.
            tran_btn_confirm_D.GetComponent<Button>().interactable = false;

            // The label children must be found before WordLanguage runs, because it toggles them.
            tran_b = fx_xuanzekeji_blue.Find("tran_icon_zi");
            tran_g = fx_xuanzekeji_green.Find("tran_icon_zi");
            tran_r = fx_xuanzekeji_red.Find("tran_icon_zi");
            tran_p = fx_xuanzekeji_purple.Find("tran_icon_zi");
            tran_w = fx_xuanzekeji_white.Find("tran_icon_zi");
            tran_y = fx_xuanzekeji_yellow.Find("tran_icon_zi");

            tran_b_en = fx_xuanzekeji_blue.Find("tran_icon_zi_en");
            tran_g_en = fx_xuanzekeji_green.Find("tran_icon_zi_en");
            tran_r_en = fx_xuanzekeji_red.Find("tran_icon_zi_en");
            tran_p_en = fx_xuanzekeji_purple.Find("tran_icon_zi_en");
            tran_w_en = fx_xuanzekeji_white.Find("tran_icon_zi_en");
            tran_y_en = fx_xuanzekeji_yellow.Find("tran_icon_zi_en");

            WordLanguage();
        }

        /// <summary>
        /// Fills the fixed captions from the word table by id and picks which label set the six
        /// options show; any language other than CH gets the _en set.
        /// </summary>
        public void WordLanguage()
        {
            text_currTech_D.text = GameStaticData.GetWordValue(642);

            text_fangqi_0.text = GameStaticData.GetWordValue(430);
            text_fangqi_1.text = GameStaticData.GetWordValue(431);

            text_tuijie_0.text = GameStaticData.GetWordValue(427);
            text_tuijie_1.text = GameStaticData.GetWordValue(428);


            text_shengji_0.text = GameStaticData.GetWordValue(648);

            if (GameStaticData.language == LanguageENUM.CH)
            {
                tran_b.gameObject.SetActive(true);
                tran_g.gameObject.SetActive(true);
                tran_r.gameObject.SetActive(true);
                tran_p.gameObject.SetActive(true);
                tran_w.gameObject.SetActive(true);
                tran_y.gameObject.SetActive(true);

                tran_b_en.gameObject.SetActive(false);
                tran_g_en.gameObject.SetActive(false);
                tran_r_en.gameObject.SetActive(false);
                tran_p_en.gameObject.SetActive(false);
                tran_w_en.gameObject.SetActive(false);
                tran_y_en.gameObject.SetActive(false);
            }
            else
            {
                //other
                tran_b.gameObject.SetActive(false);
                tran_g.gameObject.SetActive(false);
                tran_r.gameObject.SetActive(false);
                tran_p.gameObject.SetActive(false);
                tran_w.gameObject.SetActive(false);
                tran_y.gameObject.SetActive(false);

                tran_b_en.gameObject.SetActive(true);
                tran_g_en.gameObject.SetActive(true);
                tran_r_en.gameObject.SetActive(true);
                tran_p_en.gameObject.SetActive(true);
                tran_w_en.gameObject.SetActive(true);
                tran_y_en.gameObject.SetActive(true);
            }
        }


        #endregion

        #region 方法区域



        #region 升级科技 回调
        /// <summary>
        /// Response handler for the upgrade request. It only logs, and for State "2" it also logs
        /// the server message.
        /// </summary>
        private void UpgradeBall(MessageResponse obj)
        {
            FightDebug.Log(" ---------------- 升级科技 回调 ------------ ");
            if (obj.State=="2")
            {
                FightDebug.Log(" ---------------- 升级科技 msg = "+ obj.Msg);
                return;
            }
        }
        #endregion

        #region  展示卡牌科技列表
        /// <summary>
        /// 展示卡牌科技数值
        /// </summary>
        public void CardTechListShow()
        {
            // Tech offered for the player's own side, keyed by tech letter. A null result returns
            // early and leaves the recommendation text unchanged.
            Dictionary<string,int> tech = FightStaticData.GetCardTech(CombatEum.PlayerType.self);

            if (tech == null)
            {
                return;
            }

            string _str = "";

            // Names are appended with no separator, in dictionary enumeration order; for example,
            // keys O then F give name(O) followed directly by name(F).
            foreach (KeyValuePair<string,int> item in tech)
            {
                _str += CardDataTool.GetTrickName(item.Key);
            }

            if (text_tech != null)
            {
                text_tech.text = _str;
            }
        }
        #endregion

        #region 关闭页面
        /// <summary>
        /// 关闭页面
        /// </summary>
        public void CloseWin(bool _isAnim = false)
        {
            // The effect is hidden immediately, even when the panel then fades.
            if (EffTechout!=null)
            {
                // 隐藏特效
                EffTechout.gameObject.SetActive(false);
            }


            // An animated close fades to alpha 0 and destroys in the fade's completion. If a later
            // WinAnim call kills that tween first, Destroy does not run.
            if (_isAnim)
            {
                WinAnim(0, Destroy);
            }
            else
            {
                Destroy();
            }
        }
        #endregion

        #region 页面渐变动效

        /// <summary>
        /// 页面渐变动效
        /// </summary>
        /// <param name="_toAlpha"></param>
        /// <param name="_event"></param>
        public void WinAnim(float _toAlpha, Action _event = null)
        {
            // DOTween's Kill without completing skips the old onComplete, so a pending callback
            // such as Destroy is dropped, and currNum keeps the last completed target.
            if (colorTween != null)
            {
                colorTween.Kill();
            }

            if (canvasGroup != null)
            {
                // Tweens from currNum, the last completed target, to _toAlpha over colorAnimTime
                // (0.4 s). For example, a fade-out after a finished fade-in to 1 runs from 1 to 0.
                colorTween = DOTween.Sequence();

                colorTween.Append(DOTween.To((value) =>
                {

                    canvasGroup.alpha = value;

                    for (int i = 0; i < spriteList.Length; i++)
                    {
                        spriteList[i].material.SetFloat("_Alpha", _toAlpha);
                    }

                }, currNum, _toAlpha, colorAnimTime));


                // On completion the target becomes the next starting point, the final alpha is
                // applied to the canvas and to every sprite, and only then does the callback run.
                colorTween.onComplete += () =>
                {
                    currNum = _toAlpha;
                    canvasGroup.alpha = _toAlpha;
                    for (int i = 0; i < spriteList.Length; i++)
                    {
                        spriteList[i].material.SetFloat("_Alpha", _toAlpha);
                    }

                    if (_event != null)
                    {
                        _event.Invoke();
                    }
                };
            }
        }

        #endregion



        /// <summary>
        /// 计时控制 
        /// </summary>
        public void CountDown()
        {
            // Timer expiry confirms whatever is currently selected, exactly as if the player had
            // pressed confirm.
            OnClick_Confirm();
        }



        #region 按钮操作
        /// <summary>
        /// 点击确认按钮
        /// </summary>
        public void OnClick_Confirm()
        {
            FightDebug.Log(" tech = " + currTechType.ToString());

            // isClick is shared with cancel and never reset in this class, so the panel submits at
            // most one choice.
            if (isClick)
            {
                return;
            }

            isClick = true;

            // The tutorial path sends nothing to the server; it fades out and reports the tech's
            // enum name to the novice callback.
            if (isNovice)
            {
                Debug.Log(" ----------- =============  新手引导  选科技 ---- ");
                WinAnim(0, Destroy);

                if (event_novice != null)
                {
                    event_novice.Invoke(currTechType.ToString()); ;
                }
            }
            else
            {
                // LUCK sends the same lucky-money message as cancel. Any other type is sent by its
                // enum name; for example, TechType.O gives Tech "O".
                if (currTechType == TechType.LUCK)
                {
                    //幸运金
                    ASingleton<FightNetController>.Ins.SendMessage<Message>(ServiceEnum.GetLuckyMoneyHandler, null);
                }
                else
                {
                    UpgradeTechRequest request = new UpgradeTechRequest();
                    //点击升级科技
                    request.Tech = currTechType.ToString();
                    ASingleton<FightNetController>.Ins.SendMessage<UpgradeTechRequest>(ServiceEnum.UpgradeTechHandler, request);
                }



                // Fades out and destroys, stops the combat countdown so CountDown cannot fire
                // again, and then advances the tutorial step.
                WinAnim(0, Destroy);

                CombatManage.Self.combatDesktop.CountDownStop();

                if (CombatManage.Self != null)
                {
                    CombatManage.Self.NextNovice();
                }
            }
        
            // Hides the recommendation panel on both paths.
            if (tran_tuijian != null)
            {
                tran_tuijian.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        public void OnClick_Cancel()
        {
            // Declining takes lucky money instead: it sends GetLuckyMoneyHandler, fades out, then
            // waits a further 0.6 s before destroying.
            if (isClick)
            {
                return;
            }

            isClick = true;

            ASingleton<FightNetController>.Ins.SendMessage<Message>(ServiceEnum.GetLuckyMoneyHandler,null);

            WinAnim(0, () =>
            {
                DOVirtual.DelayedCall(0.6f, () =>
                {
                    Destroy();
                });
            });

            // Stops the countdown, so the timer cannot later call CountDown on this panel.
            CombatManage.Self.combatDesktop.CountDownStop();
        }

        /// <summary>
        /// 自动选择科技
        /// </summary>
        /// <param name="_str"></param>
        public void SelectTech(string _str)
        {
            // Selects by tech letter using the same mapping as the buttons. Unlike the click
            // handlers, it does not switch on the coloured selected effect, and any other string
            // does nothing.
            switch (_str)
            {
                case "O":
                    SetCurrTran(tran_btn_A, TechType.O, "A");
                    break;
                case "F":
                    SetCurrTran(tran_btn_B, TechType.F, "B");
                    break;
                case "E":
                    SetCurrTran(tran_btn_C, TechType.E, "C");
                    break;
                case "B":
                    SetCurrTran(tran_btn_E, TechType.B, "F");
                    break;
                case "H":
                    SetCurrTran(tran_btn_F, TechType.H, "E");
                    break;
                case "M":
                    SetCurrTran(tran_btn_D, TechType.M, "D");
                    break;
            }
        }

        /// <summary>
        /// 选择科技 第一个
        /// </summary>
        private void OnClick_A()
        {
            // SetCurrTran first restores the old selection, which also hides its selected effect;
            // the new option's effect is switched on afterwards, here.
            SetCurrTran(tran_btn_A, TechType.O, "A");


            fx_xuanzekeji_blue.gameObject.SetActive(true);


        }

        private void OnClick_B()
        {
            SetCurrTran(tran_btn_B, TechType.F, "B");

            fx_xuanzekeji_green.gameObject.SetActive(true);


        }
        private void OnClick_C()
        {
            SetCurrTran(tran_btn_C, TechType.E, "C");

            fx_xuanzekeji_red.gameObject.SetActive(true);
        }
        private void OnClick_D()
        {
            SetCurrTran(tran_btn_D, TechType.M, "D");

            fx_xuanzekeji_purple.gameObject.SetActive(true);
        }
        private void OnClick_E()
        {
            // Button E maps to tech B with sprite set "F", and button F maps to tech H with sprite
            // set "E"; SelectTech uses the same pairs.
            SetCurrTran(tran_btn_E, TechType.B, "F");

            fx_xuanzekeji_white.gameObject.SetActive(true);
        }
        private void OnClick_F()
        {
            SetCurrTran(tran_btn_F, TechType.H, "E");

            fx_xuanzekeji_yellow.gameObject.SetActive(true); ;
        }

        /// <summary>
        /// 为选中图片设置 选中框 
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="techType"></param>
        /// <param name="_icon"></param>
        private void SetCurrTran(Transform _tran, TechType techType, string _icon)
        {
            AudioDeviceData.PalyAudioEffect("24", "5");

            // Returns the previously selected option to its available or disabled look, recomputed
            // from ownership; this has to happen before currTechType is overwritten.
            RecoverOldTech(currTechType);

            currTechType = techType;

            currTran = _tran;



            // Loads the sprites for the sprite-set letter; for example, "A" gives img_center_A and
            // txt_tech_A.
            SetInfo(_icon);


            // TestCardTech decides which confirm button shows. If the tech is in the card list,
            // the live confirm appears and the info line becomes word 649 with "X" replaced by the
            // tech's name; otherwise the greyed confirm and its text appear.
            int num = 0;

            // test 你有这个技能吗？
            if (FightStaticData.TestCardTech(CombatEum.PlayerType.self, techType.ToString(), out num))
            {
                if (tran_btn_confirm != null)
                {
                    tran_btn_confirm.gameObject.SetActive(true);
                }

                if (tran_btn_confirm_D != null)
                {
                    tran_btn_confirm_D.gameObject.SetActive(false);

                }

                if (text_currTech != null)
                {
                    string _str = GameStaticData.GetWordValue(649);

                    _str =_str.Replace("X", CardDataTool.GetTrickName(techType.ToString()));

                    text_currTech.text = _str;
                }
            }
            else
            {
                if (tran_btn_confirm != null)
                {
                    tran_btn_confirm.gameObject.SetActive(false);
                }
                if (tran_btn_confirm_D != null)
                {
                    tran_btn_confirm_D.gameObject.SetActive(true); ;
                }
                if (tran_btn_text != null)
                {
                    tran_btn_text.gameObject.SetActive(true);
                }
                if (tran_text_info_D != null)
                {
                    tran_text_info_D.gameObject.SetActive(false);
                }
            }

            // Any selection hides the recommendation panel.
            if (tran_tuijian != null)
            {
                tran_tuijian.gameObject.SetActive(false);
            }

            // After any selection the greyed confirm becomes interactable too. It is also wired to
            // OnClick_Confirm, so either button confirms.
            tran_btn_confirm_D.GetComponent<Button>().interactable = true;

        }
        #endregion

        #region 旧科技回收控制 
        /// <summary>
        /// 旧科技回收
        /// </summary>
        /// <param name="techType"></param>
        /// <returns></returns>
        public bool RecoverOldTech(TechType techType)
        {
            // An option is available only when the card list has the tech and the owned count is
            // below the card count. For example, the tech string "O|O|F" gives O=2, so a card
            // count of 2 for O disables it and 3 keeps it available.
            int num = 0;
            bool isHave = FightStaticData.TestCardTech(CombatEum.PlayerType.self, techType.ToString(), out num);

            bool isHaveTech = TestHaveTech(techType.ToString(), num);

            if (isHave && isHaveTech == false)
            {
                isHave = false;
            }

            // Applies the result to the effects and the button, then returns it.
            RecoverOldTech(techType, isHave);

            return isHave;
        }

        private Dictionary<string,int> haveTech;
        /// <summary>
        /// 初始化拥有的科技
        /// </summary>
        public void InitHaveTech()
        {
            // Counts each '|'-separated entry of the player's tech string; for example, "O|O|F"
            // gives {O:2, F:1}. Rebuilt from scratch on every call.
            FightUser user = GalneDor.FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);

            haveTech = new Dictionary<string, int>();

            string[] array = user.FightUserBase.Tech.Split('|');

            for (int i = 0; i < array.Length; i++)
            {
                if (haveTech.ContainsKey(array[i]) == false)
                {
                    haveTech.Add(array[i], 1);
                }
                else
                {
                    haveTech[array[i]]++;
                }
            }
        }

        /// <summary>
        /// Returns false only when the tech is counted and its owned count has reached _num. With
        /// no table, or no entry for the tech, it returns true.
        /// </summary>
        public bool TestHaveTech(string _tech,int _num)
        {
            if (haveTech == null)
            {
                return true;
            }

            if (haveTech.ContainsKey(_tech) == false)
            {
                return true;
            }

            if (haveTech[_tech] >= _num)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// 回收 旧科技点
        /// </summary>
        public bool RecoverOldTech(TechType techType,bool _isHave)
        {
            // For each of the six types: hides the selected effect, then shows either the
            // unselected effect with an interactable button or the disabled effect with a
            // non-interactable one. Other types, such as LUCK, change nothing, and the flag is
            // returned as passed.
            switch (techType)
            {
                case TechType.O:
                    fx_xuanzekeji_blue.gameObject.SetActive(false);
                    if (_isHave)
                    {
                        fx_xuanzekeji_jinyong_blue.gameObject.SetActive(false);
                        fx_xuanzekeji_weixuanze_blue.gameObject.SetActive(true);

                        tran_btn_A.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        fx_xuanzekeji_jinyong_blue.gameObject.SetActive(true);
                        fx_xuanzekeji_weixuanze_blue.gameObject.SetActive(false);

                        tran_btn_A.GetComponent<Button>().interactable = false;

                    }

                    break;
                case TechType.F:

                    fx_xuanzekeji_green.gameObject.SetActive(false);

                    if (_isHave)
                    {
                        fx_xuanzekeji_jinyong_green.gameObject.SetActive(false);
                        fx_xuanzekeji_weixuanze_green.gameObject.SetActive(true);

                        tran_btn_B.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        fx_xuanzekeji_jinyong_green.gameObject.SetActive(true);
                        fx_xuanzekeji_weixuanze_green.gameObject.SetActive(false);

                        tran_btn_B.GetComponent<Button>().interactable = false;

                    }
                    break;
                case TechType.E:
                    fx_xuanzekeji_red.gameObject.SetActive(false);

                    if (_isHave)
                    {
                        fx_xuanzekeji_jinyong_red.gameObject.SetActive(false);
                        fx_xuanzekeji_weixuanze_red.gameObject.SetActive(true);

                        tran_btn_C.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        fx_xuanzekeji_jinyong_red.gameObject.SetActive(true);
                        fx_xuanzekeji_weixuanze_red.gameObject.SetActive(false);

                        tran_btn_C.GetComponent<Button>().interactable = false;

                    }

                    break;
                case TechType.M:

                    fx_xuanzekeji_purple.gameObject.SetActive(false);

                    if (_isHave)
                    {
                        fx_xuanzekeji_jinyong_purple.gameObject.SetActive(false);
                        fx_xuanzekeji_weixuanze_purple.gameObject.SetActive(true);

                        tran_btn_D.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        fx_xuanzekeji_jinyong_purple.gameObject.SetActive(true);
                        fx_xuanzekeji_weixuanze_purple.gameObject.SetActive(false);

                        tran_btn_D.GetComponent<Button>().interactable = false;

                    }

                    break;
                case TechType.B:

                    fx_xuanzekeji_white.gameObject.SetActive(false);

                    if (_isHave)
                    {
                        fx_xuanzekeji_jinyong_white.gameObject.SetActive(false);
                        fx_xuanzekeji_weixuanze_white.gameObject.SetActive(true);

                        tran_btn_E.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        fx_xuanzekeji_jinyong_white.gameObject.SetActive(true);
                        fx_xuanzekeji_weixuanze_white.gameObject.SetActive(false);

                        tran_btn_E.GetComponent<Button>().interactable = false;

                    }

                    break;
                case TechType.H:

                    fx_xuanzekeji_yellow.gameObject.SetActive(false);

                    if (_isHave)
                    {
                        fx_xuanzekeji_jinyong_yellow.gameObject.SetActive(false);
                        fx_xuanzekeji_weixuanze_yellow.gameObject.SetActive(true);

                        tran_btn_F.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        fx_xuanzekeji_jinyong_yellow.gameObject.SetActive(true);
                        fx_xuanzekeji_weixuanze_yellow.gameObject.SetActive(false);

                        tran_btn_F.GetComponent<Button>().interactable = false;

                    }

                    break;
            }

            return _isHave;
        }
        #endregion

        /// <summary>
        /// 展示字符信息 
        /// </summary>
        /// <param name="_icon"></param>
        private void SetInfo(string _icon)
        {
            // Builds the two sprite names from the letter; both sprites come from the selecttech
            // bundle.
            string _img = "img_center_" + _icon;
            string _txt = "txt_tech_" + _icon;

            Sprite spr0 = ResMgr.Ins.Load<Sprite>("combat/art/selecttech.ab", _img);
            Sprite spr1 = ResMgr.Ins.Load<Sprite>("combat/art/selecttech.ab", _txt);

            img_icon.sprite = spr0;
            img_text.sprite = spr1;

            // SetNativeSize resizes each image to its new sprite, so sprites of different sizes
            // display at their own size.
            img_icon.SetNativeSize();
            img_text.SetNativeSize();

        }


        /// <summary>
        /// 设置新手引导数据
        /// </summary>
        /// <param name="_noviceData"></param>
        /// <param name="_index"></param>
        /// <param name="_clickEvent"></param>
        /// <param name="_time"></param>
        public void SetNoviceData(NoviceData _noviceData, int _index,Action<string> _clickEvent, float _time = 0)
        {
            // Tutorial mode makes OnClick_Confirm skip the server and call _clickEvent with the
            // chosen tech's name.
            isNovice = true;
            event_novice = _clickEvent;
            noviceData = _noviceData;
        }

        /// <summary>
        /// 设置新手引导数据
        /// </summary>
        /// <param name="noviceData"></param>
        public void SetNoviceData(NoviceData noviceData)
        {
            Debug.Log(" 9888888888888888 -------------------  ");
            // Restricts the choice to button A (tech O): only A stays interactable, and the next
            // block gives every other option the disabled look.
            tran_btn_A.GetComponent<Button>().interactable = true;
            tran_btn_B.GetComponent<Button>().interactable = false;
            tran_btn_C.GetComponent<Button>().interactable = false;
            tran_btn_D.GetComponent<Button>().interactable = false;
            tran_btn_E.GetComponent<Button>().interactable = false;
            tran_btn_F.GetComponent<Button>().interactable = false;

            // The false flag for the other five types switches their buttons off and shows their
            // disabled effects; only O keeps the unselected look and a live button.
            RecoverOldTech(TechType.B,false);
            RecoverOldTech(TechType.E, false);
            RecoverOldTech(TechType.F, false);
            RecoverOldTech(TechType.H, false);
            RecoverOldTech(TechType.M, false);
            RecoverOldTech(TechType.O, true);


            // 请选择秩序科技
            text_currTech_D.text = "请选择秩序科技";

            //取消
            tran_btn_cancel.GetComponent<Button>().interactable = false;

            // Spawns the fx_shouzhi_ui effect under the panel at a fixed local position; if the
            // prefab does not load, the step goes on without it.
            GameObject _obj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_shouzhi_ui.prefab");
            if (_obj != null)
            {
                GameObject _move = GameObject.Instantiate(_obj, this.transform);

                _move.transform.localPosition = new Vector3(-870, 160, 0);

            }


            //15秒后 自动选择 
            DOVirtual.DelayedCall(15.0f, delegate ()
            {
                Debug.Log(" ----------------------  区域移动  右边显示 ----------- 00000000000000000000000000000000000000000 ");

                // Reads the noviceData parameter, which shadows the field. EventParame is
                // upper-cased and parsed case-insensitively, so "o" gives TechType.O; Enum.Parse
                // throws if it names no member.
                currTechType = (TechType)Enum.Parse(typeof(TechType), noviceData.EventParame.ToUpper(), true);

                // Takes the tutorial path only if the other overload set isNovice. If the panel
                // was already confirmed, isClick makes this return at once, but NextNovice below
                // still runs.
                OnClick_Confirm();

                if (CombatManage.Self != null)
                {
                    CombatManage.Self.NextNovice();
                }

            });



        }


        #endregion
    }
}

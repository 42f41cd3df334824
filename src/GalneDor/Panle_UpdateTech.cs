/*
 * Drives a two-step tech-swap panel for the combat phase. The first sub-panel shows up to seven of
 * the player's current techs, parsed from a '|'-separated string. Clicking one records its slot
 * index and highlights it, and the first confirm button then opens the second sub-panel. There,
 * six buttons each map to a TechType: O, F, E, B, H or M. Clicking a button selects it and tints
 * the hexagon effects, and clicking the same button again reverts to LUCK, meaning nothing is
 * chosen. Confirm, or CountDown from outside, sends "slot:Type" through event_call once, then
 * fades the panel out and destroys it. canSelect gates every choice.
 */
using DG.Tweening;
using Lorlania;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// A星战斗阶段  更换科技 界面UI
    /// </summary>
    public class Panle_UpdateTech : AView
    {
        /// <summary>
        /// New-tech button currently highlighted, or null when nothing is chosen; SetCurrTran turns
        /// its child 2 on as the selection marker and the previous one's off.
        /// </summary>
        Transform currTran;
        /// <summary>
        /// LUCK stands for "no new tech chosen"; OnClick_Confirm refuses to send while it holds.
        /// </summary>
        TechType currTechType;
        /// <summary>
        /// Seconds taken by each WinAnim fade.
        /// </summary>
        private float colorAnimTime = 0.4f;

        #region 对象


        /// <summary>
        /// 当前 选中的科技
        /// </summary>
        string currIcon;
        /// <summary>
        /// 显示选择科技
        /// </summary>
        Transform tran_panle_select;
        /// <summary>
        /// First sub-panel, for picking the existing tech to replace; OnInit shows it and hides
        /// tran_panle_select, and Click_TechOld and SetPos swap the two.
        /// </summary>
        Transform tran_panle_selectOld;
        Transform tran_img_back;
        Transform tran_img_icon;
        Transform tran_img_text;
        Transform tran_btn_confirm;
        Transform tran_text_tip;
        Transform tran_btn_A;
        Transform tran_btn_B;
        Transform tran_btn_C;
        Transform tran_btn_D;
        Transform tran_btn_E;
        Transform tran_btn_F;
        /// <summary>
        /// These two images are only tween targets: SetColor animates their colour and copies it
        /// every update into the shine and star materials.
        /// </summary>
        Transform tran_colorAnim_0;
        Transform tran_colorAnim_1;
        Image img_colorAnim_0;
        Image img_colorAnim_1;
        RawImage img_back;
        Image img_icon;
        Image img_text;
        Transform tran_techlist;
        /// <summary>
        /// 原有科技的显示
        /// </summary>
        Button[] tran_img_techold;
        /// <summary>
        /// Confirm button of the first sub-panel, wired to Click_TechOld.
        /// </summary>
        Transform tran_btn_confirmOld;
        Transform tran_text_tipOld;


        /// <summary>
        /// Slot (0-6) of the existing tech to replace, set by OnClick_0..OnClick_6 and written
        /// before the colon in the callback string.
        /// </summary>
        int indexOld = 0;
        /// <summary>
        /// Highlighted existing-tech slot, with child 0 as its marker; while null, Click_TechOld
        /// will not open the second sub-panel.
        /// </summary>
        Transform currTranTechOld;
        /// <summary>
        /// 返回选择科技的编号
        /// </summary>
        public Action<string> event_call = null;

        /// <summary>
        /// Sprite renderers found under the panel in OnInit; WinAnim writes "_Alpha" into each
        /// one's material because CanvasGroup alpha does not reach them.
        /// </summary>
        private SpriteRenderer[] spriteList;
        public CanvasGroup canvasGroup;
        /// <summary>
        /// When false, SetCurrTran, SetOldTech and OnClick_Confirm ignore input; SetPos sets it.
        /// </summary>
        public bool canSelect = true;
        /// <summary>
        /// Alpha reached by the last finished WinAnim and used as the start of the next fade; it
        /// starts at 0, matching the canvasGroup alpha set in OnInit.
        /// </summary>
        public float currNum = 0;
        Sequence colorTween;
        /// <summary>
        /// Set once a choice has been sent, so a second click or a later CountDown cannot invoke
        /// event_call again.
        /// </summary>
        private bool isClick = false;

        /// <summary>
        /// Hexagon effect parts: SetColor tints the outline, lower, shine and star parts, and
        /// CloseWin hides EffTechout.
        /// </summary>
        Transform EffTechout;
        Transform EffTechoutshine;
        Transform EffTechstar;
        Transform EffTechoutline;
        Transform EffTechoutlower;

        #endregion



        #region 颜色


        /// <summary>
        /// Colour pairs per tech, used by SetCurrTran: A goes with O, B with F, C with E, D with B,
        /// E with H, F with M, and Luck with no choice. The plain colour goes to the outline, lower
        /// sprite and shine; the _0 colour goes to the star.
        /// </summary>
        Color color_A = new Color(0, 0.4f, 1, 0.4f);
        Color color_B = new Color(0.13f, 0.69f, 0.35f, 0.4f);
        Color color_C = new Color(0.65f, 0, 0, 0.4f);
        Color color_D = new Color(0.34f, 0.47f, 0.74f, 0.33f);
        Color color_E = new Color(0.66f, 0.49f, 0, 0.4f);
        Color color_F = new Color(0.05f, 0f, 0.58f, 0.4f);
        Color color_Luck = new Color(1f, 1f, 1f, 0.4f);

        Color color_A_0 = new Color(0.22f, 0.35f, 0.93f, 0.4f);
        Color color_B_0 = new Color(0.12f, 0.75f, 0.22f, 0.4f);
        Color color_C_0 = new Color(0.76f, 0.22f, 0.13f, 0.4f);
        Color color_D_0 = new Color(0.63f, 0.69f, 0.82f, 0.33f);
        Color color_E_0 = new Color(1, 0.83f, 0.38f, 0.4f);
        Color color_F_0 = new Color(0.47f, 0.44f, 0.84f, 0.4f);
        Color color_Luck_0 = new Color(1, 1f, 1f, 0.23f);

        #endregion


        /// <summary>
        /// Colour tweens from SetColor; each is killed with completion before a new one starts, so
        /// it jumps to its end colour first.
        /// </summary>
        Tween colorTween_0;
        Tween colorTween_1;

        Transform tran_back;
        protected override void OnInit(object data)
        {
            // Before this method runs, the transform fields used below must already be set,
            // because each one is dereferenced without a check.
            base.OnInit(data);

            tran_btn_confirm.GetComponent<Button>().onClick.AddListener(OnClick_Confirm);

            tran_btn_A.GetComponent<Button>().onClick.AddListener(OnClick_A);
            tran_btn_B.GetComponent<Button>().onClick.AddListener(OnClick_B);
            tran_btn_C.GetComponent<Button>().onClick.AddListener(OnClick_C);
            tran_btn_D.GetComponent<Button>().onClick.AddListener(OnClick_D);
            tran_btn_E.GetComponent<Button>().onClick.AddListener(OnClick_E);
            tran_btn_F.GetComponent<Button>().onClick.AddListener(OnClick_F);

            AddEvent(tran_btn_A, "A");
            AddEvent(tran_btn_B, "B");
            AddEvent(tran_btn_C, "C");
            AddEvent(tran_btn_D, "D");
            AddEvent(tran_btn_E, "E");
            AddEvent(tran_btn_F, "F");

            // These lookups must come before SetCurrTran below, because SetInfo writes into
            // img_icon and img_text.
            img_back = tran_img_back.GetComponent<RawImage>();
            img_icon = tran_img_icon.GetComponent<Image>();
            img_text = tran_img_text.GetComponent<Image>();
            tran_img_icon.gameObject.SetActive(false);
            tran_img_text.gameObject.SetActive(false);

            // Starts with no new tech chosen: either branch of SetCurrTran leaves currTechType at
            // LUCK, currIcon at "Luck" and no button marked.
            SetCurrTran(null, TechType.LUCK, "Luck");
            canvasGroup = transform.GetComponent<CanvasGroup>();
            // The panel starts invisible; a WinAnim call fades it in from currNum, which is 0.
            canvasGroup.alpha = 0;

            img_colorAnim_0 = tran_colorAnim_0.GetComponent<Image>();
            img_colorAnim_1 = tran_colorAnim_1.GetComponent<Image>();

            spriteList = transform.GetComponentsInChildren<SpriteRenderer>();



            tran_btn_confirmOld.GetComponent<Button>().onClick.AddListener(Click_TechOld);
            // Slots come from the Button children of tran_techlist; the handlers below index 0 to
            // 6, so at least seven buttons must exist.
            tran_img_techold = tran_techlist.GetComponentsInChildren<Button>();

            tran_img_techold[0].onClick.AddListener(OnClick_0);
            tran_img_techold[1].onClick.AddListener(OnClick_1);
            tran_img_techold[2].onClick.AddListener(OnClick_2);
            tran_img_techold[3].onClick.AddListener(OnClick_3);
            tran_img_techold[4].onClick.AddListener(OnClick_4);
            tran_img_techold[5].onClick.AddListener(OnClick_5);
            tran_img_techold[6].onClick.AddListener(OnClick_6);

            // Fills the existing-tech slots from the local player's tech string, when a fight user
            // exists.
            FightUser fUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            if (fUser != null)
            {
                SetTechData(fUser.FightUserBase.Tech);
            }

            canSelect = true;
            tran_panle_selectOld.gameObject.SetActive(true);
            tran_panle_select.gameObject.SetActive(false);
        }

        /// <summary>
        ///  设置原始科技数据
        /// </summary>
        /// <param name="_str"></param>
        public void SetTechData(string _str)
        {
            Debug.Log(" ------------  更换科技   初始  ---------------------------  _str " + _str);


            // A null or empty string leaves every slot as it is.
            if (string.IsNullOrEmpty(_str))
            {
                return;
            }
            // Entry i goes to slot i; for example "O|F|B" fills slots 0, 1 and 2 with the O, F and
            // B prefabs. An entry past the last slot is logged, and the rest of the string is
            // dropped.
            string[] aa = _str.Split('|');
            for (int i = 0; i < aa.Length; i++)
            {
                if (i < tran_img_techold.Length)
                {
                    InsTechObj(tran_img_techold[i].transform, aa[i]);
                }
                else
                {
                    FightDebug.Log("  更换科技  设置科技  越界 ");
                    return;
                }
            }
        }

        /// <summary>
        /// Holds a single callback; a later call replaces the earlier one.
        /// </summary>
        public void SetCallEvent(System.Action<string> _event)
        {
            Debug.Log(" -----------------  设置回调事件 ++++++++++++++++ ");

            event_call = _event;
        }

        public void CloseWin(bool _isAnim = false)
        {
            // The EffTechout effect is hidden first, so it disappears even while the panel is
            // still fading.
            if (EffTechout != null)
            {
                EffTechout.gameObject.SetActive(false);
            }

            if (_isAnim)
            {
                WinAnim(0, Destroy);
            }
            else
            {
                Destroy();
            }
        }

        /// <summary>
        /// Any running fade is killed without completing, and a new one runs from currNum to
        /// _toAlpha. If canvasGroup is null, nothing animates and _event never runs.
        /// </summary>
        public void WinAnim(float _toAlpha, System.Action _event = null)
        {
            if (colorTween != null)
            {
                colorTween.Kill(false);
            }
            if (canvasGroup != null)
            {
                colorTween = DOTween.Sequence();
                colorTween.Append(DOTween.To(delegate (float value)
                {

                    canvasGroup.alpha = value;
                    for (int i = 0; i < spriteList.Length; i++)
                    {
                        // During the tween the sprite materials receive the target alpha, not the
                        // interpolated value.
                        spriteList[i].material.SetFloat("_Alpha", _toAlpha);
                    }
                }, currNum, _toAlpha, colorAnimTime));//透明度变化
                // On completion currNum, the canvas and the sprites are snapped to the target, and
                // only then does the caller's action (for example Destroy) run.
                colorTween.onComplete = () =>
                {
                    currNum = _toAlpha;
                    canvasGroup.alpha = _toAlpha;
                    for (int i = 0; i < spriteList.Length; i++)
                    {
                        spriteList[i].material.SetFloat("_Alpha", _toAlpha);
                    }
                    _event?.Invoke();
                };
            }
        }

        /// <summary>
        /// Hovering a new-tech button previews its art. Leaving the button restores the art of the
        /// current choice, which is the "Luck" art when nothing is chosen.
        /// </summary>
        private void AddEvent(Transform _tran, string _icon)
        {
            AEventListener<PointerEnterEventListener>.Get(_tran.gameObject).onEvent += (eventData) =>
            {
                SetInfo(_icon);
            };
            AEventListener<PointerExitEventListener>.Get(_tran.gameObject).onEvent += (eventData) =>
            {
                SetInfo(currIcon);
            };
        }

        /// <summary>
        /// Meant for an outside timer; it takes the same path as a click, so with no choice made it
        /// only shows the hint.
        /// </summary>
        public void CountDown()
        {
            OnClick_Confirm();
        }

        #region  按钮回掉

        public void OnClick_Confirm()
        {
            if (!canSelect)
            {
                return;
            }
            // Blocks a repeat confirm after event_call has already fired.
            if (isClick)
            {
                return;
            }
            FightDebug.Log(" tech = " + currTechType.ToString());

            // With no new tech chosen, shows word 700 as a hint and stays open.
            if (currTechType == TechType.LUCK)
            {
                if (CombatManage.Self != null)
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(700));
                }
                return;
            }

            // Builds the payload from the slot and the enum name; for example, slot 2 and
            // TechType.H give "2:H".
            string _str = indexOld + ":" + currTechType.ToString();

            event_call?.Invoke(_str);

            // Set before the 0.4 s fade so clicks during the fade are ignored; the panel destroys
            // itself when the fade ends.
            isClick = true;
            WinAnim(0, Destroy);
        }

        /// <summary>
        /// img_back is looked up in OnInit, so this must be called after initialisation.
        /// </summary>
        public void SetBackTrexture(RenderTexture renTexture)
        {
            img_back.texture = renTexture;
        }

        /// <summary>
        /// 上帝视角 直接指定选择的科技
        /// </summary>
        /// <param name="_str"></param>
        public void SelectTech(string _str)
        {

            // Maps a tech letter to its button, the same way the click handlers do. It goes
            // through SetCurrTran, so passing the tech already chosen deselects it, and canSelect
            // still applies. Unknown letters do nothing.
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
                    SetCurrTran(tran_btn_D, TechType.B, "D");
                    break;
                case "H":
                    SetCurrTran(tran_btn_E, TechType.H, "E");
                    break;
                case "M":
                    SetCurrTran(tran_btn_F, TechType.M, "F");
                    break;
            }
        }

        #region 点击事件



        private void OnClick_A()
        {
            SetCurrTran(tran_btn_A, TechType.O, "A");
        }

        private void OnClick_B()
        {
            SetCurrTran(tran_btn_B, TechType.F, "B");
        }

        private void OnClick_C()
        {
            SetCurrTran(tran_btn_C, TechType.E, "C");
        }

        private void OnClick_D()
        {
            SetCurrTran(tran_btn_D, TechType.B, "D");
        }

        private void OnClick_E()
        {
            SetCurrTran(tran_btn_E, TechType.H, "E");
        }

        private void OnClick_F()
        {
            SetCurrTran(tran_btn_F, TechType.M, "F");
        }

        #endregion

        #endregion

        private void SetCurrTran(Transform _tran, TechType techType, string _icon)
        {
            // When canSelect is false the click is ignored and no sound is played.
            if (!canSelect)
            {
                return;
            }
            AudioDeviceData.PalyAudioEffect("24", "5");
            // Choosing the tech that is already selected toggles it off: the state goes back to
            // LUCK, no button stays marked and the Luck colours are applied.
            if (currTechType == techType)
            {
                currTechType = TechType.LUCK;
                currIcon = "Luck";
                _tran = null;
                SetColor(color_Luck, color_Luck_0);
            }
            else
            {
                currTechType = techType;
                currIcon = _icon;

                // TechType values that are not in this switch leave the colours unchanged.
                switch (currTechType)
                {
                    case TechType.O:
                        SetColor(color_A, color_A_0);
                        break;
                    case TechType.F:
                        SetColor(color_B, color_B_0);
                        break;
                    case TechType.E:
                        SetColor(color_C, color_C_0);
                        break;
                    case TechType.B:
                        SetColor(color_D, color_D_0);
                        break;
                    case TechType.H:
                        SetColor(color_E, color_E_0);
                        break;
                    case TechType.M:
                        SetColor(color_F, color_F_0);
                        break;
                }
            }

            // Moves the selection marker (child 2) from the previous button to the new one; a null
            // _tran only clears it.
            if (currTran != null)
            {
                currTran.GetChild(2).gameObject.SetActive(false);
            }
            currTran = _tran;
            if (currTran != null)
            {
                currTran.GetChild(2).gameObject.SetActive(true);
            }
            // Uses the clicked icon even when the click toggled the choice off, so its art stays
            // shown until the pointer exits.
            SetInfo(_icon);
        }

        private void SetInfo(string _icon)
        {
            // An empty icon keeps the current preview.
            if (string.IsNullOrEmpty(_icon))
            {
                return;
            }
            // Sprite names are built from the icon letter; for example "B" loads img_center_B and
            // txt_tech_B from the selecttech bundle.
            string img_center = "img_center_" + _icon;
            string txt_tech = "txt_tech_" + _icon;


            Sprite img_centerSpr = ResMgr.Ins.Load<Sprite>("combat/art/selecttech.ab", img_center);
            Sprite txt_techSpr = ResMgr.Ins.Load<Sprite>("combat/art/selecttech.ab", txt_tech);

            img_icon.sprite = img_centerSpr;
            img_text.sprite = txt_techSpr;

            // Native size is needed because the icon and text sprites may differ in dimensions.
            img_icon.SetNativeSize();
            img_text.SetNativeSize();

            tran_img_icon.gameObject.SetActive(true);
            tran_img_text.gameObject.SetActive(true);
        }

        /// <summary>
        /// 设置六边形的颜色
        /// </summary>
        /// <param name="_color"></param>
        public void SetColor(Color _color, Color _color_0)
        {
            // The outline image and the lower sprite change colour at once, while the shine and
            // star materials fade over 0.2 s through the helper images.
            Image out_img = EffTechoutline.GetComponent<Image>();
            out_img.color = _color;

            SpriteRenderer out_spr = EffTechoutlower.GetComponent<SpriteRenderer>();
            out_spr.color = _color;

            Material _mat_0 = EffTechoutshine.GetComponent<Renderer>().material;
            Material _mat_1 = EffTechstar.GetComponent<Renderer>().material;

            if (colorTween_0 != null)
            {
                colorTween_0.Kill(true);
            }
            if (colorTween_1 != null)
            {
                colorTween_1.Kill(true);
            }

            // A material's _TintColor cannot be tweened directly here, so the Image colour is
            // tweened and copied to the material on every update.
            colorTween_0 = img_colorAnim_0.DOColor(_color, 0.2f);
            colorTween_0.onUpdate = () =>
            {
                _mat_0.SetColor("_TintColor", img_colorAnim_0.color);
            };

            colorTween_1 = img_colorAnim_1.DOColor(_color_0, 0.2f);
            colorTween_1.onUpdate = () =>
            {
                _mat_1.SetColor("_TintColor", img_colorAnim_1.color);
            };
        }

        #region 


        public void Click_TechOld()
        {
            // The second sub-panel opens only after an existing tech has been picked; otherwise
            // the hint for word 700 is shown.
            if (currTranTechOld != null)
            {
                tran_panle_selectOld.gameObject.SetActive(false);
                tran_panle_select.gameObject.SetActive(true);
            }
            else
            {
                if (CombatManage.Self != null)
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(700));
                }
                FightDebug.Log(" ----------- 没有选择 要更换的科技 -------- ");
            }
        }

        public void SetOldTech(Transform _tran)
        {
            // The sound plays before the canSelect check, so it is heard even when input is
            // locked.
            AudioDeviceData.PalyAudioEffect("20", "3");

            if (!canSelect)
            {
                return;
            }
            // Moves the child-0 marker from the previous slot to this one.
            if (currTranTechOld != null)
            {
                currTranTechOld.GetChild(0).gameObject.SetActive(false);
            }
            currTranTechOld = _tran;
            currTranTechOld.GetChild(0).gameObject.SetActive(true);
        }

        /// <summary>
        /// 创建科技的预制体
        /// </summary>
        public void InsTechObj(Transform _tran, string _str)
        {
            // Letters other than B, E, F, H, M and O leave path empty, so the slot is untouched
            // and the letter is logged.
            GameObject _obj = null;
            string path = "";

            switch (_str)
            {
                case "B":
                    path = "tech_B";
                    break;
                case "E":
                    path = "tech_E";
                    break;
                case "F":
                    path = "tech_F";
                    break;
                case "H":
                    path = "tech_H";
                    break;
                case "M":
                    path = "tech_M";
                    break;
                case "O":
                    path = "tech_O";
                    break;
            }

            if (!string.IsNullOrEmpty(path))
            {
                // Loads "UI_Eff_tech_X.prefab" and places it at the slot's origin at unit scale.
                // Each call adds another instance to the slot.
                _obj = ResMgr.Ins.Load<GameObject>("combat/art/tech.ab", "UI_Eff_" + path + ".prefab");
                if (_obj != null)
                {
                    GameObject aa = GameObject.Instantiate(_obj, _tran);

                    aa.transform.localPosition = Vector3.zero;
                    aa.transform.localScale = Vector3.one;
                }
                // The slot image becomes "img_tech_X.png" and starts taking raycasts, which makes
                // the slot clickable.
                Image img = _tran.GetComponent<Image>();
                img.sprite = ResMgr.Ins.Load<Sprite>("combat/art/tech.ab", "img_" + path + ".png");
                img.raycastTarget = true;
            }
            else
            {
                FightDebug.Log(" -- 路径为空 _str = " + _str);
            }
        }


        /// <summary>
        /// Each slot handler records its index and then highlights that slot.
        /// </summary>
        private void OnClick_0()
        {
            indexOld = 0;
            SetOldTech(tran_img_techold[0].transform);
        }

        private void OnClick_1()
        {
            indexOld = 1;
            SetOldTech(tran_img_techold[1].transform);
        }

        private void OnClick_2()
        {
            indexOld = 2;
            SetOldTech(tran_img_techold[2].transform);
        }

        private void OnClick_3()
        {
            indexOld = 3;
            SetOldTech(tran_img_techold[3].transform);
        }

        private void OnClick_4()
        {
            indexOld = 4;
            SetOldTech(tran_img_techold[4].transform);
        }

        private void OnClick_5()
        {
            indexOld = 5;
            SetOldTech(tran_img_techold[5].transform);
        }

        private void OnClick_6()
        {
            indexOld = 6;
            SetOldTech(tran_img_techold[6].transform);
        }

        #endregion


        public void SetBackShow(bool _isShow)
        {
            // tran_back is null-checked because OnInit never uses it.
            if (tran_back != null)
            {
                tran_back.gameObject.SetActive(_isShow);
            }
        }


        /// <summary>
        /// 修改 面板的位置
        /// </summary>
        /// <param name="_pos"></param>
        public void SetPos(Vector3 _pos, bool _canSelect)
        {
            // Skips the first sub-panel and moves the tech picker to _pos. With _canSelect false
            // the picker only displays.
            tran_panle_selectOld.gameObject.SetActive(false);
            tran_panle_select.gameObject.SetActive(true);
            canSelect = _canSelect;
            tran_panle_select.localPosition = _pos;

            // A SortingGroup on layer "UI" at order 10 lets the picker's sprite renderers draw
            // above other UI.
            UnityEngine.Rendering.SortingGroup aa = tran_panle_select.gameObject.AddComponent<UnityEngine.Rendering.SortingGroup>();
            aa.sortingLayerName = "UI";
            aa.sortingOrder = 10;

            // The confirm button and the tip are hidden, so a selection made in this mode is sent
            // only through CountDown.
            tran_btn_confirm.gameObject.SetActive(false);
            tran_text_tip.gameObject.SetActive(false);
        }


        /// <summary>
        /// 设置科技提示
        /// </summary>
        public List<NoviceWin_Tip> SetTechTip()
        {
            // Creates one tip per tech: 60 units above the top-row buttons A to C and 60 units
            // below D to F. The last argument is passed on unchanged to NoviceWin_Tip.SetData.
            return new List<NoviceWin_Tip>
            {
                TipItemInif(tran_panle_select, CardDataTool.GetCardTech("O"),        tran_btn_A.localPosition + (Vector3.up * 60f), 3),
                TipItemInif(tran_panle_select, CardDataTool.GetCardTech("F"),        tran_btn_B.localPosition + (Vector3.up * 60f), 1),
                TipItemInif(tran_panle_select, CardDataTool.GetCardTech("E"),        tran_btn_C.localPosition + (Vector3.up * 60f), 1),
                TipItemInif(tran_panle_select, CardDataTool.GetCardTech("B"),        tran_btn_D.localPosition + (Vector3.up * -60f), 2),
                TipItemInif(tran_panle_select, CardDataTool.GetCardTech("H"),        tran_btn_E.localPosition + (Vector3.up * -60f), 4),
                TipItemInif(tran_panle_select, CardDataTool.GetCardTech("M"),        tran_btn_F.localPosition + (Vector3.up * -60f), 4),
            };
        }

        /// <summary>
        ///  初始化 科技 提示
        /// </summary>
        /// <param name="_parent"></param>
        /// <param name="_str"></param>
        /// <param name="_pos"></param>
        /// <param name="_dir"></param>
        /// <returns></returns>
        public NoviceWin_Tip TipItemInif(Transform _parent, string _str, Vector3 _pos, int _dir)
        {
            // The tip is created under _parent, given its text and position, and its animation
            // starts right away.
            NoviceWin_Tip aa = NoviceWin_Tip.Init(_parent);
            aa.SetData(_str, _pos, _dir);
            aa.PlayAnim(true);
            return aa;
        }
        public static Panle_UpdateTech Init(UnityEngine.Transform _parent, object data = null)
        {
            // The prefab is loaded on each call, not cached in a static field.
            return ViewFactory.Create<Panle_UpdateTech>(ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_UpdateTech.prefab"), _parent, data);
        }
    }
}

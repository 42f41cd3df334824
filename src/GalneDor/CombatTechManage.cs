/*
 * Drives a combat tech display: a main tech icon with its line and shadow, plus six item slots
 * built from child transforms 2 to 7. Each slot is a CombatTechItem. Tech letters O, F, E, H, M
 * and B select an icon texture from the tech bundle, material colours from two fixed colour
 * tables, and one child of the show-effect node. SetTechData reads a pipe-separated string; either
 * the newest segment fills one slot with an animated fade, or every segment is laid out at once.
 * Both classes fade the same way: each SetShow kills the previous tween before tweening alpha
 * between 0 and 1.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 掌机 科技掌控
    /// </summary>
    public class CombatTechManage : AView
    {
        /// <summary>
        /// Its MeshRenderer takes the tech icon texture, and child 0 holds the shadow
        /// SpriteRenderer; both are fetched in TranInit.
        /// </summary>
        public Transform MainTechIcon;//永久科技
        public Transform Tech1;
        public Transform TechShowEff;

        /// <summary>
        /// Fetched in TranInit and not read by any code shown here.
        /// </summary>
        private Animator anim_effTech;

        private MeshRenderer render_icon;
        private MeshRenderer render_line;
        private SpriteRenderer render_shadow;

        public List<CombatTechItem> List_item = new List<CombatTechItem>();

        /// <summary>
        /// First colour table, one entry per tech letter; SetMatColor_1 writes it to _MainColor.
        /// Any letter not listed falls back to white.
        /// </summary>
        private Color color_tech_1_O = new Color(0f, 250 / 255f, 1f);//O科技
        private Color color_tech_1_F = new Color(0f, 1f, 50f / 255f);//F科技
        private Color color_tech_1_E = new Color(255 / 255f, 96 / 255f, 77 / 255f);//E科技
        private Color color_tech_1_H = new Color(227 / 255f, 174 / 255f, 31 / 255f);//H科技
        private Color color_tech_1_M = new Color(153 / 255f, 0f, 1f);//M科技
        private Color color_tech_1_B = new Color(137 / 255f, 167 / 255f, 172 / 255f);//B科技

        /// <summary>
        /// Second colour table, one entry per tech letter; SetMatColor_2 writes it to
        /// _OutlineColor, and SetColor_Spr writes it to shadow sprites.
        /// </summary>
        private Color color_tech_2_O = new Color(18f / 255f, 38 / 255f, 113 / 255f);//O科技
        private Color color_tech_2_F = new Color(15f / 255f, 113 / 255f, 56f / 255f);//F科技
        private Color color_tech_2_E = new Color(113 / 255f, 18 / 255f, 26 / 255f);//E科技
        private Color color_tech_2_H = new Color(124 / 255f, 67 / 255f, 10 / 255f);//H科技
        private Color color_tech_2_M = new Color(72 / 255f, 18 / 255f, 113 / 255f);//M科技
        private Color color_tech_2_B = new Color(78 / 255f, 92 / 255f, 110 / 255f);//B科技

        /// <summary>
        /// The running fade, if any; SetShow kills it before starting another so two tweens never
        /// write alpha at once.
        /// </summary>
        private Sequence colorTween;
        private float timeAnim = 1f;
        /// <summary>
        /// Holds the last letter passed to SetTech_D, including letters with no texture.
        /// </summary>
        private string itemTech_D; //显示的第一个科技跟 显示绳子的科技

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            TranInit();
        }

        /// <summary>
        /// Must run before any other method, because every later call uses the renderers and the
        /// item list it fills.
        /// </summary>
        public void TranInit()
        {
            render_icon = MainTechIcon.GetComponent<MeshRenderer>();
            render_line = Tech1.GetComponent<MeshRenderer>();
            render_shadow = MainTechIcon.GetChild(0).GetComponent<SpriteRenderer>();
            anim_effTech = TechShowEff.GetComponent<Animator>();

            // Children 2 to 7 become the six item slots in child order, so List_item[0] is child
            // 2. They start inactive; each item also zeroes its own alpha in OnInit, and this
            // manager is its data.
            for (int i = 2; i < 8; i++)
            {
                Transform t = this.transform.GetChild(i);
                t.gameObject.SetActive(false);
                CombatTechItem item = CreateChildView<CombatTechItem>(t.gameObject, this);
                List_item.Add(item);
            }
        }

        /// <summary>
        /// In incremental mode (_isInsAll false) only the last segment is new, and the segment
        /// count picks its slot. In full mode every segment is applied at once and no effect is
        /// shown.
        /// </summary>
        public void SetTechData(string _param, bool _isInsAll = false)
        {
            if (string.IsNullOrEmpty(_param)) { return; }
            if (List_item == null || List_item.Count == 0) { return; }

            //v1.0.5|G3-4-O-25-1_10|v1.0.6|v1.0.7|v1.0.8|v1.0.9
            string[] arr_p = _param.Split('|');
            if (!_isInsAll)
            {
                // The slot index comes from the number of separators. "O" gives len 0, so the main
                // tech is set. "O|F|E" gives len 2, so List_item[1] gets "E" with a fade-in. If
                // len exceeds the slot count, no slot changes, but the effect below still plays.
                int len = arr_p.Length - 1;
                if (len == 0)
                {
                    SetTech_D(arr_p[len]);
                }
                else if (len <= List_item.Count)
                {
                    List_item[len - 1].SetData(arr_p[len]);
                    List_item[len - 1].SetShow(true, true);
                }
                // Plays the show effect for the newest segment in every incremental case,
                // including the main-tech case.
                SetEffShow(arr_p[len]);
            }
            else
            {
                // Segment 0 is the main tech, and segment i+1 goes to slot i. With "O|F" and six
                // slots, slot 0 shows F and slots 1 to 5 are hidden without animation.
                SetTech_D(arr_p[0]);
                for (int i = 0; i < List_item.Count; i++)
                {
                    if (i < arr_p.Length - 1)
                    {
                        List_item[i].SetData(arr_p[i + 1]);
                        List_item[i].SetShow(true);
                    }
                    else
                    {
                        List_item[i].SetShow(false);
                    }
                }
            }
        }

        /// <summary>
        /// Only one effect child stays active at a time. A letter that matches no case leaves all
        /// of them hidden.
        /// </summary>
        public void SetEffShow(string _str)
        {
            int len = this.TechShowEff.childCount;
            for (int i = 0; i < len; i++)
            {
                this.TechShowEff.GetChild(i).gameObject.SetActive(false);
            }

            Transform tran = null;
            // Letters map to child indices in this order: B 0, H 1, O 2, F 3, E 4, M 5.
            // TechShowEff needs at least six children.
            switch (_str)
            {
                case "B":
                    tran = this.TechShowEff.GetChild(0);
                    break;
                case "E":
                    tran = this.TechShowEff.GetChild(4);
                    break;
                case "F":
                    tran = this.TechShowEff.GetChild(3);
                    break;
                case "H":
                    tran = this.TechShowEff.GetChild(1);
                    break;
                case "M":
                    tran = this.TechShowEff.GetChild(5);
                    break;
                case "O":
                    tran = this.TechShowEff.GetChild(2);
                    break;
            }

            if (tran != null)
            {
                tran.gameObject.SetActive(true);
            }
        }

        public void SetTech_D(string _str)
        {
            // Stored before validation, so an unknown letter still replaces the remembered value
            // even though nothing is redrawn.
            this.itemTech_D = _str;

            string tex = "";
            switch (_str)
            {
                case "B":
                    tex = "img_tech_icon_B.png";
                    break;
                case "E":
                    tex = "img_tech_icon_E.png";
                    break;
                case "F":
                    tex = "img_tech_icon_F.png";
                    break;
                case "H":
                    tex = "img_tech_icon_H.png";
                    break;
                case "M":
                    tex = "img_tech_icon_M.png";
                    break;
                case "O":
                    tex = "img_tech_icon_O.png";
                    break;
            }

            // An unknown letter returns here, which leaves the previous texture and colours in
            // place.
            if (string.IsNullOrEmpty(tex))
            {
                return;
            }

            if (render_icon != null)
            {
                // Renderer.material gives this renderer its own material instance, so setting the
                // texture changes only this icon.
                var sp = ResMgr.Ins.Load<Texture>("combat/art/tech.ab", tex);
                render_icon.material.SetTexture("_MainTex", sp);//白色底
            }

            // The line material gets both colour slots for the letter, and the shadow gets the
            // second-table colour.
            SetMatColor_1(render_line.material, _str);
            SetMatColor_2(render_line.material, _str);
            SetColor_Spr(this.render_shadow, _str);
        }

        /// <summary>
        /// Hiding only fades alpha to 0; the GameObject stays active. Showing activates the object
        /// before fading in.
        /// </summary>
        public void SetShow(bool _isShow, bool _isAnim = false)
        {
            if (colorTween != null)
            {
                colorTween.Kill();
                colorTween = null;
            }

            // Color is a struct, so this is a copy that keeps the shadow's current RGB; only its
            // alpha is rewritten each frame.
            Color _color_shadow = render_shadow.color;
            float _startValue = 1;
            float _toValuw = 0;

            if (_isShow == true)
            {
                _startValue = 0;
                _toValuw = 1;
                this.transform.gameObject.SetActive(true);
            }

            if (_isAnim)
            {
                this.colorTween = DOTween.Sequence();
                this.colorTween.Append(DOTween.To((value) =>
                {
                    this.render_icon.material.SetFloat("_Alpha", value * 1.5f);
                    float a = value * 0.8f;
                    this.render_line.material.SetFloat("_Alpha", a);
                    _color_shadow.a = value * 0.6f;
                    this.render_shadow.color = _color_shadow;
                }, _startValue, _toValuw, this.timeAnim));

                // Writes the exact end values once the tween finishes, using the same scale
                // factors.
                this.colorTween.onComplete += () =>
                {
                    this.render_icon.material.SetFloat("_Alpha", _toValuw * 1.5f);
                    this.render_line.material.SetFloat("_Alpha", _toValuw * 0.8f);

                    _color_shadow.a = _toValuw * 0.6f;
                    this.render_shadow.color = _color_shadow;
                };
            }
            else
            {
                // Without animation, the end values are applied at once.
                this.render_icon.material.SetFloat("_Alpha", _toValuw * 1.5f);
                this.render_line.material.SetFloat("_Alpha", _toValuw * 0.8f);

                _color_shadow.a = _toValuw * 0.6f;
                this.render_shadow.color = _color_shadow;
            }
        }

        /// <summary>
        /// Opens the tech info panel, except when no CombatManage instance exists or while a scroll
        /// or drag is in progress.
        /// </summary>
        public void OnPointerEnter_Trick(Transform _tran, string _tech)
        {
            FightDebug.Log(" --------------- 鼠标进入时响应  --------- 科技 pointerPress  ");
            if (CombatManage.Self == null) { return; }

            if (CombatManage.isScroll) { return; }

            if (FightStaticData.isDrag) { return; }

            CombatManage.Self.ShowCardInfo_Trick(InfoType.Trick, _tran, _tech, null, null);
        }

        /// <summary>
        /// Runs the same scroll, drag and instance checks as the enter handler before closing the
        /// info panel.
        /// </summary>
        public void OnPointerExit()
        {
            if (CombatManage.isScroll) { return; }

            if (FightStaticData.isDrag) { return; }

            if (CombatManage.Self == null) { return; }

            CombatManage.Self.CloseCardInfo();
        }

        /// <summary>
        /// 外线颜色
        /// </summary>
        /// <param name="_mat"></param>
        /// <param name="_tech"></param>
        public void SetMatColor_1(Material _mat, string _tech)
        {
            // Letters missing from the table get white, so an unknown letter still overwrites
            // _MainColor.
            Color c = Color.white;
            switch (_tech)
            {
                case "O":
                    c = color_tech_1_O;
                    break;
                case "F":
                    c = color_tech_1_F;
                    break;
                case "E":
                    c = color_tech_1_E;
                    break;
                case "M":
                    c = color_tech_1_M;
                    break;
                case "H":
                    c = color_tech_1_H;
                    break;
                case "B":
                    c = color_tech_1_B;
                    break;
                default:
                    c = Color.white;
                    break;
            }

            _mat.SetColor("_MainColor", c);
        }


        /// <summary>
        /// 内线颜色
        /// </summary>
        /// <param name="_mat"></param>
        /// <param name="_tech"></param>
        public void SetMatColor_2(Material _mat, string _tech)
        {
            // Same letter lookup as SetMatColor_1, but it reads the second table and writes
            // _OutlineColor.
            Color c = Color.white;
            switch (_tech)
            {
                case "O":
                    c = color_tech_2_O;
                    break;
                case "F":
                    c = color_tech_2_F;
                    break;
                case "E":
                    c = color_tech_2_E;
                    break;
                case "M":
                    c = color_tech_2_M;
                    break;
                case "H":
                    c = color_tech_2_H;
                    break;
                case "B":
                    c = color_tech_2_B;
                    break;
                default:
                    c = Color.white;
                    break;
            }

            _mat.SetColor("_OutlineColor", c);
        }

        /// <summary>
        /// Uses the same second table as SetMatColor_2, so each shadow matches its line's
        /// _OutlineColor. Unknown letters give white.
        /// </summary>
        public void SetColor_Spr(SpriteRenderer _spr, string _tech)
        {
            Color c = Color.white;
            switch (_tech)
            {
                case "O":
                    c = color_tech_2_O;
                    break;
                case "F":
                    c = color_tech_2_F;
                    break;
                case "E":
                    c = color_tech_2_E;
                    break;
                case "M":
                    c = color_tech_2_M;
                    break;
                case "H":
                    c = color_tech_2_H;
                    break;
                case "B":
                    c = color_tech_2_B;
                    break;
                default:
                    c = Color.white;
                    break;
            }

            _spr.color = c;
        }
    }

    /// <summary>
    /// One item slot. It is created by CombatTechManage.TranInit and reuses that manager's colour
    /// helpers, so it needs the manager passed as its init data.
    /// </summary>
    public class CombatTechItem : AView
    {

        private CombatTechManage combatTechManage;
        public Transform tran_icon, tran_line, tran_shadow;

        private MeshRenderer render_icon, render_line, render_line_0;
        private SpriteRenderer render_shadow;

        private Color color_1;
        private Color color_2;

        private Sequence colorTween;
        /// <summary>
        /// Item fades last 4 seconds, against 1 second for the main tech.
        /// </summary>
        private float timeAnim = 4f;
        private string item_tech;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            combatTechManage = data as CombatTechManage;
            TranInit();
            // Starts fully transparent with no animation. The GameObject is left in whatever
            // active state the manager set.
            SetShow(false, false);
        }

        public void TranInit()
        {
            // Expects child 0 to be the icon, with the shadow as its first child, and child 1 to
            // be the line. The slot's own MeshRenderer is a second line.
            this.tran_icon = this.transform.GetChild(0);
            this.tran_line = this.transform.GetChild(1);
            this.tran_shadow = this.transform.GetChild(0).GetChild(0);

            render_icon = this.tran_icon.GetComponent<MeshRenderer>();
            render_line = this.tran_line.GetComponent<MeshRenderer>();
            render_line_0 = this.transform.GetComponent<MeshRenderer>();
            render_shadow = this.tran_shadow.GetComponent<SpriteRenderer>();
        }

        /// <summary>
        /// Empty or unknown letters return without change. item_tech is assigned before the letter
        /// is checked.
        /// </summary>
        public void SetData(string _str)
        {
            if (string.IsNullOrEmpty(_str)) { return; }

            item_tech = _str;

            string tex = "";
            switch (_str)
            {
                case "B":
                    tex = "img_tech_icon_B.png";
                    break;
                case "E":
                    tex = "img_tech_icon_E.png";
                    break;
                case "F":
                    tex = "img_tech_icon_F.png";
                    break;
                case "H":
                    tex = "img_tech_icon_H.png";
                    break;
                case "M":
                    tex = "img_tech_icon_M.png";
                    break;
                case "O":
                    tex = "img_tech_icon_O.png";
                    break;
            }

            if (string.IsNullOrEmpty(tex))
            {
                return;
            }

            if (render_icon != null)
            {
                var sp = ResMgr.Ins.Load<Texture>("combat/art/tech.ab", tex);
                render_icon.material.SetTexture("_MainTex", sp);//白色底
            }

            // Both line renderers get both colour slots, so the two lines look the same for any
            // letter.
            combatTechManage.SetMatColor_1(render_line.material, _str);
            combatTechManage.SetMatColor_1(render_line_0.material, _str);

            combatTechManage.SetMatColor_2(render_line.material, _str);
            combatTechManage.SetMatColor_2(render_line_0.material, _str);

            combatTechManage.SetColor_Spr(this.render_shadow, _str);
        }

        public void SetColor(string _str)
        {
        }

        /// <summary>
        /// Same fade as the manager's SetShow. The difference is that the slot's own line renderer
        /// also gets the 0.8×value alpha.
        /// </summary>
        public void SetShow(bool _isShow, bool _isAnim = false)
        {
            if (colorTween != null)
            {
                colorTween.Kill();
                colorTween = null;
            }

            Color _color_shadow = render_shadow.color;
            float _startValue = 1;
            float _toValuw = 0;

            if (_isShow == true)
            {
                _startValue = 0;
                _toValuw = 1;
                this.transform.gameObject.SetActive(true);
            }

            if (_isAnim)
            {
                this.colorTween = DOTween.Sequence();
                this.colorTween.Append(DOTween.To((value) =>
                {
                    this.render_icon.material.SetFloat("_Alpha", value * 1.5f);
                    float a = value * 0.8f;
                    this.render_line.material.SetFloat("_Alpha", a);
                    this.render_line_0.material.SetFloat("_Alpha", a);
                    _color_shadow.a = value * 0.6f;
                    this.render_shadow.color = _color_shadow;
                }, _startValue, _toValuw, this.timeAnim));

                this.colorTween.onComplete += () =>
                {
                    this.render_icon.material.SetFloat("_Alpha", _toValuw * 1.5f);
                    this.render_line.material.SetFloat("_Alpha", _toValuw * 0.8f);
                    this.render_line_0.material.SetFloat("_Alpha", _toValuw * 0.8f);
                    _color_shadow.a = _toValuw * 0.6f;
                    this.render_shadow.color = _color_shadow;
                };
            }
            else
            {
                this.render_icon.material.SetFloat("_Alpha", _toValuw * 1.5f);
                this.render_line.material.SetFloat("_Alpha", _toValuw * 0.8f);
                this.render_line_0.material.SetFloat("_Alpha", _toValuw * 0.8f);
                _color_shadow.a = _toValuw * 0.6f;
                this.render_shadow.color = _color_shadow;
            }
        }
    }

}

using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// One site of the battlefield grid (CombatDataManage.posItem_self/_other and the big-unit
    /// lanes). It shows the highlights a dragged card or a target choice puts on the site: the
    /// selection frame, the activation light, the assignment box with its attack-type icon, the
    /// move arrows and the attack tip.
    /// </summary>
    public class CombatPosItem : AView
    {
        private CombatDataManage combatDataManage;

        /// <summary> True for the five big-unit lanes. </summary>
        public bool isBig;

        private GameObject tran_select;
        private GameObject tran_activate;
        private GameObject tran_box;
        private GameObject tran_atkTip;
        private GameObject tran_promotion;
        private Image img_light;
        private Dictionary<MoveDir, GameObject> dirDic = new Dictionary<MoveDir, GameObject>();
        private Tween dirTween;

        /// <summary> Colours of SetLightColor: 0 own (green), 1 enemy (red), 2 neutral (white). </summary>
        private static readonly Color[] lightColors = { new Color(0.3f, 1f, 0.3f, 1f), new Color(1f, 0.3f, 0.3f, 1f), Color.white };

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            combatDataManage = data as CombatDataManage;

            tran_select = FindChild("tran_select");
            tran_activate = FindChild("tran_activate");
            tran_box = FindChild("tran_box");
            tran_atkTip = FindChild("tran_atkTip");
            tran_promotion = FindChild("tran_promotion");
            img_light = FindChild<Image>("tran_activate/img_light");
            dirDic[MoveDir.L] = FindChild("tran_dir/L");
            dirDic[MoveDir.R] = FindChild("tran_dir/R");
            dirDic[MoveDir.F] = FindChild("tran_dir/F");
            dirDic[MoveDir.D] = FindChild("tran_dir/D");
            dirDic[MoveDir.INTO] = FindChild("tran_dir/INTO");

            ClosePosShow();
        }

        public void SetBig(bool _isBig)
        {
            isBig = _isBig;
        }

        /// <summary>
        /// Selection frame under a dragged card or a chosen target.
        /// </summary>
        public void SetSelect(bool _isSelect)
        {
            tran_select.SetActive(_isSelect);
        }

        /// <summary>
        /// Activation light of a site the dragged card may go to; the selection frame follows
        /// the second argument.
        /// </summary>
        public void SetPosActivate(bool _isActivate, bool _isSelect = false)
        {
            tran_activate.SetActive(_isActivate);
            tran_select.SetActive(_isSelect);
        }

        public void SetLightColor(int _colorType)
        {
            if (_colorType < 0 || _colorType >= lightColors.Length)
            {
                _colorType = 0;
            }
            tran_activate.SetActive(true);
            img_light.color = lightColors[_colorType];
        }

        /// <summary>
        /// Shows or hides the assignment box. The icon child "icon_{attType}_{variant}" is the
        /// only one shown (attack type "1" melee, "2" ranged; variant 1 or 2 by row).
        /// </summary>
        public void SetBoxIcon(bool _isShow, string _attType, int _variant)
        {
            tran_box.SetActive(_isShow);
            string _name = "icon_" + _attType + "_" + _variant;
            for (int i = 0; i < tran_box.transform.childCount; i++)
            {
                Transform child = tran_box.transform.GetChild(i);
                child.gameObject.SetActive(_isShow && child.name == _name);
            }
            if (_isShow)
            {
                FindChild("tran_box/" + _name).SetActive(true);
            }
        }

        /// <summary>
        /// Box of an assignment effect on this site, with the card's attack-type icon.
        /// </summary>
        public void SetBoxShow(CardData cardData, int _pos, bool _isAnim)
        {
            SetBoxIcon(true, cardData.attType, _pos <= 5 ? 1 : 2);
            if (_isAnim)
            {
                tran_box.transform.localScale = Vector3.one * 1.2f;
                tran_box.transform.DOScale(Vector3.one, 0.2f);
            }
        }

        /// <summary>
        /// Arrow of the move a card on this site would make (variant 1 from the drag, 2 from a
        /// card already on the field).
        /// </summary>
        public void SetBoxDir(MoveDir _dir, int _variant)
        {
            SetDirShow(_dir != MoveDir.NULL, _dir, false);
        }

        public void SetDirShow(bool _isShow, MoveDir _dir, bool _isAnim)
        {
            if (dirTween != null)
            {
                dirTween.Kill();
                dirTween = null;
            }
            foreach (var kv in dirDic)
            {
                kv.Value.SetActive(_isShow && kv.Key == _dir);
            }
            if (_isShow && _isAnim && dirDic.ContainsKey(_dir))
            {
                Transform tran = dirDic[_dir].transform;
                tran.localScale = Vector3.one;
                dirTween = tran.DOScale(1.15f, 0.4f).SetLoops(-1, LoopType.Yoyo);
            }
        }

        /// <summary>
        /// Attack tip on an enemy site that an attack of the given type will hit.
        /// </summary>
        public void OpenAtkTip(int _type)
        {
            tran_atkTip.SetActive(true);
            for (int i = 0; i < tran_atkTip.transform.childCount; i++)
            {
                Transform child = tran_atkTip.transform.GetChild(i);
                child.gameObject.SetActive(child.name == _type.ToString());
            }
            FindChild("tran_atkTip/" + _type).SetActive(true);
        }

        public void CloseAtkTip()
        {
            tran_atkTip.SetActive(false);
        }

        /// <summary>
        /// Mark of a card on this site that the dragged card can promote.
        /// </summary>
        public void SetPromotionShow()
        {
            tran_promotion.SetActive(true);
        }

        /// <summary>
        /// Clears every highlight of the site.
        /// </summary>
        public void ClosePosShow()
        {
            tran_promotion.SetActive(false);
            tran_select.SetActive(false);
            tran_activate.SetActive(false);
            tran_box.SetActive(false);
            CloseAtkTip();
            SetDirShow(false, MoveDir.NULL, false);
        }

        protected override void OnDestroy()
        {
            if (dirTween != null)
            {
                dirTween.Kill();
            }
            base.OnDestroy();
        }
    }
}

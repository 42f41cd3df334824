/*
 * Shows per-site attack-range markers on the combat board. Each site gets one sprite object,
 * cloned from a template and cached in a site-keyed dictionary. ShowSiteRange fades the site's
 * current marker out, picks a sprite by attack type and site, and fades the marker back in.
 * CloseSiteRange fades one site or every site out. Every fade goes through MatColorAnim, which
 * tweens the material's _MainAlpha float and sets the object's active state when the tween
 * completes; once created, a marker is reused rather than destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 显示攻击范围标识
    /// </summary>
    public class AttackRangeManage : AView
    {
        public const int maxNum = 10;
        Dictionary<int, Tween> itemTweenList = new Dictionary<int, Tween>();
        /// <summary>
        /// Maps a site number to its marker object. Only getRangeItem fills it; ShowSiteRange and
        /// CloseSiteRange read it, so each site has at most one marker.
        /// </summary>
        Dictionary<int, GameObject> showPosList = new Dictionary<int, GameObject>();

        List<GameObject> itemList_activate = new List<GameObject>();


        Transform tran_rangeItem;


        CombatDataManage combatDataManage;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // The `as` cast leaves combatDataManage null when data is of any other type.
            combatDataManage = data as CombatDataManage;
        }
        #region 设置
        /// <summary>
        /// 显示卡牌位置
        /// </summary>
        /// <param name="_site"></param>
        /// <param name="_atkType"></param>
        /// <param name="_pos"></param>
        public void ShowSiteRange(int _site,string _atkType,Vector3 _pos)
        {
            // Starts a 0.4-second fade-out of this site's existing marker before it is set up
            // again; if SetAttackRange then returns early, the marker stays faded out.
            CloseSiteRange(_site, true);
            GameObject itemObj = getRangeItem(_site);
            if (itemObj != null)
            {
                itemObj.transform.position = _pos;
                // getRangeItem has already registered the object under this site, so this check
                // normally finds the key and adds nothing.
                if (showPosList.ContainsKey(_site) == false)
                {
                    showPosList.Add(_site, itemObj);
                }
                SetAttackRange(itemObj, _atkType,_site);
            }
        }
        public void CloseSiteRange(int _site, bool _isForce = false)
        {
            if (showPosList == null)
            {
                showPosList = new Dictionary<int, GameObject>();
            }
            // Site -1 stands for every registered marker. The all-site fade takes 0.2 seconds and
            // a single site takes 0.4 seconds, both down to alpha 0.
            if (_site == -1)
            {
                //全关
                foreach (var item in showPosList)
                {
                    GameObject itemObj = item.Value;
                    itemObj.transform.DOKill(false);
                    MatColorAnim(itemObj.transform, false, true, 0.2f, 0f, null);
                }
            }
            else
            {
                if (showPosList.ContainsKey(_site))
                {
                    GameObject itemObj = showPosList[_site];
                    itemObj.transform.DOKill(false);
                    MatColorAnim(itemObj.transform, false, true, 0.4f, 0f, null);
                }
            }
        }

        #region sub
        /// <summary>
        /// 获取该位置的要显示的obj
        /// </summary>
        /// <param name="_site"></param>
        /// <returns></returns>
        public GameObject getRangeItem(int _site)
        {
            if (showPosList == null)
            {
                showPosList = new Dictionary<int, GameObject>();
            }
            if (showPosList.ContainsKey(_site))
            {
                return showPosList[_site];
            }
            // Clones the template as a child of this view and appends the site number to the
            // clone's name, so site 3's clone name ends in "3".
            GameObject newItem = GameObject.Instantiate(tran_rangeItem.gameObject, transform);
            newItem.name += _site.ToString();
            newItem.transform.parent = transform;
            showPosList.Add(_site, newItem);
            return newItem;
        }

        public void SetAttackRange(GameObject _item,string _atkType,int _site)
        {
            // Markers are drawn only while the selection mode is attack or summon; otherwise the
            // object keeps the state that the earlier close left it in.
            if (FightStaticData.OpenSelectType != SelectType.Attck && FightStaticData.OpenSelectType != SelectType.Summon)
            {
                return;
            }
            string artPath = "";
            // Type "1" draws only for sites 1–5: site 1 and site 5 each have their own sprite, and
            // sites 2–4 share a third, so site 3 gets atkaim3.png. Every other type draws only for
            // sites above 5, all with atkaim.png.
            if (_atkType == "1")
            {
                //近战
                if (_site > 5)
                {
                    return;
                }
                int site = _site;
                if (site > 5)
                {
                    site -= 5;
                }
                if (site == 1)
                {
                    artPath = "atkaim1.png";
                    _item.transform.localScale = Vector3.one;
                }
                else if (site == 5)
                {
                    artPath = "atkaim2.png";
                    _item.transform.localScale = Vector3.one;
                }
                else
                {
                    artPath = "atkaim3.png";
                    _item.transform.localScale = Vector3.one;
                }
            }
            else
            {
                //后排
                if (_site <= 5)
                {
                    return;
                }
                artPath = "atkaim.png";
                _item.transform.localScale = Vector3.one;
            }
            // The sprite is loaded by file name from the combat bundle and placed on the marker's
            // SpriteRenderer, which the template must carry.
            Sprite sp = Zero.ResMgr.Ins.Load<Sprite>("combat/art/atkrange.ab", artPath);
            _item.transform.GetComponent<SpriteRenderer>().sprite = sp;
            _item.SetActive(true);
            // Fades the marker in to alpha 0.4 over 0.4 seconds.
            MatColorAnim(_item.transform, true, true, 0.4f,0.4f,null);
        }
        #region 通用


        /// <summary>
        /// 材质球变色
        /// </summary>
        /// <param name="_isShow"></param>
        /// <param name="_isAnim"></param>
        public Tween MatColorAnim(Transform _tran, bool _isShow, bool _isAnim, float _animTime = 1f, float _toAlpha = 1f, System.Action _event = null)
        {
            Sequence animSequ = null;
            if (_tran == null)
            {
                return animSequ;
            }
            // The target needs a Renderer whose material has both the _MainColor and _MainAlpha
            // properties.
            Renderer _renderer = _tran.GetComponent<Renderer>();
            Material _mat = _renderer.material;

            Color _mainColor = _mat.GetColor("_MainColor");
            float _alpha = _mat.GetFloat("_MainAlpha");
            // Without animation, the active state and _MainAlpha are set at once; the _mainColor
            // change in this branch is never written back to the material.
            if (_isAnim == false)
            {
                _tran.gameObject.SetActive(_isShow);
                if (_isShow)
                {
                    _mainColor.a = _toAlpha;
                }
                _mat.SetFloat("_MainAlpha", _toAlpha);
            }
            else
            {

                // A hidden object that is being shown first gets its colour alpha set to 0 and is
                // then activated, so its fade starts from transparent.
                if (_isShow && _tran.gameObject.activeSelf == false)
                {
                    if (_isShow)
                    {
                        _mainColor.a = 0;
                    }
                    _mat.color = _mainColor;
                    _tran.gameObject.SetActive(_isShow);
                }
                // The tween starts from the _MainColor alpha, not the stored _MainAlpha. Showing a
                // hidden marker with _toAlpha 0.4 tweens from 0 to 0.4; hiding always tweens to 0,
                // whatever _toAlpha is.
                float _fromValue = _mainColor.a;
                float _toValue = (_isShow) ? _toAlpha : 0;
                if (_mat != null)
                {
                    animSequ = DOTween.Sequence();
                    animSequ.Append(DOTween.To(value =>
                    {
                        _mat.SetFloat("_MainAlpha", value);
                    }, _fromValue, _toValue, _animTime));
                    // On completion the active state is applied, so a hide deactivates the object
                    // only after the fade ends; _MainAlpha is then snapped to the target and the
                    // optional callback runs.
                    animSequ.onComplete += () =>
                    {
                        _tran.gameObject.SetActive(_isShow);
                        _mat.SetFloat("_MainAlpha", _toValue);
                        if (_event != null)
                        {
                            _event();
                        }
                    };
                }
            }
            // Returns null for a null transform or on the non-animated path; otherwise returns the
            // running sequence.
            return animSequ;
        }
        #endregion
        #endregion
        #endregion
    }
}

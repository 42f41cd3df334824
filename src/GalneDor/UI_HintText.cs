/*
 * Shows a short-lived hint popup. Init loads the UI_HintText prefab once into the static mgeObj
 * and creates a view under the given parent, and OnInit loads two effect prefabs. SetHint clones
 * the first prefab with the text, sets the Animator's "tohide" flag and schedules ToHide 2.4 s
 * later; ToHide destroys the view and clears UI_HintTextManage's reference.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using Zero;
using BrinoVex;
namespace GalneDor
{
    /// <summary>
    /// 提示文本框
    /// </summary>
    public class UI_HintText : AView
    {
        /// <summary>
        /// Shared by all instances: loaded on the first Init and reused afterwards.
        /// </summary>
        private static GameObject mgeObj;

        private GameObject obj_effPrefab;
        private GameObject obj_effPrefab_XS;

        // 持续文字
        private GameObject obj_hint;
        // 持续小式文字
        private GameObject obj_hint_xs;

        //提示文本
        private string info = "";

        private Animator animator;

        private TextMeshProUGUI text_info;

        private Tween tween;
        // 延时加载
        public static UI_HintText Init(Transform _parent)
        {
            if (mgeObj == null)
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_HintText.prefab");
            }
            return ViewFactory.Create<UI_HintText>(mgeObj, _parent);

        }



        protected override void OnInit(object data)
        {
            base.OnInit(data);
            obj_effPrefab = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_tishikuang.prefab");
            obj_effPrefab_XS = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_tishikuangxiaoshi.prefab");

        }

        /// <summary>
        /// 设置单一文本 
        /// </summary>
        /// <param name="_str"></param>
        public void SetHint(string _str, float _time, int _type = 0)
        {
            // _type  0  普通文字  1小式提示

            info = _str;
            obj_hint = InsObj(obj_effPrefab, info, null);
            obj_hint.GetComponent<Animator>().SetBool("tohide", true);
            tween = DOVirtual.DelayedCall(2.4f, ToHide);
        }

        public void ToHide()
        {
            Destroy();
            // Clearing the manager lets its next SetHint create a new hint instead of destroying
            // this one again.
            UI_HintTextManage.Clear();

        }
        // 实例化提示文本特效
        public GameObject InsObj(GameObject _obj, string _str, string _toAnim = null)
        {
            GameObject item = GameObject.Instantiate(_obj, transform);
            item.transform.localEulerAngles = Vector3.zero;
            item.transform.localPosition = Vector3.zero;
            // Passing true finds the text even on an inactive child.
            text_info = item.GetComponentInChildren<TextMeshProUGUI>(true);
            text_info.text = _str;
            animator = item.GetComponent<Animator>();
            // A null or empty state name leaves the animator on its default state; otherwise that
            // state plays on layer 0.
            if (!string.IsNullOrEmpty(_toAnim))
            {
                animator.Play(_toAnim, 0);
            }
            return item;
        }
    }

}

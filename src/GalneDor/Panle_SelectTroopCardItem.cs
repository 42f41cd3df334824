/*
 * A troop card item built on the base select-card item. It adds a hint label, an empty-slot view,
 * a selectable effect and a click callback of its own. OnInit creates the effect from a prefab and
 * hides it along with the hint. SetData then fills in the card or shows the empty slot, and clicks
 * reach the owner through OnClick_Select and the stored callback.
 */
using UnityEngine;
using System;
using TMPro;
using Zero;

namespace GalneDor
{
    public class Panle_SelectTroopCardItem : Panle_SelectCardItem
    {

        private GameObject obj_selectEff;
        private Action<Panle_SelectTroopCardItem> event_click;

        private Transform tran_text_hint;
        private Transform tran_nullPos;

        private TextMeshProUGUI text_hint;

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            // The effect prefab is loaded by fixed bundle and asset names each time an item
            // initializes.
            var resbj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_tishi_UI.prefab");


            // Created as a child so it follows the item; rotation, offset and scale are set in
            // local space, and it starts hidden.
            obj_selectEff = UnityEngine.Object.Instantiate(resbj, transform);
            obj_selectEff.transform.localEulerAngles = new Vector3(-90f, 0f, 0f);
            obj_selectEff.transform.localPosition = new Vector3(0f, 440f, 368f);
            obj_selectEff.transform.localScale = Vector3.one * 30f;
            obj_selectEff.SetActive(false);

            RemoveDragListener(false);

            text_hint = tran_text_hint.GetComponent<TextMeshProUGUI>();
            tran_text_hint.gameObject.SetActive(false);

        }

        /// <summary>
        /// Forwards this item to the callback given in SetData; with no callback the click does
        /// nothing.
        /// </summary>
        public override void OnClick_Select()
        {
            Debug.Log(" -------------  OnClick_Select ----------- ");

            if (event_click != null)
            {
                event_click(this);
            }
        }

        /// <param name="_isShow"></param>
        public void SetShowEff_Select(bool _isShow)
        {
            if (obj_selectEff == null)
            {
                return;
            }
            obj_selectEff.SetActive(_isShow);
        }

        public void SetData(CardData _carddata, Action<Panle_SelectTroopCardItem> _selsctEvent, bool _isShowText = true)
        {
            event_click = _selsctEvent;
            // A null card turns the item into an empty slot; with _isShowText the hint shows a
            // different word for each case.
            if (_carddata != null)
            {
                SetCardBaseData(_carddata);
                if (_isShowText)
                    SetHint(GameStaticData.GetWordValue(715));
            }
            else
            {
                SetNullPosShow();
                if (_isShowText)
                    SetHint(GameStaticData.GetWordValue(714));
            }

        }
        /// <summary>
        /// Keeps the two effects mutually exclusive: selected shows SetShowEff only, unselected
        /// shows the selectable effect only.
        /// </summary>
        public void SetSelect_Troop(bool _isSelect)
        {
            if (!_isSelect)
            {
                SetShowEff(false);
                SetShowEff_Select(true);
            }
            else
            {
                SetShowEff(true);
                SetShowEff_Select(false);
            }
        }

        public void SetHint(string _str)
        {
            // Checks the transform, not text_hint; the hint becomes visible once text is set.
            if (tran_text_hint == null)
            {
                return;
            }
            text_hint.text = _str;
            tran_text_hint.gameObject.SetActive(true);
        }

        public void SetNullPosShow()
        {
            // Hides the card face and shows the empty-slot marker; tran_cardData is defined in the
            // base class.
            tran_cardData.gameObject.SetActive(false);
            tran_nullPos.gameObject.SetActive(true);
        }

        public void SetRaycast(bool _isinter)
        {
            // Only the CanvasGroup's interactable flag changes; with no CanvasGroup the call does
            // nothing.
            CanvasGroup group = transform.GetComponent<CanvasGroup>();
            if (group != null)
            { group.interactable = _isinter; }
        }
        /// <summary>
        /// 不需要显示属性 覆盖掉
        /// </summary>

        public override void ShowCardInfo()
        {
            // An empty override, so the base card info is never shown for these items.
            return;
        }
    }

}

/*
 * Shows a damage number that animates and then destroys itself. Init loads the prefab once into a
 * static cache and builds each view from it through the factory. OnInit keeps the card passed as
 * data and reads the two text components. Callers then call one of the two SetHurtValue methods;
 * SetUIShow switches which child is visible.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;

namespace GalneDor
{
    public class CombatHurt : BrinoVex.AView
    {
        static GameObject hurtObj;

        CombatCardChild combatCard;

        RectTransform tran_text_hurt;


        RectTransform tran_text_hurt_UI;
        TextMeshProUGUI text_num;
        TextMeshProUGUI text_num_ui;



        public static CombatHurt Init(Transform _parent, object data = null)
        {
            // Later calls reuse the cached prefab instead of loading it again.
            if (hurtObj == null)
            {
                hurtObj = Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "CombatHurt.prefab");
            }

            return BrinoVex.ViewFactory.Create<CombatHurt>(hurtObj, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // A null value, or data of another type, leaves combatCard null.
            combatCard = data as CombatCardChild;

            text_num = tran_text_hurt.GetComponent<TextMeshProUGUI>();
            text_num_ui = tran_text_hurt_UI.GetComponent<TextMeshProUGUI>();
        }

        public void SetUIShow()
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
        }


        public void SetHurtValue(int _value,float _time)
        {
            text_num.text = _value.ToString();
            text_num_ui.text = _value.ToString();
            var c = DOTween.Sequence();
            c.SetEase(Ease.Linear);
            // DOLocalMove goes to the local position (0,1,0), not by an offset from where the text
            // starts.
            c.Append(tran_text_hurt.DOLocalMove(Vector3.up, _time).SetEase(Ease.InCubic));
            c.Append(text_num.DOFade(1, _time).SetEase(Ease.InCubic));
            c.Join(tran_text_hurt.DOScale(Vector3.one * 1.4f, _time));
            // With _time 0.5, the move ends at 0.5 and the scale at 1.0. The view is destroyed at
            // 1.0.
            c.Insert(_time,text_num.DOFade(0, _time).SetEase(Ease.InCubic));
            c.AppendCallback(() => {
                Destroy(); 
            }); 
        }

        public void SetHurtValue_UI(int _value, float _time)
        {
            text_num.text = _value.ToString();
            text_num_ui.text = _value.ToString();
            var c = DOTween.Sequence();
            c.SetEase(Ease.OutCirc);
            // The target is the absolute local position (0,0,6). The view is destroyed after
            // _time.
            c.Append(tran_text_hurt_UI.DOLocalMove(Vector3.forward*6 , _time));
            c.Join(tran_text_hurt_UI.DOScale(Vector3.one * 1.4f, _time));
            c.AppendCallback(() => {
                Destroy();
            });
        }


    }
}

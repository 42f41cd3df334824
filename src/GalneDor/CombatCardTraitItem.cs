/*
 * Shows one trait icon on a combat card, plus a highlight image that turns on when the mouse
 * enters the item's collider and off when it leaves. The owning manager arrives as the init data.
 * The item starts hidden and unhighlighted, and it appears only after SetTraitData loads a sprite
 * of that name from the trait bundle.
 */
using BrinoVex;
using UnityEngine;
using UnityEngine.UI;
using Zero;

namespace GalneDor {
    /// <summary>
    /// 卡牌特质类(战斗界面)
    /// </summary>
    public class CombatCardTraitItem : AView {


        //管理类
        private CombatCardTraitManage traitManage;
        //界面脚本物体自身
        private Image spr_icon;
        //高亮的图
        private Image spr_iconLight;
        //特质数据
        private string traitData;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            traitManage = data as CombatCardTraitManage;
            spr_icon = transform.GetComponent<Image>();
            // The highlight is the first Image found under child 0, child 0 itself included, so
            // the prefab must have at least one child.
            spr_iconLight = transform.GetChild(0).GetComponentInChildren<Image>();
            
            AEventListener<Zero.ColliderMouseEnterEventListener>.Get(this.gameObject).onEvent += OnPointerEnter;
            AEventListener<Zero.ColliderMouseExitEventListener>.Get(this.gameObject).onEvent += OnPointerExit;
            // Starting hidden means an item is seen only after SetTraitData succeeds.
            Close();
            SetLightShow(false);
        }

        //设置特质ui
        public void SetTraitData(string _trait,bool _isShow = true)
        {
            if (string.IsNullOrEmpty(_trait))
            {
                Close();
                return;
            }   

            // traitData is stored before the load. If the sprite is missing, the old sprites and
            // the old active state stay as they were.
            traitData = _trait;

            var traitTexture = ResMgr.Ins.Load<Sprite>("card/trait_0.ab", traitData);
            if (traitTexture != null)
            {
                spr_icon.sprite = traitTexture;
                spr_iconLight.sprite = traitTexture;

                // With _isShow false, the sprites are set but the item stays hidden.
                transform.gameObject.SetActive(_isShow);    
            }

        }
        //控制选中显示
        public void SetLightShow(bool _show)
        {
            if (spr_iconLight == null)
                return;

            spr_iconLight.gameObject.SetActive(_show);
        }

        /// <summary>
        /// 界面关闭
        /// </summary>
        public void Close()
        {
            transform.gameObject.SetActive(false);
        }

        #region 事件监听

        //鼠标进来 
        public void OnPointerEnter()
        {
            // The hover highlight is skipped while combat is scrolling or a card is being dragged.
            // OnPointerExit clears it in every case.
            if (CombatManage.isScroll)
            {
                return;
            }
            //拖动卡牌时，不影响
            if (FightStaticData.isDrag)
            {
                return;
            }
            //显示点击效果
            SetLightShow(true);    
        }

        //鼠标离开
        public void OnPointerExit()
        {
            SetLightShow(false);
        }
        #endregion
    }
}

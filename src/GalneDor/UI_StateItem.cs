/*
 * Shows one status marker on a combat card using mesh renderers. SetData stores the status,
 * multiplies its per-stack numbers by Count, looks up the related card, effect and activation
 * data, and chooses the icon texture from the activation's first parameter. Pointer enter and exit
 * open and close the shared card-info panel through CombatManage, except while spectating,
 * scrolling or dragging.
 */
using UnityEngine;
using Zero;
using BrinoVex;
using System;
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// 卡牌单个状态
    /// </summary>
    public class UI_StateItem : AView
    {

        private Transform rectTransform;
        private Transform tran_model_box;
        private Transform tran_spr_icon;

        private MeshRenderer rend_box;
        private MeshRenderer rend_icon;

        public CardStatusShow cardStatusShow;
        public string stateType = "";
        public int stateID;
        public int attackNum;
        public int healthNum;

        private CombatCardChild combatCardChild;

        private CardData cardData;
        private CardProperty cardProperty;
        private TargetActivation targetActivation;
        private CardEffect cardEffect;





        #region ===========  组件数据  ===========
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            rectTransform = transform.GetComponent<RectTransform>();
            rend_box = tran_model_box.GetComponent<MeshRenderer>();
            rend_icon = tran_spr_icon.GetComponent<MeshRenderer>();
        }

        #region ---  设置数据  ---

        public void SetData(CombatCardChild combatCard, CardStatusShow _cardStatusShow)
        {
            this.combatCardChild = combatCard;
            cardStatusShow = _cardStatusShow;
            // Totals scale with the stack count: Num1 2 and Count 3 give an attackNum of 6.
            attackNum = _cardStatusShow.Num1 * cardStatusShow.Count;
            healthNum = _cardStatusShow.Num2 * cardStatusShow.Count;
            cardData = FightStaticData.GetAllFightCard(cardStatusShow.Cid);
            cardEffect = GameStaticData.GetCardEff(cardStatusShow.Eid);
            targetActivation = GameStaticData.GetTargetActivation(cardStatusShow.Aid);
            //"3003,1,1,0"
            string[] strs = targetActivation.TargetParameter.Split(',');
            //单ID状态
            stateID = int.Parse(strs[0]);
            // 属于不渲染图标状态
            if (Array.IndexOf(FightStaticData.handIconList, stateID) >= 0)
            {
                FightDebug.Log(" --- 头像显示 状态 *** " + cardStatusShow.ToString());
                string iconFrameStr = "9999.png";
                // Reading .material gives this renderer its own material instance, so the texture
                // change doesn't reach other markers.
                rend_icon.material.SetTexture("_MainTex", ResMgr.Ins.Load<Texture>("card/trait_1.ab", iconFrameStr));
            }
            else
            {
                Texture spr = ResMgr.Ins.Load<Texture>("card/trait_1.ab", strs[0] + ".png");
                // A missing texture leaves the previous one in place.
                if (rend_icon != null && spr != null)
                {
                    rend_icon.material.SetTexture("_MainTex", spr);
                }
            }
        }
        #endregion

        #endregion

        public void OnPointerEnter()
        {
            FightDebug.Log(" --------------- 鼠标进入时响应  --------- 状态 cardStatusShow = " + cardStatusShow.ToString());
            if (GameStaticData.IsWatchCombat)
                return;
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            // Any open info is closed before this marker flags and opens its own state info,
            // anchored at this item.
            combatCardChild.CloseCardInfo(true);
            combatCardChild.isOpenCardInfo = true;
            CombatManage.Self.ShowCardInfo(InfoType.State, rectTransform, cardStatusShow, null, null);
        }
        public void OnPointerExit()
        {
            FightDebug.Log(" --------------- 鼠标离开时响应  --------- 状态 ");
            if (GameStaticData.IsWatchCombat)
                return;
            if (CombatManage.isScroll)
                return;
            if (FightStaticData.isDrag)
                return;
            // When a guard returns early, the panel opened on enter stays open.
            combatCardChild.isOpenCardInfo = false;
            combatCardChild.CloseCardInfo(true);
            CombatManage.Self.CloseCardInfo();
        }

        /// <summary>
        /// Only writes a log line.
        /// </summary>
        public void PlayAnim()
        {
            FightDebug.Log(" --- 播放  添加状态动画  ------- ");
        }

    }
}

/*
 * Shows one card on the battlefield, either in hand, on the battle line or in reserve, and drives
 * its effect buttons and movement tweens. SetCardData fills the card face and binds each effect
 * button to OnClick_Eff. OnClick_Eff checks owner, turn, tired state and activation before it asks
 * CombatManage to pick targets. SetFightSiteType must run before SetShowAnim or RemoveShowAnim,
 * since both read the parent, site type, position and slot it stores. The show and restore
 * animations share one sequence, and each kills the previous sequence before building its own.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 战斗 战场 - 我方 对方 - 卡牌
    /// </summary>
    public class Panle_CardInfoItem : SectorItem_Base
    {
        /// <summary>
        /// Called by OnClick_Select with this item; when null, a click on the card does nothing.
        /// </summary>
        private Action<Panle_CardInfoItem> selsctEvent;
        private Action event_des;
        SectorShow_Base panleParent;
        RectTransform dargItemParent;
        public bool isCanDrag = true;
        Transform tran_list_eff;
        GameObject tran_img_effItem;
        public SelectType selectType = SelectType.Chu;
        Button btn_card;
        List<UI_EffIcon> effObjList;
        private bool isEnter = false;
        private bool isOpenInfo = false;
        private bool isCanClickEff = true; //是否可以点击效果 - 注意因为在战场  所以 只有 对正方卡牌   并且是 当前行动阶段  才可以点击效果按钮
        private int fightStieType = 0; //0 手牌 1战线  2后备
        Transform tran_parent;
        /// <summary>
        /// Battle-line slot. RemoveShowAnim turns it into a sibling index; SetFightSiteType sets it
        /// to -1 by default.
        /// </summary>
        private int fightIndex = 0;
        private CanvasGroup canvasGroup;
        private Vector3 fightSitePos = Vector3.zero;
        /// <summary>
        /// The one sequence shared by mSetShowAnim and RemoveShowAnim, so starting either animation
        /// cancels the other.
        /// </summary>
        Sequence quence;
        /// <summary>
        /// Holds the delayed call from SetShowAnim, so RemoveShowAnim can cancel a show that has
        /// not started yet.
        /// </summary>
        Tween tween;

        /// <summary>
        /// Cached components are used by later tweens; a card without a Button gets no click
        /// listener, so OnClick_Select never fires for it.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            rectTran = transform.GetComponent<RectTransform>();
            canvasGroup = transform.GetComponent<CanvasGroup>();
            btn_card = transform.GetComponent<Button>();
            if (btn_card != null)
            {
                btn_card.onClick.AddListener(OnClick_Select);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            CloseTween();
        }

        /// <summary>
        /// event_des runs after an effect passes the activation check in OnClick_Eff, whether or
        /// not target selection starts.
        /// </summary>
        public void SetCloseEvent(Action _event_des)
        {
            event_des = _event_des;
        }

        /// <summary>
        /// cardData must be assigned before SetEffData, because the effect buttons bind
        /// cardData.ID. The effect panel then sits at y -60 with scale 0.52.
        /// </summary>
        public void SetCardData(CardData _data, Action<Panle_CardInfoItem> _selsctEvent = null)
        {
            cardData = _data;
            selsctEvent = _selsctEvent;

            SetCardBaseData(cardData);
            SetEffData(cardData);


            tran_CardEffInfo.localPosition = new Vector3(0, -60f, 0);
            tran_CardEffInfo.localScale = Vector3.one * 0.52f;
        }

        public override void SetCardProperty(CardData _cardData)
        {
            base.SetCardProperty(_cardData);

            // Shown value is the base property plus the state modifier; for example Attack 3 with
            // AttackState -1 displays "2".
            int atk = _cardData.cardProperty.Attack + _cardData.AttackState;
            int hp = _cardData.cardProperty.Health + _cardData.HealthState;

            text_atk.text = atk.ToString();
            text_hp.text = hp.ToString();
        }

        /// <summary>
        /// 手牌展示 - 选择状态的数据
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="_selsctEvent"></param>
        public void SetCardData_HandShow(CardData _data, Action<Panle_CardInfoItem> _selsctEvent)
        {
            ClearEvent();
            cardData = _data;
            selsctEvent = _selsctEvent;

            SetCardBaseData(cardData);

            // Turning off interactable and blocksRaycasts means the card's own Button gets no
            // clicks while it is shown this way.
            CanvasGroup _canvasGroup = transform.GetComponent<CanvasGroup>();
            if(_canvasGroup != null)
            {
                _canvasGroup.interactable = false;
                _canvasGroup.blocksRaycasts = false;
            }
        }

        /// <summary>
        /// 设置卡牌 显示不显示 姓名 卡牌框 卡牌品质
        /// </summary>
        /// <param name="_showType"></param>
        public void SetCardCoin(int _showType)
        {
            // 0 shows the face (coin, frame, quality) and hides the back; any other value shows
            // only the back. In face mode a card whose cID is 999999 does not get tran_CardUI
            // turned on.
            if (_showType == 0)
            {
                tran_img_coin.gameObject.SetActive(true);
                tran_img_kuang.gameObject.SetActive(true);
                tran_img_quality.gameObject.SetActive(true);
                tran_img_bei.gameObject.SetActive(false);

                if(cardData.cID != 999999)
                {
                    tran_CardUI.gameObject.SetActive(true);
                }
                
            }
            else
            {
                tran_img_coin.gameObject.SetActive(false);
                tran_img_kuang.gameObject.SetActive(false);
                tran_img_quality.gameObject.SetActive(false);
                tran_img_bei.gameObject.SetActive(true);
                tran_CardUI.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Stores the parent, site type (0 hand, 1 line, 2 reserve), position and slot that
        /// RemoveShowAnim later returns the card to.
        /// </summary>
        public void SetFightSiteType(Transform _parent, int _type, Vector3 _pos, int _posindex = -1)
        {
            tran_parent = _parent;
            fightStieType = _type;
            fightSitePos = _pos;
            fightIndex = _posindex;
        }

        public override void SetXDW(CardData _cardData)
        {

        }

        float effPos = 160f;
        public override void SetEffData(CardData _cardData)
        {
            base.SetEffData(_cardData);
            // Cards with cID 999999 stop after the base setup and get no click handlers.
            if (_cardData.cID == 999999)
            {
                return;
            }
            //列表按钮 效果

            if (!string.IsNullOrEmpty(_cardData.cardProperty.EffectId))
            {
                // The icon prefab is loaded once per item and cached in the field.
                if (tran_img_effItem == null)
                {
                    tran_img_effItem = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_EffIcon.prefab");
                }

                // Type1 "2" leaves after the prefab load, so such cards keep unbound effect
                // buttons.
                if (_cardData.cardProperty.Type1 == "2")
                {
                    return;
                }

                if (effInfoList != null)
                {
                    foreach (KeyValuePair<int, UI_EffItem> kvp in effInfoList)
                    {
                        //在卡面的影响
                        kvp.Value.SetClickEvent(cardData.ID, OnClick_Eff);
                    }
                }
            }
        }

        private void OnClick_Eff(Lorlania.CardPropertyEffect cardPropertyEffect)
        {
            FightDebug.Log("  点击效果按钮  UI  cardData.ID = " + cardData.ID);
            FightDebug.Log("  点击效果按钮  UI  cardPropertyEffect.Id = " + cardPropertyEffect.Id);

            FightDebug.Log(" ----------- 启动效果点击  " + cardPropertyEffect.Id);

            // Each check logs and returns in turn: opponent card, opponent's turn, tired state 2,
            // then an effect that is not active.
            if (cardData.playerType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- 启动效果点击  对手 卡牌  " + cardPropertyEffect.Id);
                return;
            }

            if (FightStaticData.operateType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- 启动效果点击  不是自己回合  " + cardPropertyEffect.Id);
                return;
            }

            if (cardData.tiredState == 2)
            {
                //疲劳状态下 ： 非 2 号效果  均不可以点击
                FightDebug.Log(" ----------- 卡牌已疲劳  不能启动  " + cardPropertyEffect.Id);
                return;
            }

            if (!FightStaticData.isEffActivate(cardData.ID, cardPropertyEffect.Id))
            {
                //卡牌的效果 如果激活状态  不是激活状态 说明 不满足条件  不能使用
                FightDebug.Log(" -----------  没有激活  " + cardPropertyEffect.Id);
                return;
            }

            if (FightStaticData.isEffActivate(cardData.ID, cardPropertyEffect.Id))
            {
                FightDebug.Log(" ////////////////////////////////////////////////////// -------------------------------------------  激活  可以使用 ");

                List<EffectTargetData> _targetDataList = new List<EffectTargetData>();
                // TestFightActivate_Start fills the target list. Only a true result opens target
                // selection; event_des is called either way.
                bool _isActivate = cardData.TestFightActivate_Start(cardPropertyEffect.Id, out _targetDataList);
                if (_isActivate)
                {
                    //激活可点击
                    CombatManage.Self.SelectTarget(cardData.ID, _targetDataList, 0);
                }
                event_des?.Invoke();
            }
        }

        private void OnClick_Select()
        {
            Debug.Log(" -------------  OnClick_Select ----------- " + (selsctEvent == null));
            //判断是否存在点击选中事件 如果存在点击执行  显示卡牌详情
            selsctEvent?.Invoke(this);
        }

        //显示激活辉光(只有我方卡牌才会调用)
        public void SetShowEff(bool _isShow)
        {
            // EffKuangAnim is empty in this class, so only the tran_img_eff toggle changes what is
            // shown.
            EffKuangAnim(FightStaticData.color_KuangEff_Active, _isShow);

            if (tran_img_eff)
            {
                tran_img_eff.gameObject.SetActive(_isShow);
            }
        }
        /// <summary>
        /// 打开卡牌详情界面显示
        /// </summary>
        public override void ShowCardInfo()
        {
            Debug.Log(" -------------  显示卡牌详情  ---------- ShowCardInfo ");
            tran_CardEffInfo.gameObject.SetActive(true);
            if (effInfoList != null)
            {
                foreach (KeyValuePair<int, UI_EffItem> kvp in effInfoList)
                {
                    // Each effect entry plays its own appear animation with a 0.1 argument.
                    kvp.Value.AnimPlay(0.1f);
                }
            }
        }

        public override void CloseCardInfo(bool isAnimColor = true)
        {
            // Old tweens are stopped before the scale tween back to oldScale is registered, so the
            // two never fight over the scale.
            CloseTween();
            if (isAnimColor)
            {
                AddTween(rectTran.DOScale(oldScale, 0.1f));
            }
            tran_img_click.gameObject.SetActive(false);
            tran_CardEffInfo.gameObject.SetActive(false);
        }

        Action<CardData> event_show;
        public void SetShowAnim(Action<CardData> _event, float _waitTime = 0)
        {
            event_show = _event;
            // With a zero wait the animation starts at once; otherwise DOVirtual.DelayedCall runs
            // it later, ignoring Time.timeScale because its third argument is true.
            if (_waitTime == 0)
            {
                mSetShowAnim();
            }
            else
            {
                tween = DOVirtual.DelayedCall(_waitTime, mSetShowAnim, true);
            }
        }

        public void mSetShowAnim()
        {
            float fTime = 0.2f;
            Vector3 toPos = Vector3.zero;

            // The card is moved under the grandparent of its site and tweened to that space's
            // origin over 0.2s. It is un-rotated and scaled to 0.7 with an OutBack overshoot, and
            // then event_show receives the card data.
            rectTran.parent = tran_parent.parent;
            if (quence != null)
            {
                quence.Kill(false);
                quence = null;
            }
            quence = DOTween.Sequence();
            quence.Append(rectTran.DOLocalMove(toPos, fTime).SetEase(Ease.OutBack));
            quence.Join(rectTran.DORotate(Vector3.zero, fTime).SetEase(Ease.OutBack));
            quence.Join(rectTran.DOScale(Vector3.one * 0.7f, fTime));
            quence.onComplete = () =>
            {
                Debug.Log(" --------   选中 卡牌 动画完成 ------------- ");
                event_show?.Invoke(cardData);
            };
        }

        public void RemoveShowAnim()
        {
            // In hand (type 0) the card is still under tran_parent.parent, so
            // tran_parent.localPosition is in that same space. Other sites reparent at once and
            // aim at fightSitePos in the site's space.
            Vector3 toPos = tran_parent.localPosition;
            float fTime = 0.2f;
            ShowCardInfo();
            if (fightStieType != 0)
            {
                toPos = fightSitePos;
                transform.parent = tran_parent;
            }

            // A pending delayed show is killed so it cannot replay the show animation after the
            // restore starts.
            if (tween != null)
            {
                tween.Kill(false);
                tween = null;
            }

            if (quence != null)
            {
                quence.Kill(false);
                quence = null;
            }
            quence = DOTween.Sequence();
            quence.Append(rectTran.DOLocalMove(toPos, fTime).SetEase(Ease.InOutQuad));
            quence.Join(rectTran.DORotate(Vector3.zero, fTime).SetEase(Ease.InOutQuad));
            quence.Join(rectTran.DOScale(Vector3.one * 0.3f, fTime));
            quence.onComplete = () =>
            {
                Debug.Log(" --------   复位动画 卡牌 动画完成 ------------- ");
                transform.parent = tran_parent;
                if (fightStieType == 1)
                {
                    // Battle-line order is reversed: slot 0 becomes sibling 5 and slot 5 becomes
                    // sibling 0. Later siblings draw on top, so lower slots end up drawn above
                    // higher ones.
                    transform.SetSiblingIndex(5 - fightIndex);
                }
            };
        }

        public void SetCardShow(bool _isShow)
        {
            // Any running fade on the group is killed first, so the new 0.4s fade to 1 or 0 is the
            // only one.
            canvasGroup.DOKill(false);
            float _a = _isShow ? 1 : 0;
            canvasGroup.DOFade(_a, 0.4f);
        }

        public override void EffKuangAnim(Color _color, bool _active)
        {
        }

        /// <summary>
        /// 设置卡牌是否可以激活
        /// </summary>
        /// <param name="_isActivate"></param>
        /// <param name="_isAnim">显示灰色是否需要动画效果显示 </param>
        public override void SetCardActivateAnim(bool _isActivate, bool _isAnim = true)
        {
            // Inactive cards are skipped. Active cards are tinted white when they can be activated
            // and gray when not, and the glow image is hidden in both cases.
            if (gameObject == null)
            {
                return;
            }
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            if (_isActivate)
            {
                CardDataTool.SetCardColor(transform, Color.white);
            }
            else
            {
                CardDataTool.SetCardColor(transform, Color.gray);
            }
            tran_img_eff.gameObject.SetActive(false);
        }

        //卡牌到 手牌列表上
        public void PhoneToHandList(Vector3 _pos, Action _event = null)
        {
            FightDebug.Log("------------- 播放到手牌  动画 ---- _toPos = " + _pos);
            //初始化 卡牌位置 界面
            transform.localScale = Vector3.one * 0.6f;
            // The card starts at the local origin with scale 0.6. Over 0.4s it moves to _pos,
            // straightens and shrinks to 0.24. It then starts a 0.4s fade that destroys the item,
            // and calls _event as the fade begins rather than when it ends; without a CanvasGroup
            // it is not destroyed here.
            transform.localPosition = Vector3.zero;

            float fTime = 0.4f;
            Sequence q = DOTween.Sequence();

            q.Append(transform.DOLocalMove(_pos, fTime));
            q.Join(transform.DOLocalRotate(Vector3.zero, fTime));
            q.Join(transform.DOScale(Vector3.one * 0.24f, fTime));

            q.AppendCallback(() =>
            {
                if(canvasGroup != null)
                {
                    canvasGroup.DOFade(0f, 0.4f).onComplete = Destroy;
                }
                _event?.Invoke();
            });

        }

        //更新位置
        public void ShswCardPosUpdate(Vector3 _pos, Action _event = null)
        {
            // Only y and z come from _pos and x is kept. For example, a card at (120,0,0) given
            // (300,-40,0) moves to (120,-40,0) and then calls _event.
            Vector3 fromPos = transform.localPosition;
            fromPos.y = _pos.y;
            fromPos.z = _pos.z;
            float fTime = 0.4f;
            Sequence q = DOTween.Sequence();

            q.Append(transform.DOLocalMove(fromPos, fTime));
            q.AppendCallback(() =>
            {
                _event?.Invoke();
            });
        }

        public override void SetCardBei(CardData _cardData)
        {
            if (img_bei != null)
            {
                // The back sprite is picked by the card owner's player type, then scaled 1.8 and
                // set to native size.
                img_bei.sprite = CardDataTool.GetCardBack<Sprite>(FightStaticData.GetCardBack(_cardData.playerType));
                img_bei.transform.localScale = Vector3.one * 1.8f;
                img_bei.SetNativeSize();
            }
        }
    }
}

/*
 * Shows a fading overlay in which the local player picks one of their own battlefield cards to
 * exhaust, or cancels. Init builds the view from a statically cached prefab, and returns null when
 * GameStaticData.IsWatchCombat is set. OnInit wires the buttons and blocks other fight input
 * through FightStaticData. SetData stores the exhaust and cancel callbacks, subscribes to
 * battlefield card clicks and fades the panel in. A qualifying card click, the confirm button or
 * the cancel button first starts closing the panel and then calls the matching callback; the
 * shared isClick flag lets only the first of these act.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Debug = UnityEngine.Debug;

namespace GalneDor
{
    /// <summary>
    /// 对局中 通过第三方窗口选择卡牌窗口
    /// </summary>
    public class Panle_SelectCardFromFightTired : AView
    {
        /// <summary>
        /// Prefab loaded once and kept in a static, so every later Init reuses it instead of
        /// loading it from the asset bundle again.
        /// </summary>
        static GameObject mgeObj;
        public CombatManage combatManage;          //战斗公共管理器

        /// <summary>
        /// Set to TiredFromFight by SetData, which also mirrors it into
        /// FightStaticData.OpenSelectType while the panel is open.
        /// </summary>
        public SelectType selectType;       //选择方式   是打出还是牌库或者战场

        /// <summary>
        /// Runs only when the player presses cancel; a card choice never calls it.
        /// </summary>
        System.Action cancelEvent;

        /// <summary>
        /// 选择的卡牌id，数量
        /// </summary>
        public Action<int, List<SectorItem_Base>> btnEvent;

        /// <summary>
        /// Receives the chosen card's data, invoked right after CloseWin(true) has started the
        /// fade-out.
        /// </summary>
        public Action<CardData> tiredEvent;

        public Lorlania.FightEffectAction effectAction;

        public Lorlania.CardEffect cardEffect;
        string cid;

        /// <summary>
        /// Fetched in OnInit and started at alpha 0; WinAnim fades it.
        /// </summary>
        public CanvasGroup canvasGroup;

        /// <summary>
        /// Start value for every WinAnim fade; the tween does not write the animated value back
        /// into it.
        /// </summary>
        public float currNum;
        private float colorAnimTime = 1f;
        /// <summary>
        /// Current fade; WinAnim kills it before starting another, so two fades never compete for
        /// the alpha.
        /// </summary>
        private Sequence colorTween;

        public int index;

        public EffectTargetData effectTargetData;
        private List<EffectTargetData> effectTargetDatas;

        public bool isCanToSelect;

        /// <summary>
        /// Callers must handle a null result, which is returned for spectators. The data argument
        /// reaches OnInit, which expects a CombatManage there.
        /// </summary>
        public static Panle_SelectCardFromFightTired Init(Transform _parent, object data = null)
        {
            if (GameStaticData.IsWatchCombat)
            {
                return null;
            }

            if (mgeObj == null)
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_SelectCardFromFightTired.prefab");

            Panle_SelectCardFromFightTired ans = ViewFactory.Create<Panle_SelectCardFromFightTired>(mgeObj, _parent, data);
            return ans;
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            // combatManage has to be set here, because it is used below to place the cancel
            // button.
            combatManage = data as CombatManage;

            text_title = tran_text_title.GetComponent<Text>();
            text_condition = tran_text_condition.GetComponent<Text>();
            text_selectNum = tran_text_selectNum.GetComponent<Text>();
            tran_btn_confirm.GetComponent<Button>().onClick.AddListener(OnClick_Confirm);
            tran_btn_cancel.GetComponent<Button>().onClick.AddListener(OnClick_Cancel);

            currentSelectItem = null;
            // Blocks other fight input while the panel is up; CloseWin restores both flags.
            FightStaticData.CanOperation = false;
            FightStaticData.isOpenSelectWin = true;

            FightDebug.Log(" -------------- currentSelectItem = " + currentSelectItem);

            canvasGroup = transform.GetComponent<CanvasGroup>();
            // Panel starts invisible; SetData fades it to 1 over colorAnimTime.
            canvasGroup.alpha = 0; 
            
            // Places the cancel button on the local player's combat position keyed "6".
            tran_btn_cancel.localPosition = combatManage.GetCombatPos(CombatEum.PlayerType.self, "6"); 

            // The hint effect is only made when its prefab loads.
            obj_effPrefab = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_tishikuang.prefab");
            if (obj_effPrefab != null)
            {
                _obj_eff = Instantiate(obj_effPrefab, transform);
                _obj_eff.GetComponentInChildren<TextMeshProUGUI>().text = GameStaticData.GetWordValue(692);  //可选择疲劳的战场卡牌
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Resets the select type set by SetData, whichever way the panel was closed.
            FightStaticData.OpenSelectType = SelectType.NULL;

            if (CombatDataManage.Self != null)
            {
                // Unsubscribes so that battlefield clicks stop reaching this panel once it is
                // gone.
                CombatDataManage.Self.clickItemEvent -= SetCurrentItem;
            }
        }

        /// <summary>
        /// Input flags are restored at once. With _isAnim the panel fades from currNum to 0 over
        /// one second and is destroyed when the fade completes, and the hint effect gets its
        /// "toHide" trigger; otherwise it is destroyed immediately.
        /// </summary>
        public void CloseWin(bool _isAnim = false)
        {
            FightStaticData.CanOperation = true;
            FightStaticData.isOpenSelectWin = false;

            if (_isAnim)
            {
                WinAnim(0, Destroy);
                _obj_eff.GetComponent<Animator>().SetTrigger("toHide");
            }
            else
            {
                Destroy();
            }
        }

        public void WinAnim(float _toAlpha, Action _event)
        {
            if (colorTween != null)
            {
                colorTween.Kill(false);
            }
            if (canvasGroup != null)
            {
                // Each interpolated value is written into alpha; onComplete then sets the exact
                // target and runs _event, which is Destroy when closing.
                colorTween = DOTween.Sequence();
                colorTween.Append(DOTween.To((value) =>
                {
                    canvasGroup.alpha = value;
                }, currNum, _toAlpha, colorAnimTime));

                colorTween.onComplete += () =>
                {
                    canvasGroup.alpha = _toAlpha;
                    _event?.Invoke();
                };
            }
        }

        private List<CardData> cardDataList;
        private List<CombatCardChild> combatCardList;

        CombatCardChild currentSelectItem;

        /// <summary>
        /// The condition text comes only from the effect's TargetDetail, formatted by CardDataTool.
        /// </summary>
        public string GetConditionStr(Lorlania.CardEffect _cardEffect)
        {
            string ans = "";
            ans = ans + CardDataTool.GetDetailStr(_cardEffect.TargetDetail);
            return ans;
        }


        private Lorlania.BlockNoticeResponse blockData;

        /// <param name="_event">卡牌疲劳</param>
        /// <param name="_cancelEvent">取消疲劳</param>
        public void SetData(Action<CardData> _event, System.Action _cancelEvent)
        {
            FightDebug.Log(" ------------ 设置疲劳  选择卡牌  --------------- ");

            FightStaticData.OpenSelectType = SelectType.TiredFromFight;

            selectType = SelectType.TiredFromFight;
            cancelEvent = _cancelEvent;
            tiredEvent = _event;

            // isClick is reset here so that one choice can be made for each SetData call.
            canCancel = true;

            isClick = false;

            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.clickItemEvent += SetCurrentItem;
            }

            // Fades in to full alpha with no completion action.
            WinAnim(1, null);
        }

        void SetFightPosShow(List<CardData> _list)
        {
            // Only cards lying in the Fight area are moved to the "SecletTarget" layer; their
            // position transform is looked up by owner and site.
            for (int a = 0; a < _list.Count; a++)
            {
                if (_list[a].posType == AreaType.Fight)
                {
                    CardDataTool.SetTransformLayer(combatManage.combatDataManage.GetPosTransform(_list[a].playerType, _list[a].fightSite), "SecletTarget");
                }
            }
        }

        void SetCurrentItem(CombatCardChild _item)
        {
            // Only the local player's cards count: null and opponent items are ignored, as are
            // cards with tiredState 2 and cards whose CardOnSite is non-zero.
            if (_item == null || _item.playerType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- *********  对方卡牌 **********   ");
                return;
            }

            if (_item.cardData.tiredState == 2)
            {
                return;
            }
            if (_item.cardData.fightCard.CardOnSite != 0)
            {
                return;
            }

            // isClick makes the first accepted action final, so later clicks, confirms or cancels
            // return here.
            if (isClick)
            {
                return;
            }
            isClick = true;

            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.HideFightTired();
                CombatDataManage.Self.CloseBoxEff(_item.playerType, _item.posIndex);
            }

            // Order matters: the panel starts closing before the callback runs, and CloseEffBox
            // clears the old highlights before the chosen card is highlighted, so that highlight
            // survives.
            CloseWin(true);
            tiredEvent?.Invoke(_item.cardData);

            CloseEffBox();

            _item.SetSelect(true);
        }


        /// <summary>
        /// Items marked as selected; CloseEffBox treats each one as a CombatCardChild to clear it.
        /// </summary>
        List<SectorItem_Base> selectItemList = new List<SectorItem_Base>();   //选中条目

        bool canCancel = true;

        /// <summary>
        /// One-shot guard shared by SetCurrentItem, confirm and cancel.
        /// </summary>
        private bool isClick;

        int selectType_must;
        int maxNum;
        int numType;
        void OnClick_Confirm()
        {
            // Confirm needs currentSelectItem. When it is null a hint is shown and isClick stays
            // false, so the player can still act.
            if (currentSelectItem == null)
            {
                FightDebug.Log("请选择要疲劳的单位");
                CombatManage.Self.OpenHint(GameStaticData.GetWordValue(677)); //请选择战场单位!
                return;
            }

            if (isClick)
            {
                return;
            }
            isClick = true;

            if (currentSelectItem != null && CombatDataManage.Self != null)
            {
                CombatDataManage.Self.CloseBoxEff(currentSelectItem.playerType, currentSelectItem.posIndex);
            }

            CloseWin(true);
            tiredEvent?.Invoke(currentSelectItem.cardData);

            CloseEffBox();
        }

        void OnClick_Cancel()
        {
            FightDebug.Log(" ---- 取消按钮 ---- " + (cancelEvent == null).ToString());

            if (isClick)
            {
                return;
            }
            isClick = true;

            // Cancel closes the panel, calls cancelEvent, clears highlights and hides the
            // battlefield exhaust display, and no card callback runs.
            CloseWin(true);
            cancelEvent?.Invoke();
            CloseEffBox();

            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.HideFightTired();
            }
        }


        private Transform tran_btn_confirm;
        private Transform tran_btn_cancel;

        private Transform tran_text_title;
        private Transform tran_text_condition;
        private Transform tran_text_selectNum;

        private Text text_title;
        private Text text_condition;
        private Text text_selectNum;

        private GameObject obj_effPrefab;
        private GameObject _obj_eff;

        /// <summary>
        /// Turns off the highlight of every listed item and of currentSelectItem, then empties the
        /// list.
        /// </summary>
        void CloseEffBox()
        {
            for (int a = 0; a < selectItemList.Count; a++)
            {
                ((object)selectItemList[a] as CombatCardChild).SetSelect(false);
            }
            selectItemList.Clear();

            if (currentSelectItem != null)
            {
                currentSelectItem.SetSelect(false);
            }
        }
    }
}

/*
 * Spawns and drives the effect objects that show a card flying between combat zones. Init picks
 * one of four effect prefabs by type, loads each one only once into a static field, and creates a
 * view from it under a parent. The caller then uses a SetData variant to build a child card view
 * under handCardItem. The To* methods set an animator integer and fire a trigger, so the animation
 * controller performs the move. AddCardMove and RemoveList keep a static list whose count pushes
 * each new card upward, and MDestroy removes an instance after a delay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Zero;
using BrinoVex;
using Lorlania;
using static CombatEum;

namespace GalneDor
{
    public class CardMoveManage : AView
    {
        /// <summary>
        /// Shared by all instances; SetData reads its count to stack cards, and AddCardMove ignores
        /// an item already in it.
        /// </summary>
        public static List<CardMoveManage> cardList = new List<CardMoveManage>();

        /// <summary>
        /// Filled lazily by Init and kept for the rest of the process, so later calls of the same
        /// type skip the load.
        /// </summary>
        private static GameObject mgeObj;               //移动特效预制体   红色
        private static GameObject mgeObj_ycy;           //移动特效预制体   粉色
        private static GameObject mgeObj_call;          //移动特效预制体   绿色
        private static GameObject mgeObj_huishou;       //回手特效预制体

        /// <summary>
        /// Holder for the child card view; SetData moves and scales it, and ToMuDi rescales it.
        /// </summary>
        Transform handCardItem;
        Animator animator;
        CardData carddata;
        CardMoveManage_CardItem cardItem;
        CardMoveManage_FightCardItem cardItem_fight;

        /// <summary>
        /// Particle template that SetDataHuiShou clones; the template itself is never moved.
        /// </summary>
        Transform tran_lizi;

        /// <summary>
        /// _type 1 to 3 pick the red, pink and green move effects and 4 picks the return effect;
        /// only the prefab for the requested type is loaded.
        /// </summary>
        public static CardMoveManage Init(int _type, Transform _parent, object data = null)
        {
            GameObject obj = null;
            if (_type == 1 && mgeObj == null)
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "Card movement_mudi.prefab");
            }
            if (_type == 2 && mgeObj_ycy == null)
            {
                mgeObj_ycy = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "Card_movement_yiciyuan.prefab");
            }
            if (_type == 3 && mgeObj_call == null)
            {
                mgeObj_call = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "Card_movement_Call.prefab");
            }
            if (_type == 4 && mgeObj_huishou == null)
            {
                mgeObj_huishou = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "EffObj_HuiShou.prefab");
            }

            if (_type == 1)
            {
                obj = mgeObj;
            }
            else if (_type == 2)
            {
                obj = mgeObj_ycy;
            }
            else if (_type == 3)
            {
                obj = mgeObj_call;
            }
            else if (_type == 4)
            {
                obj = mgeObj_huishou;
            }
            CardMoveManage card = ViewFactory.Create<CardMoveManage>(obj, _parent, data);
            return card;
        }

        /// <summary>
        /// Checking first means that registering the same instance twice still leaves a single
        /// entry.
        /// </summary>
        public static void AddCardMove(CardMoveManage _item)
        {
            if (!cardList.Contains(_item))
            {
                cardList.Add(_item);
            }
        }
        /// <summary>
        /// 内部移除
        /// </summary>
        public static void RemoveList(CardMoveManage _item)
        {
            if (cardList.Contains(_item))
            {
                cardList.Remove(_item);
            }
        }
        public static int GetListNum()
        {
            if (cardList == null)
                return 0;
            return cardList.Count;
        }


        protected override void OnInit(object data)
        {
            base.OnInit(data);

            // Only the root is checked here; SetData falls back to searching the children if this
            // returns null.
            animator = transform.GetComponent<Animator>();
        }

        public void SetData(CardData _carddata)
        {
            carddata = _carddata;
            cardItem = CreateChildView<CardMoveManage_CardItem>(handCardItem.gameObject);
            cardItem.SetCardBaseData(_carddata);
            cardItem.SetEffData(_carddata);

            // Example: with three cards already in the list, the holder rises by 3 × 0.6 = 1.8
            // local units, so stacked cards don't overlap.
            int num = GetListNum();
            Vector3 _pos = handCardItem.localPosition;
            _pos.y += num * 0.6f;
            handCardItem.localPosition = _pos;
            handCardItem.localScale = Vector3.one * 0.2f;

            // Inactive children are searched too; if no Animator turns up, the card face is still
            // filled in but no move plays.
            if (animator == null)
            {
                animator = transform.GetComponentInChildren<Animator>(true);
            }
            if (animator == null)
            {
                return;
            }

            // The "type" parameter is 1 for the player's own card and 2 for any other owner.
            if (_carddata.playerType == PlayerType.self)
            {
                animator.SetInteger("type", 1);
            }
            else
            {
                animator.SetInteger("type", 2);
            }
            animator.SetTrigger("toAnim");
        }
        /// <summary>
        /// Shows a card returning to hand from the field: the mesh card appears at _startPos, a
        /// particle clone starts after 0.4 s and flies for 1 s, and this object is removed at 1.6
        /// s.
        /// </summary>
        public void SetDataHuiShou(CardData _carddata, Vector3 _startPos)
        {
            cardItem_fight = CreateChildView<CardMoveManage_FightCardItem>(handCardItem.gameObject);
            cardItem_fight.SetCardIcon(_carddata);
            transform.position = _startPos;

            // The particle ends on the player's side at z −80, or at z +80 for the opponent.
            Vector3 _endPos = new Vector3(120f, 30f, -80f);
            if (_carddata.playerType == PlayerType.other)
            {
                _endPos.z = 80f;
            }
            DOVirtual.DelayedCall(0.4f, () =>
            {
                GameObject _obj = GameObject.Instantiate(tran_lizi.gameObject);
                // The clone is parented beside this object, not under it, so DOLocalMove's end
                // point is in the parent's space; it is destroyed at 0.4 + 1.1 = 1.5 s, before
                // this object goes.
                _obj.transform.parent = transform.parent;
                _obj.transform.position = _startPos;
                _obj.transform.localEulerAngles = Vector3.zero;
                _obj.SetActive(true);
                _obj.transform.DOLocalMove(_endPos, 1f);
                GameObject.Destroy(_obj,1.1f);
            });

            MDestroy(1.6f);
        }

        /// <summary>
        /// Same return as SetDataHuiShou but from the graveyard: a one-shot burst at _startPos
        /// lasts 2 s, the hand move starts at 0.8 s, and this object is removed at 2.6 s.
        /// </summary>
        public void SetDataHuiShou_MuDi(CardData _carddata, Vector3 _startPos)
        {
            cardItem = CreateChildView<CardMoveManage_CardItem>(handCardItem.gameObject);
            cardItem.SetCardBaseData(_carddata);
            cardItem.SetEffData(_carddata);

            Vector3 _endPos = new Vector3(0, 30f, -80f);
            if (_carddata.playerType == PlayerType.other)
            {
                _endPos.z = 80f;
            }

            // Loaded on every call rather than cached; if the load gives null, the burst is
            // skipped.
            GameObject _lizi_mudi = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_mudihuishoupai.prefab");
            if (_lizi_mudi != null)
            {
                GameObject _obj = GameObject.Instantiate(_lizi_mudi);
                _obj.transform.parent = transform.parent;
                _obj.transform.position = _startPos;
                _obj.SetActive(true);
                GameObject.Destroy(_obj, 2f);
            }

            DOVirtual.DelayedCall(0.8f, () =>
            {
                if (_carddata.playerType == PlayerType.self)
                {
                    // The hand move uses animator type 12 for the player's card and 22 for the
                    // opponent's.
                    ToHand(12);
                }
                else
                {
                    ToHand(22);
                }
            });

            MDestroy(2.6f);
        }
        public void ToMuDi(int _type)
        {
            if (animator == null)
            {
                return;
            }
            // The holder scale is reset before the trigger so the move starts from the same size
            // SetData uses.
            handCardItem.localScale = Vector3.one * 0.2f;

            animator.SetInteger("type", _type);
            animator.SetTrigger("toMudi");
        }
        /// <summary>
        /// 移动到一次性位置
        /// </summary>
        public void ToChouKa(int _type)
        {
            if (animator == null)
            {
                return;
            }

            // Uses its own "choukaType" parameter instead of "type".
            animator.SetInteger("choukaType", _type);
            animator.SetTrigger("chouka");
        }
        /// <summary>
        /// 移动到手牌位置
        /// </summary>
        public void ToHand(int _type)
        {
            // Like the other To* methods, this does nothing when no Animator was found.
            if (animator == null)
            {
                return;
            }

            animator.SetInteger("type", _type);
            animator.SetTrigger("toHand");
        }
        /// <summary>
        /// 移动到扭曲堆位置
        /// </summary>
        public void ToWarp(int _type)
        {
            if (animator == null)
            {
                return;
            }

            animator.SetInteger("type", _type);
            animator.SetTrigger("toWarp");
        }
        /// <summary>
        /// 移动到牌组位置
        /// </summary>
        public void ToGroup(int _type)
        {
            Debug.Log(" ------------- ************  去卡组  -- ");
            if (animator == null)
            {
                return;
            }

            animator.SetInteger("type", _type);
            animator.SetTrigger("toGroup");
        }

        public void MDestroy(float _time)
        {
            // A delay of zero or less destroys at once; otherwise a DOTween delayed call destroys
            // later.
            if (_time <= 0)
            {
                Destroy();
                return;
            }
            DOVirtual.DelayedCall(_time, () =>
            {
                Destroy();
            });
        }
    }

    /// <summary>
    /// Card face used inside the move effect: it shows quality and effect icons and drops the hand
    /// card's event hooks.
    /// </summary>
    public class CardMoveManage_CardItem : HandCardItem
    {
        Transform tran_quality;
        Transform tran_effList;                         //存放词条父级
        GameObject tran_img_effItem;

        List<UI_EffIcon> effObjList;
        float effPos = 160f;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            rectTran = transform.GetComponent<RectTransform>();
        }
        public override void SetCardBaseData(CardData _data)
        {
            base.SetCardBaseData(_data);
            // Runs after the base setup so that any events registered there are cleared.
            ClearEvent();
        }
        /// <summary>
        /// Shows exactly one child of tran_quality, chosen by qualityId. Example: qualityId 3 with
        /// five children hides all five and then shows child index 2. If there are fewer children
        /// than qualityId, all of them stay hidden.
        /// </summary>
        public override void SetQuality(bool _isShow, string _quality)
        {
            if (!_isShow)
            {
                img_quality.gameObject.SetActive(false);
                return;
            }
            int qualityId = CardDataTool.GetQualityID(_quality);
            // The emptiness test reads cardData.quality, not the _quality argument.
            if (string.IsNullOrEmpty(cardData.quality) || cardData.quality == " " || qualityId == 0)
            {
                tran_quality.gameObject.SetActive(false);
                return;
            }

            int _qualityNum = tran_quality.childCount;
            for (int i = 0; i < _qualityNum; i++)
            {
                tran_quality.GetChild(i).gameObject.SetActive(false);
            }
            if (_qualityNum >= qualityId)
            {
                tran_quality.GetChild(qualityId - 1).gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Rebuilds the effect icons from a comma-separated id list. Example: "5,7" makes two icons
        /// at local y 0 and 160. There are no icons for cID 999999 or for Type1 "2", and int.Parse
        /// throws on an entry that is not a number.
        /// </summary>
        public override void SetEffData(CardData _cardData)
        {
            ClearEfficeIcon();
            if (_cardData.cID == 999999)
            {
                return;
            }
            if (!string.IsNullOrEmpty(_cardData.cardProperty.EffectId))
            {
                // The icon template is loaded once and reused on later calls.
                if (tran_img_effItem == null)
                {
                    tran_img_effItem = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_EffIcon.prefab");
                }
                if (_cardData.cardProperty.Type1 == "2")
                {
                    return;
                }

                // A fresh list replaces the earlier one; ClearEfficeIcon has already run at the
                // top.
                effObjList = new List<UI_EffIcon>();

                string[] _effIdStr = _cardData.cardProperty.EffectId.Split(',');
                for (int i = 0; i < _effIdStr.Length; i++)
                {
                    CardPropertyEffect _cardEffData = GameStaticData.GetCardPropEff(int.Parse(_effIdStr[i]));
                    UI_EffIcon item = ViewFactory.Create<UI_EffIcon>(tran_img_effItem, tran_effList);
                    item.SetData(_cardEffData);

                    effObjList.Add(item);
                }

                // Each icon goes to effPos × its index, so the direction of the loop does not
                // change the result.
                for (int i = effObjList.Count - 1; i >= 0; i--)
                {
                    effObjList[i].transform.localPosition = new Vector3(0, effPos * i, 0f);
                }
            }
        }

    }

    /// <summary>
    /// Mesh-based card used by SetDataHuiShou; it only swaps the icon texture.
    /// </summary>
    public class CardMoveManage_FightCardItem : AView
    {
        Transform tran_cardMian;
        Material mat_cardIcon;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Reading .material gives this renderer its own material instance, so changing the
            // texture does not touch other cards that share the asset.
            mat_cardIcon = tran_cardMian.GetComponent<MeshRenderer>().material;
        }
        public void SetCardIcon(CardData _carddata)
        {
            Texture icon = CardDataTool.GetCardIcon<Texture>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon, 0);
            // A null icon leaves the texture that was shown before.
            if (icon != null)
            {
                mat_cardIcon.mainTexture = icon;
            }
        }
    }
}

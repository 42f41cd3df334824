/*
 * Lays out card items along an elliptical arc and scrolls them by rotating the arc. Each add,
 * insert or remove keeps the main item list, an auxiliary list and an ID dictionary in step. It
 * then recomputes the per-item angle step through GetRealAngle and relays out every item through
 * SetPosiztionByDistance. Items whose angle passes a threshold are pulled inward by GetRetractPos
 * and tracked in side lists. Scrolling clamps a rotation delta in AddToRotateAngle, then tweens
 * SectorData.mRotateAngle, relaying out the items on every tween step.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Zero;
using BrinoVex;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GalneDor
{
    /// <summary>
    /// Shared layout state. Angles are in radians, because GetItemPos feeds them straight to
    /// Mathf.Sin and Mathf.Cos.
    /// </summary>
    public class SectorData
    {
        /// <summary>
        /// Horizontal and vertical radii of the ellipse that GetItemPos places items on.
        /// </summary>
        public float RadiusX = 500f;
        public float RadiusY = 160f;
        public float Speed = 0.3f;
        /// <summary>
        /// Number of evenly spaced slots across maxShowAngle; GetRealAngle derives the per-item
        /// step from it.
        /// </summary>
        public float showNumber = 8;
        /// <summary>
        /// Current rotation added to every item's angle; AnimManageList keeps it equal to
        /// curDeltNum.
        /// </summary>
        public float mRotateAngle = 0;
        public float showLengh = 4;
        public float maxAngle = 10;
        /// <summary>
        /// Angle between neighbouring items, rewritten by GetRealAngle whenever the item count
        /// changes.
        /// </summary>
        public float mDeltaAngle;
        /// <summary>
        /// Chooses which scroll range AddToRotateAngle clamps to, and whether RemoveItem resets the
        /// rotation.
        /// </summary>
        public bool isAllOverlay = true;
        /// <summary>
        /// Scale applied to each item's transform and RectTransform size when it is created, and
        /// again on every layout.
        /// </summary>
        public float itemSize = 1;
        /// <summary>
        /// Fraction of maxShowAngle beyond which GetRetractPos starts pulling an item inward.
        /// </summary>
        public float factorValue = 0.45f;
        /// <summary>
        /// Per-radian retraction distance in GetRetractPos, and the cap on side-stack offsets in
        /// ListShowUpdate.
        /// </summary>
        public float maxOffset_X = 5;
        public float maxOffset_Y = 5;

        /// <summary>
        /// Half the span of the visible items, subtracted from every angle so the group is centred
        /// on angle zero.
        /// </summary>
        public float chushiAngle;
        public float maxShowAngle;
        /// <summary>
        /// Angle from the first item to the last, covering all items rather than only the visible
        /// ones.
        /// </summary>
        public float listAngle;

        public Vector3 posL = Vector3.zero;
        public Vector3 posR = Vector3.zero;

        /// <summary>
        /// Items whose absolute angle reaches this value are deactivated by SetPosiztionByDistance.
        /// </summary>
        public float hideValue = 1.2f;

        /// <summary>
        /// Rotation that AddToRotateAngle clamps against; it is set together with mRotateAngle in
        /// AnimManageList.
        /// </summary>
        public float curDeltNum;
        /// <summary>
        /// Per-card step between stacked items in ListShowUpdate.
        /// </summary>
        public Vector2 pos_offset;
        
        /// <summary>
        /// Bundle and asset names InsItemObj uses to load the item prefab the first time one is
        /// needed.
        /// </summary>
        public string abName;
        public string assetName;
    }

    // 扇形控件显示模式 -- 基类 hand card energy 通用父类
    public class SectorShow_Base : AView
    {
        /// <summary>
        /// Assigned by SetDargParent or looked up again by ResetParent.
        /// </summary>
        public Transform dargItemParent;
        public SectorData sectorData;
        public GameObject itemObj;
        public Transform itemObjParent;
        protected Transform tran_img_back;


        /// <summary>
        /// Empties every item collection after the base teardown, so no references to the items
        /// outlive this view.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            mItemTransformList.Clear();
            mAssistmItemTransformList.Clear();
            mCardList_L.Clear();
            mCardList_R.Clear();
            mCardItemDic.Clear();
        }
        
        /// <summary>
        /// Kept sorted by assistItemComparison_hand on each layout; list index i decides the item's
        /// angle.
        /// </summary>
        public List<SectorItem_Base> mItemTransformList = new List<SectorItem_Base>();  // 所有创建的 item

        /// <summary>
        /// Auxiliary list that the add, insert and remove paths keep in step with the main list,
        /// always appending at the end.
        /// </summary>
        protected List<SectorItem_Base> mAssistmItemTransformList = new List<SectorItem_Base>();

        /// <summary>
        /// Items currently retracted on each side. Only GetRetractPos fills the right-hand list in
        /// the code shown, and ToListUpdate empties both.
        /// </summary>
        protected List<SectorItem_Base> mCardList_L = new List<SectorItem_Base>();
        protected List<SectorItem_Base> mCardList_R = new List<SectorItem_Base>();

        Vector3 posL = Vector3.zero;
        Vector3 posR = Vector3.zero;

        /// <summary>
        /// Keyed by card ID. When two items share an ID, only the first one added is stored.
        /// </summary>
        public Dictionary<string, SectorItem_Base> mCardItemDic = new Dictionary<string, SectorItem_Base> {};
        /// <summary>
        /// Sign applied to the vertical retraction offset in GetRetractPos.
        /// </summary>
        protected int retractDir = 1;  // 1 从下往上 -1 从上往下

        #region  init


        public void SetDargParent(Transform _tran)
        {
            dargItemParent = _tran;
        }


        public void ResetParent()
        {
            dargItemParent = GetChild("dargItemParent");
        }


        /// <summary>
        /// Loads the prefab once and caches it in itemObj, so later calls reuse it. It then creates
        /// the item under _parent at the local origin. Both the transform scale and the
        /// RectTransform size are multiplied by itemSize, so a value of 1 leaves the prefab
        /// unchanged.
        /// </summary>
        public T InsItemObj<T>(CardData _cardData, Transform _parent) where T : SectorItem_Base
        {
            if ( itemObj == null ){
                itemObj = ResMgr.Ins.Load<GameObject>(sectorData.abName, sectorData.assetName);
            }

            T item = ViewFactory.Create<T>(itemObj, _parent, this);

            item.transform.localScale = Vector3.one * sectorData.itemSize;
            item.transform.localPosition = Vector3.zero;
            item.itemSize = sectorData.itemSize;
            item.GetComponent<RectTransform>().sizeDelta *= sectorData.itemSize;
            
            return item;
        }
        #endregion


        #region  add
        public virtual SectorItem_Base AddItem(CardData _cardData){
            return this.AddItem(_cardData, itemObjParent);
        }

        /// <summary>
        /// Creates the item and registers it without the switch path, so it is always laid out with
        /// animation.
        /// </summary>
        public virtual SectorItem_Base AddItem(CardData _cardData, Transform _parent){
            SectorItem_Base item = this.InsItemObj<SectorItem_Base>(_cardData, _parent);
            this.AddItem(item, false);
            return item;
        }

        /// <summary>
        /// A null item or one already registered is ignored. Otherwise the item goes into every
        /// collection, and listIndex records its 1-based arrival order, which is used to break ties
        /// when sorting. The angle step is then recomputed and the whole arc relaid out.
        /// </summary>
        public virtual void AddItem(SectorItem_Base item, bool _isSwitch = false)
        {
            if (item == null){
                return;
            }
            if (mItemTransformList.Contains(item))
            {
                return;
            }

            mItemTransformList.Add(item);

            mAssistmItemTransformList.Add(item);

            if ( !mCardItemDic.ContainsKey(item.cardData.ID) ){
                mCardItemDic.Add(item.cardData.ID, item);
            }

            item.listIndex = mItemTransformList.Count;

            Transform t = item.transform;
            // Appends the running count to the object name, for example "Card" becomes "Card_3"
            // for the third item.
            t.name = t.name + "_"  + mItemTransformList.Count;

            sectorData.mDeltaAngle = GetRealAngle(mItemTransformList.Count);
            SetPosiztionManage(true, _isSwitch);
        }


        /// <summary>
        /// Creates every item first and registers them in one pass, so the arc is laid out once
        /// rather than once per card.
        /// </summary>
        public virtual void BatchAddItem(List<CardData> _cardDataList, Transform _parent){
            List<SectorItem_Base> rectTransformList = new List<SectorItem_Base>();

            for ( int i = 0; i < _cardDataList.Count; i++){
                rectTransformList.Add(this.InsItemObj<SectorItem_Base>(_cardDataList[i], _parent));
            }
            this.BatchAddItem<SectorItem_Base>(rectTransformList);
        }

        public void BatchAddItem<T>(List<T> rectTransformList) where T : SectorItem_Base
        {
            if ( rectTransformList == null){
                FightDebug.Log(" ------- 批量加入item  rectTransformList == null ");
                return;
            }

            foreach (T item in rectTransformList)
            {
                mItemTransformList.Add(item);

                mAssistmItemTransformList.Add(item);

                if ( !mCardItemDic.ContainsKey(item.cardData.ID) ){
                    mCardItemDic.Add(item.cardData.ID, item);
                }

                // Recomputing inside the loop leaves the step for the final count, which the
                // single layout call below uses.
                sectorData.mDeltaAngle = GetRealAngle(mItemTransformList.Count);
            }

            SetPosiztionByDistance(true);
        }

        #endregion

        #region  remove
        /// <summary>
        /// Linear search by card ID. Only the first match is unregistered and destroyed, and an
        /// unknown ID does nothing.
        /// </summary>
        public void RemoveItem(string _id)
        {
            for ( int i = 0; i < mItemTransformList.Count; i++){
                if ( _id == mItemTransformList[i].cardData.ID){
                    SectorItem_Base item = mItemTransformList[i];
                    this.RemoveItem(item);
                    item.Destroy();
                    return;
                }
            }
        }

        /// <summary>
        /// Unregisters the item from every collection, including the side lists, then relays out
        /// the remaining items with animation.
        /// </summary>
        public void RemoveItem(SectorItem_Base item, bool _isSwitch = false)
        {
            if ( item == null){
                return;
            }
            
            if (!mItemTransformList.Contains(item))
            {
                return;
            }

            mItemTransformList.Remove(item);
            mAssistmItemTransformList.Remove(item);

            this.RemoveFormItemList(item);
            
            if ( mCardItemDic.ContainsKey(item.cardData.ID) ){
                mCardItemDic.Remove(item.cardData.ID);
            }

            // In the non-overlay mode, once every remaining item fits in showNumber slots, the
            // scroll resets to zero so the group sits centred again.
            if (!sectorData.isAllOverlay && mItemTransformList.Count <= sectorData.showNumber)
            {
                sectorData.mRotateAngle = 0;
                sectorData.curDeltNum = 0;

            }

            sectorData.mDeltaAngle = GetRealAngle(mItemTransformList.Count);
            SetPosiztionManage(true,false);
        }

        #endregion




        /// <summary>
        /// An index of Count or more, or a negative index, falls back to AddItem, so the item goes
        /// to the end. The layout call sorts the list again, so the final order comes from
        /// assistItemComparison_hand rather than from index.
        /// </summary>
        public void InsertItem(int index, SectorItem_Base item, bool _isSwitch = false)
        {
            if (mItemTransformList.Contains(item))
            {
                return;
            }

            if (index < 0 || index >= mItemTransformList.Count)
            {
                this.AddItem(item, false);
                return;
            }

            mItemTransformList.Insert(index, item);
            mAssistmItemTransformList.Add(item);

            if ( !mCardItemDic.ContainsKey(item.cardData.ID) ){
                mCardItemDic.Add(item.cardData.ID, item);
            }

            sectorData.mDeltaAngle = GetRealAngle(mItemTransformList.Count);
            SetPosiztionManage(true, _isSwitch);
        }

        /// <summary>
        /// Returns null for an unknown ID rather than throwing.
        /// </summary>
        public SectorItem_Base GetCardItem(string _id)
        {
            if ( mCardItemDic.ContainsKey(_id) ){
                return mCardItemDic[_id];
            }

            return null;
        }


        #region  set position

        /// <summary>
        /// Returns the angle step for _number items and sets listAngle and chushiAngle. The step is
        /// capped at maxShowAngle/showNumber. With maxShowAngle 2, showNumber 8 and 4 items, the
        /// step is min(2/4, 2/8) = 0.25, listAngle is 0.75 and chushiAngle is 3*0.25*0.5 = 0.375.
        /// That gives centred angles of -0.375, -0.125, 0.125 and 0.375.
        /// </summary>
        protected float GetRealAngle(int _number){
            float new_show = Mathf.Min((float)_number, sectorData.showNumber);
            float new_Angle = sectorData.maxShowAngle / new_show;

            float oldAngle = sectorData.maxShowAngle / sectorData.showNumber;

            // Rounding to four decimals keeps the repeated angle sums stable between layouts.
            new_Angle = (float)Math.Round(new_Angle, 4);
            new_Angle = Mathf.Min(new_Angle, oldAngle);

            sectorData.listAngle = new_Angle * (_number - 1);
            sectorData.chushiAngle = (new_show - 1) * new_Angle * 0.5f;
            sectorData.chushiAngle = (float)Math.Round(sectorData.chushiAngle,4);

            return new_Angle;
        }



        /// <summary>
        /// Rotation for an item at the given angle; the base class gives zero and subclasses may
        /// override it.
        /// </summary>
        protected virtual Vector3 GetItemAngle(float _realAngle){
            return Vector3.zero;
        }

        /// <summary>
        /// Sine drives x and cosine drives y, so angle 0 is straight up at (0, RadiusY) and
        /// positive angles move right. For example, 0.5 rad with radii 500 and 160 gives roughly
        /// (240, 140).
        /// </summary>
        protected virtual Vector2 GetItemPos(float _angle)
        {
            Vector2 _pos = Vector2.zero;
            float _offsetSin = Mathf.Sin(_angle);
            float _offsetCos = Mathf.Cos(_angle);
            _pos.x = _offsetSin * sectorData.RadiusX;
            _pos.y  = _offsetCos * sectorData.RadiusY;
            return _pos;
        }

        /// <summary>
        /// A _type of 0 selects the left list and 1 the right. Each item is added at most once.
        /// </summary>
        protected void AddToItemList(int _type, SectorItem_Base _tran)
        {
            List<SectorItem_Base> _itemList = null;

            if (_type == 0)
            {
                _itemList = mCardList_L;
            }
            if (_type == 1)
            {
                _itemList = mCardList_R;
            }

            if (!_itemList.Contains(_tran))
            {
                _itemList.Add(_tran);
            }
        }

        protected void RemoveFormItemList(SectorItem_Base _tran)
        {
            if (mCardList_L.Contains(_tran))
            {
                mCardList_L.Remove(_tran);
            }

            if (mCardList_R.Contains(_tran))
            {
                mCardList_R.Remove(_tran);
            }
        }

        /// <summary>
        /// Stacks the side-list items at the two ends of the arc. Each item's offset grows with its
        /// distance from the end of its list and is capped by maxOffset_X and maxOffset_Y.
        /// </summary>
        protected virtual void ListShowUpdate()
        {
            Vector2 _offset = sectorData.pos_offset;

            Vector2 _posL = GetItemPos(-sectorData.maxShowAngle * 0.5f);
            Vector2 _posR = GetItemPos(sectorData.maxShowAngle * 0.5f);

            int showNum = 4;
            float new_offsetX = 0;
            float new_offsetY = 0;

            int _lengthL = mCardList_L.Count;
            int _lengthR = mCardList_R.Count;

            for ( int i = 0; i < mCardList_L.Count; i++ )
            {
                new_offsetX = Mathf.Min((_lengthL - i) * _offset.x, sectorData.maxOffset_X);
                new_offsetY = Mathf.Min((_lengthL - i) * _offset.y, sectorData.maxOffset_Y);
                mCardList_L[i].rectTran.anchoredPosition = new Vector2(_posL.x - new_offsetX, _posL.y - new_offsetY);
                mCardList_L[i].rectTran.SetSiblingIndex(i);

                // Only the last four items of each list stay visible. In a list of 6, indices 0
                // and 1 (distance 6 and 5) are hidden, and indices 2 to 5 are shown.
                if ( _lengthL - i > showNum){
                    mCardList_L[i].gameObject.SetActive(false);
                }else{
                    mCardList_L[i].gameObject.SetActive(true);
                }

                mCardList_L[i].RecordData();
            }

            for ( int i = 0; i < mCardList_R.Count; i++ )
            {
                new_offsetX = Mathf.Min((_lengthR - i) * _offset.x, sectorData.maxOffset_X);
                new_offsetY = Mathf.Min((_lengthR - i) * _offset.y, sectorData.maxOffset_Y);
                mCardList_R[i].rectTran.anchoredPosition = new Vector2(_posR.x + new_offsetX, _posR.y - new_offsetY);
                mCardList_R[i].rectTran.SetSiblingIndex(i);

                if ( _lengthR - i > showNum){
                    mCardList_R[i].gameObject.SetActive(false);
                }else{
                    mCardList_R[i].gameObject.SetActive(true);
                }

                mCardList_R[i].RecordData();
            }

            
        }
        
        /// <summary>
        /// Takes every registered item out of both side lists. The layout fills those lists again
        /// the next time it runs.
        /// </summary>
        public void ToListUpdate()
        {
            for (int i = 0; i < mItemTransformList.Count; i++)
            {
                if (mItemTransformList[i] == null)
                {
                    FightDebug.Log(" -------*  根据当前的参数设置所有item的位置和缩放   mItemTransformList[i] == null  ");

                    continue;
                }

                this.RemoveFormItemList(mItemTransformList[i]);
            }
        }

        /// <summary>
        /// The switch path only sorts and restacks the items and does not move them. The normal
        /// path recomputes every position.
        /// </summary>
        public virtual void SetPosiztionManage(bool itemAnim = false, bool _isSwitch = false)
        {
            if ( !_isSwitch){
                this.SetPosiztionByDistance(itemAnim);
            }else{
                this.SetPosiztionByDistance_Phone(itemAnim);
            }
        }

        public void SetPosiztionByDistance_Phone(bool itemAnim = false)
        {
            mItemTransformList.Sort(assistItemComparison_hand);
            for (int i = 0; i < mItemTransformList.Count; i++)
            {
                mItemTransformList[i].transform.SetAsLastSibling();
            }
        }

        //一般初始化坐标调用
        public virtual void SetPosiztionByDistance(bool itemAnim = false)
        {
            if (mItemTransformList.Count == 0)
            {
                return;
            }



            // Kills any item move tweens still running, so a new layout replaces in-flight moves
            // instead of competing with them.
            if (tweenList != null)
            {
                for (int i = 0; i < tweenList.Count; i++)
                {
                    tweenList[i].Kill();
                }
                tweenList.Clear();

            }



            Vector3 ItemAngle = Vector3.zero;
            Vector3 item_pos = Vector3.zero;
            Vector3 item_scale = Vector3.one * sectorData.itemSize;


            mItemTransformList.Sort(assistItemComparison_hand);
            for (int i = 0; i < mItemTransformList.Count; i++)
            {
                if (mItemTransformList[i] == null)
                {
                    FightDebug.Log(" -------*  根据当前的参数设置所有item的位置和缩放   mItemTransformList[i] == null  ");

                    continue;
                }
                // For example, with rotation 0, step 0.25 and chushiAngle 0.375, item 2 gets 0.5 -
                // 0.375 = 0.125.
                float realAngle = sectorData.mRotateAngle + sectorData.mDeltaAngle * i - sectorData.chushiAngle;


                item_pos = GetItemPos(realAngle);
                ItemAngle = GetItemAngle(realAngle);

                // The item is deactivated but still positioned, so it stays in place when
                // scrolling brings its angle back inside hideValue.
                if (Mathf.Abs(realAngle) >= sectorData.hideValue)
                {
                    mItemTransformList[i].gameObject.SetActive(false);
                }
                else
                {
                    mItemTransformList[i].gameObject.SetActive(true);

                }


                item_pos = GetRetractPos(mItemTransformList[i], item_pos, realAngle);

                mItemTransformList[i].realAngle = realAngle;

                mItemTransformList[i].transform.localScale = item_scale;


                // New items and non-animated layouts snap to the target. All other items tween
                // there through ItemAnim, so every item is handled by exactly one of the two
                // branches.
                if (!itemAnim ||  mItemTransformList[i].isNewItem)
                {
                    mItemTransformList[i].rectTran.anchoredPosition = item_pos;


                }



                if (itemAnim &&  !mItemTransformList[i].isNewItem)
                {
                    ItemAnim(mItemTransformList[i], item_pos, ItemAngle, item_scale);
                }



                mItemTransformList[i].setName(i, realAngle);

                Transform t = mItemTransformList[i].transform;
                t.name = t.name +" --- x = " + item_pos.x;

            }

            // Runs after every position is set. Right-retracted items go to the back; the rest
            // move to the front in sorted order, so later items draw over earlier ones.
            for (int i = 0; i < mItemTransformList.Count; i++)
            {
                SectorItem_Base item = mItemTransformList[i];


                if (mCardList_R.Contains(item))
                {


                    mItemTransformList[i].rectTran.SetAsFirstSibling();


                }
                else
                {
                    mItemTransformList[i].rectTran.SetAsLastSibling();

                }

                mItemTransformList[i].RecordData();
                mItemTransformList[i].SetOldPos();

            }

        }

        /// <summary>
        /// Past the threshold maxShowAngle*factorValue, the overshoot is capped at 2 and the item
        /// is pulled down and toward the centre. With maxShowAngle 2 and factorValue 0.45 the
        /// threshold is 0.9, so an angle of 1.1 gives an overshoot of 0.2. With offsets of 5 and
        /// retractDir 1, that moves the item 1 left and 1 down.
        /// </summary>
        protected virtual Vector3 GetRetractPos(SectorItem_Base _item, Vector3 _pos, float _realAngle)
        {
            if (_realAngle > sectorData.maxShowAngle * sectorData.factorValue)
            {
                this.AddToItemList(1, _item);

                float _tmpDif = _realAngle - sectorData.maxShowAngle * sectorData.factorValue;

                if (_tmpDif > 2)        // 防止回收太过
                {
                    _tmpDif = 2f;
                }

                _pos.y -= _tmpDif * sectorData.maxOffset_Y * retractDir;
                _pos.x -= _tmpDif * sectorData.maxOffset_X;



            

            }
            else if (_realAngle < -sectorData.maxShowAngle * sectorData.factorValue)
            {

                // The left side mirrors the right-side shift, moving x rightward, but does not add
                // the item to a side list.
                float _tmpDif = Mathf.Abs(_realAngle) - sectorData.maxShowAngle * sectorData.factorValue;

                if (_tmpDif > 2)        // 防止回收太过
                {
                    _tmpDif = 2f;
                }

                _pos.y -= _tmpDif * sectorData.maxOffset_Y * retractDir;
                _pos.x += _tmpDif * sectorData.maxOffset_X;
            }
            else
            {
                // Items back inside the threshold leave both side lists.
                this.RemoveFormItemList(_item);
            }

            return _pos;
        }

        #endregion


        #region sort

        /// <summary>
        /// Orders items by techList length, then by name, cost and cardProperty.Id. Items with the
        /// same name keep their listIndex order. If either techList is null, the lengths count as
        /// equal.
        /// </summary>
        protected virtual int assistItemComparison_hand(SectorItem_Base x, SectorItem_Base y)
        {
            var xTechLen = 0;
            var yTechLen = 0;
            var len = 0;
            if (x.cardData.techList != null && y.cardData.techList != null)
            {
                xTechLen = x.cardData.techList.Length;
                yTechLen = y.cardData.techList.Length;
                len = xTechLen - yTechLen;
            }

            if (len == 0)
            {
                if (x.cardData.Name == y.cardData.Name)
                {
                    return Mathf.Clamp((x.listIndex - y.listIndex), -1, 1);
                }

                var cost = x.cardData.cost - y.cardData.cost;
                if (cost==0)
                {
                    return Mathf.Clamp((x.cardData.cardProperty.Id - y.cardData.cardProperty.Id), -1, 1);
                }
                return Mathf.Clamp(cost, -1, 1);
            }
            return Mathf.Clamp(len, -1, 1);
        }
        #endregion


        #region  move
        /// <summary>
        /// Clamps the delta so curDeltNum stays in range, then tweens the rotation to the result;
        /// the return value is always 1. In overlay mode with maxShowAngle 2, chushiAngle 0.375 and
        /// listAngle 0.75, the range is [-1.375, 1.375]. At 1.375 the first item reaches angle 1.0,
        /// the right edge; at -1.375 the last item reaches -1.0, the left edge.
        /// </summary>
        public float AddToRotateAngle(float delt)
        {
            delt = (float)Math.Round(delt, 4);
            if (sectorData.isAllOverlay)
            {
                float min = -sectorData.maxShowAngle * 0.5f + sectorData.chushiAngle - sectorData.listAngle;
                float max = sectorData.maxShowAngle * 0.5f + sectorData.chushiAngle;

                if (sectorData.curDeltNum + delt < min)
                {
                    delt = min - sectorData.curDeltNum;
                }
                else if (sectorData.curDeltNum + delt > max)
                {
                    delt = max - sectorData.curDeltNum;
                }
            }
            else
            {

                // In this mode the range is [maxShowAngle - step - listAngle, 0]. With 12 items,
                // step 0.25 and maxShowAngle 2, that is [-1.0, 0], so the last item can scroll
                // only as far as the last slot.
                float min = -sectorData.listAngle + sectorData.maxShowAngle - sectorData.mDeltaAngle;
                float max = 0;

                if (sectorData.curDeltNum + delt < min)
                {
                    delt = min - sectorData.curDeltNum;
                }
                else if (sectorData.curDeltNum + delt > max)
                {
                    delt = max - sectorData.curDeltNum;
                }

            }

            float dif = sectorData.mRotateAngle + delt;
            dif = (float)Math.Round(dif, 4);
            AnimManageList(dif);

            return 1;

        }



        Tween tween_manage;

        /// <summary>
        /// Tweens from the current rotation to _toAngle over 0.6 s, killing any earlier scroll
        /// tween first. Each step writes both rotation fields and relays out the items without
        /// animation. On completion both fields are set exactly to _toAngle.
        /// </summary>
        public void AnimManageList(float _toAngle)
        {
            if (tween_manage != null)
            {
                tween_manage.Kill();
            }
            tween_manage = DOTween.To((value) => {

            sectorData.curDeltNum = value;
            sectorData.mRotateAngle = value;

            this.SetPosiztionByDistance();
            this.ToListUpdate();


                }, sectorData.mRotateAngle, _toAngle, 0.6f);

            tween_manage.SetEase(Ease.OutCubic);
            tween_manage.onComplete += () => {
                sectorData.curDeltNum = _toAngle;
                sectorData.mRotateAngle = _toAngle;

                this.ToListUpdate();

            };
        }


        /// <summary>
        /// The input is clamped to [-1, 1] and scaled by 0.28, so one call rotates by at most 0.28
        /// rad. Running item tweens are stopped first so they do not fight the scroll.
        /// </summary>
        public virtual void SetScroll(float _scrollData)
        {
            CloseTween();
            float data = Mathf.Clamp(_scrollData, -1f, 1f);
            this.AddToRotateAngle(data * 0.28f);

        }

        #endregion

        /// <summary>
        /// For each item, stops its tweens, records its current position as the old position, and
        /// closes its card info.
        /// </summary>
        public void CloseTween()
        {
            for (int i = 0; i < mItemTransformList.Count; i++){

                mItemTransformList[i].CloseTween();
                mItemTransformList[i].SetOldPos();

                mItemTransformList[i].CloseCardInfo(true);

            }
        }



        #region item anim


        /// <summary>
        /// The move takes itemAnimTime and the scale applies at once. The sequence is kept in
        /// tweenList so the next layout can kill it. On completion the item records its state and
        /// the side lists are emptied.
        /// </summary>
        public void ItemAnim(SectorItem_Base _item, Vector3 _pos, Vector3 _angle, Vector3 _size)
        {

            Sequence sequence = DOTween.Sequence();

            sequence.Join(_item.transform.DOLocalMove(_pos, itemAnimTime));
            sequence.Join(_item.transform.DOScale(_size, 0));
            sequence.onComplete += () => {
                _item.RecordData();
                this.ToListUpdate();
            };

            tweenList.Add(sequence);
        }

        List<Tween> tweenList = new List<Tween>();

        float itemAnimTime = 0.4f;


        /// <summary>
        /// Returns every item to its stored oldPos, oldAngle and oldScale, either tweened or set at
        /// once. Unlike SetPosiztionByDistance, it does not kill earlier tweens first.
        /// </summary>
        public void SetPosiztionByDistance_Anim(bool itemAnim = false)
        {
            if (mItemTransformList.Count == 0)
            {
                return;
            }


            mItemTransformList.Sort(assistItemComparison_hand);
            for (int i = 0; i < mItemTransformList.Count; i++)
            {
                if (mItemTransformList[i] == null)
                {
                    FightDebug.Log(" -------*  根据当前的参数设置所有item的位置和缩放   mItemTransformList[i] == null  ");

                    continue;
                }

                Vector3 _pos = mItemTransformList[i].oldPos;


                Vector3 _angle = mItemTransformList[i].oldAngle;


                Vector3 _scale = mItemTransformList[i].oldScale;

                if (itemAnim)
                {
                    ItemAnim(mItemTransformList[i], _pos, _angle, _scale);
                }
                else
                {

                    mItemTransformList[i].transform.localScale = _scale;
                    mItemTransformList[i].rectTran.anchoredPosition = _pos;
                    mItemTransformList[i].rectTran.localEulerAngles = _angle;

                }

            }


        }
        #endregion
    }
}

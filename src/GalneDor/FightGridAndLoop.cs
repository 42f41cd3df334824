using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// The hand-card row of the battle (phone layout), bound to the content of the hand's
    /// ScrollRect. It keeps one HandCardItem per card in the hand, laid side by side, and hands
    /// each to onInitializeAc(item, wrapIndex, realIndex) to be filled.
    /// </summary>
    public class FightGridAndLoop : AView
    {
        public Action<HandCardItem, int, int> onInitializeAc;

        private GameObject cellPrefab;
        private Vector2 cellSize;
        private int poolCount;
        private ScrollRect scrollRect;
        private bool isInfinite;
        private float cellScale = 1;
        private int maxCount;
        private HandCardManage handCardManage;
        private List<HandCardItem> handCardList = new List<HandCardItem>();

        public void SetGridData(GameObject _cell, Vector2 _cellSize, int _poolCount, ScrollRect _scrollRect, bool _isInfinite, float _scale)
        {
            cellPrefab = _cell;
            cellSize = _cellSize;
            poolCount = _poolCount;
            scrollRect = _scrollRect;
            isInfinite = _isInfinite;
            cellScale = _scale;
        }

        public void SetMaxCount(int _count)
        {
            maxCount = _count;
        }

        public List<HandCardItem> GetHandCardList()
        {
            return handCardList;
        }

        /// <summary>
        /// Sets the hand the cells belong to (their HandCardItem data).
        /// </summary>
        public void InitList(HandCardManage _handCardManage)
        {
            handCardManage = _handCardManage;
            MatchCount();
        }

        private void MatchCount()
        {
            if (cellPrefab == null || handCardManage == null)
            {
                return;
            }
            // The hand clears its content's children (HandCardManage.ResetList): cells gone are made anew.
            handCardList.RemoveAll(item => item.gameObject == null);
            while (handCardList.Count > maxCount)
            {
                HandCardItem last = handCardList[handCardList.Count - 1];
                handCardList.RemoveAt(handCardList.Count - 1);
                last.Destroy();
            }
            while (handCardList.Count < maxCount)
            {
                handCardList.Add(ViewFactory.Create<HandCardItem>(cellPrefab, transform, handCardManage));
            }
        }

        /// <summary>
        /// Lays the cards out left to right and refills each one.
        /// </summary>
        public void RePosition()
        {
            MatchCount();
            float w = cellSize.x * cellScale;
            for (int i = 0; i < handCardList.Count; i++)
            {
                Transform tran = handCardList[i].transform;
                tran.SetSiblingIndex(i);
                tran.localScale = Vector3.one * cellScale;
                RectTransform rect = tran.GetComponent<RectTransform>();
                rect.anchoredPosition = new Vector2(i * w + w / 2, 0);
            }
            RectTransform content = GetComponent<RectTransform>();
            content.sizeDelta = new Vector2(handCardList.Count * w, content.sizeDelta.y);

            if (onInitializeAc != null)
            {
                for (int i = 0; i < handCardList.Count; i++)
                {
                    onInitializeAc(handCardList[i], i, i);
                }
            }
        }

        /// <summary>
        /// The tutorial hand: same layout, with the tutorial's hand as the cards' owner.
        /// </summary>
        public void RePosition_Novice(HandCardManage _handCardManage)
        {
            handCardManage = _handCardManage;
            RePosition();
        }

        /// <summary>
        /// A card left the hand (it went to the field); the row no longer counts it.
        /// </summary>
        public void RemoveList(HandCardItem _item)
        {
            if (handCardList.Remove(_item))
            {
                maxCount = System.Math.Max(0, maxCount - 1);
            }
        }
    }
}

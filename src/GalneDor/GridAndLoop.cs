using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Grid of cells laid on the content of a ScrollRect. It is bound to the content object;
    /// the owner sets maxIndex and onInitializeAc, and RePosition makes one cell per index
    /// (from the cell prefab), places it and hands it to onInitializeAc(cell, wrapIndex,
    /// realIndex) to be filled.
    /// </summary>
    public class GridAndLoop : AView
    {
        /// <summary> Number of data entries to show. </summary>
        public int maxIndex;
        /// <summary> Fills a cell: (cell, index of the cell among the cells, index of the data). </summary>
        public Action<GameObject, int, int> onInitializeAc;
        public bool isInfinite;

        private GameObject cellPrefab;
        private Vector2 cellSize;
        private int poolCount;
        /// <summary> 1 scrolls horizontally, 2 vertically. </summary>
        private int axis = 1;
        /// <summary> Cells across the scroll direction (rows when horizontal, columns when vertical). </summary>
        private int lineCount = 1;
        private ScrollRect scrollRect;
        private float cellScale = 1;
        private List<GameObject> cellList = new List<GameObject>();

        public void SetGridData(GameObject _cell, Vector2 _cellSize, int _poolCount, int _axis, int _lineCount, ScrollRect _scrollRect, bool _isInfinite = false, float _scale = 1)
        {
            cellPrefab = _cell;
            cellSize = _cellSize;
            poolCount = _poolCount;
            axis = _axis;
            lineCount = System.Math.Max(1, _lineCount);
            scrollRect = _scrollRect;
            isInfinite = _isInfinite;
            cellScale = _scale;
        }

        /// <summary>
        /// Makes the cells match maxIndex, lays them out and fills each one.
        /// </summary>
        public void RePosition()
        {
            if (cellPrefab == null)
            {
                return;
            }
            while (cellList.Count > maxIndex)
            {
                GameObject last = cellList[cellList.Count - 1];
                cellList.RemoveAt(cellList.Count - 1);
                GameObject.Destroy(last);
            }
            while (cellList.Count < maxIndex)
            {
                GameObject go = GameObject.Instantiate(cellPrefab, transform);
                go.SetActive(true);
                cellList.Add(go);
            }

            float w = cellSize.x * cellScale;
            float h = cellSize.y * cellScale;
            for (int i = 0; i < cellList.Count; i++)
            {
                int along = i / lineCount;
                int across = i % lineCount;
                RectTransform rect = cellList[i].GetComponent<RectTransform>();
                rect.localScale = Vector3.one * cellScale;
                if (axis == 2)
                {
                    rect.anchoredPosition = new Vector2(across * w + w / 2, -(along * h + h / 2));
                }
                else
                {
                    rect.anchoredPosition = new Vector2(along * w + w / 2, -(across * h + h / 2));
                }
            }

            int lines = (maxIndex + lineCount - 1) / lineCount;
            RectTransform content = GetComponent<RectTransform>();
            if (axis == 2)
            {
                content.sizeDelta = new Vector2(content.sizeDelta.x, lines * h);
            }
            else
            {
                content.sizeDelta = new Vector2(lines * w, content.sizeDelta.y);
            }

            if (onInitializeAc != null)
            {
                for (int i = 0; i < cellList.Count; i++)
                {
                    onInitializeAc(cellList[i], i, i);
                }
            }
        }

        /// <summary>
        /// Removes every cell and puts the content back at its start.
        /// </summary>
        public void ClearPosAndChild()
        {
            cellList.Clear();
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(transform.GetChild(i).gameObject);
            }
            GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }
    }
}

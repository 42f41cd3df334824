/*
 * Slides six background layers sideways by a per-layer step times a page index, so the layers move
 * different distances and give a parallax effect. Every enable looks up the six child
 * RectTransforms again, but their anchored positions are stored as rest positions only on the
 * first enable. MoveBackGroundAni kills any running sequence. It then tweens each layer's x from
 * where it is to its rest x minus its step times the index, all together over 1.1 seconds with
 * InOutCubic easing.
 */
using DG.Tweening;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public class MainBackPanelController : AView
    {
        /// <summary>
        /// Overwritten on every enable, so it points at the most recently enabled panel.
        /// </summary>
        public static MainBackPanelController Instance;

        public RectTransform order1;

        public RectTransform order2;

        public RectTransform order3;

        public RectTransform order4;

        public RectTransform order5;

        public RectTransform order6;

        /// <summary>
        /// Page index from the last MoveBackGroundAni call; each layer's offset is its step times
        /// this value.
        /// </summary>
        public int state = 0;

        /// <summary>
        /// Rest positions that targets are computed from, so a move is absolute: calling with the
        /// same index twice leaves the layers where they are.
        /// </summary>
        public Vector2 order1Vec;
        public Vector2 order2Vec;
        public Vector2 order3Vec;
        public Vector2 order4Vec;
        public Vector2 order5Vec;
        public Vector2 order6Vec;

        /// <summary>
        /// Kept so the next move can kill a sequence that is still running.
        /// </summary>
        private Sequence moveAni;

        private bool restCaptured;

        protected override void OnEnable()
        {
            base.OnEnable();

            Instance = this;

            FindElement();

            // Rest positions are read only on the first enable, so they must be captured while the
            // layers sit at page 0, or every offset drifts.
            if (!restCaptured)
            {
                ElementInit();
                restCaptured = true;
            }
        }

        /// <summary>
        /// Runs on every enable, so references are refreshed each time even though the rest
        /// positions are not.
        /// </summary>
        public void FindElement() 
        {
            order1 = FindChild("Order01").GetComponent<RectTransform>();
            order2 = FindChild("Order02").GetComponent<RectTransform>();
            order3 = FindChild("Order03").GetComponent<RectTransform>();
            order4 = FindChild("Order04").GetComponent<RectTransform>();
            order5= FindChild("Order05").GetComponent<RectTransform>();
            order6 = FindChild("Order06").GetComponent<RectTransform>();
        }

        /// <summary>
        /// Only x is used later, since the tweens change anchoredPosition.x alone and y stays as it
        /// is.
        /// </summary>
        public void ElementInit()
        {
            order1Vec = new Vector2(order1.anchoredPosition.x, order1.anchoredPosition.y);
            order2Vec= new Vector2(order2.anchoredPosition.x, order2.anchoredPosition.y);
            order3Vec= new Vector2(order3.anchoredPosition.x, order3.anchoredPosition.y);
            order4Vec= new Vector2(order4.anchoredPosition.x, order4.anchoredPosition.y);
            order5Vec= new Vector2(order5.anchoredPosition.x, order5.anchoredPosition.y);
            order6Vec= new Vector2(order6.anchoredPosition.x, order6.anchoredPosition.y);
        }

        public void MoveBackGroundAni(int index)
        {
            state = index;

            // Without this, two sequences would drive the same x values at once. The new one
            // starts from wherever the old one stopped.
            if (moveAni != null)
            {
                moveAni.Kill();
            }

            moveAni = DOTween.Sequence();
            // For index 2, order1 and order2 go to rest x minus 25.42, order5 to rest x minus
            // 203.36 and order6 to rest x minus 76.26. Index 0 returns every layer to rest, and a
            // negative index moves them the other way.
            moveAni.Join(order1.DOAnchorPosX(order1Vec.x-12.71f*state ,1.1f).SetEase(Ease.InOutCubic));
            moveAni.Join(order2.DOAnchorPosX(order2Vec.x - 12.71f * state, 1.1f).SetEase(Ease.InOutCubic));
            moveAni.Join(order3.DOAnchorPosX(order3Vec.x - 76.26f * state, 1.1f).SetEase(Ease.InOutCubic));
            moveAni.Join(order4.DOAnchorPosX(order4Vec.x - 76.26f * state, 1.1f).SetEase(Ease.InOutCubic));
            moveAni.Join(order5.DOAnchorPosX(order5Vec.x - 101.68f * state, 1.1f).SetEase(Ease.InOutCubic));
            moveAni.Join(order6.DOAnchorPosX(order6Vec.x - 38.13f * state, 1.1f).SetEase(Ease.InOutCubic));
            // Join places all six tweens at time zero, so they start together and the sequence
            // ends after 1.1 seconds.
            moveAni.Play();
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

}

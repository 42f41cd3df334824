/*
 * Drives one 3D book page, built as a chain of eight nested page transforms, by bending and
 * sliding it with DOTween sequences. OnEnable looks up the chain and attaches a PageTurnAni to the
 * outermost page. It routes that component's turn events through TurnPageCallBack to the
 * turnPageAc delegate, tagged with PageIndex. A caller sets the page role with InitPagePostion and
 * the index with SetPageData, then plays the show, hide, left-open, left-hide and right-open
 * animations. Each animation kind keeps its own sequence field, which is killed before it is
 * rebuilt so replays do not stack.
 */
using DG.Tweening;
using System;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public class BookPageItem : AView
    {
        /// <summary>
        /// Each page transform is a child of the one before it. A rotation on an outer page carries
        /// every inner page with it, and each inner angle bends the page further.
        /// </summary>
        public Transform page_01;
        public Transform page_02;
        public Transform page_03;
        public Transform page_04;
        public Transform page_05;
        public Transform page_06;
        public Transform page_07;
        public Transform page_08;
        public PageTurnAni pageTurn;
        private int dragflag;
        private float pagehitpoint;
        private Vector3 mouselastPosition;
        public bool isFirst;
        public bool isLast;
        public int PageIndex;
        /// <summary>
        /// Receives PageIndex and the turn direction from TurnPageCallBack. It must be assigned
        /// before pageTurn reports a turn, since it is invoked without a null check.
        /// </summary>
        public Action<int, bool> turnPageAc;
        /// <summary>
        /// One sequence per animation kind. Each Start method kills only its own before rebuilding
        /// it, so different kinds can overlap unless ClearAllSequence runs first.
        /// </summary>
        private Sequence quenceLeftOpenAni;
        private Sequence quenceLeftHideAni;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        private Sequence quenceRightOpenAni;
        public System.Collections.Generic.List<GameObject> prePageList = new System.Collections.Generic.List<GameObject>(6);
        public System.Collections.Generic.List<GameObject> backPageList = new System.Collections.Generic.List<GameObject>(6);
        Vector3[] Pagerootaimv = new Vector3[7];
        protected override void OnEnable()
        {
            base.OnEnable();
            // The lookup runs on every enable, before ElementInit.
            FindElement();
            ElementInit();
        }
        public void FindElement()
        {
            // Each path must match the nested hierarchy exactly, so every page is found under the
            // full chain of its ancestors.
            page_01 = FindChild("PAGE_01").transform;
            page_02 = FindChild("PAGE_01/PAGE_02").transform;
            page_03 = FindChild("PAGE_01/PAGE_02/PAGE_03").transform;
            page_04 = FindChild("PAGE_01/PAGE_02/PAGE_03/PAGE_04").transform;
            page_05 = FindChild("PAGE_01/PAGE_02/PAGE_03/PAGE_04/PAGE_05").transform;
            page_06 = FindChild("PAGE_01/PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06").transform;
            page_07 = FindChild("PAGE_01/PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07").transform;
            page_08 = FindChild("PAGE_01/PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/PAGE_08").transform;
            // PageTurnAni lives on the outermost page and reports turns through turnAc.
            pageTurn = CreatElementWithGameObject<PageTurnAni>(page_01.gameObject);
            pageTurn.turnAc = TurnPageCallBack;
            // Splits the first six children of page_02, page_04 and page_07: indices 0 to 2 go to
            // prePageList and 3 to 5 to backPageList. The entries are interleaved by child index,
            // so prePageList reads page_02 child 0, page_04 child 0, page_07 child 0, page_02
            // child 1, and so on, nine entries per list. Each of those three pages needs at least
            // six children.
            for (int i = 0; i < 6; i++)
            {
                if (i<3)
                {
                    prePageList.Add(page_02.GetChild(i).gameObject);
                    prePageList.Add(page_04.GetChild(i).gameObject);
                    prePageList.Add(page_07.GetChild(i).gameObject);
                }
                else
                {
                    backPageList.Add(page_02.GetChild(i).gameObject);
                    backPageList.Add(page_04.GetChild(i).gameObject);
                    backPageList.Add(page_07.GetChild(i).gameObject);
                }
            }
        }
        /// <summary>
        /// Rest and shown offsets. The right-hand page shifts x by -0.0112 when shown, and the
        /// left-hand page shifts z by about -0.0059. StartShowPosAni and StartHidePosAni tween
        /// between each pair.
        /// </summary>
        public Vector3 rightInitPos = new Vector3(-0.16f, 0f, 0.00919f);
        public Vector3 rightOnePos = new Vector3(-0.1712f, 0f, 0.00919f);

        public Vector3 leftInitPos = new Vector3(-0.01955508f, 0, 0f);
        public Vector3 leftOnePos = new Vector3(-0.01955508f, 0, -0.005877003f);
        public void ElementInit()
        {
            
        }
        /// <summary>
        /// State 1 marks the first page, which rests at the left positions; state 2 marks the last
        /// page; any other value is a middle page. Last and middle pages both rest at rightInitPos.
        /// The position is snapped, turning is switched off and running sequences are killed, so a
        /// leftover tween cannot move the page off the snapped pose.
        /// </summary>
        public void InitPagePostion(int state)
        {
            if (state == 1)
            {
                isFirst = true;
                isLast = false;
            }
            else if (state == 2)
            {
                isFirst = false;
                isLast = true;
            }
            else
            {
                isFirst = false;
                isLast = false;
            }

            if (isFirst)
            {
                transform.localPosition = leftInitPos;
            }
            else
            { 
                transform.localPosition = rightInitPos;
            }
            SetTurnPageUpdata(false);
            ClearAllSequence();
            IsShow = true;
        }
        public void SetTurnPageUpdata(bool isTurn)
        {
            // A last page never toggles its PageTurnAni, so that component keeps whatever update
            // state it had.
            if (isLast)
                return;
            pageTurn.SetUpdata(isTurn);
        }

        /// <summary>
        /// Adapts PageTurnAni's one-argument callback to turnPageAc by adding this page's index.
        /// </summary>
        public void TurnPageCallBack(bool isLeft)
        {
            turnPageAc(PageIndex, isLeft);
        }
        public void SetPageData(int index)
        {
            // Setting the index also snaps the page to its right-hand resting angle.
            PageIndex = index;
            SetPageRightDownPos();
        }
       
  
        /// <summary>
        /// Sets the yaw of the outermost page only; inner pages keep their local angles. -156.3 is
        /// close to the -155.2 that StartRightOpenAni ends on, and -23 is close to the -18 or -19.5
        /// that StartLeftOpenAni ends on.
        /// </summary>
        public void SetPageRightDownPos()
        {
            page_01.localEulerAngles = new Vector3(0, -156.3f, 0);
        }
        public void SetPageleftDownPos()
        {
            page_01.localEulerAngles = new Vector3(0, -23f, 0);
        }
        public void ClearAllSequence()
        {
            // Killing leaves the field pointing at the dead sequence, and the matching Start
            // method replaces it on its next call.
            if (quenceLeftOpenAni!=null)
                quenceLeftOpenAni.Kill();
            if (quenceLeftHideAni != null)
                quenceLeftHideAni.Kill();

            if (quenceShowAni!=null)
                quenceShowAni.Kill();

            if (quenceHideAni!=null)
                quenceHideAni.Kill();

            if (quenceRightOpenAni!=null)
                quenceRightOpenAni.Kill();
        }
        /// <summary>
        /// Adds nothing to the base per-frame update.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
        }
        public void StartShowPosAni()
        {
            if (quenceShowAni != null)
                quenceShowAni.Kill();

            // Tweens the whole item's local position over 0.2 s, leaving the page angles alone.
            // The first page moves to leftOnePos and all others to rightOnePos.
            quenceShowAni = DOTween.Sequence();
            if (isFirst)
            {
                quenceShowAni.Join(transform.DOLocalMove(leftOnePos, 0.2f));
            }
            else
            {
                quenceShowAni.Join(transform.DOLocalMove(rightOnePos, 0.2f));
            }
            quenceShowAni.Play();
        }
        public void StartHidePosAni()
        {
            if (quenceHideAni != null)
                quenceHideAni.Kill();

            // Mirrors StartShowPosAni, moving back to the rest positions in 0.2 s.
            quenceHideAni = DOTween.Sequence();
            if (isFirst)
            {
                quenceHideAni.Join(transform.DOLocalMove(leftInitPos, 0.2f));
            }
            else
            {
                quenceHideAni.Join(transform.DOLocalMove(rightInitPos, 0.2f));
            }
            quenceHideAni.Play();
        }
        public void StartLeftOpenAni(bool isLeftFirst=false)
        {
            if (quenceLeftOpenAni != null)
                quenceLeftOpenAni.Kill();
            quenceLeftOpenAni = DOTween.Sequence();
            // The timeline runs about 0.51 s. page_01 swings to -95, -99.74, -96.6, -52.3 and
            // -32.2, then settles at -19.5, or at -18 when isLeftFirst is set. Join places a tween
            // alongside the one added just before it, while Insert places it at an absolute time.
            quenceLeftOpenAni.Join(page_01.DOLocalRotateQuaternion(Quaternion.Euler(0f, -95f, 0f), 0.05f));
            quenceLeftOpenAni.Insert(0.05f,page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -99.74f, 0), 0.03f));
            quenceLeftOpenAni.Join(page_02.DOLocalRotateQuaternion(Quaternion.Euler(0, 1.6f, 0), 0.22f));
            quenceLeftOpenAni.Join(page_03.DOLocalRotateQuaternion(Quaternion.Euler(0, 2.0698f, 0), 0.22f));
            quenceLeftOpenAni.Join(page_04.DOLocalRotateQuaternion(Quaternion.Euler(0, 0.39008f, 0), 0.22f));
            quenceLeftOpenAni.Join(page_06.DOLocalRotateQuaternion(Quaternion.Euler(0, 0.015908f, 0), 0.22f));
            quenceLeftOpenAni.Join(page_07.DOLocalRotateQuaternion(Quaternion.Euler(0, 0.16704f, 0), 0.22f));
            quenceLeftOpenAni.Join(page_08.DOLocalRotateQuaternion(Quaternion.Euler(0, 0.22669f, 0), 0.22f));
            quenceLeftOpenAni.Insert(0.08f, page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -96.6f, 0), 0.05f));
            quenceLeftOpenAni.Insert(0.13f, page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -52.3f, 0), 0.09f));
            quenceLeftOpenAni.Insert(0.22f, page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -32.2f, 0), 0.08f));
            // At 0.22 s the outer pages head for the same angles StartLeftHideAni tweens to in its
            // first phase, so the two animations share that pose.
            quenceLeftOpenAni.Insert(0.22f, page_02.DOLocalRotateQuaternion(Quaternion.Euler(0, 8.45f, 0), 0.08f));
            quenceLeftOpenAni.Insert(0.22f, page_03.DOLocalRotateQuaternion(Quaternion.Euler(0, 10.9f, 0), 0.08f));
            quenceLeftOpenAni.Insert(0.22f, page_04.DOLocalRotateQuaternion(Quaternion.Euler(0, 0.49f, 0), 0.08f));
            // page_05 to page_08 take 0.29 s and end at 0.51 s, together with the final phase that
            // starts at 0.3 s and lasts 0.21 s.
            quenceLeftOpenAni.Insert(0.22f, page_05.DOLocalRotateQuaternion(Quaternion.Euler(0, 3.42f, 0), 0.29f));

            quenceLeftOpenAni.Insert(0.22f, page_06.DOLocalRotateQuaternion(Quaternion.Euler(0, -0.04f, 0), 0.29f));
            quenceLeftOpenAni.Insert(0.22f, page_07.DOLocalRotateQuaternion(Quaternion.Euler(0, -0.42f, 0), 0.29f));
            quenceLeftOpenAni.Insert(0.22f, page_08.DOLocalRotateQuaternion(Quaternion.Euler(0, -0.57f, 0), 0.29f));
            // The only difference for isLeftFirst is a final yaw of -18 instead of -19.5.
            if (isLeftFirst)
            {
                quenceLeftOpenAni.Insert(0.3f, page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -18f, 0), 0.21f));
            }
            else
            {
                quenceLeftOpenAni.Insert(0.3f, page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -19.5f, 0), 0.21f));
            }
            quenceLeftOpenAni.Insert(0.3f, page_02.DOLocalRotateQuaternion(Quaternion.Euler(0, 7f, 0), 0.21f));
            quenceLeftOpenAni.Insert(0.3f, page_03.DOLocalRotateQuaternion(Quaternion.Euler(0, 12.9f, 0), 0.21f));
            quenceLeftOpenAni.Insert(0.3f, page_04.DOLocalRotateQuaternion(Quaternion.Euler(0, 0.1f, 0), 0.21f));
            quenceLeftOpenAni.Play();
        }
        public void StartLeftHideAni()
        {
            if (quenceLeftHideAni != null)
                quenceLeftHideAni.Kill();
            quenceLeftHideAni = DOTween.Sequence();
            // Phase one, 0.23 s, bends back to the pose reached midway through StartLeftOpenAni.
            // page_05 alone runs 0.33 s straight to zero.
            quenceLeftHideAni.Join(page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -32.2f, 0), 0.23f));
            quenceLeftHideAni.Join(page_02.DOLocalRotateQuaternion(Quaternion.Euler(0, 8.45f, 0), 0.23f));
            quenceLeftHideAni.Join(page_03.DOLocalRotateQuaternion(Quaternion.Euler(0, 10.9f, 0), 0.23f));
            quenceLeftHideAni.Join(page_04.DOLocalRotateQuaternion(Quaternion.Euler(0, 0.49f, 0), 0.23f));
            quenceLeftHideAni.Join(page_05.DOLocalRotateQuaternion(Quaternion.Euler(0, 0f, 0), 0.33f));

            quenceLeftHideAni.Insert(0.23f, page_06.DOLocalRotateQuaternion(Quaternion.Euler(0, 0f, 0), 0.1f));
            quenceLeftHideAni.Insert(0.23f, page_07.DOLocalRotateQuaternion(Quaternion.Euler(0, 0f, 0), 0.1f));
            quenceLeftHideAni.Insert(0.23f, page_08.DOLocalRotateQuaternion(Quaternion.Euler(0, 0f, 0), 0.1f));

            // Phase two starts at 0.23 s. The outer page turns to -90 and page_02 to page_04
            // flatten in 0.05 s, while page_06 to page_08 flatten in 0.1 s. The sequence ends at
            // 0.33 s.
            quenceLeftHideAni.Insert(0.23f, page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -90f, 0), 0.05f));
            quenceLeftHideAni.Insert(0.23f, page_02.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.05f));
            quenceLeftHideAni.Insert(0.23f, page_03.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.05f));
            quenceLeftHideAni.Insert(0.23f, page_04.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.05f));
            quenceLeftHideAni.Play();
        }
        public void StartRightOpenAni()
        {
            if (quenceRightOpenAni != null)
                quenceRightOpenAni.Kill();
            quenceRightOpenAni = DOTween.Sequence();
            // Two phases, 0.3 s in total. First, 0.1 s to an intermediate bend with page_01 at
            // -120; then 0.2 s to page_01 at -155.2, with page_02 to page_04 curled to negative
            // angles. Only the four outer pages are animated.
            quenceRightOpenAni.Join(page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -120f, 0), 0.1f));
            quenceRightOpenAni.Join(page_02.DOLocalRotateQuaternion(Quaternion.Euler(0, -5.48f, 0), 0.1f));
            quenceRightOpenAni.Join(page_03.DOLocalRotateQuaternion(Quaternion.Euler(0, 1.6f, 0), 0.1f));
            quenceRightOpenAni.Join(page_04.DOLocalRotateQuaternion(Quaternion.Euler(0, 0f, 0), 0.1f));

            quenceRightOpenAni.Insert(0.1f, page_01.DOLocalRotateQuaternion(Quaternion.Euler(0, -155.2f, 0), 0.2f));
            quenceRightOpenAni.Insert(0.1f, page_02.DOLocalRotateQuaternion(Quaternion.Euler(0, -10.705f, 0), 0.2f));
            quenceRightOpenAni.Insert(0.1f, page_03.DOLocalRotateQuaternion(Quaternion.Euler(0, -10.956f, 0), 0.2f));
            quenceRightOpenAni.Insert(0.1f, page_04.DOLocalRotateQuaternion(Quaternion.Euler(0, -3.931f, 0), 0.2f));
            quenceRightOpenAni.Play();
        }
        /// <summary>
        /// Both destroy hooks only defer to the base class.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
         
        }
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
         
        }
    }
}

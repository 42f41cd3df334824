/*
 * Animates a 3D book built from four joint transforms and a set of page items. OnEnable finds the
 * joints and loads the page prefab. InitBookData puts the joints in the closed pose and creates
 * the pages. OpenBook and CloseBook play timed DOTween sequences that rotate and shift the joints,
 * and at set times call back to move or flip pages. turnPage counts pages turned left;
 * TurnPageCallBackAction keeps it up to date from page events, and the open and close steps use it
 * to choose which pages to animate.
 */
namespace GalneDor
{
    using System;
    using System.Collections.Generic;
    using DG.Tweening;
    using UnityEngine;
    using Zero;
    using BrinoVex;

    public class UserInfoBookView : AView
    {
        public Transform bookJointL;
        public Transform bookMainJoint;
        public Transform bookJoint;
        public Transform bookjointR;
        public GameObject PageItemGo;
        public BookPageItem LeftFirstPage;
        /// <summary>
        /// Holds the six right-hand pages in creation order. Index Count-1 is the front page, the
        /// one opened and made turnable first, and index 0 is the back page.
        /// </summary>
        public List<BookPageItem> rightPageList = new List<BookPageItem>();
        public Vector3 bookLInitVec;
        public Vector3 bookRInitVec;
        public Vector3 bookInitRot;
        /// <summary>
        /// Number of pages currently turned to the left. OpenBook resets it to 0; CloseBook reads
        /// it but does not reset it.
        /// </summary>
        public int turnPage;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        /// <summary>
        /// Runs on every enable, so the joint lookups and the page prefab load are repeated each
        /// time the view is shown.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            this.FindElement();
            this.ElementInit();
        }

        public void FindElement()
        {
            this.bookJointL = base.FindChild("BOOK/BookjointL").transform;
            this.bookMainJoint = base.FindChild("BOOK/bookMainJoint").transform;
            this.bookJoint = base.FindChild("BOOK/bookMainJoint/bookJoint").transform;
            this.bookjointR = base.FindChild("BOOK/bookMainJoint/bookJoint/joint2/BookjointR").transform;
            this.LeftFirstPage = AView.CreatElementWithGameObject<BookPageItem>(base.FindChild("BOOK/bookMainJoint/BookPageLBack"));
        }

        /// <summary>
        /// The z value -0.01974882 and the (0,-90,0) rotation form the closed pose;
        /// StartBookCloseAni's final tweens end on these same values.
        /// </summary>
        public void ElementInit()
        {
            this.PageItemGo = ResMgr.Ins.Load<GameObject>("ui_prefab/book.ab", "BookPage1.prefab");
            this.bookLInitVec = new Vector3(0f, 0f, -0.01974882f);
            this.bookInitRot = new Vector3(0f, -90f, 0f);
            this.bookRInitVec = new Vector3(0f, 0f, -0.01974882f);
        }

        /// <summary>
        /// Snaps the joints to the closed pose and appends six pages to rightPageList. Only the
        /// first one created is made with isLast true. Each page receives its list index and
        /// reports turns back through TurnPageCallBackAction.
        /// </summary>
        public void InitBookData()
        {
            this.bookJointL.localPosition = this.bookLInitVec;
            this.bookjointR.localPosition = this.bookRInitVec;
            this.bookMainJoint.localEulerAngles = this.bookInitRot;
            this.bookJoint.localEulerAngles = this.bookInitRot;
            this.LeftFirstPage.InitPagePostion(1);
            for (int i = 0; i < 6; i++)
            {
                BookPageItem item;
                if (i == 0)
                {
                    item = this.CreatePageItem(true);
                }
                else
                {
                    item = this.CreatePageItem(false);
                }
                item.turnPageAc = new Action<int, bool>(this.TurnPageCallBackAction);
                item.SetPageData(i);
            }
            this.turnPage = 0;
            this.ClearAni();
        }

        /// <summary>
        /// isLast selects placement 2 and every other page gets placement 3. Pages are parented to
        /// bookJointL, so they follow that joint's motion.
        /// </summary>
        public BookPageItem CreatePageItem(bool isLast)
        {
            BookPageItem item = AView.CreatElementWithGameObject<BookPageItem>(UnityEngine.Object.Instantiate<GameObject>(this.PageItemGo));
            item.SetParent(this.bookJointL.gameObject);
            if (isLast)
            {
                item.InitPagePostion(2);
            }
            else
            {
                item.InitPagePostion(3);
            }
            this.rightPageList.Add(item);
            return item;
        }

        /// <summary>
        /// index is the reporting page's list position and must be at least 1 so that index-1 is
        /// valid. For example, with 6 pages and index 3 turned left, turnPage goes up by one, page
        /// 2 becomes turnable, and page 4 is locked and set to its left-down position. Turning
        /// right reverses this. For index 5, the index+1 step is skipped because 6 is not less than
        /// Count.
        /// </summary>
        public void TurnPageCallBackAction(int index, bool turnLeft)
        {
            Debug.Log("++++++++++++The index is:  " + index + "  +++++++++ turnleft is；   " + turnLeft.ToString());
            if (turnLeft)
            {
                this.turnPage++;
                this.rightPageList[index - 1].SetTurnPageUpdata(true);
                if ((index + 1) < this.rightPageList.Count)
                {
                    this.rightPageList[index + 1].SetTurnPageUpdata(false);
                    this.rightPageList[index + 1].SetPageleftDownPos();
                }
            }
            else
            {
                this.turnPage--;
                this.rightPageList[index - 1].SetTurnPageUpdata(false);
                this.rightPageList[index - 1].SetPageRightDownPos();
                if ((index + 1) < this.rightPageList.Count)
                {
                    this.rightPageList[index + 1].SetTurnPageUpdata(true);
                }
            }
        }

        /// <summary>
        /// turnPage is reset before the sequence starts, so the callback at 0.22s always opens the
        /// front page.
        /// </summary>
        public void OpenBook()
        {
            this.turnPage = 0;
            this.ControlOpenBookLeftFirstPageTurn();
            this.StartBookOpenAni();
        }

        /// <summary>
        /// Locks turning on every page before the close animation starts, so no page can report a
        /// turn while the book folds.
        /// </summary>
        public void CloseBook()
        {
            for (int i = 0; i < this.rightPageList.Count; i++)
            {
                this.rightPageList[i].SetTurnPageUpdata(false);
            }
            this.ControlCloseBookPageTurnPage();
            this.StartBookCloseAni();
        }

        /// <summary>
        /// Runs as the open sequence's final callback, and makes only the front page turnable.
        /// </summary>
        public void OpenBookCallBack()
        {
            this.rightPageList[this.rightPageList.Count - 1].SetTurnPageUpdata(true);
        }

        public void ControlOpenBookLeftFirstPageTurn()
        {
            this.LeftFirstPage.StartLeftOpenAni(true);
        }

        public void ControlOpenBookPageMovePos()
        {
            this.LeftFirstPage.StartShowPosAni();
            for (int i = 0; i < this.rightPageList.Count; i++)
            {
                this.rightPageList[i].StartShowPosAni();
            }
        }

        public void ControlOpenBookRightFirstPageCallBack()
        {
            // With 6 pages, a turnPage of 0 selects index 5 and a turnPage of 2 selects index 3,
            // the topmost page still on the right.
            this.rightPageList[(this.rightPageList.Count - 1) - this.turnPage].StartRightOpenAni();
        }

        public void ControlCloseBookPageTurnPage()
        {
            this.LeftFirstPage.StartLeftHideAni();
            // With Count 6 and turnPage 2, i takes the values 6 and 5, so pages 5 and 4, the ones
            // turned left, play the hide animation along with LeftFirstPage.
            for (int i = this.rightPageList.Count; i > (this.rightPageList.Count - this.turnPage); i--)
            {
                this.rightPageList[i - 1].StartLeftHideAni();
            }
        }

        public void ControlCloseBookPageMovePos()
        {
            this.LeftFirstPage.StartHidePosAni();
            for (int i = 0; i < this.rightPageList.Count; i++)
            {
                this.rightPageList[i].StartHidePosAni();
            }
        }

        /// <summary>
        /// Kill(false) stops the sequences without completing them, so pending callbacks such as
        /// OpenBookCallBack do not run.
        /// </summary>
        public void ClearAni()
        {
            if (this.quenceShowAni != null)
            {
                this.quenceShowAni.Kill(false);
            }
            if (this.quenceHideAni != null)
            {
                this.quenceHideAni.Kill(false);
            }
        }

        /// <summary>
        /// Four stages are set by Insert times. At 0.08s the pages move to their show positions, at
        /// 0.22s the front right page starts opening, and from 0.3s to 0.51s the joints settle into
        /// the open pose. OpenBookCallBack is appended after the longest tween, so turning is
        /// unlocked only once the book is fully open.
        /// </summary>
        public void StartBookOpenAni()
        {
            if (this.quenceShowAni != null)
            {
                this.quenceShowAni.Kill(false);
            }
            if (this.quenceHideAni != null)
            {
                this.quenceHideAni.Kill(false);
            }
            this.quenceShowAni = DOTween.Sequence();
            // These first tweens start at time zero, because nothing has been added before them.
            this.quenceShowAni.Join(this.bookJointL.DOLocalMoveX(-0.002f, 0.08f, false));
            this.quenceShowAni.Join(this.bookJointL.DOLocalMoveZ(-0.017968f, 0.3f, false));
            this.quenceShowAni.Join(this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -83.4f, 0f), 0.05f));
            this.quenceShowAni.Insert(0.05f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -79.16f, 0f), 0.03f));
            this.quenceShowAni.Join(this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -100.5f, 0f), 0.08f));
            this.quenceShowAni.Join(this.bookjointR.DOLocalMoveX(-0.005f, 0.08f, false));
            this.quenceShowAni.Join(this.bookjointR.DOLocalMoveZ(-0.0196f, 0.22f, false));
            this.quenceShowAni.Insert(0.08f, this.bookJointL.DOLocalMoveX(-0.005f, 0.14f, false));
            this.quenceShowAni.Insert(0.08f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -62.8f, 0f), 0.14f));
            this.quenceShowAni.Insert(0.08f, this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -18.4f, 0f), 0.14f));
            this.quenceShowAni.Insert(0.08f, this.bookjointR.DOLocalMoveX(0.0217f, 0.14f, false));
            this.quenceShowAni.InsertCallback(0.08f, new TweenCallback(this.ControlOpenBookPageMovePos));
            this.quenceShowAni.Insert(0.22f, this.bookJointL.DOLocalMoveX(-0.006f, 0.08f, false));
            this.quenceShowAni.Insert(0.22f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -42.204f, 0f), 0.08f));
            this.quenceShowAni.Insert(0.22f, this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -5.048f, 0f), 0.08f));
            this.quenceShowAni.Insert(0.22f, this.bookjointR.DOLocalMove(new Vector3(0.0136f, 0f, -0.0163f), 0.08f, false));
            this.quenceShowAni.InsertCallback(0.22f, new TweenCallback(this.ControlOpenBookRightFirstPageCallBack));
            this.quenceShowAni.Insert(0.3f, this.bookJointL.DOLocalMove(new Vector3(-0.01f, 0f, -0.0152f), 0.21f, false));
            this.quenceShowAni.Insert(0.3f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -0.01f, 0f), 0.21f));
            this.quenceShowAni.Insert(0.3f, this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, 4.65f, 0f), 0.21f));
            this.quenceShowAni.Insert(0.3f, this.bookjointR.DOLocalMove(new Vector3(0.01f, 0f, -0.0152f), 0.21f, false));
            this.quenceShowAni.AppendCallback(new TweenCallback(this.OpenBookCallBack));
            this.quenceShowAni.Play<Sequence>();
        }

        /// <summary>
        /// Runs the open stages in reverse. It returns to the 0.22s pose over 0.23s, moves the
        /// pages to their hide positions at 0.23s, and folds from 0.28s. At 0.44s and 0.47s the
        /// joints go back to x 0 and a -90 rotation, matching InitBookData's pose, and every tween
        /// ends at 0.53s. No completion callback is added.
        /// </summary>
        public void StartBookCloseAni()
        {
            if (this.quenceShowAni != null)
            {
                this.quenceShowAni.Kill(false);
            }
            if (this.quenceHideAni != null)
            {
                this.quenceHideAni.Kill(false);
            }
            this.quenceHideAni = DOTween.Sequence();
            this.quenceHideAni.Join(this.bookJointL.DOLocalMove(new Vector3(-0.006f, 0f, -0.017968f), 0.23f, false));
            this.quenceHideAni.Join(this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -42.204f, 0f), 0.23f));
            this.quenceHideAni.Join(this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -5.048f, 0f), 0.23f));
            this.quenceHideAni.Join(this.bookjointR.DOLocalMove(new Vector3(0.0136f, 0f, -0.0163f), 0.23f, false));
            // turnPage has not been reset at this point, so the page opening animation plays on
            // the topmost page still on the right, as it stands when closing begins.
            this.quenceHideAni.InsertCallback(0.01f, new TweenCallback(this.ControlOpenBookRightFirstPageCallBack));
            this.quenceHideAni.Insert(0.23f, this.bookJointL.DOLocalMoveX(-0.005f, 0.05f, false));
            this.quenceHideAni.Insert(0.23f, this.bookJointL.DOLocalMoveZ(-0.01974882f, 0.3f, false));
            this.quenceHideAni.Insert(0.23f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -62.8f, 0f), 0.05f));
            this.quenceHideAni.Insert(0.23f, this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -18.4f, 0f), 0.05f));
            this.quenceHideAni.Insert(0.23f, this.bookjointR.DOLocalMove(new Vector3(0.0217f, 0f, -0.0196f), 0.05f, false));
            this.quenceHideAni.InsertCallback(0.23f, new TweenCallback(this.ControlCloseBookPageMovePos));
            this.quenceHideAni.Insert(0.28f, this.bookJointL.DOLocalMoveX(-0.002f, 0.16f, false));
            this.quenceHideAni.Insert(0.28f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -79.16f, 0f), 0.16f));
            this.quenceHideAni.Insert(0.28f, this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -83.5f, 0f), 0.16f));
            this.quenceHideAni.Insert(0.28f, this.bookjointR.DOLocalMoveX(-0.005f, 0.16f, false));
            this.quenceHideAni.Insert(0.28f, this.bookjointR.DOLocalMoveZ(-0.01974882f, 0.25f, false));
            this.quenceHideAni.Insert(0.44f, this.bookJointL.DOLocalMoveX(0f, 0.09f, false));
            this.quenceHideAni.Insert(0.44f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -83.4f, 0f), 0.03f));
            this.quenceHideAni.Insert(0.44f, this.bookJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -90f, 0f), 0.09f));
            this.quenceHideAni.Insert(0.44f, this.bookjointR.DOLocalMoveX(0f, 0.09f, false));
            this.quenceHideAni.Insert(0.47f, this.bookMainJoint.DOLocalRotateQuaternion(Quaternion.Euler(0f, -90f, 0f), 0.06f));
            this.quenceHideAni.Play<Sequence>();
        }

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

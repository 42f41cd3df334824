/*
 * Drives a book-like page-turn effect. Each frame it reads the root page's yaw. A left-mouse drag
 * that starts on this object's collider swings the root between 206.12 and 333.88 degrees, and
 * releasing the button eases it toward a rest yaw. From that yaw and the drag it builds target
 * bends for a chain of nested child pages, slerps each page toward its target, and shifts card
 * slots on three of the pages so they follow the bend. The steps share dragflag, pagehitpoint and
 * the Pagerootaimv targets, and turnAc is told each time the page settles on the other side.
 */
using System;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{

    public class PageTurnAni : AView
    {
        public Transform page_01;
        public Transform page_02;
        public Transform page_03;
        public Transform page_04;
        public Transform page_05;
        public Transform page_06;
        public Transform page_07;
        public Transform page_08;
        /// <summary>
        /// There are six slot names, each found on PAGE_02, PAGE_04 and PAGE_07. Indices 0–8 list
        /// slots 01–03 starting from PAGE_07, and 9–17 list slots 04–06 starting from PAGE_02;
        /// PageRotate depends on this order.
        /// </summary>
        Transform[] rootSlot = new Transform[18];
        /// <summary>
        /// Holds the rest local positions of rootSlot. PageRotate adds its offsets to these rather
        /// than to the current positions, so offsets never pile up from frame to frame.
        /// </summary>
        Vector3[] rootSlotV3 = new Vector3[18];
        /// <summary>
        /// The capture happens only once because OnEnable repeats FindElement, and by then
        /// PageRotate has already moved the slots.
        /// </summary>
        private bool rootSlotV3Captured = false;
        /// <summary>
        /// 0 when idle; otherwise ±30, chosen when the press starts. Its sign sets which way the
        /// dragged pages bend.
        /// </summary>
        private int dragflag = 0;
        /// <summary>
        /// Target Euler angles; PageRotate uses entries 0–5 for page_02 through page_07.
        /// </summary>
        Vector3[] Pagerootaimv = new Vector3[7];
        /// <summary>
        /// Bend factor from where the cursor hits the page. It keeps the last hit's value while the
        /// ray misses, and release resets it to 0.
        /// </summary>
        private float pagehitpoint;
        Vector3 mouselastPosition;
        /// <summary>
        /// Used as the root's z scale and as a weight on the idle curl and the release targets. At
        /// its value of 1 the release targets are exactly 333.88 and 206.12.
        /// </summary>
        float bookRot = 1;
        /// <summary>
        /// Records which side turnAc last reported, so the callback fires on a change of side
        /// rather than every frame.
        /// </summary>
        public bool isTurn = false;
        public Action<bool> turnAc;
        protected override void OnEnable()
        {
            base.OnEnable();

            // ElementInit clears IsNeedUpdate on every enable, so a flag set through SetUpdata
            // does not survive a disable and re-enable.
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            // The root page is this object itself. PAGE_02 to PAGE_08 each sit under the previous
            // page, so rotating one page carries every deeper page with it.
            page_01 = transform;
            page_02 = FindChild("PAGE_02").transform;
            page_03 = FindChild("PAGE_02/PAGE_03").transform;
            page_04 = FindChild("PAGE_02/PAGE_03/PAGE_04").transform;
            page_05 = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05").transform;
            page_06 = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06").transform;
            page_07 = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07").transform;
            page_08 = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/PAGE_08").transform;

            rootSlot[0] = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/cardSlot01").transform;//cardSlot_01
            rootSlot[1] = FindChild("PAGE_02/PAGE_03/PAGE_04/cardSlot01").transform;
            rootSlot[2] = FindChild("PAGE_02/cardSlot01").transform;

            rootSlot[3] = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/cardSlot02").transform;
            rootSlot[4] = FindChild("PAGE_02/PAGE_03/PAGE_04/cardSlot02").transform;
            rootSlot[5] = FindChild("PAGE_02/cardSlot02").transform;

            rootSlot[6] = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/cardSlot03").transform;
            rootSlot[7] = FindChild("PAGE_02/PAGE_03/PAGE_04/cardSlot03").transform;
            rootSlot[8] = FindChild("PAGE_02/cardSlot03").transform;

            rootSlot[9] = FindChild("PAGE_02/cardSlot04").transform;
            rootSlot[10] = FindChild("PAGE_02/PAGE_03/PAGE_04/cardSlot04").transform;
            rootSlot[11] = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/cardSlot04").transform;

            rootSlot[12] = FindChild("PAGE_02/cardSlot05").transform;
            rootSlot[13] = FindChild("PAGE_02/PAGE_03/PAGE_04/cardSlot05").transform;
            rootSlot[14] = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/cardSlot05").transform;

            rootSlot[15] = FindChild("PAGE_02/cardSlot06").transform;
            rootSlot[16] = FindChild("PAGE_02/PAGE_03/PAGE_04/cardSlot06").transform;
            rootSlot[17] = FindChild("PAGE_02/PAGE_03/PAGE_04/PAGE_05/PAGE_06/PAGE_07/cardSlot06").transform;

            if (!rootSlotV3Captured)
            {
                for (int j = 0; j < 18; j++)
                {
                    rootSlotV3[j] = rootSlot[j].localPosition;
                }
                rootSlotV3Captured = true;
            }
        }



        public void ElementInit()
        {
            IsNeedUpdate = false;

        }

        public void SetUpdata(bool isUpdata)
        {

            IsNeedUpdate = isUpdata;

        }

        public override void M_Update()
        {
            base.M_Update();
            // Scaled delta time, used as the lerp/slerp factor. At 60 fps it is about 0.17, so
            // each frame covers about a sixth of the remaining gap; at 10 fps or lower it reaches
            // 1 and the lerp lands on the target at once.
            float dtime = Time.deltaTime * 10;
            // Read once before any step changes it, so all four steps see the yaw left by the
            // previous frame.
            float Pagerootangle = page_01.localEulerAngles.y;
            // The order matters: a press may start a drag, a released button cancels it, then the
            // targets are computed and finally applied.
            GetMousePoint(Pagerootangle);
            MouseUp(Pagerootangle, dtime);
            PageSport(Pagerootangle);
            PageRotate(dtime);
        }

        private void GetMousePoint(float Pagerootangle)
        {
            if (Input.GetMouseButtonDown(0))
            {

                Vector3 mousePosition = Input.mousePosition;
                mousePosition.z = 200;
                //如果碰到
                RaycastHit hit;
                // A drag starts only on the press frame, only if the ray hits this object's own
                // transform, and only if no drag is already active.
                if (Physics.Raycast(Camera.main.ScreenPointToRay(mousePosition), out hit) && hit.transform == transform && dragflag == 0)
                {
                    // 270 is the midpoint of the two rest yaws, 206.12 and 333.88, so the sign is
                    // picked from the side the page leans toward at press time.
                    if (Pagerootangle > 270)
                    {
                        dragflag = -30;
                    }
                    else
                    {
                        dragflag = 30;
                    }

                }

            }
        }

        private void MouseUp(float Pagerootangle, float dtime)
        {
            // This check runs on every frame the button is up, not just the release frame, so the
            // root keeps easing toward its rest yaw.
            if (!Input.GetMouseButton(0))
            {
                dragflag = 0;
                pagehitpoint = 0;
                if (Pagerootangle > 270)
                {
                    // Eases toward the high rest yaw (333.88 with bookRot at 1). turnAc(true)
                    // fires only on the first such frame after isTurn was false.
                    page_01.localEulerAngles = new Vector3(0, Mathf.Lerp(Pagerootangle, 333.88f + (1 - bookRot) * 65, dtime), 0);
                    if (!isTurn)
                    {
                        turnAc(true);
                        isTurn = true;
                    }
                }
                else
                {
                    // Mirror case toward 206.12. turnAc(false) fires once when the page comes back
                    // to this side.
                    page_01.localEulerAngles = new Vector3(0, Mathf.Lerp(Pagerootangle, 206.12f + (1 - bookRot) * 62, dtime), 0);
                    if (isTurn)
                    {
                        turnAc(false);
                        isTurn = false;
                    }
                }
            }
        }

        private void PageSport(float Pagerootangle)
        {
            page_01.localScale = new Vector3(1, 1, bookRot);
            if (dragflag != 0)//如果有影响力
            {
                //得到移动坐标
                Vector3 thisMousePosition = Input.mousePosition;
                thisMousePosition.z = 200;
                //如果碰到
                RaycastHit hit;
                if (Physics.Raycast(Camera.main.ScreenPointToRay(thisMousePosition), out hit) && hit.transform == transform)
                {
                    // Takes the hit's x and y offsets from the root pivot, divides each by the
                    // root's world scale, multiplies them together and then by 12. A hit at (0.5,
                    // 0.5) scaled units gives 3, and hits in adjacent quadrants give opposite
                    // signs.
                    pagehitpoint = ((hit.point.y - page_01.position.y) / page_01.lossyScale.y) * ((hit.point.x - page_01.position.x) / page_01.lossyScale.x) * 12;
                }

                //计算角度
                float musepv = thisMousePosition.x / (Screen.width + Screen.width / 6);
                // Screen.width / 6 is integer division. With a width of 1920 the divisor is 2240,
                // so a cursor at x 1120 gives 0.5 and a yaw of 270; moving the cursor left raises
                // the yaw.
                page_01.localEulerAngles = new Vector3(0, 360 - musepv * 180, 0);
                // During a drag the yaw follows the cursor directly, with no easing, and is
                // limited to the same range the release targets use.
                page_01.localEulerAngles = new Vector3(0, Mathf.Clamp(page_01.localEulerAngles.y, 206.12f, 333.88f), 0);

                //计算目标欧拉角
                //sin（角度）后面的这个是根据老的角度进行运算
                float sindragflag = Mathf.Sin((Pagerootangle) / 180f * 3.14f) * dragflag;
                // A bend from cursor movement since the last frame (x from vertical motion, y from
                // horizontal motion), plus a z tilt from screen height that runs from -2 at the
                // bottom to 2 at the top.
                Vector3 dragBend = new Vector3((mouselastPosition.y - thisMousePosition.y) * 0.05f, (mouselastPosition.x - thisMousePosition.x) * 0.2f, (thisMousePosition.y / Screen.height - 0.5f) * 4);
                // Example: yaw 300 with dragflag -30 gives sindragflag of about 26, so page_02 and
                // page_03 get y 2.6 and page_04 gets about 31 plus dragBend. The x part grows with
                // depth, from 1× pagehitpoint to 6×.
                Pagerootaimv[0] = new Vector3(pagehitpoint * 1, sindragflag * 0.1f, 0);
                Pagerootaimv[1] = new Vector3(pagehitpoint * 2, sindragflag * 0.1f, 0);
                Pagerootaimv[2] = new Vector3(pagehitpoint * 3, sindragflag * 1.2f, 0) + dragBend;
                Pagerootaimv[3] = new Vector3(pagehitpoint * 4, sindragflag * 1.5f, 0);
                Pagerootaimv[4] = new Vector3(pagehitpoint * 5, sindragflag * 1, 0) + dragBend * 0.2f;
                Pagerootaimv[5] = new Vector3(pagehitpoint * 6, sindragflag * 1, 0) + dragBend;
                Pagerootaimv[6] = new Vector3(pagehitpoint * 6, sindragflag * 1, 0) + dragBend;
                // Saved so the next frame's dragBend can measure the movement.
                mouselastPosition = thisMousePosition;

            }
            else
            {
                // The idle curl scales with cos(yaw): about 0.9 at 333.88, 0 at 270 and about -0.9
                // at 206.12. A settled page therefore bends one way on one side and the mirror way
                // on the other, for example page_02 at about ±11.5 degrees.
                float cosdragflag = Mathf.Cos((Pagerootangle) / 180f * 3.14f) * bookRot;
                Pagerootaimv[0] = new Vector3(0, cosdragflag * 12.8f, 0);
                Pagerootaimv[1] = new Vector3(0, cosdragflag * 13.1f, 0);
                Pagerootaimv[2] = new Vector3(0, cosdragflag * 4.7f, 0);
                Pagerootaimv[3] = new Vector3(0, cosdragflag * 3.9f, 0);
                Pagerootaimv[4] = new Vector3(0, cosdragflag * -0.04f, 0);
                Pagerootaimv[5] = new Vector3(0, cosdragflag * -0.5f, 0);
                Pagerootaimv[6] = new Vector3(0, cosdragflag * 0.1f, 0);


            }
        }

        private void PageRotate(float dtime)
        {
            // Each page eases toward its target at its own rate: page_02 at 1.2× dtime, page_07 at
            // 0.8×, and the rest at dtime.
            page_02.localRotation = Quaternion.Slerp(page_02.localRotation, Quaternion.Euler(Pagerootaimv[0]), dtime * 1.2f);
            page_03.localRotation = Quaternion.Slerp(page_03.localRotation, Quaternion.Euler(Pagerootaimv[1]), dtime);
            page_04.localRotation = Quaternion.Slerp(page_04.localRotation, Quaternion.Euler(Pagerootaimv[2]), dtime);
            page_05.localRotation = Quaternion.Slerp(page_05.localRotation, Quaternion.Euler(Pagerootaimv[3]), dtime);
            page_06.localRotation = Quaternion.Slerp(page_06.localRotation, Quaternion.Euler(Pagerootaimv[4]), dtime);
            page_07.localRotation = Quaternion.Slerp(page_07.localRotation, Quaternion.Euler(Pagerootaimv[5]), dtime * 0.8f);

            // Slots on PAGE_02 shift along local z as the root moves away from 270. At 333.88 the
            // offset is 63.88 × 0.00001 ≈ 0.00064. The slot 01–03 group moves one way and the
            // 04–06 group the other.
            Vector3 slotOffset = new Vector3(0, 0, Mathf.Abs(transform.localEulerAngles.y - 270) * 0.00001f);
            rootSlot[2].localPosition = rootSlotV3[2] - slotOffset;
            rootSlot[5].localPosition = rootSlotV3[5] - slotOffset;
            rootSlot[8].localPosition = rootSlotV3[8] - slotOffset;

            rootSlot[9].localPosition = rootSlotV3[9] + slotOffset;
            rootSlot[12].localPosition = rootSlotV3[12] + slotOffset;
            rootSlot[15].localPosition = rootSlotV3[15] + slotOffset;
            // page_04's yaw sits near 0 or 360, so |y − 180| equals 180 minus the bend either way.
            // y 5 and y 355 both give 175 × 0.00014 = 0.0245, and a larger bend gives a smaller
            // offset.
            Vector3 page04SlotOffset = new Vector3(0, 0, Mathf.Abs(page_04.localEulerAngles.y - 180) * 0.00014f);
            rootSlot[1].localPosition = rootSlotV3[1] + page04SlotOffset;
            rootSlot[4].localPosition = rootSlotV3[4] + page04SlotOffset;
            rootSlot[7].localPosition = rootSlotV3[7] + page04SlotOffset;



            rootSlot[10].localPosition = rootSlotV3[10] - page04SlotOffset;
            rootSlot[13].localPosition = rootSlotV3[13] - page04SlotOffset;
            rootSlot[16].localPosition = rootSlotV3[16] - page04SlotOffset;

            // 计算新的 x 和 y 轴旋转角度
            float newEulerAngleY = (page_07.localEulerAngles.y - 180) * 0.01f;

            // 计算位置偏移值
            Vector3 positionOffset = new Vector3(0f, 0f, Mathf.Abs(newEulerAngleY) * 0.01f);

            // 设置两组元素的目标位置和旋转角度
            // 第一组元素: rootSlot[0], rootSlot[3], rootSlot[6]
            rootSlot[0].localPosition = rootSlotV3[0] + positionOffset;
            rootSlot[0].localEulerAngles = new Vector3(0f, newEulerAngleY, 0f);

            rootSlot[3].localPosition = rootSlotV3[3] + positionOffset;
            rootSlot[3].localEulerAngles = new Vector3(0f, newEulerAngleY, 0f);

            rootSlot[6].localPosition = rootSlotV3[6] + positionOffset;
            rootSlot[6].localEulerAngles = new Vector3(0f, newEulerAngleY, 0f);

            // 第二组元素: rootSlot[11], rootSlot[14], rootSlot[17]
            rootSlot[11].localPosition = rootSlotV3[11] - positionOffset;
            // Slots 11, 14 and 17 are turned half a turn from slots 0, 3 and 6 but tilt by the
            // same amount, and they shift the opposite way along z.
            rootSlot[11].localEulerAngles = new Vector3(0f, 180f + newEulerAngleY, 0f);

            rootSlot[14].localPosition = rootSlotV3[14] - positionOffset;
            rootSlot[14].localEulerAngles = new Vector3(0f, 180f + newEulerAngleY, 0f);

            rootSlot[17].localPosition = rootSlotV3[17] - positionOffset;
            rootSlot[17].localEulerAngles = new Vector3(0f, 180f + newEulerAngleY, 0f);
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

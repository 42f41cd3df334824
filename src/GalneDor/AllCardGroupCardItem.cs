/*
 * Card item for the all-cards group view that keeps the base card behaviour and adds a copy
 * counter: SetAllCardGroupCardNum snaps the item to its parent's origin, stores the count and
 * shows or hides the counter label.
 */
using UnityEngine;

namespace GalneDor
{
    public class AllCardGroupCardItem : NewGroupCard_pc
    {
        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        public override void ElementInit()
        {
            base.ElementInit();
        }

        public void SetAllCardGroupCardNum(int num)
        {
            transform.localPosition = Vector3.zero;
            // The counter is shown only for two or more copies, and is hidden otherwise.
            haveCardNum = num;
            if (num > 1)
            {
                cardNumGo.SetActive(true);
                // For example, num 3 shows "×3", while 1 or 0 hides the label but still stores the
                // count in haveCardNum.
                cardNumTxt.text = "×" + haveCardNum.ToString();
            }
            else
            {
                cardNumGo.SetActive(false);
            }
        }

       
    }
}

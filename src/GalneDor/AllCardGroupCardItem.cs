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
            // Resets the position each time the count is set.
            transform.localPosition = Vector3.zero;
            // The counter is shown only for two or more copies, and haveCardNum is only updated in
            // that case.
            if (num > 1)
            {
                haveCardNum = num;
                cardNumGo.SetActive(true);
                cardNumTxt.text = "×" + haveCardNum.ToString();
            }
        }

       
    }
}

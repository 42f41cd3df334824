namespace GalneDor
{
    /// <summary>
    /// 结算奖励的一项，来自 "道具ID:数量" 形式的奖励串
    /// </summary>
    public class AwardDataItem
    {
        public int ID;
        public int Num;
        public string str;
    }
}

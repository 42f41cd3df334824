namespace GalneDor
{
    /// <summary>
    /// 特征ID（同 CardDataTool.GetTraitID）
    /// </summary>
    public enum TraitBaen
    {
        Block = 3,//阻挡
        Fly = 10,//飞翔
    }
}

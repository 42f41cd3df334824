namespace GalneDor
{
public enum OnlyType{
    /// <summary>
    /// Implicit values are ROUND 0, TIME 1 and ACTIVA 2.
    /// </summary>
    ROUND,//唯一轮内次数
    TIME,//唯一累计次数
    ACTIVA,//额外次数激活次数（已激活次数不通过card的only激活次数判断，只用于额外判断）
}
}

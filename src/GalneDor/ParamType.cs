namespace GalneDor
{

public enum ParamType{
    /// <summary>
    /// player is 0 and the default; state is 6.
    /// </summary>
    player,
    field, //类的属性
    road,//特性中的路线
    area,//地点类
    custom,//自定义路径
    attribution,//属性类型
    state,//状态
    random,//随机
}
}

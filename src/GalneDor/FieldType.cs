namespace GalneDor
{
/// <summary>
/// Shares its name with Google.Protobuf.Reflection.FieldType, so a file importing both namespaces
/// must qualify it.
/// </summary>
public enum FieldType{
    NAME,//名字
    FEATURE,//特征
    FEATURE_NOT_EXIST,//特征不存在
    TYPE1,//卡牌类型
    TYPE2 ,//成兵类型
    TYPE3 ,//武器类型
    NAME_NOT_EXIST,//名字不等于
    TRAIT_NOT_EXIST,//特性不等于
    TRAIT,//特性
}
}

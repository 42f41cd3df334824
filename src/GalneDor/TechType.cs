namespace GalneDor
{
    /// <summary>
    /// 科技类型
    /// </summary>
    public enum TechType {
	    LUCK,
	    O,
	    F,
	    E,
	    H,
	    M,
	    B,
    }
}

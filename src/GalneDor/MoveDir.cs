namespace GalneDor
{
    /// <summary>
    /// 交换类型
    /// </summary>
    public enum MoveDir {
        /// <summary>
        /// Values are NULL 0, L 1, R 2, F 3, D 4 and INTO 5.
        /// </summary>
        NULL,
        L,
        R,
        F,
        D, //后退？
        INTO,
    }
}

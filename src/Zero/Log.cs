namespace Zero
{
    /// <summary>
    /// Rich-text colouring for console messages.
    /// </summary>
    public static class Log
    {
        public static string Orange(string format, params object[] args)
        {
            return "<color=orange>" + string.Format(format, args) + "</color>";
        }
    }
}

namespace GalneDor
{
    /// <summary>
    /// Column names of the card table, written into SQL by name.
    /// </summary>
    public enum CardColumn
    {
        cardname,
    }
}

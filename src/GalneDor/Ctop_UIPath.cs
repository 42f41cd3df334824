namespace GalneDor
{
    /// <summary>
    /// Bundle and prefab names of the combat panels.
    /// </summary>
    public static class Ctop_UIPath
    {
        public const string combat_ab = "combat.ab";
        public const string Panle_SelectTroopCard_prefab = "Panle_SelectTroopCard.prefab";
        public const string Panle_SelectCardItem_prefab = "Panle_SelectCardItem.prefab";
        public const string Panle_SendLog_prefab = "Panle_SendLog.prefab";
    }
}

namespace FishRun.Modules
{
    /// <summary>
    /// Card loadout ids, stored as ints in PlayerData.CardList.
    /// </summary>
    public enum CardType
    {
        CT_Speed,
        CT_Shield,
        CT_GetedBuffID1,
        CT_GetedBuffID2,
        CT_GetedBuffID3,
        CT_GetedBuffID4
    }
}

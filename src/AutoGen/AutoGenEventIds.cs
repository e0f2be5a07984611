/*
 * Defines integer message id constants and an enumeration of battle statistic categories. The ids
 * are unique and together fill 1 to 50 with no gaps, even though they are declared out of numeric
 * order.
 */
namespace AutoGen
{
    /// <summary>
    /// Each CS-prefixed id is odd and its SC-prefixed partner is the next even number, for example
    /// CSLogin 1 with SCLogin 2 and CSDataSync 49 with SCDataSyncError 50. Two constants sharing a
    /// value could not be told apart, so a new id needs a value not already taken; with 1 to 50 all
    /// in use, the next free pair starts at 51.
    /// </summary>
    public static class MessageIdConstants
    {
        public const int CSTourist = 29;
        public const int SCTourist = 30;
        public const int CSVerificationCode = 31;
        public const int SCVerificationCode = 32;
        public const int CSPhoneRigister = 33;
        public const int SCPhoneRigister = 34;
        public const int CSTokenLogin = 35;
        public const int SCTokenLogin = 36;
        public const int CSLogout = 37;
        public const int SCLogout = 38;
        public const int CSRename = 39;
        public const int SCRename = 40;
        public const int CSLogin = 1;
        public const int SCLogin = 2;
        public const int CSGetRank = 43;
        public const int SCGetRank = 44;
        public const int CSQuickMatch = 3;
        public const int SCQuickMatch = 4;
        public const int CSCancelMatch = 5;
        public const int SCCancelMatch = 6;
        public const int CSCreateRoom = 7;
        public const int SCCreateRoom = 8;
        public const int CSJoinRoom = 9;
        public const int SCJoinRoom = 10;
        public const int CSExitRoom = 11;
        public const int SCExitRoom = 12;
        /// <summary>
        /// SCSynRoomInfo 13 and SCSyncDestroyRoom 14 are the only SC ids with no CS partner,
        /// together taking the pair slot between room exit and room list.
        /// </summary>
        public const int SCSynRoomInfo = 13;
        public const int SCSyncDestroyRoom = 14;
        public const int CSGetRoomList = 15;
        public const int SCGetRoomList = 16;
        public const int CSStartBattle = 17;
        public const int SCStartBattle = 18;
        public const int CSResourceLoaded = 19;
        public const int SCResourceLoaded = 20;
        public const int CSFrame = 21;
        public const int SCFrame = 22;
        public const int CSDataSync = 49;
        public const int SCDataSyncError = 50;
        public const int CSEndBattle = 23;
        public const int SCEndBattle = 24;
        public const int CSExitBattle = 25;
        public const int SCExitBattle = 26;
        public const int CSPing = 27;
        public const int SCPing = 28;
        public const int CSCompleteNovice = 41;
        public const int SCCompleteNovice = 42;
        public const int CSReacquireRoomData = 45;
        public const int SCReacquireRoomData = 46;
        public const int CSBattleStatistic = 47;
        public const int SCBattleStatistic = 48;
    }

    /// <summary>
    /// Members take implicit values from BiteKill at 0 up to GetGiant at 13. Inserting or
    /// reordering a member renumbers every member after it, so any category saved as an int would
    /// then decode to a different category.
    /// </summary>
    public enum StatistiCategory
    {
        /// <summary>玩家击杀</summary>
        BiteKill = 0,
        /// <summary>玩家被击杀</summary>
        Bite,
        /// <summary>逃脱</summary>
        Escape,
        /// <summary>尾巴击中被击中</summary>
        TailBite,
        /// <summary>击杀海怪</summary>
        SeaMonsterKill,
        /// <summary>反杀敌人</summary>
        ReverseBiteKill,
        /// <summary>使用变身</summary>
        UseDeform,
        /// <summary>获取变身</summary>
        GetDeform,
        /// <summary>使用隐身</summary>
        UseXiuMian,
        /// <summary>获取隐身</summary>
        GetXiuMian,
        /// <summary>使用眼花</summary>
        UseGlitch,
        /// <summary>获取眼花</summary>
        GetGlitch,
        /// <summary>使用巨无霸</summary>
        UseGiant,
        /// <summary>获取巨无霸</summary>
        GetGiant
    }
}

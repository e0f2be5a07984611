/*
 * Plain string constants grouped by prefix: Battle_ for battle events, NewBie_ for the tutorial
 * steps NewBieController announces, and Game_ for the last two.
 */
namespace FishRun
{
    /// <summary>
    /// Notification names; X_Y is "X.Y", the same strings as Notifications and the literal senders.
    /// </summary>
    public static class NotificationConst
    {
        /// <summary>
        /// Listeners match the exact string, so changing a value here cuts off any sender that
        /// still uses the literal.
        /// </summary>
        public const string Battle_ResourceLoadedSuccess = "Battle.ResourceLoadedSuccess";
        public const string Battle_BattleEnded = "Battle.BattleEnded";
        public const string Battle_ManaChange = "Battle.ManaChange";
        public const string Battle_ScoreChange = "Battle.ScoreChange";
        public const string Battle_TimeChange = "Battle.TimeChange";
        public const string Battle_ShowGoal = "Battle.ShowGoal";
        public const string Battle_LevelChange = "Battle.LevelChange";
        public const string Battle_PlayerAliveStatus = "Battle.PlayerAliveStatus";
        public const string Battle_playerWeakness = "Battle.playerWeakness";
        public const string Battle_DayTimeInfo = "Battle.DayTimeInfo";
        public const string Battle_DeformState = "Battle.DeformState";
        public const string Battle_TurbBtnRemind = "Battle.TurbBtnRemind";

        /// <summary>
        /// NewBieController sends ShowDialog, ShowTips and MaskBtn with the NewBieConfig row as
        /// body, ShowBtn with its Condition, SHowBattleUIBtn with a bool, and the Hide ones with no
        /// body.
        /// </summary>
        public const string NewBie_ShowDialog = "NewBie.ShowDialog";
        public const string NewBie_HideDialog = "NewBie.HideDialog";
        public const string NewBie_MaskBtn = "NewBie.MaskBtn";
        public const string NewBie_HideMask = "NewBie.HideMask";
        public const string NewBie_ShowBtn = "NewBie.ShowBtn";
        public const string NewBie_ShowTips = "NewBie.ShowTips";
        public const string NewBie_HideTips = "NewBie.HideTips";
        /// <summary>
        /// The Shield step sends ShowShield when its first param is nonzero, HideShield otherwise.
        /// </summary>
        public const string NewBie_ShowShield = "NewBie.ShowShield";
        public const string NewBie_HideShield = "NewBie.HideShield";
        public const string NewBie_SHowBattleUIBtn = "NewBie.SHowBattleUIBtn";
        /// <summary>
        /// Sent when the tutorial reaches an End row or a missing one, right after the completion
        /// message to the server.
        /// </summary>
        public const string NewBie_End = "NewBie.End";

        public const string Game_Ping = "Game.Ping";
        public const string Game_Fps = "Game.Ftp";
    }
}

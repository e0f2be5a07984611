/// <summary>
/// Holds string keys for notifications, grouped by feature: connection, login and registration,
/// rank, logout, room and matching, battle, newbie guide and game-level events. Each value is a
/// dot-separated prefix and event name, and most result events come in SUCCESS and FAILED pairs.
/// Senders and listeners match only when they use the same string, so referring to these constants
/// rather than retyping literals keeps them in step. Because they are const, their values are
/// compiled into each caller, so changing a value requires rebuilding every assembly that uses it.
/// </summary>
public static class Notifications
{
    // Connect
    public const string CONNECT_READY = "Connect.Ready";
    public const string CONNECT_SUCCESS = "Connect.Success";
    public const string CONNECT_FAILED = "Connect.Failed";

    // Login
    public const string LOGIN_SUCCESS = "Login.LoginSuccess";
    public const string LOGIN_FAILED = "Login.LoginFailed";

    // TokenLogin
    public const string TOKEN_LOGIN_SUCCESS = "TokenLogin.LoginSuccess";
    public const string TOKEN_LOGIN_FAILED = "TokenLogin.LoginFailed";

    // Rename
    public const string USER_RENAME_SUCCESS = "User.RenameSuccess";
    public const string USER_RENAME_FAILED = "User.RenameFailed";

    // TouristRigister
    public const string TOURIST_RIGISTER_SUCCESS = "Tourist.RigisterSuccess";
    public const string TOURIST_RIGISTER_FAILED = "Tourist.RigisterFailed";

    // PhoneRigister
    public const string PHONE_RIGISTER_SUCCESS = "Phone.RigisterSuccess";
    public const string PHONE_RIGISTER_FAILED = "Phone.RigisterFailed";

    // GetVerification
    public const string GET_VERIFICATION_SUCCESS = "Verification.GetSuccess";
    public const string GET_VERIFICATION_FAILED = "Verification.GetFailed";

    // GetRank
    public const string GET_RANK_SUCCESS = "Rank.GetSuccess";
    public const string GET_RANK_FAILED = "Rank.GetFailed";

    // LogOut
    public const string LOGOUT_SUCCESS = "Logout.LogoutSuccess";
    public const string LOGOUT_FAILED = "Logout.LogoutFailed";

    // Room
    public const string UPDATE_ROOM_LIST = "Room.UpdateRoomList";
    public const string MATCHING_SUCCESS = "Room.MatchingSuccess";
    public const string MATCHING_MATCHING = "Room.MatchingMatching";
    public const string MATCHING_FAILED = "Room.MatchingFailed";
    public const string CANCEL_MATCHING_SUCCESS = "Room.CancelMatchingSuccess";
    public const string CANCEL_MATCHING_FAILED = "Room.CancelMatchingFailed";
    public const string CREATE_ROOM_SUCCESS = "Room.CreateRoomSuccess";
    public const string CREATE_ROOM_FAILED = "Room.CreateRoomFailed";
    public const string JOIN_ROOM_SUCCESS = "Room.JoinRoomSuccess";
    public const string JOIN_ROOM_FAILED = "Room.JoinRoomFailed";
    public const string REFRESH_ROOM = "Room.RefreshRoom";
    public const string EXIT_ROOM_SUCCESS = "Room.ExitRoomSuccess";
    public const string EXIT_ROOM_FAILED = "Room.ExitRoomfailed";

    // Battle
    public const string SUBMIT_START_BATTLE = "Battle.SubmitStartBattle";
    public const string SUBMIT_RESOURCE_LOADED = "Battle.SubmitResourceLoaded";
    public const string SUBMIT_END_BATTLE = "Battle.SubmitEndBattle";
    public const string SUBMIT_EXIT_BATTLE = "Battle.SubmitExitBattle";
    public const string SUBMIT_SYNC_DATA = "Battle.SubmitSyncData";

    public const string START_BATTLE_SUCCESS = "Battle.StartBattleSuccess";
    public const string RESOURCE_LOADED_SUCCESS = "Battle.ResourceLoadedSuccess";
    public const string BATTLE_ENDED = "Battle.BattleEnded";
    public const string BATTLE_EXIT = "Battle.BattleExit";

    public const string BATTLE_INTO_ROOM = "Battle.BattleIntoRoom";
    public const string BATTLE_INTO_LOBBY = "Battle.BattleIntoLobby";

    public const string MANA_CHANGE = "Battle.ManaChange";
    public const string SCORE_CHANGE = "Battle.ScoreChange";
    public const string TIME_CHANGE = "Battle.TimeChange";
    public const string SHOW_GOAL = "Battle.ShowGoal";
    public const string LEVEL_CHANGE = "Battle.LevelChange";
    public const string PLAYER_ALIVE_STATUS = "Battle.PlayerAliveStatus";
    public const string PLAYER_WEAKNESS = "Battle.playerWeakness";
    public const string BATTLE_OVER_INFO = "Battle.OVerInfo";
    public const string BATTLE_END_RANK_INFO = "Battle.EndRankInfo";
    public const string BATTLE_DAYTIME_INFO = "Battle.DayTimeInfo";
    public const string BATTLE_DEFORM_STATE = "Battle.DeformState";
    public const string BATTLE_STOP_JOYSTICK = "Battle.Stopjoystic";
    public const string PLAYER_BITED = "BATTL.PlayerBited";
    public const string PLAYER_IN_OR_OUT_DEFORM = "Battle.PlayerInOrOutDeform";
    public const string TURB_BTN_REMIND = "Battle.TurbBtnRemind";

    // 新手引导 
    public const string NEWBIE_SHOW_DIALOG = "NewBie.ShowDialog";
    public const string NEWBIE_HIDE_DIALOG = "NewBie.HideDialog";
    public const string NEWBIE_MASK_BTN = "NewBie.MaskBtn";
    public const string NEWBIE_HIDE_MASK = "NewBie.HideMask";
    public const string NEWBIE_SHOW_BTN = "NewBie.ShowBtn";
    public const string NEWBIE_SHOW_TIPS = "NewBie.ShowTips";
    public const string NEWBIE_HIDE_TIPS = "NewBie.HideTips";
    public const string NEWBIE_SHOW_SHIELD = "NewBie.ShowShield";
    public const string NEWBIE_HIDE_SHIELD = "NewBie.HideShield";
    public const string NEWBIE_SHOW_BATTLE_UI_BTN = "NewBie.SHowBattleUIBtn";
    public const string NEWBIE_END = "NewBie.End";

    // Game
    public const string GAME_PING = "Game.Ping";
    public const string GAME_FPS = "Game.Ftp";
    public const string GAME_STARTUP = "Game.StartUp";
    public const string ENTER_GAME = "Game.EnterGame";
}

/*
 * Gives handler ids as compile-time constants copied from MessageIdConstants, so each one equals
 * its reply id. Because const values are built into the code that uses them, that code must be
 * rebuilt whenever those ids change.
 */
namespace AutoGen
{
    /// <summary>
    /// Ids the handlers register: each is the id of the reply its handler waits for.
    /// </summary>
    public static class CSCommand
    {
        public const int Login = MessageIdConstants.SCLogin;
        public const int TokenLogin = MessageIdConstants.SCTokenLogin;
        /// <summary>
        /// A name here need not match its source member: TouristLogin takes SCTourist, and LoginOut
        /// takes SCLogout.
        /// </summary>
        public const int TouristLogin = MessageIdConstants.SCTourist;
        public const int VerificationCodeReply = MessageIdConstants.SCVerificationCode;
        public const int PhoneRigisterReply = MessageIdConstants.SCPhoneRigister;
        public const int LoginOut = MessageIdConstants.SCLogout;
        public const int Ping = MessageIdConstants.SCPing;
        public const int QuickMatch = MessageIdConstants.SCQuickMatch;
        public const int CancelMatch = MessageIdConstants.SCCancelMatch;
        public const int CreateRoom = MessageIdConstants.SCCreateRoom;
        public const int JoinRoom = MessageIdConstants.SCJoinRoom;
        public const int GetRoomList = MessageIdConstants.SCGetRoomList;
        public const int SynRoomInfo = MessageIdConstants.SCSynRoomInfo;
        public const int ExitRoom = MessageIdConstants.SCExitRoom;
    }
}

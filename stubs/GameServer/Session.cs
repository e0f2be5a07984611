// Stand-in game server: the in-memory state of a connection, a room and a battle.
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using AutoGen;

namespace GameServer
{
    internal class Session
    {
        public TcpClient Client;
        public NetworkStream Stream;
        public UserData User;
        public Room Room;
        public Battle Battle;
        /// <summary>
        /// In a battle or its result screens: from the seed until CSReacquireRoomData.
        /// </summary>
        public bool Away;
    }

    internal class Room
    {
        public int Id;
        public Session Master;
        public List<Session> Members = new List<Session>();
    }

    /// <summary>
    /// A quick match from its request on: pending, then started (seed sent), then loaded (the
    /// clock runs). Members are the humans still playing; Users all humans it started with.
    /// </summary>
    internal class Battle
    {
        public Room Room;
        public List<Session> Members = new List<Session>();
        public List<UserData> Users = new List<UserData>();
        public bool Cancelled;
        public bool Started;
        public HashSet<Session> LoadedSet = new HashSet<Session>();
        public Stopwatch Clock;
        public List<byte[]> Commands = new List<byte[]>();
        public bool Scored;
    }
}

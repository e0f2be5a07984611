// Stand-in game server: connections, message dispatch, accounts, rename and rank (not the real server).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AutoGen;
using Framework.Message;
using Framework.Network;
using Thrift.Protocol;

namespace GameServer
{
    /// <summary>
    /// One reader thread per connection; all state behind one lock; each battle runs its own
    /// thread for the 80 ms frames.
    /// </summary>
    public partial class StandInServer
    {
        private readonly object _lock = new object();
        private readonly GamePack_Thrift _packer = new GamePack_Thrift();
        private readonly Random _random = new Random();
        private TcpListener _listener;
        private int _port;
        private volatile bool _stopped;
        private List<Session> _sessions = new List<Session>();
        private List<UserData> _users = new List<UserData>();
        private Dictionary<string, UserData> _accounts = new Dictionary<string, UserData>();
        private Dictionary<string, UserData> _tokens = new Dictionary<string, UserData>();

        /// <summary>
        /// Port 0 picks a free one.
        /// </summary>
        public StandInServer(int port)
        {
            _port = port;
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            ThriftMessageHelper.RegisterMessage();
            _listener = new TcpListener(IPAddress.Loopback, _port);
            _listener.Start();
            StartThread(AcceptLoop);
        }

        public void Stop()
        {
            _stopped = true;
            _listener.Stop();
            lock (_lock)
            {
                foreach (Session s in _sessions)
                {
                    s.Client.Close();
                }
            }
        }

        private static void StartThread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();
        }

        private void AcceptLoop()
        {
            while (!_stopped)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Session session = new Session { Client = client, Stream = client.GetStream() };
                lock (_lock)
                {
                    _sessions.Add(session);
                }
                StartThread(() => ReadLoop(session));
            }
        }

        private void ReadLoop(Session s)
        {
            try
            {
                MessageElement msg;
                while ((msg = _packer.Unpack(s.Stream)) != null)
                {
                    lock (_lock)
                    {
                        Handle(s, msg.GetMessageBody());
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (_lock)
            {
                _sessions.Remove(s);
                LeaveBattle(s);
                LeaveRoom(s);
            }
            s.Client.Close();
        }

        private void Send(Session s, TBase msg)
        {
            byte[] frame = _packer.Pack(new MessageElement(ThriftMessageHelper.GetMessageId(msg), msg));
            lock (s)
            {
                try
                {
                    s.Stream.Write(frame, 0, frame.Length);
                }
                catch (Exception)
                {
                    // The reader thread sees the closed connection and cleans up.
                }
            }
        }

        private void Handle(Session s, TBase body)
        {
            switch (body)
            {
                case CSPing ping:
                    Send(s, new SCPing { Tick = ping.Tick });
                    return;
                case CSTourist tourist:
                    s.User = Account(tourist.DeviceId);
                    Send(s, new SCTourist { Result = 0, Token = NewToken(s.User), UserData = s.User });
                    return;
                case CSLogin login:
                    s.User = Account(login.Name);
                    Send(s, new SCLogin { Result = 0, UserData = s.User });
                    return;
                case CSVerificationCode _:
                    Send(s, new SCVerificationCode { Result = 0 });
                    return;
                case CSPhoneRigister phone:
                    if (phone.Verification == null || phone.Verification.Length != 4)
                    {
                        Send(s, new SCPhoneRigister { Result = 1 });
                        return;
                    }
                    s.User = Account(phone.PhoneNumber);
                    Send(s, new SCPhoneRigister { Result = 0, Token = NewToken(s.User), UserData = s.User });
                    return;
                case CSTokenLogin tokenLogin:
                    UserData user;
                    if (tokenLogin.Token == null || !_tokens.TryGetValue(tokenLogin.Token, out user))
                    {
                        Send(s, new SCTokenLogin { Result = 1 });
                        return;
                    }
                    s.User = user;
                    Send(s, new SCTokenLogin { Result = 0, UserData = user });
                    return;
                case CSLogout logout:
                    if (logout.Token != null)
                    {
                        _tokens.Remove(logout.Token);
                    }
                    Send(s, new SCLogout { Result = 0 });
                    return;
                case CSGetRank _:
                    Send(s, new SCGetRank { Result = 0, RankList = RankList() });
                    return;
                case CSGetRoomList _:
                    Send(s, new SCGetRoomList { RoomList = RoomList() });
                    return;
            }
            // The rest needs a logged-in user.
            if (s.User == null)
            {
                return;
            }
            switch (body)
            {
                case CSRename rename:
                    s.User.UserName = rename.Name;
                    Send(s, new SCRename { Result = 0, Name = rename.Name });
                    break;
                case CSCompleteNovice _:
                    s.User.IsNovice = false;
                    break;
                case CSQuickMatch _:
                    QuickMatch(s);
                    break;
                case CSCancelMatch _:
                    CancelMatch(s);
                    break;
                case CSCreateRoom _:
                    CreateRoom(s);
                    break;
                case CSJoinRoom join:
                    JoinRoom(s, join.Id);
                    break;
                case CSExitRoom _:
                    LeaveRoom(s);
                    Send(s, new SCExitRoom { Result = 0 });
                    break;
                case CSResourceLoaded _:
                    ResourceLoaded(s);
                    break;
                case CSFrame frame:
                    if (s.Battle != null && frame.IntpuFrame != null && frame.IntpuFrame.CommandList != null)
                    {
                        s.Battle.Commands.AddRange(frame.IntpuFrame.CommandList);
                    }
                    break;
                case CSEndBattle end:
                    EndBattle(s, end);
                    break;
                case CSReacquireRoomData _:
                    s.Away = false;
                    Send(s, new SCReacquireRoomData { Result = 0, RoomData = s.Room == null ? null : RoomDataOf(s.Room.Id, s.Room.Members, s.Room.Master) });
                    break;
            }
        }

        /// <summary>
        /// The user of a device, account name or phone number; a new one is a novice.
        /// </summary>
        private UserData Account(string key)
        {
            UserData user;
            if (!_accounts.TryGetValue(key ?? "", out user))
            {
                user = new UserData { UserId = _users.Count + 1, ParagraphScore = 0, IsNovice = true };
                user.UserName = "Player" + user.UserId;
                _users.Add(user);
                _accounts[key ?? ""] = user;
            }
            return user;
        }

        private string NewToken(UserData user)
        {
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = user;
            return token;
        }

        private List<RankData> RankList()
        {
            List<UserData> users = new List<UserData>(_users);
            users.Sort((a, b) => a.ParagraphScore != b.ParagraphScore ? b.ParagraphScore.CompareTo(a.ParagraphScore) : a.UserId.CompareTo(b.UserId));
            List<RankData> list = new List<RankData>();
            for (int i = 0; i < users.Count; i++)
            {
                list.Add(new RankData { UserId = users[i].UserId, Name = users[i].UserName, Rank = i + 1, Score = users[i].ParagraphScore });
            }
            return list;
        }
    }
}

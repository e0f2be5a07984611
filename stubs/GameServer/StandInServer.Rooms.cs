// Stand-in game server: rooms, quick match and the lock-step battle relay.
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using AutoGen;

namespace GameServer
{
    public partial class StandInServer
    {
        private const int RoomSize = 8;
        private const int MatchDelay = 5000;
        private const int FrameTime = 80;
        private Dictionary<int, Room> _rooms = new Dictionary<int, Room>();
        private int _nextRoomId = 1;

        /// <summary>
        /// PlayerData carries the user's name, so rooms and battles show it.
        /// </summary>
        private static RoomData RoomDataOf(int id, List<Session> members, Session master)
        {
            RoomData data = new RoomData { RoomId = id, RoomSize = RoomSize, PlayerList = new List<RoomPlayerData>() };
            foreach (Session m in members)
            {
                PlayerData player = new PlayerData { UserId = m.User.UserId, PlayerName = m.User.UserName };
                data.PlayerList.Add(new RoomPlayerData { UserId = m.User.UserId, IsMaster = m == master, PlayerData = player });
            }
            return data;
        }

        private void SyncRoom(Room room)
        {
            SCSynRoomInfo sync = new SCSynRoomInfo { RoomData = RoomDataOf(room.Id, room.Members, room.Master) };
            foreach (Session m in room.Members)
            {
                Send(m, sync);
            }
        }

        private List<RoomData> RoomList()
        {
            List<RoomData> list = new List<RoomData>();
            foreach (Room room in _rooms.Values)
            {
                list.Add(RoomDataOf(room.Id, room.Members, room.Master));
            }
            return list;
        }

        private void CreateRoom(Session s)
        {
            LeaveRoom(s);
            Room room = new Room { Id = _nextRoomId++, Master = s };
            room.Members.Add(s);
            _rooms[room.Id] = room;
            s.Room = room;
            Send(s, new SCCreateRoom { Result = 0, RoomData = RoomDataOf(room.Id, room.Members, s) });
        }

        private void JoinRoom(Session s, int id)
        {
            Room room;
            if (!_rooms.TryGetValue(id, out room))
            {
                Send(s, new SCJoinRoom { Result = 1 });
                return;
            }
            LeaveRoom(s);
            room.Members.Add(s);
            s.Room = room;
            RoomData data = RoomDataOf(room.Id, room.Members, room.Master);
            Send(s, new SCJoinRoom { Result = 0, RoomData = data });
            foreach (Session m in room.Members)
            {
                if (m != s)
                {
                    Send(m, new SCSynRoomInfo { RoomData = data });
                }
            }
        }

        /// <summary>
        /// The master's seat passes to the next member; an empty room is gone.
        /// </summary>
        private void LeaveRoom(Session s)
        {
            Room room = s.Room;
            if (room == null)
            {
                return;
            }
            s.Room = null;
            room.Members.Remove(s);
            if (room.Members.Count == 0)
            {
                _rooms.Remove(room.Id);
                return;
            }
            if (room.Master == s)
            {
                room.Master = room.Members[0];
            }
            SyncRoom(room);
        }

        /// <summary>
        /// From a room (its master) the whole room plays, unless a member has not come back from
        /// the last battle; otherwise the requester alone, in a fresh room the clients fill with AI.
        /// </summary>
        private void QuickMatch(Session s)
        {
            if (s.Battle != null)
            {
                return;
            }
            Battle battle = new Battle { Room = s.Room };
            if (s.Room == null)
            {
                battle.Members.Add(s);
            }
            else
            {
                List<int> notReady = new List<int>();
                foreach (Session m in s.Room.Members)
                {
                    if (m.Away || m.Battle != null)
                    {
                        notReady.Add(m.User.UserId);
                    }
                }
                if (notReady.Count > 0)
                {
                    Send(s, new SCQuickMatch { Result = 1, NotReadyPlayers = notReady });
                    return;
                }
                battle.Members.AddRange(s.Room.Members);
            }
            foreach (Session m in battle.Members)
            {
                m.Battle = battle;
                Send(m, new SCQuickMatch { Result = 0 });
            }
            StartThread(() => RunBattle(battle));
        }

        /// <summary>
        /// A pending match is dropped for all its members; a started one cannot be cancelled.
        /// </summary>
        private void CancelMatch(Session s)
        {
            Battle battle = s.Battle;
            if (battle == null || battle.Started)
            {
                Send(s, new SCCancelMatch { Result = battle == null ? 0 : 1 });
                return;
            }
            battle.Cancelled = true;
            foreach (Session m in battle.Members)
            {
                m.Battle = null;
                Send(m, new SCCancelMatch { Result = 0 });
            }
        }

        private void LeaveBattle(Session s)
        {
            Battle battle = s.Battle;
            if (battle == null)
            {
                return;
            }
            s.Battle = null;
            battle.Members.Remove(s);
            CheckLoaded(battle);
        }

        private void ResourceLoaded(Session s)
        {
            if (s.Battle != null && s.Battle.Started)
            {
                s.Battle.LoadedSet.Add(s);
                CheckLoaded(s.Battle);
            }
        }

        private void CheckLoaded(Battle battle)
        {
            if (battle.Started && battle.Clock == null && battle.Members.Count > 0 && battle.Members.TrueForAll(battle.LoadedSet.Contains))
            {
                foreach (Session m in battle.Members)
                {
                    Send(m, new SCResourceLoaded());
                }
                battle.Clock = Stopwatch.StartNew();
            }
        }

        /// <summary>
        /// The first score list of a battle raises its users' scores; each sender gets its list back.
        /// </summary>
        private void EndBattle(Session s, CSEndBattle end)
        {
            Send(s, new SCEndBattle { ScoreData = end.ScoreData });
            Battle battle = s.Battle;
            if (battle == null)
            {
                return;
            }
            if (!battle.Scored && end.ScoreData != null)
            {
                battle.Scored = true;
                foreach (EndScoreData score in end.ScoreData)
                {
                    UserData user = battle.Users.Find(u => u.UserId == score.Userid);
                    if (user != null)
                    {
                        user.ParagraphScore += score.Score;
                    }
                }
            }
            LeaveBattle(s);
        }

        /// <summary>
        /// After the match delay: the battle room and one seed to each member; once all have
        /// loaded, frame k at k * 80 ms with the command blobs received since the last frame, until
        /// the first member ends (all reach the end on the same frame) or every member has left.
        /// </summary>
        private void RunBattle(Battle battle)
        {
            Thread.Sleep(MatchDelay);
            lock (_lock)
            {
                if (battle.Cancelled || battle.Members.Count == 0)
                {
                    return;
                }
                battle.Started = true;
                Session master = battle.Room != null ? battle.Room.Master : battle.Members[0];
                RoomData data = RoomDataOf(battle.Room != null ? battle.Room.Id : _nextRoomId++, battle.Members, master);
                SCStartBattle start = new SCStartBattle { Seed = _random.Next() };
                foreach (Session m in battle.Members)
                {
                    battle.Users.Add(m.User);
                    m.Away = true;
                    Send(m, new SCQuickMatch { Result = 0, RoomData = data });
                    Send(m, start);
                }
            }
            int index = 0;
            while (!_stopped)
            {
                lock (_lock)
                {
                    if (battle.Members.Count == 0 || battle.Scored)
                    {
                        return;
                    }
                    while (battle.Clock != null && battle.Clock.ElapsedMilliseconds >= index * FrameTime)
                    {
                        FrameData frame = new FrameData { FrameIndex = index++ };
                        if (battle.Commands.Count > 0)
                        {
                            frame.CommandList = battle.Commands;
                            battle.Commands = new List<byte[]>();
                        }
                        SCFrame sc = new SCFrame { FrameData = new List<FrameData> { frame } };
                        foreach (Session m in battle.Members)
                        {
                            Send(m, sc);
                        }
                    }
                }
                Thread.Sleep(5);
            }
        }
    }
}

/*
 * Runs a lockstep battle server inside the client. The constructor registers handlers by message
 * type and adds the server to Main's update processes. ProcessMsg dispatches outgoing client
 * messages to those handlers. After CSResourceLoaded, Update advances game time by real elapsed
 * time and emits one SCFrame per 0.08 s step, each merging the commands buffered from CSFrame
 * messages since the previous frame. Replies are put on MessageQueue rather than sent over a
 * socket, and CSEndBattle echoes the score, then removes the server through NetworkManager.
 */
using System;
using System.Collections.Generic;
using AutoGen;
using FishRun;
using Framework.Message;
using Framework.Queue;
using Thrift.Protocol;
using UnityEngine;

namespace Framework.Network
{
    public class Server : IUpdate
    {
        private float _gameTime;
        private float _lastTime;
        private bool _isStart;
        private int _frameIndex = 0;
        /// <summary>
        /// Keys are exact runtime types, because ProcessMsg looks them up with GetType(), so a
        /// subclass of a registered message type does not match.
        /// </summary>
        private Dictionary<Type, Action<TBase>> _messageDic = new Dictionary<Type, Action<TBase>>();
        /// <summary>
        /// Seconds per lockstep frame; frame N is due once game time exceeds N * 0.08.
        /// </summary>
        private float _frameTime = 0.08f;
        /// <summary>
        /// Client input frames received since the last emitted frame; SendFrame empties this list.
        /// </summary>
        private List<FrameData> _frameList = new List<FrameData>();

        public Server()
        {
            // Dictionary.Add throws if the same type is registered twice.
            _messageDic.Add(typeof(CSStartBattle),OnReceiveCSStartBattle);
            _messageDic.Add(typeof(CSResourceLoaded), OnReceiveCSResourceLoaded);
            _messageDic.Add(typeof(CSFrame), OnReceiveCSFrame);
            _messageDic.Add(typeof(CSDataSync), OnReceiveCSDataSync);
            _messageDic.Add(typeof(CSBattleStatistic), OnReceiveCSBattleStatistic);
            _messageDic.Add(typeof(CSEndBattle), OnReceiveCSEndBattle);
            Main.AddProcess(this);
        }

        public void Destroy()
        {
            Main.RemoveProcess(this);
        }

        private void OnReceiveCSStartBattle(TBase msg)
        {
           
            RoomProxy proxy = AppFacade.RetrieveProxy<RoomProxy>();
            proxy.SetRoomData(DataFactory.CreateRoom("萌小鱼"));
            Main.ChangeScene<NewBieScene>();
        }


        private void OnReceiveCSResourceLoaded(TBase msg)
        {
            SCResourceLoaded sc = new SCResourceLoaded();
            SendMsgToClient(sc);
            _isStart = true;
            // Resetting the reference time here keeps loading time out of the frame clock;
            // _isStart is what lets Update start emitting frames.
            _lastTime = Time.realtimeSinceStartup;
        }

        private void OnReceiveCSFrame( TBase msg)
        {
            var value = msg as CSFrame;
            AddFrame(value.IntpuFrame);
        }


        private void OnReceiveCSEndBattle(TBase msg)
        {
            CSEndBattle value = msg as CSEndBattle;
            SCEndBattle sc = new SCEndBattle();
            sc.ScoreData = value.ScoreData;
            SendMsgToClient(sc);
            // The reply is already queued before the server is removed.
            NetworkManager.Instance.DestroyLocalServer();
        }

        private void OnReceiveCSDataSync(TBase msg)
        {
            return;           
        }

        private void OnReceiveCSBattleStatistic(TBase msg)
        {
          
        }

        

        public bool ProcessMsg(TBase msgValue)
        {
            Action<TBase> action = null;
            _messageDic.TryGetValue(msgValue.GetType(), out action);
            if (action != null)
            {
                action(msgValue);
                return true;
            }

            return false;
        }

        public void Update()
        {
            if (_isStart)
            {
                var diff = Time.realtimeSinceStartup - _lastTime;
                _lastTime = Time.realtimeSinceStartup;
                _gameTime += diff;
                // Catches up on every frame that is due. Example: with _gameTime 0.2 and
                // _frameIndex 0, frames 0, 1 and 2 are sent (thresholds 0, 0.08 and 0.16), and the
                // loop stops because 3 * 0.08 = 0.24 is not below 0.2.
                while (_gameTime > _frameIndex * _frameTime)
                {
                    SendFrame();
                }
            }
        }

        private void AddFrame(FrameData frame)
        {
            _frameList.Add(frame);
        }

        private void SendFrame()
        {
            // Commands from all buffered client frames are concatenated in arrival order.
            // CommandList stays null when there are none, and the frame is still sent.
            FrameData newFrame = new FrameData();
            newFrame.FrameIndex = _frameIndex++;
            if (_frameList.Count > 0)
            {
                foreach (FrameData clientFrame in _frameList)
                {
                    if (clientFrame.CommandList != null &&  clientFrame.CommandList.Count > 0)
                    {
                        foreach (var command in clientFrame.CommandList)
                        {
                            if (newFrame.CommandList == null)
                            {
                                newFrame.CommandList = new List<byte[]>();
                            }
                            newFrame.CommandList.Add(command);
                        }
                    }
                }
                _frameList.Clear();
            }

            SCFrame sc = new SCFrame();
            sc.FrameData = new List<FrameData>();
            sc.FrameData.Add(newFrame);
            SendMsgToClient(sc);
        }

        private void SendMsgToClient(TBase msgValue)
        {
            int msgId = ThriftMessageHelper.GetMessageId(msgValue);

            MessageElement element = new MessageElement(msgId, msgValue);
            MessageQueue.Instance.Enqueue(element);  
        }
    }
}

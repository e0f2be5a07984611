/*
 * Advances the battle simulation in lock-step with frames from the server. Received frames are
 * handed to FrameManager by frame index. Each FixedUpdate runs one step of GameFrameTurn and then
 * flushes queued local input through BattleInput. A turn starts only when FrameManager reports it
 * can advance, then runs four client frames of GameController.LogicUpdate, so the client frame
 * index moves four times for each logic frame index.
 */
using AutoGen;
using FishRun;
using System.Collections.Generic;
using UnityEngine;

namespace LockStep
{
    public class LockStepManager : SingletonMono<LockStepManager>
    {
        public enum FrameStatus
        {
            /// <summary>
            ///  等待
            /// </summary>
            Wait,
            /// <summary>
            /// 执行中
            /// </summary>
            Exec,
            /// <summary>
            /// 跳过
            /// </summary>
            Skip,
        }

        //帧状态
        private FrameStatus _frameStatus;

        private Queue<FrameData> _logicFrameQ = new Queue<FrameData>();
        //客户端帧索引
        private int _clientFrameIndex;
        //服务端帧索引
        private int _logicFrameIndex;

        /// <summary>
        /// 运行帧
        /// </summary>
        public int FrameCount
        {
            get
            {
                return this._clientFrameIndex;
            }
        }

        private int _frameCount;
        /// <summary>
        /// Sets how many client frames run per logic frame. Changing it changes how many
        /// FixedUpdate calls one server frame covers.
        /// </summary>
        private const int GameFramesPerTurn = 4;

        public int LogicFrameIndex { get { return this._logicFrameIndex; } }

        /// <summary>
        /// Gives the seconds of simulated battle: 250 client frames at 0.02 s make 5 seconds.
        /// Waiting turns add no time.
        /// </summary>
        public float BattleTime
        {
            get
            {
                return this.FrameCount * LockStepConst.fixedTime;
            }
        }

        /// <summary>
        /// Called from BattleHandler.OnFrame. Each frame is passed to FrameManager under its own
        /// FrameIndex, and a null list is ignored.
        /// </summary>
        public void ReceiveFrame(List<FrameData> frameList)
        {
            if (frameList != null)
            {
                foreach (FrameData item in frameList)
                {
                    FrameManager.AddFrame(item.FrameIndex, item);
                }
            }
        }

        //初始化
        private void Awake()
        {
            _frameStatus = FrameStatus.Wait;
            FrameManager.Initialize();
        }

        void FixedUpdate()
        {        
            // Each physics step first advances the simulation, then sends whatever input
            // BattleInput has queued since the last step.
            GameFrameTurn();
            SendInputToServer();
        }

        /// <summary>
        /// Resets every counter and the frame store, so a new battle starts on a turn boundary that
        /// waits for FrameManager.
        /// </summary>
        public void Clear()
        {
            _clientFrameIndex = 0;
            _logicFrameIndex = 0;
            _frameCount = 0;
            _logicFrameQ.Clear();
            FrameManager.Initialize();
        }

        // 收集并发送输入指令
        private void SendInputToServer()
        {
            BattleInput.Instance.CollectionInput();
        }

        //逻辑帧
        //1-收集服务器帧，为执行做准备
        //2-判断是否可以执行
        //3-执行运算
        private void ExecLogicFrame()
        {
            TweakFramerate();
            if (_logicFrameQ.Count > 0)
            {
                FrameData frame = _logicFrameQ.Dequeue(); ;
                LogicUpdate(frame);
            }
        }

        private void TweakFramerate()
        {
            float multiple = _logicFrameQ.Count;
            multiple /= 16;
            Time.timeScale = 1 + multiple;
        }

        //逻辑帧运算
        private void LogicUpdate(FrameData frame)
        {
            BattleInput.Instance.ExecuteFrame(frame);
            SingletonMono<GameController>.Instance.LogicUpdate(this._clientFrameIndex);
            _clientFrameIndex++;
        }


        //开启一个turn，每turn跑4个逻辑帧
        private void GameFrameTurn()
        {
            // At a turn boundary (_frameCount 0) nothing runs until CanAdvanceFrame is true.
            // FrameManager.Simulate then gets the current logic index before it is incremented.
            // The next three calls simulate unconditionally, and the fourth resets _frameCount to
            // 0. For example, starting from client 0 and logic 0, four calls leave client at 4 and
            // logic at 1.
            if (_frameCount == 0)
            {
                if (LockStepTurn())
                {
                    FrameManager.Simulate(_logicFrameIndex++);
                    this.Simulate();
                    _frameCount++;
                    _clientFrameIndex++;
                }
            }
            else
            {
                this.Simulate();
                _frameCount++;
                if (_frameCount == GameFramesPerTurn)
                {
                    _frameCount = 0;
                }
                _clientFrameIndex++;
            }
        }

        private void Simulate()
        {
            // Receives the client frame index before the caller increments it, so the first
            // simulated frame is 0.
            SingletonMono<GameController>.Instance.LogicUpdate(_clientFrameIndex);
        }

        //锁定步骤
        private bool LockStepTurn()
        {
            return FrameManager.CanAdvanceFrame;
        }

    }
}

using System.Collections.Generic;
using AutoGen;

namespace LockStep
{
    /// <summary>
    /// Server frames kept by index until they run. Frames run strictly in index order: the next one
    /// can run only once it has arrived, whatever later frames are already held.
    /// </summary>
    public static class FrameManager
    {
        private static Dictionary<int, FrameData> _frames = new Dictionary<int, FrameData>();
        private static int _nextIndex;

        public static bool CanAdvanceFrame
        {
            get { return _frames.ContainsKey(_nextIndex); }
        }

        public static void Initialize()
        {
            _frames.Clear();
            _nextIndex = 0;
        }

        public static void AddFrame(int frameIndex, FrameData frame)
        {
            _frames[frameIndex] = frame;
        }

        /// <summary>
        /// Hands the frame's commands to BattleInput, which applies them to the simulation.
        /// </summary>
        public static void Simulate(int frameIndex)
        {
            BattleInput.Instance.ExecuteFrame(_frames[frameIndex]);
            _frames.Remove(frameIndex);
            _nextIndex = frameIndex + 1;
        }
    }
}

using System;

namespace Framework
{
    /// <summary>
    /// One step of a BlockList: it calls complete when done.
    /// </summary>
    public interface IBlockItem
    {
        void Run(Action complete, Action<float> progress);
    }
}

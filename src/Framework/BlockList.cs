using System;
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// Runs its items in order, each started when the previous one completes, then the done callback.
    /// </summary>
    public class BlockList
    {
        private List<IBlockItem> _items = new List<IBlockItem>();
        private int _index;
        private Action _onAllDone;

        public void addNode(IBlockItem item)
        {
            _items.Add(item);
        }

        public void run(Action onAllDone)
        {
            _onAllDone = onAllDone;
            RunNext();
        }

        private void RunNext()
        {
            if (_index < _items.Count)
            {
                _items[_index++].Run(RunNext, progress => { });
            }
            else
            {
                _onAllDone();
            }
        }
    }
}

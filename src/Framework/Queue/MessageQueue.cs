using System.Collections.Concurrent;
using Framework.Message;

namespace Framework.Queue
{
    /// <summary>
    /// Incoming messages: the socket thread and the local server enqueue, the main thread drains
    /// them into the dispatcher (SocketClient.Update).
    /// </summary>
    public class MessageQueue
    {
        public static readonly MessageQueue Instance = new MessageQueue();

        private ConcurrentQueue<MessageElement> _queue = new ConcurrentQueue<MessageElement>();

        public void Enqueue(MessageElement element)
        {
            _queue.Enqueue(element);
        }

        /// <summary>
        /// Returns null when the queue is empty.
        /// </summary>
        public MessageElement Dequeue()
        {
            MessageElement element;
            _queue.TryDequeue(out element);
            return element;
        }
    }
}

/*
 * Thread-safe FIFO of internal messages, shared through the static Instance. Producers call Offer;
 * a consumer calls Poll, which returns null instead of blocking when nothing is queued.
 */
using System.Collections.Generic;

namespace AsyncFramework
{
    public class SystemMessageQueue
    {
        private Queue<IInternalMessage> messageQueue = new Queue<IInternalMessage>();
        public static readonly SystemMessageQueue Instance = new SystemMessageQueue();
        public SystemMessageQueue()
        {

        }
   
        public void Offer(IInternalMessage internalMessage)
        {
            // Offer and Poll both lock on this object, so they never touch the underlying Queue at
            // the same time.
            lock (this)
            {
                messageQueue.Enqueue(internalMessage);
            }
        }

        public IInternalMessage Poll()
        {
            lock (this)
            {
                if (messageQueue.Count == 0)
                {
                    return null;
                }
                return messageQueue.Dequeue();
            }
        }

    }
}

using System;
using System.Collections.Generic;

namespace Framework.Message
{
    /// <summary>
    /// One callback per id; registering an id again replaces its callback.
    /// </summary>
    public class MessageDispatcher : Singleton<MessageDispatcher>
    {
        private Dictionary<int, Action<IMessage>> _callbacks = new Dictionary<int, Action<IMessage>>();

        public void RegistMessage(int msgId, Action<IMessage> callback)
        {
            _callbacks[msgId] = callback;
        }

        /// <summary>
        /// A message whose id has no callback is dropped.
        /// </summary>
        public void Dispatch(MessageElement msg)
        {
            Action<IMessage> callback;
            if (_callbacks.TryGetValue(msg.GetMessageId(), out callback))
            {
                callback(msg);
            }
        }
    }
}

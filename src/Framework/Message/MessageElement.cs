using Thrift.Protocol;

namespace Framework.Message
{
    /// <summary>
    /// One message and its id. Socket events (ClientMessage ids) carry no body.
    /// </summary>
    public class MessageElement : IMessage
    {
        private int _msgId;
        private TBase _body;

        public MessageElement(int msgId, TBase body)
        {
            _msgId = msgId;
            _body = body;
        }

        public int GetMessageId()
        {
            return _msgId;
        }

        public TBase GetMessageBody()
        {
            return _body;
        }
    }
}

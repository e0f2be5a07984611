using System;
using System.Buffers.Binary;
using System.IO;
using Communication;
using Framework.Message;
using Thrift.Protocol;

namespace Framework.Network
{
    /// <summary>
    /// Frame: int32 message id | int32 body length | body, big-endian; the body is the message in
    /// the compact protocol. Used by the client and by the stand-in server.
    /// </summary>
    public class GamePack_Thrift
    {
        public byte[] Pack(MessageElement msg)
        {
            byte[] body = ThriftSerialize.Serialize(msg.GetMessageBody());
            byte[] frame = new byte[8 + body.Length];
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(0), msg.GetMessageId());
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), body.Length);
            body.CopyTo(frame, 8);
            return frame;
        }

        /// <summary>
        /// Blocks until one whole frame is read; null when the stream ends.
        /// </summary>
        public MessageElement Unpack(Stream stream)
        {
            byte[] head = ReadBytes(stream, 8);
            if (head == null)
            {
                return null;
            }
            int msgId = BinaryPrimitives.ReadInt32BigEndian(head);
            byte[] body = ReadBytes(stream, BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(4)));
            if (body == null)
            {
                return null;
            }
            // An id without a message class (e.g. SCSyncDestroyRoom) comes without a body.
            Type type = ThriftMessageHelper.GetMessageType(msgId);
            TBase msg = null;
            if (type != null)
            {
                msg = (TBase)Activator.CreateInstance(type);
                ThriftSerialize.DeSerialize(msg, body);
            }
            return new MessageElement(msgId, msg);
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(bytes, read, count - read);
                if (n == 0)
                {
                    return null;
                }
                read += n;
            }
            return bytes;
        }
    }
}

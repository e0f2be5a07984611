using System;
using System.Net.Sockets;
using System.Threading;
using Framework.Message;
using Framework.Queue;

namespace Framework.Network
{
    /// <summary>
    /// TCP client. Connecting and receiving run on a background thread; received messages and
    /// socket events (ClientMessage ids) go through MessageQueue, and Update dispatches them on
    /// the calling (main) thread.
    /// </summary>
    public class SocketClient
    {
        private TcpClient _client;
        private NetworkStream _stream;
        private GamePack_Thrift _packer;

        public void Connect(string ip, int port, GamePack_Thrift packer)
        {
            TcpClient client = new TcpClient();
            _client = client;
            _packer = packer;
            Thread thread = new Thread(() => Run(client, ip, port));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run(TcpClient client, string ip, int port)
        {
            try
            {
                client.Connect(ip, port);
            }
            catch (Exception)
            {
                Post(ClientMessage.C_SOCKET_CONNECT_ERROR);
                return;
            }
            NetworkStream stream = client.GetStream();
            _stream = stream;
            Post(ClientMessage.C_SOCKET_CONNECTED);
            try
            {
                MessageElement msg;
                while ((msg = _packer.Unpack(stream)) != null)
                {
                    MessageQueue.Instance.Enqueue(msg);
                }
            }
            catch (Exception)
            {
            }
            // A connection closed by Disconnect is not reported.
            if (_client == client)
            {
                Post(ClientMessage.C_SOCKET_CLOSE);
            }
        }

        public void Disconnect()
        {
            if (_client != null)
            {
                _client.Close();
                _client = null;
                _stream = null;
            }
        }

        /// <summary>
        /// Not connected or a failed write posts C_SOCKET_SEND_FAILED.
        /// </summary>
        public void SendMsgToServer(MessageElement msg)
        {
            NetworkStream stream = _stream;
            if (stream == null)
            {
                Post(ClientMessage.C_SOCKET_SEND_FAILED);
                return;
            }
            byte[] frame = _packer.Pack(msg);
            try
            {
                stream.Write(frame, 0, frame.Length);
            }
            catch (Exception)
            {
                Post(ClientMessage.C_SOCKET_SEND_FAILED);
            }
        }

        /// <summary>
        /// The per-frame pump: every queued message, from the socket or the local server, is
        /// dispatched here.
        /// </summary>
        public void Update()
        {
            MessageElement msg;
            while ((msg = MessageQueue.Instance.Dequeue()) != null)
            {
                Singleton<MessageDispatcher>.Instance.Dispatch(msg);
            }
        }

        private static void Post(int msgId)
        {
            MessageQueue.Instance.Enqueue(new MessageElement(msgId, null));
        }
    }
}

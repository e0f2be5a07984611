/*
 * Routes outgoing Thrift messages either to an in-process Server or to a single TCP SocketClient
 * created with the manager. SendMsgToServer looks up the message type's request ID and drops types
 * that have none. When a local server exists and has a handler for the type, the message is
 * consumed there and never reaches the socket. CreateLocalServer must run before messages can be
 * diverted, and Update pumps the socket each frame.
 */
using System.Net.Sockets;
using UnityEngine;
using Framework.Message;
using Thrift.Protocol;

namespace Framework.Network
{
    public class NetworkManager : Singleton<NetworkManager>
    {

        private SocketClient _tcpSocket;
        public NetworkManager()
        {
            _tcpSocket = new SocketClient();
        }

        public void Connect(string ip, int port, ProtocolType type = ProtocolType.Tcp)
        {
            switch (type)
            {
                case ProtocolType.Tcp:
                    _tcpSocket.Connect(ip, port, new GamePack_Thrift());
                    break;
                case ProtocolType.Udp:
                    break;
            }
        }

        public void Disconnect()
        {
            _tcpSocket.Disconnect();
        }

        public void SendMsgToServer(TBase msgValue)
        {
            //注册时添加type  类定义文件Type.cs
            //自动生成时 进行添加
            int msgID;
            if (!ThriftMessageHelper.Get_REQ_MSG_ID().TryGetValue(msgValue.GetType(), out msgID))
            {
                Debug.LogError("can't encode msg " + msgValue.ToString());
                return;
            }

            // Messages that the local server has no handler for fall through to the TCP socket
            // below.
            if (_isServer)
            {
                if (_server.ProcessMsg(msgValue))
                {
                    return;
                }
            }

            
            _tcpSocket.SendMsgToServer(new MessageElement(msgID, msgValue));
        }

        public void Update()
        {
            if (_tcpSocket != null)
            {
                _tcpSocket.Update();
            }
        }

        private bool _isServer = false;
        private Server _server;

        public void CreateLocalServer()
        {
            _isServer = true;
            _server = new Server();
 
        }

        /// <summary>
        /// Must follow CreateLocalServer, because _server is used directly here.
        /// </summary>
        public void DestroyLocalServer()
        {
            _isServer = false;
            _server.Destroy();
            _server = null;
        }
    }
}

/*
 * Checks the client's network layer against itself and a loopback socket. The first test packs and
 * unpacks frames with GamePack_Thrift. The second plays the server's side of a TCP connection
 * while the test thread pumps the singleton NetworkManager, so that replies and socket events
 * reach handlers on the singleton MessageDispatcher. The third steps an IAsyncTask through
 * AsyncManager and SystemMessageQueue by hand. These singletons are shared with the other
 * Engine-collection tests, which xUnit runs one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AsyncFramework;
using AutoGen;
using Framework;
using Framework.Message;
using Framework.Network;
using Xunit;

namespace FishRun.Tests
{
    [Collection("Engine")]
    public class NetworkTests
    {
        [Fact]
        public void PackedMessageUnpacksUnderItsId()
        {
            ThriftMessageHelper.RegisterMessage();
            var packer = new GamePack_Thrift();
            var msg = new SCJoinRoom { Result = 1, RoomData = new RoomData { RoomId = 7, PlayerList = new List<RoomPlayerData> { new RoomPlayerData { UserId = 3, IsMaster = true } } } };
            byte[] frame = packer.Pack(new MessageElement(ThriftMessageHelper.GetMessageId(msg), msg));

            // The header is eight bytes: the id, then the body length, each as four big-endian
            // bytes. The expected array puts each value in the last byte of its word, so it
            // assumes an id and a body under 256.
            Assert.Equal(new byte[] { 0, 0, 0, (byte)MessageIdConstants.SCJoinRoom, 0, 0, 0, (byte)(frame.Length - 8) }, frame[..8]);
            var back = packer.Unpack(new MemoryStream(frame));
            // The SC reply comes back under CSCommand.JoinRoom, so a command and its reply share
            // one id value.
            Assert.Equal(CSCommand.JoinRoom, back.GetMessageId());
            Assert.Equal(3, ((SCJoinRoom)back.GetMessageBody()).RoomData.PlayerList[0].UserId);
            // An id without a message class comes without a body; a cut frame is the end of the stream.
            Assert.Null(packer.Unpack(new MemoryStream(new byte[] { 0, 0, 0, 14, 0, 0, 0, 0 })).GetMessageBody());
            Assert.Null(packer.Unpack(new MemoryStream(frame[..^1])));
            // Each handler waits under a CSCommand id for the SC message of that id.
            foreach (var field in typeof(CSCommand).GetFields())
                Assert.StartsWith("SC", ThriftMessageHelper.GetMessageType((int)field.GetValue(null)).Name);
        }

        [Fact]
        public void ServerReplyReachesItsHandlerThroughThePump()
        {
            ThriftMessageHelper.RegisterMessage();
            var received = new List<IMessage>();
            var dispatcher = Singleton<MessageDispatcher>.Instance;
            // Handlers collect, in arrival order, the connect event, the ping reply filed under
            // CSCommand.Ping, and the close event; the asserts at the end index into this list.
            dispatcher.RegistMessage(ClientMessage.C_SOCKET_CONNECTED, received.Add);
            dispatcher.RegistMessage(CSCommand.Ping, received.Add);
            dispatcher.RegistMessage(ClientMessage.C_SOCKET_CLOSE, received.Add);
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the client.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var network = Singleton<NetworkManager>.Instance;
            try
            {
                network.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                using (var server = listener.AcceptTcpClient())
                {
                    // Nothing is added to received except while Pump calls Update, so each Pump
                    // waits for the next expected dispatch.
                    Pump(received, 1);
                    network.SendMsgToServer(new CSPing { Tick = 42 });
                    var packer = new GamePack_Thrift();
                    var request = packer.Unpack(server.GetStream());
                    Assert.Equal(MessageIdConstants.CSPing, request.GetMessageId());
                    var echo = new SCPing { Tick = ((CSPing)request.GetMessageBody()).Tick };
                    byte[] reply = packer.Pack(new MessageElement(MessageIdConstants.SCPing, echo));
                    // The reply echoes the client's tick, so the 42 checked at the end proves the
                    // value went out and came back.
                    server.GetStream().Write(reply, 0, reply.Length);
                    Pump(received, 2);
                    // ExitBattleCommand sends over the same connection, and the server reads its
                    // frame before closing.
                    new ExitBattleCommand().Execute(null);
                    Assert.Equal(MessageIdConstants.CSExitBattle, packer.Unpack(server.GetStream()).GetMessageId());
                }
                // Leaving the using block closes the server's socket, which the client reports as
                // C_SOCKET_CLOSE on the next pumps.
                Pump(received, 3);

                Assert.Equal(ClientMessage.C_SOCKET_CONNECTED, ((MessageElement)received[0]).GetMessageId());
                Assert.Equal(42, ((SCPing)((MessageElement)received[1]).GetMessageBody()).Tick);
                Assert.Equal(ClientMessage.C_SOCKET_CLOSE, ((MessageElement)received[2]).GetMessageId());
            }
            finally
            {
                // Disconnect and Stop run even after a failed assert, so the singleton
                // NetworkManager and the port are not left open for later tests.
                network.Disconnect();
                listener.Stop();
            }
        }

        // The per-frame pump, run until count messages are dispatched or five seconds pass.
        private static void Pump(List<IMessage> received, int count)
        {
            // 500 turns of about 10 ms make the five seconds; the Assert.Equal afterwards also
            // fails if more than count messages arrived.
            for (int i = 0; i < 500 && received.Count < count; i++)
            {
                Singleton<NetworkManager>.Instance.Update();
                Thread.Sleep(10);
            }
            Assert.Equal(count, received.Count);
        }

        /// <summary>
        /// Records the thread each of the three steps ran on; the returned states chain Before to
        /// Do to After to Done.
        /// </summary>
        private class StepTask : IAsyncTask
        {
            public Thread Before, Do, After;
            public AsyncState BeforeAsyncTask() { Before = Thread.CurrentThread; return AsyncState.DoAsync; }
            public AsyncState DoAsyncTask() { Do = Thread.CurrentThread; return AsyncState.AfterAsync; }
            public AsyncState AfterAsyncTask() { After = Thread.CurrentThread; return AsyncState.Done; }
        }

        [Fact]
        public void AsyncTaskStepsRunOnTheirThreads()
        {
            var task = new StepTask();
            // ExecuteAsyncTask runs BeforeAsyncTask at once on the calling thread, as the next
            // assert checks.
            AsyncManager.Instance.ExecuteAsyncTask(task);
            Assert.Same(Thread.CurrentThread, task.Before);
            // One turn of Program.Run's loop at a time, on this thread.
            for (int i = 0; i < 500 && task.After == null; i++)
            {
                var message = SystemMessageQueue.Instance.Poll() as AsyncTaskMessage;
                if (message != null)
                {
                    // The DoAsync step never comes back through the queue; only the states after
                    // it are handed to this thread.
                    Assert.NotEqual(AsyncState.DoAsync, message.State);
                    AsyncManager.Instance.ExecuteAsyncTask(message.State, message.AsyncTask);
                }
                Thread.Sleep(10);
            }

            // DoAsyncTask ran on a background thread, while AfterAsyncTask ran here because this
            // thread executed the polled message.
            Assert.True(task.Do.IsBackground);
            Assert.Same(Thread.CurrentThread, task.After);
        }
    }
}

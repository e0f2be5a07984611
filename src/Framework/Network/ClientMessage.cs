/*
 * Assigns consecutive socket event IDs starting at 5000, in declaration order: close 5000, timeout
 * 5001, connected 5002, connect error 5003, send failed 5004.
 */
namespace Framework.Network
{
    public class ClientMessage
    {
        static int startIndex = 5000;
        public static readonly int C_SOCKET_CLOSE = startIndex++;
        public static readonly int C_SOCKET_TIMEOUT = startIndex++;
        public static readonly int C_SOCKET_CONNECTED = startIndex++;
        public static readonly int C_SOCKET_CONNECT_ERROR =startIndex++;
        public static readonly int C_SOCKET_SEND_FAILED = startIndex++;
    }
}

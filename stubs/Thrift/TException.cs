// Replacement for the Thrift 0.9.3 C# runtime: the exceptions.
using System;

namespace Thrift
{
    public class TException : Exception
    {
        public TException(string message) : base(message) { }
    }
}

namespace Thrift.Protocol
{
    public class TProtocolException : TException
    {
        public const int INVALID_DATA = 1;
        public const int DEPTH_LIMIT = 6;

        public TProtocolException(int type, string message = null) : base(message)
        {
            Type = type;
        }

        public int Type { get; private set; }
    }
}

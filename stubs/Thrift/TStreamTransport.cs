// Replacement for the Thrift 0.9.3 C# runtime: the byte transport over two streams.
using System.IO;

namespace Thrift.Transport
{
    public class TStreamTransport
    {
        private Stream inputStream;
        private Stream outputStream;

        public TStreamTransport(Stream inputStream, Stream outputStream)
        {
            this.inputStream = inputStream;
            this.outputStream = outputStream;
        }

        public void ReadAll(byte[] buf, int off, int len)
        {
            // When the input runs out, this stub throws EndOfStreamException, where Thrift's
            // ReadAll throws a TTransportException.
            inputStream.ReadExactly(buf, off, len);
        }

        public void Write(byte[] buf, int off, int len)
        {
            outputStream.Write(buf, off, len);
        }
    }
}

/*
 * Converts Thrift objects to and from byte arrays with the compact protocol over an in-memory
 * stream; encoding copies the written bytes out, and decoding fills a caller-supplied object.
 */
using UnityEngine;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;

namespace Communication
{
    public class ThriftSerialize
    {
        public static byte[] Serialize(TBase tbase)
        {
            if (tbase == null)
            {
                return null;
            }
            using (Stream stream = new MemoryStream(64))
            {
                var streamTransport = new TStreamTransport(null, stream);
                TProtocol binMsg = new TCompactProtocol(streamTransport);
                tbase.Write(binMsg);
                byte[] arry = new byte[stream.Length];
                // Rewind first, or Read starts at the end and copies nothing.
                stream.Position = 0;
                stream.Read(arry, 0, arry.Length);
                return arry;
            }
        }

        /// <summary>
        /// Fills the given object in place; null arguments return without change.
        /// </summary>
        public static void DeSerialize(TBase tbase, byte[] bytes)
        {
            if (tbase == null || bytes == null)
            {
                return;
            }
            using (Stream stream = new MemoryStream(64))
            {
                stream.Write(bytes, 0, bytes.Length);
                // Rewind so the protocol reads from the first byte written.
                stream.Position = 0;
                var streamTransport = new TStreamTransport(stream, null);
                TProtocol binMsg = new TCompactProtocol(streamTransport);
                tbase.Read(binMsg);
            }
        }
    }
}

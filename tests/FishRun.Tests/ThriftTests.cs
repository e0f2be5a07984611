/*
 * One test sends a config table and a frame message through ThriftSerialize and back, checking
 * that the fields survive the round trip and pinning the frame's first encoded bytes.
 */
using System.Collections.Generic;
using AutoGen;
using Communication;
using Config;
using Xunit;

namespace FishRun.Tests
{
    public class ThriftTests
    {
        [Fact]
        public void ThriftSerializeRoundTripsTablesAndFrames()
        {
            var table = new ItemConfigTable { Table = new Dictionary<int, ItemConfig> { { 7, new ItemConfig { Id = 7, ModelName = "Models/Item", MaxSpeed = 2.5 } } } };
            var back = new ItemConfigTable();
            // DeSerialize fills the instance it is given in place.
            ThriftSerialize.DeSerialize(back, ThriftSerialize.Serialize(table));
            Assert.Equal("Models/Item", back.Table[7].ModelName);
            Assert.Equal(2.5, back.Table[7].MaxSpeed);

            var frame = new SCFrame { FrameData = new List<FrameData> { new FrameData { FrameIndex = 300, CommandList = new List<byte[]> { new byte[] { 1, 2 } } } } };
            // Only the first five bytes are pinned; the rest holds the command list, checked after
            // the round trip.
            var bytes = ThriftSerialize.Serialize(frame);
            // field 10 (list): 0xA9; one struct: 0x1C; FrameIndex field 10 (i32): 0xA5; 300 zigzag: D8 04
            Assert.Equal(new byte[] { 0xA9, 0x1C, 0xA5, 0xD8, 0x04 }, bytes[..5]);
            var frameBack = new SCFrame();
            ThriftSerialize.DeSerialize(frameBack, bytes);
            Assert.Equal(new byte[] { 1, 2 }, frameBack.FrameData[0].CommandList[0]);
        }
    }
}

/*
 * Checks how boxcntrl maps its 30-byte frame: bytes 1 to 30 come back unchanged, and two-byte
 * fields read little-endian, so bytes 2 and 3 give com_error 0x0302. The theory checks that
 * getBaud keeps only baud_fifo's low five bits.
 */
using System.Linq;
using Xunit;

namespace cs26_cs_terminal.Tests
{
    public class BoxcntrlTests
    {
        [Fact]
        public void FrameRoundTripsWithLittleEndianFields()
        {
            byte[] frame = Enumerable.Range(1, 30).Select(i => (byte)i).ToArray();
            var box = new boxcntrl(frame);
            Assert.Equal(frame, box.getBytes());
            Assert.Equal(1, box.zero1);
            Assert.Equal(0x0302, box.com_error);
            Assert.Equal(0x0A, box.baud_fifo);
            Assert.Equal(0x0B, box.bits);
            Assert.Equal(0x1B1A, box.hs_flags);
            Assert.Equal(0x1D1C, box.f_flags);
            Assert.Equal(30, box.zero2);
        }

        [Theory]
        [InlineData(0xC3, boxcntrl.baudTable.b9600)]
        [InlineData(0x10, boxcntrl.baudTable.b110)]
        public void GetBaudKeepsTheLowFiveBits(byte baudFifo, boxcntrl.baudTable expected)
        {
            // For example, 0xC3 & 0x1F leaves 0x03, and 0x10 stays 0x10.
            var box = new boxcntrl(new byte[30]) { baud_fifo = baudFifo };
            Assert.Equal(expected, box.getBaud());
        }
    }
}

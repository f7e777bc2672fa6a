/*
 * Tests the byte reading and writing helpers on BinaryReader and BinaryWriter, the corner
 * normalising in CDRBox and the embedded CMYK profile. Each assertion reads through a fresh Reader
 * over a small in-memory array, so no stream position carries over from one read to the next.
 * Values come back little-endian by default and big-endian when true is passed.
 */
using System.IO;
using System.Text;
using ralvarex.cdr;
using Xunit;

namespace ralvarex.tests
{
    public class CdrTests
    {
        static BinaryReader Reader(params byte[] bytes)
        {
            return new BinaryReader(new MemoryStream(bytes));
        }

        [Fact]
        public void Reads_LittleAndBigEndian()
        {
            var bytes = new byte[] { 0x12, 0x34, 0x56, 0x78 };
            Assert.Equal(0x12, Reader(bytes).ReadU8());
            // Bytes 12 34 read as 0x3412 by default, with the first byte low; passing true makes
            // the first byte high and gives 0x1234.
            Assert.Equal(0x3412, Reader(bytes).ReadU16());
            Assert.Equal(0x1234, Reader(bytes).ReadU16(true));
            Assert.Equal(0x78563412u, Reader(bytes).ReadU32());
            Assert.Equal(0x12345678u, Reader(bytes).ReadU32(true));
        }

        [Fact]
        public void ReadU64_ReadsAll64Bits()
        {
            var bytes = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            Assert.Equal(0x0807060504030201ul, Reader(bytes).ReadU64());
            Assert.Equal(0x0102030405060708ul, Reader(bytes).ReadU64(true));
        }

        [Fact]
        public void SignedReads_KeepTheBitPattern()
        {
            // FF FF is -1 as a 16-bit two's complement value, so the signed reads keep the bit
            // pattern.
            Assert.Equal(-1, Reader(0xFF, 0xFF).ReadS16());
            Assert.Equal(-1, Reader(0xFF, 0xFF, 0xFF, 0xFF).ReadS32(true));
        }

        [Fact]
        public void ReadCutShortAtTheEnd_LeavesTheMissingBytesZero()
        {
            var input = Reader(0xAB);
            // Only one byte is there, so 0xAB fills the low byte, the missing high byte stays
            // zero, and the read does not throw.
            Assert.Equal(0x00AB, input.ReadU16());
            Assert.True(input.IsEnd());
        }

        [Fact]
        public void PositionHelpers_FollowTheStream()
        {
            var input = Reader(1, 2, 3, 4, 5);
            // Seek returns the new position, 3, which leaves two of the five bytes.
            Assert.Equal(3, input.Seek(3, SeekOrigin.Begin));
            Assert.Equal(3, input.Tell());
            Assert.Equal(2ul, input.getRemainingLength());
            Assert.False(input.IsEnd());
            input.Seek(0, SeekOrigin.End);
            Assert.True(input.IsEnd());
        }

        [Fact]
        public void Writer_WritesLittleEndian()
        {
            var bytes = new MemoryStream();
            var output = new BinaryWriter(bytes);
            output.WriteU16(0x1234);
            output.WriteU32(0x12345678);
            // Both -1 and 0xFFFFFFFE go out as four little-endian bytes of their bit pattern.
            output.WriteU32(-1);
            output.WriteU32(0xFFFFFFFEu);
            Assert.Equal(new byte[] { 0x34, 0x12, 0x78, 0x56, 0x34, 0x12, 0xFF, 0xFF, 0xFF, 0xFF, 0xFE, 0xFF, 0xFF, 0xFF },
                bytes.ToArray());
        }

        [Fact]
        public void CDRBox_NormalisesItsCorners()
        {
            // Corners (10,5) and (2,8) give MinX 2 and MinY 5, with Width 10-2=8 and Height 8-5=3.
            var box = new CDRBox(10, 5, 2, 8);
            Assert.Equal(new[] { 2.0, 5, 8, 3 }, new[] { box.MinX, box.MinY, box.Width, box.Height });
        }

        [Fact]
        public void CMYK_icc_IsTheEmbeddedCmykProfile()
        {
            var icc = CDRColorProfiles.CMYK_icc;
            // An ICC profile header holds the colour space signature at byte 16 and the signature
            // acsp at byte 36.
            Assert.Equal("CMYK", Encoding.ASCII.GetString(icc, 16, 4));
            Assert.Equal("acsp", Encoding.ASCII.GetString(icc, 36, 4));
        }
    }
}

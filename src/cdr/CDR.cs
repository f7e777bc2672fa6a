/*
 * Extension methods that read and write fixed-width integers on a BinaryReader or BinaryWriter.
 * Each read call chooses its byte order, and writes are always little-endian. The reader helpers
 * also report position, seek, detect the end and count remaining bytes by calling the underlying
 * stream directly, so they share its one cursor with every other reader of that stream.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ralvarex.cdr
{
    public static class BinaryReaderHelper
    {
        public static bool IsEnd(this BinaryReader input)
        {
            // True once the position reaches or passes the length, so a position seeked beyond the
            // end also counts as the end.
            return input.BaseStream.Position >= input.BaseStream.Length;
        }

        public static long Seek(this BinaryReader input, long offset, SeekOrigin origin)
        {
            return input.BaseStream.Seek(offset, origin);
        }

        public static long Tell(this BinaryReader input)
        {
            return input.BaseStream.Position;
        }


        /// <summary>
        /// The bigEndian flag is accepted only to match the other readers' signatures; a single
        /// byte has no byte order.
        /// </summary>
        public static byte ReadU8(this BinaryReader input, bool bigEndian = false)
        {
            return input.ReadByte();
        }

        public static UInt16 ReadU16(this BinaryReader input, bool bigEndian = false)
        {
            byte[] buf = new byte[2];
            input.Read(buf, 0, 2);
            // For the bytes 01 02, big-endian gives 0x0102 and little-endian gives 0x0201.
            if (bigEndian)
                return (UInt16)((buf[1] << 0) | (buf[0] << 8));
            else
                return (UInt16)((buf[0] << 0) | (buf[1] << 8));
        }

        public static UInt32 ReadU32(this BinaryReader input, bool bigEndian = false)
        {
            byte[] buf = new byte[4];
            input.Read(buf, 0, 4);
            if (bigEndian)
                return (UInt32)((buf[3] << 0) | (buf[2] << 8) | (buf[1] << 16) | (buf[0] << 24));
            else
                return (UInt32)((buf[0] << 0) | (buf[1] << 8) | (buf[2] << 16) | (buf[3] << 24));
        }

        public static UInt64 ReadU64(this BinaryReader input, bool bigEndian = false)
        {
            byte[] buf = new byte[8];
            input.Read(buf, 0, 8);
            if (bigEndian)
                return
                    ((uint)buf[7] << 0) | ((uint)buf[6] << 8) | ((uint)buf[5] << 16) | ((uint)buf[4] << 24) |
                    ((ulong)buf[3] << 32) | ((ulong)buf[2] << 40) | ((ulong)buf[1] << 48) | ((ulong)buf[0] << 56);
            else
                return
                    ((uint)buf[0] << 0) | ((uint)buf[1] << 8) | ((uint)buf[2] << 16) | ((uint)buf[3] << 24) |
                    ((ulong)buf[4] << 32) | ((ulong)buf[5] << 40) | ((ulong)buf[6] << 48) | ((ulong)buf[7] << 56);
        }

        public static Int16 ReadS16(this BinaryReader input, bool bigEndian = false)
        {
            // Reinterprets the bits rather than checking the range, so 0xFFFF gives -1.
            return (Int16)input.ReadU16(bigEndian);
        }

        public static Int32 ReadS32(this BinaryReader input, bool bigEndian = false)
        {
            return (Int32)input.ReadU32(bigEndian);
        }


        public static ulong getRemainingLength(this BinaryReader input)
        {
            // The number of bytes between the current position and the stream length.
            return (ulong)(input.BaseStream.Length - input.BaseStream.Position);
        }
    }

    public static class BinaryWriterHelper
    {
        /// <summary>
        /// Writes the low 16 bits, least significant byte first, and drops any higher bits, so
        /// 0x12345 is written as 45 23.
        /// </summary>
        public static void WriteU16(this BinaryWriter buffer, int value)
        {
            buffer.Write((byte)((value >> 0) & 0xff));
            buffer.Write((byte)((value >> 8) & 0xff));
        }

        public static void WriteU32(this BinaryWriter buffer, uint value)
        {
            // Reinterprets the uint as an int, so the same four bytes are written.
            WriteU32(buffer, (int)value);
        }

        public static void WriteU32(this BinaryWriter buffer, int value)
        {
            // Little-endian order, so 0x11223344 is written as 44 33 22 11.
            buffer.Write((byte)((value >> 0) & 0xff));
            buffer.Write((byte)((value >> 8) & 0xff));
            buffer.Write((byte)((value >> 16) & 0xff));
            buffer.Write((byte)((value >> 24) & 0xff));
        }
    }
}

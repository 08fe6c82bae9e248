/*
 * Serialises a 3-byte record, WhiteTemp as a little-endian UInt16 followed by Address as one byte,
 * and reads it back in the same order.
 */
using System;
using System.IO;
using MaterialButton.Devices.Common;

namespace MaterialButton
{
    public class CS081_BeallitasPacket : APacket
    {
        private static byte SIZE = 3;

        public CS081_BeallitasPacket()
        {
            // These defaults encode as 0x80 0x00 0xFF. A WhiteTemp above 65535 keeps only its low
            // 16 bits.
            WhiteTemp = 128;
            Address = 0xFF;
        }

        public int WhiteTemp { get; set; }
        public int Address { get; set; }

        public override byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream(SIZE))
            {
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((UInt16)WhiteTemp);
                bw.Write((byte)Address);
                bw.Flush();

                return ms.GetBuffer();
            }
        }

        /// <summary>
        /// Short data throws EndOfStreamException.
        /// </summary>
        public override void FromBytes(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryReader br = new BinaryReader(ms);
                WhiteTemp = br.ReadUInt16();
                Address = br.ReadByte();
            }
        }

    }
}

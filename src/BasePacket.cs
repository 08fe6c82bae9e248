/*
 * Frames one command as a command byte, a UInt16 length and the data bytes, written and read
 * little-endian.
 */
using System;
using System.IO;

namespace MaterialButton
{
    public class BasePacket
    {
        private static byte SIZE = 3;

        public byte Parancs;
        public UInt16 Hossz;
        public byte[] Adat;

        public BasePacket()
        {
            Adat = new byte[0];
        }

        /// <summary>
        /// Hossz comes from adat, so a 5-byte array gives Hossz 5 and a 3+5 = 8-byte frame. A null
        /// adat throws.
        /// </summary>
        public BasePacket(byte parancs, byte[] adat)
        {
            Parancs = parancs;
            Hossz = (UInt16)adat.Length;
            Adat = adat;
        }

        public byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream(SIZE + Adat.Length))
            {
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write(Parancs);
                // Hossz is written as stored, not recomputed from Adat. After assigning Adat
                // directly, Hossz must be updated to match or the frame's length field disagrees
                // with its data.
                bw.Write(Hossz);
                bw.Write(Adat);

                bw.Flush();
                return ms.GetBuffer();
            }
        }
        public void FromBytes(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryReader br = new BinaryReader(ms);
                Parancs = br.ReadByte();
                Hossz = br.ReadUInt16();
                Adat = br.ReadBytes(Hossz);
            }
        }
    }
}

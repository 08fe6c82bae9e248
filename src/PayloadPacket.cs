/*
 * Splits a byte buffer into records. The buffer holds a count byte, then for each record a command
 * byte, a little-endian UInt16 length and that many data bytes, each wrapped in a BasePacket.
 */
using System.IO;

namespace MaterialButton
{
    public class PayloadPacket
    {
        public byte RekordSzam;
        public BasePacket[] PacketArray;

        public PayloadPacket()
        {
            PacketArray = new BasePacket[0];
        }

        public void FromBytes(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryReader br = new BinaryReader(ms);
                RekordSzam = br.ReadByte();
                PacketArray = new BasePacket[RekordSzam];

                for (int i = 0; i < RekordSzam; i++)
                {
                    byte parancs = br.ReadByte();
                    ushort length = br.ReadUInt16();
                        // ReadBytes returns fewer bytes when data runs out, and BasePacket takes
                        // its Hossz from the bytes actually read. A missing command or length byte
                        // throws EndOfStreamException.
                        byte[] ad = br.ReadBytes(length);

                    BasePacket packet = new BasePacket(parancs, ad);
                    PacketArray[i] = packet;
                }
            }
        }
    }
}

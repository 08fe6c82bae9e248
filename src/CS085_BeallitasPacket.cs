/*
 * Converts a 27-byte settings record with a shared header (touch sense, save state, 4-byte
 * password, available) followed by two-element arrays. For each array ToBytes writes index 0 then
 * index 1 as one byte each, and it ends with the two Timer values as little-endian UInt16s.
 * FromBytes reads back in the identical order, so the methods and SIZE must change together.
 */
using System.IO;
using MaterialButton.Devices.Common;

namespace MaterialButton
{

    public class CS085_BeallitasPacket : APacket
    {
        /// <summary>
        /// The record is 7 header bytes + 8 pairs of single bytes + 2×2 timer bytes = 27.
        /// </summary>
        private static byte SIZE = 27;

        public CS085_BeallitasPacket()
        {
            TouchSense = 8;
            SaveState = 1;
            Passwd = 0xFFFFFFFF;
            Available = 0;
            // Every array starts with exactly two elements. Both methods index only [0] and [1],
            // so an array assigned later needs at least two elements or indexing throws, and any
            // extra elements are ignored.
            Mode = new [] { 0, 0 };
            TurnOffDuty = new[] { 0, 0 };
            DimmingMinDuty = new[] { 1, 1 };
            DimmingMaxDuty = new[] { 100, 100 };
            DimmingTime = new[] { 5, 5 };
            SwitchingTime = new[] { 0, 0 };
            ControllerOn = new[] { 0, 0 };
            Address = new[] { 255, 255 };
            Timer = new[] { 0, 0 };

        }

        public int TouchSense { get; set; }
        public int SaveState { get; set; }
        public uint Passwd { get; set; }
        public int Available { get; set; }
        public int[] Mode { get; set; }
        public int[] TurnOffDuty { get; set; }
        public int[] DimmingMinDuty { get; set; }
        public int[] DimmingMaxDuty { get; set; }
        public int[] DimmingTime { get; set; }
        public int[] SwitchingTime { get; set; }
        public int[] ControllerOn { get; set; }
        public int[] Address { get; set; }
        public int[] Timer { get; set; }

        public override byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream(SIZE))
            {
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((byte)TouchSense);
                bw.Write((byte)SaveState);
                bw.Write(Passwd);
                bw.Write((byte)Available);
                // Values are cut to their low byte, so a Mode of 257 goes out as 1. Timer entries
                // keep their low 16 bits, so 65536 becomes 0.
                bw.Write((byte)Mode[0]);
                bw.Write((byte)Mode[1]);
                bw.Write((byte)TurnOffDuty[0]);
                bw.Write((byte)TurnOffDuty[1]);
                bw.Write((byte)DimmingMinDuty[0]);
                bw.Write((byte)DimmingMinDuty[1]);
                bw.Write((byte)DimmingMaxDuty[0]);
                bw.Write((byte)DimmingMaxDuty[1]);
                bw.Write((byte)DimmingTime[0]);
                bw.Write((byte)DimmingTime[1]);
                bw.Write((byte)SwitchingTime[0]);
                bw.Write((byte)SwitchingTime[1]);
                bw.Write((byte)ControllerOn[0]);
                bw.Write((byte)ControllerOn[1]);
                bw.Write((byte)Address[0]);
                bw.Write((byte)Address[1]);
                bw.Write((ushort)Timer[0]);
                bw.Write((ushort)Timer[1]);
                bw.Flush();

                return ms.GetBuffer();
            }
        }

        /// <summary>
        /// Writes into the arrays already held rather than creating new ones, so any caller holding
        /// a reference sees the new values. Fewer than 27 bytes throws EndOfStreamException.
        /// </summary>
        public override void FromBytes(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryReader br = new BinaryReader(ms);
                TouchSense = br.ReadByte();
                SaveState = br.ReadByte();
                Passwd = br.ReadUInt32();
                Available = br.ReadByte();
                Mode[0] = br.ReadByte();
                Mode[1] = br.ReadByte();
                TurnOffDuty[0] = br.ReadByte();
                TurnOffDuty[1] = br.ReadByte();
                DimmingMinDuty[0] = br.ReadByte();
                DimmingMinDuty[1] = br.ReadByte();
                DimmingMaxDuty[0] = br.ReadByte();
                DimmingMaxDuty[1] = br.ReadByte();
                DimmingTime[0] = br.ReadByte();
                DimmingTime[1] = br.ReadByte();
                SwitchingTime[0] = br.ReadByte();
                SwitchingTime[1] = br.ReadByte();
                ControllerOn[0] = br.ReadByte();
                ControllerOn[1] = br.ReadByte();
                Address[0] = br.ReadByte();
                Address[1] = br.ReadByte();
                Timer[0] = br.ReadUInt16();
                Timer[1] = br.ReadUInt16();
            }
        }
    }
}

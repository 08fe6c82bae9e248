/*
 * Converts a 17-byte settings record to and from bytes. ToBytes and FromBytes walk the same field
 * order: touch sense, save state, the 4-byte password, available, mode, the duty and timing bytes,
 * controller flag, address, and finally a 2-byte timer. Multi-byte fields are little-endian, and
 * reordering one method without the other corrupts every later field.
 */
using System;
using System.IO;
using MaterialButton.Devices.Common;

namespace MaterialButton
{

    public class CS084_BeallitasPacket : APacket
    {
        /// <summary>
        /// The record is 11 one-byte fields + 4 + 2 = 17 bytes. ToBytes returns GetBuffer, so a
        /// larger capacity would add zero bytes to the end of the result.
        /// </summary>
        private static byte SIZE = 17;

        public CS084_BeallitasPacket()
        {
            TouchSense = 8;
            SaveState = 1;
            // Sent as four 0xFF bytes.
            Passwd = 0xFFFFFFFF;
            Available = 0;
            Mode = 0;
            TurnOffDuty = 0;
            DimmingMinDuty = 1;
            DimmingMaxDuty = 100;
            DimmingTime = 5;
            SwitchingTime = 0;
            ControllerOn = 0;
            Address = 255;
            Timer = 0;
        }

        public int TouchSense { get; set; }
        public int SaveState { get; set; }
        public uint Passwd { get; set; }
        public int Available { get; set; }
        public int Mode { get; set; }
        public int TurnOffDuty { get; set; }
        public int DimmingMinDuty { get; set; }
        public int DimmingMaxDuty { get; set; }
        public int DimmingTime { get; set; }
        public int SwitchingTime { get; set; }
        public int ControllerOn { get; set; }
        public int Address { get; set; }
        public int Timer { get; set; }

        public override byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream(SIZE))
            {
                BinaryWriter bw = new BinaryWriter(ms);
                // Each int is cut to its low byte, so DimmingTime 260 goes out as 4. Timer keeps
                // only its low 16 bits.
                bw.Write((byte)TouchSense);
                bw.Write((byte)SaveState);
                bw.Write((UInt32)Passwd);
                bw.Write((byte)Available);
                bw.Write((byte)Mode);
                bw.Write((byte)TurnOffDuty);
                bw.Write((byte)DimmingMinDuty);
                bw.Write((byte)DimmingMaxDuty);
                bw.Write((byte)DimmingTime);
                bw.Write((byte)SwitchingTime);
                bw.Write((byte)ControllerOn);
                bw.Write((byte)Address);
                // Timer comes last here, after Address, whereas the 21-byte record writes its
                // timer before the trailing bytes.
                bw.Write((UInt16)Timer);
                bw.Flush();

                return ms.GetBuffer();
            }
        }

        public override void FromBytes(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                // Fewer than 17 bytes throws EndOfStreamException, and bytes after the Timer are
                // ignored.
                BinaryReader br = new BinaryReader(ms);
                TouchSense = br.ReadByte();
                SaveState = br.ReadByte();
                Passwd = br.ReadUInt32();
                Available = br.ReadByte();
                Mode = br.ReadByte();
                TurnOffDuty = br.ReadByte();
                DimmingMinDuty = br.ReadByte();
                DimmingMaxDuty = br.ReadByte();
                DimmingTime = br.ReadByte();
                SwitchingTime = br.ReadByte();
                ControllerOn = br.ReadByte();
                Address = br.ReadByte();
                Timer = br.ReadUInt16();
            }
        }
    }
}

/*
 * Models a 21-byte settings record and converts it to and from bytes. ToBytes writes the
 * properties in declaration order with BinaryWriter, so multi-byte fields go low byte first.
 * FromBytes reads them back in exactly the same order, so the two methods and SIZE must always
 * change together.
 */
using System;
using System.IO;
using MaterialButton.Devices.Common;

namespace MaterialButton
{
    public class CS097_BeallitasPacket : APacket
    {
        public CS097_BeallitasPacket()
        {
            // With these defaults ColorRed, ColorGreen and ColorBlue are each sent as the bytes
            // 0x00 0x01, and Passwd is sent as four 0xFF bytes.
            MotionSense = 17;
            SaveState = 1;
            Passwd = 0xFFFFFFFF;
            Available = 0;
            TurnOffDuty = 0;
            TurnOnDuty = 100;
            SwitchingTime = 0;
            ColorRed = 256;
            ColorGreen = 256;
            ColorBlue = 256;
            Timer = 0;
            TimerMode = 0;
            ControllerOn = 0;
            Address = 255;
        }

        /// <summary>
        /// The byte count is 1+1+4+4×1+4×2+3×1 = 21. ToBytes returns GetBuffer, the stream's
        /// internal array, so a larger capacity here would pad the result with zero bytes.
        /// </summary>
        private static readonly byte SIZE = 21;

        public int MotionSense { get; set; }
        public int SaveState { get; set; }
        public uint Passwd { get; set; }
        public int Available { get; set; }
        public int TurnOffDuty { get; set; }
        public int TurnOnDuty { get; set; }
        public int SwitchingTime { get; set; }
        public UInt16 ColorRed { get; set; }
        public UInt16 ColorGreen { get; set; }
        public UInt16 ColorBlue { get; set; }
        public UInt16 Timer { get; set; }
        public int TimerMode { get; set; }
        public int ControllerOn { get; set; }
        public int Address { get; set; }

        public override byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream(SIZE))
            {
                BinaryWriter bw = new BinaryWriter(ms);
                // Each int is cut to its low byte in the default unchecked context, so a
                // MotionSense of 300 is sent as 44.
                bw.Write((byte)MotionSense);
                bw.Write((byte)SaveState);
                bw.Write((UInt32)Passwd);
                bw.Write((byte)Available);
                bw.Write((byte)TurnOffDuty);
                bw.Write((byte)TurnOnDuty);
                bw.Write((byte)SwitchingTime);
                bw.Write((UInt16)ColorRed);
                bw.Write((UInt16)ColorGreen);
                bw.Write((UInt16)ColorBlue);
                // Timer, like the colour fields, is written as two bytes, low byte first: 600
                // becomes 0x58 0x02.
                bw.Write((UInt16)Timer);
                bw.Write((byte)TimerMode);
                bw.Write((byte)ControllerOn);
                bw.Write((byte)Address);
                
                bw.Flush();
                return ms.GetBuffer();
            }
        }

        public override void FromBytes(byte[] data)
        {
            // Fewer than 21 bytes in data makes a read throw EndOfStreamException. Bytes after
            // Address are ignored.
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryReader br = new BinaryReader(ms);
                MotionSense = br.ReadByte();
                SaveState = br.ReadByte();
                Passwd = br.ReadUInt32();
                Available = br.ReadByte();
                TurnOffDuty = br.ReadByte();
                TurnOnDuty = br.ReadByte();
                SwitchingTime = br.ReadByte();
                ColorRed = br.ReadUInt16();
                ColorGreen = br.ReadUInt16();
                ColorBlue = br.ReadUInt16();
                Timer = br.ReadUInt16();
                TimerMode = br.ReadByte();
                ControllerOn = br.ReadByte();
                Address = br.ReadByte();
            }
        }
    }
}

/*
 * Decodes a 22-byte identity record read little-endian in field order: device type, four hardware
 * version parts, software version, six time parts, build, then id. GyartsasiDatum and Hardver
 * expose the stored fields as a date and a dotted version string.
 */
using System;
using System.IO;

namespace MaterialButton
{
    public class IDPacket
    {
        /// <summary>
        /// 0x16 is 22, the number of bytes FromBytes consumes: 2+2+3×1+1+6×1+4+4.
        /// </summary>
        static byte SIZE = 0x16;

        public UInt16 EszkozTipus;

        public UInt16 PanelFoszam;
        public byte PanelAlverzio1;
        public byte PanelAlverzio2;
        public byte PanelBeultetesVerzio;

        public byte SzoftverVerzio;
        public byte Ev;
        public byte Honap;
        public byte Nap;
        public byte Ora;
       
        public byte Perc;
        public byte Masodperc;
        public UInt32 Build;
        public UInt32 Id;

        public DateTime GyartsasiDatum
        {
            get
            {
                // Ev is added to 2000 to form the year. Impossible parts, such as Honap 0, make
                // the constructor throw, and DateTime.MinValue is returned instead.
                try
                {
                    return new DateTime(Ev + 2000, Honap, Nap, Ora, Perc, Masodperc);
                }
                catch { return DateTime.MinValue; }
            }
        }

        public string Hardver
        {
            get
            {
                return string.Format("{0}.{1}.{2}.{3}", PanelFoszam, PanelAlverzio1, PanelAlverzio2, PanelBeultetesVerzio);
            }
        }
        public void FromBytes(byte[] data)
        {
            // Fewer than 22 bytes throws EndOfStreamException, and bytes after Id are ignored.
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryReader br = new BinaryReader(ms);
                EszkozTipus = br.ReadUInt16();
                
                PanelFoszam = br.ReadUInt16();
                PanelAlverzio1 = br.ReadByte();
                PanelAlverzio2 = br.ReadByte();
                PanelBeultetesVerzio = br.ReadByte();

                SzoftverVerzio = br.ReadByte();
                Ev = br.ReadByte();
                Honap = br.ReadByte();
                Nap = br.ReadByte();
                Ora = br.ReadByte();
                Perc = br.ReadByte();
                Masodperc = br.ReadByte();
                Build = br.ReadUInt32();
                Id = br.ReadUInt32();
            }
        }

    }
}

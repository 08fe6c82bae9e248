using System;
using System.IO;

namespace MaterialButton
{
    /// <summary>
    /// Serialises one UInt32 password as 4 little-endian bytes. The default 0xFFFFFFFF yields four
    /// 0xFF bytes, and 0x01020304 yields 04 03 02 01.
    /// </summary>
    public class PasswordPacket
    {
        private static byte SIZE = 4;

        public PasswordPacket()
        {
            Password = 0xFFFFFFFF;
        }

        public UInt32 Password { get; set; }

        public byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream(SIZE))
            {
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write((UInt32)Password);
                bw.Flush();

                return ms.GetBuffer();
            }
        }
    }
}

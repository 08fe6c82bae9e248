/*
 * Turns loosely formatted hex text into bytes. Hex digits of either case are taken in pairs, and
 * any other character acts as a separator.
 */
using System;
using System.IO;
using System.Linq;

namespace MaterialButton
{
    public static class StringExtensions
    {
        public static byte[] GetByteArrayFromHexText(this string text)
        {
            byte[] array = new byte[0];
            char[] cs = new char[2];
            int i = 0;
            bool valid = false;
            using (MemoryStream ms = new MemoryStream())
            {
                string lower = text.ToLower();
                for (int x = 0; x < lower.Length; x++)
                {
                    char c = lower[x];
                    if (c >= '0' && c <= '9')
                        cs[i++] = c;
                    else if (c >= 'a' && c <= 'f')
                        cs[i++] = c;
                    else
                        valid = true;

                    // A separator flushes a lone pending digit as its own byte and writes nothing
                    // when no digit is pending. So "0a 1 ff" gives 0x0A 0x01 0xFF, and repeated
                    // spaces add nothing.
                    if (i == 2)
                        valid = true;
                    
                    if (valid)
                    {
                        if (i > 0)
                            ms.WriteByte(byte.Parse(new string(cs, 0, i), System.Globalization.NumberStyles.HexNumber));

                        valid = false;
                        i = 0;
                    }
                }
                // Flushes a trailing single digit: "abc" gives 0xAB then 0x0C. Empty text gives an
                // empty array.
                if (i > 0)
                    ms.WriteByte(byte.Parse(new string(cs, 0, i), System.Globalization.NumberStyles.HexNumber));

                array = ms.ToArray();
            }

            return array;
        }
    }
}

/*
 * Formats byte arrays as uppercase hex: ByteDump gives space-separated pairs, 32 per line, and
 * HexString runs the pairs together.
 */
using System.Linq;
using System.Text;

namespace MaterialButton
{
    public static class ByteArrayExtensions
    {
        public static string ByteDump(this byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            foreach (byte b in data)
            {
                // The counter resets at each line break, so no line starts with a space. {0x0A,
                // 0xFF} gives "0A FF" plus a newline, and an empty array gives "".
                if (i > 0)
                    sb.Append(" ");

                i++;
                sb.Append(b.ToString("X2"));

                if (i == 32)
                {
                    sb.AppendLine();
                    i = 0;
                }
            }
            if (i != 0)
                sb.AppendLine();

            return sb.ToString();
        }

        public static string HexString(this byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}

// Stand-in for Android.Util: Log writes logcat lines into the phone's data folder (logcat.txt).
using System;
using System.IO;

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    public static class Log
    {
        private static readonly object _lock = new object();

        public static int Debug(string tag, string msg) { return _write("D", tag, msg); }
        public static int Debug(string tag, string format, params object[] args) { return _write("D", tag, string.Format(format, args)); }
        public static int Info(string tag, string msg) { return _write("I", tag, msg); }
        public static int Info(string tag, string format, params object[] args) { return _write("I", tag, string.Format(format, args)); }
        public static int Error(string tag, string msg) { return _write("E", tag, msg); }
        public static int Error(string tag, string format, params object[] args) { return _write("E", tag, string.Format(format, args)); }

        private static int _write(string level, string tag, string msg)
        {
            var phone = Emulator.Phone.Current;
            // With no Phone nothing is logged and 0 is returned; Android always writes to logcat
            // and returns the byte count.
            if (phone == null)
            {
                return 0;
            }
            string line = string.Format("{0:HH:mm:ss.fff} {1}/{2}: {3}{4}", DateTime.Now, level, tag, msg, Environment.NewLine);
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(phone.DataDir, "logcat.txt"), line);
            }
            return line.Length;
        }
    }
}

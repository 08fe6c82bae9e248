/*
 * Implements ILog by formatting each call into one line: local time, a level name and the message.
 * Exception is reported at Error level with the exception's full text.
 */
using System;
using Android.Widget;

namespace MaterialButton
{
    public class Logger : ILog
    {
        TextView _tv;
        public Logger(TextView et)
        {
            _tv = et;
        }

        public void Debug(string message)
        {
            _log(message, "Debug");
        }
        public void Error(string message)
        {
            _log(message, "Error");
        }
        public void Exception(Exception ex)
        {
            Error(ex.ToString());
        }
        public void Info(string message)
        {
            _log(message, "Info");
        }
        public void Info(string message, params object[] p)
        {
            _log(string.Format(message, p), "Info");
        }

        private void _log(string message, string prefix = "")
        {
            // PadLeft(5) turns "Info" into " Info", so the level column lines up with "Debug" and
            // "Error".
            var text = string.Format("{0} {1} {2}\n", DateTime.Now.ToString("HH:mm:ss"), prefix.PadLeft(5), message);
            _tv.Append(text);
        }
    }
}

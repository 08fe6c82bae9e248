/*
 * Logging contract for info, formatted info, error, debug and exception entries.
 */
using System;

namespace MaterialButton
{
    public interface ILog
    {
        void Info(String message);
        void Info(String message, params Object[] p);
        void Error(String message);
        void Debug(String message);
        void Exception(Exception ex);
    }
}

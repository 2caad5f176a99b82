/*
 * Defines a log output target that accepts messages or exceptions and can be closed.
 */
using System;
namespace EnterpriseDT.Util.Debug
{
    public interface Appender
    {
        void Close();
        void Log(string msg);
        void Log(Exception t);
    }
}

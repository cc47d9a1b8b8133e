/*
 * Log severity bit flags: Info 1, Warning 4, Error 8, Assert 16; All is their union.
 */
using System;

namespace BRITEVEX.Core
{
    [Flags]
    public enum LogType : byte
    {
        None = 0,
        Info = 1,
        Warning = 1 << 2,
        Error = 1 << 3,
        Assert = 1 << 4,
        All = Warning | Error | Assert | Info,
    }
}

/*
 * Sharing flags with the values of System.IO.FileShare, so CreateFileHandle casts them directly.
 */
using System;

namespace ZetaLongPaths.Native
{
    [Flags]
    public enum FileShare
    {
        None = 0,
        Read = 1,
        Write = 2,
        Delete = 4
    }
}

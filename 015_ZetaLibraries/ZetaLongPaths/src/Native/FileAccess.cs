/*
 * Read and write access flags, which CreateFileHandle turns into a System.IO.FileAccess.
 */
using System;

namespace ZetaLongPaths.Native
{
    [Flags]
    public enum FileAccess : uint
    {
        GenericRead = 0x80000000,
        GenericWrite = 0x40000000
    }
}

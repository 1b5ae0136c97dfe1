/*
 * Attribute flags with the values of System.IO.FileAttributes, so the info classes cast
 * File.GetAttributes results directly.
 */
using System;

namespace ZetaLongPaths.Native
{
    [Flags]
    public enum FileAttributes
    {
        ReadOnly = 0x1,
        Hidden = 0x2,
        System = 0x4,
        Directory = 0x10,
        Archive = 0x20,
        Normal = 0x80,
        Temporary = 0x100
    }
}

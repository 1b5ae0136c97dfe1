// Stand-in for Aspose.Words.MailMergeCleanupOptions: what a mail merge tidies up afterwards.
using System;

namespace Aspose.Words
{
    [Flags]
    public enum MailMergeCleanupOptions
    {
        None = 0,
        RemoveEmptyParagraphs = 1
    }
}

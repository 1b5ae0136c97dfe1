/*
 * Writes an informational trace message naming the assembly that contains Loader whenever Load is
 * called.
 */
using System.Diagnostics;

namespace SybeNix.ReportingHelpers;

public static class Loader
{
    public static void Load()
    {
        Trace.TraceInformation($"DLL {typeof(Loader).Assembly.GetName().Name} wurde geladen.");
    }
}

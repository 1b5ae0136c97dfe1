// Stand-in for JetBrains.Profiler.Windows.Api.ProfilingApiException: a failed profiler call.
using System;

namespace JetBrains.Profiler.Windows.Api
{
    public class ProfilingApiException : Exception
    {
        public ProfilingApiException(string message) : base(message)
        {
        }
    }
}

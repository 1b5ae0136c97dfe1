namespace SybeNix.AppVersion
{
    using System;

    /// <summary>
    /// The version of the program, as its runtime assembly carries it.
    /// </summary>
    public static class AppVersionInfo
    {
        public static Version Version { get; } = typeof(AppVersionInfo).Assembly.GetName().Version;
    }
}

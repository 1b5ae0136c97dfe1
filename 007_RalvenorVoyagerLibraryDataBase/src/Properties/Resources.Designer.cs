namespace Ralvenor.VoyagerLibrary.Data.Properties {
    using System.Globalization;
    using System.Resources;

    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Ralvenor.VoyagerLibrary.Data.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string TriedTooOften => ResourceManager.GetString("TriedTooOften", Culture);
    }
}

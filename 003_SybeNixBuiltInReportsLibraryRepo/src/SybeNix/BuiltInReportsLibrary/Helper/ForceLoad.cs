/*
 * Writes one info entry naming this class to the current central logger.
 */
using Ralvenor.VoyagerLibrary.Logging;

namespace SybeNix.BuiltInReportsLibrary.Helper;

public static class ForceLoad {
    public static void Force() {
        LogCentral.Current.Info($"Started {typeof(ForceLoad).FullName}.ctor().");
    }
}

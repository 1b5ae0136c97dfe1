/*
 * Request data for IsUpdatePresent: the version string to compare against, environment details and
 * extra custom values.
 */
namespace SybeNix.Main.CheckUpdate
{
    public class UpdatePresentCheckInformation
    {
        public string CurrentVersionStringToCheckAgainst { get; set; }

        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }

        public InfoValue[] CustomValues { get; set; }
    }
}

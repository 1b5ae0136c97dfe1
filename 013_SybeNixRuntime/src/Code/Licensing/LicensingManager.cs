namespace SybeNix.Runtime.Code.Licensing
{
    using Ralvenor.VoyagerLibrary.Common;
    using Ralvenor.VoyagerLibrary.Tools.Storage;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.Caching;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Keeps the licence key the user entered (in the global settings) and checks it. Keys are
    /// issued and verified by the maker; this edition holds no verification data, so no key
    /// passes and the program runs as its unlicensed edition.
    /// </summary>
    public sealed class LicensingManager : IActivatableCache
    {
        private const string LicenseKeyStorageName = "LicensingManager.LicenseKey";

        private string _licenseKey;

        public static LicensingManager Current { get; } = new LicensingManager();

        /// <summary>
        /// The name licences of this product are issued for.
        /// </summary>
        public string FixLicenseName => "SybeNix Management";

        public string LicenseKey => _licenseKey ?? (_licenseKey = GetLicenseKey(Host.CurrentInstance));

        public void ClearCache()
        {
            _licenseKey = null;
        }

        public string GetLicenseKey(Host host)
        {
            var storage = host?.GlobalPersistentStorage;
            return storage == null ? string.Empty : ConvertHelper.ToString(PersistanceHelper.RestoreValue(storage, LicenseKeyStorageName), string.Empty);
        }

        public void SetLicense(string licenseName, string licenseKey)
        {
            var storage = Host.CurrentInstance?.GlobalPersistentStorage;
            if (storage != null)
            {
                PersistanceHelper.SaveValue(storage, LicenseKeyStorageName, licenseKey?.Trim() ?? string.Empty);
                storage.Flush();
            }

            ClearCache();
        }

        public bool HasLicenseCode(LicenseCodes code)
        {
            return HasLicenseCode(code, FixLicenseName, LicenseKey);
        }

        public bool HasLicenseCode(LicenseCodes code, string licenseName, string licenseKey)
        {
            return isVerified(licenseName, licenseKey);
        }

        public int GetLicenseCount(string licenseName, string licenseKey)
        {
            return isVerified(licenseName, licenseKey) ? 1 : 0;
        }

        public string GetLicenseText(string licenseName, string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return Resources.LicensingManager_GetLicenseText_Unlicensed;
            }

            return isVerified(licenseName, licenseKey)
                ? licenseName
                : Resources.LicensingManager_GetLicenseText_InvalidKey;
        }

        /// <summary>
        /// Verifying a key needs the maker's verification data, which is not part of this source;
        /// without it no key can be verified.
        /// </summary>
        private static bool isVerified(string licenseName, string licenseKey)
        {
            return false;
        }
    }
}

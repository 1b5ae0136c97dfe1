namespace SybeNix.Runtime.Code.Helper
{
    using Ralvenor.VoyagerLibrary.Tools;

    public static class PasswordHelper
    {
        /// <summary>
        /// The plain text of a password stored encrypted (CryptoHelper.Encrypt); empty when there is
        /// none or it cannot be decrypted.
        /// </summary>
        public static string SafeDecryptPassword(string encryptedPassword)
        {
            return string.IsNullOrEmpty(encryptedPassword) ? string.Empty : StringHelper.DecryptString(encryptedPassword);
        }
    }
}

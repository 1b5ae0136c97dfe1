namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System;
    using System.Linq;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Sign-in rules: which names are valid, which password lets a user in, and which Windows
    /// names sign in implicitly (the account the program runs as).
    /// </summary>
    public static class UserController
    {
        private static readonly char[] InvalidUserNameChars = "\"/[]:;|=,+*?<>@".ToCharArray();

        public static bool IsValidUserName(string userName)
        {
            return !string.IsNullOrWhiteSpace(userName) && userName.Trim().Length <= 255 &&
                   userName.IndexOfAny(InvalidUserNameChars) < 0;
        }

        public static bool CanUserLogin(User user, string password)
        {
            return CanUserLogin(user, password, out _);
        }

        /// <summary>
        /// An active user whose stored password equals the given one (no password matches an
        /// empty one); the hint says why a login fails.
        /// </summary>
        public static bool CanUserLogin(User user, string password, out string hint)
        {
            hint = string.Empty;
            if (user == null || user.IsEmpty || !user.IsActive)
            {
                hint = Resources.UserController_CanUserLogin_UnknownOrInactive;
                return false;
            }

            if (!string.Equals(user.Password ?? string.Empty, password ?? string.Empty, StringComparison.Ordinal))
            {
                hint = Resources.UserController_CanUserLogin_WrongPassword;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The Windows account the program runs as: "DOMAIN\name" first, then the bare name.
        /// </summary>
        public static string[] GetSamNamesForImplicitLoginCheck()
        {
            var name = Environment.UserName;
            var domain = Environment.UserDomainName;
            return new[] { string.IsNullOrEmpty(domain) ? null : domain + "\\" + name, name }
                .Where(n => !string.IsNullOrEmpty(n)).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        }
    }
}

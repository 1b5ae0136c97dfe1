/*
 * Callback that checks a user name and password and returns whether they are valid.
 */
namespace SybeNix.Main.Project
{
    public delegate bool CheckPasswordValidHandler(string userName, string password);
}

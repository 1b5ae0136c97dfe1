namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System.ComponentModel;

    /// <summary>
    /// The role of a user group, lowest first: a role includes the rights of those below it.
    /// </summary>
    public enum UserRole
    {
        [Description("Tester")]
        Tester = 10,

        [Description("Test manager")]
        TestManager = 20,

        [Description("Requirements manager")]
        ReqManager = 30,

        [Description("Project manager")]
        ProjectManager = 40,

        [Description("Administrator")]
        Administrator = 50
    }
}

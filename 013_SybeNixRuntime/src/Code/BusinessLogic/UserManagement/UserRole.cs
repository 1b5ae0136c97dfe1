namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System.ComponentModel;

    /// <summary>
    /// The role of a user group, lowest first: a role includes the rights of those below it.
    /// Operator, ProjectMaintainer, Administrators and Admin are the names older callers use.
    /// </summary>
    public enum UserRole
    {
        [Description("Tester")]
        Tester = 10,

        [Description("Test manager")]
        TestManager = 20,

        [Browsable(false)]
        Operator = TestManager,

        [Description("Requirements manager")]
        ReqManager = 30,

        [Description("Project manager")]
        ProjectManager = 40,

        [Browsable(false)]
        ProjectMaintainer = ProjectManager,

        [Description("Administrator")]
        Administrator = 50,

        [Browsable(false)]
        Administrators = Administrator,

        [Browsable(false)]
        Admin = Administrator
    }
}

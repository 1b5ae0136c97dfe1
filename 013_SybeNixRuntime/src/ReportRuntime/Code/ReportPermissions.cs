namespace SybeNix.ReportRuntime.Code
{
    /// <summary>
    /// Who may run a report: everyone, or the users of the roles ticked here (and, where asked,
    /// only those given the right to it directly).
    /// </summary>
    public class ReportPermissions
    {
        public bool AllowEveryone { get; set; } = true;

        public bool CanRoleAdministrator { get; set; }

        public bool CanRoleProjectManager { get; set; }

        public bool CanRoleReqManager { get; set; }

        public bool CanRoleTestManager { get; set; }

        public bool CanRoleTester { get; set; }

        public bool NeedDirectPermissions { get; set; }
    }
}

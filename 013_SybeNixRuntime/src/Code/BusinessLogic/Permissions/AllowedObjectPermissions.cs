namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The rights a permission grants a user group on an object; View is the older name of Read,
    /// Only grants every right.
    /// </summary>
    [Flags]
    public enum AllowedObjectPermissions
    {
        None = 0,

        [Browsable(true), Description("Read")]
        Read = 1,

        [Browsable(false)]
        View = Read,

        [Browsable(true), Description("Write")]
        Write = 2,

        [Browsable(true), Description("Delete")]
        Delete = 4,

        [Browsable(true), Description("Edit permissions")]
        EditPermissions = 8,

        [Browsable(true), Description("Display in tree")]
        DisplayInTree = 16,

        [Browsable(false)]
        Only = Read | Write | Delete | EditPermissions | DisplayInTree
    }
}

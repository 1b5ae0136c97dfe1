namespace SybeNix.Runtime.Code.BusinessLogic.Permissions
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// An object that permissions are granted on; AllowEntail says whether its permissions may
    /// pass on to the objects below it.
    /// </summary>
    public interface IPermittableObject
    {
        int ID { get; }

        Project Project { get; }

        bool AllowEntail { get; }

        /// <summary>
        /// Its own permissions and the entailed ones of the objects above it.
        /// </summary>
        ObjectPermissionCollection CumulatedEffectivePermissions { get; }
    }
}

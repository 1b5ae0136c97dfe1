/*
 * Supplies the VistaDB provider factory so the base builds a VistaDB DataQuerier.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Moving
{
    using System.Data.Common;
    using VistaDB.Provider;

    public class VistaDBMoveConfiguration : MoveConfigurationBase
    {
        protected override DbProviderFactory Factory => VistaDBProviderFactory.Instance;
    }
}

/*
 * Supplies the SQL Server client factory so the base builds a SQL Server DataQuerier.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Moving
{
    using System.Data.Common;
    using System.Data.SqlClient;

    public class SqlServerMoveConfiguration : MoveConfigurationBase
    {
        protected override DbProviderFactory Factory => SqlClientFactory.Instance;
    }
}

/*
 * Builds the move configuration for the database an open project already uses. The project's own
 * connection string is parsed again by the SQL Server or VistaDB builder, chosen by IsSqlServer.
 * The project must be loaded, because its DataQuerier is read.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Moving
{
    using System.Data.SqlClient;
    using VistaDB.Provider;

    public static class MoveConfigurationHelper
    {
        /// <summary>
        /// The configuration of the database the loaded project keeps its data in.
        /// </summary>
        public static IMoveConfiguration Create(Project project)
        {
            var connectionString = project.DataQuerier.ConnectionString.ConnectionString;
            if (project.DataQuerier.IsSqlServer)
            {
                var sqlServer = new SqlServerMoveConfiguration();
                sqlServer.Initialize(new SqlConnectionStringBuilder(connectionString));
                return sqlServer;
            }

            var vistaDB = new VistaDBMoveConfiguration();
            vistaDB.Initialize(new VistaDBConnectionStringBuilder(connectionString));
            return vistaDB;
        }
    }
}

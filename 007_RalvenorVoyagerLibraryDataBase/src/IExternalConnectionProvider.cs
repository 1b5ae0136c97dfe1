namespace Ralvenor.VoyagerLibrary.Data.Base
{
    using System.Data;

    /// <summary>
    /// interface for connection providers, which provide external connections for database
    /// operations
    /// </summary>
    public interface IExternalConnectionProvider
    {
        /// <summary>
        /// allocates (i.e. opens) a connection to the database, and returns it.
        /// </summary>
        /// <returns>the new connection</returns>
        IDbConnection GetConnection();
    }
}

namespace Ralvenor.VoyagerLibrary.Data
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;

    /// <summary>
    /// Reads the rows of one SELECT, lets the caller change or add a row, and writes it back.
    /// </summary>
    public interface IAdoNetUpdater : IDisposable
    {
        void Open(DataCacheInformation cacheInformation, string sql, IAdoNetParameterCollection parameters);

        /// <summary>
        /// The first row read, or a new row added to the table when none was.
        /// </summary>
        DataRow CheckGetOrAddNewRow();

        /// <summary>
        /// Writes the changed and added rows to the table; an inserted row's new ID is set into id.
        /// </summary>
        void Update(ref int id, string tableName);
    }
}

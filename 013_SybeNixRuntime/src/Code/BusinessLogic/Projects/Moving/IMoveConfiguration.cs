namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Moving
{
    using System;
    using System.Data.Common;
    using SybeNix.Runtime.Code.BusinessLogic.Base;

    /// <summary>
    /// One end of a project move: the database a project's data is read from or written to.
    /// </summary>
    public interface IMoveConfiguration : IDisposable
    {
        DataQuerier DataQuerier { get; }

        void Initialize(DbConnectionStringBuilder connectionString);
    }
}

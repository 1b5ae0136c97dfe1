/*
 * The parameter list type that the IAdoNetQuerier methods accept.
 */
namespace Ralvenor.VoyagerLibrary.Data
{
    using System.Collections.Generic;
    using System.Data;

    public interface IAdoNetParameterCollection : IList<IDbDataParameter>
    {
    }
}

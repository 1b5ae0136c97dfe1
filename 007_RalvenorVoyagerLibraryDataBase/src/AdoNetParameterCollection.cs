/*
 * A list of command parameters usable as an IAdoNetParameterCollection; a null sequence gives an
 * empty list.
 */
namespace Ralvenor.VoyagerLibrary.Data.Base
{
    using System.Collections.Generic;
    using System.Data;

    public class AdoNetParameterCollection : List<IDbDataParameter>, IAdoNetParameterCollection
    {
        public AdoNetParameterCollection(IEnumerable<IDbDataParameter> parameters)
            : base(parameters ?? new IDbDataParameter[0])
        {
        }
    }
}

// Stand-in for VistaDB.Provider.VistaDBDataAdapter: fills tables through a VistaDBCommand.
namespace VistaDB.Provider
{
    using System.Data.Common;

    public class VistaDBDataAdapter : DbDataAdapter
    {
    }
}

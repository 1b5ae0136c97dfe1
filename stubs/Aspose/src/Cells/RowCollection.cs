// Stand-in for Aspose.Cells.RowCollection: how many rows a sheet uses.
namespace Aspose.Cells
{
    public class RowCollection
    {
        internal RowCollection(int count)
        {
            Count = count;
        }

        public int Count { get; }
    }
}

namespace Ralvenor.VoyagerLibrary.Common.Collections
{
    /// <summary>
    /// Two values, the first shown where the tuple is shown (e.g. a combo box item: its text and
    /// the object it stands for).
    /// </summary>
    public class MyTuple<T1, T2>
    {
        public MyTuple(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }

        public override string ToString() => Item1?.ToString() ?? string.Empty;
    }
}

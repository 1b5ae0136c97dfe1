/*
 * A key with a value, both settable after construction, held as a reference type.
 */
namespace Ralvenor.VoyagerLibrary.Common.Collections
{
    public class Pair<TKey, TValue>
    {
        public Pair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }
}

namespace Ralvenor.VoyagerLibrary.Data.Caching
{
    /// <summary>
    /// Tags a cached read with the tables it reads, so that a write to one of them drops it.
    /// </summary>
    public class DataCacheInformation
    {
        public DataCacheInformation(params string[] tags)
        {
            Tags = tags ?? new string[0];
        }

        public string[] Tags { get; }
    }
}

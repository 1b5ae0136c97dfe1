namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System.Threading;

    /// <summary>
    /// A flag that one thread sets and another reads (e.g. "the user cancelled").
    /// </summary>
    public sealed class SyncBoolean
    {
        private int _value;

        public SyncBoolean(bool value)
        {
            _value = value ? 1 : 0;
        }

        public bool GetValue()
        {
            return Volatile.Read(ref _value) != 0;
        }

        public void SetValue(bool value)
        {
            Volatile.Write(ref _value, value ? 1 : 0);
        }
    }
}

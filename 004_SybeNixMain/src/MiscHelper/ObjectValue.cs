namespace SybeNix.Main.MiscHelper
{
    /// <summary>
    /// A named value exchanged with the helper service.
    /// </summary>
    public class ObjectValue
    {
        public string Key { get; set; }

        public object Value { get; set; }
    }
}

namespace SybeNix.Runtime.Code.Helper
{
    using System;
    using System.Linq;

    /// <summary>
    /// Marks an enum value that selection lists leave out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class IgnoreInListAttribute : Attribute
    {
        /// <summary>
        /// The attribute on the given enum value, or null when the value has none.
        /// </summary>
        public static IgnoreInListAttribute GetAttribute(Enum value) =>
            value.GetType().GetField(value.ToString())?.GetCustomAttributes(typeof(IgnoreInListAttribute), false)
                .OfType<IgnoreInListAttribute>().FirstOrDefault();
    }
}

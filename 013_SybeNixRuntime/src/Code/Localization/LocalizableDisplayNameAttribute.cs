/*
 * A DisplayNameAttribute that holds a resource key until DisplayName is first read. That first
 * read swaps the key for the text LocalizationHelper.GetString finds in the given resources type,
 * and every later read returns that text.
 */
namespace SybeNix.Runtime.Code.Localization
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A display name read, when asked for, from the given resources class by its key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class LocalizableDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly Type _resourcesType;
        private bool _isLocalized;

        public LocalizableDisplayNameAttribute(string resourceKey, Type resourcesType)
            : base(resourceKey)
        {
            _resourcesType = resourcesType;
        }

        public override string DisplayName
        {
            get
            {
                if (!_isLocalized)
                {
                    // The flag limits the lookup to once; the key in DisplayNameValue is
                    // overwritten by the looked-up text and is not used again.
                    DisplayNameValue = LocalizationHelper.GetString(_resourcesType, DisplayNameValue);
                    _isLocalized = true;
                }

                return DisplayNameValue;
            }
        }
    }
}

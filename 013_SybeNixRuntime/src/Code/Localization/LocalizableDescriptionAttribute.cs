/*
 * A DescriptionAttribute whose constructor stores a resource key. The first read of Description
 * replaces the key with the text LocalizationHelper.GetString finds in the given resources type,
 * and later reads return that stored text.
 */
namespace SybeNix.Runtime.Code.Localization
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A description read, when asked for, from the given resources class by its key.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        private readonly Type _resourcesType;
        private bool _isLocalized;

        public LocalizableDescriptionAttribute(string resourceKey, Type resourcesType)
            : base(resourceKey)
        {
            _resourcesType = resourcesType;
        }

        public override string Description
        {
            get
            {
                if (!_isLocalized)
                {
                    // The flag limits the lookup to once; whatever GetString returns replaces the
                    // key for good, so later reads do not look it up again.
                    DescriptionValue = LocalizationHelper.GetString(_resourcesType, DescriptionValue);
                    _isLocalized = true;
                }

                return DescriptionValue;
            }
        }
    }
}

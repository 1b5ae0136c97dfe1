namespace SybeNix.Runtime.Code.Localization
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A property-grid category read from the given resources class by its key.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizableCategoryAttribute : CategoryAttribute
    {
        private readonly Type _resourcesType;

        public LocalizableCategoryAttribute(string resourceKey, Type resourcesType)
            : base(resourceKey)
        {
            _resourcesType = resourcesType;
        }

        protected override string GetLocalizedString(string value)
        {
            return LocalizationHelper.GetString(_resourcesType, value);
        }
    }
}

namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    using System.Collections.Generic;

    /// <summary>
    /// An object that lists facts about itself, caption and value, for the property information
    /// form.
    /// </summary>
    public interface IPropertyGridInformationProvider
    {
        List<KeyValuePair<string, string>> GetPropertyGridInformation();
    }
}

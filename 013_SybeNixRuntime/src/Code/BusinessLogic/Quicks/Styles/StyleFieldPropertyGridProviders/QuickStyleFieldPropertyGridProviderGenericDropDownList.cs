namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders
{
    using System.Collections.Generic;

    public class QuickStyleFieldPropertyGridProviderGenericDropDownList : QuickStyleFieldPropertyGridProviderBase
    {
        public List<string> DropDownItems { get; set; } = new List<string>();

        /// <summary>
        /// Text other than the items may be typed in.
        /// </summary>
        public bool TextEnterable { get; set; }
    }
}

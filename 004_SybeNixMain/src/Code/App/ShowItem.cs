/*
 * Lists the item kinds whose display text is looked up from localized resources.
 */
using SybeNix.Runtime.Code.Localization;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Code.App
{
    internal enum ShowItem 
    {
        [LocalizableDescription(@"SR_ShowItem_Quicks_Description", typeof(Resources))]
        Quicks = 0,
    }
}

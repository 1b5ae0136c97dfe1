/*
 * Lists the items that can be shown; Quicks has a localized description.
 */
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.App
{
    enum ShowItem
    {
        [LocalizableDescription("SR_ShowItem_Quicks_Description", typeof(Properties.Resources))]
        Quicks
    }
}

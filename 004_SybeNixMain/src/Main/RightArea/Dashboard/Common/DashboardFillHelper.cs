using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.RightArea.Dashboard.Common
{
    public static class DashboardFillHelper
    {
        /// <summary>
        /// Adds the promoted attributes of the item's attribute style to the dashboard's summary,
        /// each under its field name; items without attributes add nothing.
        /// </summary>
        public static void CheckAddPromotedAttributes(DashboardFillInformation.OrderedSummary summary, object item)
        {
            var attributeAware = item as IAttributeAware;
            var style = attributeAware?.EffectiveDefaulAttributeStyleForThisElement;
            if (DBObjectBase.IsNullOrEmpty(style)) return;

            foreach (var field in style.Fields.Where(field => field.FieldInfo.IsPromoted))
            {
                summary[field.Name] = attributeAware.GetAttribute(field).Value;
            }
        }
    }
}

/*
 * Checks how the colour editor names a colour: a stub provider supplies one scheme, wraps every
 * display text in brackets and can replace the lookup order the form uses.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;
using ZetaColorEditor.Runtime;
using ZetaColorEditor.Runtime.ColorSchemes;

namespace SybeNix.Tests.ZetaLibraries
{
    public class ColorEditorFormTests
    {
        /// <summary>
        /// One scheme mapping "Passed" to Lime, the same RGB as the colour looked up below.
        /// </summary>
        private class Scheme : IColorScheme
        {
            public string Name => "Results";
            public IDictionary<string, Color> Colors { get; } = new Dictionary<string, Color> { { "Passed", Color.Lime } };
        }

        private class Provider : IExternalColorEditorInformationProvider
        {
            public List<ColorLookupElement> Order;
            public IColorScheme[] ColorSchemes => new IColorScheme[] { new Scheme() };
            public bool AllowNoColorSelectable => true;
            public void FormatDisplayText(Color color, ref string displayText) { displayText = "[" + displayText + "]"; }
            /// <summary>
            /// A null Order leaves the form's default order as it is; otherwise the list is cleared
            /// and refilled, so only the given sources are tried.
            /// </summary>
            public void AdjustColorSettingLookupOrder(IList<ColorLookupElement> lookupOrder)
            {
                if (Order == null) return;
                lookupOrder.Clear();
                Order.ForEach(lookupOrder.Add);
            }
            /// <summary>
            /// Per-user values are stubs: restore returns the fallback and save discards.
            /// </summary>
            public string RestorePerUserPerWorkstationValue(string name, string fallBackTo) => fallBackTo;
            public void SavePerUserPerWorkstationValue(string name, string value) { }
        }

        [Fact]
        public void A_colour_is_named_by_the_first_source_of_the_lookup_order_the_host_sets()
        {
            var provider = new Provider();
            using (var form = new ColorEditorForm { ExternalColorEditorInformationProvider = provider })
            {
                // Under the default order the scheme name wins over the known-colour name;
                // changing Order between calls changes the result, so the order is taken afresh
                // for each lookup.
                Assert.Equal("[Passed]", form.GetDisplayText(Color.FromArgb(0, 255, 0)));

                provider.Order = new List<ColorLookupElement> { ColorLookupElement.KnownColors };
                Assert.Equal("[Lime]", form.GetDisplayText(Color.FromArgb(0, 255, 0)));

                provider.Order = new List<ColorLookupElement> { ColorLookupElement.HtmlCode };
                Assert.Equal("[#00FF00]", form.GetDisplayText(Color.FromArgb(0, 255, 0)));
            }
        }
    }
}

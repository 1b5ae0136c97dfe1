/*
 * A modal property-grid editor for an AdvancedSettingsInformation value. It opens the advanced
 * settings form with the value's provider, API, settings and supported setting names. On OK it
 * writes the edited settings back into the same object and pushes that object through the property
 * descriptor. Any other value comes back unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// Edits a level's advanced bug tracker settings in the advanced settings form; OK stores them.
    /// </summary>
    public class AdvancedSettingsEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var information = value as AdvancedSettingsInformation;
            if (information == null)
            {
                // A null value or a value of another type passes through untouched, so the grid
                // keeps what it had.
                return value;
            }

            using (var form = new AdvancedSettingsForm())
            {
                form.SetAdvancedSettings(information.ProjectPropertyGridProvider, information.BugTrackerApi,
                    information.AdvancedSettings, information.SupportedAdvancedSettingNames);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The same object is changed in place and then set again, so the owner's
                    // setter still runs although the reference does not change.
                    information.AdvancedSettings = form.GetAdvancedSettings();
                    context.PropertyDescriptor.SetValue(context.Instance, information);
                }
            }

            return information;
        }
    }
}

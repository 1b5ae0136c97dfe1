/*
 * A modal property-grid editor for the list of bug entering fields. It loads a
 * ConfigureBugEnteringFieldInfoCollection into the configuration form. On OK it sets the
 * collection the form returns on the edited instance through its property descriptor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// Edits the fields of the bug entering form in their configuration form; OK stores them.
    /// </summary>
    public class BugEnteringFieldInfosEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var fieldInfos = value as ConfigureBugEnteringFieldInfoCollection;
            if (fieldInfos == null)
            {
                // Values that are not such a collection, null included, come back unchanged
                // without opening the form.
                return value;
            }

            using (var form = new ConfigureBugEnteringFieldInfosForm())
            {
                form.SetFieldInfos(fieldInfos);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The form's collection goes to the instance here, while the method itself
                    // returns the collection it was given.
                    context.PropertyDescriptor.SetValue(context.Instance, form.GetFieldInfos());
                }
            }

            return fieldInfos;
        }
    }
}

/*
 * A drop-down property-grid editor that lists the tracker's projects. It returns a new
 * ProjectIDInformation for the project picked, carrying over the API and provider of the old
 * value. It needs both a ProjectIDInformation value and the Windows Forms editor service; without
 * either, the value comes back unchanged. When fetching the projects throws, a message box shows
 * the exception text and the value also stays as it is.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;

namespace SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper
{
    /// <summary>
    /// Picks the tracker project from the list the tracker gives; where the tracker can't be
    /// reached, says why and keeps the ID as it is.
    /// </summary>
    public class ProjectIDEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var information = value as ProjectIDInformation;
            // The provider may be null, hence the null-conditional; a missing service is then
            // treated like a wrong value type.
            var service = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (information == null || service == null)
            {
                return value;
            }

            ZbtProject[] projects;
            try
            {
                // A null Infos array becomes an empty one, so the list below shows nothing instead
                // of failing.
                projects = information.BugTrackerApi.GetProjects(new ProjectsInformation()).Infos ?? new ZbtProject[0];
            }
            catch (Exception x)
            {
                MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Text = x.Message,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Error
                });
                return value;
            }

            using (var list = new ListBox { BorderStyle = BorderStyle.None, IntegralHeight = false, Height = 160 })
            {
                list.Items.AddRange(projects.Cast<object>().ToArray());
                // Preselects the project whose ValueAsInt equals the stored ID; with ID 7 among
                // projects 3 and 5, FirstOrDefault gives null and nothing is selected.
                list.SelectedItem = projects.FirstOrDefault(p => p.ValueAsInt == information.ProjectID);
                // A click on an item closes the drop-down; DropDownControl blocks until the
                // drop-down closes, by this click or by the user leaving it.
                list.Click += (s, e) => service.CloseDropDown();
                service.DropDownControl(list);

                // Null when nothing is selected, which keeps the old value; if the preselected
                // project is still selected, a new object with the same ID is returned.
                var picked = list.SelectedItem as ZbtProject;
                return picked == null
                    ? value
                    : new ProjectIDInformation
                    {
                        BugTrackerApi = information.BugTrackerApi,
                        ProjectPropertyGridProvider = information.ProjectPropertyGridProvider,
                        ProjectID = picked.ValueAsInt
                    };
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Helper
{
    /// <summary>
    /// Shows the properties of an object (most often an exception, with its inner exceptions) to
    /// look into.
    /// </summary>
    public class ObjectInspectorForm : ExtendedFormBase
    {
        public ObjectInspectorForm(string caption, object objectToInspect)
        {
            var propertyGrid = new PropertyGrid
            {
                Dock = DockStyle.Fill,
                HelpVisible = false,
                ToolbarVisible = false,
                SelectedObject = objectToInspect
            };
            Controls.Add(propertyGrid);
            ClientSize = new Size(600, 460);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = string.IsNullOrEmpty(caption) ? objectToInspect?.GetType().Name : caption.Replace("&", string.Empty);
        }
    }
}

/*
 * Builds one check box for every bool property of UserProjectSettings, captioned by its
 * Description attribute or else its name, and writes the boxes back when OK is clicked. Fill
 * stores the shown user's settings and rebuilds the boxes; the collection overload also remembers
 * the other users' settings. On OK each box is compared with the shown user's stored value. Only
 * switches that differ are written, to every remembered user, so switches left alone keep each
 * user's own value.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.UserManagement
{
    /// <summary>
    /// Edits a user's own settings in the project, one check box per switch; OK writes them.
    /// </summary>
    public class UserProjectSettingsForm : ExtendedFormBase
    {
        private readonly FlowLayoutPanel _switchesPanel = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(8)
        };

        /// <summary>
        /// The shown user's settings: read to set the boxes, and read again on OK to decide which
        /// switches changed.
        /// </summary>
        private UserProjectSettings _settings;
        /// <summary>
        /// Settings of the users after the first; empty for a single user, so OK then writes only
        /// _settings.
        /// </summary>
        private UserProjectSettings[] _furtherSettings = new UserProjectSettings[0];

        public UserProjectSettingsForm()
        {
            Text = Resources.SR_UserProjectSettingsForm_Text;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(460, 380);
            var buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOK });
            Controls.Add(_switchesPanel);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            // Writes the boxes back before the dialog closes with OK; Cancel never reaches this.
            buttonOK.Click += (sender, e) => FillControlsToItem();
        }

        public void Fill(User user)
        {
            _settings = user.ProjectSettings;
            FillItemToControls();
        }

        /// <summary>
        /// Shows the first user's switches; a switch changed on OK is changed for all the users.
        /// </summary>
        public void Fill(UserCollection users)
        {
            _furtherSettings = users.Skip(1).Select(user => user.ProjectSettings).ToArray();
            if (_furtherSettings.Length > 0)
            {
                Text = Resources.SR_UserProjectSettingsForm_Text + " - " + Resources.SR_UserProjectSettingsForm_Fill_Multiple;
            }

            Fill(users[0]);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // Cleared first so a second Fill does not add a second set of boxes.
            _switchesPanel.Controls.Clear();
            foreach (var property in typeof(UserProjectSettings).GetProperties().Where(property => property.PropertyType == typeof(bool)))
            {
                // Tag keeps the PropertyInfo, so FillControlsToItem can read and set the same
                // property without looking it up again.
                _switchesPanel.Controls.Add(new MyCheckEdit
                {
                    Text = property.GetCustomAttribute<DescriptionAttribute>()?.Description ?? property.Name,
                    Checked = (bool)property.GetValue(_settings),
                    Tag = property,
                    Width = 400
                });
            }
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            foreach (MyCheckEdit checkEdit in _switchesPanel.Controls)
            {
                var property = (PropertyInfo)checkEdit.Tag;
                // Example: the first user has a switch on and the second has it off. Unchecking it
                // writes off to both; leaving it checked writes nothing, and the second user stays
                // off.
                if ((bool)property.GetValue(_settings) != checkEdit.Checked)
                {
                    foreach (var settings in _furtherSettings.Concat(new[] { _settings }))
                    {
                        property.SetValue(settings, checkEdit.Checked);
                    }
                }
            }
        }
    }
}

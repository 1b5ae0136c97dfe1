using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomSpinEdit;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attributes;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

namespace SybeNix.Main.Project.Settings
{
    /// <summary>
    /// The settings of the open project: which parts it uses, the limits of attachments, the
    /// default attribute styles and the review; OK stores them.
    /// </summary>
    public class GlobalProjectSettingsForm : ExtendedFormBase
    {
        private static readonly string[] _switchNames =
        {
            nameof(ProjectSettings.RawUseTestVariants), nameof(ProjectSettings.TestContainersEnabled),
            nameof(ProjectSettings.RequirementsEnabled), nameof(ProjectSettings.ReqFoldersEnabled),
            nameof(ProjectSettings.AllowAttachmentLinking), nameof(ProjectSettings.UseTestingTimer),
            nameof(ProjectSettings.ShowDashboard), nameof(ProjectSettings.IsUserManagementDisabled),
            nameof(ProjectSettings.EnableExternalToolCallingDuringTestRuns)
        };

        private readonly FlowLayoutPanel _generalPanel = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(8)
        };

        private readonly MyTextEdit _allowedExtensionsTextEdit = new MyTextEdit { Width = 400 };
        private readonly MySpinEdit _maxFileSizeSpinEdit = new MySpinEdit { Width = 100 };
        private readonly AttributeDefaultStylesEditUserControl _attributeStylesControl = new AttributeDefaultStylesEditUserControl { Dock = DockStyle.Fill };
        private readonly ProjectReviewSettingsEditUserControl _reviewSettingsControl = new ProjectReviewSettingsEditUserControl { Dock = DockStyle.Fill };

        public GlobalProjectSettingsForm()
        {
            Text = text("Text");
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(560, 480);

            var tabControl = new MyXtraTabControl { Dock = DockStyle.Fill };
            var generalPage = new MyXtraTabPage { Text = text("General") };
            generalPage.Controls.Add(_generalPanel);
            var attributeStylesPage = new MyXtraTabPage { Text = text("AttributeStyles") };
            attributeStylesPage.Controls.Add(_attributeStylesControl);
            var reviewPage = new MyXtraTabPage { Text = text("Review") };
            reviewPage.Controls.Add(_reviewSettingsControl);
            tabControl.TabPages.Add(generalPage);
            tabControl.TabPages.Add(attributeStylesPage);
            tabControl.TabPages.Add(reviewPage);

            var buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOK });
            Controls.Add(tabControl);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            buttonOK.Click += (sender, e) => FillControlsToItem();
            Load += (sender, e) => FillItemToControls();
        }

        private static ProjectSettings settings => MainHost.Current.CurrentProject.Settings;

        private static string text(string name) => Resources.ResourceManager.GetString("GlobalProjectSettingsForm_" + name);

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            _generalPanel.Controls.Clear();
            foreach (var name in _switchNames)
            {
                var property = typeof(ProjectSettings).GetProperty(name);
                _generalPanel.Controls.Add(new MyCheckEdit { Text = text(name), Checked = (bool)property.GetValue(settings), Tag = property, Width = 500 });
            }

            _allowedExtensionsTextEdit.Text = settings.AttachmentAllowedExtensions;
            _maxFileSizeSpinEdit.Value = settings.AttachmentMaxFileSizeMB;
            _generalPanel.Controls.AddRange(new Control[]
            {
                new MyLabelControl { Text = text(nameof(ProjectSettings.AttachmentAllowedExtensions)), AutoSize = true }, _allowedExtensionsTextEdit,
                new MyLabelControl { Text = text(nameof(ProjectSettings.AttachmentMaxFileSizeMB)), AutoSize = true }, _maxFileSizeSpinEdit
            });
            _reviewSettingsControl.Settings = settings.ReviewSettings;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            foreach (var checkEdit in _generalPanel.Controls.OfType<MyCheckEdit>())
            {
                ((PropertyInfo)checkEdit.Tag).SetValue(settings, checkEdit.Checked);
            }

            settings.AttachmentAllowedExtensions = _allowedExtensionsTextEdit.Text.Trim();
            settings.AttachmentMaxFileSizeMB = Math.Max(0, (int)_maxFileSizeSpinEdit.Value);
            _attributeStylesControl.FillControlsToItem();
            _reviewSettingsControl.FillControlsToItem();
            settings.Store();
        }
    }
}

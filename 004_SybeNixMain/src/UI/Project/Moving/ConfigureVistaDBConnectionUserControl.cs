/*
 * A WinForms user control that lets the user pick a folder for a VistaDB project database and
 * turns that choice into a move configuration. The browse button opens a folder dialog whose OK
 * button is enabled only for paths the Project helper accepts. The chosen folder is combined with
 * Project.FixVistaDBFileName and written into the path box. The Configuration getter builds a
 * VistaDB connection string from that path when it is valid, and the setter reads the data source
 * back out of an existing configuration. SaveSettings and RestoreSettings store the path under a
 * key prefixed with the parent's name.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.XPath;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Runtime;
using Ralvenor.VoyagerLibrary.WinForms;
using Ralvenor.VoyagerLibrary.WinForms.Dialogs;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Code;
using Ralvenor.VoyagerLibrary;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;
using VistaDB;
using VistaDB.Provider;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.Code.AppHost;

namespace SybeNix.Main.UI.Project.Moving
{
    using Project = SybeNix.Runtime.Code.BusinessObjects.Projects.Project;

    public class ConfigureVistaDBConnectionUserControl : UserControlBase, IMoveConfigurationControl
    {
        private IContainer components;
        private Button buttonBrowseForFile;
        private TextBox projectFilePathTextBox;
        private Label label4;

        /// <summary>
        /// Two controls match only when both are this type and their trimmed paths are equal
        /// ignoring case, so " C:\Data\A " and "c:\data\a" count as the same.
        /// </summary>
        public bool IsSameAs(IMoveConfigurationControl other)
        {
            ConfigureVistaDBConnectionUserControl otherUC = other as ConfigureVistaDBConnectionUserControl;
            if (otherUC == null)
            {
                return false;
            }

            return string.Compare(projectFilePathTextBox.Text.Trim(), otherUC.projectFilePathTextBox.Text.Trim(),
                                               StringComparison.OrdinalIgnoreCase) == 0;
        }

        public ConfigureVistaDBConnectionUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ignoreDB is not read; the result depends only on the trimmed path passing
        /// Project.IsValidDatabaseFilePath.
        /// </summary>
        public bool IsValid(bool ignoreDB)
        {
            return Project.IsValidDatabaseFilePath(projectFilePathTextBox.Text.Trim());
        }

        /// <summary>
        /// Parent must be set, since its Name prefixes the key; a parent named "Page1" stores under
        /// "Page1MoveWizard.VistaDB.Path", the same key RestoreSettings reads.
        /// </summary>
        public void SaveSettings()
        {
            PersistanceHelper.SaveValue(Parent.Name + @"MoveWizard.VistaDB.Path", projectFilePathTextBox.Text);
        }

        public void RestoreSettings()
        {
            // The current text is passed as the default so it is kept when nothing was stored; a
            // stored value that is not a string becomes null through the as cast.
            projectFilePathTextBox.Text =
                PersistanceHelper.RestoreValue(Parent.Name + @"MoveWizard.VistaDB.Path",
                                               projectFilePathTextBox.Text) as string;
        }

        public IMoveConfiguration Configuration
        {
            get
            {
                // An invalid path yields null, so callers can tell that no configuration is ready
                // yet.
                if (IsValid(false))
                {
                    VistaDBConnectionStringBuilder sb = new VistaDBConnectionStringBuilder();
                    sb.DataSource = projectFilePathTextBox.Text.Trim();
                    sb.OpenMode = VistaDBDatabaseOpenMode.NonexclusiveReadWrite;
                    sb.Pooling = true;

                    VistaDBMoveConfiguration mc = new VistaDBMoveConfiguration();
                    mc.Initialize(sb);

                    return mc;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    projectFilePathTextBox.Text = null;
                }
                else
                {
                    // The existing connection string is parsed only to recover its data source,
                    // and the box shows just that path.
                    VistaDBConnectionStringBuilder sb = new VistaDBConnectionStringBuilder(value.DataQuerier.ConnectionString.ConnectionString);
                    projectFilePathTextBox.Text = sb.DataSource;
                }

                // Called explicitly because assigning text equal to the current text raises no
                // TextChanged.
                UpdateUI();
            }
        }

        private void projectFilePathTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonBrowseForFile_Click(object sender, EventArgs e)
        {
            using (ExtendedFolderBrowserDialog dlg = new ExtendedFolderBrowserDialog())
            {
                dlg.ShowNewFolderButton = false;
                dlg.ShowEditBox = true;
                string defFilePath = Host.Current.ProjectsFolder.FullName;
                // Starts from the last remembered project folder, and falls back to the host's
                // projects folder when none is stored or it no longer exists.
                dlg.SelectedPath = PersistanceHelper.RestoreValue(@"LastProjectFolderPath",
                                                                  defFilePath) as string;

                if (string.IsNullOrEmpty(dlg.SelectedPath) || !Directory.Exists(dlg.SelectedPath))
                {
                    dlg.SelectedPath = defFilePath;
                }

                // Runs on every selection change, so OK stays disabled while the highlighted path
                // fails the check.
                dlg.SelectedFolderChanged += (locSender, locArgs) => { locArgs.EnableOK = Project.IsValidFileOrFolderPath(locArgs.FolderPath); };
                dlg.Description = Properties.Resources.ConfigureVistaDBConnectionUserControl_buttonBrowseForFile_Click_Please_select_a_folder_;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    DirectoryInfo di = new DirectoryInfo(dlg.SelectedPath);
                    // A folder that fails the check clears the box instead of keeping the previous
                    // path.
                    if (Project.IsValidFolderPath(di))
                    {
                        projectFilePathTextBox.Text = PathHelper.Combine(di.FullName, Project.FixVistaDBFileName);
                    }
                    else
                    {
                        projectFilePathTextBox.Text = string.Empty;
                    }

                    UpdateUI();
                }
            }
        }

        private void ConfigureVistaDBConnectionUserControl_Load(object sender, EventArgs e)
        {
            UpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The path box is read-only, so its text only comes from the browse dialog, the
        /// Configuration setter or RestoreSettings.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigureVistaDBConnectionUserControl));
            this.buttonBrowseForFile = new Button();
            this.projectFilePathTextBox = new TextBox();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // buttonBrowseForFile
            // 
            this.buttonBrowseForFile.AccessibleDescription = null;
            this.buttonBrowseForFile.AccessibleName = null;
            resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
            this.buttonBrowseForFile.BackgroundImage = null;
            this.buttonBrowseForFile.Font = null;
            this.buttonBrowseForFile.Name = "buttonBrowseForFile";
            this.buttonBrowseForFile.UseVisualStyleBackColor = true;
            this.buttonBrowseForFile.Click += new EventHandler(this.buttonBrowseForFile_Click);
            // 
            // projectFilePathTextBox
            // 
            this.projectFilePathTextBox.AccessibleDescription = null;
            this.projectFilePathTextBox.AccessibleName = null;
            resources.ApplyResources(this.projectFilePathTextBox, "projectFilePathTextBox");
            this.projectFilePathTextBox.BackgroundImage = null;
            this.projectFilePathTextBox.Font = null;
            this.projectFilePathTextBox.Name = "projectFilePathTextBox";
            this.projectFilePathTextBox.ReadOnly = true;
            this.projectFilePathTextBox.TextChanged += new EventHandler(this.projectFilePathTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // ConfigureVistaDBConnectionUserControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonBrowseForFile);
            this.Controls.Add(this.projectFilePathTextBox);
            this.Font = null;
            this.Name = "ConfigureVistaDBConnectionUserControl";
            this.Load += new EventHandler(this.ConfigureVistaDBConnectionUserControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.Main.Project
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Creates a new, empty project in a folder of the given name below the projects folder and
    /// opens it in the main window.
    /// </summary>
    public class CreateNewProjectForm : ExtendedFormBase
    {
        private readonly MyTextEdit _nameTextEdit = new MyTextEdit();
        private readonly MySimpleButton _okButton = new MySimpleButton { Text = "Create" };

        public CreateNewProjectForm()
        {
            Text = "New project";
            ClientSize = new System.Drawing.Size(420, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            var cancel = new MySimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            _nameTextEdit.SetBounds(12, 34, 396, 22);
            _nameTextEdit.TextChanged += (sender, e) => UpdateUI();
            _okButton.SetBounds(252, 70, 75, 26);
            cancel.SetBounds(333, 70, 75, 26);
            _okButton.Click += (sender, e) => createProject();
            Controls.AddRange(new Control[] { new MyLabelControl { Text = "Name of the new project:", Left = 12, Top = 12, Width = 396 }, _nameTextEdit, _okButton, cancel });
            AcceptButton = _okButton;
            CancelButton = cancel;
            UpdateUI();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            _okButton.Enabled = _nameTextEdit.Text.Trim().Length > 0;
        }

        private void createProject()
        {
            var projectsFolder = MainHost.Current.ProjectsFolder.CheckCreate();
            var folder = new ZlpDirectoryInfo(SybeNixFileHelper.GetUniqueFolderNameInFolder(projectsFolder.FullName,
                ZlpPathHelper.GetFileNameFromFilePath(_nameTextEdit.Text.Trim())));
            Project.CreateNew(folder);
            AddCreatorAsAdministrator(folder);
            MainHost.Current.MainForm.LoadProject(new ZlpFileOrDirectoryInfo(folder.FullName));
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The project's first user is the one who creates it: an administrator whom the project
        /// signs in by his Windows login when it opens.
        /// </summary>
        internal static void AddCreatorAsAdministrator(ZlpDirectoryInfo folder)
        {
            var project = new Project();
            project.Load(folder);
            try
            {
                var group = project.UserManager.CreateNewUserGroup();
                group.Name = UserRole.Administrator.ToString();
                group.Role = UserRole.Administrator;
                group.Store();
                var user = project.UserManager.CreateNewUser();
                user.SamName = System.Environment.UserName;
                user.AllowImplicitWindowsUserLogin = true;
                user.Store();
                UserManager.AddUserToGroup(user, group);
            }
            finally
            {
                project.Close(null, false);
            }
        }
    }
}

/*
 * Lets the user edit a requirement document's title, description, attributes, attachments and
 * permissions in a dialog. On load the saved window state is restored, tabs are pruned, the
 * document's values go into the controls, and UpdateUI decides what may be edited. Each change to
 * the title runs UpdateUI again. OK copies the controls back into the document. Adding a child
 * item does the same copy early and stores the document before the child is created.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.Sys;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.Requirements.Folder
{
	/// <summary>
	/// Edits a requirement document in place, like ReqFolderEditForm does a folder: the caller
	/// stores the document on OK and reloads it on cancel.
	/// </summary>
	public partial class ReqDocumentEditForm : ExtendedFormBase
	{
		public ReqDocumentEditForm()
		{
			InitializeComponent();

			if (DesignMode) return;

			attachmentsControl.BeforeImport += beforeChildItemAdded;
			permissionsEditControl.BeforeAdd += beforeChildItemAdded;
			attributesControl.BeforeNew += beforeChildItemAdded;
		}

		/// <summary>
		/// Must be set before the form loads.
		/// </summary>
		public ReqDocument ReqDocument { private get; set; }

		/// <summary>
		/// Attachments, permissions and attributes need a stored owner, so the edits so far are
		/// taken over and a new document is stored first.
		/// </summary>
		private void beforeChildItemAdded(object sender, EventArgs e)
		{
			// The edits are copied into the document first, so that storing it includes the
			// current title and description.
			FillControlsToItem();
			ReqDocument.StoreIfEmpty();
		}

		public override void UpdateUI()
		{
			base.UpdateUI();
			// The document must be writable and the title must not be blank after trimming. A
			// title of three spaces trims to length 0, which keeps OK disabled and also locks the
			// three child-item controls below.
			buttonOK.Enabled = ControlsAreWritable(ReqDocument) && titleTextBox.Text.Trim().Length > 0;
			attachmentsControl.AllowImport = attachmentsControl.AllowEdit = buttonOK.Enabled;
			permissionsEditControl.AllowNew = permissionsEditControl.AllowEdit = buttonOK.Enabled;
			attributesControl.AllowNew = attributesControl.AllowEdit = buttonOK.Enabled;
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			var project = AppHost.MainHost.Current.CurrentProject;
			// Users who may not edit this document's permissions lose the tab before the base
			// check below runs.
			if (!new PermissionUserActionsController(project, project.Settings.CurrentUser).CanEditPermissions(ReqDocument))
			{
				tabControl.TabPages.Remove(permissionsTabPage);
			}

			if (CheckHidePermissionsTabPage(permissionsTabPage))
				permissionsEditControl.Initialize(ReqDocument);

			CheckHideAttributesTabPage(attributesTabPage);

			if (CheckHideInformationTabPage(informationTabPage))
				BindInformationsToPropertyGrid(ReqDocument, propertyGrid);
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();
			promotedAttributesControl.ValidateControl();
			ReqDocument.Title = titleTextBox.Text.Trim();
			// Uses the same inline images folder path that FillItemToControls passes to
			// SetRawText.
			ReqDocument.DescriptionRaw = descriptionControl.GetRawText(ReqDocument.HtmlEditorInlineImagesFolderPath.FullName, true, true);
			promotedAttributesControl.Store();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
			// On load, UpdateUI runs after this and sets the OK button again from writability and
			// the title.
			titleTextBox.Enabled = buttonOK.Enabled = ControlsAreWritable(ReqDocument);
			titleTextBox.Text = ReqDocument.Title;
			descriptionControl.SetRawText(ReqDocument.DescriptionRaw, ReqDocument.HtmlEditorInlineImagesFolderPath.FullName, ReqDocument.GetHtmlEditorInlineImagesFolderUrl(AppHost.MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);
			attachmentsControl.Initialize(ReqDocument);
			attributesControl.Initialize(ReqDocument, promotedAttributesControl, true);
			promotedAttributesControl.Initialize(promotedAttributesGroupBox, titleTextBox, descriptionPanel, true, ReqDocument, false, false, GetType().Name + ".");
		}

		private void ReqDocumentEditForm_Load(object sender, EventArgs e)
		{
			WinFormsPersistanceHelper.RestoreState(this);
			CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		private void ReqDocumentEditForm_Shown(object sender, EventArgs e)
		{
			titleTextBox.Focus();
		}

		private void ReqDocumentEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				FillControlsToItem();
			}
			catch (ValidationException)
			{
				// None keeps the dialog open even though the button's DialogResult is OK. The
				// exception is then rethrown so it still propagates.
				DialogResult = DialogResult.None;
				throw;
			}
		}

		private void titleTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}
	}
}

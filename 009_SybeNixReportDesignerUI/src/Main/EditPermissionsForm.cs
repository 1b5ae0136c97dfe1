/*
 * Lets the user choose whether everyone may use a report or only chosen roles, optionally also
 * needing direct permissions. Initialize must supply the data definition before the form loads,
 * because Load copies its ReportPermissions into the controls and then calls updateUI. Each radio
 * or role check change reruns updateUI, which gates the OK button. The edits reach the same
 * ReportPermissions object only through the OK click.
 */
using System;
using System.Windows.Forms;
using SybeNix.ReportRuntime.Code;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.ReportDesigner.UI.Main
{
	public partial class EditPermissionsForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Edited in place; it stays null until Initialize runs.
		/// </summary>
		ZetaReportDesignerDataDefinition _dataDefinition;

		public EditPermissionsForm()
		{
			InitializeComponent();
		}

		public void Initialize(ZetaReportDesignerDataDefinition dataDefinition)
		{
			_dataDefinition = dataDefinition;
		}

		private void fillItemToControls()
		{
			ReportPermissions item = _dataDefinition.ReportPermissions;
			radioButtonEveryone.Checked = item.AllowEveryone;
			// Setting both radios keeps the pair, which shares radio group 1, in step with the
			// single AllowEveryone flag.
			radioButtonCertainRoles.Checked = !item.AllowEveryone;

			checkBoxAdministrator.Checked = item.CanRoleAdministrator;
			checkBoxProjectManager.Checked = item.CanRoleProjectManager;
			checkBoxReqManager.Checked = item.CanRoleReqManager;
			checkBoxTestManager.Checked = item.CanRoleTestManager;
			checkBoxTester.Checked = item.CanRoleTester;
			checkBoxDirect.Checked = item.NeedDirectPermissions;
		}

		private void fillControlsToItem()
		{
			ReportPermissions item = _dataDefinition.ReportPermissions;
			// AllowEveryone comes from the Everyone radio alone, and the role flags are stored
			// even when Everyone is chosen, so they come back if the user later switches to
			// certain roles.
			item.AllowEveryone = radioButtonEveryone.Checked;

			item.CanRoleAdministrator = checkBoxAdministrator.Checked;
			item.CanRoleProjectManager = checkBoxProjectManager.Checked;
			item.CanRoleReqManager = checkBoxReqManager.Checked;
			item.CanRoleTestManager = checkBoxTestManager.Checked;
			item.CanRoleTester = checkBoxTester.Checked;
			item.NeedDirectPermissions = checkBoxDirect.Checked;
		}

		private void updateUI()
		{
			bool oneRoleChecked = checkBoxAdministrator.Checked || checkBoxProjectManager.Checked || checkBoxReqManager.Checked || checkBoxTestManager.Checked || checkBoxTester.Checked;
			// Example: with Certain roles selected and no role ticked, OK is disabled; ticking
			// Tester enables it. checkBoxDirect does not count as a role here.
			buttonOK.Enabled = radioButtonEveryone.Checked || (radioButtonCertainRoles.Checked && oneRoleChecked);

			checkBoxAdministrator.Enabled = radioButtonCertainRoles.Checked;
			checkBoxProjectManager.Enabled = radioButtonCertainRoles.Checked;
			checkBoxReqManager.Enabled = radioButtonCertainRoles.Checked;
			checkBoxTestManager.Enabled = radioButtonCertainRoles.Checked;
			checkBoxTester.Enabled = radioButtonCertainRoles.Checked;
			checkBoxDirect.Enabled = radioButtonCertainRoles.Checked;
		}

		private void EditPermissionsForm_Load(object sender, EventArgs e)
		{
			// Centering runs after RestoreState, so the form ends up placed over its parent.
			WinFormsPersistanceHelper.RestoreState(this);
			this.CenterToParent();
			fillItemToControls();
			updateUI();
		}

		private void EditPermissionsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
		}

		private void radioButtonEveryone_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void radioButtonCertainRoles_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void checkBoxAdministrator_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void checkBoxProjectManager_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void checkBoxTestManager_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void checkBoxTester_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			fillControlsToItem();
		}
	}
}

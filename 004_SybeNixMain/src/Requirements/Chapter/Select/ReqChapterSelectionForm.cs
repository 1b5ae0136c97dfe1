using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;

namespace SybeNix.Main.Requirements.Chapter.Select
{
	/// <summary>
	/// Picks one requirement chapter, from the requirement tree or from the filtered chapter list;
	/// the tab shown decides which of the two gives the selection.
	/// </summary>
	public partial class ReqChapterSelectionForm : ExtendedFormBase
	{
		public ReqChapterSelectionForm()
		{
			InitializeComponent();
		}

		private IReqChapterSelectControl selectControl =>
			tabControl.SelectedTabPage == treeTabPage ? (IReqChapterSelectControl)reqChapterSelectTreeControl : reqChapterSelectListControl;

		/// <summary>
		/// Null unless the dialog was closed with OK.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ReqChapterHolder SelectedItem => DialogResult == DialogResult.OK ? selectControl.SelectedItem : null;

		public override void UpdateUI()
		{
			base.UpdateUI();
			buttonOK.Enabled = selectControl.CheckCount > 0;
		}

		private void ReqChapterSelectionForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			WinFormsPersistanceHelper.RestoreState(this);
			CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		private void ReqChapterSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
		}

		private void selectControl_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			UpdateUI();
		}
	}
}

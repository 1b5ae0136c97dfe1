/*
 * A WinForms user control that lists the current project's test variants in a grid sorted by
 * OrderPosition, with buttons to create, edit, delete and reorder them. On load it fills lists,
 * binds the grid to the collection fetched from the project's test variant manager, and sets
 * button states. Each confirmed change stores, deletes or moves variants, then rebinds the grid
 * and calls UpdateUI again. UpdateUI derives every button's enabled state from the grid selection,
 * and the _omitUpdate flag holds that off while a move rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Grid;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using ExtendedControlsLibrary.Specialized.MessageBox;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestVariants
{
	public partial class TestVariantsControl
		: UserControlBase
	{
		/// <summary>
		/// True only during a move, so selection and focus events raised by rebinding don't
		/// recompute buttons from an in-between selection; it is reset in a finally block so a
		/// failed move can't leave the buttons frozen.
		/// </summary>
		bool _omitUpdate;

		#region constructors

		public TestVariantsControl()
		{
			InitializeComponent();

			if(!this.DesignMode)
			{
				// Sorting by OrderPosition keeps row indexes in stored order, which the
				// move-button checks in UpdateUI depend on.
				this.gridColumn3.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
				this.gridColumn3.SortIndex = 0;
			}
		}

		#endregion

		#region event handling

		private void attributeStylesListView_DoubleClick(object sender, EventArgs e)
		{
			if(variantsGridView.SelectedRowsCount > 0)
			{
				buttonEdit.PerformClick();
			}
		}

		public override void UpdateUI()
		{
			base.UpdateUI();

			if(!_omitUpdate)
			{
				buttonEdit.Enabled     = (variantsGridView.SelectedRowsCount == 1);
				buttonDelete.Enabled   = (variantsGridView.SelectedRowsCount > 0);
				// With three rows and one row selected, index 0 disables Move Up and index 2
				// disables Move Down; selecting several rows disables both.
				buttonMoveUp.Enabled   = (variantsGridView.SelectedRowsCount == 1 && variantsGridView.GetSelectedRows()[0] > 0);
				buttonMoveDown.Enabled = (variantsGridView.SelectedRowsCount == 1 && variantsGridView.GetSelectedRows()[0] < (variantsGridView.RowCount - 1));
			}
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();
			this.fillGrid();
		}

		private void fillGrid()
		{
			TestVariantCollection  variants = Host.Current.CurrentProject.TestVariantManager.GetAllTestVariants();
			variantsGridControl.DataSource = variants;
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			var variant = Host.Current.CurrentProject.TestVariantManager.CreateNewTestVariant();
			using (var variantEditForm = new TestVariantEditForm())
			{
				variantEditForm.Initialize(variant);
				if (variantEditForm.ShowDialog(this) == DialogResult.OK)
				{
					// Places the new variant after all existing rows, e.g. with three rows it gets
					// position 4.
					variant.OrderPosition = variantsGridView.RowCount + 1;
					variant.Store();
					this.fillGrid();
					this.UpdateUI();
				}
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			// Edit is enabled only with exactly one selected row, so the first selected index is
			// that row.
			var variant = (TestVariant) variantsGridView.GetRow(variantsGridView.GetSelectedRows()[0]);
			using (var variantEditForm = new TestVariantEditForm())
			{
				variantEditForm.Initialize(variant);
				if (variantEditForm.ShowDialog(this) == DialogResult.OK)
				{
					variant.Store();
					this.fillGrid();
					this.UpdateUI();
				}
				else
				{
					// The dialog was given the same object the grid row is bound to, so on cancel
					// the variant is reloaded instead of being left as the dialog changed it.
					variant.Reload();
				}
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			var variantsToDelete = new TestVariantCollection();
			variantsToDelete.AddRange(
				variantsGridView.GetSelectedRows().ToList().Select(item => (TestVariant) variantsGridView.GetRow(item)));

			// If any selected variant is still referenced, nothing is deleted and the user is
			// warned.
			if (variantsToDelete.Count > 0 && Host.Current.CurrentProject.TestVariantManager.HasElementReferences(variantsToDelete))
			{
				MyMessageBox.Show(
					new MyMessageBoxInformation
						{
							Owner = this,
							Text = Resources.SR_TestVariantsControl_buttonDeleteClick_Cannot01,
							Caption = "Fabrikam Test Management",
							Buttons = MessageBoxButtons.OK,
							Icon = MessageBoxIcon.Warning
						});
				return;
			}

			var result = MyMessageBox.Show(
				new MyMessageBoxInformation
					{
						Owner = this,
						Text = Resources.SR_TestVariantsControl_buttonDeleteClick_DoYouReallyWantToDeleteTheSelectedTestVariant,
						Caption = "Fabrikam Test Management",
						Buttons = MessageBoxButtons.YesNo,
						Icon = MessageBoxIcon.Question,
						DefaultButton = MessageBoxDefaultButton.Button2,
					}.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel));
			if (result == DialogResult.Yes)
			{
				// The selection is read again after the dialog, and each selected variant is
				// deleted one by one before the grid is rebound once.
				foreach (var row in variantsGridView.GetSelectedRows())
				{
					var variant = (TestVariant) variantsGridView.GetRow(row);
					variant.Delete();
				}

				this.fillGrid();
				this.UpdateUI();
			}
		}

		private void testVariantsControl_Load(object sender, EventArgs e)
		{
			if(!this.DesignMode)
			{
				// Binding must come before UpdateUI, because the button states read the grid's row
				// and selection counts.
				this.InitiallyFillLists();
				this.FillItemToControls();
				this.UpdateUI();
			}
		}

		private void buttonMoveUp_Click(object sender, EventArgs e)
		{
			try
			{
				_omitUpdate = true;
                
				// Only the first selected row is moved; the button is enabled only when exactly
				// one row is selected.
				XtraGridHelper.MoveItemUpByOne(variantsGridView, variantsGridView.GetSelectedRows()[0], Host.Current.ThreadPoolManager);

				this.fillGrid();
			}
			finally
			{_omitUpdate = false;}

			this.UpdateUI();		
		}

		private void buttonMoveDown_Click(object sender, EventArgs e)
		{
			try
			{
				_omitUpdate = true;
                
				XtraGridHelper.MoveItemDownByOne(variantsGridView, variantsGridView.GetSelectedRows()[0], Host.Current.ThreadPoolManager);

				this.fillGrid();
			}
			finally
			{_omitUpdate = false;}

			this.UpdateUI();		
		}

		private void variantsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			this.UpdateUI();
		}
		
		private void variantsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			this.UpdateUI();
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		#endregion
	}
}

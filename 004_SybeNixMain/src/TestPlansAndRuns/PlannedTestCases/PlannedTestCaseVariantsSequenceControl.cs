/*
 * Shows the distinct planned test case variants of TestPlan as checkable rows in a tree list, with
 * one column per project test variant. The user can reorder the rows and check or uncheck them. On
 * Load outside design mode, InitiallyFillLists builds the columns and rows, then UpdateUI sets
 * which buttons are enabled, and only then is _isLoaded set. Every check change made through the
 * tree or the buttons refreshes the buttons and raises CheckChanged.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;


#endregion

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases
{
	public partial class PlannedTestCaseVariantsSequenceControl : ExtendedUserControlBase
	{
		/// <summary>
		/// Set only at the end of Load outside design mode; until then SelectedVariantValues
		/// returns null.
		/// </summary>
		bool _isLoaded;
		/// <summary>
		/// While true, UpdateUI skips recomputing the button states, so selection and focus events
		/// fired during a move do not act on a half-done order.
		/// </summary>
		bool _omitUpdate;

		/// <summary>
		/// Must be assigned before Load, because InitiallyFillLists passes it to
		/// GetAllDistinctPlannedTestCaseVariants; callers outside the class cannot read it.
		/// </summary>
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans.TestPlan TestPlan { private get; set; }

		[Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CheckCount
		{
			get { return variantsListView.CheckedNodeCount; }
		}

		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PlannedTestCaseVariantValueCollectionCollection SelectedVariantValues
		{
			// Yields the Item of each checked node in CheckedNodes order; an entry is null where
			// the row's variant had no value collection.
			get
			{
				if (this._isLoaded)
				{
					PlannedTestCaseVariantValueCollectionCollection result = new PlannedTestCaseVariantValueCollectionCollection();

					foreach (TreeListNode lvi in variantsListView.CheckedNodes)
					{
						TagWrapper tw = (TagWrapper)lvi.Tag;
						result.Add(tw.Item);
					}

					return result;
				}

				return null;
			}
		}

		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelectedItems
		{
			get
			{
				return this.variantsListView.CheckedNodes.Count > 0;
			}
		}

		public PlannedTestCaseVariantsSequenceControl()
		{
			InitializeComponent();
		}

		public override void UpdateUI()
		{
			base.UpdateUI();

			if (!_omitUpdate)
			{
				int totalCountItems = variantsListView.TotalNodeCount;
				int checkCountItems = variantsListView.CheckedNodeCount;

				// Moving needs exactly one selected node, and it must not already be at the edge.
				// Example with 3 rows and index 2 selected: up is enabled, down is not because 2 <
				// 2 is false.
				this.buttonMoveUp.Enabled = variantsListView.Selection.Count == 1 && variantsListView.Selection[0].GetIndex(variantsListView) > 0;
				this.buttonMoveDown.Enabled = variantsListView.Selection.Count == 1 && variantsListView.Selection[0].GetIndex(variantsListView) < (totalCountItems - 1);

				// Select-all needs at least one unchecked row, select-none needs at least one
				// checked row, and flip only needs rows to exist.
				this.buttonSelectAll.Enabled = totalCountItems > 0 && checkCountItems < totalCountItems;
				this.buttonSelectNone.Enabled = totalCountItems > 0 && checkCountItems > 0;
				this.buttonSelectFlip.Enabled = totalCountItems > 0;
			}
		}

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// Columns are rebuilt from scratch in the order the variant manager returns them. Each
			// column's Title doubles as its caption, field name and name, which is what lets the
			// value loop below look up columns by title.
			variantsListView.Columns.Clear();
			SybeNix.Runtime.Code.BusinessLogic.Projects.Project project = MainHost.Current.CurrentProject;
			var variants = project.TestVariantManager.GetAllTestVariants();
			List<TreeListColumn> columns = new List<TreeListColumn>();
			int i = 0;
			foreach (var item in variants)
			{
				TreeListColumn column = new TreeListColumn
				{
					Caption = item.Title,
					FieldName = item.Title,
					Name = item.Title,
					Visible = true,
					VisibleIndex = i, MinWidth = 50, Width = 100
				};
				column.OptionsColumn.AllowSort = false;
				column.OptionsColumn.AllowMove = false;
				columns.Add(column);
				i++;
			}
			this.variantsListView.Columns.AddRange(columns.ToArray());

			var ptcvs = project.TestRunManager.GetAllDistinctPlannedTestCaseVariants(TestPlan);
			foreach (var ptcv in ptcvs)
			{
				var keyValues = new List<object>();
				var ptcvvc = ptcv?.PlannedTestCaseVariantValues;
				// Pads the row to the column count: a dash when the variant has values, otherwise
				// empty.
				while (keyValues.Count < variantsListView.Columns.Count)
				{
					keyValues.Add(ptcvvc != null && ptcvvc.Count > 0 ? "–" : string.Empty);
				}

				if (keyValues.Count > 0)
				{
					// The first cell gets a dash when there are values. Otherwise it shows the
					// element name, or the project's primary variant name when that is empty. A
					// real value for the first column's variant overwrites it below.
					keyValues[0] = ptcvvc != null && ptcvvc.Count > 0 ? "–" : 
						(string.IsNullOrEmpty(ptcv?.ElementName) ? project.Settings.GetPrimaryTestCaseVariantName() : ptcv.ElementName);
				}

				// Places each value in the column whose name equals its test variant's title;
				// values without a test variant are skipped.
				if (ptcvvc != null) foreach (var ptcvv in ptcvvc)
				{
					var t = ptcvv.TestVariantValue.TestVariant;
					if (t != null)
					{
						string key = t.Title;
						int ind = variantsListView.Columns[key].AbsoluteIndex;
						keyValues[ind] = ptcvv.TestVariantValue.Name;
					}
				}

				bool isPrimary = ptcv != null && ptcv.IsPrimary;
				PlannedTestCaseVariantValueCollection item = ptcv?.PlannedTestCaseVariantValues;

				// Every row starts checked and primary ones are bold. The tag keeps the node so
				// its order position can be read from the current index.
				var lvi = variantsListView.AppendNode(keyValues.ToArray(), null);
				if (isPrimary) variantsListView.SetNodeBold(lvi);
				lvi.Checked = true;
				lvi.Tag = new TagWrapper(lvi, item, variantsListView);
			}
		}

		private void buttonMoveUp_Click(object sender, EventArgs e)
		{
			_omitUpdate = true;
			try
			{
				// Order positions are ensured both before and after the move. UpdateUI runs once
				// at the end, after _omitUpdate is cleared.
				variantsListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager);
				var nodes = variantsListView.SelectedNodes;
				TreeListNode lvi = nodes.Count <= 0 ? null : nodes[0];
				variantsListView.MoveItemUpByOne(lvi);
				variantsListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager);
			}
			finally
			{
				_omitUpdate = false;
			}

			UpdateUI();
		}

		private void buttonMoveDown_Click(object sender, EventArgs e)
		{
			_omitUpdate = true;
			try
			{
				variantsListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager);
				var nodes = variantsListView.SelectedNodes;
				var lvi = nodes.Count <= 0 ? null : nodes[0];
				variantsListView.MoveItemDownByOne(lvi);
				variantsListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager);
			}
			finally
			{
				_omitUpdate = false;
			}

			UpdateUI();
		}

		private void plannedTestCaseVariantsSequenceControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				this.InitiallyFillLists();
				this.UpdateUI();

				this._isLoaded = true;
			}
		}

		/// <summary>
		/// Reports a row's order position as its current index in the tree. The setter and
		/// StoreOrderPosition do nothing, so the sequence exists only as the node order.
		/// </summary>
		private class TagWrapper : IOrderPosition
		{
			public PlannedTestCaseVariantValueCollection Item { get; }

			readonly TreeListNode _lvi;
			readonly TreeList _treeList;

			public TagWrapper(TreeListNode lvi, PlannedTestCaseVariantValueCollection item, TreeList treeList)
			{
				this._lvi = lvi;
				this.Item = item;
				this._treeList = treeList;
			}

			#region Implementation of IOrderPosition

			int IOrderPosition.OrderPosition { get { return _lvi.GetIndex(_treeList); } set { } }

			void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation) { }

			#endregion
		}

		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			// Walks only top-level nodes; the refresh and the CheckChanged notification then
			// happen once for the whole batch.
			foreach (TreeListNode item in variantsListView.Nodes)
			{
				item.Checked = true;
			}

			UpdateUI();
			notifyCheckChanged();
		}

		private void buttonSelectNone_Click(object sender, EventArgs e)
		{
			variantsListView.CheckedNodes.ForEach(item => item.Checked = false);
			UpdateUI();
			notifyCheckChanged();
		}

		/// <summary>
		/// Raised after the select-all, select-none and flip buttons, and after each AfterCheckNode
		/// from the tree.
		/// </summary>
		public event EventHandler CheckChanged;

		private void variantsListView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			UpdateUI();
		}

		private void variantsListView_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void variantsListView_AfterCheckNode(object sender, NodeEventArgs e)
		{
			UpdateUI();
			notifyCheckChanged();
		}

		private void notifyCheckChanged()
		{
			CheckChanged?.Invoke(this, EventArgs.Empty);
		}

		private void buttonSelectFlip_Click(object sender, EventArgs e)
		{
			// Inverts each top-level row independently, so with 2 of 5 checked, 3 end up checked.
			foreach (TreeListNode item in variantsListView.Nodes)
			{
				item.Checked = !item.Checked;
			}

			UpdateUI();
			notifyCheckChanged();
		}
	}
}

/*
 * Shows WordStructureItem objects as a checkable tree and reports which items are checked. Fill
 * rebuilds the tree recursively and stores each item in its node's Tag, and CheckedItems reads
 * those Tags back from the checked nodes. The bulk select buttons and the per-node check handler
 * both adjust _checkCount step by step, and Fill resets it to zero. Checking or unchecking a node
 * copies the same state down its subtree, and each change ends by raising SelectionChanged.
 */
using System;
using System.Collections.Generic;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing;

namespace SybeNix.Main.Requirements.WordImporting
{
	public partial class WordStructureTreeControl : ExtendedUserControlBase
	{
        /// <summary>
        /// Number of checked nodes, updated on each state change rather than recounted; the
        /// single-node decrements are clamped at zero.
        /// </summary>
        private int _checkCount;
        /// <summary>
        /// Set while the subtree is being updated, so a nested AfterCheckNode call skips its own
        /// propagation instead of recursing.
        /// </summary>
        private bool _insideTraverseAfterCheck;

		public WordStructureTreeControl()
		{
			InitializeComponent();
		}

		public void Fill(IEnumerable<WordStructureItem> rootItems)
		{
			treeView.Nodes.Clear();
			// The nodes were just cleared and none is checked, so the count starts again from
			// zero.
			_checkCount = 0;

			foreach (var wordStructureItem in rootItems)
			{
				addNode(wordStructureItem, null);
			}
		}

		private void addNode(WordStructureItem item, DevExpress.XtraTreeList.Nodes.TreeListNode parent)
		{
			// The item goes into the node's Tag, which CheckedItems casts back to
			// WordStructureItem.
			var node = treeView.AppendNode(new object[] { item.Name }, parent, item);

			foreach (var childItem in item.ChildItems)
			{
				addNode(childItem, node);
			}
		}

		public void ExpandAll()
		{
			treeView.ExpandAll();
		}

		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.ShortSleep))
			{
				setAllCheckState(System.Windows.Forms.CheckState.Checked);
				UpdateUI();
			}
		}

		private void buttonSelectNone_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.ShortSleep))
			{
				setAllCheckState(System.Windows.Forms.CheckState.Unchecked);
				UpdateUI();
			}
		}

		private void buttonExpandAll_Click(object sender, EventArgs e)
		{
			treeView.ExpandAll();
		}

		private void buttonCollapseAll_Click(object sender, EventArgs e)
		{
			treeView.CollapseAll();
		}

        public int CheckCount => _checkCount;

		public WordStructureItem[] CheckedItems
		{
			get
			{
				var result = new List<WordStructureItem>();

				treeView.Traverse((traverseInfo) =>
				{
					if (traverseInfo.Node.Checked)
					{
						result.Add((WordStructureItem)traverseInfo.Node.Tag);
					}

					traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
				});

				return result.ToArray();
			}
		}

		private void setAllCheckState(System.Windows.Forms.CheckState checkState)
		{
			var check = checkState == System.Windows.Forms.CheckState.Checked;

			treeView.Traverse((traverseInfo) =>
			{
				// Only nodes whose state really changes move the count, so selecting all twice in
				// a row leaves it unchanged.
				if (traverseInfo.Node.Checked != check)
				{
					traverseInfo.Node.Checked = check;

					if (traverseInfo.Node.Checked)
					{
						_checkCount++;
					}
					else
					{
						_checkCount--;
						_checkCount = Math.Max(0, _checkCount);
					}
				}

				traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
			});

	        // Raised once after the whole traversal, not once per node.
	        notifySelectionChanged();
		}

        public event EventHandler SelectionChanged;

	    private void notifySelectionChanged()
	    {
		    SelectionChanged?.Invoke(this, EventArgs.Empty);
	    }

        private void treeView_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			if (e.Node.Checked)
			{
				_checkCount++;
			}
			else
			{
				_checkCount--;
				_checkCount = Math.Max(0, _checkCount);
			}

			//workaround for uncheck group but keep children because ralvenor's parent node is not allowed because child is not always chapter
			if (!_insideTraverseAfterCheck)
			{
				using (new WaitCursor(this))
				{
					_insideTraverseAfterCheck = true;
					try
					{
						// Copies the clicked node's state to its subtree, and the count moves only
						// where a node's state really changes. For example, unchecking a parent
						// with two checked children lowers the count by three in total.
						treeView.Traverse(e.Node, (traverseInfo) =>
						{
							var oldChecked = traverseInfo.Node.Checked;

							traverseInfo.Node.Checked = e.Node.Checked;

							var newChecked = traverseInfo.Node.Checked;

							if (newChecked && !oldChecked)
							{
								_checkCount++;
							}
							else if (!newChecked & oldChecked)
							{
								_checkCount--;
							}

							traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
						});
					}
					finally
					{
						_insideTraverseAfterCheck = false;
					}
				}
			}

			UpdateUI();

			notifySelectionChanged();
		}

		public void SelectAll()
		{
			// Passes a null sender and null args, which the handler does not use.
			buttonSelectAll_Click(null, null);
		}
	}
}

/*
 * A context menu for the root node of the test plan tree. It offers creating a test plan or test
 * container, pasting either one from the clipboard, reports, and refreshing the whole main tree.
 * UpdateUI builds a TestPlanRootUserActionsController for the current project and user, and uses
 * it to decide which items are enabled or shown. The click handlers hand the work to EditHelper,
 * ClipboardHelper or the main tree. The constructor runs InitializeComponent, so every item field
 * is set before UpdateUI or a handler reads it.
 */
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestPlansAndRuns.TestPlanRoot;
using SybeNix.Main.Resources;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
  public class TestPlanRootTreeContextMenuStrip : TreeItemHolderBaseContextMenuStrip
  {
    private System.ComponentModel.IContainer components;
    private ToolStripMenuItem newTestPlanToolStripMenuItem;
    private ToolStripMenuItem refreshAllToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem newTestContainerToolStripMenuItem;
    private ToolStripMenuItem reportsToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator4;
    /// <summary>
    /// Internal rather than private, so code elsewhere in the assembly can read or trigger the
    /// paste item.
    /// </summary>
    internal ToolStripMenuItem pasteToolStripMenuItem;

    public TestPlanRootTreeContextMenuStrip(TreeItemHolderBase owner)
      : base(owner)
    {
      InitializeComponent();
    }

    /// <summary>
    /// Casts the base owner, so it throws InvalidCastException if this strip was created for a
    /// holder of another type.
    /// </summary>
    internal TestPlanRootTreeItemHolder Owner
    {
      get { return (TestPlanRootTreeItemHolder) base.Owner; }
    }

    /// <summary>
    /// Hands the Reports item to the base class through this override.
    /// </summary>
    protected override ToolStripMenuItem ExtendedReportingMenuItem
    {
      get { return reportsToolStripMenuItem; }
    }

    protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
    {
      get
      {
        // Passes CheckGetReportInfo a factory that builds the reporting information around this
        // strip.
        return CheckGetReportInfo(() =>
        {
          return
            new ReportingTestPlanRootTreeItemContextMenuStripsInformation
              (this);
        });
      }
    }

    internal override void UpdateUI()
    {
      base.UpdateUI();
      // A new controller is built on each update, so the results follow the project and user
      // current at that moment.
      var controller = new TestPlanRootUserActionsController(
        Host.Current.CurrentProject,
        Host.Current.CurrentProject.Settings.CurrentUser);

      // Both conditions must hold. For example, a TestPlan on the clipboard still leaves Paste
      // disabled when CanPasteToTestPlanRoot returns false.
      pasteToolStripMenuItem.Enabled = (
        (SybeNixClipboardBase.IsOnClipboard<TestContainer>()
        || SybeNixClipboardBase.IsOnClipboard<TestPlan>())
        && controller.CanPasteToTestPlanRoot());

      newTestPlanToolStripMenuItem.Enabled = controller.CanAddTestPlanToTestPlanRoot();
      // Visibility and enabled state are set separately, so the item can be shown but greyed out.
      newTestContainerToolStripMenuItem.Visible = controller.IsVisibleAddTestContainerToTestPlanRoot();
      newTestContainerToolStripMenuItem.Enabled = controller.CanAddTestContainerToTestPlanRoot();
    }

    private void refreshAllToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      Host.Current.MainForm.MainTree.RefreshAll();
    }

    private void newTestPlanToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      EditHelper.AddNewTestPlan(this);
    }

    private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      // The using block restores the cursor even if pasting throws.
      using (new WaitCursor(this))
      {
        // A TestPlan is checked first, so it wins if both types are on the clipboard. The else
        // branch handles anything else as a container, so it depends on Paste being enabled only
        // when one of the two types is present.
        if (SybeNixClipboardBase.IsOnClipboard<TestPlan>())
        {
          TreeListNode newNode = ClipboardHelper.PasteTestPlan(Owner, null);
          // The pasted node is selected, so the user sees the result.
          Owner.TreeView.SelectOneNodeIntelligent(newNode);
        }
        else
        {
          TreeListNode newNode = ClipboardHelper.PasteTestContainer(Owner);
          Owner.TreeView.SelectOneNodeIntelligent(newNode);
        }
      }
    }

    private void newTestContainerToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      EditHelper.AddNewTestContainer(this);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer components are released only when disposing is true, and the base is always
      // called.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPlanRootTreeContextMenuStrip));
      this.newTestPlanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.newTestContainerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.SuspendLayout();
      // 
      // newTestPlanToolStripMenuItem
      // 
      resources.ApplyResources(this.newTestPlanToolStripMenuItem, "newTestPlanToolStripMenuItem");
      this.newTestPlanToolStripMenuItem.Name = "newTestPlanToolStripMenuItem";
      this.newTestPlanToolStripMenuItem.Click += new System.EventHandler(this.newTestPlanToolStripMenuItem_Click);
      // 
      // refreshAllToolStripMenuItem
      // 
      resources.ApplyResources(this.refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
      this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
      this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // pasteToolStripMenuItem
      // 
      resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
      this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
      this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
      // 
      // newTestContainerToolStripMenuItem
      // 
      resources.ApplyResources(this.newTestContainerToolStripMenuItem, "newTestContainerToolStripMenuItem");
      this.newTestContainerToolStripMenuItem.Name = "newTestContainerToolStripMenuItem";
      this.newTestContainerToolStripMenuItem.Click += new System.EventHandler(this.newTestContainerToolStripMenuItem_Click);
      // 
      // reportsToolStripMenuItem
      // 
      resources.ApplyResources(this.reportsToolStripMenuItem, "reportsToolStripMenuItem");
      this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      // 
      // TestPlanRootTreeContextMenuStrip
      // 
      this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTestPlanToolStripMenuItem,
            this.newTestContainerToolStripMenuItem,
            this.toolStripSeparator1,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator2,
            this.reportsToolStripMenuItem,
            this.toolStripSeparator4,
            this.refreshAllToolStripMenuItem});
      resources.ApplyResources(this, "$this");
      this.ResumeLayout(false);

    }

    #endregion

  }
}

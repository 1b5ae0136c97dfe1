using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Code.Controls;
using SybeNix.Main.Code.Helper.Common;
using SybeNix.Main.Code.KeywordSettings;
using SybeNix.Main.Code.TestCases;
using SybeNix.Main.Code.TreeListHelpers;
using SybeNix.Main.Forms;
using SybeNix.Main.Forms.Base;
using SybeNix.Main.Settings;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessObjects.TestCases;
using SybeNix.Runtime.Code.DataStore.TestPlansAndRuns;
using SybeNix.Runtime.Code.DataStore.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Test;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Main.Code.Helper;
using SybeNix.Main.UI.TestPlansAndRuns.TestCaseProperties;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessObjects.TestPlansAndRuns;
using DevExpress.XtraEditors.Controls;

namespace SybeNix.Main.UI.TestPlansAndRuns.PlannedTestCases.Base
{
  public class BasePlannedTestCaseEditForm : ExtendedNonModalFormBase
  {
    /// <summary>
    /// The setter is protected internal, so outside callers can read the edited case but only
    /// derived forms or this assembly can assign it.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public PlannedTestCase PlannedTestCase { get; protected internal set; }

    /// <summary>
    /// Hidden from the property grid and designer serialization, so it is only set at run time.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsReadOnly { get; set; }

    /// <summary>
    /// Hidden from the designer so a variant chosen at run time is never written into generated
    /// designer code; only derived forms or this assembly can set it.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected internal PlannedTestCaseVariant VariantToSelect { get; set; }

    /// <summary>
    /// The Windows Forms designer needs a public parameterless constructor to instantiate this base
    /// when opening derived forms.
    /// </summary>
    public BasePlannedTestCaseEditForm()
    {
    }
  }
}

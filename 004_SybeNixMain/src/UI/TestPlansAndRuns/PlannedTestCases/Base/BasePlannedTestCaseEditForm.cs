/*
 * Base form for editing a planned test case, holding shared state for derived forms: the test case
 * being edited, a read-only flag and a variant to select.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.Helper;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using DevExpress.XtraEditors.Controls;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases.Base
{
  public class BasePlannedTestCaseEditForm : ExtendedNonModalFormBase
  {
    /// <summary>
    /// These attributes hide the property from the designer's property grid and keep it out of
    /// generated designer code, so it is only assigned at runtime.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public PlannedTestCase PlannedTestCase { get; protected internal set; }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsReadOnly { get; set; }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected internal PlannedTestCaseVariant VariantToSelect { get; set; }

    /// <summary>
    /// A parameterless constructor lets the Windows Forms designer create this form and forms
    /// derived from it.
    /// </summary>
    public BasePlannedTestCaseEditForm()
    {
    }
  }
}

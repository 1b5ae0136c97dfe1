using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.General.Base;
using SybeNix.ReportRuntime.Code;

namespace SybeNix.ReportDesigner.UI.Helper
{
    /// <summary>
    /// Shows, read-only, the rows a query returns from a database.
    /// </summary>
    public class QueryResultForm : DevExpressXtraFormBase
    {
        private readonly GridControl _gridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView _gridView = new GridView();

        public QueryResultForm()
        {
            Text = "Query Result";
            Size = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            _gridView.OptionsBehavior.Editable = false;
            _gridControl.MainView = _gridView;
            Controls.Add(_gridControl);
        }

        public void Initialize(string connectionString, string sql)
        {
            _gridControl.DataSource = new ZetaReportDesignerDataDefinition { ConnectionString = connectionString }.ExecuteQuery(sql);
            _gridView.PopulateColumns();
        }
    }
}

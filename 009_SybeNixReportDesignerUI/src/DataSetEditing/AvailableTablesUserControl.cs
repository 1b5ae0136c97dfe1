/*
 * Lists the table names of a data definition and the parameters of a report, shows the columns of
 * the selected table, and turns double-clicks into SQL text raised through the WantInsertText
 * event. Initialize must run before the control loads, because the Load handler reads both stored
 * objects. Selecting a table runs a one-row query to learn its columns, and the Data button opens
 * a dialog with up to 1000 rows of that table. Double-clicking a table, a column or a parameter
 * builds bracketed names or a parameter placeholder and hands them to doWantInsertText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using ExtendedControlsLibrary.General.Base;
using SybeNix.ReportDesigner.UI.Helper;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.ReportRuntime.Code;

namespace SybeNix.ReportDesigner.UI.DataSetEditing
{
    public partial class AvailableTablesUserControl : DevExpressXtraUserControlBase
    {

        /// <summary>
        /// Carries the text a listener should insert; it is set once in the constructor and never
        /// changes.
        /// </summary>
        public class WantInsertTextEventArgs : EventArgs {
            public WantInsertTextEventArgs(string text) {
                _text = text;
            }

            private readonly string _text;
            public string Text {
                get { return _text; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public AvailableTablesUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the tables grid a TableName property to match its column's FieldName.
        /// </summary>
        private class TableWrapper
        {
            private readonly string _tableName;

            public TableWrapper(string tableName)
            {
                _tableName = tableName;
            }

            public string TableName
            {
                get { return _tableName; }
            }
        }

        private class ColumnWrapper
        {
            private readonly DataColumn _column;

            public ColumnWrapper(DataColumn column)
            {
                _column = column;
            }

            public string ColumnName
            {
                get { return _column.ColumnName; }
            }

            /// <summary>
            /// Short CLR type name of the column, e.g. "Int32" or "String", shown in the second
            /// column of the columns grid.
            /// </summary>
            public string ColumnType
            {
                get { return _column.DataType.Name; }
            }
        }

        /// <summary>
        /// Keeps the whole Parameter so the double-click handler can read its Type as well as its
        /// Name.
        /// </summary>
        private class ParameterWrapper
        {

            private readonly Parameter _parameter;

            public ParameterWrapper(Parameter parameter) {
                _parameter = parameter;
            }

            public Parameter Parameter {
                get { return _parameter; }
            }

            public string ParameterName {
                get { return _parameter.Name; }
            }
        }

        private ZetaReportDesignerDataDefinition _dataDefinition;
        private XtraReport _report;

        /// <summary>
        /// Stores what the Load handler reads; calling it after Load does not refresh the grids.
        /// </summary>
        public void Initialize(ZetaReportDesignerDataDefinition dataDefinition, XtraReport report) {
            _dataDefinition= dataDefinition;
            _report = report;
        }

        private void AvailableTablesUserControl_Load(object sender, EventArgs e)
        {
            // In the designer no data definition is set, so the handler stops before touching it.
            if (DesignMode) return;
            availableTablesGridControl.DataSource = _dataDefinition.GetTableNames().Select(tableName => new TableWrapper(tableName)).ToArray();

            var availableParameters = new List<ParameterWrapper>();
            foreach (var parameter in _report.Parameters)
            {
                availableParameters.Add(new ParameterWrapper(parameter));
            }

            availableParametersGridControl.DataSource = availableParameters.ToArray();
        }

        private void availableTablesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (DesignMode) return;
            FillDetails();
        }

        /// <summary>
        /// The parameters grid also raises this and the focus handler, but both read only the
        /// tables grid. The Data button works on one table, so it is enabled only for exactly one
        /// selected row.
        /// </summary>
        private void availableTablesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DesignMode) return;
            FillDetails();
            buttonData.Enabled = availableTablesGridView.GetSelectedDataRowCount() == 1;
        }

        private void FillDetails()
        {
            // Uses the first selected table; with none, the columns grid is cleared instead.
            if (availableTablesGridView.GetSelectedDataRowCount() > 0)
            {
                var table = (TableWrapper)availableTablesGridView.GetRow(availableTablesGridView.GetSelectedRows()[0]);
                // TOP 1 keeps the query small, since only the returned column list is used.
                var columns = _dataDefinition.GetQueryColumns(string.Format("SELECT TOP 1 * FROM [{0}]", escapeIdentifier(table.TableName)));
                columnsGridControl.DataSource = columns.Select(column => new ColumnWrapper(column)).ToArray();
                columnsGridView.RefreshData();
                return;
            }
            columnsGridControl.DataSource = null;
            columnsGridView.RefreshData();
        }

        private void buttonData_Click(object sender, EventArgs e)
        {
            // Reads the first selected row; the button is enabled only while exactly one row is
            // selected.
            var table = (TableWrapper)availableTablesGridView.GetRow(availableTablesGridView.GetSelectedRows()[0]);
            using (var form = new QueryResultForm())
            {
                form.Initialize(_dataDefinition.ConnectionString, string.Format("SELECT TOP 1000 * FROM [{0}]", escapeIdentifier(table.TableName)));
                form.ShowDialog(this);
            }
        }

        private static string escapeIdentifier(string name)
        {
            // Doubles each closing bracket so the name stays one bracketed identifier, e.g. "a]b"
            // becomes "[a]]b]"; null passes through.
            return name == null ? null : name.Replace("]", "]]");
        }

        public event EventHandler<WantInsertTextEventArgs> WantInsertText; 

        private void availableTablesGridView_DoubleClick(object sender, EventArgs e)
        {
            if (availableTablesGridView.GetSelectedDataRowCount() <= 0) return;
            var table = (TableWrapper)availableTablesGridView.GetRow(availableTablesGridView.GetSelectedRows()[0]);
            doWantInsertText(string.Format("[{0}]", table.TableName));
        }

        private void availableParametersGridView_DoubleClick(object sender, EventArgs e)
        {
            if (availableParametersGridView.GetSelectedDataRowCount() <= 0) return;
            var parameter = (ParameterWrapper) availableParametersGridView.GetRow(availableParametersGridView.GetSelectedRows()[0]);
            // Each "{{" and "}}" in the format yields one brace, so a string parameter named City
            // gives "'{{City}}'" and an Int32 parameter named Count gives "{{Count}}".
            doWantInsertText(string.Format("{1}{{{{{0}}}}}{1}", parameter.Parameter.Name, parameter.Parameter.Type == typeof(string) ? "'" : string.Empty));
        }

        private void columnsGridView_DoubleClick(object sender, EventArgs e)
        {
            if (columnsGridView.GetSelectedDataRowCount() <= 0) return;
            // The columns grid holds rows only while a table is selected, so the tables grid still
            // has a selected row here.
            var table = (TableWrapper)availableTablesGridView.GetRow(availableTablesGridView.GetSelectedRows()[0]);
            var column = (ColumnWrapper) columnsGridView.GetRow(columnsGridView.GetSelectedRows()[0]);
            doWantInsertText(string.Format("[{0}].[{1}]", table.TableName, column.ColumnName));
        }

        private void doWantInsertText(string text) {
            // Copying the delegate first means a handler removed after the null check cannot leave
            // a null to invoke; empty text raises nothing.
            var handler = WantInsertText;
            if (handler != null && !string.IsNullOrEmpty(text)) {
                handler.Invoke(this, new WantInsertTextEventArgs(text));
            }
        }
    }
}

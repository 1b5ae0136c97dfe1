using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.ReportDesigner.UI.Helper;
using SybeNix.ReportRuntime.Code;

namespace SybeNix.ReportDesigner.UI.DataSetEditing
{
    /// <summary>
    /// Edits the name and SQL of one query; tables, columns and report parameters picked beside
    /// it go into the SQL at the caret.
    /// </summary>
    public class QueryEditForm : FieldsFormBase
    {
        private readonly TextEdit _name;
        private readonly MemoEdit _query;
        private readonly AvailableTablesUserControl _availableTables = new AvailableTablesUserControl { Dock = DockStyle.Right, Width = 660 };
        private ZetaReportDesignerDataDefinition _dataDefinition;
        private ZetaReportDesignerQueryDefinition _queryDefinition;

        public QueryEditForm()
            : base("Query", new Size(1100, 600))
        {
            _name = AddField("Name:", new TextEdit());
            _query = AddField("SQL:", new MemoEdit(), true);
            _query.Properties.ScrollBars = ScrollBars.Both;
            _query.Properties.WordWrap = false;
            Controls.Add(_availableTables);
            _availableTables.SendToBack();

            var buttonTest = new SimpleButton { Text = "Test" };
            buttonTest.Click += (sender, e) => showQueryResult();
            Buttons.Controls.Add(buttonTest);

            _availableTables.WantInsertText += (sender, e) =>
            {
                _query.SelectedText = e.Text;
                _query.Focus();
            };
            _name.TextChanged += (sender, e) => updateUI();
            _query.TextChanged += (sender, e) => updateUI();
            ButtonOK.Click += (sender, e) =>
            {
                _queryDefinition.Name = _name.Text.Trim();
                _queryDefinition.Query = _query.Text;
            };
        }

        public void Initialize(ZetaReportDesignerDataDefinition dataDefinition, ZetaReportDesignerQueryDefinition queryDefinition, XtraReport report)
        {
            _dataDefinition = dataDefinition;
            _queryDefinition = queryDefinition;
            _availableTables.Initialize(dataDefinition, report);
            _name.Text = queryDefinition.Name;
            _query.Text = queryDefinition.Query;
            updateUI();
        }

        private void updateUI()
        {
            ButtonOK.Enabled = _name.Text.Trim().Length > 0 && _query.Text.Trim().Length > 0;
        }

        private void showQueryResult()
        {
            using (var form = new QueryResultForm())
            {
                try
                {
                    form.Initialize(_dataDefinition.ConnectionString, _query.Text);
                }
                catch (DbException x)
                {
                    MyMessageBox.Show(new MyMessageBoxInformation { Owner = this, Text = x.Message, Caption = Text, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Error });
                    return;
                }

                form.ShowDialog(this);
            }
        }
    }
}

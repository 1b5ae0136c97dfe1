using System.Data.Common;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using SybeNix.ReportDesigner.UI.Helper;
using SybeNix.ReportRuntime.Code;

namespace SybeNix.ReportDesigner.UI.DataSetEditing
{
    /// <summary>
    /// Edits a relation: its name and the parent and child query with the column joining them.
    /// </summary>
    public class RelationEditForm : FieldsFormBase
    {
        private readonly TextEdit _name;
        private readonly ComboBoxEdit _parentQuery;
        private readonly ComboBoxEdit _parentColumn;
        private readonly ComboBoxEdit _childQuery;
        private readonly ComboBoxEdit _childColumn;
        private ZetaReportDesignerDataDefinition _dataDefinition;
        private ZetaReportDesignerRelationDefinition _relationDefinition;

        public RelationEditForm()
            : base("Relation", new Size(480, 260))
        {
            _name = AddField("Name:", new TextEdit());
            _parentQuery = AddField("Parent query:", new ComboBoxEdit());
            _parentColumn = AddField("Parent column:", new ComboBoxEdit());
            _childQuery = AddField("Child query:", new ComboBoxEdit());
            _childColumn = AddField("Child column:", new ComboBoxEdit());

            _parentQuery.SelectedIndexChanged += (sender, e) => fillColumns(_parentQuery, _parentColumn);
            _childQuery.SelectedIndexChanged += (sender, e) => fillColumns(_childQuery, _childColumn);
            foreach (var edit in new BaseEdit[] { _name, _parentQuery, _parentColumn, _childQuery, _childColumn })
            {
                edit.TextChanged += (sender, e) => updateUI();
            }

            ButtonOK.Click += (sender, e) =>
            {
                _relationDefinition.Name = _name.Text.Trim();
                _relationDefinition.ParentQueryName = _parentQuery.Text;
                _relationDefinition.ParentColumnName = _parentColumn.Text;
                _relationDefinition.ChildQueryName = _childQuery.Text;
                _relationDefinition.ChildColumnName = _childColumn.Text;
            };
        }

        public void Initialize(ZetaReportDesignerDataDefinition dataDefinition, ZetaReportDesignerRelationDefinition relationDefinition)
        {
            _dataDefinition = dataDefinition;
            _relationDefinition = relationDefinition;
            var queryNames = dataDefinition.Queries.Select(query => query.Name).ToArray();
            _parentQuery.Properties.Items.AddRange(queryNames);
            _childQuery.Properties.Items.AddRange(queryNames);

            _name.Text = relationDefinition.Name;
            _parentQuery.Text = relationDefinition.ParentQueryName;
            _childQuery.Text = relationDefinition.ChildQueryName;
            fillColumns(_parentQuery, _parentColumn);
            fillColumns(_childQuery, _childColumn);
            _parentColumn.Text = relationDefinition.ParentColumnName;
            _childColumn.Text = relationDefinition.ChildColumnName;
            updateUI();
        }

        /// <summary>
        /// Offers the result columns of the chosen query; none where its SQL does not run.
        /// </summary>
        private void fillColumns(ComboBoxEdit queryEdit, ComboBoxEdit columnEdit)
        {
            columnEdit.Properties.Items.Clear();
            var query = _dataDefinition.Queries.FirstOrDefault(q => q.Name == queryEdit.Text);
            if (query == null) return;

            string[] columnNames;
            try
            {
                columnNames = _dataDefinition.GetQueryColumns(query.Query).Select(column => column.ColumnName).ToArray();
            }
            catch (DbException)
            {
                columnNames = new string[0];
            }

            columnEdit.Properties.Items.AddRange(columnNames);
        }

        private void updateUI()
        {
            ButtonOK.Enabled = _name.Text.Trim().Length > 0 &&
                               _parentQuery.Text.Length > 0 && _parentColumn.Text.Length > 0 &&
                               _childQuery.Text.Length > 0 && _childColumn.Text.Length > 0 &&
                               _parentQuery.Text != _childQuery.Text;
        }
    }
}

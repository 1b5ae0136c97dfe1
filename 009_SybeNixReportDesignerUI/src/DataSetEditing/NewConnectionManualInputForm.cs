using System.Drawing;
using DevExpress.XtraEditors;
using SybeNix.ReportDesigner.UI.Helper;

namespace SybeNix.ReportDesigner.UI.DataSetEditing
{
    /// <summary>
    /// Takes a connection string as the user types it.
    /// </summary>
    public class NewConnectionManualInputForm : FieldsFormBase
    {
        private readonly MemoEdit _connectionString;

        public NewConnectionManualInputForm()
            : base("Connection String", new Size(560, 240))
        {
            _connectionString = AddField("Connection string:", new MemoEdit(), true);
            _connectionString.TextChanged += (sender, e) => updateUI();
            updateUI();
        }

        public string ConnectionString
        {
            get { return _connectionString.Text.Trim(); }
            set { _connectionString.Text = value; }
        }

        private void updateUI()
        {
            ButtonOK.Enabled = ConnectionString.Length > 0;
        }
    }
}

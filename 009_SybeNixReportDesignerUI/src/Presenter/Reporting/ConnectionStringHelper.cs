using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SybeNix.ReportDesigner.UI.Helper;

namespace SybeNix.ReportDesigner.Presenter.Reporting
{
    /// <summary>
    /// Asks for the settings of an SQL Server connection.
    /// </summary>
    public static class ConnectionStringHelper
    {
        /// <summary>
        /// The connection string the user set up, or null when cancelled.
        /// </summary>
        public static string GetConnectionString()
        {
            var builder = new SqlConnectionStringBuilder { IntegratedSecurity = true };
            using (var form = new ConnectionForm(builder))
            {
                return form.ShowDialog() == DialogResult.OK ? builder.ConnectionString : null;
            }
        }

        private class ConnectionForm : FieldsFormBase
        {
            public ConnectionForm(SqlConnectionStringBuilder builder)
                : base("New Connection", new Size(520, 560))
            {
                AddField("SQL Server:", new PropertyGrid { SelectedObject = builder, ToolbarVisible = false }, true);
            }
        }
    }
}

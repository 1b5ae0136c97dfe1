// Stand-in for the Team Foundation Server plug-in's configuration dialog: the project's server
// address, collection, team project, user name and password or personal access token.
namespace TfsPlugIn
{
    using System.Drawing;
    using System.Windows.Forms;

    public class TfsConfigurationForm : Form
    {
        private readonly TextBox _serverUrl = new TextBox();
        private readonly TextBox _collection = new TextBox();
        private readonly TextBox _project = new TextBox();
        private readonly TextBox _userName = new TextBox();
        private readonly TextBox _password = new TextBox { UseSystemPasswordChar = true };

        public TfsConfigurationForm(TfsSettings settings)
        {
            Text = "Team Foundation Server";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(520, 230);

            var table = new TableLayoutPanel { Dock = DockStyle.Top, Height = 180, ColumnCount = 2, RowCount = 5, Padding = new Padding(10) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (var row = 0; row < table.RowCount; row++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            }

            addRow(table, "Server URL:", _serverUrl, settings.ServerUrl);
            addRow(table, "Collection:", _collection, settings.Collection);
            addRow(table, "Team project:", _project, settings.ProjectName);
            addRow(table, "User name:", _userName, settings.UserName);
            addRow(table, "Password or token:", _password, settings.Password);

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(ClientSize.Width - 180, 190), Size = new Size(80, 28) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(ClientSize.Width - 90, 190), Size = new Size(80, 28) };
            Controls.Add(table);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The settings as entered.
        /// </summary>
        public TfsSettings Settings => new TfsSettings
        {
            ServerUrl = _serverUrl.Text,
            Collection = _collection.Text,
            ProjectName = _project.Text,
            UserName = _userName.Text,
            Password = _password.Text
        };

        private static void addRow(TableLayoutPanel table, string caption, TextBox textBox, string value)
        {
            textBox.Text = value ?? string.Empty;
            textBox.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = caption, TextAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Fill });
            table.Controls.Add(textBox);
        }
    }
}

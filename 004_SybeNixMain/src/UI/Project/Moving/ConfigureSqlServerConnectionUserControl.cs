/*
 * A WinForms control that collects a SQL Server server name, authentication mode, credentials and
 * database, and turns them into a SqlServerMoveConfiguration through the Configuration property.
 * The edit handlers call UpdateUI, which enables the credential boxes only for authentication
 * index 1, and enables the database list and new-database button only once a server and, for that
 * mode, a user name are present. The server list is filled once, from the network enumerator, on
 * its first drop-down. The database list is filled by connecting with the current settings and is
 * cleared whenever the server changes. Settings are stored under keys prefixed with Parent.Name,
 * so the control must have a parent before SaveSettings or RestoreSettings runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;

namespace SybeNix.Main.UI.Project.Moving
{
	public class ConfigureSqlServerConnectionUserControl : UserControlBase, IMoveConfigurationControl
	{
		/// <summary>
		/// Set before the enumeration runs, so servers are looked up at most once per control, even
		/// when the lookup finds nothing or throws.
		/// </summary>
		private bool _serversFilled;

		private IContainer components;
		private ComboBox authenticationComboBox;
		private Label label6;
		private Label label5;
		private Label label1;
		private Label label2;
		private ComboBox databaseComboBox;
		private TextBox userNameTextBox;
		private TextBox passwordTextBox;
		private Label label3;
		private Button buttonNewDB;
		private ToolTip toolTip1;
		private Button buttonRefresh;
		private ComboBox serverNameComboBox;

		#region Consistency checks
		/// <summary>
		/// Only the server and database texts are compared, trimmed and case-insensitively;
		/// authentication and credentials are ignored. For example, " SRV1 " with database "Sales"
		/// matches "srv1" with "sales".
		/// </summary>
		public bool IsSameAs(IMoveConfigurationControl other)
		{
			var otherConfigurationControl = other as ConfigureSqlServerConnectionUserControl;
			if (otherConfigurationControl == null)
				return false;

			return string.Compare(serverNameComboBox.Text.Trim(), otherConfigurationControl.serverNameComboBox.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0
					&& string.Compare(databaseComboBox.Text.Trim(), otherConfigurationControl.databaseComboBox.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0;
		}

		#endregion

		#region Constructor and destructor
		public ConfigureSqlServerConnectionUserControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Public methods and properties

		/// <summary>
		/// The database counts only when a list entry is selected, since the box is a drop-down
		/// list; ignoreDB skips that check entirely.
		/// </summary>
		public bool IsValid(bool ignoreDB)
		{
			return (serverNameComboBox.Text.Trim().Length > 0) && (ignoreDB || (databaseComboBox.SelectedIndex >= 0));
		}

		public IMoveConfiguration Configuration
		{
			get
			{
				// IsValid(true) lets a configuration be built with no database, in which case the
				// initial catalog falls back to master. Index 0 means integrated security; any
				// other index, including -1, uses the trimmed user name and password.
				if (IsValid(true))
				{
					var connectionStringBuilder = new SqlConnectionStringBuilder
					{
						DataSource = serverNameComboBox.Text.Trim(),
						InitialCatalog = string.IsNullOrEmpty(databaseComboBox.Text.Trim()) ? "master" : databaseComboBox.Text.Trim()
					};

					if (authenticationComboBox.SelectedIndex == 0)
					{
						connectionStringBuilder.IntegratedSecurity = true;
					}
					else
					{
						connectionStringBuilder.IntegratedSecurity = false;
						connectionStringBuilder.UserID = userNameTextBox.Text.Trim();
						connectionStringBuilder.Password = passwordTextBox.Text.Trim();
					}

					var configuration = new SqlServerMoveConfiguration();
					configuration.Initialize(connectionStringBuilder);
					return configuration;
				}
				return null;
			}
			set
			{
				// A null value clears the server and database selection but leaves the
				// authentication mode and credentials as they are.
				if (value == null)
				{
					serverNameComboBox.Text = null;
					databaseComboBox.SelectedIndex = -1;
				}
				else
				{
					SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(value.DataQuerier.ConnectionString.ConnectionString);

					serverNameComboBox.Text = connectionString.DataSource;
					databaseComboBox.Text = connectionString.InitialCatalog;
					// The credential boxes are written only for SQL logins, so switching to
					// integrated security keeps whatever user name was typed before.
					if (connectionString.IntegratedSecurity)
					{
						authenticationComboBox.SelectedIndex = 0;
					}
					else
					{
						authenticationComboBox.SelectedIndex = 1;
						userNameTextBox.Text = connectionString.UserID;
						passwordTextBox.Text = connectionString.Password;
					}
				}
				UpdateUI();
			}
		}

		public void SaveSettings()
		{
			// Keys are the parent's name plus a fixed suffix; a parent named "Source" gives
			// "SourceMoveWizard.Sql.ServerName". The password goes through
			// StringHelper.EncryptString before it is stored.
			PersistanceHelper.SaveValue(Parent.Name + @"MoveWizard.Sql.ServerName", serverNameComboBox.Text);
			PersistanceHelper.SaveValue(Parent.Name + @"MoveWizard.Sql.Authentication", authenticationComboBox.SelectedIndex);
			PersistanceHelper.SaveValue(Parent.Name + @"MoveWizard.Sql.UserName", userNameTextBox.Text);
			PersistanceHelper.SaveValue(Parent.Name + @"MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text));
			PersistanceHelper.SaveValue(Parent.Name + @"MoveWizard.Sql.Database", databaseComboBox.Text);
		}

		public void RestoreSettings()
		{
			serverNameComboBox.Text = PersistanceHelper.RestoreValue(Parent.Name + @"MoveWizard.Sql.ServerName", serverNameComboBox.Text) as string;
			// Each restore passes the current value as its default, so a missing key leaves that
			// field unchanged.
			authenticationComboBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(Parent.Name + @"MoveWizard.Sql.Authentication", authenticationComboBox.SelectedIndex));
			userNameTextBox.Text = PersistanceHelper.RestoreValue(Parent.Name + @"MoveWizard.Sql.UserName", userNameTextBox.Text) as string;
			// The default is the current password in encrypted form, so DecryptString receives the
			// same shape whether or not a value was stored.
			passwordTextBox.Text = StringHelper.DecryptString(PersistanceHelper.RestoreValue(Parent.Name + @"MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text)) as string);
			UpdateUI();

			// The database list must be filled before the saved name is looked up in it. A name the
			// list no longer holds clears the selection.
			if (databaseComboBox.Enabled)
			{
				// trigger; fill in the database list
				databaseComboBox_DropDown(null, null);
			}
			// When the database box is disabled, the list stays empty and IndexOf yields -1,
			// leaving nothing selected.
			databaseComboBox.SelectedIndex = databaseComboBox.Items.IndexOf(PersistanceHelper.RestoreValue(Parent.Name + @"MoveWizard.Sql.Database", databaseComboBox.Text) as string);
		}

		#endregion

		#region UserControlBase methods

		/// <summary>
		/// Checks/updates the UI
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();

			userNameTextBox.Enabled = passwordTextBox.Enabled = authenticationComboBox.SelectedIndex == 1;
			// Example: with server "srv", authentication index 1 and an empty user name, the
			// database box and the new-database button stay disabled.
			databaseComboBox.Enabled = buttonNewDB.Enabled = (serverNameComboBox.Text.Trim().Length > 0) && ((authenticationComboBox.SelectedIndex == 0) || (userNameTextBox.Text.Trim().Length > 0));
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Wired to the server combo's TextUpdate. Clearing the items makes the next database
		/// drop-down reload from the newly typed server.
		/// </summary>
		private void serverNameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
			databaseComboBox.Items.Clear();
		}

		private void authenticationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void userNameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void passwordTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void databaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// The list is reloaded only when it is empty, so it acts as a cache until a server change,
		/// Refresh or a new database clears it. Exceptions from Open are not caught here.
		/// </summary>
		private void databaseComboBox_DropDown(object sender, EventArgs e)
		{
			if (databaseComboBox.Items.Count <= 0)
			{
				using(new WaitCursor(this))
				{
					SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder
					{
						DataSource = serverNameComboBox.Text.Trim()
					};

					if (authenticationComboBox.SelectedIndex == 0)
					{
						connectionString.IntegratedSecurity = true;
					}
					else
					{
						connectionString.IntegratedSecurity = false;
						connectionString.UserID = userNameTextBox.Text.Trim();
						connectionString.Password = passwordTextBox.Text.Trim();
					}

					using (var connection = new SqlConnection(connectionString.ConnectionString))
					{
						connection.Open();
						// The Databases schema collection returns one row per database, with its
						// name in the database_name column.
						var schema = connection.GetSchema("Databases");
						connection.Close();

						var databaseList = new List<string>();
						foreach (DataRow row in schema.Rows)
						{
							string databaseName = (string)row["database_name"];
							// System databases are excluded by a lowercase comparison, so "MSDB"
							// is dropped as well.
							if ((databaseName.ToLowerInvariant() != "master")
								&& (databaseName.ToLowerInvariant() != "model")
								&& (databaseName.ToLowerInvariant() != "msdb")
								&& (databaseName.ToLowerInvariant() != "tempdb"))
							{
								databaseList.Add(databaseName);
							}
						}
						databaseList.Sort();

						foreach (string databaseName in databaseList)
						{
							databaseComboBox.Items.Add(databaseName);
						}
					}
				}
			}
		}

		private void configureSqlServerConnectionUserControl_Load(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void buttonNewDB_Click(object sender, EventArgs e)
		{
			// The form receives every name already in use, the four system databases included.
			using (var form = new NewSqlServerDatabaseForm())
			{
				var databases = new List<string> { "master", "model", "msdb", "tempdb" };
				foreach (string database in databaseComboBox.Items)
				{
					databases.Add(database);
				}
				form.Initialize(databases.ToArray());

				if (form.ShowDialog(this) == DialogResult.OK)
				{
					// The statement runs on Configuration built from the current fields, which
					// targets master when no database is chosen. Closing brackets are doubled, so
					// "a]b" becomes [a]]b].
					Configuration.DataQuerier.ExecuteNonQuery(string.Format("CREATE DATABASE [{0}]", (form.NewDatabaseName ?? string.Empty).Replace("]", "]]")));

					databaseComboBox.Items.Clear();
					databaseComboBox_DropDown(null, null);
					// The list is reloaded first so that setting Text can match the new name and
					// select it.
					databaseComboBox.Text = form.NewDatabaseName;
					UpdateUI();
				}
			}
		}

		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			databaseComboBox.Items.Clear();
			databaseComboBox_DropDown(null, null);
			UpdateUI();
		}

		/// <summary>
		/// Picking a server from the list clears the databases, just as typing a new name does.
		/// </summary>
		private void serverNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
			databaseComboBox.Items.Clear();
		}

		private void serverNameComboBox_DropDown(object sender, EventArgs e)
		{
			checkFillServers();
		}

		/// <summary>
		/// Each row becomes "Server\Instance" when an instance name is given, otherwise just the
		/// server name; ServerName "HOST" with InstanceName "SQLEXPRESS" gives "HOST\SQLEXPRESS".
		/// </summary>
		private void checkFillServers()
		{
			if (!_serversFilled)
			{
				using (new WaitCursor(this, WaitCursorOption.WaitBygone))
				{
					_serversFilled = true;

					var dataSources = SqlDataSourceEnumerator.Instance.GetDataSources();
					var serverList = new List<string>();
					foreach (DataRow dataSource in dataSources.Rows)
					{
						string serverName = ConvertHelper.ToString(dataSource["ServerName"]);
						string instanceName = ConvertHelper.ToString(dataSource["InstanceName"]);

						if (String.IsNullOrEmpty(instanceName))
						{
							serverList.Add(serverName);
						}
						else
						{
							serverList.Add(string.Format(@"{0}\{1}", serverName, instanceName));
						}
					}
					serverList.Sort();
					// Items.AddRange takes object[], hence the conversion of the sorted string
					// array.
					serverNameComboBox.Items.AddRange(Array.ConvertAll<string, object>(serverList.ToArray(), x => x));
				}
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Builds and wires the child controls. The authentication items come from resources, and
		/// their order sets the index meaning used elsewhere: 0 is integrated security, 1 is SQL
		/// login. Both database and authentication combos are drop-down lists, while the server
		/// combo accepts free text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigureSqlServerConnectionUserControl));
			this.authenticationComboBox = new ComboBox();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.databaseComboBox = new ComboBox();
			this.userNameTextBox = new TextBox();
			this.passwordTextBox = new TextBox();
			this.label3 = new Label();
			this.buttonNewDB = new Button();
			this.toolTip1 = new ToolTip(this.components);
			this.buttonRefresh = new Button();
			this.serverNameComboBox = new ComboBox();
			this.SuspendLayout();
			// 
			// authenticationComboBox
			// 
			this.authenticationComboBox.AccessibleDescription = null;
			this.authenticationComboBox.AccessibleName = null;
			resources.ApplyResources(this.authenticationComboBox, "authenticationComboBox");
			this.authenticationComboBox.BackgroundImage = null;
			this.authenticationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.authenticationComboBox.Font = null;
			this.authenticationComboBox.FormattingEnabled = true;
			this.authenticationComboBox.Items.AddRange(new object[] {
				resources.GetString("authenticationComboBox.Items"),
				resources.GetString("authenticationComboBox.Items1")});
			this.authenticationComboBox.Name = "authenticationComboBox";
			this.toolTip1.SetToolTip(this.authenticationComboBox, resources.GetString("authenticationComboBox.ToolTip"));
			this.authenticationComboBox.SelectedIndexChanged += new EventHandler(this.authenticationComboBox_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// databaseComboBox
			// 
			this.databaseComboBox.AccessibleDescription = null;
			this.databaseComboBox.AccessibleName = null;
			resources.ApplyResources(this.databaseComboBox, "databaseComboBox");
			this.databaseComboBox.BackgroundImage = null;
			this.databaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.databaseComboBox.Font = null;
			this.databaseComboBox.FormattingEnabled = true;
			this.databaseComboBox.Name = "databaseComboBox";
			this.toolTip1.SetToolTip(this.databaseComboBox, resources.GetString("databaseComboBox.ToolTip"));
			this.databaseComboBox.SelectedIndexChanged += new EventHandler(this.databaseComboBox_SelectedIndexChanged);
			this.databaseComboBox.DropDown += new EventHandler(this.databaseComboBox_DropDown);
			// 
			// userNameTextBox
			// 
			this.userNameTextBox.AccessibleDescription = null;
			this.userNameTextBox.AccessibleName = null;
			resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
			this.userNameTextBox.BackgroundImage = null;
			this.userNameTextBox.Font = null;
			this.userNameTextBox.Name = "userNameTextBox";
			this.toolTip1.SetToolTip(this.userNameTextBox, resources.GetString("userNameTextBox.ToolTip"));
			this.userNameTextBox.TextChanged += new EventHandler(this.userNameTextBox_TextChanged);
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.AccessibleDescription = null;
			this.passwordTextBox.AccessibleName = null;
			resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
			this.passwordTextBox.BackgroundImage = null;
			this.passwordTextBox.Font = null;
			this.passwordTextBox.Name = "passwordTextBox";
			this.toolTip1.SetToolTip(this.passwordTextBox, resources.GetString("passwordTextBox.ToolTip"));
			this.passwordTextBox.UseSystemPasswordChar = true;
			this.passwordTextBox.TextChanged += new EventHandler(this.passwordTextBox_TextChanged);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// buttonNewDB
			// 
			this.buttonNewDB.AccessibleDescription = null;
			this.buttonNewDB.AccessibleName = null;
			resources.ApplyResources(this.buttonNewDB, "buttonNewDB");
			this.buttonNewDB.BackgroundImage = null;
			this.buttonNewDB.Font = null;
			this.buttonNewDB.Name = "buttonNewDB";
			this.toolTip1.SetToolTip(this.buttonNewDB, resources.GetString("buttonNewDB.ToolTip"));
			this.buttonNewDB.UseVisualStyleBackColor = true;
			this.buttonNewDB.Click += new EventHandler(this.buttonNewDB_Click);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.AccessibleDescription = null;
			this.buttonRefresh.AccessibleName = null;
			resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
			this.buttonRefresh.BackgroundImage = null;
			this.buttonRefresh.Font = null;
			this.buttonRefresh.Name = "buttonRefresh";
			this.toolTip1.SetToolTip(this.buttonRefresh, resources.GetString("buttonRefresh.ToolTip"));
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
			// 
			// serverNameComboBox
			// 
			this.serverNameComboBox.AccessibleDescription = null;
			this.serverNameComboBox.AccessibleName = null;
			resources.ApplyResources(this.serverNameComboBox, "serverNameComboBox");
			this.serverNameComboBox.BackgroundImage = null;
			this.serverNameComboBox.Font = null;
			this.serverNameComboBox.FormattingEnabled = true;
			this.serverNameComboBox.Name = "serverNameComboBox";
			this.toolTip1.SetToolTip(this.serverNameComboBox, resources.GetString("serverNameComboBox.ToolTip"));
			this.serverNameComboBox.SelectedIndexChanged += new EventHandler(this.serverNameComboBox_SelectedIndexChanged);
			this.serverNameComboBox.TextUpdate += new EventHandler(this.serverNameTextBox_TextChanged);
			this.serverNameComboBox.DropDown += new EventHandler(this.serverNameComboBox_DropDown);
			// 
			// ConfigureSqlServerConnectionUserControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.serverNameComboBox);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonNewDB);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.userNameTextBox);
			this.Controls.Add(this.databaseComboBox);
			this.Controls.Add(this.authenticationComboBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Font = null;
			this.Name = "ConfigureSqlServerConnectionUserControl";
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new EventHandler(this.configureSqlServerConnectionUserControl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

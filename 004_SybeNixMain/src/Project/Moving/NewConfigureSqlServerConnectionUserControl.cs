/*
 * Lets a user pick a SQL Server instance, an authentication mode and a database, and turns that
 * input into an IMoveConfiguration built from a SqlConnectionStringBuilder. The Configuration
 * setter and RestoreSettings push values into the editors, and each edit then runs UpdateUI, which
 * enables the dependent editors and raises NeedUpdateUI for the host. Both lists are filled
 * lazily. The server list is filled once per control through SqlDataSourceEnumerator, and the
 * database list is read whenever it is empty, which a server change, Refresh or database creation
 * forces. An advanced section can be shown or hidden; its state lives in the advanced button's
 * caption, is persisted under the parent's name and is reported through AfterExpandCollapse with a
 * signed height delta.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using MoreLinq;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.Helper.ExtendedControl;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;

namespace SybeNix.Main.Project.Moving {
    /// <summary>
    /// Apart from the designer fields, the control's only state is the server-list flag and the
    /// layout delta; everything else is read from the editors when needed.
    /// </summary>
    public class NewConfigureSqlServerConnectionUserControl : ExtendedUserControlBase, IMoveConfigurationControl {
        /// <summary>
        /// Set once the server list has been enumerated and never reset, so the network lookup runs
        /// at most once per control instance.
        /// </summary>
        private bool _serversFilled;
        /// <summary>
        /// Height the advanced section adds, from the advanced button's bottom to the last advanced
        /// text box's bottom; for example, bottoms at 120 and 200 give 80. It stays 0 in design
        /// mode.
        /// </summary>
        private readonly int _expandCollapseDelta;
        private IContainer components;
        private MyTextEdit passwordTextBox;
        private MyLabelControl label1;
        private MyLabelControl myLabelControl1;
        private MyLabelControl myLabelControl2;
        private MyLabelControl myLabelControl3;
        private MyLabelControl myLabelControl4;
        private MyTextEdit userNameTextBox;
        private HistoryComboBox serverNameComboBox;
        private HistoryComboBox authenticationComboBox;
        private MySimpleButton buttonNewDB;
        private MySimpleButton buttonRefresh;
        private HistoryComboBox databaseComboBox;
        private MyLabelControl myLabelControl5;
        private MyLabelControl authenticationUserLevelLabel;
        private MyLabelControl userNameUserLevelLabel;
        private MyLabelControl passwordUserLevelLabel;
        private MyTextEdit passwordUserLevelTextBox;
        private MyTextEdit userNameUserLevelTextBox;
        private HistoryComboBox authenticationUserLevelComboBox;
        private MyLabelControl labelAdvanced;
        private MySimpleButton buttonAdvanced;
        private LineUserControl lineUserControl1;
        private MyLabelControl labelInfoAdvanced;

        /// <summary>
        /// Starts collapsed without raising AfterExpandCollapse, and with no parent yet collapse
        /// stores nothing. The delta is measured afterwards from designer positions, which hiding
        /// controls leaves unchanged.
        /// </summary>
        public NewConfigureSqlServerConnectionUserControl() {
            InitializeComponent();
            if (DesignMode) {
                return;
            }

            collapse(notify: false);
            _expandCollapseDelta = passwordUserLevelTextBox.Bottom - buttonAdvanced.Bottom;
        }

        /// <summary>
        /// Two controls target the same place when their trimmed server and database texts match
        /// ignoring case, so 'SRV ' equals 'srv'. Authentication and credentials are not compared,
        /// and any other control type gives false.
        /// </summary>
        public bool IsSameAs(IMoveConfigurationControl other) {
            NewConfigureSqlServerConnectionUserControl otherControl = other as NewConfigureSqlServerConnectionUserControl;
            if (otherControl == null) {
                return false;
            }

            return 
                string.Compare(serverNameComboBox.Text.Trim(), otherControl.serverNameComboBox.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0 &&
                string.Compare(databaseComboBox.Text.Trim(), otherControl.databaseComboBox.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// A non-blank server is always required. The database counts only when a list entry is
        /// selected, unless ignoreDB skips that check.
        /// </summary>
        public bool IsValid(bool ignoreDB) {
            return serverNameComboBox.Text.Trim().Length > 0 && (ignoreDB || (databaseComboBox.SelectedIndex >= 0));
        }

        /// <summary>
        /// The caption is the only record of the state: '-' while expanded, '+' while collapsed.
        /// </summary>
        private bool isExpanded => buttonAdvanced.Text == "-";

        /// <summary>
        /// Reading builds a new configuration from the editors each time; writing fills the editors
        /// from an existing connection string.
        /// </summary>
        public SybeNix.Runtime.Code.BusinessLogic.Projects.Moving.IMoveConfiguration Configuration {
            get {
                // Only the server is checked, so a configuration exists before a database is
                // chosen; server ' srv ' with no database gives Data Source=srv and Initial
                // Catalog=master.
                if (IsValid(true)) {
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder {
                        DataSource = serverNameComboBox.Text.Trim(),
                        InitialCatalog = string.IsNullOrEmpty(databaseComboBox.Text.Trim()) ? "master" : databaseComboBox.Text.Trim()
                    };
                    // Index 0 means integrated security; any other index uses a SQL login with the
                    // trimmed user name and password.
                    if (authenticationComboBox.SelectedIndex == 0) {
                        csb.IntegratedSecurity = true;
                    } else {
                        csb.IntegratedSecurity = false;
                        csb.UserID = userNameTextBox.Text.Trim();
                        csb.Password = passwordTextBox.Text.Trim();
                    }

                    SqlServerMoveConfiguration configuration = new SqlServerMoveConfiguration();
                    configuration.Initialize(csb);
                    return configuration;
                }

                // Null when the server name is blank after trimming.
                return null;
            }

            set {
                if (value != null) {
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(value.DataQuerier.ConnectionString.ConnectionString);
                    serverNameComboBox.Text = csb.DataSource;
                    databaseComboBox.Text = csb.InitialCatalog;
                    // With integrated security the user name and password editors keep whatever
                    // text they had.
                    if (csb.IntegratedSecurity) {
                        authenticationComboBox.SelectedIndex = 0;
                    } else {
                        authenticationComboBox.SelectedIndex = 1;
                        userNameTextBox.Text = csb.UserID;
                        passwordTextBox.Text = csb.Password;
                    }
                } else {
                    // Null clears the server and deselects the database; authentication and
                    // credentials stay as they were.
                    serverNameComboBox.Text = null;
                    databaseComboBox.SelectedIndex = -1;
                }

                // Runs in both branches so enabled states and NeedUpdateUI follow the new values.
                UpdateUI();
            }
        }

        /// <summary>
        /// The advanced-section controls that collapse and expand toggle together; each access
        /// builds a new array.
        /// </summary>
        private IEnumerable<Control> showHideControls =>
            new Control[] {
                labelInfoAdvanced,
                authenticationUserLevelLabel,
                authenticationUserLevelComboBox,
                userNameUserLevelLabel,
                userNameUserLevelTextBox,
                passwordUserLevelLabel,
                passwordUserLevelTextBox
            };

        /// <summary>
        /// Hides the section and stores the collapsed state only when the parent has a name.
        /// AfterExpandCollapse is raised only when notify is true.
        /// </summary>
        private void collapse(bool notify) {
            showHideControls.ForEach(c => c.Visible = false);
            buttonAdvanced.Text = "+";
            if (Parent?.Name != null) {
                PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.IsExpanded", false);
            }

            if (notify) {
                notifyEvent(false);
            }
        }

        /// <summary>
        /// Mirror of collapse: shows the section, stores true and raises the event only when asked.
        /// </summary>
        private void expand(bool notify) {
            showHideControls.ForEach(c => c.Visible = true);
            buttonAdvanced.Text = "-";
            if (Parent?.Name != null) {
                PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.IsExpanded", true);
            }

            if (notify) {
                notifyEvent(true);
            }
        }

        /// <summary>
        /// The delta is signed so the host can add it to its own height: with a delta of 80,
        /// expanding reports +80 and collapsing reports -80.
        /// </summary>
        private void notifyEvent(bool expanded) {
            ExpandCollapseEventArgs e = new ExpandCollapseEventArgs(expanded, expanded ? _expandCollapseDelta : -_expandCollapseDelta);
            AfterExpandCollapse?.Invoke(this, e);
        }

        public class ExpandCollapseEventArgs : EventArgs {
            public bool WasExpanded { get; }
            public int DeltaHeightChanged { get; }

            public ExpandCollapseEventArgs(bool wasExpanded, int deltaHeightChanged) {
                WasExpanded = wasExpanded;
                DeltaHeightChanged = deltaHeightChanged;
            }
        }

        /// <summary>
        /// Raised only through the advanced button, because the constructor collapses with notify
        /// false.
        /// </summary>
        public event EventHandler<ExpandCollapseEventArgs> AfterExpandCollapse;

        /// <summary>
        /// Keys are prefixed with the parent's name, so this needs a parent. The database is stored
        /// by its name.
        /// </summary>
        public void SaveSettings() {
            // Authentication is stored as its list index and the password through
            // StringHelper.EncryptString; RestoreSettings reverses both.
            PersistanceHelper.SaveValue(base.Parent.Name + "MoveWizard.Sql.ServerName", serverNameComboBox.Text);
            PersistanceHelper.SaveValue(base.Parent.Name + "MoveWizard.Sql.Authentication", authenticationComboBox.SelectedIndex);
            PersistanceHelper.SaveValue(base.Parent.Name + "MoveWizard.Sql.UserName", userNameTextBox.Text);
            PersistanceHelper.SaveValue(base.Parent.Name + "MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text));
            PersistanceHelper.SaveValue(base.Parent.Name + "MoveWizard.Sql.Database", databaseComboBox.Text);
        }

        /// <summary>
        /// Each restore passes the current editor value as the default. Setting the server text can
        /// clear the database list through serverNameTextBox_TextChanged, so the list is refilled
        /// before the database is chosen.
        /// </summary>
        public void RestoreSettings() {
            serverNameComboBox.Text = PersistanceHelper.RestoreValue(base.Parent.Name + "MoveWizard.Sql.ServerName", serverNameComboBox.Text) as string;
            authenticationComboBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(base.Parent.Name + "MoveWizard.Sql.Authentication", authenticationComboBox.SelectedIndex));
            userNameTextBox.Text = PersistanceHelper.RestoreValue(base.Parent.Name + "MoveWizard.Sql.UserName", userNameTextBox.Text) as string;
            // The default is encrypted first because the result goes through DecryptString just
            // like a stored value.
            passwordTextBox.Text = StringHelper.DecryptString(PersistanceHelper.RestoreValue(base.Parent.Name + "MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text)) as string, false);
            // UpdateUI runs first so databaseComboBox.Enabled reflects the restored server and
            // credentials; the server is queried only when they are usable.
            UpdateUI();
            if (databaseComboBox.Enabled) {
                databaseComboBox_DropDown(null, null);
            }

            // Read after the list is refilled, because the saved name is looked up in that list. A
            // name the list no longer holds clears the selection.
            databaseComboBox.SelectedIndex = databaseComboBox.Properties.Items.IndexOf(PersistanceHelper.RestoreValue(base.Parent.Name + "MoveWizard.Sql.Database", databaseComboBox.Text) as string);
        }

        /// <summary>
        /// Raised after each UpdateUI, so the dialog holding the control follows its input.
        /// </summary>
        public ProjectEventHandlers<EventArgs> NeedUpdateUI { get; } = new ProjectEventHandlers<EventArgs>();

        /// <summary>
        /// User name and password are enabled only for index 1. The database list and the
        /// new-database button need a server plus either integrated security or a non-blank user
        /// name; server 'srv', index 1 and a blank user name leave both disabled.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();
            userNameTextBox.Enabled = passwordTextBox.Enabled = authenticationComboBox.SelectedIndex == 1;
            databaseComboBox.Enabled = buttonNewDB.Enabled = serverNameComboBox.Text.Trim().Length > 0 && (authenticationComboBox.SelectedIndex == 0 || userNameTextBox.Text.Trim().Length > 0);
            NeedUpdateUI.Raise(this, EventArgs.Empty);
        }

        /// <summary>
        /// Emptying the database list makes the next drop-down query the new server instead of
        /// showing the old server's databases.
        /// </summary>
        private void serverNameTextBox_TextChanged(object sender, EventArgs e) {
            UpdateUI();
            databaseComboBox.Properties.Items.Clear();
        }

        private void authenticationComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void userNameTextBox_TextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void databaseComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        /// <summary>
        /// When true, the database list keeps only databases without user tables, at the cost of
        /// one extra connection per database.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowOnlyEmptyDatabases { get; set; }

        /// <summary>
        /// Queries the server only when the list is empty, so the result stays cached until
        /// something clears it. Other methods also call it directly with null arguments.
        /// </summary>
        private void databaseComboBox_DropDown(object sender, EventArgs e) {
            if (databaseComboBox.Properties.Items.Count <= 0) {
                using (new WaitCursor(this)) {
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder {
                        DataSource = serverNameComboBox.Text.Trim()
                    };
                    if (authenticationComboBox.SelectedIndex == 0) {
                        csb.IntegratedSecurity = true;
                    } else {
                        csb.IntegratedSecurity = false;
                        csb.UserID = userNameTextBox.Text.Trim();
                        csb.Password = passwordTextBox.Text.Trim();
                    }

                    // The connection has no initial catalog. Errors while opening it or reading
                    // the schema are not caught here and reach the caller.
                    using (SqlConnection cn = new SqlConnection(csb.ConnectionString)) {
                        cn.Open();
                        DataTable dt = cn.GetSchema("Databases");
                        cn.Close();
                        List<string> res = new List<string>();
                        foreach (DataRow dr in dt.Rows) {
                            // A DbException for one database, such as from isEmptyDatabase, is
                            // logged and only that database is left out.
                            try {
                                string databaseName = (string)dr["database_name"];
                                // The four system databases are skipped in any letter case; with
                                // AllowOnlyEmptyDatabases, any database holding a user table is
                                // skipped too.
                                if (databaseName.ToLowerInvariant() != "master" && databaseName.ToLowerInvariant() != "model" && databaseName.ToLowerInvariant() != "msdb" && databaseName.ToLowerInvariant() != "tempdb" && !(AllowOnlyEmptyDatabases && !isEmptyDatabase(databaseName))) {
                                    res.Add(databaseName);
                                }
                            } catch (DbException exception) {
                                LogCentral.Current.LogWarn("Ignoring SQL exception while filling DB drop down list.", exception);
                            }
                        }

                        res.Sort();
                        databaseComboBox.Properties.Items.AddRange(res.Cast<object>().ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Counts user tables (type 'U') that are not shipped with SQL Server and not tagged with
        /// the microsoft_database_tools_support extended property; a count of zero means empty. It
        /// opens its own connection with the same credentials and this database as the catalog.
        /// </summary>
        private bool isEmptyDatabase(string databaseName) {
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder {
                DataSource = serverNameComboBox.Text.Trim(),
                InitialCatalog = databaseName
            };
            if (authenticationComboBox.SelectedIndex == 0) {
                csb.IntegratedSecurity = true;
            } else {
                csb.IntegratedSecurity = false;
                csb.UserID = userNameTextBox.Text.Trim();
                csb.Password = passwordTextBox.Text.Trim();
            }

            using (SqlConnection cn = new SqlConnection(csb.ConnectionString)) {
                cn.Open();
                int numUserTables = ConvertHelper.ToInt32(new SqlCommand(@"SELECT COUNT(*)
                    FROM sys.objects o
                    LEFT OUTER JOIN
                    sys.extended_properties ep
                    ON o.[object_id] = ep.major_id
                    AND ep.class_desc = 'OBJECT_OR_COLUMN'
                    AND ep.[name] = 'microsoft_database_tools_support'
                    WHERE
                    o.is_ms_shipped = 0
                    AND ep.major_id IS NULL 
                    AND type = 'U';", cn).ExecuteScalar());
                return numUserTables <= 0;
            }
        }

        private void configureSqlServerConnectionUserControl_Load(object sender, EventArgs e) {
            UpdateUI();
        }

        private void buttonNewDB_Click(object sender, EventArgs e) {
            using (NewSqlServerDatabaseForm frmNewDB = new NewSqlServerDatabaseForm()) {
                // The dialog receives the four system names plus every listed database.
                List<string> arrayDatabasesNames = new List<string> { "master", "model", "msdb", "tempdb" };
                foreach (string item in databaseComboBox.Properties.Items) {
                    arrayDatabasesNames.Add(item);
                }

                frmNewDB.Initialize(arrayDatabasesNames.ToArray());
                if (frmNewDB.ShowDialog(this) == DialogResult.OK) {
                    // Runs through a configuration built from the current editors, whose catalog
                    // is the selected database or master. Closing brackets are doubled so the name
                    // stays inside the bracketed identifier: 'a]b' becomes [a]]b].
                    Configuration.DataQuerier.ExecuteNonQuery(string.Format("CREATE DATABASE [{0}]", frmNewDB.NewDatabaseName?.Replace("]", "]]")));
                    // Clearing forces the list to be reread so the new database is present when
                    // its name is set as the text.
                    databaseComboBox.Properties.Items.Clear();
                    databaseComboBox_DropDown(null, null);
                    databaseComboBox.Text = frmNewDB.NewDatabaseName;
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Clearing the list makes databaseComboBox_DropDown query the server again.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e) {
            databaseComboBox.Properties.Items.Clear();
            databaseComboBox_DropDown(null, null);
            UpdateUI();
        }

        private void serverNameComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void serverNameComboBox_DropDown(object sender, EventArgs e) {
            checkFillServers();
        }

        /// <summary>
        /// Enumerates every instance under a wait cursor that locks the application, then lists
        /// them sorted. An entry is 'server\instance', or just the server when the instance name is
        /// empty: HOST and SQLEXPRESS give HOST\SQLEXPRESS.
        /// </summary>
        private void checkFillServers() {
            if (!_serversFilled) {
                using (new WaitCursor(this, WaitCursorOption.FullLockAppAndChildren)) {
                    // Set before the lookup, so later drop-downs skip it even when this one finds
                    // nothing.
                    _serversFilled = true;
                    DataTable dt = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
                    List<string> l = new List<string>();
                    foreach (DataRow row in dt.AsEnumerable()) {
                        string serverName = ConvertHelper.ToString(row["ServerName"]);
                        string instanceName = ConvertHelper.ToString(row["InstanceName"]);
                        l.Add(string.IsNullOrEmpty(instanceName) ? serverName : serverName + "\\" + instanceName);
                    }

                    l.Sort();
                    serverNameComboBox.Properties.Items.AddRange(l.Cast<object>().ToArray());
                }
            }
        }

        /// <summary>
        /// Popup and QueryPopUp both call the fill; the flag makes the second call return at once.
        /// </summary>
        private void serverNameComboBox_QueryPopUp(object sender, CancelEventArgs e) {
            checkFillServers();
        }

        /// <summary>
        /// The empty-list check inside the handler keeps this second call from querying again.
        /// </summary>
        private void databaseComboBox_QueryPopUp(object sender, CancelEventArgs e) {
            databaseComboBox_DropDown(null, null);
        }

        /// <summary>
        /// Toggles on the caption and notifies the host so it can resize by the reported delta.
        /// </summary>
        private void buttonAdvanced_Click(object sender, EventArgs e) {
            if (isExpanded) {
                collapse(notify: true);
            } else {
                expand(notify: true);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, texts and fonts come from the resource file. The advanced password, user name
        /// and authentication editors share the main editors' handlers, so editing them also runs
        /// UpdateUI. The authentication combos get their two items from resources, and the code
        /// treats index 0 as integrated security. The server and database combos fill on Popup and
        /// QueryPopUp, and the database and authentication combos do not accept typed text.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewConfigureSqlServerConnectionUserControl));
            passwordTextBox = new MyTextEdit();
            label1 = new MyLabelControl();
            myLabelControl1 = new MyLabelControl();
            myLabelControl2 = new MyLabelControl();
            myLabelControl3 = new MyLabelControl();
            myLabelControl4 = new MyLabelControl();
            userNameTextBox = new MyTextEdit();
            serverNameComboBox = new HistoryComboBox();
            authenticationComboBox = new HistoryComboBox();
            buttonNewDB = new MySimpleButton();
            buttonRefresh = new MySimpleButton();
            databaseComboBox = new HistoryComboBox();
            myLabelControl5 = new MyLabelControl();
            authenticationUserLevelLabel = new MyLabelControl();
            userNameUserLevelLabel = new MyLabelControl();
            passwordUserLevelLabel = new MyLabelControl();
            passwordUserLevelTextBox = new MyTextEdit();
            userNameUserLevelTextBox = new MyTextEdit();
            authenticationUserLevelComboBox = new HistoryComboBox();
            labelAdvanced = new MyLabelControl();
            buttonAdvanced = new MySimpleButton();
            lineUserControl1 = new LineUserControl();
            labelInfoAdvanced = new MyLabelControl();
            ((ISupportInitialize)passwordTextBox.Properties).BeginInit();
            ((ISupportInitialize)userNameTextBox.Properties).BeginInit();
            ((ISupportInitialize)serverNameComboBox.Properties).BeginInit();
            ((ISupportInitialize)authenticationComboBox.Properties).BeginInit();
            ((ISupportInitialize)databaseComboBox.Properties).BeginInit();
            ((ISupportInitialize)passwordUserLevelTextBox.Properties).BeginInit();
            ((ISupportInitialize)userNameUserLevelTextBox.Properties).BeginInit();
            ((ISupportInitialize)authenticationUserLevelComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(passwordTextBox, "passwordTextBox");
            passwordTextBox.Bold = false;
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Properties.AccessibleDescription = resources.GetString("passwordTextBox.Properties.AccessibleDescription");
            passwordTextBox.Properties.AccessibleName = resources.GetString("passwordTextBox.Properties.AccessibleName");
            passwordTextBox.Properties.Appearance.Font = (Font)resources.GetObject("passwordTextBox.Properties.Appearance.Font");
            passwordTextBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("passwordTextBox.Properties.Appearance.FontSizeDelta");
            passwordTextBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("passwordTextBox.Properties.Appearance.FontStyleDelta");
            passwordTextBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("passwordTextBox.Properties.Appearance.GradientMode");
            passwordTextBox.Properties.Appearance.Image = (Image)resources.GetObject("passwordTextBox.Properties.Appearance.Image");
            passwordTextBox.Properties.Appearance.Options.UseFont = true;
            passwordTextBox.Properties.AutoHeight = (bool)resources.GetObject("passwordTextBox.Properties.AutoHeight");
            passwordTextBox.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("passwordTextBox.Properties.Mask.AutoComplete");
            passwordTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("passwordTextBox.Properties.Mask.BeepOnError");
            passwordTextBox.Properties.Mask.EditMask = resources.GetString("passwordTextBox.Properties.Mask.EditMask");
            passwordTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("passwordTextBox.Properties.Mask.IgnoreMaskBlank");
            passwordTextBox.Properties.Mask.MaskType = (MaskType)resources.GetObject("passwordTextBox.Properties.Mask.MaskType");
            passwordTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("passwordTextBox.Properties.Mask.PlaceHolder");
            passwordTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("passwordTextBox.Properties.Mask.SaveLiteral");
            passwordTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("passwordTextBox.Properties.Mask.ShowPlaceHolders");
            passwordTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("passwordTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            passwordTextBox.Properties.NullValuePrompt = resources.GetString("passwordTextBox.Properties.NullValuePrompt");
            passwordTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("passwordTextBox.Properties.NullValuePromptShowForEmptyValue");
            passwordTextBox.Properties.UseSystemPasswordChar = true;
            passwordTextBox.TextChanged += new EventHandler(passwordTextBox_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Appearance.Font = (Font)resources.GetObject("label1.Appearance.Font");
            label1.Appearance.FontSizeDelta = (int)resources.GetObject("label1.Appearance.FontSizeDelta");
            label1.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("label1.Appearance.FontStyleDelta");
            label1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("label1.Appearance.GradientMode");
            label1.Appearance.Image = (Image)resources.GetObject("label1.Appearance.Image");
            label1.Appearance.Options.UseFont = true;
            label1.Name = "label1";
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(myLabelControl1, "myLabelControl1");
            myLabelControl1.Appearance.Font = (Font)resources.GetObject("myLabelControl1.Appearance.Font");
            myLabelControl1.Appearance.FontSizeDelta = (int)resources.GetObject("myLabelControl1.Appearance.FontSizeDelta");
            myLabelControl1.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("myLabelControl1.Appearance.FontStyleDelta");
            myLabelControl1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("myLabelControl1.Appearance.GradientMode");
            myLabelControl1.Appearance.Image = (Image)resources.GetObject("myLabelControl1.Appearance.Image");
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Name = "myLabelControl1";
            // 
            // myLabelControl2
            // 
            resources.ApplyResources(myLabelControl2, "myLabelControl2");
            myLabelControl2.Appearance.Font = (Font)resources.GetObject("myLabelControl2.Appearance.Font");
            myLabelControl2.Appearance.FontSizeDelta = (int)resources.GetObject("myLabelControl2.Appearance.FontSizeDelta");
            myLabelControl2.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("myLabelControl2.Appearance.FontStyleDelta");
            myLabelControl2.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("myLabelControl2.Appearance.GradientMode");
            myLabelControl2.Appearance.Image = (Image)resources.GetObject("myLabelControl2.Appearance.Image");
            myLabelControl2.Appearance.Options.UseFont = true;
            myLabelControl2.Name = "myLabelControl2";
            // 
            // myLabelControl3
            // 
            resources.ApplyResources(myLabelControl3, "myLabelControl3");
            myLabelControl3.Appearance.Font = (Font)resources.GetObject("myLabelControl3.Appearance.Font");
            myLabelControl3.Appearance.FontSizeDelta = (int)resources.GetObject("myLabelControl3.Appearance.FontSizeDelta");
            myLabelControl3.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("myLabelControl3.Appearance.FontStyleDelta");
            myLabelControl3.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("myLabelControl3.Appearance.GradientMode");
            myLabelControl3.Appearance.Image = (Image)resources.GetObject("myLabelControl3.Appearance.Image");
            myLabelControl3.Appearance.Options.UseFont = true;
            myLabelControl3.Name = "myLabelControl3";
            // 
            // myLabelControl4
            // 
            resources.ApplyResources(myLabelControl4, "myLabelControl4");
            myLabelControl4.Appearance.Font = (Font)resources.GetObject("myLabelControl4.Appearance.Font");
            myLabelControl4.Appearance.FontSizeDelta = (int)resources.GetObject("myLabelControl4.Appearance.FontSizeDelta");
            myLabelControl4.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("myLabelControl4.Appearance.FontStyleDelta");
            myLabelControl4.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("myLabelControl4.Appearance.GradientMode");
            myLabelControl4.Appearance.Image = (Image)resources.GetObject("myLabelControl4.Appearance.Image");
            myLabelControl4.Appearance.Options.UseFont = true;
            myLabelControl4.Name = "myLabelControl4";
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(userNameTextBox, "userNameTextBox");
            userNameTextBox.Bold = false;
            userNameTextBox.Name = "userNameTextBox";
            userNameTextBox.Properties.AccessibleDescription = resources.GetString("userNameTextBox.Properties.AccessibleDescription");
            userNameTextBox.Properties.AccessibleName = resources.GetString("userNameTextBox.Properties.AccessibleName");
            userNameTextBox.Properties.Appearance.Font = (Font)resources.GetObject("userNameTextBox.Properties.Appearance.Font");
            userNameTextBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("userNameTextBox.Properties.Appearance.FontSizeDelta");
            userNameTextBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("userNameTextBox.Properties.Appearance.FontStyleDelta");
            userNameTextBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("userNameTextBox.Properties.Appearance.GradientMode");
            userNameTextBox.Properties.Appearance.Image = (Image)resources.GetObject("userNameTextBox.Properties.Appearance.Image");
            userNameTextBox.Properties.Appearance.Options.UseFont = true;
            userNameTextBox.Properties.AutoHeight = (bool)resources.GetObject("userNameTextBox.Properties.AutoHeight");
            userNameTextBox.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("userNameTextBox.Properties.Mask.AutoComplete");
            userNameTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("userNameTextBox.Properties.Mask.BeepOnError");
            userNameTextBox.Properties.Mask.EditMask = resources.GetString("userNameTextBox.Properties.Mask.EditMask");
            userNameTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("userNameTextBox.Properties.Mask.IgnoreMaskBlank");
            userNameTextBox.Properties.Mask.MaskType = (MaskType)resources.GetObject("userNameTextBox.Properties.Mask.MaskType");
            userNameTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("userNameTextBox.Properties.Mask.PlaceHolder");
            userNameTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("userNameTextBox.Properties.Mask.SaveLiteral");
            userNameTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("userNameTextBox.Properties.Mask.ShowPlaceHolders");
            userNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("userNameTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            userNameTextBox.Properties.NullValuePrompt = resources.GetString("userNameTextBox.Properties.NullValuePrompt");
            userNameTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("userNameTextBox.Properties.NullValuePromptShowForEmptyValue");
            userNameTextBox.TextChanged += new EventHandler(userNameTextBox_TextChanged);
            // 
            // serverNameComboBox
            // 
            resources.ApplyResources(serverNameComboBox, "serverNameComboBox");
            serverNameComboBox.ControlValue = "";
            serverNameComboBox.Name = "serverNameComboBox";
            serverNameComboBox.Properties.AccessibleDescription = resources.GetString("serverNameComboBox.Properties.AccessibleDescription");
            serverNameComboBox.Properties.AccessibleName = resources.GetString("serverNameComboBox.Properties.AccessibleName");
            serverNameComboBox.Properties.Appearance.Font = (Font)resources.GetObject("serverNameComboBox.Properties.Appearance.Font");
            serverNameComboBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("serverNameComboBox.Properties.Appearance.FontSizeDelta");
            serverNameComboBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("serverNameComboBox.Properties.Appearance.FontStyleDelta");
            serverNameComboBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("serverNameComboBox.Properties.Appearance.GradientMode");
            serverNameComboBox.Properties.Appearance.Image = (Image)resources.GetObject("serverNameComboBox.Properties.Appearance.Image");
            serverNameComboBox.Properties.Appearance.Options.UseFont = true;
            serverNameComboBox.Properties.AutoHeight = (bool)resources.GetObject("serverNameComboBox.Properties.AutoHeight");
            serverNameComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("serverNameComboBox.Properties.Buttons"))
            });
            serverNameComboBox.Properties.DropDownRows = 20;
            serverNameComboBox.Properties.NullValuePrompt = resources.GetString("serverNameComboBox.Properties.NullValuePrompt");
            serverNameComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("serverNameComboBox.Properties.NullValuePromptShowForEmptyValue");
            serverNameComboBox.SelectedIndexChanged += new EventHandler(serverNameComboBox_SelectedIndexChanged);
            serverNameComboBox.Popup += new EventHandler(serverNameComboBox_DropDown);
            serverNameComboBox.QueryPopUp += new CancelEventHandler(serverNameComboBox_QueryPopUp);
            serverNameComboBox.TextChanged += new EventHandler(serverNameTextBox_TextChanged);
            // 
            // authenticationComboBox
            // 
            resources.ApplyResources(authenticationComboBox, "authenticationComboBox");
            authenticationComboBox.ControlValue = "";
            authenticationComboBox.Name = "authenticationComboBox";
            authenticationComboBox.Properties.AccessibleDescription = resources.GetString("authenticationComboBox.Properties.AccessibleDescription");
            authenticationComboBox.Properties.AccessibleName = resources.GetString("authenticationComboBox.Properties.AccessibleName");
            authenticationComboBox.Properties.Appearance.Font = (Font)resources.GetObject("authenticationComboBox.Properties.Appearance.Font");
            authenticationComboBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("authenticationComboBox.Properties.Appearance.FontSizeDelta");
            authenticationComboBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("authenticationComboBox.Properties.Appearance.FontStyleDelta");
            authenticationComboBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("authenticationComboBox.Properties.Appearance.GradientMode");
            authenticationComboBox.Properties.Appearance.Image = (Image)resources.GetObject("authenticationComboBox.Properties.Appearance.Image");
            authenticationComboBox.Properties.Appearance.Options.UseFont = true;
            authenticationComboBox.Properties.AutoHeight = (bool)resources.GetObject("authenticationComboBox.Properties.AutoHeight");
            authenticationComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("authenticationComboBox.Properties.Buttons"))
            });
            authenticationComboBox.Properties.DropDownRows = 20;
            authenticationComboBox.Properties.Items.AddRange(new object[] {
                resources.GetString("authenticationComboBox.Properties.Items"),
                resources.GetString("authenticationComboBox.Properties.Items1")
            });
            authenticationComboBox.Properties.NullValuePrompt = resources.GetString("authenticationComboBox.Properties.NullValuePrompt");
            authenticationComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("authenticationComboBox.Properties.NullValuePromptShowForEmptyValue");
            authenticationComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            authenticationComboBox.SelectedIndexChanged += new EventHandler(authenticationComboBox_SelectedIndexChanged);
            // 
            // buttonNewDB
            // 
            resources.ApplyResources(buttonNewDB, "buttonNewDB");
            buttonNewDB.Appearance.Font = (Font)resources.GetObject("buttonNewDB.Appearance.Font");
            buttonNewDB.Appearance.FontSizeDelta = (int)resources.GetObject("buttonNewDB.Appearance.FontSizeDelta");
            buttonNewDB.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonNewDB.Appearance.FontStyleDelta");
            buttonNewDB.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonNewDB.Appearance.GradientMode");
            buttonNewDB.Appearance.Image = (Image)resources.GetObject("buttonNewDB.Appearance.Image");
            buttonNewDB.Appearance.Options.UseFont = true;
            buttonNewDB.ImageOptions.Image = (Image)resources.GetObject("buttonNewDB.ImageOptions.Image");
            buttonNewDB.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonNewDB.Name = "buttonNewDB";
            buttonNewDB.WantDrawFocusRectangle = true;
            buttonNewDB.Click += new EventHandler(buttonNewDB_Click);
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(buttonRefresh, "buttonRefresh");
            buttonRefresh.Appearance.Font = (Font)resources.GetObject("buttonRefresh.Appearance.Font");
            buttonRefresh.Appearance.FontSizeDelta = (int)resources.GetObject("buttonRefresh.Appearance.FontSizeDelta");
            buttonRefresh.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonRefresh.Appearance.FontStyleDelta");
            buttonRefresh.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonRefresh.Appearance.GradientMode");
            buttonRefresh.Appearance.Image = (Image)resources.GetObject("buttonRefresh.Appearance.Image");
            buttonRefresh.Appearance.Options.UseFont = true;
            buttonRefresh.ImageOptions.Image = (Image)resources.GetObject("buttonRefresh.ImageOptions.Image");
            buttonRefresh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.WantDrawFocusRectangle = true;
            buttonRefresh.Click += new EventHandler(buttonRefresh_Click);
            // 
            // databaseComboBox
            // 
            resources.ApplyResources(databaseComboBox, "databaseComboBox");
            databaseComboBox.ControlValue = "";
            databaseComboBox.Name = "databaseComboBox";
            databaseComboBox.Properties.AccessibleDescription = resources.GetString("databaseComboBox.Properties.AccessibleDescription");
            databaseComboBox.Properties.AccessibleName = resources.GetString("databaseComboBox.Properties.AccessibleName");
            databaseComboBox.Properties.Appearance.Font = (Font)resources.GetObject("databaseComboBox.Properties.Appearance.Font");
            databaseComboBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("databaseComboBox.Properties.Appearance.FontSizeDelta");
            databaseComboBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("databaseComboBox.Properties.Appearance.FontStyleDelta");
            databaseComboBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("databaseComboBox.Properties.Appearance.GradientMode");
            databaseComboBox.Properties.Appearance.Image = (Image)resources.GetObject("databaseComboBox.Properties.Appearance.Image");
            databaseComboBox.Properties.Appearance.Options.UseFont = true;
            databaseComboBox.Properties.AutoHeight = (bool)resources.GetObject("databaseComboBox.Properties.AutoHeight");
            databaseComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("databaseComboBox.Properties.Buttons"))
            });
            databaseComboBox.Properties.DropDownRows = 20;
            databaseComboBox.Properties.NullValuePrompt = resources.GetString("databaseComboBox.Properties.NullValuePrompt");
            databaseComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("databaseComboBox.Properties.NullValuePromptShowForEmptyValue");
            databaseComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            databaseComboBox.SelectedIndexChanged += new EventHandler(databaseComboBox_SelectedIndexChanged);
            databaseComboBox.Popup += new EventHandler(databaseComboBox_DropDown);
            databaseComboBox.QueryPopUp += new CancelEventHandler(databaseComboBox_QueryPopUp);
            // 
            // myLabelControl5
            // 
            resources.ApplyResources(myLabelControl5, "myLabelControl5");
            myLabelControl5.Appearance.Font = (Font)resources.GetObject("myLabelControl5.Appearance.Font");
            myLabelControl5.Appearance.FontSizeDelta = (int)resources.GetObject("myLabelControl5.Appearance.FontSizeDelta");
            myLabelControl5.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("myLabelControl5.Appearance.FontStyleDelta");
            myLabelControl5.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("myLabelControl5.Appearance.GradientMode");
            myLabelControl5.Appearance.Image = (Image)resources.GetObject("myLabelControl5.Appearance.Image");
            myLabelControl5.Appearance.Options.UseFont = true;
            myLabelControl5.Name = "myLabelControl5";
            // 
            // authenticationUserLevelLabel
            // 
            resources.ApplyResources(authenticationUserLevelLabel, "authenticationUserLevelLabel");
            authenticationUserLevelLabel.Appearance.Font = (Font)resources.GetObject("authenticationUserLevelLabel.Appearance.Font");
            authenticationUserLevelLabel.Appearance.FontSizeDelta = (int)resources.GetObject("authenticationUserLevelLabel.Appearance.FontSizeDelta");
            authenticationUserLevelLabel.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("authenticationUserLevelLabel.Appearance.FontStyleDelta");
            authenticationUserLevelLabel.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("authenticationUserLevelLabel.Appearance.GradientMode");
            authenticationUserLevelLabel.Appearance.Image = (Image)resources.GetObject("authenticationUserLevelLabel.Appearance.Image");
            authenticationUserLevelLabel.Appearance.Options.UseFont = true;
            authenticationUserLevelLabel.Name = "authenticationUserLevelLabel";
            // 
            // userNameUserLevelLabel
            // 
            resources.ApplyResources(userNameUserLevelLabel, "userNameUserLevelLabel");
            userNameUserLevelLabel.Appearance.Font = (Font)resources.GetObject("userNameUserLevelLabel.Appearance.Font");
            userNameUserLevelLabel.Appearance.FontSizeDelta = (int)resources.GetObject("userNameUserLevelLabel.Appearance.FontSizeDelta");
            userNameUserLevelLabel.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("userNameUserLevelLabel.Appearance.FontStyleDelta");
            userNameUserLevelLabel.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("userNameUserLevelLabel.Appearance.GradientMode");
            userNameUserLevelLabel.Appearance.Image = (Image)resources.GetObject("userNameUserLevelLabel.Appearance.Image");
            userNameUserLevelLabel.Appearance.Options.UseFont = true;
            userNameUserLevelLabel.Name = "userNameUserLevelLabel";
            // 
            // passwordUserLevelLabel
            // 
            resources.ApplyResources(passwordUserLevelLabel, "passwordUserLevelLabel");
            passwordUserLevelLabel.Appearance.Font = (Font)resources.GetObject("passwordUserLevelLabel.Appearance.Font");
            passwordUserLevelLabel.Appearance.FontSizeDelta = (int)resources.GetObject("passwordUserLevelLabel.Appearance.FontSizeDelta");
            passwordUserLevelLabel.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("passwordUserLevelLabel.Appearance.FontStyleDelta");
            passwordUserLevelLabel.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("passwordUserLevelLabel.Appearance.GradientMode");
            passwordUserLevelLabel.Appearance.Image = (Image)resources.GetObject("passwordUserLevelLabel.Appearance.Image");
            passwordUserLevelLabel.Appearance.Options.UseFont = true;
            passwordUserLevelLabel.Name = "passwordUserLevelLabel";
            // 
            // passwordUserLevelTextBox
            // 
            resources.ApplyResources(passwordUserLevelTextBox, "passwordUserLevelTextBox");
            passwordUserLevelTextBox.Bold = false;
            passwordUserLevelTextBox.Name = "passwordUserLevelTextBox";
            passwordUserLevelTextBox.Properties.AccessibleDescription = resources.GetString("passwordUserLevelTextBox.Properties.AccessibleDescription");
            passwordUserLevelTextBox.Properties.AccessibleName = resources.GetString("passwordUserLevelTextBox.Properties.AccessibleName");
            passwordUserLevelTextBox.Properties.Appearance.Font = (Font)resources.GetObject("passwordUserLevelTextBox.Properties.Appearance.Font");
            passwordUserLevelTextBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("passwordUserLevelTextBox.Properties.Appearance.FontSizeDelta");
            passwordUserLevelTextBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("passwordUserLevelTextBox.Properties.Appearance.FontStyleDelta");
            passwordUserLevelTextBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("passwordUserLevelTextBox.Properties.Appearance.GradientMode");
            passwordUserLevelTextBox.Properties.Appearance.Image = (Image)resources.GetObject("passwordUserLevelTextBox.Properties.Appearance.Image");
            passwordUserLevelTextBox.Properties.Appearance.Options.UseFont = true;
            passwordUserLevelTextBox.Properties.AutoHeight = (bool)resources.GetObject("passwordUserLevelTextBox.Properties.AutoHeight");
            passwordUserLevelTextBox.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.AutoComplete");
            passwordUserLevelTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.BeepOnError");
            passwordUserLevelTextBox.Properties.Mask.EditMask = resources.GetString("passwordUserLevelTextBox.Properties.Mask.EditMask");
            passwordUserLevelTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.IgnoreMaskBlank");
            passwordUserLevelTextBox.Properties.Mask.MaskType = (MaskType)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.MaskType");
            passwordUserLevelTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.PlaceHolder");
            passwordUserLevelTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.SaveLiteral");
            passwordUserLevelTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.ShowPlaceHolders");
            passwordUserLevelTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("passwordUserLevelTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            passwordUserLevelTextBox.Properties.NullValuePrompt = resources.GetString("passwordUserLevelTextBox.Properties.NullValuePrompt");
            passwordUserLevelTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("passwordUserLevelTextBox.Properties.NullValuePromptShowForEmptyValue");
            passwordUserLevelTextBox.Properties.UseSystemPasswordChar = true;
            passwordUserLevelTextBox.TextChanged += new EventHandler(passwordTextBox_TextChanged);
            // 
            // userNameUserLevelTextBox
            // 
            resources.ApplyResources(userNameUserLevelTextBox, "userNameUserLevelTextBox");
            userNameUserLevelTextBox.Bold = false;
            userNameUserLevelTextBox.Name = "userNameUserLevelTextBox";
            userNameUserLevelTextBox.Properties.AccessibleDescription = resources.GetString("userNameUserLevelTextBox.Properties.AccessibleDescription");
            userNameUserLevelTextBox.Properties.AccessibleName = resources.GetString("userNameUserLevelTextBox.Properties.AccessibleName");
            userNameUserLevelTextBox.Properties.Appearance.Font = (Font)resources.GetObject("userNameUserLevelTextBox.Properties.Appearance.Font");
            userNameUserLevelTextBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("userNameUserLevelTextBox.Properties.Appearance.FontSizeDelta");
            userNameUserLevelTextBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("userNameUserLevelTextBox.Properties.Appearance.FontStyleDelta");
            userNameUserLevelTextBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("userNameUserLevelTextBox.Properties.Appearance.GradientMode");
            userNameUserLevelTextBox.Properties.Appearance.Image = (Image)resources.GetObject("userNameUserLevelTextBox.Properties.Appearance.Image");
            userNameUserLevelTextBox.Properties.Appearance.Options.UseFont = true;
            userNameUserLevelTextBox.Properties.AutoHeight = (bool)resources.GetObject("userNameUserLevelTextBox.Properties.AutoHeight");
            userNameUserLevelTextBox.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.AutoComplete");
            userNameUserLevelTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.BeepOnError");
            userNameUserLevelTextBox.Properties.Mask.EditMask = resources.GetString("userNameUserLevelTextBox.Properties.Mask.EditMask");
            userNameUserLevelTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.IgnoreMaskBlank");
            userNameUserLevelTextBox.Properties.Mask.MaskType = (MaskType)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.MaskType");
            userNameUserLevelTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.PlaceHolder");
            userNameUserLevelTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.SaveLiteral");
            userNameUserLevelTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.ShowPlaceHolders");
            userNameUserLevelTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("userNameUserLevelTextBox.Properties.Mask.UseMaskAsDisplayFormat");
            userNameUserLevelTextBox.Properties.NullValuePrompt = resources.GetString("userNameUserLevelTextBox.Properties.NullValuePrompt");
            userNameUserLevelTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("userNameUserLevelTextBox.Properties.NullValuePromptShowForEmptyValue");
            userNameUserLevelTextBox.TextChanged += new EventHandler(userNameTextBox_TextChanged);
            // 
            // authenticationUserLevelComboBox
            // 
            resources.ApplyResources(authenticationUserLevelComboBox, "authenticationUserLevelComboBox");
            authenticationUserLevelComboBox.ControlValue = "";
            authenticationUserLevelComboBox.Name = "authenticationUserLevelComboBox";
            authenticationUserLevelComboBox.Properties.AccessibleDescription = resources.GetString("authenticationUserLevelComboBox.Properties.AccessibleDescription");
            authenticationUserLevelComboBox.Properties.AccessibleName = resources.GetString("authenticationUserLevelComboBox.Properties.AccessibleName");
            authenticationUserLevelComboBox.Properties.Appearance.Font = (Font)resources.GetObject("authenticationUserLevelComboBox.Properties.Appearance.Font");
            authenticationUserLevelComboBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("authenticationUserLevelComboBox.Properties.Appearance.FontSizeDelta");
            authenticationUserLevelComboBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("authenticationUserLevelComboBox.Properties.Appearance.FontStyleDelta");
            authenticationUserLevelComboBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("authenticationUserLevelComboBox.Properties.Appearance.GradientMode");
            authenticationUserLevelComboBox.Properties.Appearance.Image = (Image)resources.GetObject("authenticationUserLevelComboBox.Properties.Appearance.Image");
            authenticationUserLevelComboBox.Properties.Appearance.Options.UseFont = true;
            authenticationUserLevelComboBox.Properties.AutoHeight = (bool)resources.GetObject("authenticationUserLevelComboBox.Properties.AutoHeight");
            authenticationUserLevelComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("authenticationUserLevelComboBox.Properties.Buttons"))
            });
            authenticationUserLevelComboBox.Properties.DropDownRows = 20;
            authenticationUserLevelComboBox.Properties.Items.AddRange(new object[] {
                resources.GetString("authenticationUserLevelComboBox.Properties.Items"),
                resources.GetString("authenticationUserLevelComboBox.Properties.Items1")
            });
            authenticationUserLevelComboBox.Properties.NullValuePrompt = resources.GetString("authenticationUserLevelComboBox.Properties.NullValuePrompt");
            authenticationUserLevelComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("authenticationUserLevelComboBox.Properties.NullValuePromptShowForEmptyValue");
            authenticationUserLevelComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            authenticationUserLevelComboBox.SelectedIndexChanged += new EventHandler(authenticationComboBox_SelectedIndexChanged);
            // 
            // labelAdvanced
            // 
            resources.ApplyResources(labelAdvanced, "labelAdvanced");
            labelAdvanced.Appearance.Font = (Font)resources.GetObject("labelAdvanced.Appearance.Font");
            labelAdvanced.Appearance.FontSizeDelta = (int)resources.GetObject("labelAdvanced.Appearance.FontSizeDelta");
            labelAdvanced.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("labelAdvanced.Appearance.FontStyleDelta");
            labelAdvanced.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("labelAdvanced.Appearance.GradientMode");
            labelAdvanced.Appearance.Image = (Image)resources.GetObject("labelAdvanced.Appearance.Image");
            labelAdvanced.Appearance.Options.UseFont = true;
            labelAdvanced.Name = "labelAdvanced";
            // 
            // buttonAdvanced
            // 
            resources.ApplyResources(buttonAdvanced, "buttonAdvanced");
            buttonAdvanced.Appearance.Font = (Font)resources.GetObject("buttonAdvanced.Appearance.Font");
            buttonAdvanced.Appearance.FontSizeDelta = (int)resources.GetObject("buttonAdvanced.Appearance.FontSizeDelta");
            buttonAdvanced.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonAdvanced.Appearance.FontStyleDelta");
            buttonAdvanced.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonAdvanced.Appearance.GradientMode");
            buttonAdvanced.Appearance.Image = (Image)resources.GetObject("buttonAdvanced.Appearance.Image");
            buttonAdvanced.Appearance.Options.UseFont = true;
            buttonAdvanced.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonAdvanced.Name = "buttonAdvanced";
            buttonAdvanced.WantDrawFocusRectangle = true;
            buttonAdvanced.Click += new EventHandler(buttonAdvanced_Click);
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(lineUserControl1, "lineUserControl1");
            lineUserControl1.Appearance.Font = (Font)resources.GetObject("lineUserControl1.Appearance.Font");
            lineUserControl1.Appearance.FontSizeDelta = (int)resources.GetObject("lineUserControl1.Appearance.FontSizeDelta");
            lineUserControl1.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("lineUserControl1.Appearance.FontStyleDelta");
            lineUserControl1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("lineUserControl1.Appearance.GradientMode");
            lineUserControl1.Appearance.Image = (Image)resources.GetObject("lineUserControl1.Appearance.Image");
            lineUserControl1.Appearance.Options.UseFont = true;
            lineUserControl1.Name = "lineUserControl1";
            lineUserControl1.TabStop = false;
            // 
            // labelInfoAdvanced
            // 
            resources.ApplyResources(labelInfoAdvanced, "labelInfoAdvanced");
            labelInfoAdvanced.Appearance.Font = (Font)resources.GetObject("labelInfoAdvanced.Appearance.Font");
            labelInfoAdvanced.Appearance.FontSizeDelta = (int)resources.GetObject("labelInfoAdvanced.Appearance.FontSizeDelta");
            labelInfoAdvanced.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("labelInfoAdvanced.Appearance.FontStyleDelta");
            labelInfoAdvanced.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("labelInfoAdvanced.Appearance.GradientMode");
            labelInfoAdvanced.Appearance.Image = (Image)resources.GetObject("labelInfoAdvanced.Appearance.Image");
            labelInfoAdvanced.Appearance.Options.UseFont = true;
            labelInfoAdvanced.Name = "labelInfoAdvanced";
            // 
            // NewConfigureSqlServerConnectionUserControl
            // 
            resources.ApplyResources(this, "$this");
            Appearance.Font = (Font)resources.GetObject("NewConfigureSqlServerConnectionUserControl.Appearance.Font");
            Appearance.FontSizeDelta = (int)resources.GetObject("NewConfigureSqlServerConnectionUserControl.Appearance.FontSizeDelta");
            Appearance.FontStyleDelta = (FontStyle)resources.GetObject("NewConfigureSqlServerConnectionUserControl.Appearance.FontStyleDelta");
            Appearance.GradientMode = (LinearGradientMode)resources.GetObject("NewConfigureSqlServerConnectionUserControl.Appearance.GradientMode");
            Appearance.Image = (Image)resources.GetObject("NewConfigureSqlServerConnectionUserControl.Appearance.Image");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(labelAdvanced);
            Controls.Add(lineUserControl1);
            Controls.Add(buttonRefresh);
            Controls.Add(buttonAdvanced);
            Controls.Add(buttonNewDB);
            Controls.Add(userNameUserLevelTextBox);
            Controls.Add(authenticationUserLevelComboBox);
            Controls.Add(databaseComboBox);
            Controls.Add(passwordUserLevelTextBox);
            Controls.Add(authenticationComboBox);
            Controls.Add(serverNameComboBox);
            Controls.Add(userNameTextBox);
            Controls.Add(passwordTextBox);
            Controls.Add(passwordUserLevelLabel);
            Controls.Add(labelInfoAdvanced);
            Controls.Add(myLabelControl5);
            Controls.Add(userNameUserLevelLabel);
            Controls.Add(myLabelControl4);
            Controls.Add(authenticationUserLevelLabel);
            Controls.Add(myLabelControl3);
            Controls.Add(myLabelControl2);
            Controls.Add(myLabelControl1);
            Controls.Add(label1);
            Name = "NewConfigureSqlServerConnectionUserControl";
            Load += new EventHandler(configureSqlServerConnectionUserControl_Load);
            ((ISupportInitialize)passwordTextBox.Properties).EndInit();
            ((ISupportInitialize)userNameTextBox.Properties).EndInit();
            ((ISupportInitialize)serverNameComboBox.Properties).EndInit();
            ((ISupportInitialize)authenticationComboBox.Properties).EndInit();
            ((ISupportInitialize)databaseComboBox.Properties).EndInit();
            ((ISupportInitialize)passwordUserLevelTextBox.Properties).EndInit();
            ((ISupportInitialize)userNameUserLevelTextBox.Properties).EndInit();
            ((ISupportInitialize)authenticationUserLevelComboBox.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

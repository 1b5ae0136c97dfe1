/*
 * Edits a report data definition in place: the user picks a database connection, maintains the
 * definition's queries and relations, ticks precalculation areas and sets whether report parameter
 * input is shown. Initialize must run before the form loads, because Load reads the definition to
 * fill the connection combo and then adds entries from a connections XML file in the user's
 * application data folder. Changing the selected connection, adding or editing queries and
 * relations, and deleting rows all write into the definition at once. The precalculation and
 * option values are written only in the OK handler. On every close the connection list is saved
 * back to the XML file, and updateUI recomputes button states after each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.ReportDesigner.Presenter.Reporting;
using SybeNix.ReportDesigner.Properties;
using SybeNix.ReportDesigner.UI.Helper;
using SybeNix.ReportRuntime.Code;
using ZetaLongPaths;

namespace SybeNix.ReportDesigner.UI.DataSetEditing
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Reporting.Precalculation;
    using SybeNix.RuntimeWindowsMain.Code.UI;

    public partial class DataSetEditingMainForm : ExtendedControlsLibrary.General.Base.DevExpressXtraFormBase
    {
        /// <summary>
        /// File name of the saved connection list; connectionsFilePath joins it to a per-user
        /// folder.
        /// </summary>
        private const String Connectionsfilename = "connections.xml";
        /// <summary>
        /// Serves as the folder name under the user's application data and as the caption of the
        /// delete confirmation boxes.
        /// </summary>
        private const String ApplicationTitle = "Sample Report Designer";

        /// <summary>
        /// When true, Load removes the tables, relations and precalculation tabs, leaving only the
        /// connection and options tabs.
        /// </summary>
        private bool _connectionStringSelectionOnly;
        /// <summary>
        /// The definition being edited, set by Initialize; nearly every handler reads or writes it,
        /// and none checks it for null.
        /// </summary>
        private ZetaReportDesignerDataDefinition _dataDefinition;
        private DevExpress.XtraReports.UI.XtraReport _report;
        /// <summary>
        /// Cache for connectionsFilePath; an empty value means the path has not been built yet.
        /// </summary>
        private string _connectionFilePath = string.Empty;


        /// <summary>
        /// Item type stored in cbConnections; the combo displays ToString (the connection's Name),
        /// while ConnectionName is derived from the connection string on each read.
        /// </summary>
        private class ConnectionWrapper
        {
            private readonly ConnectionType _connectionType;
            private DevExpress.XtraReports.Design.Connection _connection;


            public ConnectionWrapper(DevExpress.XtraReports.Design.Connection connection,
                ConnectionType connectionType)
            {
                _connection = connection;
                _connectionType = connectionType;
            }

            /// <summary>
            /// Re-derived from the current string every time, so once the string is edited it can
            /// differ from the Name shown in the combo.
            /// </summary>
            public String ConnectionName
            {
                get
                {
                    return ZetaReportDesignerDataDefinition.GetConnectionName(_connection.ConnectionString);
                }
            }

            public string ConnectionString
            {
                get
                {
                    return _connection.ConnectionString;
                }
                set
                {
                    // Builds a new connection object that keeps the old Name and carries the new
                    // string.
                    _connection = new DevExpress.XtraReports.Design.Connection(_connection.Name, value);
                }
            }


            /// <summary>
            /// Written to the XML file by name so a reloaded entry keeps the way it was added.
            /// </summary>
            public ConnectionType DatabaseConnectionType
            {
                get
                {
                    return _connectionType;
                }
            }

            public override String ToString()
            {
                return _connection.Name;
            }
        }

        /// <summary>
        /// Check-list item wrapper: it shows the enum description as text and keeps the flag value
        /// that buttonOK_Click ORs together.
        /// </summary>
        private class PreCalculationAreasWrapper
        {
            private readonly PreCalculationAreas _area;

            public PreCalculationAreasWrapper(PreCalculationAreas area)
            {
                _area = area;
            }

            public PreCalculationAreas Area
            {
                get
                {
                    return _area;
                }
            }

            public override string ToString()
            {
                return StringHelper.GetEnumDescription(_area, true);
            }
        }

        /// <summary>
        /// Members are stored by name in the connections file and read back with a case-insensitive
        /// Enum.Parse, which throws if a stored name no longer exists.
        /// </summary>
        private enum ConnectionType
        {
            Regular,
            Manual,
            Project,
        }

        public DataSetEditingMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds only when the combo's selection is a ConnectionWrapper, so a null selection on an
        /// empty list disables OK.
        /// </summary>
        private bool connectionStringIsValid
        {
            get
            {
                return cbConnections.SelectedItem is ConnectionWrapper;
            }
        }

        /// <summary>
        /// Builds the path on first access and creates the folder if needed, so even the
        /// File.Exists checks that read this property create the folder.
        /// </summary>
        private string connectionsFilePath
        {
            get
            {
                if (String.IsNullOrEmpty(_connectionFilePath))
                {
                    var folder = ZlpPathHelper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ApplicationTitle);

                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    _connectionFilePath = ZlpPathHelper.Combine(folder, Connectionsfilename);
                }

                return _connectionFilePath;
            }
        }

        /// <summary>
        /// Stores the inputs for Load; calling Show without this first fails when fillConnections
        /// reads _dataDefinition.
        /// </summary>
        public void Initialize(ZetaReportDesignerDataDefinition dataDefinition, bool connectionStringSelectionOnly, DevExpress.XtraReports.UI.XtraReport report)
        {
            _dataDefinition = dataDefinition;
            _connectionStringSelectionOnly = connectionStringSelectionOnly;
            _report = report;
        }

        /// <summary>
        /// Binds both grids straight to the definition's collections, so list changes elsewhere
        /// show after a RefreshData. The stored precalculation value is a string; an empty string
        /// means None, and any other value is parsed case-insensitively.
        /// </summary>
        private void initiallyFillLists()
        {
            queriesGridControl.DataSource = _dataDefinition.Queries;
            relationsGridControl.DataSource = _dataDefinition.Relations;

            PreCalculationAreas preCalculationAreas = (String.IsNullOrEmpty(_dataDefinition.PreCalculationAreas)) ? PreCalculationAreas.None : (PreCalculationAreas)Enum.Parse(typeof(PreCalculationAreas), _dataDefinition.PreCalculationAreas, true);

            showReportParameterUICheckBox.Checked = _dataDefinition.ShowReportParametersInputUI;

            // Adds one check item per enum value except None and UseFromOriginalReport, checked
            // when all of that value's bits are in the stored flags; if the stored value is A|B,
            // the item for A is checked because (A|B)&A equals A.
            foreach (PreCalculationAreas preCalculationArea in Enum.GetValues(typeof(PreCalculationAreas)))
            {
                switch (preCalculationArea)
                {
                    case PreCalculationAreas.None:
                    case PreCalculationAreas.UseFromOriginalReport:
                        break;
                    default:
                        precalculatedItemsCheckedListBoxControl.Items.Add(new PreCalculationAreasWrapper(preCalculationArea), ((preCalculationAreas & preCalculationArea) == preCalculationArea));
                        break;
                }
            }
        }



        /// <summary>
        /// Edit buttons need exactly one selected row and delete buttons at least one; with three
        /// query rows selected, Edit Query is disabled and Delete Query is enabled. Connection
        /// editing needs text in the memo, and OK needs a selected connection.
        /// </summary>
        private void updateUI()
        {
            int selectedRows = DevExpressGridExtensions.GetSelectedDataRowCount(queriesGridView);
            buttonEditQuery.Enabled = selectedRows == 1;
            buttonDeleteQuery.Enabled = selectedRows > 0;

            int selectedRelationsRows = DevExpressGridExtensions.GetSelectedDataRowCount(relationsGridView);
            buttonEditRelation.Enabled = selectedRelationsRows == 1;
            buttonDeleteRelation.Enabled = selectedRelationsRows > 0;

            buttonEditConnectionString.Enabled = !(String.IsNullOrEmpty(meConnectionString.Text));

            buttonOK.Enabled = connectionStringIsValid;
        }

        /// <summary>
        /// Order matters: fillConnections selects a connection and copies it into the definition
        /// before connectionStringIsValid decides whether to open on the tables tab.
        /// </summary>
        private void dataSetEditingMainForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();

            fillConnections();

            // The pages are hidden and also removed from the tab control, so the user cannot reach
            // them at all.
            if (_connectionStringSelectionOnly)
            {
                tablesTabPage.Visible = false;
                relationsTabPage.Visible = false;
                precalculationsWizardPage.Visible = false;

                xtraTabControl1.TabPages.Remove(tablesTabPage);
                xtraTabControl1.TabPages.Remove(relationsTabPage);
                xtraTabControl1.TabPages.Remove(precalculationsWizardPage);
            }

            // Restores the memo's last visibility, using the designer value as the default when
            // nothing was saved.
            meConnectionString.Visible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("meConnectionString.Visible", meConnectionString.Visible));

            // The edit button is shown only while the memo is visible.
            buttonEditConnectionString.Visible = meConnectionString.Visible;

            updateExpandState();

            // With a usable connection already chosen, the form opens on the queries page instead
            // of the connection page.
            if (!_connectionStringSelectionOnly && connectionStringIsValid)
            {
                xtraTabControl1.SelectedTabPage = tablesTabPage;
            }

            initiallyFillLists();
            updateUI();
        }

        /// <summary>
        /// Runs for OK and Cancel alike, so connections added during the session persist even when
        /// the dialog is cancelled.
        /// </summary>
        private void dataSetEditingMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);

            saveConnectionStrings();
        }


        /// <summary>
        /// Rewrites the whole file from the current combo items, each as a Connection element with
        /// Name, ConnectionString and DatabaseConnectionType children. The Name written is the
        /// derived ConnectionName, and loading ignores it anyway.
        /// </summary>
        private void saveConnectionStrings()
        {
            XmlTextWriter writer = new XmlTextWriter(connectionsFilePath, Encoding.Default) { Formatting = Formatting.Indented };
            writer.WriteStartDocument(true);
            writer.WriteStartElement("Connections");

            foreach (ConnectionWrapper item in cbConnections.Properties.Items)
            {
                writer.WriteStartElement("Connection");
                writer.WriteElementString("Name", item.ConnectionName);
                writer.WriteElementString("ConnectionString", item.ConnectionString);
                writer.WriteElementString("DatabaseConnectionType", item.DatabaseConnectionType.ToString());
                writer.WriteEndElement();
            }


            writer.WriteEndElement();
            writer.WriteEndDocument();

            writer.Close();
        }

        /// <summary>
        /// Appends file entries to the given collection, skipping any whose string matches an entry
        /// already there, ignoring case. With no file, the empty document yields no Connection
        /// nodes. A null XmlResolver stops the loader from fetching external resources that the
        /// file references.
        /// </summary>
        private void loadConnectionStrings(ICollection<ConnectionWrapper> connections)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            if (File.Exists(connectionsFilePath))
            {
                document.Load(connectionsFilePath);
            }

            foreach (XmlNode node in document.GetElementsByTagName("Connection"))
            {
                // Entries without a ConnectionString child are ignored.
                XmlElement xmlElement = node["ConnectionString"];

                if (xmlElement != null)
                {
                    string connectionString = xmlElement.InnerText;
                    string connectionName = ZetaReportDesignerDataDefinition.GetConnectionName(connectionString);
                    bool alreadyExists = false;

                    foreach (ConnectionWrapper item in connections)
                    {
                        if (String.Compare(connectionString, item.ConnectionString, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            alreadyExists = true;
                            break;
                        }
                    }

                    if (!alreadyExists)
                    {
                        // An old entry with no type element, or an empty one, falls back to
                        // Regular.
                        XmlElement xmlDatabaseConnectionType = node["DatabaseConnectionType"];
                        ConnectionType connectionType;

                        if (xmlDatabaseConnectionType == null || String.IsNullOrEmpty(xmlDatabaseConnectionType.InnerText))
                        {
                            connectionType = ConnectionType.Regular;
                        }
                        else
                        {
                            connectionType = (ConnectionType)Enum.Parse(typeof(ConnectionType), xmlDatabaseConnectionType.InnerText, true);
                        }

                        // The display name is derived again from the string; the saved Name
                        // element is never read.
                        connections.Add(new ConnectionWrapper(new DevExpress.XtraReports.Design.Connection(connectionName, xmlElement.InnerText), connectionType));
                    }
                }
            }
        }

        /// <summary>
        /// Puts the definition's own connection first (as Regular), then appends file entries that
        /// are not already in the list. Both paths end with selectedIndex 0: with a stored
        /// connection, Count - 1 is 0, so that connection is selected; otherwise the first file
        /// entry is.
        /// </summary>
        private void fillConnections()
        {
            List<ConnectionWrapper> connections = new List<ConnectionWrapper>();
            cbConnections.Properties.Items.Clear();

            String connectionName = _dataDefinition.ConnectionName;
            String connectionString = _dataDefinition.ConnectionString;
            int selectedIndex;

            // A connection is added from the definition only when both its name and its string are
            // present.
            if (connectionName != null && connectionString != null)
            {
                connections.Add(new ConnectionWrapper(new DevExpress.XtraReports.Design.Connection(connectionName, connectionString), ConnectionType.Regular));
                selectedIndex = connections.Count - 1;
            }
            else
            {
                selectedIndex = 0;
            }

            if (File.Exists(connectionsFilePath))
            {
                loadConnectionStrings(connections);
            }

            // The combo was cleared above; this pass also drops case-insensitive duplicates while
            // copying the list into it.
            foreach (ConnectionWrapper newConnection in connections)
            {
                bool alreadyExists = false;

                for (int i = 0; i < cbConnections.Properties.Items.Count; i++)
                {
                    ConnectionWrapper existingConnection = (ConnectionWrapper)cbConnections.Properties.Items[i];

                    if (String.Compare(newConnection.ConnectionString, existingConnection.ConnectionString, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        alreadyExists = true;
                        break;
                    }
                }

                if (!alreadyExists)
                {
                    cbConnections.Properties.Items.Add(newConnection);
                }
            }

            // If the list is empty, no index is set and the combo keeps no selection.
            if (cbConnections.Properties.Items.Count > 0)
            {
                if (selectedIndex >= 0 && selectedIndex < cbConnections.Properties.Items.Count)
                {
                    cbConnections.SelectedIndex = selectedIndex;
                }
                else
                {
                    cbConnections.SelectedIndex = 0;
                }
            }

            // Calls the handler directly so the memo, the definition and the button states are
            // synced even when no index was set and no event fired.
            cbConnections_SelectedIndexChanged(null, null);
        }

        private void btnNewConnection_Click(object sender, EventArgs e)
        {
            btnNewConnection.ShowDropDown();
        }

        /// <summary>
        /// Selects an existing entry whose string matches, ignoring case; that entry keeps its
        /// original type. Otherwise it adds a new entry with a derived name and the given type, and
        /// Items.Add returns the new index. Setting SelectedIndex fires the change handler, which
        /// writes the connection into the definition.
        /// </summary>
        private void addConnectionStringFromUser(string connectionString, ConnectionType connectionType)
        {
            int selectedconnectionIndex = -1;
            bool alreadyExists = false;

            for (int i = 0; i < cbConnections.Properties.Items.Count; i++)
            {
                ConnectionWrapper existingConnection = (ConnectionWrapper)cbConnections.Properties.Items[i];

                if (String.Compare(connectionString, existingConnection.ConnectionString, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    selectedconnectionIndex = i;
                    alreadyExists = true;
                    break;
                }
            }

            if (!alreadyExists)
            {
                DevExpress.XtraReports.Design.Connection connection = new DevExpress.XtraReports.Design.Connection(ZetaReportDesignerDataDefinition.GetConnectionName(connectionString), connectionString);
                selectedconnectionIndex = cbConnections.Properties.Items.Add(new ConnectionWrapper(connection, connectionType));
            }

            cbConnections.SelectedIndex = selectedconnectionIndex;
            meConnectionString.Text = connectionString;
        }

        /// <summary>
        /// Toggles the memo and its edit button together and persists the state that Load reads
        /// back.
        /// </summary>
        private void btnConnectionStringExpander_Click(object sender, EventArgs e)
        {
            meConnectionString.Visible = !meConnectionString.Visible;
            buttonEditConnectionString.Visible = meConnectionString.Visible;

            PersistanceHelper.SaveValue("meConnectionString.Visible", meConnectionString.Visible);

            updateExpandState();
        }

        /// <summary>
        /// Shows "–" while the connection string is expanded and "+" while it is collapsed.
        /// </summary>
        private void updateExpandState()
        {
            btnConnectionStringExpander.Text = (meConnectionString.Visible) ? "–" : "+";
        }

        /// <summary>
        /// Refreshes button states first, so the double-click opens the editor only when exactly
        /// one query row is selected.
        /// </summary>
        private void queriesGridView_DoubleClick(object sender, EventArgs e)
        {
            updateUI();

            if (buttonEditQuery.Enabled)
            {
                buttonEditQuery.PerformClick();
            }
        }

        /// <summary>
        /// The same rule as for queries: a double-click edits only when exactly one relation row is
        /// selected.
        /// </summary>
        private void relationsGridView_DoubleClick(object sender, EventArgs e)
        {
            updateUI();

            if (buttonEditRelation.Enabled)
            {
                buttonEditRelation.PerformClick();
            }
        }

        /// <summary>
        /// The default name and query text are formatted with RowCount + 1, so with two queries the
        /// placeholders receive 3. The dialog works on the new object directly, and the object
        /// joins the definition only on OK.
        /// </summary>
        private void buttonNewQuery_Click(object sender, EventArgs e)
        {
            using (QueryEditForm form = new QueryEditForm())
            {
                ZetaReportDesignerQueryDefinition dataSetDefinition = new ZetaReportDesignerQueryDefinition()
                                                                         {
                                                                             Name =
                                                                                 String.Format(
                                                                                     Resources.
                                                                                         ReportDesigner_SR_TableDefaultName,
                                                                                     queriesGridView.RowCount +
                                                                                     1),
                                                                             Query =
                                                                                 String.Format(
                                                                                     Resources.
                                                                                         ReportDesigner_SR_TableDefaultQuery,
                                                                                     queriesGridView.RowCount + 1)
                                                                         };

                form.Initialize(_dataDefinition, dataSetDefinition, _report);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _dataDefinition.Queries.Add(dataSetDefinition);
                    queriesGridControl.DataSource = _dataDefinition.Queries;
                    queriesGridView.RefreshData();

                    updateUI();
                }
            }
        }

        /// <summary>
        /// Edits a copy of the first selected row and copies it back only on OK, so Cancel leaves
        /// the original unchanged. Reached only while Edit is enabled, which needs exactly one
        /// selected row.
        /// </summary>
        private void buttonEditQuery_Click(object sender, EventArgs e)
        {
            using (QueryEditForm form = new QueryEditForm())
            {
                ZetaReportDesignerQueryDefinition originalDataSetDefinition =
                    (ZetaReportDesignerQueryDefinition)queriesGridView.GetRow(queriesGridView.GetSelectedRows()[0]);
                ZetaReportDesignerQueryDefinition editDataSetDefinition = new ZetaReportDesignerQueryDefinition();
                editDataSetDefinition.CopyFrom(originalDataSetDefinition);

                form.Initialize(_dataDefinition, editDataSetDefinition, _report);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    originalDataSetDefinition.CopyFrom(editDataSetDefinition);

                    queriesGridView.RefreshData();

                    updateUI();
                }
            }
        }

        /// <summary>
        /// The confirmation box defaults to the second button (No), so pressing Enter does not
        /// delete.
        /// </summary>
        private void buttonDeleteQuery_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show(new MyMessageBoxInformation() { Owner = this, Text = Resources.ReportDesigner_SR_ConfirmDeleteQuery, Caption = ApplicationTitle, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Question, DefaultButton = MessageBoxDefaultButton.Button2 }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                // Selected rows are collected before the loop starts, and rows are removed by object
                // reference from the underlying list.
                foreach (ZetaReportDesignerQueryDefinition dataMember in queriesGridView.GetSelectedRows().Select(rowHandle => (ZetaReportDesignerQueryDefinition)queriesGridView.GetRow(rowHandle)).ToList())
                {
                    _dataDefinition.Queries.Remove(dataMember);
                }

                // Rebinding and refreshing makes the grid drop the removed rows.
                queriesGridControl.DataSource = _dataDefinition.Queries;
                queriesGridView.RefreshData();

                updateUI();
            }
        }

        /// <summary>
        /// Only the name gets a default here, formatted with RowCount + 1 like new queries; the
        /// relation is added to the definition only on OK.
        /// </summary>
        private void buttonNewRelation_Click(object sender, EventArgs e)
        {
            using (RelationEditForm form = new RelationEditForm())
            {
                ZetaReportDesignerRelationDefinition relationDefinition = new ZetaReportDesignerRelationDefinition()
                {
                    Name = String.Format(Resources.ReportDesigner_SR_RelationDefaultQuery, relationsGridView.RowCount + 1)
                };

                form.Initialize(_dataDefinition, relationDefinition);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _dataDefinition.Relations.Add(relationDefinition);
                    relationsGridControl.DataSource = _dataDefinition.Relations;
                    relationsGridView.RefreshData();

                    updateUI();
                }
            }
        }

        /// <summary>
        /// Same copy-edit-copy-back pattern as buttonEditQuery_Click, so cancelling discards the
        /// changes.
        /// </summary>
        private void buttonEditRelation_Click(object sender, EventArgs e)
        {
            using (RelationEditForm form = new RelationEditForm())
            {
                ZetaReportDesignerRelationDefinition originalRelationDefinition =
                    (ZetaReportDesignerRelationDefinition)relationsGridView.GetRow(relationsGridView.GetSelectedRows()[0]);
                ZetaReportDesignerRelationDefinition editRelationDefinition =
                    new ZetaReportDesignerRelationDefinition();
                editRelationDefinition.CopyFrom(originalRelationDefinition);

                form.Initialize(_dataDefinition, editRelationDefinition);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    originalRelationDefinition.CopyFrom(editRelationDefinition);

                    relationsGridView.RefreshData();

                    updateUI();
                }
            }
        }

        /// <summary>
        /// Row handles are turned into objects and materialized with ToList before any removal, so
        /// removing from Relations cannot shift the handles the loop is still reading.
        /// </summary>
        private void buttonDeleteRelation_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show(new MyMessageBoxInformation() { Owner = this, Text = Resources.ReportDesigner_SR_ConfirmDeleteRelation, Caption = ApplicationTitle, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Question, DefaultButton = MessageBoxDefaultButton.Button2 }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                foreach (ZetaReportDesignerRelationDefinition dataMember in relationsGridView.GetSelectedRows().Select(rowHandle => (ZetaReportDesignerRelationDefinition)relationsGridView.GetRow(rowHandle)).ToList())
                {
                    _dataDefinition.Relations.Remove(dataMember);
                }

                relationsGridControl.DataSource = _dataDefinition.Relations;
                relationsGridView.RefreshData();

                updateUI();
            }
        }

        /// <summary>
        /// Selection and focused-row changes in both grids only recompute the button states.
        /// </summary>
        private void relationsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            updateUI();
        }

        private void relationsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            updateUI();
        }

        private void queriesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            updateUI();
        }

        private void queriesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            updateUI();
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, hence the range check. A valid pick is
        /// written into the definition at once, before OK, along with the name derived from the
        /// string.
        /// </summary>
        private void cbConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbConnections.SelectedIndex >= 0 && cbConnections.SelectedIndex < cbConnections.Properties.Items.Count)
            {
                ConnectionWrapper selectedWrapper = (ConnectionWrapper)cbConnections.SelectedItem;
                meConnectionString.Text = selectedWrapper.ConnectionString;

                _dataDefinition.ConnectionString = selectedWrapper.ConnectionString;
                _dataDefinition.ConnectionName = selectedWrapper.ConnectionName;
            }

            updateUI();
        }

        /// <summary>
        /// Adds the string from the connection helper as a Regular entry; an empty or null result
        /// adds nothing.
        /// </summary>
        private void newConnectionBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            String s = ConnectionStringHelper.GetConnectionString();

            if (!String.IsNullOrEmpty(s))
            {
                addConnectionStringFromUser(s, ConnectionType.Regular);
                updateUI();
            }
        }

        /// <summary>
        /// Adds a string read from a project folder the user picks, typed as Project; cancelling
        /// the picker returns null and adds nothing.
        /// </summary>
        private void newConnectionFromProjectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            String s = getconnectionStringFromProject(this);

            if (!String.IsNullOrEmpty(s))
            {
                addConnectionStringFromUser(s, ConnectionType.Project);
                updateUI();
            }
        }

        /// <summary>
        /// Adds whatever the manual input dialog returns after OK, typed as Manual; this handler
        /// does not check it for empty.
        /// </summary>
        private void newConnectionFromManualBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (NewConnectionManualInputForm manualInputForm = new NewConnectionManualInputForm())
            {
                if (manualInputForm.ShowDialog(this) == DialogResult.OK)
                {
                    addConnectionStringFromUser(manualInputForm.ConnectionString, ConnectionType.Manual);
                    updateUI();
                }
            }
        }

        /// <summary>
        /// The folder dialog starts at the stored last project folder, or the user's documents
        /// folder when none is stored. The result is null when the dialog is not confirmed with OK.
        /// </summary>
        private string getconnectionStringFromProject(IWin32Window owner)
        {
            String initialFolder = PersistanceHelper.RestoreValue("LastProjectFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal)) as string;
            SelectProjectHelper form = new SelectProjectHelper(owner, initialFolder);

            if ( form.ShowDialog()!=DialogResult.OK )
            {
                return null;
            }

            return ProjectHelper.GetConnectionString( new ZlpFileOrDirectoryInfo( form.FolderPath.FullName ) );
        }

        /// <summary>
        /// Replaces the string of the selected entry in place. The index does not change, so the
        /// change handler does not fire, and the memo and the definition are updated here by hand.
        /// The entry's displayed Name stays as it was, while ConnectionName is derived from the new
        /// string.
        /// </summary>
        private void buttonEditConnectionString_Click(object sender, EventArgs e)
        {
            using (var manualInputForm = new NewConnectionManualInputForm())
            {
                manualInputForm.ConnectionString = meConnectionString.Text;

                if (manualInputForm.ShowDialog(this) == DialogResult.OK)
                {
                    var selectedWrapper = (ConnectionWrapper)cbConnections.SelectedItem;

                    selectedWrapper.ConnectionString = manualInputForm.ConnectionString;
                    meConnectionString.Text = manualInputForm.ConnectionString;

                    _dataDefinition.ConnectionString = manualInputForm.ConnectionString;
                    _dataDefinition.ConnectionName = selectedWrapper.ConnectionName;

                    updateUI();
                }
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, so precalculation and option values are
        /// written only on the OK path. The flags are stored with the enum's ToString, which
        /// initiallyFillLists parses back with Enum.Parse.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            PreCalculationAreas preCalculationAreas = PreCalculationAreas.None;

            // Unchecked items add nothing; with none checked the result is None OR
            // UseFromOriginalReport.
            foreach (CheckedListBoxItem item in precalculatedItemsCheckedListBoxControl.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    PreCalculationAreasWrapper preCalculationAreasWrapper = (PreCalculationAreasWrapper)item.Value;

                    preCalculationAreas = preCalculationAreas | preCalculationAreasWrapper.Area;
                }
            }

            // UseFromOriginalReport is always added, though it never appears as a check item.
            preCalculationAreas = preCalculationAreas | PreCalculationAreas.UseFromOriginalReport;

            _dataDefinition.PreCalculationAreas = preCalculationAreas.ToString();
            _dataDefinition.ShowReportParametersInputUI = showReportParameterUICheckBox.Checked;
        }
    }
}

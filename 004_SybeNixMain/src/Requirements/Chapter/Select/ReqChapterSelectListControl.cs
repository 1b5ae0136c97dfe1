/*
 * Lists the requirement chapters that match a filter text in a grid and reports which one is
 * selected. Typing in the filter combo box restarts a timer, and when the timer ticks a background
 * worker asks the current project's requirements manager for up to 100 chapters. The worker keeps
 * only those the current user may view and builds a DataTable with fixed columns plus one column
 * per displayable field of the default attribute style. When the worker finishes, the table is
 * bound to the grid, the attribute grid columns are added the first time, and the saved grid
 * layout is restored. The shared _state field drives which controls UpdateUI enables and whether
 * the parent form may close, and the grid layout and combo history are saved on close and restored
 * on load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Grid;
using SybeNix.Runtime.Code.BusinessLogic.Search.ForAll;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Main.AppHost;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.Requirements.Chapter.Select
{
    public class ReqChapterSelectListControl : Helper.Base.ExtendedUserControlBase, IReqChapterSelectControl
    {
        #region class FilterInfo

        /// <summary>
        /// Passed as the worker argument so the worker gets the filter text captured on the UI
        /// thread instead of reading the combo box itself.
        /// </summary>
        private class FilterInfo
        {
            /// <summary>
            /// Upper bound handed to the query; fewer rows may appear, since chapters the user may
            /// not view are dropped afterwards.
            /// </summary>
            public const int MaxResultCount = 100;

            public string FilterText { get; set; }
        }

        #endregion

        /// <summary>
        /// Guards against adding the attribute grid columns again, because each fill rebuilds the
        /// table but the grid columns persist across fills.
        /// </summary>
        private bool _everAddedAttributeColumns;
        /// <summary>
        /// While true, SelectionChanged is not raised and text changes do not restart the filter
        /// timer.
        /// </summary>
        private bool _ignoreSelectionChanged;
        private bool _initialized;
        /// <summary>
        /// Makes the automatic first fill happen at most once.
        /// </summary>
        private bool _listFilled;
        /// <summary>
        /// Starts as Inactive, becomes FileTail while the worker runs and Finished when it
        /// completes; UpdateUI, form_Closing and the text-changed handler all branch on it.
        /// </summary>
        private SearchForAllStateMachineState _state = SearchForAllStateMachineState.Inactive;
        /// <summary>
        /// Replaced with a new instance by each doFilter run on the worker thread and bound to the
        /// grid only in RunWorkerCompleted.
        /// </summary>
        private DataTable _table;

        private IContainer components;
        private SybeNix.Main.Helper.ExtendedControl.HistoryComboBox filterComboBox;
        private DevExpress.XtraEditors.MarqueeProgressBarControl fillProgressBar;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl ReqChaptersGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView ReqChaptersGridView;
        private BackgroundWorker fillBackgroundWorker;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pathGridPathColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dateCreatedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn userCreatedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dateModifiedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn userModifiedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl countLabel;
        private Timer filterStartTimer;

        public ReqChapterSelectListControl()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                // Debounce delay: every keystroke restarts the timer, so filtering begins only
                // after the user pauses for the system mouse hover time.
                this.filterStartTimer.Interval = SystemInformation.MouseHoverTime;
            }
        }

        /// <summary>
        /// Wraps the chapter of the first selected row in a new holder, or returns null at design
        /// time or when no row is selected; the chapter comes from the hidden "ReqChapter" table
        /// column, so the row must come from the table built by createTableStructure.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReqChapterHolder SelectedItem
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }

                ReqChapterHolder result = null;
                if (ReqChaptersGridView.GetSelectedDataRowCount() > 0)
                {
                    // Only the first selected row is used, even when several rows are selected.
                    result = new ReqChapterHolder(
                        (ReqChapter)((DataRowView)ReqChaptersGridView.GetRow(ReqChaptersGridView.GetSelectedRows()[0])).Row["ReqChapter"]);
                }

                return result;
            }
            // Assignments are discarded.
            set { } 
        }

        /// <summary>
        /// When true, the first time the control becomes visible it starts a fill on its own.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoInitialize { get; set; }

        /// <summary>
        /// Counts selected data rows in the grid view.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CheckCount => ReqChaptersGridView.GetSelectedDataRowCount();

        public event EventHandler SelectionChanged;

        private void notifySelectionChanged()
        {
            if (!_ignoreSelectionChanged)
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs its body only on the first visible change outside design mode. ensureListFilled
        /// only starts the asynchronous worker, so the suppression flag is cleared again before any
        /// results arrive and covers only events raised while the fill is being started.
        /// </summary>
        private void testSuitSelectFilterControl_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode && this.Visible && !_initialized)
            {
                _initialized = true;

                if (AutoInitialize)
                {
                    _ignoreSelectionChanged = true;
                    ensureListFilled();
                    _ignoreSelectionChanged = false;
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// Maps _state to the enabled and visible states of the filter box and progress bar. For
        /// example, FileTail disables the combo and shows the marquee, Stopping disables the combo
        /// but hides the marquee, and any state not listed throws.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            
            switch (_state)
            {
                case SearchForAllStateMachineState.Inactive:
                case SearchForAllStateMachineState.StoppingToFirstItem:
                case SearchForAllStateMachineState.Finished:
                    filterComboBox.Enabled = true;
                    fillProgressBar.Visible = false;
                    break;
                case SearchForAllStateMachineState.FileTail:
                    filterComboBox.Enabled = false;
                    fillProgressBar.Visible = true;
                    break;
                case SearchForAllStateMachineState.Stopping:
                    filterComboBox.Enabled = false;
                    fillProgressBar.Visible = false;
                    break;
                default:
                    throw new ArgumentException($"Unknown state '{_state}'.");
            }

            // Button 0 is the clear button, shown only when the text is not blank; for example, "
            // " hides it.
            filterComboBox.Properties.Buttons[0].Visible = filterComboBox.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Hooking the parent form's Closing event lets the control save its layout and history
        /// even though it has no closing event of its own.
        /// </summary>
        private void TestUnitSelectFilterControlNew_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                InitiallyFillLists();
                updateCountLabel();
                restoreHistory();

                var form = this.FindForm();
                if (form != null)
                {
                    form.Closing += this.form_Closing;
                }
                
                UpdateUI();
            }
        }

        /// <summary>
        /// Closing is cancelled while a fill is running or stopping, so the form stays open until
        /// the worker is done. In the idle states the grid layout and combo history are persisted
        /// instead.
        /// </summary>
        private void form_Closing(object sender, CancelEventArgs e)
        {
            if (_state == SearchForAllStateMachineState.Inactive ||
                _state == SearchForAllStateMachineState.StoppingToFirstItem || 
                _state == SearchForAllStateMachineState.Finished)
            {
                saveHistory();
            }
            else
            {
                e.Cancel = true;
            }
        }

        #region History business

        private void saveHistory()
        {
            // The layout is stored under the key "ReqChaptersGridView", the same key that
            // RunWorkerCompleted restores from.
            var state = new XtraGridState(ReqChaptersGridView);
            state.PersistsState("ReqChaptersGridView");

            filterComboBox.SaveHistory();
            filterComboBox.SaveState();
        }

        private void restoreHistory()
        {
            filterComboBox.LoadHistory();
            filterComboBox.RestoreState();
        }

        #endregion

        /// <summary>
        /// The flag is set even when startFiltering skipped the start because the worker was busy.
        /// </summary>
        private void ensureListFilled()
        {
            if (!_listFilled)
            {
                startFiltering();

                _listFilled = true;
            }
        }

        #region Filtering

        private void filterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Runs on the worker thread. An OperationCanceledException is turned into e.Cancel, so
        /// RunWorkerCompleted sees a cancellation instead of an error; any other exception reaches
        /// it as e.Error.
        /// </summary>
        private void fillBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var bw = (BackgroundWorker) sender;
            var filterInfo = (FilterInfo) e.Argument;

            try
            {
                doFilter(bw, filterInfo);
            }
            catch (OperationCanceledException)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds a fresh table, runs the filtered query and adds only the chapters the current
        /// user may view. Cancellation is checked before the table is built, after the query, and
        /// on every tenth chapter: i is tested before it is incremented, so the checks fall on
        /// chapters 1, 11, 21 and so on.
        /// </summary>
        private void doFilter(BackgroundWorker bw, FilterInfo filterInfo)
        {
            CancelHelper.CheckThrowCancel(bw);

            createTableStructure();

            var project = MainHost.Current.CurrentProject;
            // Der aktuelle Benutzer.
            var user = project.Settings.CurrentUser;

            var reqChapters = project.RequirementsManager.GetReqChaptersDeepFlatByFilter(filterInfo.FilterText, FilterInfo.MaxResultCount);

            CancelHelper.CheckThrowCancel(bw);

            var controller = new ReqChapterTreeController(project, user);
            var i = 0;
            foreach (var reqChapter in reqChapters)
            {
                // Überprüfen, ob der Benutzer die Berechtigung hat das Kapitel zu sehen.
                if (controller.CanViewChapter(reqChapter))
                {
                    addToTable(reqChapter);
                }

                if (i % 10 == 0)
                {
                    CancelHelper.CheckThrowCancel(bw);
                }

                i++;
            }
        }

        #region Create and fill table

        /// <summary>
        /// Seven fixed columns come first. "ReqChapter" holds the chapter object that SelectedItem
        /// reads back. One column per displayable attribute field follows, named by the field name
        /// and typed by its .NET type. Field names must differ from the fixed names and from each
        /// other, because a DataTable rejects duplicate column names.
        /// </summary>
        private void createTableStructure()
        {
            _table = new DataTable("req-chapters");
            _table.Columns.Add("Title", typeof(string));
            _table.Columns.Add("Path", typeof(string));
            _table.Columns.Add("DateCreated", typeof(DateTime));
            _table.Columns.Add("UserCreated", typeof(string));
            _table.Columns.Add("DateModified", typeof(DateTime));
            _table.Columns.Add("UserModified", typeof(string));
            _table.Columns.Add("ReqChapter", typeof(object));

            // Add style columns.
            var style = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles
                .GetDefaultAttributeStyleFor(AttributeStyleFor.ReqChapter);
            if (style != null)
            {
                foreach (AttributeStyleField field in style.ListDisplayableFields)
                {
                    _table.Columns.Add(field.Name, field.FieldInfo.NetType);
                }
            }
        }

        /// <summary>
        /// The style is looked up again for every row and must give the same field list as in
        /// createTableStructure, because row[field.Name] throws for a column that does not exist.
        /// Empty attributes are stored as DBNull, so the grid shows them as blank.
        /// </summary>
        private void addToTable(ReqChapter reqChapter)
        {
            var row = _table.NewRow();
            row["Title"] = reqChapter.TitleIntelligent;
            row["Path"] = reqChapter.VisualParentPath;
            row["DateCreated"] = reqChapter.DateCreated;
            row["UserCreated"] = reqChapter.UserCreated.NameIntelli;
            row["DateModified"] = reqChapter.DateModified;
            row["UserModified"] = reqChapter.UserModified.NameIntelli;
            row["ReqChapter"] = reqChapter;

            // Add style column values.
            var style = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles
                .GetDefaultAttributeStyleFor(AttributeStyleFor.ReqChapter);
            if (style != null)
            {
                IAttributeAware aware = reqChapter;
                foreach (AttributeStyleField field in style.ListDisplayableFields)
                {
                    var attrib = aware.GetAttribute(field);
                    if (DBObjectBase.IsNullOrEmpty(attrib))
                    {
                        row[field.Name] = DBNull.Value;
                    }
                    else
                    {
                        row[field.Name] = attrib.Value;
                    }
                }
            }

            _table.Rows.Add(row);
        }

        #endregion

        private void fillBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Runs on the UI thread. On an error it logs and rethrows a wrapped exception, but the
        /// finally block still sets Finished and calls UpdateUI, so the filter box is enabled
        /// again. Binding, adding columns and restoring the layout happen only when there is no
        /// error.
        /// </summary>
        private void fillBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    LogCentral.Current.LogError("Error during background filtering.", e.Error);
                    throw new ApplicationException(Properties.Resources.SR_TestSuitSelectFilterControl_fillBackgroundWorkerRunWorkerCompleted_Filtering, e.Error);
                }
                ReqChaptersGridControl.DataSource = _table;

                addAttributeColumnsToDataView();

                var state = new XtraGridState(ReqChaptersGridView);
                // Restoring after the attribute columns exist lets the saved layout apply to those
                // columns as well.
                state.RestoreState("ReqChaptersGridView");
            }
            finally
            {
                _state = SearchForAllStateMachineState.Finished;
                UpdateUI();
            }
        }

        /// <summary>
        /// Fügt die Attribut-Spalten für die Standard-Anzeige zur Liste hinzu.
        /// (Nur einmal)
        /// </summary>
        private void addAttributeColumnsToDataView()
        {
            if (!_everAddedAttributeColumns)
            {
                // The flag is set before the loop, so an exception from an unlisted field type
                // leaves it set and the columns are not attempted again.
                _everAddedAttributeColumns = true;

                var style = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(AttributeStyleFor.ReqChapter);
                if (style != null)
                {
                    foreach (AttributeStyleField field in style.ListDisplayableFields)
                    {
                        // Date fields get a date editor and check box fields a check editor; every
                        // other listed type is shown as text, and any type not listed throws
                        // ArgumentOutOfRangeException.
                        switch (field.FieldType)
                        {
                            case AttributeStyleFieldType.DateField:
                                addDateAttributeToDataView(field);
                                break;
                            case AttributeStyleFieldType.CheckBoxField:
                                addCheckAttributeToDataView(field);
                                break;
                            case AttributeStyleFieldType.ShortTextField:
                            case AttributeStyleFieldType.LongTextField:
                            case AttributeStyleFieldType.ComboBoxField:
                            case AttributeStyleFieldType.NumberField:
                            case AttributeStyleFieldType.IntelliComboBoxField:
                            case AttributeStyleFieldType.FileLinkField:
                            case AttributeStyleFieldType.HtmlSingleLineField:
                            case AttributeStyleFieldType.ReqChapterLinkField:
                            case AttributeStyleFieldType.TestCaseLinkField:
                            case AttributeStyleFieldType.TimeRecording:
                                addStringAttributeToDataView(field);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each attribute column gets its own repository item, named with a new GUID so that names
        /// in the grid's repository never collide. The column has a fixed width of 90.
        /// </summary>
        private void addDateAttributeToDataView(AttributeStyleField field)
        {
            var editor = new RepositoryItemDateEdit { Name = Guid.NewGuid().ToString() };
            var edit = editor;
            ReqChaptersGridView.GridControl.RepositoryItems.Add(edit);

            var column = ReqChaptersGridView.Columns.Add();
            column.VisibleIndex = int.MaxValue;
            column.FieldName = field.Name;
            column.Caption = field.Name;
            column.Width = 90;
            column.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            column.Visible = true;
            column.OptionsColumn.FixedWidth = true;
            column.OptionsColumn.AllowEdit = false;
            column.ColumnEdit = edit;
            // Setting the visible index to the column count minus one places the new column last
            // among the visible columns.
            column.VisibleIndex = ReqChaptersGridView.Columns.Count - 1;
        }

        /// <summary>
        /// The repository item is created with a GUID name like the other attribute editors.
        /// </summary>
        private void addCheckAttributeToDataView(AttributeStyleField field)
        {
            var editor = new RepositoryItemCheckEdit { Name = Guid.NewGuid().ToString() };
            var edit = editor;
            ReqChaptersGridView.GridControl.RepositoryItems.Add(edit);

            // Limits the check editor to two states, checked and unchecked.
            edit.AllowGrayed = false;

            var column = ReqChaptersGridView.Columns.Add();
            column.FieldName = field.Name;
            column.Caption = field.Name;
            // Width is at least 28 pixels; for example, a default width of 20 gives 28 and 120
            // stays 120.
            column.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
            column.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            column.Visible = true;
            column.OptionsColumn.AllowEdit = false;
            column.ColumnEdit = edit;
            column.VisibleIndex = ReqChaptersGridView.Columns.Count - 1;
        }

        /// <summary>
        /// Text columns use a width of 75. The field name is bound, so the values come from the
        /// table column added in createTableStructure.
        /// </summary>
        private void addStringAttributeToDataView(AttributeStyleField field)
        {
            var editor = new RepositoryItemTextEdit { Name = Guid.NewGuid().ToString() };
            var edit = editor;
            ReqChaptersGridView.GridControl.RepositoryItems.Add(edit);

            var column = ReqChaptersGridView.Columns.Add();
            column.Visible = true;
            column.ColumnEdit = edit;
            column.UnboundType = DevExpress.Data.UnboundColumnType.String;
            column.Width = 75;
            column.Caption = field.Name;
            column.FieldName = field.Name;
            column.OptionsColumn.AllowEdit = false;
            column.ColumnEdit = edit;
            column.VisibleIndex = ReqChaptersGridView.Columns.Count - 1;
        }

        /// <summary>
        /// Each change stops the timer, and the timer is restarted only in the idle states. Text
        /// typed while a fill is running therefore schedules no new fill.
        /// </summary>
        private void historyComboBox1_TextChanged(object sender, EventArgs e)
        {
            if (!_ignoreSelectionChanged)
            {
                filterStartTimer.Stop();
                if (_state == SearchForAllStateMachineState.Inactive ||
                    _state == SearchForAllStateMachineState.StoppingToFirstItem ||
                    _state == SearchForAllStateMachineState.Finished)
                {
                    filterStartTimer.Start();
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// Does nothing while the worker is busy. The state is set to FileTail before the worker
        /// starts, so UpdateUI disables the filter box for the whole run.
        /// </summary>
        private void startFiltering()
        {
            if (!fillBackgroundWorker.IsBusy)
            {
                _state = SearchForAllStateMachineState.FileTail;
                UpdateUI();

                // Text zur History der ComboBox hinzufügen.
                checkAddFilterComboItem(filterComboBox.Text);

                doStartFiltering();
            }
        }

        private void doStartFiltering()
        {
            var filterInfo = new FilterInfo();
            filterInfo.FilterText = filterComboBox.Text.Trim();

            // Unbinding before the worker rebuilds _table keeps the grid empty until
            // RunWorkerCompleted binds the new table.
            ReqChaptersGridControl.DataSource = null;
            fillBackgroundWorker.RunWorkerAsync(filterInfo);
        }

        /// <summary>
        /// Inserts the trimmed text at the top of the history when it is not blank and not already
        /// listed. For example, "  motor " is inserted as "motor", and typing "motor" again adds
        /// nothing.
        /// </summary>
        private void checkAddFilterComboItem(string text)
        {
            if (!string.IsNullOrEmpty(text) && 
                text.Trim().Length > 0 && 
                !filterComboBox.Properties.Items.Contains(text.Trim()))
            {
                filterComboBox.Properties.Items.Insert(0, text.Trim());
            }
        }

        #endregion

        /// <summary>
        /// Fills the resource format string with the grid's visible row count and the number of
        /// selected rows.
        /// </summary>
        private void updateCountLabel()
        {
            countLabel.Text = string.Format(Properties.Resources.SR_TestSuitSelectFilterControl_refill_ReqChapters,
                ReqChaptersGridView.RowCount,
                ReqChaptersGridView.GetSelectedDataRowCount());
        }

        /// <summary>
        /// Like the focus handlers below, this refreshes the UI and the count label and raises
        /// SelectionChanged.
        /// </summary>
        private void ReqChaptersGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateUI();
            updateCountLabel();

            notifySelectionChanged();
        }

        private void ReqChaptersGridView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            UpdateUI();
            updateCountLabel();

            notifySelectionChanged();
        }

        /// <summary>
        /// A focus change counts as a selection change for listeners.
        /// </summary>
        private void ReqChaptersGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateUI();
            updateCountLabel();

            notifySelectionChanged();
        }

        private void filterComboBox_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Stopping first makes the timer one-shot, so each pause in typing starts a single fill.
        /// </summary>
        private void filterStartTimer_Tick(object sender, EventArgs e)
        {
            filterStartTimer.Stop();

            startFiltering();
        }

        private void filterComboBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button 0 is the clear button. Clearing the text raises TextChanged, which restarts
            // the timer, so an idle control refills with an empty filter.
            if (e.Button.Index == 0)
            {
                this.filterComboBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Disposing the container releases components created with it, such as the filter timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The combo box gets two buttons: index 0 is the clear button that
        /// UpdateUI shows and hides, and ActionButtonIndex is 1. The grid is sorted by Title
        /// ascending, and the worker is set to support both cancellation and progress reporting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReqChapterSelectListControl));
            this.filterComboBox = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
            this.fillProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.ReqChaptersGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.ReqChaptersGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathGridPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateCreatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.userCreatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateModifiedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.userModifiedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fillBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.countLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.filterStartTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.filterComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fillProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReqChaptersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReqChaptersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // filterComboBox
            // 
            resources.ApplyResources(this.filterComboBox, "filterComboBox");
            this.filterComboBox.ControlValue = "";
            this.filterComboBox.Name = "filterComboBox";
            this.filterComboBox.Properties.ActionButtonIndex = 1;
            this.filterComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filterComboBox.Properties.Appearance.Font")));
            this.filterComboBox.Properties.Appearance.Options.UseFont = true;
            this.filterComboBox.Properties.AutoComplete = false;
            this.filterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterComboBox.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterComboBox.Properties.Buttons1"))))});
            this.filterComboBox.Properties.DropDownRows = 20;
            this.filterComboBox.Properties.NullValuePrompt = resources.GetString("filterComboBox.Properties.NullValuePrompt");
            this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.filterComboBox_SelectedIndexChanged);
            this.filterComboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterComboBox_ButtonClick);
            this.filterComboBox.TextChanged += new System.EventHandler(this.historyComboBox1_TextChanged);
            this.filterComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterComboBox_KeyDown);
            // 
            // fillProgressBar
            // 
            resources.ApplyResources(this.fillProgressBar, "fillProgressBar");
            this.fillProgressBar.Name = "fillProgressBar";
            // 
            // ReqChaptersGridControl
            // 
            resources.ApplyResources(this.ReqChaptersGridControl, "ReqChaptersGridControl");
            this.ReqChaptersGridControl.MainView = this.ReqChaptersGridView;
            this.ReqChaptersGridControl.Name = "ReqChaptersGridControl";
            this.ReqChaptersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemDateEdit1});
            this.ReqChaptersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.ReqChaptersGridView});
            // 
            // ReqChaptersGridView
            // 
            this.ReqChaptersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.nameGridColumn,
                this.pathGridPathColumn,
                this.dateCreatedGridColumn,
                this.userCreatedGridColumn,
                this.dateModifiedGridColumn,
                this.userModifiedGridColumn,
                this.gridColumn7});
            this.ReqChaptersGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.ReqChaptersGridView.GridControl = this.ReqChaptersGridControl;
            this.ReqChaptersGridView.Name = "ReqChaptersGridView";
            this.ReqChaptersGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.ReqChaptersGridView.OptionsLayout.StoreAllOptions = true;
            this.ReqChaptersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ReqChaptersGridView.OptionsView.ColumnAutoWidth = false;
            this.ReqChaptersGridView.OptionsView.RowAutoHeight = true;
            this.ReqChaptersGridView.OptionsView.ShowGroupPanel = false;
            this.ReqChaptersGridView.OptionsView.ShowIndicator = false;
            this.ReqChaptersGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.ReqChaptersGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.ReqChaptersGridView_SelectionChanged);
            this.ReqChaptersGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ReqChaptersGridView_FocusedRowChanged);
            this.ReqChaptersGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.ReqChaptersGridView_FocusedColumnChanged);
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "Title";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowEdit = false;
            this.nameGridColumn.OptionsColumn.AllowShowHide = false;
            // 
            // pathGridPathColumn
            // 
            resources.ApplyResources(this.pathGridPathColumn, "pathGridPathColumn");
            this.pathGridPathColumn.FieldName = "Path";
            this.pathGridPathColumn.Name = "pathGridPathColumn";
            this.pathGridPathColumn.OptionsColumn.AllowEdit = false;
            // 
            // dateCreatedGridColumn
            // 
            resources.ApplyResources(this.dateCreatedGridColumn, "dateCreatedGridColumn");
            this.dateCreatedGridColumn.ColumnEdit = this.repositoryItemDateEdit1;
            this.dateCreatedGridColumn.DisplayFormat.FormatString = "g";
            this.dateCreatedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateCreatedGridColumn.FieldName = "DateCreated";
            this.dateCreatedGridColumn.MaxWidth = 100;
            this.dateCreatedGridColumn.MinWidth = 100;
            this.dateCreatedGridColumn.Name = "dateCreatedGridColumn";
            this.dateCreatedGridColumn.OptionsColumn.AllowEdit = false;
            this.dateCreatedGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // userCreatedGridColumn
            // 
            resources.ApplyResources(this.userCreatedGridColumn, "userCreatedGridColumn");
            this.userCreatedGridColumn.FieldName = "UserCreated";
            this.userCreatedGridColumn.Name = "userCreatedGridColumn";
            this.userCreatedGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // dateModifiedGridColumn
            // 
            resources.ApplyResources(this.dateModifiedGridColumn, "dateModifiedGridColumn");
            this.dateModifiedGridColumn.ColumnEdit = this.repositoryItemDateEdit1;
            this.dateModifiedGridColumn.DisplayFormat.FormatString = "g";
            this.dateModifiedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateModifiedGridColumn.FieldName = "DateModified";
            this.dateModifiedGridColumn.MaxWidth = 100;
            this.dateModifiedGridColumn.MinWidth = 100;
            this.dateModifiedGridColumn.Name = "dateModifiedGridColumn";
            this.dateModifiedGridColumn.OptionsColumn.AllowEdit = false;
            this.dateModifiedGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // userModifiedGridColumn
            // 
            resources.ApplyResources(this.userModifiedGridColumn, "userModifiedGridColumn");
            this.userModifiedGridColumn.FieldName = "UserModified";
            this.userModifiedGridColumn.Name = "userModifiedGridColumn";
            this.userModifiedGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.Name = "gridColumn7";
            // 
            // fillBackgroundWorker
            // 
            this.fillBackgroundWorker.WorkerReportsProgress = true;
            this.fillBackgroundWorker.WorkerSupportsCancellation = true;
            this.fillBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fillBackgroundWorker_DoWork);
            this.fillBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fillBackgroundWorker_ProgressChanged);
            this.fillBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fillBackgroundWorker_RunWorkerCompleted);
            // 
            // countLabel
            // 
            resources.ApplyResources(this.countLabel, "countLabel");
            this.countLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("countLabel.Appearance.Font")));
            this.countLabel.Name = "countLabel";
            // 
            // filterStartTimer
            // 
            this.filterStartTimer.Tick += new System.EventHandler(this.filterStartTimer_Tick);
            // 
            // ReqChapterSelectListControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ReqChapterSelectListControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ReqChaptersGridControl);
            this.Controls.Add(this.filterComboBox);
            this.Controls.Add(this.fillProgressBar);
            this.Controls.Add(this.countLabel);
            this.Name = "ReqChapterSelectListControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.TestUnitSelectFilterControlNew_Load);
            this.VisibleChanged += new System.EventHandler(this.testSuitSelectFilterControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.filterComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fillProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReqChaptersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReqChaptersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

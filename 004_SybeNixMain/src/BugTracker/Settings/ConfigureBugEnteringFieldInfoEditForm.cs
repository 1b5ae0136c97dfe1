/*
 * A dialog that edits one bug-entering field definition in place. The caller must call Initialize
 * before the form loads, because the Load handler reads the collection, the item and the advanced
 * setting names stored there. On Load the type and field lists are built, the item's values are
 * copied into the controls, and updateUI runs. Every edit event reruns updateUI, which decides
 * which controls are usable and whether OK is enabled; for list types it may also fetch list
 * values from the bug tracker. Only the OK click writes the controls back to the item, so Cancel
 * leaves the item unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SybeNix.Main.Helper.Base;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.BugTracker.Settings
{
    public class ConfigureBugEnteringFieldInfoEditForm : ExtendedFormBase
    {
        /// <summary>
        /// The item being edited; it is changed only by fillControlsToItem, which runs on the OK
        /// click.
        /// </summary>
        private ConfigureBugEnteringFieldInfo _bugEnteringFieldInfo;
        /// <summary>
        /// List values fetched for the last setting key. It is null when no fetch was possible and
        /// an empty array after a failed fetch.
        /// </summary>
        private BugTrackerApi.Common.Objects.ZbtListItem[] _cachedListDefaults;
        /// <summary>
        /// The owning collection; it supplies child mode, the bug tracker API, the providers and
        /// which field types are already used.
        /// </summary>
        private ConfigureBugEnteringFieldInfoCollection _fieldInfos;

        /// <summary>
        /// Reentrancy guard. updateUI sets fieldComboBox.SelectedIndex, which fires
        /// fieldTextBox_TextChanged and so updateUI again; the flag makes that nested call return
        /// at once.
        /// </summary>
        private bool _insideUpdateUI;
        /// <summary>
        /// The setting key the cache was fetched for, so GetListValues runs again only when the
        /// chosen key changes.
        /// </summary>
        private string _previousKey;

        /// <summary>
        /// Stays null until a lookup returns a value. A missing provider or a null result means the
        /// lookup is tried again on the next read.
        /// </summary>
        private int? _projectIDCache;

        /// <summary>
        /// Names listed in fieldComboBox after the leading none entry.
        /// </summary>
        private string[] _supportedAdvancedSettingNames;

        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit readOnlyCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit defaultValueTextBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit visibleCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label4;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit listValuesTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label5;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label8;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label7;
        private ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit fillListValuesHyperLinkEdit;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit typeComboBox;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit fieldComboBox;
        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit lineHeightControl;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit inputRequiredCheckEdit;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;

        public ConfigureBugEnteringFieldInfoEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True for every field type except String, MultiLineString and CheckBox, which cannot map
        /// to a bug tracker setting. It reads the selected type directly, so a type must be
        /// selected.
        /// </summary>
        private bool couldFieldBeEnabled
        {
            get
            {
                var t = (FieldTypeWrapper) typeComboBox.SelectedItem;
                return t.FieldType != FieldType.String && t.FieldType != FieldType.MultiLineString &&
                       t.FieldType != FieldType.CheckBox;
            }
        }

        /// <summary>
        /// Resolves the project ID from the current provider on first use. It yields 0 while
        /// nothing has been resolved, and checkGetCanFillListValues treats 0 or less as no project.
        /// </summary>
        protected int bugTrackerProjectID
        {
            get
            {
                if (_projectIDCache == null &&
                    _fieldInfos.CurrentProvider != null)
                {
                    _projectIDCache = _fieldInfos.CurrentProvider.LookupBugTrackerProjectID();
                }

                return _projectIDCache.GetValueOrDefault();
            }
        }

        /// <summary>
        /// In child mode the structural controls are disabled and the read-only box is hidden;
        /// updateUI repeats the child-mode checks so these controls stay disabled.
        /// </summary>
        public void Initialize(ConfigureBugEnteringFieldInfoCollection fieldInfos,
                               ConfigureBugEnteringFieldInfo bugEnteringFieldInfo, string[] supportedAdvancedSettingNames)
        {
            _fieldInfos = fieldInfos;
            _bugEnteringFieldInfo = bugEnteringFieldInfo;
            _supportedAdvancedSettingNames = supportedAdvancedSettingNames;
            if (_fieldInfos.IsChildMode)
            {
                nameTextBox.Enabled = false;
                typeComboBox.Enabled = false;
                fieldComboBox.Enabled = false;
                lineHeightControl.Enabled = false;
                readOnlyCheckBox.Visible = false;
                visibleCheckBox.Enabled = false;
                inputRequiredCheckEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes control states and OK enablement from the current control values. It is
        /// called from Load and from every change handler.
        /// </summary>
        private void updateUI()
        {
            if (_insideUpdateUI)
            {
                return;
            }

            _insideUpdateUI = true;
            try
            {
                var t = (FieldTypeWrapper)typeComboBox.SelectedItem;
                // The null check stops the evaluation before t.CanMultiLine runs, so no selection
                // simply disables the height control.
                lineHeightControl.Enabled = !_fieldInfos.IsChildMode && (FieldTypeWrapper) typeComboBox.SelectedItem != null &&
                                            t.CanMultiLine;

                // With no type selected, OK stays disabled and the per-type rules below are
                // skipped.
                if (t == null)
                {
                    buttonOK.Enabled = false;
                    return;
                }

                listValuesTextBox.Enabled = t.FieldType == FieldType.DropDownList ||
                                            t.FieldType == FieldType.ChecklistBox;

                // Simple types have no setting mapping, so the field selection is reset to the
                // none entry at index 0 and locked. That assignment fires the field events, which
                // the guard absorbs.
                switch (t.FieldType)
                {
                    case FieldType.String:
                    case FieldType.MultiLineString:
                    case FieldType.CheckBox:
                        fieldComboBox.SelectedIndex = 0;
                        fieldComboBox.Enabled = false;
                        defaultValueTextBox.Enabled = false;
                        fillListValuesHyperLinkEdit.Visible = false;
                        break;

                    case FieldType.DateEdit:
                    case FieldType.TimeEdit:
                    case FieldType.TimeSpanPicker:
                        fieldComboBox.Enabled = !_fieldInfos.IsChildMode;
                        defaultValueTextBox.Enabled = true;
                        fillListValuesHyperLinkEdit.Visible = false;
                        break;

                    case FieldType.DropDownList:
                    case FieldType.ChecklistBox:
                        fieldComboBox.Enabled = !_fieldInfos.IsChildMode;
                        defaultValueTextBox.Enabled = true;
                        // Visibility depends on whether the bug tracker returns any list values
                        // for the chosen setting, which can mean a remote call here.
                        fillListValuesHyperLinkEdit.Visible = checkGetCanFillListValues();
                        break;

                    // An added FieldType member throws here until it gets its own case.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // OK requires all of these: a non-blank name; for mappable types a field other
                // than the first (none) entry; a selected type; a height of at least 1; and for
                // list types non-blank list values. Example: a DropDownList named "Severity" with
                // the none entry still chosen keeps OK disabled.
                buttonOK.Enabled = nameTextBox.Text.Trim().Length > 0 &&
                                   (!couldFieldBeEnabled ||
                                    (!string.IsNullOrEmpty(fieldComboBox.Text.Trim()) &&
                                     fieldComboBox.Text != (string) fieldComboBox.Properties.Items[0])) &&
                                   typeComboBox.SelectedIndex >= 0 &&
                                   lineHeightControl.Value >= 1 &&
                                   (((t.FieldType != FieldType.DropDownList && t.FieldType != FieldType.ChecklistBox) ||
                                     listValuesTextBox.Text.Trim().Length > 0));
            }
            finally
            {
                _insideUpdateUI = false;
            }
        }

        /// <summary>
        /// Decides whether the fill link can show and refreshes the cache as a side effect. If any
        /// precondition fails, the cache and key are cleared so the next valid key fetches again.
        /// </summary>
        private bool checkGetCanFillListValues()
        {
            if (!couldFieldBeEnabled || string.IsNullOrEmpty(fieldComboBox.Text.Trim()) ||
                _fieldInfos.BugTrackerApi == null || _fieldInfos.ProjectPropertyGridProvider == null ||
                bugTrackerProjectID <= 0)
            {
                _cachedListDefaults = null;
                _previousKey = null;
                return false;
            }

            var key = fieldComboBox.Text.Trim();
            // A fetch happens only for a new key. Repeated updateUI calls for the same key reuse
            // the cache, even when it is empty.
            if (_previousKey == null || key != _previousKey)
            {
                try
                {
                    // The request carries the project ID, the chosen setting key and the
                    // provider's advanced settings.
                    _cachedListDefaults = _fieldInfos.BugTrackerApi.GetListValues(new FieldListValuesInformation
                        {
                            ProjectID = bugTrackerProjectID,
                            SettingKey = key,
                            AdvancedSettings = _fieldInfos.CurrentProvider.LookupBugTrackerAdvancedSettings()
                        }).Values;

                    _previousKey = key;
                }
                catch (Exception ex)
                {
                    // A failure caches an empty array and records the key, so the link stays
                    // hidden and the same key is not retried.
                    LogCentral.Current.LogWarn("Intentionally silently ignoring exception from bug tracker while trying to retrieve list of values.",
                                               ex);
                    _cachedListDefaults = new ZbtListItem[0];
                    _previousKey = key;
                }
            }

            return _cachedListDefaults != null && _cachedListDefaults.Length != 0;
        }

        private void initiallyFillLists()
        {
            // The field types are sorted ordinally by their descriptions, which is also the text
            // each combo entry shows.
            var unsortedFieldTypes = new List<FieldType>((FieldType[]) Enum.GetValues(typeof (FieldType)));
            unsortedFieldTypes.Sort(
                (x, y) => string.CompareOrdinal(x.GetEnumDescription(), y.GetEnumDescription()));

            typeComboBox.Properties.Items.Clear();
            foreach (var each in unsortedFieldTypes)
            {
                var addToList = false;
                // String, MultiLineString and CheckBox are offered only if no other field in the
                // collection uses them. The item's own type is always offered, so it stays
                // selectable when re-editing.
                if (_bugEnteringFieldInfo.FieldType == each)
                {
                    addToList = true;
                }
                else if (each == FieldType.MultiLineString || each == FieldType.String || each == FieldType.CheckBox)
                {
                    var contains = _fieldInfos.ContainsFieldType(each);
                    addToList = !contains;
                }
                else
                {
                    addToList = true;
                }

                if (addToList)
                {
                    typeComboBox.Properties.Items.Add(new FieldTypeWrapper(each));
                }
            }

            fieldComboBox.Properties.Items.Clear();
            // The none entry must stay at index 0, because updateUI and the OK rule compare
            // against Items[0].
            fieldComboBox.Properties.Items.Add(Properties.Resources.ConfigureBugEnteringFieldInfoEditForm_initiallyFillLists__None_);
            foreach (var eachName in _supportedAdvancedSettingNames)
            {
                fieldComboBox.Properties.Items.Add(eachName);
            }
        }

        /// <summary>
        /// Copies the item into the controls. The type is matched by description, ignoring case; if
        /// nothing matches, the selection stays at -1 and OK remains disabled.
        /// </summary>
        private void fillItemToControls()
        {
            var bugTrackerFieldName = _bugEnteringFieldInfo.FieldTypeName;
            typeComboBox.SelectedIndex = -1;
            foreach (FieldTypeWrapper each in typeComboBox.Properties.Items)
            {
                if (String.Compare(each.FieldTypeName, bugTrackerFieldName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    typeComboBox.SelectedItem = each;
                    break;
                }
            }

            if (string.IsNullOrEmpty(_bugEnteringFieldInfo.SymbolicName))
            {
                fieldComboBox.SelectedIndex = 0;
            }
            else
            {
                // Setting Text instead of an index keeps a symbolic name that is not in the
                // supported list.
                fieldComboBox.Text = _bugEnteringFieldInfo.SymbolicName;
            }

            nameTextBox.Text = _bugEnteringFieldInfo.Name;
            lineHeightControl.Value = _bugEnteringFieldInfo.HeightInLines;
            readOnlyCheckBox.Checked = _bugEnteringFieldInfo.IsReadOnly;
            visibleCheckBox.Checked = _bugEnteringFieldInfo.IsVisible;
            inputRequiredCheckEdit.Checked = _bugEnteringFieldInfo.InputRequired;
            defaultValueTextBox.Text = _bugEnteringFieldInfo.DefaultValue;

            // Stored list values are shown one per line, the same format fillControlsToItem splits
            // on.
            listValuesTextBox.Text = _bugEnteringFieldInfo.ListValues == null
                                       ? String.Empty
                                       : String.Join(Environment.NewLine, _bugEnteringFieldInfo.ListValues);
        }

        /// <summary>
        /// Copies the controls back into the item; it runs only from the OK click, after updateUI
        /// has enabled OK.
        /// </summary>
        private void fillControlsToItem()
        {
            var t = (FieldTypeWrapper) typeComboBox.SelectedItem;
            _bugEnteringFieldInfo.FieldType = t.FieldType;
            // Types that cannot be multi-line always get a height of 1, whatever the spin value
            // says.
            _bugEnteringFieldInfo.HeightInLines = t.CanMultiLine ? (int) lineHeightControl.Value : 1;
            _bugEnteringFieldInfo.IsReadOnly = readOnlyCheckBox.Checked;
            _bugEnteringFieldInfo.IsVisible = visibleCheckBox.Checked;
            _bugEnteringFieldInfo.InputRequired = inputRequiredCheckEdit.Checked;
            _bugEnteringFieldInfo.DefaultValue = defaultValueTextBox.Text.Trim();
            _bugEnteringFieldInfo.Name = nameTextBox.Text.Trim();
            // Only fully empty lines are dropped. For example, "A\r\n\r\nB" becomes ["A","B"], but
            // a line of only spaces in the middle is kept.
            _bugEnteringFieldInfo.ListValues = listValuesTextBox.Text.Trim().Split(new[] {Environment.NewLine},
                                                                                   StringSplitOptions.
                                                                                       RemoveEmptyEntries);
            // Types that cannot map store an empty symbolic name, even if the field box holds
            // text.
            _bugEnteringFieldInfo.SymbolicName = (couldFieldBeEnabled ? fieldComboBox.Text.Trim() : string.Empty);
        }

        /// <summary>
        /// The lists must be filled before fillItemToControls, because selecting the stored type
        /// and field needs the items to exist; updateUI runs last to set the states.
        /// </summary>
        private void TestResultFieldInfoEditForm_Load(object sender, EventArgs e)
        {
            this.RestoreState();
            this.CenterToParent();
            initiallyFillLists();
            fillItemToControls();
            updateUI();
        }

        private void TestResultFieldInfoEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists the form's saved state, which RestoreState reads on the next Load.
            this.SaveState();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult closes the dialog after this handler has written the
            // values.
            fillControlsToItem();
        }

        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void lineHeightControl_ValueChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void fieldTextBox_TextChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void defaultValueTextBox_TextChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void listValuesTextBox_TextChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void readOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void visibleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void fillListValuesHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Replaces the list text with the cached values, each as a combined name and value on
            // its own line. With no cache, the box is just cleared.
            using (new WaitCursor(this))
            {
                listValuesTextBox.Text = String.Empty;
                if (_cachedListDefaults != null &&
                    _cachedListDefaults.Length != 0)
                {
                    var sb = new StringBuilder();
                    foreach (var each in _cachedListDefaults)
                    {
                        var combinedString = BugTrackerHelper.CombineAdvancedSettingValue(each.Name,
                                                                                          each.Value);
                        // Blank combined strings are skipped, so no empty lines are added.
                        if (!String.IsNullOrEmpty(combinedString) &&
                            combinedString.Length > 0)
                        {
                            sb.AppendLine(combinedString);
                        }
                    }

                    listValuesTextBox.Text = sb.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Wraps a FieldType so the combo box shows its description. CanMultiLine is true only for
        /// MultiLineString and DateEdit.
        /// </summary>
        private class FieldTypeWrapper
        {
            private readonly FieldType _fieldType;

            public FieldTypeWrapper(FieldType fieldType)
            {
                _fieldType = fieldType;
            }

            public FieldType FieldType
            {
                get { return _fieldType; }
            }

            public bool CanMultiLine
            {
                get { return (_fieldType == FieldType.MultiLineString || _fieldType == FieldType.DateEdit); }
            }

            public string FieldTypeName
            {
                get { return _fieldType.GetEnumDescription(); }
            }

            public override string ToString()
            {
                return FieldTypeName;
            }
        }

        private void inputRequiredCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the height spin is limited to 1 through 10, both SelectedIndexChanged
        /// and TextChanged of fieldComboBox call the same handler, and OK and Cancel are the accept
        /// and cancel buttons with matching dialog results.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureBugEnteringFieldInfoEditForm));
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.lineHeightControl = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.fieldComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.typeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.fillListValuesHyperLinkEdit = new ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.nameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.listValuesTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.defaultValueTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.inputRequiredCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.visibleCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.readOnlyCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineHeightControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fillListValuesHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listValuesTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputRequiredCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.readOnlyCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.lineHeightControl);
            this.panel1.Controls.Add(this.fieldComboBox);
            this.panel1.Controls.Add(this.typeComboBox);
            this.panel1.Controls.Add(this.fillListValuesHyperLinkEdit);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.nameTextBox);
            this.panel1.Controls.Add(this.listValuesTextBox);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.defaultValueTextBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.inputRequiredCheckEdit);
            this.panel1.Controls.Add(this.visibleCheckBox);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.readOnlyCheckBox);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lineHeightControl
            // 
            resources.ApplyResources(this.lineHeightControl, "lineHeightControl");
            this.lineHeightControl.Name = "lineHeightControl";
            this.lineHeightControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineHeightControl.Properties.Appearance.Font")));
            this.lineHeightControl.Properties.Appearance.Options.UseFont = true;
            this.lineHeightControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lineHeightControl.Properties.IsFloatValue = false;
            this.lineHeightControl.Properties.Mask.EditMask = resources.GetString("lineHeightControl.Properties.Mask.EditMask");
            this.lineHeightControl.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.lineHeightControl.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lineHeightControl.Properties.ValueChanged += new System.EventHandler(this.lineHeightControl_ValueChanged);
            // 
            // fieldComboBox
            // 
            resources.ApplyResources(this.fieldComboBox, "fieldComboBox");
            this.fieldComboBox.Name = "fieldComboBox";
            this.fieldComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fieldComboBox.Properties.Appearance.Font")));
            this.fieldComboBox.Properties.Appearance.Options.UseFont = true;
            this.fieldComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fieldComboBox.Properties.Buttons"))))});
            this.fieldComboBox.Properties.DropDownRows = 14;
            this.fieldComboBox.Properties.NullValuePrompt = resources.GetString("fieldComboBox.Properties.NullValuePrompt");
            this.fieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldTextBox_TextChanged);
            this.fieldComboBox.TextChanged += new System.EventHandler(this.fieldTextBox_TextChanged);
            // 
            // typeComboBox
            // 
            resources.ApplyResources(this.typeComboBox, "typeComboBox");
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("typeComboBox.Properties.Appearance.Font")));
            this.typeComboBox.Properties.Appearance.Options.UseFont = true;
            this.typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("typeComboBox.Properties.Buttons"))))});
            this.typeComboBox.Properties.DropDownRows = 14;
            this.typeComboBox.Properties.NullValuePrompt = resources.GetString("typeComboBox.Properties.NullValuePrompt");
            this.typeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // fillListValuesHyperLinkEdit
            // 
            this.fillListValuesHyperLinkEdit.AllowAutoWidth = true;
            resources.ApplyResources(this.fillListValuesHyperLinkEdit, "fillListValuesHyperLinkEdit");
            this.fillListValuesHyperLinkEdit.CausesValidation = false;
            this.fillListValuesHyperLinkEdit.Name = "fillListValuesHyperLinkEdit";
            this.fillListValuesHyperLinkEdit.Properties.AllowFocused = false;
            this.fillListValuesHyperLinkEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Appearance.BackColor")));
            this.fillListValuesHyperLinkEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Appearance.Font")));
            this.fillListValuesHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.fillListValuesHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.fillListValuesHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fillListValuesHyperLinkEdit.Properties.ReadOnly = true;
            this.fillListValuesHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.fillListValuesHyperLinkEdit_OpenLink);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Bold = false;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // listValuesTextBox
            // 
            resources.ApplyResources(this.listValuesTextBox, "listValuesTextBox");
            this.listValuesTextBox.Name = "listValuesTextBox";
            this.listValuesTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("listValuesTextBox.Properties.Appearance.Font")));
            this.listValuesTextBox.Properties.Appearance.Options.UseFont = true;
            this.listValuesTextBox.Properties.NullValuePrompt = resources.GetString("listValuesTextBox.Properties.NullValuePrompt");
            this.listValuesTextBox.TextChanged += new System.EventHandler(this.listValuesTextBox_TextChanged);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // defaultValueTextBox
            // 
            resources.ApplyResources(this.defaultValueTextBox, "defaultValueTextBox");
            this.defaultValueTextBox.Name = "defaultValueTextBox";
            this.defaultValueTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultValueTextBox.Properties.Appearance.Font")));
            this.defaultValueTextBox.Properties.Appearance.Options.UseFont = true;
            this.defaultValueTextBox.Properties.NullValuePrompt = resources.GetString("defaultValueTextBox.Properties.NullValuePrompt");
            this.defaultValueTextBox.TextChanged += new System.EventHandler(this.defaultValueTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // inputRequiredCheckEdit
            // 
            resources.ApplyResources(this.inputRequiredCheckEdit, "inputRequiredCheckEdit");
            this.inputRequiredCheckEdit.Name = "inputRequiredCheckEdit";
            this.inputRequiredCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputRequiredCheckEdit.Properties.Appearance.Font")));
            this.inputRequiredCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.inputRequiredCheckEdit.Properties.AutoWidth = true;
            this.inputRequiredCheckEdit.Properties.Caption = resources.GetString("inputRequiredCheckEdit.Properties.Caption");
            this.inputRequiredCheckEdit.CheckedChanged += new System.EventHandler(this.inputRequiredCheckEdit_CheckedChanged);
            // 
            // visibleCheckBox
            // 
            resources.ApplyResources(this.visibleCheckBox, "visibleCheckBox");
            this.visibleCheckBox.Name = "visibleCheckBox";
            this.visibleCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("visibleCheckBox.Properties.Appearance.Font")));
            this.visibleCheckBox.Properties.Appearance.Options.UseFont = true;
            this.visibleCheckBox.Properties.AutoWidth = true;
            this.visibleCheckBox.Properties.Caption = resources.GetString("visibleCheckBox.Properties.Caption");
            this.visibleCheckBox.CheckedChanged += new System.EventHandler(this.visibleCheckBox_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // readOnlyCheckBox
            // 
            resources.ApplyResources(this.readOnlyCheckBox, "readOnlyCheckBox");
            this.readOnlyCheckBox.Name = "readOnlyCheckBox";
            this.readOnlyCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("readOnlyCheckBox.Properties.Appearance.Font")));
            this.readOnlyCheckBox.Properties.Appearance.Options.UseFont = true;
            this.readOnlyCheckBox.Properties.AutoWidth = true;
            this.readOnlyCheckBox.Properties.Caption = resources.GetString("readOnlyCheckBox.Properties.Caption");
            this.readOnlyCheckBox.CheckedChanged += new System.EventHandler(this.readOnlyCheckBox_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label6.Appearance.ForeColor")));
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // buttonMenuImport
            // 
            resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
            this.buttonMenuImport.Id = 0;
            this.buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
            this.buttonMenuLink.Id = 1;
            this.buttonMenuLink.Name = "buttonMenuLink";
            // 
            // ConfigureBugEnteringFieldInfoEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureBugEnteringFieldInfoEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TestResultFieldInfoEditForm_FormClosed);
            this.Load += new System.EventHandler(this.TestResultFieldInfoEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineHeightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fillListValuesHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listValuesTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputRequiredCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.readOnlyCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

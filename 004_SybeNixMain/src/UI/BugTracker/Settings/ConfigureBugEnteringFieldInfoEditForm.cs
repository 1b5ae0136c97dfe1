/*
 * Edits one bug-entry field definition in a modal dialog: its type, display name, linked advanced
 * setting, line height, flags, default value and list values. The caller must call Initialize
 * before the form is shown, because Load reads the fields it sets. On Load the combo boxes are
 * filled, the item is copied into the controls, and updateUI runs. Every control change runs
 * updateUI again, which enables or disables controls and the OK button. OK writes the controls
 * back into the same item object. For selection types, values can be fetched from the bug tracker
 * API, cached per setting key, and pasted into the list box through a hyperlink.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomSpinEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessObjectProperties.BugTracker;
using SybeNix.Runtime.Code.BusinessObjects.BugTracker.Settings;
using System.Linq;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.BugTracker.Settings
{
  public class ConfigureBugEnteringFieldInfoEditForm : ExtendedFormBase
  {
    /// <summary>
    /// Combo box item for a FieldType. ToString supplies the shown text from the enum description,
    /// and CanMultiLine decides whether the line height control applies.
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
        get
        {
          // Only these two types keep a height above 1. fillControlsToItem saves every other type
          // with height 1.
          return _fieldType == FieldType.MultiTextField ||
                 _fieldType == FieldType.BooleanField;
        }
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

    /// <summary>
    /// The object being edited. OK changes it in place, so the caller sees the result through its
    /// own reference.
    /// </summary>
    private ConfigureBugEnteringFieldInfo _bugEnteringFieldInfo;
    /// <summary>
    /// Values last fetched for _previousKey. Null when fetching is not possible, and an empty array
    /// after a failed fetch.
    /// </summary>
    private ZbtListItem[] _cachedListDefaults;
    private ConfigureBugEnteringFieldInfoCollection _fieldInfos;
    /// <summary>
    /// Guards against reentry: updateUI sets fieldComboBox.SelectedIndex, whose change events call
    /// updateUI again.
    /// </summary>
    private bool _insideUpdateUI;
    private string _previousKey;
    /// <summary>
    /// Lazily filled project ID. It stays empty while no provider exists, so the lookup is retried
    /// on the next read.
    /// </summary>
    private int? _projectIDCache;
    private string[] _supportedAdvancedSettingNames;

    public ConfigureBugEnteringFieldInfoEditForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// True when the selected type may be linked to an advanced setting. Colour, boolean and date
    /// types may not. The callers reach it only after a type is selected.
    /// </summary>
    private bool couldFieldBeEnabled
    {
      get
      {
        var ft = (FieldTypeWrapper)typeComboBox.SelectedItem;
        return ft.FieldType != FieldType.ColorField && 
               ft.FieldType != FieldType.BooleanField && 
               ft.FieldType != FieldType.DateField;
      }
    }

    /// <summary>
    /// Returns 0 until a project ID is known. checkGetCanFillListValues treats any value of 0 or
    /// less as unusable.
    /// </summary>
    protected int bugTrackerProjectID
    {
      get
      {
        if (!_projectIDCache.HasValue &&
            _fieldInfos.CurrentProvider != null)
        {
          _projectIDCache = _fieldInfos.CurrentProvider.LookupBugTrackerProjectID();
        }

        return _projectIDCache.GetValueOrDefault(0);
      }
    }

    /// <summary>
    /// In child mode the structural settings are locked and the read-only box is hidden. Default
    /// and list values stay editable, as far as the type allows.
    /// </summary>
    public void Initialize(ConfigureBugEnteringFieldInfoCollection fieldInfos,
                           ConfigureBugEnteringFieldInfo bugEnteringFieldInfo,
                           string[] supportedAdvancedSettingNames)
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
    /// Recomputes control states from the current inputs. Every change handler calls it, and so
    /// does Load after the controls are filled.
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
        var ft = (FieldTypeWrapper)typeComboBox.SelectedItem;
        // Checks SelectedItem directly because ft may still be null at this point. The null case
        // is handled just below.
        lineHeightControl.Enabled = !_fieldInfos.IsChildMode &&
                                    typeComboBox.SelectedItem != null &&
                                    ft.CanMultiLine;

        if (ft == null)
        {
          buttonOK.Enabled = false;
          return;
        }

        listValuesTextBox.Enabled = ft.FieldType == FieldType.FixedSelectionDropDownField ||
                                    ft.FieldType == FieldType.EditableSelectionDropDownField;

        switch (ft.FieldType)
        {
          case FieldType.ColorField:
          case FieldType.BooleanField:
          case FieldType.DateField:
            {
              // Index 0 is the "none" entry added by initiallyFillLists. The change events this
              // raises are dropped by the reentry guard.
              fieldComboBox.SelectedIndex = 0;
              fieldComboBox.Enabled = false;
              defaultValueTextBox.Enabled = false;
              fillListValuesHyperLinkEdit.Visible = false;
              break;
            }
          case FieldType.TextField:
          case FieldType.MultiTextField:
          case FieldType.IntField:
            {
              fieldComboBox.Enabled = !_fieldInfos.IsChildMode;
              defaultValueTextBox.Enabled = true;
              fillListValuesHyperLinkEdit.Visible = false;
              break;
            }
          case FieldType.FixedSelectionDropDownField:
          case FieldType.EditableSelectionDropDownField:
            {
              fieldComboBox.Enabled = !_fieldInfos.IsChildMode;
              defaultValueTextBox.Enabled = true;
              // May query the bug tracker when the setting key has changed since the last query.
              fillListValuesHyperLinkEdit.Visible = checkGetCanFillListValues();
              break;
            }
          default:
            // A new FieldType value needs a case here, or the dialog throws when that type is
            // selected.
            throw new ArgumentOutOfRangeException();
        }

        // && binds tighter than ||, so the last group reads "not a selection type, or at least one
        // list line". Example: TextField with name "Severity" while the field box still shows the
        // "none" entry gives OK disabled. A DateField needs only a name and a type.
        buttonOK.Enabled = nameTextBox.Text.Trim().Length > 0 &&
                           (!couldFieldBeEnabled ||
                            (!String.IsNullOrEmpty(fieldComboBox.Text.Trim()) &&
                             fieldComboBox.Text != (string)fieldComboBox.Properties.Items[0])) &&
                           typeComboBox.SelectedIndex >= 0 &&
                           lineHeightControl.Value >= 1 &&
                           (ft.FieldType != FieldType.FixedSelectionDropDownField &&
                            ft.FieldType != FieldType.EditableSelectionDropDownField ||
                            listValuesTextBox.Text.Trim().Length > 0);
      }
      finally
      {
        _insideUpdateUI = false;
      }
    }

    /// <summary>
    /// Returns whether fetched list values exist for the current setting key. The API is queried
    /// only when the key differs from _previousKey, so each distinct text typed triggers one query.
    /// A failure caches an empty array under that key, so the same key is not retried. An unusable
    /// precondition clears the cache, forcing a fresh query later.
    /// </summary>
    private bool checkGetCanFillListValues()
    {
      if (!couldFieldBeEnabled ||
          String.IsNullOrEmpty(fieldComboBox.Text.Trim()) ||
          _fieldInfos.BugTrackerApi == null ||
          _fieldInfos.ProjectPropertyGridProvider == null ||
          bugTrackerProjectID <= 0)
      {
        _cachedListDefaults = null;
        _previousKey = null;

        return false;
      }

      string key = fieldComboBox.Text.Trim();
      if (_previousKey == null ||
          key != _previousKey)
      {
        try
        {
          _cachedListDefaults = _fieldInfos.BugTrackerApi.GetListValues(
            new FieldListValuesInformation
            {
              ProjectID = bugTrackerProjectID,
              SettingKey = key,
              AdvancedSettings =
                _fieldInfos.CurrentProvider.LookupBugTrackerAdvancedSettings()
            }).Values;

          _previousKey = key;
        }
        catch (Exception ex)
        {
          LogCentral.Current.LogWarn("Intentionally silently ignoring exception from bug tracker while trying to retrieve list of values.", ex);

          // ignore exceptions here!
          _cachedListDefaults = new ZbtListItem[0];
          _previousKey = key;
        }
      }

      return _cachedListDefaults != null &&
             _cachedListDefaults.Length > 0;
    }

    /// <summary>
    /// Types are sorted by ordinal comparison of their descriptions. Date, colour and boolean types
    /// may appear only once in the collection, unless the edited item already has that type. The
    /// field list starts with the resource "none" entry, followed by the supported setting names.
    /// </summary>
    private void initiallyFillLists()
    {
      var allowedFieldTypes = new List<FieldType>(((FieldType[])Enum.GetValues(typeof (FieldType))));
      allowedFieldTypes.Sort((x, y) => String.CompareOrdinal(x.GetEnumDescription(), y.GetEnumDescription()));

      typeComboBox.Properties.Items.Clear();
      foreach (FieldType fieldType in allowedFieldTypes)
      {
        bool fieldTypeIsAllowed;

        if (_bugEnteringFieldInfo.FieldType == fieldType)
        {
          fieldTypeIsAllowed = true;
        }
        else if (fieldType == FieldType.DateField ||
                 fieldType == FieldType.ColorField ||
                 fieldType == FieldType.BooleanField)
        {
          fieldTypeIsAllowed = !_fieldInfos.ContainsFieldType(fieldType);
        }
        else
        {
          fieldTypeIsAllowed = true;
        }

        if (fieldTypeIsAllowed)
        {
          typeComboBox.Properties.Items.Add(new FieldTypeWrapper(fieldType));
        }
      }

      fieldComboBox.Properties.Items.Clear();
      fieldComboBox.Properties.Items.Add(Resources.ConfigureBugEnteringFieldInfoEditForm_initiallyFillLists__None_);
      
      foreach (string advancedSettingName in _supportedAdvancedSettingNames)
      {
        fieldComboBox.Properties.Items.Add(advancedSettingName);
      }
    }

    /// <summary>
    /// Selects the type by a case-insensitive description match. With no match SelectedIndex stays
    /// -1, and updateUI then disables OK.
    /// </summary>
    private void fillItemToControls()
    {
      string fieldTypeName = _bugEnteringFieldInfo.FieldTypeName;
      typeComboBox.SelectedIndex = -1;
      foreach (FieldTypeWrapper fieldTypeWrapper in typeComboBox.Properties.Items)
      {
        if (String.Compare(fieldTypeWrapper.FieldTypeName, fieldTypeName, StringComparison.OrdinalIgnoreCase) == 0)
        {
          typeComboBox.SelectedItem = fieldTypeWrapper;
          break;
        }
      }

      if (String.IsNullOrEmpty(_bugEnteringFieldInfo.SymbolicName))
      {
        fieldComboBox.SelectedIndex = 0;
      }
      else
      {
        // Setting Text rather than the selection lets a name that is not among the listed settings
        // still show.
        fieldComboBox.Text = _bugEnteringFieldInfo.SymbolicName;
      }

      nameTextBox.Text = _bugEnteringFieldInfo.Name;
      lineHeightControl.Value = _bugEnteringFieldInfo.HeightInLines;
      readOnlyCheckBox.Checked = _bugEnteringFieldInfo.IsReadOnly;
      visibleCheckBox.Checked = _bugEnteringFieldInfo.IsVisible;
      inputRequiredCheckEdit.Checked = _bugEnteringFieldInfo.InputRequired;
      defaultValueTextBox.Text = _bugEnteringFieldInfo.DefaultValue;
      // One value per line, the same format fillControlsToItem splits.
      listValuesTextBox.Text = _bugEnteringFieldInfo.ListValues == null ? String.Empty : String.Join(Environment.NewLine, _bugEnteringFieldInfo.ListValues);
    }

    private void fillControlsToItem()
    {
      var ft = (FieldTypeWrapper)typeComboBox.SelectedItem;
      _bugEnteringFieldInfo.FieldType = ft.FieldType;
      // Single-line types are stored with height 1 even when the spinner holds more.
      _bugEnteringFieldInfo.HeightInLines = ft.CanMultiLine ? (int)lineHeightControl.Value : 1;
      _bugEnteringFieldInfo.IsReadOnly = readOnlyCheckBox.Checked;
      _bugEnteringFieldInfo.IsVisible = visibleCheckBox.Checked;
      _bugEnteringFieldInfo.InputRequired = inputRequiredCheckEdit.Checked;
      _bugEnteringFieldInfo.DefaultValue = defaultValueTextBox.Text.Trim();
      _bugEnteringFieldInfo.Name = nameTextBox.Text.Trim();
      // Empty lines are dropped, but lines of spaces survive. Example: "Low", "", "High" on three
      // lines gives ["Low", "High"].
      _bugEnteringFieldInfo.ListValues = listValuesTextBox.Text.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
      // Types that cannot be linked store an empty symbolic name.
      _bugEnteringFieldInfo.SymbolicName = couldFieldBeEnabled ? fieldComboBox.Text.Trim() : String.Empty;
    }

    /// <summary>
    /// The lists must be filled before fillItemToControls, because selecting the type searches the
    /// combo box items.
    /// </summary>
    private void TestResultFieldInfoEditForm_Load(
      object                sender,
      EventArgs             e)
    {
      WinFormsPersistanceHelper.RestoreState(this);
      CenterToParent();
      initiallyFillLists();
      fillItemToControls();
      updateUI();
    }

    private void TestResultFieldInfoEditForm_FormClosed(
      object                    sender,
      FormClosedEventArgs       e)
    {
      WinFormsPersistanceHelper.SaveState(this);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // The button's DialogResult of OK closes the dialog after this handler. Cancel leaves the
      // item unchanged.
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

    /// <summary>
    /// Replaces the list box text with one combined name/value line per cached item. An empty cache
    /// just clears the box. Changing the text then runs updateUI through its change handler.
    /// </summary>
    private void fillListValuesHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
    {
      using (new WaitCursor(this))
      {
        listValuesTextBox.Text = String.Empty;

        if (_cachedListDefaults != null &&
            _cachedListDefaults.Length > 0)
        {
          var sb = new StringBuilder();
          foreach (var item in _cachedListDefaults)
          {
            string rowLine = BugTrackerApi.Common.BugTrackerHelper.CombineAdvancedSettingValue(item.Name, item.Value);
            // Items whose combined line is empty are skipped.
            if (!String.IsNullOrEmpty(rowLine) &&
                rowLine.Length > 0)
            {
              sb.AppendLine(rowLine);
            }
          }

          // Trim removes the trailing newline left by AppendLine.
          listValuesTextBox.Text = sb.ToString().Trim();
        }
      }
    }

    private void inputRequiredCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      updateUI();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private MyPanelControl panel1;
    private MyLabelControl label1;
    private MyCheckEdit readOnlyCheckBox;
    private MyMemoEdit defaultValueTextBox;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonOK;
    private MyLabelControl label3;
    private MyLabelControl label2;
    private MyMemoEdit listValuesTextBox;
    private MyLabelControl label6;
    private MyLabelControl label5;
    private MyTextEdit nameTextBox;
    private MyLabelControl label8;
    private MyLabelControl label7;
    private MyHyperLinkEdit fillListValuesHyperLinkEdit;
    private MySpinEdit lineHeightControl;
    private MyCheckEdit inputRequiredCheckEdit;
    private MyComboBoxEdit fieldComboBox;
    private MyComboBoxEdit typeComboBox;
    private MyCheckEdit visibleCheckBox;
    private MyLabelControl label4;

    /// <summary>
    /// Designer layout. The line height spinner takes whole numbers from 1 to 10. The field combo
    /// box routes both its selection and text changes to the same updateUI handler.
    /// </summary>
    private void InitializeComponent()
    {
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
      this.SuspendLayout();
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
      this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
      this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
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
      this.panel1.Name = "panel1";
      // 
      // lineHeightControl
      // 
      resources.ApplyResources(this.lineHeightControl, "lineHeightControl");
      this.lineHeightControl.Name = "lineHeightControl";
      this.lineHeightControl.Properties.AccessibleDescription = resources.GetString("lineHeightControl.Properties.AccessibleDescription");
      this.lineHeightControl.Properties.AccessibleName = resources.GetString("lineHeightControl.Properties.AccessibleName");
      this.lineHeightControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineHeightControl.Properties.Appearance.Font")));
      this.lineHeightControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lineHeightControl.Properties.Appearance.GradientMode")));
      this.lineHeightControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lineHeightControl.Properties.Appearance.Image")));
      this.lineHeightControl.Properties.Appearance.Options.UseFont = true;
      this.lineHeightControl.Properties.AutoHeight = ((bool)(resources.GetObject("lineHeightControl.Properties.AutoHeight")));
      this.lineHeightControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.lineHeightControl.Properties.IsFloatValue = false;
      this.lineHeightControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("lineHeightControl.Properties.Mask.AutoComplete")));
      this.lineHeightControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("lineHeightControl.Properties.Mask.BeepOnError")));
      this.lineHeightControl.Properties.Mask.EditMask = resources.GetString("lineHeightControl.Properties.Mask.EditMask");
      this.lineHeightControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("lineHeightControl.Properties.Mask.IgnoreMaskBlank")));
      this.lineHeightControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("lineHeightControl.Properties.Mask.MaskType")));
      this.lineHeightControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("lineHeightControl.Properties.Mask.PlaceHolder")));
      this.lineHeightControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("lineHeightControl.Properties.Mask.SaveLiteral")));
      this.lineHeightControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("lineHeightControl.Properties.Mask.ShowPlaceHolders")));
      this.lineHeightControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("lineHeightControl.Properties.Mask.UseMaskAsDisplayFormat")));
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
      this.lineHeightControl.Properties.NullValuePrompt = resources.GetString("lineHeightControl.Properties.NullValuePrompt");
      this.lineHeightControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lineHeightControl.Properties.NullValuePromptShowForEmptyValue")));
      this.lineHeightControl.Properties.ValueChanged += new System.EventHandler(this.lineHeightControl_ValueChanged);
      // 
      // fieldComboBox
      // 
      resources.ApplyResources(this.fieldComboBox, "fieldComboBox");
      this.fieldComboBox.Name = "fieldComboBox";
      this.fieldComboBox.Properties.AccessibleDescription = resources.GetString("fieldComboBox.Properties.AccessibleDescription");
      this.fieldComboBox.Properties.AccessibleName = resources.GetString("fieldComboBox.Properties.AccessibleName");
      this.fieldComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fieldComboBox.Properties.Appearance.Font")));
      this.fieldComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("fieldComboBox.Properties.Appearance.GradientMode")));
      this.fieldComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("fieldComboBox.Properties.Appearance.Image")));
      this.fieldComboBox.Properties.Appearance.Options.UseFont = true;
      this.fieldComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("fieldComboBox.Properties.AutoHeight")));
      this.fieldComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fieldComboBox.Properties.Buttons"))))});
      this.fieldComboBox.Properties.DropDownRows = 14;
      this.fieldComboBox.Properties.NullValuePrompt = resources.GetString("fieldComboBox.Properties.NullValuePrompt");
      this.fieldComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("fieldComboBox.Properties.NullValuePromptShowForEmptyValue")));
      this.fieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldTextBox_TextChanged);
      this.fieldComboBox.TextChanged += new System.EventHandler(this.fieldTextBox_TextChanged);
      // 
      // typeComboBox
      // 
      resources.ApplyResources(this.typeComboBox, "typeComboBox");
      this.typeComboBox.Name = "typeComboBox";
      this.typeComboBox.Properties.AccessibleDescription = resources.GetString("typeComboBox.Properties.AccessibleDescription");
      this.typeComboBox.Properties.AccessibleName = resources.GetString("typeComboBox.Properties.AccessibleName");
      this.typeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("typeComboBox.Properties.Appearance.Font")));
      this.typeComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("typeComboBox.Properties.Appearance.GradientMode")));
      this.typeComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("typeComboBox.Properties.Appearance.Image")));
      this.typeComboBox.Properties.Appearance.Options.UseFont = true;
      this.typeComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("typeComboBox.Properties.AutoHeight")));
      this.typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("typeComboBox.Properties.Buttons"))))});
      this.typeComboBox.Properties.DropDownRows = 14;
      this.typeComboBox.Properties.NullValuePrompt = resources.GetString("typeComboBox.Properties.NullValuePrompt");
      this.typeComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("typeComboBox.Properties.NullValuePromptShowForEmptyValue")));
      this.typeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
      // 
      // fillListValuesHyperLinkEdit
      // 
      this.fillListValuesHyperLinkEdit.AllowAutoWidth = true;
      resources.ApplyResources(this.fillListValuesHyperLinkEdit, "fillListValuesHyperLinkEdit");
      this.fillListValuesHyperLinkEdit.CausesValidation = false;
      this.fillListValuesHyperLinkEdit.Name = "fillListValuesHyperLinkEdit";
      this.fillListValuesHyperLinkEdit.Properties.AccessibleDescription = resources.GetString("fillListValuesHyperLinkEdit.Properties.AccessibleDescription");
      this.fillListValuesHyperLinkEdit.Properties.AccessibleName = resources.GetString("fillListValuesHyperLinkEdit.Properties.AccessibleName");
      this.fillListValuesHyperLinkEdit.Properties.AllowFocused = false;
      this.fillListValuesHyperLinkEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Appearance.BackColor")));
      this.fillListValuesHyperLinkEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Appearance.Font")));
      this.fillListValuesHyperLinkEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Appearance.GradientMode")));
      this.fillListValuesHyperLinkEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Appearance.Image")));
      this.fillListValuesHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
      this.fillListValuesHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
      this.fillListValuesHyperLinkEdit.Properties.AutoHeight = ((bool)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.AutoHeight")));
      this.fillListValuesHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.fillListValuesHyperLinkEdit.Properties.Caption = resources.GetString("fillListValuesHyperLinkEdit.Properties.Caption");
      this.fillListValuesHyperLinkEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.AutoComplete")));
      this.fillListValuesHyperLinkEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.BeepOnError")));
      this.fillListValuesHyperLinkEdit.Properties.Mask.EditMask = resources.GetString("fillListValuesHyperLinkEdit.Properties.Mask.EditMask");
      this.fillListValuesHyperLinkEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.IgnoreMaskBlank")));
      this.fillListValuesHyperLinkEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.MaskType")));
      this.fillListValuesHyperLinkEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.PlaceHolder")));
      this.fillListValuesHyperLinkEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.SaveLiteral")));
      this.fillListValuesHyperLinkEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.ShowPlaceHolders")));
      this.fillListValuesHyperLinkEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.Mask.UseMaskAsDisplayFormat")));
      this.fillListValuesHyperLinkEdit.Properties.NullValuePrompt = resources.GetString("fillListValuesHyperLinkEdit.Properties.NullValuePrompt");
      this.fillListValuesHyperLinkEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("fillListValuesHyperLinkEdit.Properties.NullValuePromptShowForEmptyValue")));
      this.fillListValuesHyperLinkEdit.Properties.ReadOnly = true;
      this.fillListValuesHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.fillListValuesHyperLinkEdit_OpenLink);
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
      this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
      this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.WantDrawFocusRectangle = true;
      // 
      // nameTextBox
      // 
      this.nameTextBox.Bold = false;
      this.nameTextBox.CueText = null;
      resources.ApplyResources(this.nameTextBox, "nameTextBox");
      this.nameTextBox.Name = "nameTextBox";
      this.nameTextBox.Properties.AccessibleDescription = resources.GetString("nameTextBox.Properties.AccessibleDescription");
      this.nameTextBox.Properties.AccessibleName = resources.GetString("nameTextBox.Properties.AccessibleName");
      this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
      this.nameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameTextBox.Properties.Appearance.GradientMode")));
      this.nameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameTextBox.Properties.Appearance.Image")));
      this.nameTextBox.Properties.Appearance.Options.UseFont = true;
      this.nameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextBox.Properties.AutoHeight")));
      this.nameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("nameTextBox.Properties.Mask.AutoComplete")));
      this.nameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.BeepOnError")));
      this.nameTextBox.Properties.Mask.EditMask = resources.GetString("nameTextBox.Properties.Mask.EditMask");
      this.nameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.nameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("nameTextBox.Properties.Mask.MaskType")));
      this.nameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameTextBox.Properties.Mask.PlaceHolder")));
      this.nameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.SaveLiteral")));
      this.nameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.ShowPlaceHolders")));
      this.nameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
      this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
      // 
      // listValuesTextBox
      // 
      this.listValuesTextBox.CueText = null;
      resources.ApplyResources(this.listValuesTextBox, "listValuesTextBox");
      this.listValuesTextBox.Name = "listValuesTextBox";
      this.listValuesTextBox.Properties.AccessibleDescription = resources.GetString("listValuesTextBox.Properties.AccessibleDescription");
      this.listValuesTextBox.Properties.AccessibleName = resources.GetString("listValuesTextBox.Properties.AccessibleName");
      this.listValuesTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("listValuesTextBox.Properties.Appearance.Font")));
      this.listValuesTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("listValuesTextBox.Properties.Appearance.GradientMode")));
      this.listValuesTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("listValuesTextBox.Properties.Appearance.Image")));
      this.listValuesTextBox.Properties.Appearance.Options.UseFont = true;
      this.listValuesTextBox.Properties.NullValuePrompt = resources.GetString("listValuesTextBox.Properties.NullValuePrompt");
      this.listValuesTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("listValuesTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.listValuesTextBox.TextChanged += new System.EventHandler(this.listValuesTextBox_TextChanged);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
      this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
      this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // defaultValueTextBox
      // 
      this.defaultValueTextBox.CueText = null;
      resources.ApplyResources(this.defaultValueTextBox, "defaultValueTextBox");
      this.defaultValueTextBox.Name = "defaultValueTextBox";
      this.defaultValueTextBox.Properties.AccessibleDescription = resources.GetString("defaultValueTextBox.Properties.AccessibleDescription");
      this.defaultValueTextBox.Properties.AccessibleName = resources.GetString("defaultValueTextBox.Properties.AccessibleName");
      this.defaultValueTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultValueTextBox.Properties.Appearance.Font")));
      this.defaultValueTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultValueTextBox.Properties.Appearance.GradientMode")));
      this.defaultValueTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultValueTextBox.Properties.Appearance.Image")));
      this.defaultValueTextBox.Properties.Appearance.Options.UseFont = true;
      this.defaultValueTextBox.Properties.NullValuePrompt = resources.GetString("defaultValueTextBox.Properties.NullValuePrompt");
      this.defaultValueTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("defaultValueTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.defaultValueTextBox.TextChanged += new System.EventHandler(this.defaultValueTextBox_TextChanged);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
      this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
      this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
      this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
      this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
      this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
      this.label1.Name = "label1";
      // 
      // inputRequiredCheckEdit
      // 
      resources.ApplyResources(this.inputRequiredCheckEdit, "inputRequiredCheckEdit");
      this.inputRequiredCheckEdit.Name = "inputRequiredCheckEdit";
      this.inputRequiredCheckEdit.Properties.AccessibleDescription = resources.GetString("inputRequiredCheckEdit.Properties.AccessibleDescription");
      this.inputRequiredCheckEdit.Properties.AccessibleName = resources.GetString("inputRequiredCheckEdit.Properties.AccessibleName");
      this.inputRequiredCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputRequiredCheckEdit.Properties.Appearance.Font")));
      this.inputRequiredCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputRequiredCheckEdit.Properties.Appearance.GradientMode")));
      this.inputRequiredCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("inputRequiredCheckEdit.Properties.Appearance.Image")));
      this.inputRequiredCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.inputRequiredCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("inputRequiredCheckEdit.Properties.AutoHeight")));
      this.inputRequiredCheckEdit.Properties.AutoWidth = true;
      this.inputRequiredCheckEdit.Properties.Caption = resources.GetString("inputRequiredCheckEdit.Properties.Caption");
      this.inputRequiredCheckEdit.Properties.DisplayValueChecked = resources.GetString("inputRequiredCheckEdit.Properties.DisplayValueChecked");
      this.inputRequiredCheckEdit.Properties.DisplayValueGrayed = resources.GetString("inputRequiredCheckEdit.Properties.DisplayValueGrayed");
      this.inputRequiredCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("inputRequiredCheckEdit.Properties.DisplayValueUnchecked");
      this.inputRequiredCheckEdit.CheckedChanged += new System.EventHandler(this.inputRequiredCheckEdit_CheckedChanged);
      // 
      // visibleCheckBox
      // 
      resources.ApplyResources(this.visibleCheckBox, "visibleCheckBox");
      this.visibleCheckBox.Name = "visibleCheckBox";
      this.visibleCheckBox.Properties.AccessibleDescription = resources.GetString("visibleCheckBox.Properties.AccessibleDescription");
      this.visibleCheckBox.Properties.AccessibleName = resources.GetString("visibleCheckBox.Properties.AccessibleName");
      this.visibleCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("visibleCheckBox.Properties.Appearance.Font")));
      this.visibleCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("visibleCheckBox.Properties.Appearance.GradientMode")));
      this.visibleCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("visibleCheckBox.Properties.Appearance.Image")));
      this.visibleCheckBox.Properties.Appearance.Options.UseFont = true;
      this.visibleCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("visibleCheckBox.Properties.AutoHeight")));
      this.visibleCheckBox.Properties.AutoWidth = true;
      this.visibleCheckBox.Properties.Caption = resources.GetString("visibleCheckBox.Properties.Caption");
      this.visibleCheckBox.Properties.DisplayValueChecked = resources.GetString("visibleCheckBox.Properties.DisplayValueChecked");
      this.visibleCheckBox.Properties.DisplayValueGrayed = resources.GetString("visibleCheckBox.Properties.DisplayValueGrayed");
      this.visibleCheckBox.Properties.DisplayValueUnchecked = resources.GetString("visibleCheckBox.Properties.DisplayValueUnchecked");
      this.visibleCheckBox.CheckedChanged += new System.EventHandler(this.visibleCheckBox_CheckedChanged);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.DisabledImage")));
      this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
      this.label7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label7.Appearance.GradientMode")));
      this.label7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.HoverImage")));
      this.label7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.Image")));
      this.label7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.PressedImage")));
      this.label7.Name = "label7";
      // 
      // readOnlyCheckBox
      // 
      resources.ApplyResources(this.readOnlyCheckBox, "readOnlyCheckBox");
      this.readOnlyCheckBox.Name = "readOnlyCheckBox";
      this.readOnlyCheckBox.Properties.AccessibleDescription = resources.GetString("readOnlyCheckBox.Properties.AccessibleDescription");
      this.readOnlyCheckBox.Properties.AccessibleName = resources.GetString("readOnlyCheckBox.Properties.AccessibleName");
      this.readOnlyCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("readOnlyCheckBox.Properties.Appearance.Font")));
      this.readOnlyCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("readOnlyCheckBox.Properties.Appearance.GradientMode")));
      this.readOnlyCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("readOnlyCheckBox.Properties.Appearance.Image")));
      this.readOnlyCheckBox.Properties.Appearance.Options.UseFont = true;
      this.readOnlyCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("readOnlyCheckBox.Properties.AutoHeight")));
      this.readOnlyCheckBox.Properties.AutoWidth = true;
      this.readOnlyCheckBox.Properties.Caption = resources.GetString("readOnlyCheckBox.Properties.Caption");
      this.readOnlyCheckBox.Properties.DisplayValueChecked = resources.GetString("readOnlyCheckBox.Properties.DisplayValueChecked");
      this.readOnlyCheckBox.Properties.DisplayValueGrayed = resources.GetString("readOnlyCheckBox.Properties.DisplayValueGrayed");
      this.readOnlyCheckBox.Properties.DisplayValueUnchecked = resources.GetString("readOnlyCheckBox.Properties.DisplayValueUnchecked");
      this.readOnlyCheckBox.CheckedChanged += new System.EventHandler(this.readOnlyCheckBox_CheckedChanged);
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.DisabledImage")));
      this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
      this.label8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label8.Appearance.GradientMode")));
      this.label8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.HoverImage")));
      this.label8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.Image")));
      this.label8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.PressedImage")));
      this.label8.Name = "label8";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
      this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
      this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
      this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
      this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
      this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
      this.label2.Name = "label2";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
      this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
      this.label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
      this.label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
      this.label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
      this.label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
      this.label4.Name = "label4";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.DisabledImage")));
      this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
      this.label6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label6.Appearance.ForeColor")));
      this.label6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label6.Appearance.GradientMode")));
      this.label6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.HoverImage")));
      this.label6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.Image")));
      this.label6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.PressedImage")));
      this.label6.Name = "label6";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
      this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
      this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
      this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
      this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
      this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
      this.label3.Name = "label3";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.DisabledImage")));
      this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
      this.label5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label5.Appearance.GradientMode")));
      this.label5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.HoverImage")));
      this.label5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.Image")));
      this.label5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.PressedImage")));
      this.label5.Name = "label5";
      // 
      // ConfigureBugEnteringFieldInfoEditForm
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ConfigureBugEnteringFieldInfoEditForm.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ConfigureBugEnteringFieldInfoEditForm.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ConfigureBugEnteringFieldInfoEditForm.Appearance.Image")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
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
      this.ResumeLayout(false);

    }
  }
}

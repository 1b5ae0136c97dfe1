/*
 * Lets the user edit a string-to-string dictionary of advanced settings as a list of name/value
 * items. SetAdvancedSettings copies the dictionary into the list box, and the selected item is
 * mirrored into the name and value editors. Edits flow back into the item when the name changes or
 * the selection moves. GetAdvancedSettings flushes the editors and rebuilds the dictionary in list
 * order. The value drop-down is filled on demand from the bug tracker API, and several reentrancy
 * flags stop the handlers from feeding each other. SetAdvancedSettings must run before
 * GetAdvancedSettings, since the dictionary is created there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using DevExpress.Utils;
using ExtendedControlsLibrary.Skinning.CustomButton;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;

namespace SybeNix.Main.BugTracker.Settings
{
  public class AdvancedSettingsForm : ExtendedFormBase
  {
    /// <summary>
    /// One list entry, with Name and Value kept together. The parameterless constructor fills both
    /// from resources, which gives the placeholder text that buttonAdd_Click shows for a new item.
    /// </summary>
    private class ItemWrapper
    {
      public ItemWrapper()
      {
        Name = Resources.ItemWrapper_ItemWrapper_Name;
        Value = Resources.ItemWrapper_ItemWrapper_Value;
      }

      public string Name { get; set; }
      public string Value { get; set; }

      /// <summary>
      /// The list box draws items through ToString, so the list shows only the setting name.
      /// </summary>
      public override string ToString()
      {
        return Name;
      }
    }

    /// <summary>
    /// Reads the project ID lazily. While the provider is null it returns 0 without caching, so a
    /// later read tries again. Once cached, nothing in this form resets it.
    /// </summary>
    protected int bugTrackerProjectID
    {
      get
      {
        if (!_projectIDCache.HasValue)
        {
          if (_projectPropertyGridProvider != null)
            _projectIDCache = _projectPropertyGridProvider.BugTrackerProjectID.ProjectID;
        }

        return _projectIDCache ?? 0;
      }
    }

    private Dictionary<string, string> _advancedSettings;
    private BugTrackerApi.Common.BugTrackerApi _bugTrackerApi;
    /// <summary>
    /// Values last fetched from the bug tracker for _previousKey; they are reused by value pop-ups
    /// until the name changes.
    /// </summary>
    private ZbtListItem[] _cachedListDefaults;
    private bool _isInsideDetailsSetToControls;
    private bool _isInsideInitialFill;
    private bool _isInsidePutSettingsToList;
    /// <summary>
    /// Index of the item whose data the editors currently hold, so a selection change can write
    /// edits back to the item being left.
    /// </summary>
    private int _previousIndex;

    private string _previousKey;
    private int? _projectIDCache;
    private ProjectPropertyGridProvider _projectPropertyGridProvider;
    private string[] _supportedAdvancedSettingNames;

    private System.ComponentModel.IContainer components;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
    private MySimpleButton buttonOK;
    private MySimpleButton buttonCancel;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl valueLabel;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl nameLabel;
    private MySimpleButton buttonRemove;
    private MySimpleButton buttonAdd;
    private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit nameTextBox;
    private ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl itemsListBox;
    private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit valueTextBox;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl noDropDownItemsLabel;
    private System.Windows.Forms.Timer noDropDownItemsHintTimer;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
    private DevExpress.XtraBars.BarButtonItem buttonMenuLink;

    /// <summary>
    /// Starts true so that the first value pop-up always fetches.
    /// </summary>
    private bool _nameHasChanged = true;

    public AdvancedSettingsForm()
    {
      InitializeComponent();
    }

    public void SetAdvancedSettings(ProjectPropertyGridProvider projectPropertyGridProvider,
      BugTrackerApi.Common.BugTrackerApi bugTrackerApi, Dictionary<string, string> value, string[] supportedAdvancedSettingNames)
    {
      _projectPropertyGridProvider = projectPropertyGridProvider;
      _bugTrackerApi = bugTrackerApi;
      // Works on a copy, so editing leaves the caller's dictionary untouched; GetAdvancedSettings
      // returns this copy.
      _advancedSettings = new Dictionary<string, string>(value);
      _supportedAdvancedSettingNames = supportedAdvancedSettingNames;
      putSettingsToList();
    }

    public Dictionary<string, string> GetAdvancedSettings()
    {
      // Fetch data from details to items list
      updateDetailsToList(itemsListBox.SelectedIndex, true);

      // Regenerate dictionary
      putListToSettings();

      return _advancedSettings;
    }

    private void putSettingsToList()
    {
      if (!_isInsidePutSettingsToList)
      {
        _isInsidePutSettingsToList = true;
        try
        {
          itemsListBox.Items.Clear();
          foreach (var key in _advancedSettings.Keys)
          {
            itemsListBox.Items.Add(new ItemWrapper() { Name = key, Value = _advancedSettings[key] });
          }

          if (_supportedAdvancedSettingNames != null)
          {
            foreach (var name in _supportedAdvancedSettingNames)
            {
              // Names are appended without clearing the drop-down. isPredefinedName checks against
              // these entries.
              nameTextBox.Properties.Items.Add(name);
            }
          }
        }
        finally
        {
          _isInsidePutSettingsToList = false;
        }
      }
    }

    /// <summary>
    /// Rebuilds the dictionary from list order; with duplicate names the later item wins, e.g.
    /// ("a","1"),("a","2") gives {"a":"2"}.
    /// </summary>
    private void putListToSettings()
    {
      _advancedSettings.Clear();
      foreach (ItemWrapper item in itemsListBox.Items)
      {
        _advancedSettings[item.Name] = item.Value;
      }
    }

    private void updateUI()
    {
      // With no selection, the editors and their labels are hidden and Remove is disabled, which
      // keeps buttonRemove_Click from calling RemoveAt(-1).
      nameLabel.Visible = nameTextBox.Visible = valueLabel.Visible = valueTextBox.Visible = itemsListBox.SelectedIndex >= 0;
      buttonRemove.Enabled = itemsListBox.SelectedIndex >= 0;
    }

    private void fillItemToControls()
    {
    }

    private void initiallyFillLists()
    {
      itemsListBox.SelectedIndex = itemsListBox.Items.Count > 0 ? 0 : -1;
      // Keeps _previousIndex negative (-1 with items, -2 without), so the first selection handler
      // does not copy the still-empty editors into an item.
      _previousIndex = itemsListBox.SelectedIndex - 1;
    }

    private void AdvancedSettingsForm_Load(object sender, EventArgs e)
    {
      // Setting SelectedIndex during the fill raises the selection handler, and this flag blocks
      // its write-back; the explicit call afterwards then loads the first item into the editors.
      _isInsideInitialFill = true;
      WinFormsPersistanceHelper.RestoreState(this);
      CenterToParent();
      initiallyFillLists();
      fillItemToControls();
      updateUI();
      _isInsideInitialFill = false;

      itemsListBox_SelectedIndexChanged(null, null);
    }

    private void AdvancedSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      WinFormsPersistanceHelper.SaveState(this);
    }

    private void buttonAdd_Click(object sender, EventArgs e)
    {
      // Blocks non-forced write-back and load while the selection moves to the new item. The
      // forced helpers clear this flag on exit when they handle a valid index.
      _isInsideDetailsSetToControls = true;
      updateDetailsToList(itemsListBox.SelectedIndex, true);

      itemsListBox.SelectedIndex = itemsListBox.Items.Add(new ItemWrapper());
      updateUI();

      updateListToDetails(itemsListBox.SelectedIndex, true);
      _isInsideDetailsSetToControls = false;
    }

    private void buttonRemove_Click(object sender, EventArgs e)
    {
      _isInsideDetailsSetToControls = true;
      itemsListBox.Items.RemoveAt(itemsListBox.SelectedIndex);
      // After RemoveAt, the list box chooses the new selection. Loading that item with force makes
      // the editors match it before any later write-back.
      _previousIndex = itemsListBox.SelectedIndex;
      updateListToDetails(_previousIndex, true);
      updateUI();

      _isInsideDetailsSetToControls = false;
    }

    /// <summary>
    /// Also wired to the name drop-down's SelectedIndexChanged. It writes the name live into the
    /// selected item so the list label updates while typing, then returns focus to the name editor.
    /// </summary>
    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
      if (!_isInsideDetailsSetToControls)
      {
        _isInsideDetailsSetToControls = true;
        updateDetailsToList(itemsListBox.SelectedIndex, false);
        nameTextBox.Focus();
        nameTextBox.Select();
        _isInsideDetailsSetToControls = false;
      }

      // Set on every name change, including ones made by code, so the next value pop-up refetches.
      _nameHasChanged = true;
      updateUI();
    }

    /// <summary>
    /// Value edits are not written back here; they reach the item on a selection change, Add, or
    /// GetAdvancedSettings.
    /// </summary>
    private void valueTextBox_TextChanged(object sender, EventArgs e)
    {
      updateUI();
    }

    /// <summary>
    /// Wired to SelectedIndexChanged, SelectedValueChanged and TabStopChanged, so it can run more
    /// than once per click. A repeat run writes back and reloads the same item.
    /// </summary>
    private void itemsListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      updateUI();

      if (!_isInsideInitialFill && _previousIndex >= 0)
      {
        updateDetailsToList(_previousIndex, false);
      }

      _previousIndex = itemsListBox.SelectedIndex;
      updateListToDetails(_previousIndex, false);

      updateUI();
    }

    private void updateListToDetails(int listIndex, bool force)
    {
      // The non-short-circuit | lets force override the flag. The flag is raised while Text is
      // set, because each assignment fires TextChanged, which would otherwise write a half-updated
      // name/value pair back into the item.
      if (!_isInsideDetailsSetToControls | force)
      {
        if (listIndex >= 0 && listIndex < itemsListBox.Items.Count)
        {
          _isInsideDetailsSetToControls = true;
          var item = (ItemWrapper)itemsListBox.Items[listIndex];
          nameTextBox.Text = item.Name;
          valueTextBox.Text = item.Value;
          _isInsideDetailsSetToControls = false;
        }
      }
    }

    private void updateDetailsToList(int listIndex, bool force)
    {
      // Also skipped while putSettingsToList runs. Text is trimmed, and the item is stored back
      // and the list repainted so the new name shows.
      if ((!_isInsideDetailsSetToControls && !_isInsidePutSettingsToList) | force)
      {
        if (listIndex >= 0 && listIndex < itemsListBox.Items.Count)
        {
          _isInsideDetailsSetToControls = true;
          var item = (ItemWrapper)itemsListBox.Items[listIndex];
          item.Name = nameTextBox.Text.Trim();
          item.Value = valueTextBox.Text.Trim();
          itemsListBox.Items[listIndex] = item;
          itemsListBox.Refresh();
          _isInsideDetailsSetToControls = false;
        }
      }
    }

    /// <summary>
    /// Returns true only when the name editor is enabled and non-blank, the API and provider are
    /// set, the project ID is positive, and the name is a supported name. Any failed check drops
    /// the cache. The API is called only when the key differs from _previousKey or the name changed
    /// since the last call.
    /// </summary>
    private bool checkGetCanFillListValues()
    {
      if (!nameTextBox.Enabled
        || string.IsNullOrEmpty(nameTextBox.Text.Trim())
        || _bugTrackerApi == null
        || _projectPropertyGridProvider == null
        || bugTrackerProjectID <= 0
        || !isPredefinedName(nameTextBox.Text.Trim()))
      {
        _cachedListDefaults = null;
        _previousKey = null;

        return false;
      }
      else
      {
        var key = nameTextBox.Text.Trim();
        if (_previousKey == null || key != _previousKey || _nameHasChanged)
        {
          try
          {
            var settings = new FieldListValuesInformation()
            {
              ProjectID = _projectPropertyGridProvider.BugTrackerProjectID.ProjectID,
              SettingKey = key,
              AdvancedSettings = _projectPropertyGridProvider.LookupBugTrackerAdvancedSettings()
            };
            _cachedListDefaults = _bugTrackerApi.GetListValues(settings).Values;
            _previousKey = key;
          }
          catch (Exception ex)
          {
            LogCentral.Current.LogWarn("Intentionally silently ignoring exception from bug tracker while trying to retrieve list of values.", ex);
          }
        }

        _nameHasChanged = false;
        return _cachedListDefaults != null && _cachedListDefaults.Length != 0;
      }
    }

    /// <summary>
    /// Matches trimmed and case-insensitively, e.g. " abc " matches "ABC". Empty drop-down entries
    /// are ignored.
    /// </summary>
    private bool isPredefinedName(string name)
    {
      if (string.IsNullOrEmpty(name) || name.Trim().Length <= 0)
        return false;

      foreach (string predefinedName in nameTextBox.Properties.Items)
      {
        if (!string.IsNullOrEmpty(predefinedName) && string.Compare(name.Trim(), predefinedName.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
        {
          return true;
        }
      }

      return false;
    }

    private void valueTextBox_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Shows a wait cursor because the check may call the bug tracker.
      using (var _cursor = new WaitCursor(this))
      {
        if (checkGetCanFillListValues())
        {
          valueTextBox.Properties.Items.Clear();
          foreach (var item in _cachedListDefaults)
          {
            // Each fetched name/value pair is combined into one entry string, and empty results
            // are skipped.
            var combined = BugTrackerHelper.CombineAdvancedSettingValue(item.Name, item.Value);
            if (!string.IsNullOrEmpty(combined) && combined.Length > 0)
            {
              valueTextBox.Properties.Items.Add(combined);
            }
          }

          e.Cancel = valueTextBox.Properties.Items.Count <= 0;
        }
        else
        {
          e.Cancel = true;
        }

        // When the pop-up is cancelled, the hint label is shown. Stopping before starting restarts
        // the 2000 ms interval on each attempt.
        if (e.Cancel)
        {
          noDropDownItemsHintTimer.Stop();
          noDropDownItemsLabel.Visible = true;
          noDropDownItemsHintTimer.Start();
        }
        else
        {
          noDropDownItemsHintTimer.Stop();
          noDropDownItemsHintTimer.Enabled = false;
          noDropDownItemsLabel.Visible = false;
        }
      }
    }

    /// <summary>
    /// A one-shot timer that hides the hint label once its interval ends.
    /// </summary>
    private void noDropDownItemsHintTimer_Tick(object sender, EventArgs e)
    {
      noDropDownItemsHintTimer.Stop();
      noDropDownItemsHintTimer.Enabled = false;
      noDropDownItemsLabel.Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
      // components owns the hint timer and the bar manager.
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Both name editor events share one handler, and three list box events share
    /// the selection handler. OK and Cancel close the form only through their DialogResult values.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSettingsForm));
      panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      valueTextBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
      itemsListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl();
      nameTextBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
      buttonRemove = new MySimpleButton();
      buttonAdd = new MySimpleButton();
      noDropDownItemsLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      valueLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      nameLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      buttonOK = new MySimpleButton();
      buttonCancel = new MySimpleButton();
      noDropDownItemsHintTimer = new System.Windows.Forms.Timer(components);
      barManager = new DevExpress.XtraBars.BarManager(components);
      barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
      buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
      ((System.ComponentModel.ISupportInitialize)panel1).BeginInit();
      panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)valueTextBox.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)itemsListBox).BeginInit();
      ((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
      SuspendLayout();
      // 
      // panel1
      // 
      panel1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panel1.Appearance.BackColor");
      panel1.Appearance.Options.UseBackColor = true;
      panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panel1.Controls.Add(valueTextBox);
      panel1.Controls.Add(itemsListBox);
      panel1.Controls.Add(nameTextBox);
      panel1.Controls.Add(buttonRemove);
      panel1.Controls.Add(buttonAdd);
      panel1.Controls.Add(noDropDownItemsLabel);
      panel1.Controls.Add(valueLabel);
      panel1.Controls.Add(nameLabel);
      panel1.Controls.Add(buttonOK);
      panel1.Controls.Add(buttonCancel);
      resources.ApplyResources(panel1, "panel1");
      panel1.Name = "panel1";
      // 
      // valueTextBox
      // 
      resources.ApplyResources(valueTextBox, "valueTextBox");
      valueTextBox.Name = "valueTextBox";
      valueTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("valueTextBox.Properties.Appearance.Font");
      valueTextBox.Properties.Appearance.Options.UseFont = true;
      valueTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
      {
        new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("valueTextBox.Properties.Buttons"))
      });
      valueTextBox.Properties.DropDownRows = 15;
      valueTextBox.Properties.NullValuePrompt = resources.GetString("valueTextBox.Properties.NullValuePrompt");
      valueTextBox.QueryPopUp += valueTextBox_QueryPopUp;
      valueTextBox.TextChanged += valueTextBox_TextChanged;
      // 
      // itemsListBox
      // 
      resources.ApplyResources(itemsListBox, "itemsListBox");
      itemsListBox.Appearance.Font = (System.Drawing.Font)resources.GetObject("itemsListBox.Appearance.Font");
      itemsListBox.Appearance.Options.UseFont = true;
      itemsListBox.Name = "itemsListBox";
      itemsListBox.SelectedIndexChanged += itemsListBox_SelectedIndexChanged;
      itemsListBox.SelectedValueChanged += itemsListBox_SelectedIndexChanged;
      itemsListBox.TabStopChanged += itemsListBox_SelectedIndexChanged;
      // 
      // nameTextBox
      // 
      resources.ApplyResources(nameTextBox, "nameTextBox");
      nameTextBox.Name = "nameTextBox";
      nameTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("nameTextBox.Properties.Appearance.Font");
      nameTextBox.Properties.Appearance.Options.UseFont = true;
      nameTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
      {
        new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("nameTextBox.Properties.Buttons"))
      });
      nameTextBox.Properties.DropDownRows = 15;
      nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
      nameTextBox.SelectedIndexChanged += nameTextBox_TextChanged;
      nameTextBox.TextChanged += nameTextBox_TextChanged;
      // 
      // buttonRemove
      // 
      resources.ApplyResources(buttonRemove, "buttonRemove");
      buttonRemove.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonRemove.Appearance.Font");
      buttonRemove.Appearance.Options.UseFont = true;
      buttonRemove.Name = "buttonRemove";
      buttonRemove.WantDrawFocusRectangle = true;
      buttonRemove.Click += buttonRemove_Click;
      // 
      // buttonAdd
      // 
      resources.ApplyResources(buttonAdd, "buttonAdd");
      buttonAdd.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonAdd.Appearance.Font");
      buttonAdd.Appearance.Options.UseFont = true;
      buttonAdd.Name = "buttonAdd";
      buttonAdd.WantDrawFocusRectangle = true;
      buttonAdd.Click += buttonAdd_Click;
      // 
      // noDropDownItemsLabel
      // 
      resources.ApplyResources(noDropDownItemsLabel, "noDropDownItemsLabel");
      noDropDownItemsLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("noDropDownItemsLabel.Appearance.Font");
      noDropDownItemsLabel.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("noDropDownItemsLabel.Appearance.ForeColor");
      noDropDownItemsLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      noDropDownItemsLabel.Name = "noDropDownItemsLabel";
      // 
      // valueLabel
      // 
      valueLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("valueLabel.Appearance.Font");
      resources.ApplyResources(valueLabel, "valueLabel");
      valueLabel.Name = "valueLabel";
      // 
      // nameLabel
      // 
      nameLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("nameLabel.Appearance.Font");
      resources.ApplyResources(nameLabel, "nameLabel");
      nameLabel.Name = "nameLabel";
      // 
      // buttonOK
      // 
      resources.ApplyResources(buttonOK, "buttonOK");
      buttonOK.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonOK.Appearance.Font");
      buttonOK.Appearance.Options.UseFont = true;
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.Name = "buttonOK";
      buttonOK.WantDrawFocusRectangle = true;
      // 
      // buttonCancel
      // 
      resources.ApplyResources(buttonCancel, "buttonCancel");
      buttonCancel.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonCancel.Appearance.Font");
      buttonCancel.Appearance.Options.UseFont = true;
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Name = "buttonCancel";
      buttonCancel.WantDrawFocusRectangle = true;
      // 
      // noDropDownItemsHintTimer
      // 
      noDropDownItemsHintTimer.Interval = 2000;
      noDropDownItemsHintTimer.Tick += noDropDownItemsHintTimer_Tick;
      // 
      // barManager
      // 
      barManager.DockControls.Add(barDockControlTop);
      barManager.DockControls.Add(barDockControlBottom);
      barManager.DockControls.Add(barDockControlLeft);
      barManager.DockControls.Add(barDockControlRight);
      barManager.Form = this;
      barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
      {
        buttonMenuImport,
        buttonMenuLink
      });
      barManager.MaxItemId = 2;
      // 
      // barDockControlTop
      // 
      barDockControlTop.CausesValidation = false;
      resources.ApplyResources(barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      barDockControlRight.CausesValidation = false;
      resources.ApplyResources(barDockControlRight, "barDockControlRight");
      // 
      // buttonMenuImport
      // 
      resources.ApplyResources(buttonMenuImport, "buttonMenuImport");
      buttonMenuImport.Id = 0;
      buttonMenuImport.Name = "buttonMenuImport";
      // 
      // buttonMenuLink
      // 
      resources.ApplyResources(buttonMenuLink, "buttonMenuLink");
      buttonMenuLink.Id = 1;
      buttonMenuLink.Name = "buttonMenuLink";
      // 
      // AdvancedSettingsForm
      // 
      AcceptButton = buttonOK;
      Appearance.Options.UseFont = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = buttonCancel;
      resources.ApplyResources(this, "$this");
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      Controls.Add(panel1);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "AdvancedSettingsForm";
      ShowIcon = false;
      ShowInTaskbar = false;
      FormClosing += AdvancedSettingsForm_FormClosing;
      Load += AdvancedSettingsForm_Load;
      ((System.ComponentModel.ISupportInitialize)panel1).EndInit();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)valueTextBox.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)itemsListBox).EndInit();
      ((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}

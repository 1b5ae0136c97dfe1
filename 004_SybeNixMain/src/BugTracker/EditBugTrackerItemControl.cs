/*
 * Builds a column of labelled editors, one per configured bug field, and moves values between
 * those editors and the caller's summary, description, attachment list and key/value settings. The
 * caller first hands over the field definitions and current values with SetAdvancedSettings, then
 * calls Initialize to lay out the editors and fill them. Later it calls AreAllRequiredFieldsFilled
 * to validate and StoreToItem to write the edits back, and reads the results through the Get
 * methods. Each editor carries its field definition in Tag, so every later pass finds its field by
 * looking at the controls. Layout sizes all derive from the measured height of one text line.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BugTrackerApi.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using SybeNix.Runtime.Code.Helper;

#endregion

namespace SybeNix.Main.BugTracker
{
    public partial class EditBugTrackerItemControl : ExtendedUserControlBase
    {
        #region Members

        /// <summary>
        /// Private copy of the caller's settings, keyed by field SymbolicName; holds default values
        /// on the way in and the edited values of String, Integer, DateTime and list fields on the
        /// way out.
        /// </summary>
        Dictionary<string, string> _advancedSettings;
        /// <summary>
        /// Each attachment's Tag is used as a keep flag: set true on entry, then recomputed from
        /// the checked items when the Attachments field is stored.
        /// </summary>
        private AttachmentCollection _attachments;
        private string _description;
        private ConfigureBugEnteringFieldInfoCollection _infos;
        /// <summary>
        /// Control height captured at the start of Initialize, before any editors are added.
        /// </summary>
        private int _initialHeight;
        private bool _isNew;
        /// <summary>
        /// Total stacked height of all created rows, including the gap after the last one; stays 0
        /// until Initialize runs.
        /// </summary>
        private int _minHeight;
        /// <summary>
        /// Cached height of one text line; 0 means not measured yet.
        /// </summary>
        private int _oneLineHeight = 0;
        private string _summary;
        /// <summary>
        /// Cached left edge of the editor column; 0 means not computed yet.
        /// </summary>
        private int _xStart = 0;


        #endregion

        #region Construction and Destruction

        public EditBugTrackerItemControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public override Size MinimumSize
        {
            // The height comes from the laid-out rows instead of the stored minimum, so the
            // control cannot shrink below its fields after Initialize; before that it is 0.
            get { return new Size(base.MinimumSize.Width, _minHeight); }
            set { base.MinimumSize = value; }
        }

        /// <summary>
        /// Measured once by creating a throwaway auto-sized MyTextEdit with a copy of this
        /// control's font and reading its height. The cache is only used once the value is
        /// positive.
        /// </summary>
        private int oneLineHeight
        {
            get
            {
                if (_oneLineHeight <= 0)
                {
                    _oneLineHeight = new MyTextEdit { AutoSize = true, Font = (Font)Font.Clone() }.Height;
                }

                return _oneLineHeight;
            }
        }

        private int distanceHeight
        {
            // Vertical gap between rows, a quarter line: a 20 pixel line gives a 5 pixel gap.
            get { return oneLineHeight / 4; }
        }

        private int distanceWidth
        {
            // Gap between the label column and the editors, half a line: a 20 pixel line gives 10
            // pixels.
            get { return oneLineHeight / 2; }
        }

        /// <summary>
        /// Needs _infos to be set, so it may only be read after SetAdvancedSettings. The result is
        /// cached, so later changes to the font or the fields do not move the editors.
        /// </summary>
        private int xStart
        {
            get
            {
                if (_xStart <= 0)
                {
                    // Picks the longest visible name by character count rather than rendered
                    // width, so a shorter name in wider letters can still end up wider than the
                    // column. With no visible named field, only ":" is measured.
                    var longestName = string.Empty;
                    foreach (var info in _infos)
                    {
                        if (info.IsVisible && !string.IsNullOrEmpty(info.Name))
                        {
                            if (info.Name.Length > longestName.Length)
                            {
                                longestName = info.Name;
                            }
                        }
                    }

                    // Example: if "Priority:" renders 50 pixels wide and a line is 20 pixels high,
                    // the editors start at 50 + 10 = 60.
                    _xStart = TextRenderer.MeasureText(longestName + ":", Font).Width + distanceWidth;
                }
                return _xStart;
            }
        }

        public int InitialHeight
        {
            get { return _initialHeight; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must run before Initialize, because layout, filling and storing all read the state set
        /// here. The settings dictionary is copied so that edits here never reach the caller's
        /// instance until GetAdvancedSettings hands out a new copy.
        /// </summary>
        public void SetAdvancedSettings(bool isNew, Dictionary<string, string> advancedSettings,
            ConfigureBugEnteringFieldInfoCollection bugEnteringFieldInfos, string summary, string description,
            AttachmentCollection attachments)
        {
            _isNew = isNew;
            _advancedSettings = advancedSettings == null
                ? new Dictionary<string, string>()
                : new Dictionary<string, string>(advancedSettings);

            _infos = bugEnteringFieldInfos;
            _summary = summary;
            _description = description;
            _attachments = attachments;

            // Marks every attachment as kept. The Attachments branch of setFieldValue later clears
            // these flags and sets them again for the checked IDs only.
            foreach (var attachment in attachments)
            {
                attachment.Tag = true;
            }
        }

        public Dictionary<string, string> GetAdvancedSettings()
        {
            // Returns a new dictionary each time, so callers can change the result without
            // affecting this control.
            if (_advancedSettings != null)
            {
                return new Dictionary<string, string>(_advancedSettings);
            }

            return new Dictionary<string, string>();
        }

        public string GetSummary()
        {
            return _summary;
        }

        public string GetDescription()
        {
            return _description;
        }

        /// <summary>
        /// Returns the stored collection itself without making a copy, so removals made by
        /// StoreToItem are seen through any reference the caller still holds.
        /// </summary>
        public AttachmentCollection GetAttachments()
        {
            return _attachments;
        }

        public void Initialize()
        {
            _initialHeight = Height;

            // Clearing first lets Initialize be called again without stacking a second set of
            // labels and editors.
            Controls.Clear();

            // Creation must come before filling: fillAllControls finds editors only through the
            // Tag that createOneControl sets. Filling also raises the change handlers, which call
            // UpdateUI.
            createAllControls();
            fillAllControls();
        }

        #endregion

        #region Private Methods

        private void createAllControls()
        {
            // Running top edge of the next row, in pixels.
            int offsetY = 0;
            foreach (var info in _infos)
            {
                if (!info.IsVisible)
                {
                    continue;
                }

                // For an existing item only the attachment and description rows are shown. The
                // other fields get no editor and are later written from their defaults by
                // StoreToItem.
                if (!_isNew)
                {
                    if (info.FieldType != FieldType.Attachments &&
                        info.FieldType != FieldType.BugDescription)
                    {
                        continue;
                    }
                }

                var controlHeight = createOneControl(offsetY, info);
                // Example with a 20 pixel line: a one-line row at 0 returns 20, moving the next
                // row to 25; a three-line row there returns 60, leaving offsetY at 90.
                offsetY = offsetY + controlHeight + distanceHeight;
            }

            _minHeight = offsetY;
        }

        /// <summary>
        /// Adds a label and a type-specific editor at offsetY and returns the row height,
        /// HeightInLines times the line height. Only the multi-line memo's actual height follows
        /// HeightInLines; the other editors keep their own height inside the reserved row.
        /// </summary>
        private int createOneControl(int offsetY, ConfigureBugEnteringFieldInfo info)
        {
            // The label gets no Tag, so the validation, fill and store loops skip it.
            var label = new MyLabelControl
            {
                Text = (info.Name ?? String.Empty) + ":",
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = Font,
                Left = 0
            };
            // Centres the label on the first line of the row. Example: a 20 pixel line and a 14
            // pixel label give Top = offsetY + 3.
            label.Top = offsetY + (oneLineHeight - label.Height) / 2;

            Controls.Add(label);

            Control control;
            switch (info.FieldType)
            {
                case FieldType.Integer:
                    // The range covers every int value, and assigning a Value outside its
                    // range throws.
                    control = new NumericUpDown { Enabled = !info.IsReadOnly, Minimum = int.MinValue, Maximum = int.MaxValue };
                    ((NumericUpDown)control).ValueChanged += (a, b) =>
                    {
                        markAsModified();
                    };

                    break;

                // The items are MyTuple pairs, and storing and validation read the second value
                // from the selected pair. Hiding the text editor keeps input to choosing from the
                // list.
                case FieldType.DropDownList:
                    control = new MyComboBoxEdit { Enabled = !info.IsReadOnly };
                    ((MyComboBoxEdit)control).Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                    ((MyComboBoxEdit)control).Properties.DropDownRows = 15;

                    if (info.ListValues != null)
                    {
                        // Items come from ListValuesClean, but only when the raw ListValues is not
                        // null.
                        foreach (var tuple in info.ListValuesClean)
                        {
                            ((MyComboBoxEdit)control).Properties.Items.Add(tuple);
                        }
                    }

                    // Both text and selection changes refresh the UI, so any kind of change is
                    // reported.
                    control.TextChanged += (a, b) =>
                    {
                        markAsModified();
                    };
                    ((MyComboBoxEdit)control).SelectedIndexChanged += (a, b) =>
                    {
                        markAsModified();
                    };
                    break;

                case FieldType.MultiSelectDropDownList:
                    control = new CheckedComboBoxEdit { Enabled = !info.IsReadOnly };
                    ((CheckedComboBoxEdit)control).Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                    ((CheckedComboBoxEdit)control).Properties.SeparatorChar = ';';
                    ((CheckedComboBoxEdit)control).Properties.DropDownRows = 15;
                    ((CheckedComboBoxEdit)control).Properties.SelectAllItemVisible = false;

                    if (info.ListValues != null)
                    {
                        foreach (var tuple in info.ListValuesClean)
                        {
                            ((CheckedComboBoxEdit)control).Properties.Items.Add(tuple);
                        }
                    }

                    control.TextChanged += (a, b) =>
                    {
                        markAsModified();
                    };
                    ((CheckedComboBoxEdit)control).EditValueChanged += (a, b) =>
                    {
                        markAsModified();
                    };
                    break;

                case FieldType.Attachments:
                    control = new CheckedComboBoxEdit { Enabled = !info.IsReadOnly };
                    ((CheckedComboBoxEdit)control).Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                    ((CheckedComboBoxEdit)control).Properties.SeparatorChar = ';';
                    ((CheckedComboBoxEdit)control).Properties.DropDownRows = 15;
                    ((CheckedComboBoxEdit)control).Properties.SelectAllItemVisible = false;

                    if (_attachments != null)
                    {
                        // Each attachment is listed by its readable name, with its ID in
                        // invariant-culture text as the value, so the ID can be matched back when
                        // storing.
                        foreach (var att in _attachments)
                        {
                            ((CheckedComboBoxEdit)control).Properties.Items.Add(new MyTuple<string, string>(
                                att.UserReadableName, att.ID.ToString(CultureInfo.InvariantCulture)));
                        }
                    }

                    control.TextChanged += (a, b) =>
                    {
                        markAsModified();
                    };
                    ((CheckedComboBoxEdit)control).EditValueChanged += (a, b) =>
                    {
                        markAsModified();
                    };
                    break;

                case FieldType.BugTitle:
                case FieldType.BugDescription:
                case FieldType.String:
                    // The three text-like types share one editor kind; only a height above one
                    // line switches to a word-wrapping memo.
                    if (info.HeightInLines > 1)
                    {
                        control = new MyMemoEdit();
                        ((MyMemoEdit)control).Properties.ReadOnly = info.IsReadOnly;
                        control.Height = info.HeightInLines * oneLineHeight;

                        ((MyMemoEdit)control).Properties.AcceptsReturn = true;
                        ((MyMemoEdit)control).Properties.WordWrap = true;
                        ((MyMemoEdit)control).Properties.ScrollBars = ScrollBars.Vertical;

                        control.TextChanged += (a, b) =>
                        {
                            markAsModified();
                        };
                    }
                    else
                    {
                        control = new MyTextEdit();
                        ((MyTextEdit)control).Properties.ReadOnly = info.IsReadOnly;

                        control.TextChanged += (a, b) =>
                        {
                            markAsModified();
                        };
                    }

                    break;

                case FieldType.DateTime:
                    // The check box stands for "has a value": an unchecked picker is stored as an
                    // empty string and counts as unfilled for a required field.
                    control = new DateTimePicker { Enabled = !info.IsReadOnly, ShowCheckBox = true };
                    ((DateTimePicker)control).ValueChanged += (a, b) =>
                    {
                        markAsModified();
                    };

                    break;

                default:
                    // A field type with no case here stops the whole layout with an exception.
                    throw new ArgumentOutOfRangeException();
            }

            control.Top = offsetY;
            control.Left = xStart;
            // The editor fills the width to the right of the label column, and the anchor keeps it
            // stretching when the control is resized.
            control.Width = Width - xStart;
            // Tag links the editor to its field definition; every later pass over the controls
            // depends on it.
            control.Tag = info;
            control.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            Controls.Add(control);

            return info.HeightInLines * oneLineHeight;
        }

        /// <summary>
        /// Returns false at the first tagged editor whose required value is missing; fields without
        /// an editor are never checked.
        /// </summary>
        public bool AreAllRequiredFieldsFilled()
        {
            foreach (Control control in Controls)
            {
                var info = control.Tag as ConfigureBugEnteringFieldInfo;
                if ((info != null) && !isOneControlRequiredFilled(control, info))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fields that are not required always pass. For required ones, the value the editor would
        /// store is compared with the field's EmptyValue, except for title, description and
        /// attachments, which are only compared against null.
        /// </summary>
        private bool isOneControlRequiredFilled(Control control, ConfigureBugEnteringFieldInfo info)
        {
            var emptyValue = getEffectiveEmptyValue(info);

            if (info.InputRequired)
            {
                switch (info.FieldType)
                {
                    case FieldType.Integer:
                        // EmptyValue is converted to an int for the comparison, so an Integer
                        // field with empty value "0" fails while it still shows 0.
                        return ((NumericUpDown)control).Value != ConvertHelper.ToInt32(emptyValue);

                    case FieldType.String:
                        return !SybeNixStringHelper.IsEqualLazy(control.Text, emptyValue);

                    case FieldType.BugTitle:
                        return !SybeNixStringHelper.IsEqualLazy(control.Text, null);

                    case FieldType.BugDescription:
                        return !SybeNixStringHelper.IsEqualLazy(control.Text, null);

                    case FieldType.DropDownList:
                        // We can't use the Text, as it might nor present in the list
                        return !SybeNixStringHelper.IsEqualLazy(
                                (((MyComboBoxEdit)control).SelectedItem as MyTuple<string, string>)?.Item2,
                                emptyValue);

                    case FieldType.MultiSelectDropDownList:
                        // We can't use the Text, as it might not be present in the list
                        return !SybeNixStringHelper.IsEqualLazy(getFieldValue((CheckedComboBoxEdit)control),
                            emptyValue);

                    case FieldType.Attachments:
                        return !SybeNixStringHelper.IsEqualLazy(getFieldValue((CheckedComboBoxEdit)control),
                            null);

                    case FieldType.DateTime:
                        var dateTimePicker = (DateTimePicker)control;
                        var emptyValueDate = ConvertHelper.ToDateTime(emptyValue);
                        // Passes only when the picker is checked and its date differs from the
                        // converted EmptyValue.
                        return dateTimePicker.Checked &&
                               dateTimePicker.Value != emptyValueDate;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            return true;
        }

        /// <summary>
        /// Every change handler comes through here, so all editors share a single UI refresh path.
        /// </summary>
        private void markAsModified()
        {
            UpdateUI();
        }

        /// <summary>
        /// Puts the starting value into one editor. Text, list, integer and date fields use the
        /// effective default value, while title, description and attachments use the values passed
        /// to SetAdvancedSettings.
        /// </summary>
        private void fillOneControl(Control control, ConfigureBugEnteringFieldInfo info)
        {
            var defaultValue = getEffectiveDefaultValue(info);

            switch (info.FieldType)
            {
                case FieldType.Integer:
                    ((NumericUpDown)control).Value = ConvertHelper.ToInt32(defaultValue);

                    break;

                case FieldType.String:
                    control.Text = defaultValue;

                    break;
                case FieldType.BugTitle:
                    control.Text = _summary;
                    break;
                case FieldType.BugDescription:
                    control.Text = _description;
                    break;
                case FieldType.DropDownList:
                    var dropDown = (MyComboBoxEdit)control;

                    // Select the first value if supplied...
                    if (!String.IsNullOrEmpty(defaultValue))
                    {
                        var containsValue = false;
                        foreach (MyTuple<string, string> item in dropDown.Properties.Items)
                        {
                            if (String.Compare(item.Item2, defaultValue, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                dropDown.SelectedItem = item;
                                containsValue = true;
                                break;
                            }
                        }

                        if (!containsValue)
                        {
                            foreach (MyTuple<string, string> item in dropDown.Properties.Items)
                            {
                                if (String.Compare(item.Item2, defaultValue, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    dropDown.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }

                    break;

                case FieldType.MultiSelectDropDownList:
                    var list = (CheckedComboBoxEdit)control;

                    // Select the first value if supplied...
                    if (!String.IsNullOrEmpty(defaultValue))
                    {
                        // Several defaults are separated by line breaks, unlike the semicolons
                        // used when storing. Example: "a\r\nB" on Windows checks the items whose
                        // values are "A" and "b".
                        var defaultValues = defaultValue.Split(new[] { Environment.NewLine },
                            StringSplitOptions.RemoveEmptyEntries);
                        foreach (var value in defaultValues)
                        {
                            var containsValue = false;
                            foreach (var item in list.Properties.Items)
                            {
                                var tuple = (MyTuple<string, string>)item.Value;
                                if (String.Compare(tuple.Item2, value, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    item.CheckState = CheckState.Checked;
                                    containsValue = true;
                                    break;
                                }
                            }

                            if (!containsValue)
                            {
                                foreach (var item in list.Properties.Items)
                                {
                                    var tuple = (MyTuple<string, string>)item.Value;
                                    if (String.Compare(tuple.Item2, value, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        item.CheckState = CheckState.Checked;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    break;

                case FieldType.Attachments:
                    var list2 = (CheckedComboBoxEdit)control;

                    // Select the first value if supplied...
                    if (_attachments != null && _attachments.Count > 0)
                    {
                        foreach (var att in _attachments)
                        {
                            var containsValue = false;
                            foreach (var item in list2.Properties.Items)
                            {
                                var tuple = (MyTuple<string, string>)item.Value;
                                if (String.Compare(tuple.Item2, att.ID.ToString(CultureInfo.InvariantCulture),
                                    StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    item.CheckState = CheckState.Checked;
                                    containsValue = true;
                                    break;
                                }
                            }

                            if (!containsValue)
                            {
                                foreach (var item in list2.Properties.Items)
                                {
                                    var tuple = (MyTuple<string, string>)item.Value;
                                    if (String.Compare(tuple.Item2, att.ID.ToString(CultureInfo.InvariantCulture),
                                        StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        item.CheckState = CheckState.Checked;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    break;

                case FieldType.DateTime:
                    var picker = (DateTimePicker)control;
                    var dateTime = ConvertHelper.ToDateTime(defaultValue);
                    // A date at either DateTime limit is not written into the picker, and the
                    // picker keeps its current value.
                    if ((dateTime > DateTime.MinValue) && (dateTime < DateTime.MaxValue))
                    {
                        picker.Value = dateTime;
                    }

                    // Example: an empty or unparsable default that converts to DateTime.MinValue
                    // leaves the picker unchecked, which stores as an empty string.
                    picker.Checked = dateTime > DateTime.MinValue;

                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the field's own DefaultValue when it is set. Otherwise it looks up the settings
        /// key that matches SymbolicName ignoring case and passes that value through
        /// BugTrackerHelper.CleanupValue. Without a match it returns the original null or empty
        /// value.
        /// </summary>
        private string getEffectiveDefaultValue(ConfigureBugEnteringFieldInfo info)
        {
            // If the value is not entered, then lets try to use the advanced settings - it might be 
            // populated 
            var retVal = info.DefaultValue;

            if (string.IsNullOrEmpty(retVal))
            {
                if ((_advancedSettings != null) && (_advancedSettings.Count > 0))
                {
                    // Keys are scanned one by one because the lookup ignores case, which a plain
                    // indexer on this dictionary would not.
                    foreach (var key in _advancedSettings.Keys)
                    {
                        if (String.Compare(key, info.SymbolicName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return BugTrackerHelper.CleanupValue(_advancedSettings[key]);
                        }
                    }

                    return retVal;
                }
            }

            return retVal;
        }

        private string getEffectiveEmptyValue(ConfigureBugEnteringFieldInfo info)
        {
            return info.EmptyValue;
        }

        /// <summary>
        /// Reads one editor back into text and hands it to setFieldValue, which routes it by field
        /// type.
        /// </summary>
        private void storeOneControl(Control control, ConfigureBugEnteringFieldInfo info)
        {
            string newValue;
            switch (info.FieldType)
            {
                case FieldType.Integer:
                    // The cast drops any fraction; the text uses the current culture's number
                    // format.
                    newValue = Convert.ToString((int)((NumericUpDown)control).Value);
                    break;

                case FieldType.String:
                case FieldType.BugTitle:
                case FieldType.BugDescription:
                    newValue = control.Text.Trim();
                    break;

                case FieldType.DropDownList:
                    var comboBox = (MyComboBoxEdit)control;
                    var selectedTuple = (MyTuple<string, string>)comboBox.SelectedItem;
                    if (selectedTuple == null)
                    {
                        // With nothing selected, whatever text the combo shows is stored.
                        newValue = comboBox.Text.Trim(); // Is the text from the user - maybe it is an extended value then
                    }
                    else
                    {
                        // Prefers the pair's stored value, then its display text, then the combo
                        // text.
                        var selectedItem2 = selectedTuple.Item2 ?? selectedTuple.Item1;
                        newValue = selectedItem2 ?? comboBox.Text.Trim();
                    }

                    break;

                case FieldType.MultiSelectDropDownList:
                case FieldType.Attachments:
                    newValue = getFieldValue((CheckedComboBoxEdit)control);
                    break;

                case FieldType.DateTime:
                    var dateTimePicker = (DateTimePicker)control;
                    // The short date format of the current culture is used, so the stored text
                    // depends on the machine's settings.
                    newValue = dateTimePicker.Checked ? dateTimePicker.Value.ToShortDateString() : string.Empty;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            setFieldValue(info, newValue);
        }

        /// <summary>
        /// Joins the checked items' values with ";", using the display text when a value is null.
        /// Example: checked ("A","1") and ("B",null) give "1;B"; nothing checked gives an empty
        /// string.
        /// </summary>
        private static string getFieldValue(CheckedComboBoxEdit d)
		{
		    var values = new List<string>();
			foreach (CheckedListBoxItem item in d.Properties.Items)
			{
				if (item.CheckState != CheckState.Checked)
                {
					continue;
                }

				var tuple = (MyTuple<string, string>) item.Value;
				values.Add(tuple.Item2 ?? tuple.Item1);

            }

            return string.Join(";", values.ToArray());
		}

		/// <summary>
		/// Routes a value to its target: title and description update the stored strings,
		/// attachments filter the attachment collection, and all other types are written into the
		/// settings under SymbolicName.
		/// </summary>
		private void setFieldValue(ConfigureBugEnteringFieldInfo info, string value)
        {
            switch (info.FieldType)
            {
                case FieldType.BugTitle:
                    _summary = value;
                    break;
                case FieldType.BugDescription:
                    _description = value;
                    break;

                case FieldType.Attachments:
                    // Null or empty input becomes an empty list of IDs, so every attachment ends
                    // up unflagged.
                    var att = value?.Split(new Char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (att == null)
                    {
                        att = new string[0];
                    }

                    // Resets every keep flag before the checked IDs turn them back on.
                    _attachments.ForEach(x => { x.Tag = false; });

                    foreach (var s in att)
                    {
                        var id = ConvertHelper.ToInt32(s);
                        _attachments.ForEach(x => { if (x.ID == id) x.Tag = true; });

                    }

                    // Example: attachments with IDs 3, 7 and 9 and the value "3;9" leave 7
                    // unflagged, so it is removed from the collection.
                    _attachments.RemoveAll(x => !(ConvertHelper.ToBoolean(x.Tag)));
                    break;

                case FieldType.String:
                case FieldType.DropDownList:
                case FieldType.MultiSelectDropDownList:
                case FieldType.Integer:
                case FieldType.DateTime:
                    // This writes with the exact SymbolicName as the key, while
                    // getEffectiveDefaultValue looks keys up ignoring case.
                    _advancedSettings[info.SymbolicName] = value;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

        }

        /// <summary>
        /// Writes the editors back first, then gives every field without an editor its effective
        /// default. Both steps use setFieldValue, so afterwards the Get methods return the edited
        /// state.
        /// </summary>
        public void StoreToItem()
        {
            // Save the controls first
            foreach (Control control in Controls)
            {
                ConfigureBugEnteringFieldInfo info;
                if ((info = control.Tag as ConfigureBugEnteringFieldInfo) != null)
                {
                    storeOneControl(control, info);
                }
            }

            // Fix up the rest. Unfortunately it is complicated to get the info from the Bug by SymbolicName
            foreach (var info in _infos)
            {
                // This repeats the visibility rules of createAllControls so that exactly the
                // fields with an editor are skipped here.
                if (info.IsVisible)
                {
                    if (_isNew ||
                        (info.FieldType == FieldType.Attachments) ||
                        (info.FieldType == FieldType.BugDescription)
                        )
                    {
                        continue;
                    }
                }

                // Hidden fields, and fields not shown for an existing item, keep their default or
                // settings value, which fills in their settings entries even though the user never
                // saw them.
                setFieldValue(info, getEffectiveDefaultValue(info));
            }
        }

        /// <summary>
        /// Like StoreToItem, this uses Tag to pick out the editors and passes over the labels.
        /// </summary>
        private void fillAllControls()
        {
            foreach (Control control in Controls)
            {
                ConfigureBugEnteringFieldInfo info;
                if ((info = control.Tag as ConfigureBugEnteringFieldInfo) != null)
                {
                    fillOneControl(control, info);
                }
            }
        }

        #endregion
    }
}

/*
 * Builds a bug-tracker entry form at run time from a list of field descriptions, with one label
 * and one editor per row, and moves values between those editors and the stored summary,
 * description, attachment list and key/value settings. The caller passes the data to
 * SetAdvancedSettings, then calls Initialize to lay out and fill the editors, then calls
 * AreAllRequiredFieldsFilled and StoreToItem, and finally reads the results through the getters.
 * Each editor's Tag holds its field description, and the fill, check and store passes use it to
 * find which field a control edits. For an item that is not new, only description fields get an
 * editor. Row sizes come from the height of a one-line text editor and the width of the longest
 * label.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BugTrackerApi.Common;
using DevExpress.XtraEditors.Controls;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessObjects.BugTracker.Settings;
using SybeNix.Runtime.Code.BusinessObjectProperties.BugTracker;
using SybeNix.Runtime.Code.Helper;
using Ralvenor.VoyagerLibrary.Common;
using Collections = Ralvenor.VoyagerLibrary.Common.Collections;
using CustomComboBoxEdit = ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using CustomLabelEdit = ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using CustomMemoEdit = ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using CustomTextEdit = ExtendedControlsLibrary.Skinning.CustomTextEdit;

#endregion Using Directives

namespace SybeNix.Main.UI.BugTracker
{
	/// <summary>
	/// Editor rows are created and removed at run time, so the designer part only sets margins and
	/// scaling.
	/// </summary>
	public class EditBugTrackerItemControl : ExtendedUserControlBase
	{
		#region Private variables

		/// <summary>
		/// Holds a private copy of the caller's settings, so edits stay local until the caller
		/// reads them with GetAdvancedSettings.
		/// </summary>
		private Dictionary<string, string> _advancedSettings;
		/// <summary>
		/// Held by reference. StoreToItem removes unchecked attachments from this same collection
		/// object.
		/// </summary>
		private AttachmentCollection _attachments;
		private string _description;
		private ConfigureBugEnteringFieldInfoCollection _infos;
		/// <summary>
		/// Height of the control when Initialize ran, recorded before any rows were added.
		/// </summary>
		private int _initialHeight;
		/// <summary>
		/// When false, only description fields get editors, and every other field is given its
		/// default in StoreToItem.
		/// </summary>
		private bool _isNew;
		/// <summary>
		/// Sum of all row heights and gaps, set by createAllControls. It stays 0 until Initialize
		/// runs.
		/// </summary>
		private int _minHeight;
		/// <summary>
		/// Cache for the one-line height. A value of 0 means it has not been measured yet.
		/// </summary>
		private int _oneLineHeight;
		private string _summary;
		/// <summary>
		/// Cache for the x position where editors start. A value of 0 means it has not been
		/// computed yet.
		/// </summary>
		private int _xStart;

		private IContainer components;

		#endregion Private variables

		#region Constructors

		public EditBugTrackerItemControl()
		{
			InitializeComponent();
		}
        
		#endregion Constructors

		#region Public

		/// <summary>
		/// The reported height is the laid-out content height, and the width comes from the base.
		/// Setting this property changes only the base value, so a set height is replaced by
		/// _minHeight when read.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				Size size = base.MinimumSize;
				return new Size(size.Width, _minHeight);
			}
			set
			{
				base.MinimumSize = value;
			}
		}

		/// <summary>
		/// Measures one time the height of an auto-sized single-line editor in this control's font,
		/// then caches it. A later change of Font does not update the cached value.
		/// </summary>
		private int oneLineHeight
		{
			get
			{
				if (_oneLineHeight <= 0)
				{
					CustomTextEdit.MyTextEdit edit = new CustomTextEdit.MyTextEdit
					                                 	{
					                                 		AutoSize = true,
					                                 		Font = (Font) Font.Clone()
					                                 	};

					_oneLineHeight = edit.Height;
				}

				return _oneLineHeight;
			}
		}

		/// <summary>
		/// Vertical gap between rows. For example, a one-line height of 20 gives 5 because of
		/// integer division.
		/// </summary>
		private int distanceHeight
		{
			get
			{
				return oneLineHeight/4;
			}
		}

		/// <summary>
		/// Space between the label column and the editor column. For example, a one-line height of
		/// 20 gives 10.
		/// </summary>
		private int distanceWidth
		{
			get
			{
				return oneLineHeight/2;
			}
		}

		/// <summary>
		/// Picks the visible label with the most characters, not the widest in pixels, and keeps
		/// the first one on a tie. It measures that label with the colon added and adds
		/// distanceWidth. _infos must be set before the first read, which happens during
		/// Initialize.
		/// </summary>
		private int xStart
		{
			get
			{
				if (_xStart <= 0)
				{
					string longestLabel = string.Empty;
					Font font = Font;

					foreach (ConfigureBugEnteringFieldInfo info in _infos)
					{
						if (info.IsVisible && !string.IsNullOrEmpty(info.Name))
						{
							if (info.Name.Length > longestLabel.Length)
							{
								longestLabel = info.Name;
							}
						}
					}

					Size textSize = TextRenderer.MeasureText(longestLabel + ":", font);
					_xStart = textSize.Width + distanceWidth;
				}

				return _xStart;
			}
		}

		public int InitialHeight
		{
			get
			{
				return _initialHeight;
			}
		}

		/// <summary>
		/// Must be called before Initialize, because the layout reads _infos and _attachments. The
		/// attachments must not be null, since they are walked here. Each attachment's Tag is set
		/// to true to mark it as kept, and setFieldValue later rewrites that mark.
		/// </summary>
		public void SetAdvancedSettings(bool isNew, Dictionary<string, string> advancedSettings, ConfigureBugEnteringFieldInfoCollection bugEnteringFieldInfos, string summary, string description, AttachmentCollection attachments)
		{
			_isNew = isNew;
			// A null settings dictionary is replaced by an empty one, so setFieldValue can always
			// write into it.
			_advancedSettings = (advancedSettings == null) ? new Dictionary<string, string>() : new Dictionary<string, string>(advancedSettings);
			_infos = bugEnteringFieldInfos;
			_summary = summary;
			_description = description;
			_attachments = attachments;

			foreach (Attachment attachment in attachments)
			{
				attachment.Tag = true;
			}
		}

		/// <summary>
		/// Returns a new copy each time, so callers cannot change the internal state through it.
		/// </summary>
		public Dictionary<string, string> GetAdvancedSettings()
		{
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

		public AttachmentCollection GetAttachments()
		{
			return _attachments;
		}

		/// <summary>
		/// Order matters here. Height is read before the old rows are cleared. Controls must exist
		/// with their Tag set before fillAllControls can find them. Calling Initialize again
		/// rebuilds the rows, but the cached one-line height and x start are reused.
		/// </summary>
		public void Initialize()
		{
			_initialHeight = Height;
			Controls.Clear();

			createAllControls();
			fillAllControls();
		}

		#endregion Public

		#region Private

		#region Large stuff

		/// <summary>
		/// Rows are stacked from the top in field order. Each row adds its own height plus one gap,
		/// so the result includes a gap after the last row. For example, with a one-line height of
		/// 20 and two rows of 1 and 3 lines, y goes 0, then 25, then 25+60+5 = 90, and 90 becomes
		/// the minimum height.
		/// </summary>
		private void createAllControls()
		{
			int currentY = 0;

			foreach (ConfigureBugEnteringFieldInfo info in _infos)
			{
				if (info.IsVisible)
				{
					// For existing items only description fields are editable. StoreToItem uses
					// this same test to tell which fields had an editor.
					if (_isNew || (info.FieldType == FieldType.Description))
					{
						int height = createOneControl(currentY, info);
						currentY += height + distanceHeight;
					}
				}
			}

			_minHeight = currentY;
		}

		/// <summary>
		/// Adds a label at x 0 and a matching editor at xStart. It returns the row height reserved
		/// from HeightInLines, not the editor's real height, so a field with 0 lines reserves no
		/// space.
		/// </summary>
		private int createOneControl(int offsetY, ConfigureBugEnteringFieldInfo info)
		{
			// Add the label
			string caption = string.Format("{0}:", info.Name ?? string.Empty);
			CustomLabelEdit.MyLabelControl label = new CustomLabelEdit.MyLabelControl
			                                       	{
			                                       		Text = caption, 
                                                        AutoSize = true, 
                                                        BackColor = Color.Transparent,
			                                       		Font = Font, 
                                                        Left = 0
			                                       	};
			// Centres the label within the first line of the row. For example, a one-line height
			// of 20 and a label height of 13 give an offset of 3, because 7/2 is rounded down.
			label.Top = offsetY + (oneLineHeight - label.Height)/2;
			Controls.Add(label);

			Control control;

			// Create the control
			switch (info.FieldType)
			{
				case FieldType.Summary:
				case FieldType.Description:
				case FieldType.FreeText:
				{
					// Multi-line fields get a wrapping memo with a vertical scroll bar. All other
					// text fields get a single-line editor.
					if (info.HeightInLines > 1)
					{
						CustomMemoEdit.MyMemoEdit memoEdit = new CustomMemoEdit.MyMemoEdit();
						// Text editors stay enabled and only become read-only. Other editor types
						// below are disabled when read-only.
						memoEdit.Properties.ReadOnly = info.IsReadOnly;
						memoEdit.Height = info.HeightInLines*oneLineHeight;
						memoEdit.Properties.AcceptsReturn = true;
						memoEdit.Properties.WordWrap = true;
						memoEdit.Properties.ScrollBars = ScrollBars.Vertical;
						// Every editor's change events call markAsModified, so the UI is updated
						// on each edit.
						memoEdit.TextChanged += delegate { markAsModified(); };
						control = memoEdit;
					}
					else
					{
						CustomTextEdit.MyTextEdit textEdit = new CustomTextEdit.MyTextEdit();
						textEdit.Properties.ReadOnly = info.IsReadOnly;
						textEdit.TextChanged += delegate { markAsModified(); };
						control = textEdit;
					}

					break;
				}

				case FieldType.IntValue:
				{
					NumericUpDown upDown = new NumericUpDown();
					upDown.Enabled = !info.IsReadOnly;
					// Allows the full int range, so that storeOneControl's cast to int stays
					// within range.
					upDown.Minimum = int.MinValue;
					upDown.Maximum = int.MaxValue;
					upDown.ValueChanged += delegate { markAsModified(); };
					control = upDown;
					break;
				}

				case FieldType.ExactSingleVal:
				{
					CustomComboBoxEdit.MyComboBoxEdit comboBoxEdit = new CustomComboBoxEdit.MyComboBoxEdit();
					comboBoxEdit.Enabled = !info.IsReadOnly;
					// With the text editor disabled, the user can only choose listed items. Item2
					// of each tuple is the stored value.
					comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
					comboBoxEdit.Properties.DropDownRows = 15;

					if (info.ListValues != null)
					{
						foreach (Collections.MyTuple<string, string> tuple in info.ListValuesClean)
						{
							comboBoxEdit.Properties.Items.Add(tuple);
						}
					}

					comboBoxEdit.TextChanged += delegate { markAsModified(); };
					comboBoxEdit.SelectedIndexChanged += delegate { markAsModified(); };
					control = comboBoxEdit;
					break;
				}

				case FieldType.MultipleVals:
				{
					DevExpress.XtraEditors.CheckedComboBoxEdit comboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
					comboBoxEdit.Enabled = !info.IsReadOnly;
					comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
					// Checked items are shown in the box with ';' between them, the same separator
					// that getFieldValue uses.
					comboBoxEdit.Properties.SeparatorChar = ';';
					comboBoxEdit.Properties.DropDownRows = 15;
					comboBoxEdit.Properties.SelectAllItemVisible = false;

					if (info.ListValues != null)
					{
						foreach (Collections.MyTuple<string, string> tuple in info.ListValuesClean)
						{
							comboBoxEdit.Properties.Items.Add(tuple);
						}
					}

					comboBoxEdit.TextChanged += delegate { markAsModified(); };
					comboBoxEdit.EditValueChanged += delegate { markAsModified(); };
					control = comboBoxEdit;
					break;
				}

				case FieldType.Attachment:
				{
					DevExpress.XtraEditors.CheckedComboBoxEdit comboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
					comboBoxEdit.Enabled = !info.IsReadOnly;
					comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
					comboBoxEdit.Properties.SeparatorChar = ';';
					comboBoxEdit.Properties.DropDownRows = 15;
					comboBoxEdit.Properties.SelectAllItemVisible = false;

					if (_attachments != null)
					{
						foreach (Attachment attachment in _attachments)
						{
							// Each attachment becomes an item whose display text is its readable
							// name and whose value is its ID as an invariant-culture string.
							// setFieldValue parses that string back to match attachments.
							comboBoxEdit.Properties.Items.Add(
								new Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, string>(attachment.UserReadableName, attachment.ID.ToString(CultureInfo.InvariantCulture)));
						}
					}

					comboBoxEdit.TextChanged += delegate { markAsModified(); };
					comboBoxEdit.EditValueChanged += delegate { markAsModified(); };
					control = comboBoxEdit;
					break;
				}

				case FieldType.Date:
				{
					DateTimePicker picker = new DateTimePicker();
					picker.Enabled = !info.IsReadOnly;
					picker.ShowCheckBox = true;
					picker.ValueChanged += delegate { markAsModified(); };
					control = picker;
					break;
				}

				// Any FieldType not handled above stops the layout with an exception.
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Add the remaining properties
			control.Top = offsetY;
			control.Left = xStart;
			// The editor spans from xStart to the right edge and is anchored to stretch when the
			// control is resized.
			control.Width = Width - xStart;
			// The Tag links the editor to its field for the later passes. Labels have no Tag, so
			// those passes skip them.
			control.Tag = info;
			control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(control);

			// Result
			return info.HeightInLines*oneLineHeight;
		}

		#endregion Large stuff

		#region Small stuff

		private void markAsModified()
		{
			UpdateUI();
		}

		/// <summary>
		/// Stops at the first required field that is not filled. The result is true when no editor
		/// holds a required field.
		/// </summary>
		public bool AreAllRequiredFieldsFilled()
		{
			foreach (Control control in Controls)
			{
				ConfigureBugEnteringFieldInfo info = control.Tag as ConfigureBugEnteringFieldInfo;

				if (info != null)
				{
					bool fill = isOneControlRequiredFilled(control, info);

					if (!fill)
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// A field that is not required always counts as filled. A required field counts as filled
		/// when its value differs from the field's configured empty value. Summary, description and
		/// attachment fields are compared with null instead.
		/// </summary>
		private bool isOneControlRequiredFilled(Control control, ConfigureBugEnteringFieldInfo info)
		{
			string defaultVal = getEffectiveEmptyValue(info);

			if (info.InputRequired)
			{
				switch (info.FieldType)
				{
                    case FieldType.IntValue:
                        NumericUpDown intControl = (NumericUpDown)control;
                        return (intControl.Value != ConvertHelper.ToInt32(defaultVal));

                    case FieldType.FreeText:
                        return !control.Text.IsEqualLazy(defaultVal);

                    case FieldType.Summary:
                        return !control.Text.IsEqualLazy(null);

                    case FieldType.Description:
                        return !control.Text.IsEqualLazy(null);

                    case FieldType.ExactSingleVal:
                        CustomComboBoxEdit.MyComboBoxEdit combo = (CustomComboBoxEdit.MyComboBoxEdit)control;
                        Collections.MyTuple<string, string> tuple = combo.SelectedItem as Collections.MyTuple<string, string>;
                        // When nothing is selected, null is compared with the empty value.
                        return !((tuple == null) ? null : tuple.Item2).IsEqualLazy(defaultVal);

                    case FieldType.MultipleVals:
						DevExpress.XtraEditors.CheckedComboBoxEdit d = (DevExpress.XtraEditors.CheckedComboBoxEdit)control;
						string fieldValue = getFieldValue(d);
						return !fieldValue.IsEqualLazy(defaultVal);

                    case FieldType.Attachment:
						DevExpress.XtraEditors.CheckedComboBoxEdit d2 = (DevExpress.XtraEditors.CheckedComboBoxEdit)control;
						string fieldValue2 = getFieldValue(d2);
                        return !fieldValue2.IsEqualLazy(null);

                    case FieldType.Date:
                        DateTimePicker picker = (DateTimePicker)control;
                        DateTime dueDay = ConvertHelper.ToDateTime(defaultVal);
                        // A date counts only when its checkbox is ticked and its value differs
                        // from the converted empty value.
                        return (picker.Checked && (picker.Value != dueDay));

                    default:
                        throw new ArgumentOutOfRangeException();
                }
			}

			return true;
		}

		/// <summary>
		/// Loads the effective default into each editor. Summary and description fields are filled
		/// from the strings passed in, not from defaults.
		/// </summary>
		private void fillOneControl(Control control, ConfigureBugEnteringFieldInfo info)
		{
			string defaultVal = getEffectiveDefaultValue(info);

			#region Switch...

			switch (info.FieldType)
			{
				case FieldType.IntValue:
				{
					NumericUpDown intControl = (NumericUpDown) control;
					intControl.Value = ConvertHelper.ToInt32(defaultVal);
					break;
				}

				case FieldType.FreeText:
				{
					control.Text = defaultVal;
					break;
				}

				case FieldType.Summary:
				{
					control.Text = _summary;
					break;
				}

				case FieldType.Description:
				{
					control.Text = _description;
					break;
				}

				case FieldType.ExactSingleVal:
				{
					CustomComboBoxEdit.MyComboBoxEdit combo = (CustomComboBoxEdit.MyComboBoxEdit) control;

					// With an empty default, no item is selected.
					if (!string.IsNullOrEmpty(defaultVal))
					{
						bool found = false;

						foreach (Collections.MyTuple<string, string> tuple in combo.Properties.Items)
						{
							// Matches a default to an item's value part (Item2) and ignores case.
							if (string.Compare(tuple.Item2, defaultVal, StringComparison.OrdinalIgnoreCase) == 0)
							{
								combo.SelectedItem = tuple;
								found = true;
								break;
							}
						}

						if (!found)
						{
							foreach (Collections.MyTuple<string, string> tuple in combo.Properties.Items)
							{
								if (string.Compare(tuple.Item2, defaultVal, StringComparison.OrdinalIgnoreCase) == 0)
								{
									combo.SelectedItem = tuple;
									break;
								}
							}
						}
					}

					break;
				}

				case FieldType.MultipleVals:
				{
					DevExpress.XtraEditors.CheckedComboBoxEdit d = (DevExpress.XtraEditors.CheckedComboBoxEdit) control;

					if (!string.IsNullOrEmpty(defaultVal))
					{
						// A default for a multi-value field lists one value per line. Each line
						// checks the item whose value part matches it, ignoring case.
						string[] split = defaultVal.Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);

						bool found;

						foreach (string s in split)
						{
							found = false;

							foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in d.Properties.Items)
							{
							   Collections.MyTuple<string, string> tuple = (Collections.MyTuple<string, string>)(object)item.Value;

								if (string.Compare(tuple.Item2, s, StringComparison.OrdinalIgnoreCase) == 0)
								{
									item.CheckState = CheckState.Checked;
									found = true;
									break;
								}
							}

							if (!found)
							{
								foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in d.Properties.Items)
								{
								   Collections.MyTuple<string, string> tuple = (Collections.MyTuple<string, string>)(object)item.Value;

									if (string.Compare(tuple.Item2, s, StringComparison.OrdinalIgnoreCase) == 0)
									{
										item.CheckState = CheckState.Checked;
										break;
									}
								}
							}
						}
					}

					break;
				}

				case FieldType.Attachment:
				{
					// The item list was built from _attachments, so this marks every current
					// attachment as checked at the start.
					DevExpress.XtraEditors.CheckedComboBoxEdit d = (DevExpress.XtraEditors.CheckedComboBoxEdit) control;

					if ((_attachments != null) && (_attachments.Count > 0))
					{
						foreach (Attachment attach in _attachments)
						{
							bool found = false;

							foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in d.Properties.Items)
							{
							   Collections.MyTuple<string, string> tuple = (Collections.MyTuple<string, string>)(object)item.Value;

								if (string.Compare(tuple.Item2, attach.ID.ToString(CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) == 0)
								{
									item.CheckState = CheckState.Checked;
									found = true;
									break;
								}
							}

							if (!found)
							{
								foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in d.Properties.Items)
								{
								   Collections.MyTuple<string, string> tuple = (Collections.MyTuple<string, string>)(object)item.Value;

									if (string.Compare(tuple.Item2, attach.ID.ToString(CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) == 0)
									{
										item.CheckState = CheckState.Checked;
										break;
									}
								}
							}
						}
					}

					break;
				}

				case FieldType.Date:
				{
					DateTimePicker picker = (DateTimePicker) control;
					DateTime dueDay = ConvertHelper.ToDateTime(defaultVal);

					// A value is assigned only when it lies strictly between the extremes. The
					// checkbox is ticked only when the default converts to something after
					// DateTime.MinValue.
					if ((dueDay > DateTime.MinValue) && (dueDay < DateTime.MaxValue))
					{
						picker.Value = dueDay;
					}

					picker.Checked = (dueDay > DateTime.MinValue);
					break;
				}

				default:
					throw new ArgumentOutOfRangeException();
			}

			#endregion Switch...
		}

		/// <summary>
		/// The field's own DefaultValue comes first. If that is null or empty, the first settings
		/// key that equals SymbolicName, ignoring case, is used, passed through
		/// BugTrackerHelper.CleanupValue. For example, an empty DefaultValue, SymbolicName
		/// "Priority" and a setting "priority" give the cleaned value of that setting. If no key
		/// matches, the empty DefaultValue is returned.
		/// </summary>
		private string getEffectiveDefaultValue(ConfigureBugEnteringFieldInfo info)
		{
			string retVal = info.DefaultValue;

			if (string.IsNullOrEmpty(retVal) && (_advancedSettings != null) && (_advancedSettings.Count > 0))
			{
				foreach (string key in _advancedSettings.Keys)
				{
					if (string.Compare(key, info.SymbolicName, StringComparison.OrdinalIgnoreCase) == 0)
					{
						retVal = BugTrackerHelper.CleanupValue(_advancedSettings[key]);
						break;
					}
				}
			}

			return retVal;
		}

		private string getEffectiveEmptyValue(ConfigureBugEnteringFieldInfo info)
		{
			string retVal = info.EmptyValue;

			return retVal;
		}

		/// <summary>
		/// Reads each editor's value as a string and passes it to setFieldValue.
		/// </summary>
		private void storeOneControl(Control control, ConfigureBugEnteringFieldInfo info)
		{
			string val;

			// Read the raw value
			switch (info.FieldType)
			{
				case FieldType.IntValue:
				{
					NumericUpDown upDown = (NumericUpDown) control;
					// The cast drops the decimal part. The result is formatted with the current
					// culture.
					val = Convert.ToString((int) upDown.Value);
					break;
				}
				case FieldType.FreeText:
				case FieldType.Description:
				case FieldType.Summary:
				{
					val = control.Text.Trim();
					break;
				}

				case FieldType.ExactSingleVal:
				{
					CustomComboBoxEdit.MyComboBoxEdit edit = (CustomComboBoxEdit.MyComboBoxEdit) control;
					Collections.MyTuple<string, string> tuple = (Collections.MyTuple<string, string>) edit.SelectedItem;

					if (tuple == null)
					{
						val = edit.Text.Trim();
					}
					else
					{
						// Prefers the value part of the selected tuple, then its display part,
						// then the typed text.
						val = tuple.Item2 ?? tuple.Item1;

						if (val == null)
						{
							val = edit.Text.Trim();
						}
					}

					break;
				}

				case FieldType.Attachment:
				case FieldType.MultipleVals:
				{
					DevExpress.XtraEditors.CheckedComboBoxEdit d = (DevExpress.XtraEditors.CheckedComboBoxEdit) control;
					val = getFieldValue(d);
					break;
				}

				case FieldType.Date:
				{
					DateTimePicker picker = (DateTimePicker) control;
					// A checked date is stored as a short date in the current culture. An
					// unchecked date is stored as an empty string.
					val = picker.Checked ? picker.Value.ToShortDateString() : string.Empty;
					break;
				}

				default:
					throw new ArgumentOutOfRangeException();
			}

			// Store
			setFieldValue(info, val);
		}

		/// <summary>
		/// Joins the value part of each checked item in list order, or the display part when the
		/// value is null. For example, if items 1, 2 and 3 exist and 1 and 3 are checked, the
		/// result is "1;3". If nothing is checked, the result is an empty string.
		/// </summary>
		private static string getFieldValue(DevExpress.XtraEditors.CheckedComboBoxEdit d)
		{
			List<string> checkedItems = new List<string>();

			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in d.Properties.Items)
			{
				if (item.CheckState == CheckState.Checked)
				{
				   Collections.MyTuple<string, string> tuple = (Collections.MyTuple<string, string>)(object)item.Value;
					checkedItems.Add(tuple.Item2 ?? tuple.Item1);
				}
			}

			return string.Join(";", checkedItems.ToArray());
		}

		/// <summary>
		/// Summary and description go to their fields, attachments change the attachment
		/// collection, and every other type is written to the settings copy under SymbolicName.
		/// </summary>
		private void setFieldValue(ConfigureBugEnteringFieldInfo info, string value)
		{
			switch (info.FieldType)
			{
				case FieldType.Summary:
					_summary = value;
					break;

				case FieldType.Description:
					_description = value;
					break;

				case FieldType.Attachment:
				{
					// Clears the kept mark on all attachments, then sets it again for each listed
					// ID. For example, with attachments 4, 7 and 9 and the value "4;9", attachment
					// 7 is removed from the collection.
					string[] ids = (value == null) ? new string[] {} : value.Split(new[] {";"}, StringSplitOptions.RemoveEmptyEntries);

					_attachments.ForEach(x => x.Tag = false);

					foreach (string id in ids)
					{
						int realId = ConvertHelper.ToInt32(id);

						_attachments.ForEach(x =>
						                     	{
						                     		if (x.ID == realId)
						                     		{
						                     			x.Tag = true;
						                     		}
						                     	});
					}

					// Ist im Tag false: Löschen
					_attachments.RemoveAll(x => !ConvertHelper.ToBoolean(x.Tag));

					break;
				}

				case FieldType.IntValue:
				case FieldType.FreeText:
				case FieldType.ExactSingleVal:
				case FieldType.MultipleVals:
				case FieldType.Date:
				{
					// Store
					_advancedSettings[info.SymbolicName] = value;
					break;
				}

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// First the values of the visible editors are stored, then every field without an editor
		/// gets its effective default, except an attachment field whose default is empty, which
		/// keeps all attachments. The second loop uses the same condition as
		/// createAllControls, so the two must stay in step.
		/// </summary>
		public void StoreToItem()
		{
			// First pass: only controls whose Tag holds a field, so labels are left out.
			foreach (Control control in Controls)
			{
				ConfigureBugEnteringFieldInfo info = control.Tag as ConfigureBugEnteringFieldInfo;

				if (info != null)
				{
					storeOneControl(control, info);
				}
			}

			// And now handle the ones that have no control
			foreach (ConfigureBugEnteringFieldInfo info in _infos)
			{
				if (info.IsVisible && (_isNew || (info.FieldType == FieldType.Description)))
				{
					// Sie wurden gerade eben schon behandelt
				}
				else
				{
					// Speichere entweder Default oder Nullwert, falls nicht gefüllt
					string effectiveDefaultValue = getEffectiveDefaultValue(info);

					if ((info.FieldType != FieldType.Attachment) || !string.IsNullOrEmpty(effectiveDefaultValue))
					{
						setFieldValue(info, effectiveDefaultValue);
					}
				}
			}
		}

		/// <summary>
		/// Depends on createAllControls having set each editor's Tag.
		/// </summary>
		private void fillAllControls()
		{
			foreach (Control control in Controls)
			{
				ConfigureBugEnteringFieldInfo info = control.Tag as ConfigureBugEnteringFieldInfo;

				if (info != null)
				{
					fillOneControl(control, info);
				}
			}
		}

		#endregion Small stuff
                
		#endregion Private

		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer container. The editors added to Controls are disposed by the base
		/// class.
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
		/// AutoScaleMode is None, so the pixel sizes measured from the font are used without
		/// scaling.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.None;
			Margin = new Padding(0);
			Name = "EditBugTrackerItemControl";
			ResumeLayout(false);
		}

		#endregion Component Designer generated code
	}
}

/*
 * Builds one labelled editor per field of an element's effective attribute style and writes the
 * edited text back to the element's attributes. Initialize records where the control sits in the
 * form and calls Fill, which discards any old editors and creates a check box for boolean fields,
 * a date editor for date fields, and a text or memo box for the rest, keeping each editor paired
 * with its attribute. Before saving, the owner calls ValidateControl and then Store, which writes
 * only the attributes whose text changed and then raises Stored. When there is nothing to show,
 * the group box is hidden once and the following control takes over its space.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomDateEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace SybeNix.Main.Attributes
{
    /// <summary>
    /// Edits the promoted fields of an element's attribute style inside the element's own form,
    /// one labelled editor per field. With no field to show, its group is taken out of the form.
    /// </summary>
    public class PromotedAttributesControl : ExtendedUserControlBase
    {
        private readonly TableLayoutPanel _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        /// <summary>
        /// Pairs each attribute with the editor that shows it, in the order the rows were built;
        /// Store and IsReadOnly walk this list.
        /// </summary>
        private readonly List<KeyValuePair<Attribute, Control>> _editors = new List<KeyValuePair<Attribute, Control>>();
        /// <summary>
        /// The control that is hidden when there is nothing to show: the group box passed to
        /// Initialize, or this control itself.
        /// </summary>
        private Control _groupBox;
        private Control _nextControl;
        private bool _hideWhenEmpty;
        private bool _includeNonPromotedFields;
        private bool _isReadOnly;

        public PromotedAttributesControl()
        {
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(_table);
        }

        /// <summary>
        /// Occurs after the edited values have been written, so that lists of the same
        /// attributes reload.
        /// </summary>
        public event EventHandler Stored;

        /// <summary>
        /// Occurs when the control has taken itself out of the form, having no field to show.
        /// </summary>
        public event EventHandler Hidden;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBObjectBase ItemToEdit { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                // Applies at once to the existing editors; editors built later by Fill read the
                // field instead.
                _editors.ForEach(editor => editor.Value.Enabled = !value);
            }
        }

        /// <summary>
        /// Shows the fields of the given element. The group box holds this control between
        /// previousControl and nextControl; when it is taken out, nextControl grows into its place.
        /// </summary>
        public void Initialize(Control groupBox, Control previousControl, Control nextControl, bool hideWhenEmpty = true,
            DBObjectBase contextObject = null, bool isReadOnly = false, bool includeNonPromotedFields = false,
            string additionalContexts = null)
        {
            // Without a group box, the control hides itself.
            _groupBox = groupBox ?? this;
            _nextControl = nextControl;
            _hideWhenEmpty = hideWhenEmpty;
            _includeNonPromotedFields = includeNonPromotedFields;
            // Set through the field rather than the property, because Fill builds the editors
            // right after with this setting anyway.
            _isReadOnly = isReadOnly;
            _table.AccessibleName = additionalContexts;
            if (previousControl != null)
            {
                // Places the group right after the previous control in tab order.
                _groupBox.TabIndex = previousControl.TabIndex + 1;
            }

            ItemToEdit = contextObject;
            Fill();
        }

        /// <summary>
        /// Rebuilds the editors for the fields of ItemToEdit's attribute style.
        /// </summary>
        public void Fill()
        {
            Clear();
            var item = ItemToEdit as IAttributeAware;
            var style = item?.EffectiveDefaulAttributeStyleForThisElement;
            // An element that is not IAttributeAware, or that has no style, gets no fields. Only
            // promoted fields are shown unless Initialize asked for all of them.
            var fields = DBObjectBase.IsNullOrEmpty(style)
                ? new AttributeStyleField[0]
                : style.Fields.Where(field => _includeNonPromotedFields || field.FieldInfo.IsPromoted).ToArray();

            if (fields.Length == 0)
            {
                // Because of the Visible check, repeated Fill calls hide the group and shift the
                // layout only once.
                if (_hideWhenEmpty && _groupBox != null && _groupBox.Visible)
                {
                    hide();
                }
                return;
            }

            _table.SuspendLayout();
            // There is one row per field. Labels and editors are added in turn, so each label
            // lands in the left column and its editor in the right.
            _table.RowCount = fields.Length;
            foreach (var field in fields)
            {
                // Every field yields an attribute object, which may not be stored yet; Store sets
                // its owner before saving it for the first time.
                var attribute = item.GetAttribute(field);
                var editor = createEditor(field.FieldInfo, attribute.Value);
                editor.Enabled = !_isReadOnly;
                _editors.Add(new KeyValuePair<Attribute, Control>(attribute, editor));
                _table.Controls.Add(new MyLabelControl { Text = field.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                _table.Controls.Add(editor);
            }
            _table.ResumeLayout();
        }

        public void Clear()
        {
            // Removes the rows and disposes the editors, so that Fill can start from an empty
            // table.
            _table.Controls.Clear();
            _editors.ForEach(editor => editor.Value.Dispose());
            _editors.Clear();
        }

        /// <summary>
        /// Takes over what is still being typed into an editor, before Store reads the editors.
        /// </summary>
        public void ValidateControl()
        {
            ValidateChildren();
        }

        /// <summary>
        /// Writes the changed values to the element's attributes.
        /// </summary>
        public void Store()
        {
            var changed = false;
            foreach (var editor in _editors)
            {
                var value = readValue(editor.Value);
                // A null stored value counts as empty, so an empty editor on an attribute that
                // never had a value writes nothing. The comparison is exact, so any difference in
                // spelling counts as a change.
                if (value != (editor.Key.Value ?? string.Empty))
                {
                    editor.Key.Value = value;
                    // An attribute not yet in the database gets the element as its owner before it
                    // is stored for the first time.
                    if (DBObjectBase.IsNullOrEmpty(editor.Key))
                    {
                        editor.Key.Object = (IAttributeAware)ItemToEdit;
                    }
                    editor.Key.Store();
                    changed = true;
                }
            }

            // Stored is raised at most once per call, and only when at least one attribute was
            // written.
            if (changed)
            {
                Stored?.Invoke(this, EventArgs.Empty);
            }
        }

        private void hide()
        {
            _groupBox.Visible = false;
            if (_nextControl != null)
            {
                // The next control moves up by the group's height and grows by the same amount, so
                // its bottom edge stays where it was. With a group 80 high, a control at top 200
                // with height 100 ends at top 120 with height 180, still reaching 300.
                _nextControl.Top -= _groupBox.Height;
                _nextControl.Height += _groupBox.Height;
            }
            Hidden?.Invoke(this, EventArgs.Empty);
        }

        private static Control createEditor(AttributeStyleFieldInfo info, string value)
        {
            if (info.NetType == typeof(bool))
            {
                bool isChecked;
                // A value that does not parse as a boolean gives an unchecked box; parsing ignores
                // case, so "true" and "True" both check it.
                return new MyCheckEdit { Checked = bool.TryParse(value, out isChecked) && isChecked, Text = string.Empty };
            }

            if (info.NetType == typeof(DateTime))
            {
                DateTime date;
                // Dates are parsed with the invariant culture, and an unreadable or empty value
                // leaves the editor empty.
                return new MyDateEdit
                {
                    Dock = DockStyle.Fill,
                    EditValue = DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? (object)date : null
                };
            }

            // Fields that allow Markdown get a taller multi-line box; all others get a single-line
            // text box.
            return info.AllowMarkdown
                ? new MyMemoEdit { Text = value, Dock = DockStyle.Fill, Height = 60 }
                : (Control)new MyTextEdit { Text = value, Dock = DockStyle.Fill };
        }

        private static string readValue(Control editor)
        {
            var checkEdit = editor as MyCheckEdit;
            if (checkEdit != null)
            {
                // Written with the invariant culture, so the stored text is "True" or "False"
                // whatever the user's language.
                return checkEdit.Checked.ToString(CultureInfo.InvariantCulture);
            }

            var dateEdit = editor as MyDateEdit;
            if (dateEdit != null)
            {
                // Dates are written in the sortable "s" pattern, from the year down to the
                // seconds, which createEditor can read back; an empty date editor writes an empty
                // string.
                return dateEdit.EditValue is DateTime ? dateEdit.DateTime.ToString("s", CultureInfo.InvariantCulture) : string.Empty;
            }

            return editor.Text ?? string.Empty;
        }
    }
}

// Stand-in for DevExpress XtraVerticalGrid: a property grid over PropertyGrid whose rows can be hidden, and its description panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid {
    public class PGridOptionsView {
        internal event EventHandler Changed;
        bool showRootCategories = true;
        public bool ShowRootCategories { get => showRootCategories; set { showRootCategories = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ShowButtons { get; set; } = true;
    }

    public class PGridOptionsBehavior {
        public bool ResizeHeaderPanel { get; set; } = true;
        public bool ResizeRowHeaders { get; set; } = true;
    }

    public class PGridAppearanceCollection {
        public AppearanceObject DisabledRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRow { get; } = new AppearanceObject();
        public AppearanceObject PressedRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Category { get; } = new AppearanceObject();
    }

    public class PropertyGridControl : PropertyGrid, ISupportInitialize {
        object selectedObject;

        public PropertyGridControl() {
            ToolbarVisible = false;
            HelpVisible = false;
            OptionsView.Changed += (s, e) => PropertySort = OptionsView.ShowRootCategories ? PropertySort.CategorizedAlphabetical : PropertySort.Alphabetical;
        }

        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
        /// <summary>
        /// The behaviour options and the appearances are only stored in this stub and never change
        /// the grid, unlike DevExpress.
        /// </summary>
        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public PGridAppearanceCollection Appearance { get; } = new PGridAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BorderStyles BorderStyle { get; set; }
        public VGridRows Rows { get; } = new VGridRows();
        /// <summary>
        /// FindFilterText is only stored; this stub never filters rows by it, unlike DevExpress.
        /// </summary>
        public string FindFilterText { get; set; }

        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;

        public new object SelectedObject {
            get => selectedObject;
            set { selectedObject = value; RetrieveFields(); }
        }

        /// <summary>Builds the rows from the browsable properties of the selected object, grouped by category.</summary>
        public void RetrieveFields() => RetrieveFields(true);

        /// <summary>
        /// forceRefresh is ignored in this stub, and the rows are always rebuilt.
        /// </summary>
        public void RetrieveFields(bool forceRefresh) {
            Rows.Clear();
            if (selectedObject != null) {
                foreach (var group in TypeDescriptor.GetProperties(selectedObject).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).GroupBy(p => p.Category ?? string.Empty)) {
                    var category = new CategoryRow { Grid = this };
                    category.Properties.Caption = group.Key;
                    foreach (var p in group) {
                        var row = new EditorRow { Grid = this, Name = p.Name };
                        row.Properties.Caption = p.DisplayName;
                        row.Properties.FieldName = p.Name;
                        row.Properties.Descriptor = p;
                        category.ChildRows.Add(row);
                        // In this stub a RepositoryItem set by a CustomRecordCellEdit handler is
                        // never used, while DevExpress edits the cell with it.
                        CustomRecordCellEdit?.Invoke(this, new GetCustomRowCellEditEventArgs(row));
                    }
                    Rows.Add(category);
                }
            }
            ShowRows();
        }

        internal void OnRowVisibilityChanged() => ShowRows();

        void ShowRows() {
            var hidden = Rows.Where(r => !r.Visible).SelectMany(r => r.ChildRows).Concat(Rows.SelectMany(r => r.ChildRows).Where(r => !r.Visible))
                .Select(r => r.Properties.FieldName).ToList();
            base.SelectedObject = selectedObject == null ? null : new FilteredObject(this, selectedObject, hidden);
        }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e) {
            base.OnPropertyValueChanged(e);
            var row = Rows.SelectMany(r => r.ChildRows).FirstOrDefault(r => r.Properties.FieldName == e.ChangedItem?.PropertyDescriptor?.Name);
            var args = new CellValueChangedEventArgs(row, e.ChangedItem?.Value);
            // CellValueChanging is raised here only after the value is set, just before
            // CellValueChanged and with the same arguments, unlike DevExpress, which raises it
            // while the editor value is still changing.
            CellValueChanging?.Invoke(this, args);
            CellValueChanged?.Invoke(this, args);
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The selected object less the properties of hidden rows.</summary>
        sealed class FilteredObject : CustomTypeDescriptor {
            readonly PropertyGridControl grid;
            readonly object target;
            readonly List<string> hidden;

            public FilteredObject(PropertyGridControl grid, object target, List<string> hidden) : base(TypeDescriptor.GetProvider(target).GetTypeDescriptor(target)) {
                this.grid = grid;
                this.target = target;
                this.hidden = hidden;
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
                new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>().Where(p => !hidden.Contains(p.Name))
                    .Select(p => (PropertyDescriptor)new RowDescriptor(grid, p)).ToArray());

            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);
            public override object GetPropertyOwner(PropertyDescriptor pd) => target;
        }

        /// <summary>
        /// A row's property. A value that reads back as a new object (not equal to the one set) is
        /// one the underlying grid neither shows nor reports, so the grid is refreshed and the
        /// change reported here.
        /// </summary>
        sealed class RowDescriptor : PropertyDescriptor {
            readonly PropertyGridControl grid;
            readonly PropertyDescriptor inner;

            public RowDescriptor(PropertyGridControl grid, PropertyDescriptor inner) : base(inner) {
                this.grid = grid;
                this.inner = inner;
            }

            public override Type ComponentType => inner.ComponentType;
            public override bool IsReadOnly => inner.IsReadOnly;
            public override Type PropertyType => inner.PropertyType;
            public override TypeConverter Converter => inner.Converter;
            public override object GetEditor(Type editorBaseType) => inner.GetEditor(editorBaseType);
            public override bool CanResetValue(object component) => inner.CanResetValue(component);
            public override object GetValue(object component) => inner.GetValue(component);
            public override void ResetValue(object component) => inner.ResetValue(component);
            public override bool ShouldSerializeValue(object component) => inner.ShouldSerializeValue(component);

            public override void SetValue(object component, object value) {
                var old = inner.GetValue(component);
                inner.SetValue(component, value);
                if (!Equals(inner.GetValue(component), value)) {
                    var item = grid.SelectedGridItem;
                    grid.BeginInvoke((Action)(() => { grid.OnPropertyValueChanged(new PropertyValueChangedEventArgs(item, old)); grid.Refresh(); }));
                }
            }
        }
    }

    public class PropertyDescriptionAppearances {
        public AppearanceObject Caption { get; } = new AppearanceObject();
        public AppearanceObject Description { get; } = new AppearanceObject();
    }

    /// <summary>Shows the name and description of the property selected in its grid.</summary>
    public class PropertyDescriptionControl : Control {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold) };
        readonly Label description = new Label { Dock = DockStyle.Fill };
        PropertyGridControl grid;

        public PropertyDescriptionControl() {
            Controls.Add(description);
            Controls.Add(caption);
        }

        public PropertyDescriptionAppearances Appearance { get; } = new PropertyDescriptionAppearances();

        public PropertyGridControl PropertyGrid {
            get => grid;
            set {
                if (grid != null) grid.SelectedGridItemChanged -= OnSelected;
                grid = value;
                if (grid != null) grid.SelectedGridItemChanged += OnSelected;
            }
        }

        void OnSelected(object sender, SelectedGridItemChangedEventArgs e) {
            caption.Text = e.NewSelection?.Label;
            description.Text = e.NewSelection?.PropertyDescriptor?.Description;
        }
    }
}

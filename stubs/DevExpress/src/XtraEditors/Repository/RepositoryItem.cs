// Stand-in for DevExpress XtraEditors.Repository: the settings of an editor (its Properties).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
    public class RepositoryItem : Component, ISupportInitialize {
        int initializing;
        bool readOnly;
        string accessibleName, accessibleDescription;

        public RepositoryItem() {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        internal BaseEdit OwnerEdit { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public string AccessibleName { get => accessibleName; set { accessibleName = value; OnPropertiesChanged(); } }
        public string AccessibleDescription { get => accessibleDescription; set { accessibleDescription = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public object Tag { get; set; }
        public string Name { get; set; }

        public virtual string GetDisplayText(object editValue) => DisplayFormat.GetDisplayText(editValue);

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);

        protected void OnPropertiesChanged() {
            if (initializing == 0) OwnerEdit?.ApplyProperties();
        }

        public void BeginInit() => initializing++;

        public void EndInit() {
            if (initializing > 0) initializing--;
            OnPropertiesChanged();
        }

        public void BeginUpdate() => BeginInit();
        public void EndUpdate() => EndInit();
    }

    public class RepositoryItemCollection : Collection<RepositoryItem> {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }
}

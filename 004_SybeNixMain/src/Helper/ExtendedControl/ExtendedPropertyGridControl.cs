/*
 * Combines a property grid and a description panel bound to that grid into one user control for
 * editing an object through its properties. Setting SelectedObject passes the object to the grid
 * and rebuilds the grid's rows. When the grid asks which editor to use for a row, properties
 * marked PasswordPropertyText(true) get a masked text editor. Each cell change the grid reports is
 * raised again to outside code as ExtendedPropertyGridCellValueChanged, with the field name and
 * the new value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using ExtendedControlsLibrary.Skinning.CustomPropertyGrid;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Helper.ExtendedControl
{
    public class ExtendedPropertyGridControl : ExtendedUserControlBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyPropertyGridControl propertyGridControl1;
        private MyPropertyDescriptionControl propertyDescriptionControl1;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyRepositoryItemTextEdit passwordEdit;

        public event EventHandler<ExtendedPropertyGridCellValueChangedEventArgs> ExtendedPropertyGridCellValueChanged;

        public ExtendedPropertyGridControl()
        {
            InitializeComponent();
            // Alternating row colors are set here, outside InitializeComponent, and are skipped
            // when DesignMode is true.
            if (!DesignMode)
            {
                propertyGridControl1.WantAlternatingRows = true;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject
        {
            get { return propertyGridControl1.SelectedObject; }
            set
            {
                propertyGridControl1.SelectedObject = value;
                // Asks the grid to rebuild its rows from the object that was just assigned.
                propertyGridControl1.RetrieveFields(true);
            }
        }

        public MyPropertyGridControl UnderlyingGrid
        {
            get { return propertyGridControl1; }
        }

        public bool ShowCategories
        {
            get
            {
                return propertyGridControl1.OptionsView.ShowRootCategories;
            }
            set
            {
                propertyGridControl1.OptionsView.ShowRootCategories = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object[] SelectedObjects
        {
            get { return propertyGridControl1.SelectedObjects; }
            set { propertyGridControl1.SelectedObjects = value; }
        }

        private void propertyGridControl1_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            var t = ((ExtendedControlsLibrary.Skinning.CustomPropertyGrid.MyPropertyGridControl)sender).SelectedObject;
            // Looks up the public members named by the row's field name on the selected object's
            // runtime type; if there is no selected object or no matching member, the row keeps
            // its default editor.
            MemberInfo[] members = t?.GetType().GetMember(e.Row.Properties.FieldName);
            if (members != null && members.Length > 0)
            {
                // Only the first member returned is checked, and the row switches to the masked
                // editor only when a PasswordPropertyText attribute has Password set to true.
                var passwordAttrib = (PasswordPropertyTextAttribute)Attribute.GetCustomAttribute(members[0], typeof(PasswordPropertyTextAttribute));
                if (passwordAttrib != null && passwordAttrib.Password)
                {
                    e.RepositoryItem = passwordEdit;
                }
            }
        }

        private void propertyGridControl1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Raised from the grid's CellValueChanging handler with the row's field name and
            // e.Value; when nothing is subscribed, the call does nothing.
            ExtendedPropertyGridCellValueChanged?.Invoke(this, new ExtendedPropertyGridCellValueChangedEventArgs(e.Row.Properties.FieldName, e.Value));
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGridControl1 = new MyPropertyGridControl();
            this.passwordEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyRepositoryItemTextEdit();
            this.propertyDescriptionControl1 = new MyPropertyDescriptionControl();
            ((ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((ISupportInitialize)(this.passwordEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.propertyGridControl1.Appearance.DisabledRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.DisabledRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.FocusedRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.HideSelectionRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.HideSelectionRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.ModifiedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.ModifiedRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.PressedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.PressedRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.ReadOnlyRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.ReadOnlyRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.RowHeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.propertyGridControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.propertyGridControl1.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGridControl1.Location = new Point(0, 0);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsBehavior.ResizeHeaderPanel = false;
            this.propertyGridControl1.OptionsBehavior.ResizeRowHeaders = false;
            this.propertyGridControl1.OptionsView.ShowButtons = false;
            this.propertyGridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.passwordEdit});
            this.propertyGridControl1.Size = new Size(150, 64);
            this.propertyGridControl1.TabIndex = 0;
            this.propertyGridControl1.CustomRecordCellEdit += new GetCustomRowCellEditEventHandler(this.propertyGridControl1_CustomRecordCellEdit);
            this.propertyGridControl1.CellValueChanging += new CellValueChangedEventHandler(this.propertyGridControl1_CellValueChanging);
            // 
            // passwordEdit
            // 
            this.passwordEdit.AutoHeight = false;
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.PasswordChar = '●';
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.propertyDescriptionControl1.Appearance.Caption.Options.UseTextOptions = true;
            this.propertyDescriptionControl1.Appearance.Caption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.propertyDescriptionControl1.Appearance.Description.Options.UseTextOptions = true;
            this.propertyDescriptionControl1.Appearance.Description.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.propertyDescriptionControl1.Appearance.Description.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.propertyDescriptionControl1.Location = new Point(0, 70);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridControl1;
            this.propertyDescriptionControl1.Size = new Size(150, 80);
            this.propertyDescriptionControl1.TabIndex = 1;
            this.propertyDescriptionControl1.TabStop = false;
            // 
            // ExtendedPropertyGridControl
            // 
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.propertyDescriptionControl1);
            this.Controls.Add(this.propertyGridControl1);
            this.Name = "ExtendedPropertyGridControl";
            ((ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((ISupportInitialize)(this.passwordEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Hosts a property grid with a linked description panel and passes selected objects through to the
 * grid. When the grid asks for a cell editor, the handler finds the row's field on the selected
 * object's type by reflection. If that member carries PasswordPropertyTextAttribute with Password
 * set, the handler swaps in a masked text editor that is registered on the grid. Setting
 * SelectedObject also asks the grid to rebuild its rows for the new object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using ExtendedControlsLibrary.Skinning.CustomPropertyGrid;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.UI.Helper.Base;
using System.Reflection;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;

namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    /// <summary>
    /// Extended Property Grid control
    /// </summary>
    [ToolboxItem(false)]
    public partial class ExtendedPropertyGridControl : ExtendedUserControlBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ExtendedPropertyGridControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                propertyGridControl1.WantAlternatingRows = true;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public object SelectedObject
        {
            get
            {
                return propertyGridControl1.SelectedObject;
            }
            set
            {
                propertyGridControl1.SelectedObject = value;

                // Rebuilds the grid's rows from the newly assigned object, so the rows follow its
                // members rather than the previous object's.
                propertyGridControl1.RetrieveFields(true);
            }
        }

        public object[] SelectedObjects
        {
            get
            {
                return propertyGridControl1.SelectedObjects;
            }
            // Unlike the SelectedObject setter, this one does not call RetrieveFields.
            set
            {
                propertyGridControl1.SelectedObjects = value;
            }
        }

        private void propertyGridControl1_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            MyPropertyGridControl control = (MyPropertyGridControl) sender;
            // Only the single SelectedObject is inspected. When it is null, no editor is swapped
            // and the grid keeps its default.
            object currentSelectedObject = control.SelectedObject;

            if (currentSelectedObject != null)
            {
                // GetMember can return several members with this name, and only the first is
                // checked. For example, a string property marked [PasswordPropertyText(true)] gets
                // passwordEdit, while [PasswordPropertyText(false)] keeps the default editor.
                MemberInfo[] prop = currentSelectedObject.GetType().GetMember(e.Row.Properties.FieldName);

                if (prop.Length > 0)
                {
                    Attribute att = Attribute.GetCustomAttribute(prop[0], typeof(PasswordPropertyTextAttribute));

                    if (att != null)
                    {
                        PasswordPropertyTextAttribute ppta = (PasswordPropertyTextAttribute)att;

                        if (ppta.Password)
                        {
                            e.RepositoryItem = passwordEdit;
                        }
                    }
                }
            }
        }
    }
}

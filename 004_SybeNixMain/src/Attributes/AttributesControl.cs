using System;
using System.Drawing;
using System.Windows.Forms;

using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.RuntimeWindowsMain.Code.UI;

using MainProperties = SybeNix.Main.Properties;
using SybeNix.Main.AppHost;
using SybeNix.AppVersion;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace SybeNix.Main.Attributes
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// This control allows the user to edit attributes of objects
	/// </summary>
	public partial class AttributesControl : SybeNix.Main.Helper.Base.ExtendedUserControlBase
	{
		#region CTOR

		public AttributesControl()
		{
			_allowNew = true;
			_allowEdit = true;
			InitializeComponent();
		}

		#endregion

		#region interface

		/// <summary>
		/// Get the number attributes set in this control.
		/// </summary>
		public int AttributeCount
		{
			get { return attributesGridView.RowCount; }
		}

		#region boolean parameter

		/// <summary>
		/// Gets or sets if the user is allowed to add new attributes
		/// </summary>
		public bool AllowNew
		{
			get
			{
				return _allowNew;
			}
			set
			{
				_allowNew = value;
				UpdateUI();
			}
		}

		/// <summary>
		/// Gets or sets if the user is allowed to edit attributes (and therefore delete them)
		/// </summary>
		public bool AllowEdit
		{
			get
			{
				return _allowEdit;
			}
			set
			{
				_allowEdit = value;
				UpdateUI();
			}
		}

		#endregion

		#region events

		/// <summary>
		/// Occurs before the user clicks on the New-button or right-clicks in an empty area and selects "New";
		/// </summary>
		public event EventHandler BeforeNew;
		private void OnBeforeNew(EventArgs args)
		{
			EventHandler temp = BeforeNew;
			if (temp != null)
			{
				temp(this, args);
			}
		}

		/// <summary>
		/// Will be raised everytime the attribute-count may be invalid (thus needs to be updated).
		/// </summary>
		public event EventHandler NeedUpdateAttachmentCount;
		private void OnNeedUpdateAttachmentCount(EventArgs args)
		{
			// The grid is filled only when someone listens, and before raising, so listeners
			// reading AttributeCount see loaded rows.
			if (NeedUpdateAttachmentCount != null)
			{
				checkAndInitialize();
				NeedUpdateAttachmentCount(this, args);
			}
		}

		/// <summary>
		/// Occurs after data has been successfully written (like after a new Testform has been written).
		/// </summary>
		public event EventHandler AfterNew;
		/// <summary>
		/// Triggers the AfterNew event if enabled.
		/// </summary>
		/// <param name="args"></param>
		private void OnAfterNew(EventArgs args)
		{
			// The count update is raised before AfterNew, so AfterNew handlers see the updated
			// count.
			OnNeedUpdateAttachmentCount(EventArgs.Empty);

			if (AfterNew != null)
			{
				AfterNew(this, args);
			}
		}

		/// <summary>
		/// Occurs after some promoted attributes have been edit, so this control must reload the attributes for the 
		/// current editing element.
		/// </summary>
		private void connectWithOther(PromotedAttributesControl promotedAttributesControl)
		{
			promotedAttributesControl.Stored += new EventHandler(promotedAttributesControl_Stored);
		}

		private void promotedAttributesControl_Stored(object sender, EventArgs e)
		{
			// Clearing the flag makes checkAndInitialize reload the grid with the values the
			// promoted control just stored.
			_initialized = false;
			checkAndInitialize();
		}

		#endregion

		public override void UpdateUI()
		{
			base.UpdateUI();

			bool baseObjectWritable = true;
			if (_elementToEdit != null)
			{
				baseObjectWritable = ControlsAreWritable(_elementToEdit);
			}

			// Edit needs exactly one selected row because buttonEdit_Click only uses the first
			// selected row.
			buttonEdit.Enabled = baseObjectWritable && AllowEdit && attributesGridView.GetSelectedDataRowCount() == 1;
			buttonNew.Enabled = baseObjectWritable && AllowNew && !DBObjectBase.IsNullOrEmpty(_elementToEdit);
			buttonDelete.Enabled = baseObjectWritable && AllowEdit && attributesGridView.GetSelectedDataRowCount() > 0;

			// only enable the delete-button when all selected attributes are attached locally
			if (buttonDelete.Enabled)
			{
				// inherited attributes?
				bool hasLocalAttributeSelected = false;
				foreach (int row in attributesGridView.GetSelectedRows())
				{
					// Delete stays enabled if at least one selected row belongs to this element;
					// for a Project every row counts. Inherited rows in the selection are skipped
					// in buttonDelete_Click.
					if (((Attribute)attributesGridView.GetRow(row)).ObjectHash == _attributeParent.Hash ||
						_attributeParent is Project)
					{
						hasLocalAttributeSelected = true;
						break;
					}
				}
				if (!hasLocalAttributeSelected)
				{
					buttonDelete.Enabled = false;
				}
			}
		}

		public void Initialize(IAttributeAware attributeParent, PromotedAttributesControl promotedAttributesControl, bool formSupportsPromotedAttributes)
		{
			// attributeParent must also be a DBObjectBase, or this cast throws.
			_elementToEdit = (DBObjectBase)attributeParent;
			_attributeParent = attributeParent;
			_formSupportsPromotedAttributes = formSupportsPromotedAttributes;

			// The grid is filled now if the control is visible, else later, by checkAndInitialize
			// when the control becomes visible or a count update is requested.
			attributesGridControl.DataSource = null;
			_initialized = false;
			if (!DesignMode && Visible)
			{
				checkAndInitialize();
			}

			_isInitializedFromExternal = true;
			UpdateUI();

			if (promotedAttributesControl != null)
			{
				connectWithOther(promotedAttributesControl);
			}
		}

		#endregion

		#region local rage from here

		#region logic

		#endregion

		#region visuals

		private void AttributesControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				UpdateUI();
			}
		}

		private void attributesListView_DoubleClick(object sender, EventArgs e)
		{
			// Refreshes the button states first, so the forwarded click matches the current
			// selection.
			UpdateUI();
			if (attributesGridView.GetSelectedDataRowCount() > 0)
			{
				buttonEdit.PerformClick();
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			// get the selected item
			Attribute attribute = (Attribute)attributesGridView.GetRow(attributesGridView.GetSelectedRows()[0]);

			// clone it
			Attribute clonedAttribute = (Attribute)attribute.Clone();

			// An attribute owned by another object is never changed in place. Editing it resets
			// its IDs and attaches it to this element, so the edit is stored for this element
			// rather than for the object it was inherited from.
			bool newAttributeHasToBeWritten = !(attribute.ObjectHash == _elementToEdit.Hash);

			using (var mf = new AttributeEditForm())
			{
				mf.Initialize(_elementToEdit, clonedAttribute);
				if (mf.ShowDialog(this) == DialogResult.OK)
				{
					// check if something has changed...
					if (!clonedAttribute.HasSameContent(attribute))
					{
						attribute.CopyFrom(clonedAttribute);

						// new or updated attribute?
						if (newAttributeHasToBeWritten)
						{
							attribute.ResetID();
							attribute.ResetUniqueID();
							attribute.Object = _attributeParent;
						}

						attribute.Store();
						refillGrid();
						UpdateUI();
					}
				}
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (MyMessageBox.Show(new MyMessageBoxInformation
			                      	{
			                      		Owner = this,
			                      		Text = MainProperties.Resources.SR_AttributesControl_buttonDeleteClick_DoYouReallyWantToDeleteTheSelectedAttributes,
			                      		Caption = string.Format("Test Management {0}", AppVersionInfo.Version.Major),
			                      		Buttons = MessageBoxButtons.YesNo,
			                      		Icon = MessageBoxIcon.Question,
			                      		DefaultButton = MessageBoxDefaultButton.Button2}.
			                      		SetButtonText(DialogResult.Yes, MainProperties.Resources.SR_Delete).
			                      		SetButtonText(DialogResult.No, MainProperties.Resources.SR_Cancel)
					) ==
				DialogResult.Yes)
			{
				// get the selected items
				// NOTE: it is important to use an array due to the deferred delete in the grid-view and the gc-nature 
				// in dotnet - deleting one attribute, refiling the grid, will foul up the record-pointer in 
				// foreach - so we have to create an array of attributes to delete.
				foreach (int i in attributesGridView.GetSelectedRows())
				{
					// get the source attribute
					Attribute attribute = (Attribute)attributesGridView.GetRow(i);

					// Only attributes attached directly to this element are deleted; selected
					// inherited rows are left as they are.
					if (attribute.ObjectID == _elementToEdit.ID)
					{
						attribute.Delete();
						// Forces the New menu to be rebuilt so that a deleted single-instance
						// field is offered again.
						_newContextMenuInitialized = false;
					}
				}
				refillGrid();
				UpdateUI();
			}
		}

		/// <summary>
		/// Is called when our control gets visible
		/// </summary>
		private void AttributesControl_VisibleChanged(object sender, EventArgs e)
		{
			if (!DesignMode && Visible)
			{
				checkAndInitialize();
				UpdateUI();
			}
		}

		private void checkAndInitialize()
		{
			if (!_initialized)
			{
				_initialized = true;
				refillGrid();
			}
		}

		private void refillGrid()
		{
			if (_attributeParent != null)
			{
				AttributeCollection attributes = _attributeParent.CumulatedEffectiveAttributes;
				if (attributes != null)
				{
					// The grid is bound to an array copy, so later changes show only after
					// refillGrid. A null collection leaves the previous rows in place.
					attributesGridControl.DataSource = attributes.ToArray();
				}
			}
		}

		private void newContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu is built once and rebuilt only after an add or delete clears the flag.
			if (!_newContextMenuInitialized)
			{
				using (WaitCursor wait = new WaitCursor(this))
				{
					_newContextMenuInitialized = true;

					newPopupMenu.ItemLinks.Clear();
					AttributeStyle attStyle = _attributeParent.EffectiveDefaulAttributeStyleForThisElement;
					// Without a style there is one "Standard" entry with no Tag, so the new
					// attribute gets no style field.
					if (DBObjectBase.IsNullOrEmpty(attStyle))
					{
						DevExpress.XtraBars.BarButtonItem defaultItem;
						defaultItem = new DevExpress.XtraBars.BarButtonItem();
						defaultItem.Caption = MainProperties.Resources.SR_AttributesControl_newContextMenuStripOpening_Standard;
						defaultItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(newContextMenuAdd_Click);
						newPopupMenu.ItemLinks.Add(defaultItem);
					}
					else
					{
						// as the attribute style may have changed, rebuild it everytime
						bool addedAtLeastOneItem = false;
						foreach (AttributeStyleField field in attStyle.Fields)
						{
							bool add;
							// Promoted fields are left out when the form already edits them in the
							// promoted attributes control.
							if (_formSupportsPromotedAttributes && field.FieldInfo.IsPromoted)
							{
								add = false;
							}
							else if (field.FieldInfo.AllowMultipleInstances)
							{
								add = true;
							}
							else
							{
								// other existing attributes?
								if (_attributeParent != null)
								{
									// A single-instance field is offered only if no attribute in
									// the list, inherited ones included, already uses it.
									AttributeCollection existing = _attributeParent.CumulatedEffectiveAttributes;

									add = true;
									foreach (Attribute att in existing)
									{
										if (att.AttributeStyleFieldID == field.ID)
										{
											add = false;
											break;
										}
									}
								}
								else
								{
									add = false;
								}
							}

							if (add)
							{
								DevExpress.XtraBars.BarButtonItem ts = new DevExpress.XtraBars.BarButtonItem();
								ts.Caption = field.Name;
								ts.Tag = field;
								ts.ItemClick += this.newContextMenuAdd_Click;
								newPopupMenu.ItemLinks.Add(ts);
								addedAtLeastOneItem = true;
							}
						}

						// no entries found? then x add an item "no entrys found"
						if (!addedAtLeastOneItem)
						{
							// A disabled placeholder so the menu is never empty.
							DevExpress.XtraBars.BarButtonItem noItemsFoundItem = new DevExpress.XtraBars.BarButtonItem();
							noItemsFoundItem.Caption = MainProperties.Resources.SR_AttributesControl_newContextMenuStripOpening_NoAttributesToAddLeft;
							noItemsFoundItem.Enabled = false;
							newPopupMenu.ItemLinks.Add(noItemsFoundItem);
						}
					}
				}
			}
		}

		private void newContextMenuAdd_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Attribute attribute;

			// create a new default type attribute or find this attribute field in the data base
			attribute = MainHost.Current.CurrentProject.AttributeManager.CreateNewAttribute();
			attribute.Parent = _attributeParent;

			var field = e.Item.Tag as AttributeStyleField;
			if (field != null)
			{
				attribute.AttributeStyleField = field;
			}

			using (AttributeEditForm mf = new AttributeEditForm())
			{
				mf.Initialize(_elementToEdit, attribute);
				if (mf.ShowDialog(this) == DialogResult.OK)
				{
					// BeforeNew is raised only after the dialog was confirmed, right before the
					// attribute is stored.
					OnBeforeNew(EventArgs.Empty);
					attribute.Store();
					refillGrid();
					UpdateUI();
					OnAfterNew(EventArgs.Empty);
					// The stored attribute may use up a single-instance field, so the menu must be
					// recomputed.
					_newContextMenuInitialized = false;
				}
			}
		}

		#region events of attributesGridView

		private void attributesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			UpdateUI();
		}

		private void attributesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			UpdateUI();
		}

		private void attributesGridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			if (!DesignMode && attributesGridView != null)
			{
				Attribute attribute = attributesGridView.GetRow(e.RowHandle) as Attribute;
				// Rows owned by another object are greyed. Rows that are not attributes, such as
				// group rows, keep the default colour.
				e.Appearance.ForeColor =
					attribute == null || attribute.ObjectHash == _elementToEdit.Hash
						? Color.Empty
						: Color.Gray;
			}
		}

		#endregion

		#region cached visual values

		#endregion

		#endregion

		#endregion region

		#region private members

		private bool _allowNew;
		private bool _allowEdit;

		private bool _initialized;
		private bool _isInitializedFromExternal;
		private bool _newContextMenuInitialized;

		/// <summary>
		/// Used to refill the grid-control - only valid during Initialize()
		/// </summary>
		private IAttributeAware _attributeParent;

		private DBObjectBase _elementToEdit;

		private bool _formSupportsPromotedAttributes;

		#endregion
	}
}

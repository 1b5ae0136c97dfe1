/*
 * Offers a drop-down for picking one attribute style of the current project, with a leading "none"
 * entry whose Tag is null. The list is filled lazily on the first read or write of SelectedStyle,
 * or again on demand through Refill, and the inner combo box's selection changes are passed on
 * through this control's own event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.UI.Attributes {

	///<summary>
	///Zeigt alle verwendbaren Attributstile an.
	///</summary>
	[Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design")]
	public class AttributeStyleSelectControl : SybeNix.Main.UI.Helper.Base.ExtendedUserControlBase {

		/// <summary>
		/// Set after the first lazy fill, so later reads and writes of SelectedStyle reuse the
		/// loaded list.
		/// </summary>
		private bool _filled;
		private IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit comboBox;

	
		public AttributeStyleSelectControl()
		{

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Liefert oder setzt den ausgewählten Attributstil.
		/// </summary>
		[Browsable(false)]
		public SybeNix.Runtime.Code.BusinessObjects.Attributes.AttributeStyle SelectedStyle {
			get
			{
				// In the designer, no project is loaded, so the list is never filled here.
				if (DesignMode) {
					return null;
				}

				ensureFilled();

				CbiWrapper2 cbi = (CbiWrapper2)comboBox.SelectedItem;
				if (cbi != null) {
					return cbi.Tag;
				}
				return null;
			}
			set
			{
				if (DesignMode) {
					return;
				}

				ensureFilled();
				// A null style selects index 0, the "none" entry.
				if (value == null) {
					comboBox.SelectedIndex = 0;
					return;
				}
				foreach (CbiWrapper2 cbi in comboBox.Properties.Items) {
					AttributeStyle cbiStyle = cbi.Tag;
					// Styles are matched by ID rather than by reference, and the "none" entry is
					// skipped because its Tag is null.
					if (cbiStyle != null && cbiStyle.ID == value.ID) {
						comboBox.SelectedItem = cbi;
						return;
					}
				}
				// An ID that is not in the list falls back to the "none" entry.
				comboBox.SelectedIndex = 0;
			}
		}

		
		

		public new event System.EventHandler SelectedIndexChanged; 


		private void ensureFilled()
		{
			if (!_filled) {
				fill();
				_filled = true;
			}
		}

		private void fill()
		{
			// The old position is kept across a refill: index 3 stays 3 if the new list has at
			// least 4 entries; otherwise nothing is selected (-1).
			int oldIndex = comboBox.SelectedIndex;
			comboBox.Properties.Items.Clear();

			ComboBoxItem cbi = new ComboBoxItem();
		
			CbiWrapper2 wrapper = new CbiWrapper2();
			wrapper.Text = Resources.SR_TestResultEditForm_UpdateUI_None;
			cbi.Value = wrapper;
			comboBox.Properties.Items.Add(cbi);


			List<AttributeStyle> allStyles = Host.Current.CurrentProject.AttributeManager.GetAllAttributeStyles();
			foreach (AttributeStyle style in allStyles) {

				cbi = new ComboBoxItem();
				
				wrapper = new CbiWrapper2();
				wrapper.Text = style.Name;
				wrapper.Tag = style;
				cbi.Value = wrapper;
				comboBox.Properties.Items.Add(cbi);
			}

			if (oldIndex < comboBox.Properties.Items.Count) {
				comboBox.SelectedIndex = oldIndex;
			} else {
				comboBox.SelectedIndex = -1;
			}
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// Raised with this control as the sender instead of the inner combo box.
			if (SelectedIndexChanged != null) {
				SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}


		///<summary>
		///Füllt die ComboBox neu mit den "bekannten" Attributstilen.
		///</summary>
		public void Refill() {
			// Reloads even if the list is already filled, without changing _filled.
			fill();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.comboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			((ISupportInitialize)(this.comboBox.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// comboBox
			//
			this.comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboBox.Location = new Point(0, 0);
			this.comboBox.Name = "comboBox";
			this.comboBox.Properties.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.comboBox.Properties.Appearance.Options.UseFont = true;
			this.comboBox.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)});
			this.comboBox.Properties.DropDownRows = 20;
			this.comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.comboBox.Size = new Size(150, 24);
			this.comboBox.TabIndex = 0;
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			//
			// AttributeStyleSelectControl
			//
			this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.comboBox);
			this.Name = "AttributeStyleSelectControl";
			this.Size = new Size(150, 24);
			((ISupportInitialize)(this.comboBox.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private class CbiWrapper2 {
			public string Text { private get; set; }
			public AttributeStyle Tag { get; set; }

			/// <summary>
			/// Supplies the text shown for each entry.
			/// </summary>
			public override string ToString() {
				return this.Text;
			}
		}
	}
}

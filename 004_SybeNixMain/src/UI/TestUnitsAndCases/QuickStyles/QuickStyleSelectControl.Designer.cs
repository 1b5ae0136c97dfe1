using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Extensions;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.Quicks;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System.Windows.Forms;

namespace SybeNix.Main.UI.TestUnitsAndCases.QuickStyles {
	[Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design")]
	public class QuickStyleSelectControl : ExtendedUserControlBase {
		private bool _filled;
		private bool _firstItemIsInherited;
		private IQuickStyleDefaultAware _quickStyleDefaultAware;
		private IContainer components;
		private MyComboBoxEdit comboBox;

		public QuickStyleSelectControl() {
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public QuickStyle SelectedStyle {
			get {
				if (DesignMode) {
					return null;
				}
				this.ensureFilled();
				CbiWrapper2 cbiWrapper = (CbiWrapper2)comboBox.SelectedItem;
				if (cbiWrapper != null) {
					return cbiWrapper.Tag;
				} else {
					return null;
				}
			}
			private set {
				if (!DesignMode) {
					this.ensureFilled();
					if (value == null) {
						comboBox.SelectedIndex = 0;
					} else {
						foreach (CbiWrapper2 wrapper3 in comboBox.Properties.Items) {
							QuickStyle style = wrapper3.Tag;
							if ((style != null) && (style.ID == value.ID)) {
								comboBox.SelectedItem = wrapper3;
								return;
							}
						}
						comboBox.SelectedIndex = 0;
					}
				}
			}
		}

		public void Initialize(IQuickStyleDefaultAware quickStyleDefaultAware, QuickStyle selectedStyle, bool firstItemIsInherited) {
			this._quickStyleDefaultAware = quickStyleDefaultAware;
			comboBox.Properties.Items.Clear();
			this._filled = false;
			this._firstItemIsInherited = firstItemIsInherited;
			this.SelectedStyle = selectedStyle;
		}

		private void ensureFilled() {
			if (!this._filled) {
				this.fill();
				this._filled = true;
			}
		}

		private void fill() {
			int selectedIndex = comboBox.SelectedIndex;
			comboBox.Properties.Items.Clear();
			var cbi = new ComboBoxItem();
			cbi.Value = new CbiWrapper2 { Text = String.Format("({0})", (this._firstItemIsInherited ? Resources.InheritFromParent : Resources.SR_TestResultEditForm_UpdateUI_None).Trim('(', ')')) };
			comboBox.Properties.Items.Add(cbi);
			foreach (QuickStyle quickStyle in Host.Current.CurrentProject.QuickManager.GetAllQuickStyles()) {
				cbi = new ComboBoxItem();
				cbi.Value = new CbiWrapper2 { Text = quickStyle.Name, Tag = quickStyle };
				comboBox.Properties.Items.Add(cbi);
			}
			if (selectedIndex < comboBox.Properties.Items.Count) {
				comboBox.SelectedIndex = selectedIndex;
			} else {
				comboBox.SelectedIndex = -1;
			}
		}

		public event EventHandler SelectedIndexChanged;

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.SelectedIndexChanged != null) {
				this.SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		public void Refill() {
			this.fill();
		}

		private void comboBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
			if (e.Button.Index == 1) {
				// RESET
				MyMessageBoxInformation mmd = new MyMessageBoxInformation();
				mmd.Owner = Form.ActiveForm;
				mmd.Text = Resources.ConfirmResetQuickStyleChildren;
				mmd.Caption = "SybeNix Management";
				mmd.Buttons = MessageBoxButtons.YesNo;
				mmd.Icon = MessageBoxIcon.Question;
				mmd.DefaultButton = MessageBoxDefaultButton.Button2;
				if (MyMessageBox.Show(mmd.SetButtonText(DialogResult.Yes,
					Resources.SR_Reset).
					SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
					BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
					parameters.Host = Host.Current;
					parameters.Worker = new System.ComponentModel.DoWorkEventHandler((p, e2) => {
						var ctrl = new QuickStyleResetController(Host.Current.CurrentProject);
						ctrl.ResetAllChildren(this._quickStyleDefaultAware);
					});
					parameters.CancellationMode = ProgressCancellationMode.NotCancelable;
					parameters.OwnerForm = this;
					parameters.ShowIfWorksLongerThan = TimeSpan.FromSeconds(3);
					using (new BackgroundWorkerLongProgressGui(parameters)) {
					}
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(QuickStyleSelectControl));
			SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
			this.comboBox = new MyComboBoxEdit();
			((ISupportInitialize)(this.comboBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBox
			// 
			resources.ApplyResources(this.comboBox, "comboBox");
			this.comboBox.Name = "comboBox";
			this.comboBox.Properties.AccessibleDescription = resources.GetString("comboBox.Properties.AccessibleDescription");
			this.comboBox.Properties.AccessibleName = resources.GetString("comboBox.Properties.AccessibleName");
			this.comboBox.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBox.Properties.Appearance.Font")));
			this.comboBox.Properties.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("comboBox.Properties.Appearance.GradientMode")));
			this.comboBox.Properties.Appearance.Image = ((Image)(resources.GetObject("comboBox.Properties.Appearance.Image")));
			this.comboBox.Properties.Appearance.Options.UseFont = true;
			this.comboBox.Properties.AutoHeight = ((bool)(resources.GetObject("comboBox.Properties.AutoHeight")));
			resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
			this.comboBox.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(((ButtonPredefines)(resources.GetObject("comboBox.Properties.Buttons")))),
				new EditorButton(((ButtonPredefines)(resources.GetObject("comboBox.Properties.Buttons1"))), resources.GetString("comboBox.Properties.Buttons2"), ((int)(resources.GetObject("comboBox.Properties.Buttons3"))), ((bool)(resources.GetObject("comboBox.Properties.Buttons4"))), ((bool)(resources.GetObject("comboBox.Properties.Buttons5"))), ((bool)(resources.GetObject("comboBox.Properties.Buttons6"))), ((ImageLocation)(resources.GetObject("comboBox.Properties.Buttons7"))), ((Image)(resources.GetObject("comboBox.Properties.Buttons8"))), new KeyShortcut(Keys.None), serializableAppearanceObject1, resources.GetString("comboBox.Properties.Buttons9"), resources.GetObject("comboBox.Properties.Buttons10"), ((SuperToolTip)(resources.GetObject("comboBox.Properties.Buttons11"))), ((bool)(resources.GetObject("comboBox.Properties.Buttons12"))))});
			this.comboBox.Properties.DropDownRows = 20;
			this.comboBox.Properties.NullValuePrompt = resources.GetString("comboBox.Properties.NullValuePrompt");
			this.comboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBox.Properties.NullValuePromptShowForEmptyValue")));
			this.comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
			this.comboBox.ButtonClick += new ButtonPressedEventHandler(this.comboBox_ButtonClick);
			// 
			// QuickStyleSelectControl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((Font)(resources.GetObject("QuickStyleSelectControl.Appearance.Font")));
			this.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("QuickStyleSelectControl.Appearance.GradientMode")));
			this.Appearance.Image = ((Image)(resources.GetObject("QuickStyleSelectControl.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.comboBox);
			this.Name = "QuickStyleSelectControl";
			((ISupportInitialize)(this.comboBox.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private class CbiWrapper2 {
			public string Text { private get; set; }
			public QuickStyle Tag { get; set; }

			public override string ToString() {
				return this.Text;
			}
		}
	}
}

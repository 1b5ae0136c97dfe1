/*
 * Shows a dropdown of the current project's attribute styles, with a leading "none" or "inherit
 * from parent" entry that maps to a null style. The list is built lazily on the first read or
 * write of SelectedStyle. Initialize clears it so the next access rebuilds it with the new
 * first-entry text. Refill rebuilds the list on demand and keeps the selected position when it
 * still fits. The combobox's second button asks for confirmation and then resets the children of
 * the object given to Initialize, running the reset under a long-progress GUI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Main.Helper.Progress;
using SybeNix.AppVersion;

namespace SybeNix.Main.Attributes
{
    [Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design")]
    public class AttributeStyleSelectControl : ExtendedUserControlBase
    {
        /// <summary>
        /// False until fill has run since the last Initialize; ensureFilled checks it so the
        /// project's style list is loaded once per initialization.
        /// </summary>
        private bool _filled;
        private bool _firstItemIsInherited;
        /// <summary>
        /// Kept from Initialize only so the reset button can pass it to ResetAllChildren.
        /// </summary>
        private IAttributeAware _quickStyleDefaultAware;
        private IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit comboBox;

        public AttributeStyleSelectControl()
        {
            InitializeComponent();
        }

        public event EventHandler SelectedIndexChanged;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AttributeStyle SelectedStyle
        {
            get
            {
                // fill reaches MainHost.Current.CurrentProject, so in the designer this returns
                // null before touching it.
                if (DesignMode)
                    return null;

                ensureFilled();

                var wrapper = (CbiWrapper)comboBox.SelectedItem;
                if (wrapper != null)
                    return wrapper.Tag;
                return null;
            }
            set
            {
                if (DesignMode)
                    return;

                ensureFilled();

                // Null selects index 0, the entry whose wrapper has no Tag, so reading back gives
                // null again.
                if (value == null)
                {
                    comboBox.SelectedIndex = 0;
                    return;
                }

                foreach (CbiWrapper item in comboBox.Properties.Items)
                {
                    AttributeStyle attributeStyle = item.Tag;

                    if (attributeStyle != null)
                    {
                        // Styles are matched by ID rather than by reference, so a style instance
                        // loaded separately still finds its entry.
                        if (attributeStyle.ID == value.ID)
                        {
                            comboBox.SelectedItem = item;
                            return;
                        }
                    }
                }

                // An unknown style falls back to the first entry, the same as null.
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The fields are set before SelectedStyle is assigned because that setter calls
        /// ensureFilled, and fill reads _firstItemIsInherited; resetting _filled forces that
        /// rebuild.
        /// </summary>
        public void Initialize(IAttributeAware quickStyleDefaultAware, AttributeStyle selectedStyle, bool firstItemIsInherited)
        {
            _quickStyleDefaultAware = quickStyleDefaultAware;
            comboBox.Properties.Items.Clear();
            _filled = false;
            _firstItemIsInherited = firstItemIsInherited;
            SelectedStyle = selectedStyle;
        }

        private void ensureFilled()
        {
            if (!_filled)
            {
                fill();
                _filled = true;
            }
        }

        /// <summary>
        /// Refill calls this directly without setting _filled, so a later ensureFilled still treats
        /// the list as filled only if it was filled before.
        /// </summary>
        private void fill()
        {
            int selectedIndex = comboBox.SelectedIndex;

            comboBox.Properties.Items.Clear();

            DevExpress.XtraEditors.Controls.ComboBoxItem cbItem;

            cbItem = new DevExpress.XtraEditors.Controls.ComboBoxItem()
            {
                Value = new CbiWrapper()
                {
                    Text = string.Format("({0})", (_firstItemIsInherited
                        ? Properties.Resources.InheritFromParent
                        : global::SybeNix.Main.Properties.Resources.SR_TestResultEditForm_UpdateUI_None).Trim('(', ')'))
                }
            };
            comboBox.Properties.Items.Add(cbItem);


            List<AttributeStyle> attributeStyles = global::SybeNix.Main.AppHost.MainHost.Current.CurrentProject.AttributeManager.GetAllAttributeStyles();

            foreach (AttributeStyle attributeStyle in attributeStyles)
            {
                cbItem = new DevExpress.XtraEditors.Controls.ComboBoxItem()
                {
                    Value = new CbiWrapper()
                    {
                        Text = attributeStyle.Name,
                        Tag = attributeStyle
                    }
                };
                comboBox.Properties.Items.Add(cbItem);
            }

            // The old index is reused only while it still exists: with index 3 and only two styles
            // left (three items), the selection becomes -1.
            if (selectedIndex < comboBox.Properties.Items.Count)
                comboBox.SelectedIndex = selectedIndex;
            else
                comboBox.SelectedIndex = -1;
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-raised with this control as sender so listeners need not know the inner combobox.
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        public void Refill()
        {
            fill();
        }

        private void comboBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second editor button added in InitializeComponent; index 0 is the
            // first button built from resources.
            if (e.Button.Index == 1)
            {
                // No is the default button, so pressing Enter cancels the reset.
                if (ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation()
                {
                    Owner = Form.ActiveForm,
                    Text = Properties.Resources.ConfirmResetAttributeStyleChildren,
                    Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, Properties.Resources.SR_Reset)
                .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)) == DialogResult.Yes)
                {
                    BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();

                    parameters.Worker = (obj, args) =>
                    {
                        new AttributeStyleResetController(MainHost.Current.CurrentProject).ResetAllChildren(_quickStyleDefaultAware);
                    };

                    // The reset cannot be cancelled partway, and the progress window appears only
                    // if the work outlasts the default delay.
                    parameters.CancellationMode = ProgressCancellationMode.NotCancelable;
                    parameters.OwnerForm = this;
                    parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;

                    // All work is described by the parameters given to the constructor; the empty
                    // using body only makes sure the progress object is disposed.
                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the combobox from localized resources, adds the two editor buttons, disables text
        /// entry so only list items can be picked, and wires the selection and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AttributeStyleSelectControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.comboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            ((ISupportInitialize)(this.comboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            resources.ApplyResources(this.comboBox, "comboBox");
            this.comboBox.Name = "comboBox";
            this.comboBox.Properties.AccessibleDescription = resources.GetString("comboBox.Properties.AccessibleDescription");
            this.comboBox.Properties.AccessibleName = resources.GetString("comboBox.Properties.AccessibleName");
            this.comboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBox.Properties.Appearance.Font")));
            this.comboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("comboBox.Properties.Appearance.GradientMode")));
            this.comboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("comboBox.Properties.Appearance.Image")));
            this.comboBox.Properties.Appearance.Options.UseFont = true;
            this.comboBox.Properties.AutoHeight = ((bool)(resources.GetObject("comboBox.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            this.comboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBox.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    ((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBox.Properties.Buttons1"))),
                    resources.GetString("comboBox.Properties.Buttons2"),
                    ((int)(resources.GetObject("comboBox.Properties.Buttons3"))),
                    ((bool)(resources.GetObject("comboBox.Properties.Buttons4"))),
                    ((bool)(resources.GetObject("comboBox.Properties.Buttons5"))),
                    ((bool)(resources.GetObject("comboBox.Properties.Buttons6"))),
                    ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("comboBox.Properties.Buttons7"))),
                    ((System.Drawing.Image)(resources.GetObject("comboBox.Properties.Buttons8"))),
                    new DevExpress.Utils.KeyShortcut(Keys.None),
                    serializableAppearanceObject1,
                    resources.GetString("comboBox.Properties.Buttons9"),
                    resources.GetObject("comboBox.Properties.Buttons10"),
                    ((DevExpress.Utils.SuperToolTip)(resources.GetObject("comboBox.Properties.Buttons11"))),
                    ((bool)(resources.GetObject("comboBox.Properties.Buttons12"))))});
            this.comboBox.Properties.DropDownRows = 20;
            this.comboBox.Properties.NullValuePrompt = resources.GetString("comboBox.Properties.NullValuePrompt");
            this.comboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBox_ButtonClick);
            // 
            // AttributeStyleSelectControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributeStyleSelectControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttributeStyleSelectControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttributeStyleSelectControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.comboBox);
            this.Name = "AttributeStyleSelectControl";
            ((ISupportInitialize)(this.comboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Text is shown through ToString, while Tag carries the style; Tag stays null for the
        /// leading entry.
        /// </summary>
        private class CbiWrapper
        {
            public string Text { private get; set; }
                        
            public AttributeStyle Tag { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}

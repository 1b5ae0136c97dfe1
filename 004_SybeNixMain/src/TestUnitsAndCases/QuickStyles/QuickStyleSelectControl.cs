/*
 * A WinForms user control around a combo box that lets the user pick one of the current project's
 * quick styles, with a leading placeholder entry that stands for "inherited" or "none". Items load
 * lazily: Initialize clears the list and the loaded flag, and then sets SelectedStyle, whose
 * setter calls ensureFilled, which runs fill once. Changes to the combo box selection are passed
 * on as this control's own SelectedIndexChanged event. A second editor button asks for
 * confirmation and then resets all children of the style owner passed to Initialize, behind a
 * progress dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;

namespace SybeNix.Main.TestUnitsAndCases.QuickStyles
{
    [Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design")]
    public class QuickStyleSelectControl : ExtendedUserControlBase
    {

        /// <summary>
        /// True once fill has run since the last Initialize; Initialize clears it so that the next
        /// access reloads the items.
        /// </summary>
        private bool _filled;
        /// <summary>
        /// Picks the placeholder text: the inherit-from-parent resource when true, the none
        /// resource when false.
        /// </summary>
        private bool _firstItemIsInherited;
        private IQuickStyleDefaultAware _quickStyleDefaultAware;
        private IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit comboBox;

        public QuickStyleSelectControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public QuickStyle SelectedStyle
        {
            get
            {
                // In the designer this returns before ensureFilled, so fill never reads the
                // current project at design time.
                if (DesignMode)
                    return null;

                ensureFilled();

                var cbi = (CbiWrapper2)comboBox.SelectedItem;
                // The placeholder entry has no Tag, so selecting it yields null.
                if (cbi != null)
                    return cbi.Tag;
                return null;
            }
            private set
            {
                if (DesignMode)
                    return;

                ensureFilled();

                // A null style selects index 0, which fill always fills with the placeholder.
                if (null == value)
                {
                    comboBox.SelectedIndex = 0;
                    return;
                }

                // Styles are matched by ID rather than by reference, so another instance of the
                // same style still matches; an unknown ID falls back to the placeholder.
                foreach (CbiWrapper2 cbi in comboBox.Properties.Items)
                {
                    var t = cbi.Tag;
                    if (t != null && t.ID == value.ID)
                    {
                        comboBox.SelectedItem = cbi;
                        return;
                    }
                }
                comboBox.SelectedIndex = 0;
            }
        }
        public event EventHandler SelectedIndexChanged;

        /// <param name="selectedStyle">Style that is currently displayed</param>
        /// <param name="firstItemIsInherited">If <c>TRUE</c> a value different from <c>NULL</c> is shown; otherwise <c>NULL</c></param>
        public void Initialize(IQuickStyleDefaultAware quickStyleDefaultAware,
            QuickStyle selectedStyle, bool firstItemIsInherited)
        {
            _quickStyleDefaultAware = quickStyleDefaultAware;
            comboBox.Properties.Items.Clear();

            // The flag is cleared before SelectedStyle is set, so the setter's ensureFilled
            // rebuilds the list with the new placeholder mode.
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

        private void fill()
        {
            // Keeps the current index across the rebuild; if the list shrank, for example from an
            // old index of 5 down to 3 items, the selection becomes -1.
            var oldIndex = comboBox.SelectedIndex;
            comboBox.Properties.Items.Clear();

            DevExpress.XtraEditors.Controls.ComboBoxItem cbi;
            // The resource text is trimmed of parentheses before it is wrapped, so "(None)" and
            // "None" both show as "(None)".
            cbi = new DevExpress.XtraEditors.Controls.ComboBoxItem
            {
                Value = new CbiWrapper2
                {
                    Text = string.Format("({0})",
                        (_firstItemIsInherited
                        ? Resources.InheritFromParent
                        : Resources.SR_TestResultEditForm_UpdateUI_None)
                        .Trim('(', ')')
                    )
                }
            };
            comboBox.Properties.Items.Add(cbi);

            // Adds one entry per style, in the order the quick manager returns them, after the
            // placeholder.
            foreach (var x in MainHost.Current.CurrentProject.QuickManager.GetAllQuickStyles())
            {
                cbi = new DevExpress.XtraEditors.Controls.ComboBoxItem
                {
                    Value = new CbiWrapper2
                    {
                        Text = x.Name,
                        Tag = x,
                    }
                };
                comboBox.Properties.Items.Add(cbi);
            }

            if (oldIndex < comboBox.Properties.Items.Count)
                comboBox.SelectedIndex = oldIndex;
            else
                comboBox.SelectedIndex = -1;
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the list even when it is already filled and keeps the current index; _filled is
        /// left unchanged.
        /// </summary>
        public void Refill()
        {
            fill();
        }
        private void comboBox_ButtonClick(object sender,
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second button added in InitializeComponent, after the first editor
            // button at index 0.
            if (1 == e.Button.Index) // reset
            {
                // The default button is No, so pressing Enter does not start the reset.
                var answer = MyMessageBox.Show(
                    new MyMessageBoxInformation
                    {
                        Owner = Form.ActiveForm,
                        Text = SybeNix.Main.Properties.Resources.ConfirmResetQuickStyleChildren,
                        Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }
                    .SetButtonText(DialogResult.Yes, SybeNix.Main.Properties.Resources.SR_Reset)
                    .SetButtonText(DialogResult.No, SybeNix.Main.Properties.Resources.SR_Cancel));

                if (DialogResult.Yes == answer)
                {
                    // The using statement only bounds the lifetime of the progress object, whose
                    // worker resets the children; its body is empty.
                    using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
                    {
                        Worker = (x, y) => new QuickStyleResetController(SybeNix.Main.AppHost.MainHost.Current.CurrentProject)
                            .ResetAllChildren(_quickStyleDefaultAware),
                        CancellationMode = ProgressCancellationMode.NotCancelable,
                        OwnerForm = this,
                        ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    }))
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

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(QuickStyleSelectControl));
            var serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            comboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            ((ISupportInitialize)comboBox.Properties).BeginInit();
            SuspendLayout();

            resources.ApplyResources(comboBox, "comboBox");
            comboBox.Name = "comboBox";
            comboBox.Properties.AccessibleDescription = resources.GetString("comboBox.Properties.AccessibleDescription");
            comboBox.Properties.AccessibleName = resources.GetString("comboBox.Properties.AccessibleName");
            comboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBox.Properties.Appearance.Font");
            comboBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("comboBox.Properties.Appearance.GradientMode");
            comboBox.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("comboBox.Properties.Appearance.Image");
            comboBox.Properties.Appearance.Options.UseFont = true;
            comboBox.Properties.AutoHeight = (bool)resources.GetObject("comboBox.Properties.AutoHeight");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            comboBox.Properties.Buttons.AddRange(new[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBox.Properties.Buttons")),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBox.Properties.Buttons1"),
                    resources.GetString("comboBox.Properties.Buttons2"),
                    (int)resources.GetObject("comboBox.Properties.Buttons3"),
                    (bool)resources.GetObject("comboBox.Properties.Buttons4"),
                    (bool)resources.GetObject("comboBox.Properties.Buttons5"),
                    (bool)resources.GetObject("comboBox.Properties.Buttons6"),
                    (DevExpress.XtraEditors.ImageLocation)resources.GetObject("comboBox.Properties.Buttons7"),
                    (System.Drawing.Image)resources.GetObject("comboBox.Properties.Buttons8"),
                    new DevExpress.Utils.KeyShortcut(Keys.None),
                    serializableAppearanceObject1,
                    resources.GetString("comboBox.Properties.Buttons9"),
                    resources.GetObject("comboBox.Properties.Buttons10"),
                    (DevExpress.Utils.SuperToolTip)resources.GetObject("comboBox.Properties.Buttons11"),
                    (bool)resources.GetObject("comboBox.Properties.Buttons12"))
            });
            comboBox.Properties.DropDownRows = 20;
            comboBox.Properties.NullValuePrompt = resources.GetString("comboBox.Properties.NullValuePrompt");
            comboBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("comboBox.Properties.NullValuePromptShowForEmptyValue");
            comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBox.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            comboBox.ButtonClick += comboBox_ButtonClick;

            resources.ApplyResources(this, "$this");
            Appearance.Font = (System.Drawing.Font)resources.GetObject("QuickStyleSelectControl.Appearance.Font");
            Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("QuickStyleSelectControl.Appearance.GradientMode");
            Appearance.Image = (System.Drawing.Image)resources.GetObject("QuickStyleSelectControl.Appearance.Image");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(comboBox);
            Name = "QuickStyleSelectControl";
            ((ISupportInitialize)comboBox.Properties).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Combo box entry whose ToString gives the shown text; Tag holds the style and is null for
        /// the placeholder, and Text can only be read through ToString.
        /// </summary>
        class CbiWrapper2
        {
            public string Text { private get; set; }
            public QuickStyle Tag { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}

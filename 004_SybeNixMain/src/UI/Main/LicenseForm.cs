/*
 * Dialog for entering a license key, checking it as it is typed and storing it. Every text change
 * runs UpdateUI, which asks LicensingManager.Current whether the trimmed key grants the SybeNix
 * code. UpdateUI enables OK only when it does and shows the license text, plus a seat count, in
 * versionLabel. Load fills the box from the stored key so the first view shows the current
 * license. OK passes the key to SetLicense, and closing the form saves its window state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.Licensing;


namespace SybeNix.Main.UI.Main
{
    public class LicenseForm : ExtendedFormBase
    {
        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl versionLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label7;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit licenseNoTextBox;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRequestLicense;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel3;

        public override void UpdateUI()
        {
            base.UpdateUI();
            // The key is trimmed in each call, so pasted keys with surrounding spaces still match.
            buttonOK.Enabled = LicensingManager.Current.HasLicenseCode(
                LicenseCodes.SybeNix, LicensingManager.Current.FixLicenseName, licenseNoTextBox.Text.Trim());

            var licStr = LicensingManager.Current.GetLicenseText(LicensingManager.Current.FixLicenseName,
                licenseNoTextBox.Text.Trim());

            if (buttonOK.Enabled)
            {
                var cnt = LicensingManager.Current.GetLicenseCount(LicensingManager.Current.FixLicenseName,
                    licenseNoTextBox.Text.Trim());
                // With a count of 0 or less, only the license text is shown. With a count of 3 the
                // label reads "text, 3 " plus the plural resource. With a count of 1 it uses the
                // singular resource.
                if (cnt <= 0)
                {
                    versionLabel.Text = licStr;
                }
                else
                {
                    versionLabel.Text = String.Format("{0}, {1} {2}", licStr, cnt,
                        cnt == 1
                            ? Resources.SR_LicenseForm_UpdateUI_License
                            : Resources.SR_LicenseForm_UpdateUI_Licenses);
                }
            }
            else
            {
                // An invalid key still shows whatever GetLicenseText returns for it.
                versionLabel.Text = licStr;
            }
        }

        public LicenseForm()
        {
            InitializeComponent();
        }

        private void licenseForm_Load(object sender, EventArgs e)
        {
            CenterToParent();

            // Setting Text raises TextChanged only if the value differs. The explicit UpdateUI
            // call below covers an empty stored key.
            licenseNoTextBox.Text = LicensingManager.Current.LicenseKey;
            UpdateUI();
        }

        private void licenseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult.OK closes the dialog after this handler stores the key.
            LicensingManager.Current.SetLicense(LicensingManager.Current.FixLicenseName, licenseNoTextBox.Text.Trim());
        }

        private void licenseNoTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonRequestLicense_Click(object sender, EventArgs e)
        {
            MainHost.Current.ExecuteOnlineCommand("BuyLicenseInOnlineShop");
        }

        /// <summary>
        /// The designer container is released only on an explicit Dispose, not from the finalizer.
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
        /// Texts, fonts and positions come from the form's resource file. BeginInit/SuspendLayout
        /// must pair with the EndInit/ResumeLayout calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            versionLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            label7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            licenseNoTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            buttonRequestLicense = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            panel3 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)licenseNoTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panel3).BeginInit();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = (Font)resources.GetObject("buttonOK.Appearance.Font");
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = (Font)resources.GetObject("buttonCancel.Appearance.Font");
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // versionLabel
            // 
            resources.ApplyResources(versionLabel, "versionLabel");
            versionLabel.Appearance.Font = (Font)resources.GetObject("versionLabel.Appearance.Font");
            versionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            versionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            versionLabel.AutoEllipsis = true;
            versionLabel.Name = "versionLabel";
            // 
            // label7
            // 
            label7.Appearance.Font = (Font)resources.GetObject("label7.Appearance.Font");
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label6
            // 
            label6.Appearance.Font = (Font)resources.GetObject("label6.Appearance.Font");
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // licenseNoTextBox
            // 
            resources.ApplyResources(licenseNoTextBox, "licenseNoTextBox");
            licenseNoTextBox.Bold = false;
            licenseNoTextBox.CueText = null;
            licenseNoTextBox.Name = "licenseNoTextBox";
            licenseNoTextBox.Properties.Appearance.Font = (Font)resources.GetObject("licenseNoTextBox.Properties.Appearance.Font");
            licenseNoTextBox.Properties.Appearance.Options.UseFont = true;
            licenseNoTextBox.Properties.NullValuePrompt = resources.GetString("licenseNoTextBox.Properties.NullValuePrompt");
            licenseNoTextBox.TextChanged += licenseNoTextBox_TextChanged;
            // 
            // buttonRequestLicense
            // 
            resources.ApplyResources(buttonRequestLicense, "buttonRequestLicense");
            buttonRequestLicense.Appearance.Font = (Font)resources.GetObject("buttonRequestLicense.Appearance.Font");
            buttonRequestLicense.Appearance.Options.UseFont = true;
            buttonRequestLicense.Name = "buttonRequestLicense";
            buttonRequestLicense.WantDrawFocusRectangle = true;
            buttonRequestLicense.Click += buttonRequestLicense_Click;
            // 
            // panel3
            // 
            panel3.Appearance.BackColor = (Color)resources.GetObject("panel3.Appearance.BackColor");
            panel3.Appearance.Options.UseBackColor = true;
            panel3.BorderStyle = BorderStyles.NoBorder;
            panel3.Controls.Add(versionLabel);
            panel3.Controls.Add(buttonRequestLicense);
            panel3.Controls.Add(label7);
            panel3.Controls.Add(buttonCancel);
            panel3.Controls.Add(label6);
            panel3.Controls.Add(licenseNoTextBox);
            panel3.Controls.Add(buttonOK);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // LicenseForm
            // 
            AcceptButton = buttonOK;
            Appearance.Font = (Font)resources.GetObject("LicenseForm.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panel3);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LicenseForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += licenseForm_FormClosing;
            Load += licenseForm_Load;
            ((System.ComponentModel.ISupportInitialize)licenseNoTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panel3).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
        }
    }
}

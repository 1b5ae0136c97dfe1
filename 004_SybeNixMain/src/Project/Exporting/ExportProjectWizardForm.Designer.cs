using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Skinning.CustomButtonEdit;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomGroup;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Skinning.CustomWizard;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SybeNix.Main.Project.Exporting
{
    public partial class ExportProjectWizardForm
    {
        private IContainer components;
        private PopupMenu optionsPopupMenu;
        private BarButtonItem detailedErrorsButton;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BackgroundWorker progressBackgroundWorker;
        private NoHeaderWizardControl wizardControl;
        private WelcomeWizardPage welcomeWizardPage;
        private MyButtonEdit destinationFolderPathTextBox;
        private MyLabelControl labelControl3;
        private CompletionWizardPage successWizardPage;
        private MyLabelControl labelControl6;
        private PictureBox pictureBox1;
        private WizardPage progressWizardPage;
        private MarqueeProgressBarControl progressBarControl;
        private MyLabelControl progressLabel;
        private WizardPage errorOccurredWizardPage;
        private MyDropDownButton optionsButton;
        private MyMemoEdit errorTextMemoEdit;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private MyCheckEdit includeAttachmentsCheckEdit;
        private MyPanelControl panelControl1;
        private MyCheckEdit sendByEMailCheckBox;
        private MyCheckEdit sendToSybeNixSupportRadioButton;
        private MyGroupControl receiverSelectionGroupBox;
        private MyCheckEdit sendToEMailReceiverRadioButton;
        private MyTextEdit receiverEMailTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ExportProjectWizardForm));
            SerializableAppearanceObject serializableAppearance1 = new SerializableAppearanceObject();
            optionsPopupMenu = new PopupMenu(components);
            detailedErrorsButton = new BarButtonItem();
            barManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            progressBackgroundWorker = new BackgroundWorker();
            wizardControl = new NoHeaderWizardControl();
            welcomeWizardPage = new WelcomeWizardPage();
            receiverSelectionGroupBox = new MyGroupControl();
            receiverEMailTextBox = new MyTextEdit();
            sendToEMailReceiverRadioButton = new MyCheckEdit();
            sendToSybeNixSupportRadioButton = new MyCheckEdit();
            sendByEMailCheckBox = new MyCheckEdit();
            includeAttachmentsCheckEdit = new MyCheckEdit();
            destinationFolderPathTextBox = new MyButtonEdit();
            labelControl3 = new MyLabelControl();
            successWizardPage = new CompletionWizardPage();
            labelControl6 = new MyLabelControl();
            pictureBox1 = new PictureBox();
            progressWizardPage = new WizardPage();
            progressBarControl = new MarqueeProgressBarControl();
            progressLabel = new MyLabelControl();
            errorOccurredWizardPage = new WizardPage();
            optionsButton = new MyDropDownButton();
            errorTextMemoEdit = new MyMemoEdit();
            barDockControl1 = new BarDockControl();
            barDockControl2 = new BarDockControl();
            barDockControl3 = new BarDockControl();
            barDockControl4 = new BarDockControl();
            panelControl1 = new MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(optionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(wizardControl)).BeginInit();
            wizardControl.SuspendLayout();
            welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(receiverSelectionGroupBox)).BeginInit();
            receiverSelectionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(receiverEMailTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sendToEMailReceiverRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sendToSybeNixSupportRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sendByEMailCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(includeAttachmentsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(destinationFolderPathTextBox.Properties)).BeginInit();
            successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            progressWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(progressBarControl.Properties)).BeginInit();
            errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorTextMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // optionsPopupMenu
            // 
            optionsPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(detailedErrorsButton) });
            optionsPopupMenu.Manager = barManager;
            optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // detailedErrorsButton
            // 
            componentResourceManager.ApplyResources(detailedErrorsButton, "detailedErrorsButton");
            detailedErrorsButton.Id = 0;
            detailedErrorsButton.ImageIndex = 1;
            detailedErrorsButton.Name = "detailedErrorsButton";
            detailedErrorsButton.ItemClick += detailedErrorsButton_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { detailedErrorsButton });
            barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // progressBackgroundWorker
            // 
            progressBackgroundWorker.WorkerReportsProgress = true;
            progressBackgroundWorker.WorkerSupportsCancellation = true;
            progressBackgroundWorker.DoWork += progressBackgroundWorker_DoWork;
            progressBackgroundWorker.ProgressChanged += progressBackgroundWorker_ProgressChanged;
            progressBackgroundWorker.RunWorkerCompleted += progressBackgroundWorker_RunWorkerCompleted;
            // 
            // wizardControl
            // 
            wizardControl.AllowAutoScaling = DefaultBoolean.False;
            wizardControl.AllowTransitionAnimation = false;
            wizardControl.Controls.Add(welcomeWizardPage);
            wizardControl.Controls.Add(successWizardPage);
            wizardControl.Controls.Add(progressWizardPage);
            wizardControl.Controls.Add(errorOccurredWizardPage);
            componentResourceManager.ApplyResources(wizardControl, "wizardControl");
            wizardControl.Name = "wizardControl";
            wizardControl.Pages.AddRange(new BaseWizardPage[] { welcomeWizardPage, progressWizardPage, errorOccurredWizardPage, successWizardPage });
            wizardControl.WizardStyle = WizardStyle.WizardAero;
            wizardControl.CancelClick += wizardControl_CancelClick;
            wizardControl.FinishClick += wizardControl_FinishClick;
            wizardControl.NextClick += wizardControl_NextClick;
            wizardControl.PrevClick += wizardControl_PrevClick;
            wizardControl.CustomizeCommandButtons += wizardControl_CustomizeCommandButtons;
            // 
            // welcomeWizardPage
            // 
            welcomeWizardPage.Controls.Add(receiverSelectionGroupBox);
            welcomeWizardPage.Controls.Add(sendByEMailCheckBox);
            welcomeWizardPage.Controls.Add(includeAttachmentsCheckEdit);
            welcomeWizardPage.Controls.Add(destinationFolderPathTextBox);
            welcomeWizardPage.Controls.Add(labelControl3);
            welcomeWizardPage.Name = "welcomeWizardPage";
            componentResourceManager.ApplyResources(welcomeWizardPage, "welcomeWizardPage");
            // 
            // receiverSelectionGroupBox
            // 
            componentResourceManager.ApplyResources(receiverSelectionGroupBox, "receiverSelectionGroupBox");
            receiverSelectionGroupBox.Controls.Add(receiverEMailTextBox);
            receiverSelectionGroupBox.Controls.Add(sendToEMailReceiverRadioButton);
            receiverSelectionGroupBox.Controls.Add(sendToSybeNixSupportRadioButton);
            receiverSelectionGroupBox.HasPadding = true;
            receiverSelectionGroupBox.Name = "receiverSelectionGroupBox";
            receiverSelectionGroupBox.ShowCaption = false;
            // 
            // receiverEMailTextBox
            // 
            componentResourceManager.ApplyResources(receiverEMailTextBox, "receiverEMailTextBox");
            receiverEMailTextBox.Bold = false;
            receiverEMailTextBox.Name = "receiverEMailTextBox";
            receiverEMailTextBox.Properties.Appearance.Font = ((Font)(componentResourceManager.GetObject("receiverEMailTextBox.Properties.Appearance.Font")));
            receiverEMailTextBox.Properties.Appearance.Options.UseFont = true;
            receiverEMailTextBox.Properties.NullValuePrompt = componentResourceManager.GetString("receiverEMailTextBox.Properties.NullValuePrompt");
            receiverEMailTextBox.EditValueChanged += receiverEMailTextBox_EditValueChanged;
            // 
            // sendToEMailReceiverRadioButton
            // 
            componentResourceManager.ApplyResources(sendToEMailReceiverRadioButton, "sendToEMailReceiverRadioButton");
            sendToEMailReceiverRadioButton.Name = "sendToEMailReceiverRadioButton";
            sendToEMailReceiverRadioButton.Properties.Appearance.Font = ((Font)(componentResourceManager.GetObject("sendToEMailReceiverRadioButton.Properties.Appearance.Font")));
            sendToEMailReceiverRadioButton.Properties.Appearance.Options.UseFont = true;
            sendToEMailReceiverRadioButton.Properties.AutoWidth = true;
            sendToEMailReceiverRadioButton.Properties.Caption = componentResourceManager.GetString("sendToEMailReceiverRadioButton.Properties.Caption");
            sendToEMailReceiverRadioButton.Properties.CheckStyle = CheckStyles.Radio;
            sendToEMailReceiverRadioButton.Properties.RadioGroupIndex = 1;
            sendToEMailReceiverRadioButton.TabStop = false;
            sendToEMailReceiverRadioButton.CheckedChanged += sendToEMailReceiverRadioButton_CheckedChanged;
            // 
            // sendToSybeNixSupportRadioButton
            // 
            componentResourceManager.ApplyResources(sendToSybeNixSupportRadioButton, "sendToSybeNixSupportRadioButton");
            sendToSybeNixSupportRadioButton.Name = "sendToSybeNixSupportRadioButton";
            sendToSybeNixSupportRadioButton.Properties.Appearance.Font = ((Font)(componentResourceManager.GetObject("sendToSybeNixSupportRadioButton.Properties.Appearance.Font")));
            sendToSybeNixSupportRadioButton.Properties.Appearance.Options.UseFont = true;
            sendToSybeNixSupportRadioButton.Properties.AutoWidth = true;
            sendToSybeNixSupportRadioButton.Properties.Caption = componentResourceManager.GetString("sendToSybeNixSupportRadioButton.Properties.Caption");
            sendToSybeNixSupportRadioButton.Properties.CheckStyle = CheckStyles.Radio;
            sendToSybeNixSupportRadioButton.Properties.RadioGroupIndex = 1;
            sendToSybeNixSupportRadioButton.CheckedChanged += sendToSybeNixSupportRadioButton_CheckedChanged;
            // 
            // sendByEMailCheckBox
            // 
            componentResourceManager.ApplyResources(sendByEMailCheckBox, "sendByEMailCheckBox");
            sendByEMailCheckBox.Name = "sendByEMailCheckBox";
            sendByEMailCheckBox.Properties.Appearance.Font = ((Font)(componentResourceManager.GetObject("sendByEMailCheckBox.Properties.Appearance.Font")));
            sendByEMailCheckBox.Properties.Appearance.Options.UseFont = true;
            sendByEMailCheckBox.Properties.AutoWidth = true;
            sendByEMailCheckBox.Properties.Caption = componentResourceManager.GetString("sendByEMailCheckBox.Properties.Caption");
            sendByEMailCheckBox.CheckedChanged += sendByEMailCheckBox_CheckedChanged;
            // 
            // includeAttachmentsCheckEdit
            // 
            componentResourceManager.ApplyResources(includeAttachmentsCheckEdit, "includeAttachmentsCheckEdit");
            includeAttachmentsCheckEdit.Name = "includeAttachmentsCheckEdit";
            includeAttachmentsCheckEdit.Properties.Appearance.Font = ((Font)(componentResourceManager.GetObject("includeAttachmentsCheckEdit.Properties.Appearance.Font")));
            includeAttachmentsCheckEdit.Properties.Appearance.Options.UseFont = true;
            includeAttachmentsCheckEdit.Properties.AutoWidth = true;
            includeAttachmentsCheckEdit.Properties.Caption = componentResourceManager.GetString("includeAttachmentsCheckEdit.Properties.Caption");
            includeAttachmentsCheckEdit.CheckedChanged += includeAttachmentsCheckEdit_CheckedChanged;
            // 
            // destinationFolderPathTextBox
            // 
            componentResourceManager.ApplyResources(destinationFolderPathTextBox, "destinationFolderPathTextBox");
            destinationFolderPathTextBox.Bold = false;
            destinationFolderPathTextBox.Name = "destinationFolderPathTextBox";
            destinationFolderPathTextBox.Properties.Appearance.Font = ((Font)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Appearance.Font")));
            destinationFolderPathTextBox.Properties.Appearance.Options.UseFont = true;
            destinationFolderPathTextBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons")), componentResourceManager.GetString("destinationFolderPathTextBox.Properties.Buttons1"), ((int)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons2"))), ((bool)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons3"))), ((bool)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons4"))), ((bool)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons5"))), ((ImageLocation)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons6"))), ((Image)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearance1, componentResourceManager.GetString("destinationFolderPathTextBox.Properties.Buttons8"), componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons10"))), ((bool)(componentResourceManager.GetObject("destinationFolderPathTextBox.Properties.Buttons11")))) });
            destinationFolderPathTextBox.Properties.NullValuePrompt = componentResourceManager.GetString("destinationFolderPathTextBox.Properties.NullValuePrompt");
            destinationFolderPathTextBox.ButtonClick += destinationFolderPathTextBox_ButtonClick;
            destinationFolderPathTextBox.EditValueChanged += receiverEMailAddressTextBox_EditValueChanged;
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = ((Font)(componentResourceManager.GetObject("labelControl3.Appearance.Font")));
            componentResourceManager.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // successWizardPage
            // 
            successWizardPage.AllowBack = false;
            successWizardPage.AllowNext = false;
            successWizardPage.Controls.Add(labelControl6);
            successWizardPage.Controls.Add(pictureBox1);
            successWizardPage.Name = "successWizardPage";
            componentResourceManager.ApplyResources(successWizardPage, "successWizardPage");
            // 
            // labelControl6
            // 
            componentResourceManager.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Appearance.Font = ((Font)(componentResourceManager.GetObject("labelControl6.Appearance.Font")));
            labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl6.Name = "labelControl6";
            // 
            // pictureBox1
            // 
            componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // progressWizardPage
            // 
            progressWizardPage.Controls.Add(progressBarControl);
            progressWizardPage.Controls.Add(progressLabel);
            progressWizardPage.Name = "progressWizardPage";
            componentResourceManager.ApplyResources(progressWizardPage, "progressWizardPage");
            // 
            // progressBarControl
            // 
            componentResourceManager.ApplyResources(progressBarControl, "progressBarControl");
            progressBarControl.Name = "progressBarControl";
            // 
            // progressLabel
            // 
            progressLabel.Appearance.Font = ((Font)(componentResourceManager.GetObject("progressLabel.Appearance.Font")));
            componentResourceManager.ApplyResources(progressLabel, "progressLabel");
            progressLabel.Name = "progressLabel";
            // 
            // errorOccurredWizardPage
            // 
            errorOccurredWizardPage.Controls.Add(optionsButton);
            errorOccurredWizardPage.Controls.Add(errorTextMemoEdit);
            errorOccurredWizardPage.Controls.Add(barDockControl1);
            errorOccurredWizardPage.Controls.Add(barDockControl2);
            errorOccurredWizardPage.Controls.Add(barDockControl3);
            errorOccurredWizardPage.Controls.Add(barDockControl4);
            errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            componentResourceManager.ApplyResources(errorOccurredWizardPage, "errorOccurredWizardPage");
            // 
            // optionsButton
            // 
            componentResourceManager.ApplyResources(optionsButton, "optionsButton");
            optionsButton.Appearance.Font = ((Font)(componentResourceManager.GetObject("optionsButton.Appearance.Font")));
            optionsButton.Appearance.Options.UseFont = true;
            optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            optionsButton.DropDownControl = optionsPopupMenu;
            optionsButton.Image = ((Image)(componentResourceManager.GetObject("optionsButton.Image")));
            optionsButton.ImageLocation = ImageLocation.MiddleRight;
            optionsButton.Name = "optionsButton";
            // 
            // errorTextMemoEdit
            // 
            componentResourceManager.ApplyResources(errorTextMemoEdit, "errorTextMemoEdit");
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.Appearance.Font = ((Font)(componentResourceManager.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.NullValuePrompt = componentResourceManager.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControl1, "barDockControl1");
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControl2, "barDockControl2");
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControl3, "barDockControl3");
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            componentResourceManager.ApplyResources(barDockControl4, "barDockControl4");
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = ((Color)(componentResourceManager.GetObject("panelControl1.Appearance.BackColor")));
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(wizardControl);
            componentResourceManager.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // ExportProjectWizardForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            componentResourceManager.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportProjectWizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += SendProjectWizardForm_FormClosing;
            Load += SendProjectWizardForm_Load;
            ((System.ComponentModel.ISupportInitialize)(optionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(wizardControl)).EndInit();
            wizardControl.ResumeLayout(false);
            welcomeWizardPage.ResumeLayout(false);
            welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(receiverSelectionGroupBox)).EndInit();
            receiverSelectionGroupBox.ResumeLayout(false);
            receiverSelectionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(receiverEMailTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sendToEMailReceiverRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sendToSybeNixSupportRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sendByEMailCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(includeAttachmentsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(destinationFolderPathTextBox.Properties)).EndInit();
            successWizardPage.ResumeLayout(false);
            successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            progressWizardPage.ResumeLayout(false);
            progressWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(progressBarControl.Properties)).EndInit();
            errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(errorTextMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}

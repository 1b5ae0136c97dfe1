namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases
{
    partial class TestCaseReviewControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseReviewControl));
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.reviewStateComboBox = new SybeNix.Main.UI.Helper.ExtendedControl.EnumComboBox();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.mostRecentReviewCommentMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.reviewHistoryButton = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.reviewUserGroupComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mostRecentReviewCommentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reviewUserGroupComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // reviewStateComboBox
            // 
            resources.ApplyResources(this.reviewStateComboBox, "reviewStateComboBox");
            this.reviewStateComboBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("reviewStateComboBox.Appearance.Font")));
            this.reviewStateComboBox.Appearance.Options.UseFont = true;
            this.reviewStateComboBox.Name = "reviewStateComboBox";
            this.reviewStateComboBox.SelectedIndexChanged += new System.EventHandler(this.reviewStateComboBox_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // mostRecentReviewCommentMemoEdit
            // 
            resources.ApplyResources(this.mostRecentReviewCommentMemoEdit, "mostRecentReviewCommentMemoEdit");
            this.mostRecentReviewCommentMemoEdit.Name = "mostRecentReviewCommentMemoEdit";
            this.mostRecentReviewCommentMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mostRecentReviewCommentMemoEdit.Properties.Appearance.Font")));
            this.mostRecentReviewCommentMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.mostRecentReviewCommentMemoEdit.Properties.NullValuePrompt = resources.GetString("mostRecentReviewCommentMemoEdit.Properties.NullValuePrompt");
            this.mostRecentReviewCommentMemoEdit.Properties.ReadOnly = true;
            // 
            // reviewHistoryButton
            // 
            resources.ApplyResources(this.reviewHistoryButton, "reviewHistoryButton");
            this.reviewHistoryButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("reviewHistoryButton.Appearance.Font")));
            this.reviewHistoryButton.Appearance.Options.UseFont = true;
            this.reviewHistoryButton.Name = "reviewHistoryButton";
            this.reviewHistoryButton.WantDrawFocusRectangle = true;
            this.reviewHistoryButton.Click += new System.EventHandler(this.reviewHistoryButton_Click);
            // 
            // reviewUserGroupComboBox
            // 
            resources.ApplyResources(this.reviewUserGroupComboBox, "reviewUserGroupComboBox");
            this.reviewUserGroupComboBox.Name = "reviewUserGroupComboBox";
            this.reviewUserGroupComboBox.Properties.AllowFocused = false;
            this.reviewUserGroupComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("reviewUserGroupComboBox.Properties.Appearance.Font")));
            this.reviewUserGroupComboBox.Properties.Appearance.Options.UseFont = true;
            this.reviewUserGroupComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reviewUserGroupComboBox.Properties.Buttons"))))});
            this.reviewUserGroupComboBox.Properties.DropDownRows = 20;
            this.reviewUserGroupComboBox.Properties.NullValuePrompt = resources.GetString("reviewUserGroupComboBox.Properties.NullValuePrompt");
            this.reviewUserGroupComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reviewUserGroupComboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reviewUserGroupComboBox_ButtonClick);
            // 
            // TestCaseReviewControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestCaseReviewControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.reviewUserGroupComboBox);
            this.Controls.Add(this.reviewHistoryButton);
            this.Controls.Add(this.mostRecentReviewCommentMemoEdit);
            this.Controls.Add(this.reviewStateComboBox);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.label2);
            this.Name = "TestCaseReviewControl";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.TestCaseReviewControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mostRecentReviewCommentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reviewUserGroupComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SybeNix.Main.UI.Helper.ExtendedControl.EnumComboBox reviewStateComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit mostRecentReviewCommentMemoEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton reviewHistoryButton;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit reviewUserGroupComboBox;
    }
}

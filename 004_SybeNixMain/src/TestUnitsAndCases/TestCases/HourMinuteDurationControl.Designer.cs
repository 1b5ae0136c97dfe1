namespace SybeNix.Main.TestUnitsAndCases.TestCases
{
    partial class HourMinuteDurationControl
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
            this.hoursSpinEdit = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.hoursLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.minutesSpinEdit = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.minutesLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.hoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // hoursSpinEdit
            // 
            this.hoursSpinEdit.Location = new System.Drawing.Point(0, 0);
            this.hoursSpinEdit.Name = "hoursSpinEdit";
            this.hoursSpinEdit.Properties.IsFloatValue = false;
            this.hoursSpinEdit.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            this.hoursSpinEdit.Size = new System.Drawing.Size(60, 20);
            this.hoursSpinEdit.TabIndex = 0;
            this.hoursSpinEdit.ValueChanged += new System.EventHandler(this.spinEdit_ValueChanged);
            // 
            // hoursLabel
            // 
            this.hoursLabel.Location = new System.Drawing.Point(64, 3);
            this.hoursLabel.Name = "hoursLabel";
            this.hoursLabel.Size = new System.Drawing.Size(12, 13);
            this.hoursLabel.Text = "h";
            // 
            // minutesSpinEdit
            // 
            this.minutesSpinEdit.Location = new System.Drawing.Point(80, 0);
            this.minutesSpinEdit.Name = "minutesSpinEdit";
            this.minutesSpinEdit.Properties.IsFloatValue = false;
            this.minutesSpinEdit.Properties.MaxValue = new decimal(new int[] { 59, 0, 0, 0 });
            this.minutesSpinEdit.Size = new System.Drawing.Size(50, 20);
            this.minutesSpinEdit.TabIndex = 1;
            this.minutesSpinEdit.ValueChanged += new System.EventHandler(this.spinEdit_ValueChanged);
            // 
            // minutesLabel
            // 
            this.minutesLabel.Location = new System.Drawing.Point(134, 3);
            this.minutesLabel.Name = "minutesLabel";
            this.minutesLabel.Size = new System.Drawing.Size(20, 13);
            this.minutesLabel.Text = "min";
            // 
            // HourMinuteDurationControl
            // 
            this.Controls.Add(this.hoursSpinEdit);
            this.Controls.Add(this.hoursLabel);
            this.Controls.Add(this.minutesSpinEdit);
            this.Controls.Add(this.minutesLabel);
            this.Name = "HourMinuteDurationControl";
            this.Size = new System.Drawing.Size(160, 20);
            ((System.ComponentModel.ISupportInitialize)(this.hoursSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit hoursSpinEdit;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl hoursLabel;
        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit minutesSpinEdit;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl minutesLabel;
    }
}

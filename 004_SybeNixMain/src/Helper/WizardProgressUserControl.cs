/*
 * Combines a status label, a progress bar and a logging box into one progress panel for wizard
 * steps. The log calls and the counts and flags all pass through logTextBox.LoggingControl, which
 * does the actual logging. The log box is made visible on the first logged message. The progress
 * bar can advance by single steps or in a timed loop that wraps back to the minimum.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SybeNix.Runtime.Code.Sys.Logging;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.Base;

#endregion


namespace SybeNix.Main.Helper
{
    public class WizardProgressUserControl : ExtendedUserControlBase, ILogTargetSimple
    {
        private IContainer components;
        private Label statusLabel;
        private ProgressBar progressBar;
        private LoggingRichEditUserControl logTextBox;
        /// <summary>
        /// Starts at DateTime.MinValue so the first StepProgressLoopTimed call steps at once.
        /// </summary>
        private DateTime _lastStep = DateTime.MinValue;

        
        public WizardProgressUserControl()
		{
			InitializeComponent();
		}

        
        [Localizable(true)]
        public string StatusMessage
        {
            get
            {
                return statusLabel.Text;
            }
            set
            {
                statusLabel.Text = value;
            }
        }

        [Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ,  DefaultValue(true)]
        public bool AutoBreak
        {
            get { return logTextBox.LoggingControl.AutoBreak; }
            set { logTextBox.LoggingControl.AutoBreak = value; }
        }

        public int MaximumProgressValue
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }
        public int MinimumProgressValue
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; }
        }
        public int ProgressValue
        {
            get { return progressBar.Value; }
            // The value wraps into the range. With Minimum 0 and Maximum 100, 250 becomes 50 and
            // 100 stays 100 (full). Equal bounds show that single value, and a negative value stays below
            // Minimum, which ProgressBar rejects.
            set
            {
                int range = MaximumProgressValue - MinimumProgressValue;
                progressBar.Value = (range == 0 || value == MaximumProgressValue) ? MaximumProgressValue : (value % range) + MinimumProgressValue;
            }
        }

        public bool UseProgressBarMarquee
        {
            get { return progressBar.Style == ProgressBarStyle.Marquee; }
            // Turning marquee off selects Blocks, not Continuous.
            set { progressBar.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks; }
        }

        /// <summary>
        /// Counts come straight from the inner logging control, so ClearLog on this control resets
        /// them too.
        /// </summary>
        public int WarningCount
        {
            get { return logTextBox.LoggingControl.WarningCount; }
        }
        public int ErrorCount
        {
            get { return logTextBox.LoggingControl.ErrorCount; }
        }

        [Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasErrors
        {
            get { return logTextBox.LoggingControl.HasErrors; }
        }
        [Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasWarnings
        {
            get { return logTextBox.LoggingControl.HasWarnings; }
        }
        [Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasErrorsOrWarnings
        {
            get { return logTextBox.LoggingControl.HasErrorsOrWarnings; }
        }
        

        public void Log(string text)
        {
            // The box is revealed before the text is written, so the first message lands in a
            // visible control.
            setTextboxVisible();
            logTextBox.LoggingControl.Log(text);
        }
        public void LogError(string text)
        {
            setTextboxVisible();
            logTextBox.LoggingControl.LogError(text);
        }
        public void LogWarning(string text)
        {
            setTextboxVisible();
            logTextBox.LoggingControl.LogWarning(text);
        }
        /// <summary>
        /// Empties the log but leaves the box visible.
        /// </summary>
        public void ClearLog()
        {
            logTextBox.LoggingControl.ClearLog();
        }

        public void StepProgress()
        {
            // Advances by progressBar.Step, which InitializeComponent sets to 1; Increment limits
            // the result to the bar's range.
            progressBar.Increment(progressBar.Step);
        }

        public void StepProgressLoopTimed()
        {
            // Steps at most once per two seconds however often it is called. With Minimum 0,
            // Maximum 10 and a value of 9, a step reaches 10 and the value is set back to 0,
            // giving a repeating sweep.
            if (_lastStep.AddSeconds(2) < DateTime.Now)
            {
                _lastStep = DateTime.Now;
                StepProgress();
                if (ProgressValue >= MaximumProgressValue)
                {
                    ProgressValue = MinimumProgressValue;
                }
            }
        }

        private void setTextboxVisible()
        {
            if (!logTextBox.Visible)
            {
                logTextBox.Visible = true;
                // Processes queued window messages so the newly shown box can lay out and paint
                // before logging goes on; other queued input can also run inside this call.
                Application.DoEvents();
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container when there is one, then lets the base class
            // release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardProgressUserControl));
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.logTextBox = new SybeNix.Main.Helper.LoggingRichEditUserControl();

            this.SuspendLayout();
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 1;
            // 
            // logTextBox
            // 
            resources.ApplyResources(this.logTextBox, "logTextBox");
            this.logTextBox.BackColor = SystemColors.Window;
            this.logTextBox.LoggingControl.MinimumLogLevel = SybeNix.Runtime.Code.Sys.Logging.LogLevel.Debug;
            this.logTextBox.Name = "logTextBox";
            // 
            // WizardProgressUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
            this.Name = "WizardProgressUserControl";
            this.ResumeLayout(false);

        }
    }
}

namespace SybeNix.Main.Main.RightArea.Main
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using SybeNix.Main.Helper.ExtendedWebBrowser;
    partial class MainAreaControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainAreaControl));
            this.tabControl = new global::ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.overviewTabPage = new global::ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.summaryWebBrowser = new global::SybeNix.Main.Helper.ExtendedWebBrowser.ExtendedWebBrowserUserControl();
            this.dashboardTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.detailsTabPage = new global::ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.detailsWebBrowser = new global::SybeNix.Main.Helper.ExtendedWebBrowser.ExtendedWebBrowserUserControl();
            this.notifyChangedTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.overviewTabPage.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.AppearancePage.Header.Font")));
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.overviewTabPage;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.dashboardTabPage,
            this.overviewTabPage,
            this.detailsTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlSelectedPageChanged);
            // 
            // overviewTabPage
            // 
            this.overviewTabPage.Controls.Add(this.summaryWebBrowser);
            this.overviewTabPage.Name = "overviewTabPage";
            resources.ApplyResources(this.overviewTabPage, "overviewTabPage");
            // 
            // summaryWebBrowser
            // 
            this.summaryWebBrowser.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("summaryWebBrowser.Appearance.Font")));
            this.summaryWebBrowser.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.summaryWebBrowser, "summaryWebBrowser");
            this.summaryWebBrowser.Name = "summaryWebBrowser";
            // 
            // dashboardTabPage
            // 
            this.dashboardTabPage.Name = "dashboardTabPage";
            resources.ApplyResources(this.dashboardTabPage, "dashboardTabPage");
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Controls.Add(this.detailsWebBrowser);
            this.detailsTabPage.Name = "detailsTabPage";
            resources.ApplyResources(this.detailsTabPage, "detailsTabPage");
            // 
            // detailsWebBrowser
            // 
            resources.ApplyResources(this.detailsWebBrowser, "detailsWebBrowser");
            this.detailsWebBrowser.Name = "detailsWebBrowser";
            // 
            // notifyChangedTimer
            // 
            this.notifyChangedTimer.Tick += new System.EventHandler(this.notifyChangedTimerTick);
            // 
            // MainAreaControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MainAreaControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Name = "MainAreaControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.mainAreaControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.overviewTabPage.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl tabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage detailsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage overviewTabPage;
        private ExtendedWebBrowserUserControl summaryWebBrowser;
        private ExtendedWebBrowserUserControl detailsWebBrowser;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage dashboardTabPage;
        private System.Windows.Forms.Timer notifyChangedTimer;
    }

	/// <summary>
	/// Provides strongly-typed wrappers for working with localized resources.
	/// </summary>
	/// <remarks>
	/// This class is freely adopted after calling the ResGen utility which comes with
	/// Microsoft Visual Studio.
	/// </remarks>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode()]
	internal class RightAreaResources
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;
		
		/// <summary>
		/// Initializes a new instance of the RightAreaResources class.
		/// </summary>
		internal RightAreaResources()
		{
		}
		
		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null)) {
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SybeNix.Main.UI.Main.RightArea.Main.RightAreaResources", typeof(RightAreaResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all
		/// resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static System.Drawing.Bitmap ajax_loader {
			get {
				object obj = ResourceManager.GetObject("ajax_loader", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}

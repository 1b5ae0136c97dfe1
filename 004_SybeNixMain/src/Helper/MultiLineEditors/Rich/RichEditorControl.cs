/*
 * Adapts the rich edit user control to the HTML-or-Markdown editor interface. Outside design mode
 * the control configures itself on load, and it reads the toolbar and spell-checking flags from
 * the current project's settings. Initialize may run before that load, so it configures first when
 * no configuration exists yet, then swaps the information provider.
 */
using System;
using System.Windows.Forms;
using FenviTec.Runtime.Configuration;
using FenviTec.Runtime.Editor;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;

namespace SybeNix.Main.Helper.MultiLineEditors.Rich
{
    internal class RichEditorControl : MyRichEditUserControl, IHtmlOrMarkdownEditor
    {
        public RichEditorControl()
        {
            bool isInDesignMode = Host.IsDesignMode;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Host.IsDesignMode)
            {
                this.configure();
            }
        }

        /// <summary>
        /// With no current project, both the toolbar and spell checking are turned off and font
        /// changes stay disallowed.
        /// </summary>
        private void configure()
        {
            if (!Host.IsDesignMode)
            {
                var project = Host.Current.CurrentProject;

                this.Configure(new MyRichEditControlConfiguration
                {
                    ExternalInformationProvider = SybeNix.Main.Project.RichEditorInformationProvider.Current,

                    // #1731: Schriftart nicht mehr wählbar
                    AllowFontChange = false,
                    WantToolbar = project != null && project.Settings.IsHtmlEditorToolbarVisible,
                    WantSpellChecking = project != null && project.Settings.UseSpellcheckingInRichEditor,
                });
            }
        }

        string IHtmlOrMarkdownEditor.GetRawText(string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder)
        {
            // The text is taken before DeleteOldImages runs, so it reflects the document as it
            // stood when called.
            string result = this.GetDocumentText(externalImagesFolderPath);
            this.DeleteOldImages();
            return result;
        }

        void IHtmlOrMarkdownEditor.SetRawText(string text, string externalImagesFolderPath,
            string externalImagesFolderUrl, bool useImagesFolderPathPlaceHolder)
        {
            this.SetDocumentText(text, externalImagesFolderPath, externalImagesFolderUrl);
        }

        void IHtmlOrMarkdownEditor.ManuallySetFocus()
        {
            this.ManuallySetFocus();
        }

        void IHtmlOrMarkdownEditor.Initialize(SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules.TextModuleCategory? category)
        {
            var config = this.Configuration;
            // A null configuration means neither OnLoad nor an earlier Initialize has configured
            // the control yet.
            if (config == null)
            {
                this.configure();
                config = this.Configuration;
            }

            // A given category gets a provider specialized to it, and null gets an empty provider;
            // either replaces the project-wide provider chosen in configure.
            config.ExternalInformationProvider = category != null
                ? new SybeNix.Main.Project.SpecializedRichEditorInformationProvider((SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules.TextModuleCategory)category)
                : (IExternalInformationProvider)new SybeNix.Main.Project.EmptyRichEditorInformationProvider();

            // The changed provider takes effect only once the configuration is applied again.
            this.Configure(config);
        }
    }
}

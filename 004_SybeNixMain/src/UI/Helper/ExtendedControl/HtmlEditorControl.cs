/*
 * Wraps the HTML editor control. Outside design mode it configures an information provider, and
 * callers can swap that provider for a text-module category. Toolbar visibility is decided on load
 * from ReallyIsToolbarVisible and the current project's settings. A one-shot flag makes the first
 * time the control becomes visible assign the document text back to itself. If SetDocumentText ran
 * earlier, it has already set that flag, so the reassignment is skipped.
 */
using System;
using ZetaHtmlEditControl.Code.Configuration;
using ZetaHtmlEditControl.UI;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Project;

namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    /// <summary>
    /// HTML editor control - wrapper class
    /// </summary>
    public class HtmlEditorControl : HtmlEditUserControl
    {
        /// <summary>
        /// Set either by SetDocumentText or by the first visible change, and never reset.
        /// </summary>
        private bool _everHandledVisibilityChanged;

        public HtmlEditorControl()
        {
            ReallyIsToolbarVisible = true;

            if (!Host.IsDesignMode)
            {
                Configure(new HtmlEditControlConfiguration
                              {
                                  ExternalInformationProvider = HtmlEditorInformationProvider.Current
                              });
            }
        }

        /// <summary>
        /// This is read in OnLoad, so set it before the control loads for it to take effect.
        /// </summary>
        public bool ReallyIsToolbarVisible { get; set; }

        public void SetDocumentText(string text, string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder)
        {
            // Setting the flag before loading text stops the first visibility change from
            // reassigning the document text.
            notifyVisibilityChanged();
            HtmlEditControl.SetDocumentText(text, externalImagesFolderPath, useImagesFolderPathPlaceHolder);
        }

        public string GetDocumentText(string externalImagesFolderPath, bool useImagesFolderPathPlaceHolder)
        {
            return HtmlEditControl.GetDocumentText(externalImagesFolderPath, useImagesFolderPathPlaceHolder);
        }

        public void SetTextModuleCategory(TextModuleCategory? category)
        {
            // A null category gives the empty provider. The cast gives both branches of the
            // conditional a common type.
            Configure(new HtmlEditControlConfiguration
                          {
                              ExternalInformationProvider = category.HasValue ? new SpecializedHtmlEditorInformationProvider(category.Value) : new EmptyHtmlEditorInformationProvider() as IExternalInformationProvider
                          });
        }

        /// <summary>
        /// OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Host.IsDesignMode)
            {
                // The toolbar shows only when all three hold: ReallyIsToolbarVisible, an open
                // project, and that project's toolbar setting. With no project open, it stays
                // hidden.
                IsToolbarVisible = ReallyIsToolbarVisible && Host.Current.CurrentProject != null && Host.Current.CurrentProject.Settings.IsHtmlEditorToolbarVisible;
            }
        }

        private void notifyVisibilityChanged()
        {
            _everHandledVisibilityChanged = true;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (!Host.IsDesignMode)
            {
                if (Visible)
                {
                    // Only the first show reads the document text and assigns it back; later shows
                    // just log.
                    if (!_everHandledVisibilityChanged)
                    {
                        _everHandledVisibilityChanged = true;

                        string s = HtmlEditControl.DocumentText;
                        HtmlEditControl.DocumentText = s;
                    }
                    else
                    {
                        LogCentral.Current.LogInfo("[HE] Not setting Text, because _everHandledVisibilityChanged is TRUE.");
                    }
                }
                else
                {
                    // Hiding leaves the flag unchanged, so a hide before the first show does not
                    // use up the one-time reassignment.
                    LogCentral.Current.LogInfo("[HE] Not setting Text, because NOT VISIBLE.");
                }
            }
        }
    }
}

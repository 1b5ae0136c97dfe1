/*
 * Shows a loader icon on a tab page when work on it takes longer than one second, and puts back
 * the tab's original icon once the work is marked finished. The constructor saves the original
 * icon in the tab's Tag, or reuses one an earlier switcher left there, and starts a timer that
 * fires once. When it fires and the work is not yet finished, the loader image is set through
 * AsyncInvoke and the optional delegate is called. MarkAsFinished sets a shared flag, stops the
 * timer and restores the icon from Tag, clearing Tag so the next switcher reads the current Image.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Timer = System.Windows.Forms.Timer;

namespace SybeNix.Main.UI.Main.RightArea.Main
{
    public class TabPageLoadIconSwitcher
    {
        private const int DelayMilliseconds = 1000;
        private readonly Image _image;
        private readonly OnSwitchOnDelegate _onSwitchOnDelegate;
        private readonly MyXtraTabPage _tabPage;
        private readonly string _tabPageName;
        private readonly Timer _timer;
        /// <summary>
        /// Holds 1 once MarkAsFinished has run and 0 before that; it is a long so that
        /// Interlocked.Read and Exchange can be used on it.
        /// </summary>
        private long _finished;

        public TabPageLoadIconSwitcher(MyXtraTabPage tabPage, OnSwitchOnDelegate onSwitchOnDelegate)
        {
            _tabPage = tabPage;
            _tabPageName = tabPage.Name;
            _onSwitchOnDelegate = onSwitchOnDelegate;
            // A non-null Tag means an earlier switcher already stored the original icon there, so
            // the current Image may be the loader icon; the stored original is taken from Tag instead.
            bool isAlreadyLoaderIcon = tabPage.Tag != null;
            this._image = isAlreadyLoaderIcon ? tabPage.Tag as Image : tabPage.Image;
            LogCentral.Current.LogInfo(
                string.Format("[TPLIS] Constructing for tab '{0}'. Is already AJAX loader image? '{1}'.",
                              _tabPageName, isAlreadyLoaderIcon));
            if (_image != null && tabPage.Tag == null)
            {
                tabPage.Tag = _image;
                LogCentral.Current.LogInfo(string.Format("[TPLIS] Moving tab image for tab '{0}' to tag.", _tabPageName));                
            }
            _timer = new Timer { Interval = DelayMilliseconds };
            _timer.Tick += timerTick;
            _timer.Start();
        }

        private bool finished
        {
            get { return Interlocked.Read(ref _finished) == 1; }
            set { Interlocked.Exchange(ref _finished, value ? 1 : 0); }
        }

        public void MarkAsFinished()
        {
            LogCentral.Current.LogInfo(string.Format("[TPLIS] About to mark tab '{0}' as finished. _image is null? '{1}'.", _tabPageName, _image == null));
        
            finished = true;
            // Stopping the timer here means that if the delay has not yet passed, the tick never
            // fires.
            _timer.Stop();
            _tabPage.AsyncInvoke(() =>
                                     {
                                         LogCentral.Current.LogInfo(string.Format("[TPLIS] Marking tab '{0}' as finished. _image is null? '{1}'.", _tabPageName, _image == null));
                                         var tag = _tabPage.Tag as Image;
                                         _tabPage.Tag = null;
                                         // If Tag no longer holds an image, the icon captured at
                                         // construction is used instead.
                                         _tabPage.Image = tag ?? _image;
                                     });
        }

        private void timerTick(object sender, EventArgs e)
        {
            // Stopping the timer first makes it fire only once for each switcher.
            _timer.Stop();
            LogCentral.Current.LogInfo(string.Format("[TPLIS] Timer hit for tab '{0}'.", _tabPageName));
            if (!finished)
            {
                _tabPage.AsyncInvoke(() =>
                                         {
                                             // Checked again because MarkAsFinished can run
                                             // between queueing this callback and its execution;
                                             // without this check the loader image could overwrite
                                             // the icon that was just restored.
                                             if (!finished)
                                             {
                                                 LogCentral.Current.LogInfo(string.Format("[TPLIS] Timer hit for tab '{0}'. Setting AJAX loader image to tab now.", _tabPageName));
                                                 _tabPage.Image = RightAreaResources.ajax_loader;
                                             }
                                         });
                var onSwitchOnDelegate = _onSwitchOnDelegate;
                if (onSwitchOnDelegate != null)
                {
                    LogCentral.Current.LogInfo(string.Format("[TPLIS] Timer hit for tab '{0}'. Calling delegate now.", _tabPageName));
                    // The delegate is skipped if finishing happened after the earlier check.
                    if(!finished)
                        onSwitchOnDelegate();
                }
               
            }
        }

        public delegate void OnSwitchOnDelegate();
    }
}

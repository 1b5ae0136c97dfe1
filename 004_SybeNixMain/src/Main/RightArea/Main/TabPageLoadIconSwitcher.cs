/*
 * Shows a loading icon on a tab page when work runs longer than one second, then puts the tab's
 * real icon back once the work is marked finished. The constructor parks the real icon in the
 * tab's Tag and starts a timer that fires once. On that tick, unless finished, the loader image is
 * set through FormHelper.AsyncInvoke and the optional callback runs. MarkAsFinished sets the
 * shared flag, stops the timer and restores the icon from Tag.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.Main.RightArea.Main
{
    public class TabPageLoadIconSwitcher
    {
        public delegate void OnSwitchOnDelegate();

        private const int DelayMilliseconds = 1000;

        private readonly Image _image;
        private readonly OnSwitchOnDelegate _onSwitchOnDelegate;
        private readonly MyXtraTabPage _tabPage;
        private readonly string _tabPageName;
        private readonly System.Windows.Forms.Timer _timer;

        /// <summary>
        /// Holds 0 or 1 as a long so the finished property can use Interlocked.Read and
        /// Interlocked.Exchange.
        /// </summary>
        private long _finished;

        public TabPageLoadIconSwitcher(MyXtraTabPage tabPage, OnSwitchOnDelegate onSwitchOnDelegate = null)
        {
            _tabPage = tabPage;
            _tabPageName = tabPage.Name;
            _onSwitchOnDelegate = onSwitchOnDelegate;

            // A non-null Tag means another switcher already moved the real icon there and the tab
            // may be showing the loader, so the icon is taken from Tag instead of the current Image.
            bool isAjaxLoaderImage = _tabPage.Tag != null;
            _image = isAjaxLoaderImage ? _tabPage.Tag as Image : tabPage.Image;

            LogCentral.Current.LogInfo(
                $"[TPLIS] Constructing for tab '{_tabPageName}'. " +
                $"Is already AJAX loader image? '{isAjaxLoaderImage}'.");

            if (_image != null && _tabPage.Tag == null)
            {
                _tabPage.Tag = _image;
                LogCentral.Current.LogInfo("[TPLIS] Moving tab image for tab '" + _tabPageName + "' to tag.");
            }

            // The timer is stopped at its first tick, so at most one switch to the loader happens
            // per instance.
            _timer = new System.Windows.Forms.Timer { Interval = DelayMilliseconds };
            _timer.Tick += timerTick;
            _timer.Start();
        }

        private bool finished
        {
            get => Interlocked.Read(ref _finished) == 1;
            set => Interlocked.Exchange(ref _finished, value ? 1 : 0);
        }

        public void MarkAsFinished()
        {
            LogCentral.Current.LogInfo($"[TPLIS] About to mark tab '{_tabPageName}' as finished. _image is null? '{_image == null}'.");

            finished = true;
            _timer.Stop();

            FormHelper.AsyncInvoke(_tabPage, new System.Action(() =>
            {
                LogCentral.Current.LogInfo($"[TPLIS] Marking tab '{_tabPageName}' as finished. _image is null? '{_image == null}'.");

                // Tag is preferred because a switcher built while the loader showed took its icon
                // from Tag. Clearing Tag lets the next switcher read the real icon from Image
                // again.
                Image restoreImage = _tabPage.Tag as Image ?? _image;
                _tabPage.Tag = null;
                _tabPage.Image = restoreImage;
            }));
        }

        private void timerTick(object sender, System.EventArgs e)
        {
            _timer.Stop();
            LogCentral.Current.LogInfo("[TPLIS] Timer hit for tab '" + _tabPageName + "'.");

            if (!finished)
            {
                FormHelper.AsyncInvoke(_tabPage, new System.Action(() =>
                {
                    // Checked again because MarkAsFinished may run between queuing this action and
                    // its execution; without it the loader would overwrite the restored icon.
                    if (!finished)
                    {
                        LogCentral.Current.LogInfo("[TPLIS] Timer hit for tab '" + _tabPageName + "'. Setting AJAX loader image to tab now.");
                        _tabPage.Image = RightAreaResources.ajax_loader;
                    }
                }));

                OnSwitchOnDelegate switchOnDelegate = _onSwitchOnDelegate;

                if (switchOnDelegate != null)
                {
                    LogCentral.Current.LogInfo("[TPLIS] Timer hit for tab '" + _tabPageName + "'. Calling delegate now.");

                    // The flag is read once more just before the call, so work finished in the
                    // meantime does not trigger the callback.
                    if (!finished)
                    {
                        switchOnDelegate();
                    }
                }
            }
        }
    }
}

/*
 * Saves a form's or splitter's layout to a temporary XML pair storage and restores it onto a
 * control with the same Name, checking position and proportional splitter distance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using Xunit;

namespace SybeNix.Tests.VoyagerLibrary
{
    public class WinFormsPersistanceTests
    {
        /// <summary>
        /// Never flushed, so saved state lives only in this object; xUnit builds a new instance for
        /// each test.
        /// </summary>
        private readonly PersistentXmlFilePairStorage _storage =
            new PersistentXmlFilePairStorage { FilePath = Path.Combine(Path.GetTempPath(), "ui-" + Guid.NewGuid().ToString("N") + ".xml") };

        [Fact]
        public void A_form_reopens_where_it_was_closed()
        {
            var screen = Screen.PrimaryScreen.WorkingArea;
            // Offsets inside the primary working area keep the saved bounds on a visible screen.
            var bounds = new Rectangle(screen.Left + 10, screen.Top + 20, 400, 300);
            using (var form = new Form { Name = "TestEditForm", StartPosition = FormStartPosition.Manual, Bounds = bounds })
                WinFormsPersistanceHelper.SaveState(_storage, form, null);

            using (var reopened = new Form { Name = "TestEditForm" })
            {
                // The new form shares only the Name and has default bounds, so DidMoveForm and
                // equal bounds show they came from storage.
                var result = WinFormsPersistanceHelper.RestoreState(_storage, reopened, null);

                Assert.True(result.DidMoveForm);
                Assert.Equal(bounds, reopened.Bounds);
            }
        }

        [Fact]
        public void A_splitter_keeps_its_share_when_the_container_has_grown()
        {
            using (var split = new SplitContainer { Name = "rtcSplitContainer1", Width = 400, Height = 100 })
            {
                split.SplitterDistance = 100;
                WinFormsPersistanceHelper.SaveState(_storage, split, null);

                split.Width = 800;
                split.SplitterDistance = 50;
                // The distance is kept as a share: 100 of 400 is a quarter, so at width 800 it
                // comes back as 200, not 100 or the 50 set just before.
                WinFormsPersistanceHelper.RestoreState(_storage, split, null);

                Assert.Equal(200, split.SplitterDistance);
            }
        }
    }
}

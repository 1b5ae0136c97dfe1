/*
 * Checks that an integer field on the bug-entering control keeps its default of 120. The field is
 * loaded with that default when the control initializes, and the value is still there, as the text
 * "120", in the advanced settings the control stores.
 */
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using SybeNix.Main.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using Xunit;

namespace SybeNix.Tests.BugTracker
{
    public class BugEnteringFormTests
    {
        [Fact]
        public void AnIntegerFieldWithADefaultAboveOneHundredIsShownAndFiledWithIt()
        {
            // Every other constructor argument is null or false, so the single Integer field added
            // below is all the control has to show.
            var fields = new ConfigureBugEnteringFieldInfoCollection(null, null, null, null, null, false);
            fields.Add(new ConfigureBugEnteringFieldInfo(false)
            {
                Name = "Estimate",
                SymbolicName = "Estimate",
                FieldType = FieldType.Integer,
                DefaultValue = "120"
            });

            using (var control = new EditBugTrackerItemControl())
            {
                // As the entering form does: Initialize when it loads, StoreToItem on OK.
                control.SetAdvancedSettings(true, null, fields, "Login fails", "Press login", new AttachmentCollection());
                control.Initialize();
                control.StoreToItem();

                // Name and SymbolicName are both Estimate, so this key would match the field under
                // either name.
                Assert.Equal("120", control.GetAdvancedSettings()["Estimate"]);
            }
        }
    }
}

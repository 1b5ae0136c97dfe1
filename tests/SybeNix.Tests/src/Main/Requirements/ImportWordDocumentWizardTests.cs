/*
 * Checks that a newly created Word import wizard has exactly one of its three options for existing
 * chapters checked.
 */
using System.Linq;
using DevExpress.XtraEditors;
using SybeNix.Main.Requirements.WordImporting;
using Xunit;

namespace SybeNix.Tests.Main.Requirements
{
    public class ImportWordDocumentWizardTests
    {
        [Fact]
        public void The_word_import_opens_with_one_way_to_treat_existing_chapters_chosen()
        {
            using (var form = new ImportWordDocumentWizardForm())
            {
                // Importing into a document with chapters needs one of the three choices.
                var choices = new[] { "overwriteExistingItemsRadioButton", "skipExistingChaptersRadioButton", "ignoreExistingChaptersRadioButton" };
                // Each control is found by name anywhere in the form. Single fails if none or more
                // than one is checked.
                Assert.Single(choices.Where(name => ((CheckEdit)form.Controls.Find(name, true)[0]).Checked));
            }
        }
    }
}

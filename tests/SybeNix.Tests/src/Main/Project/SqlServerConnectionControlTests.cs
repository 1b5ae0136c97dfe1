/*
 * Checks that NewConfigureSqlServerConnectionUserControl restores the saved database by its value
 * rather than by its position. PersistanceHelper.Storage is swapped for a fresh storage and put
 * back in finally.
 */
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Project.Moving;
using Xunit;

namespace SybeNix.Tests.Main.Project
{
    public class SqlServerConnectionControlTests
    {
        [Fact]
        public void The_move_wizard_restores_the_chosen_database_when_another_one_now_sorts_before_it()
        {
            var storage = PersistanceHelper.Storage;
            PersistanceHelper.Storage = new PersistentXmlFilePairStorage();
            try
            {
                using (var parent = new Form { Name = "moveTarget" })
                using (var control = new NewConfigureSqlServerConnectionUserControl())
                {
                    parent.Controls.Add(control);
                    var databases = (HistoryComboBox)control.Controls.Find("databaseComboBox", true)[0];
                    databases.Properties.Items.AddRange(new object[] { "Billing", "Sales" });
                    databases.SelectedIndex = 1;
                    control.SaveSettings();

                    // A database created on the server in the meantime sorts before the chosen one.
                    databases.Properties.Items.Insert(0, "Archive");
                    // Example: "Sales" was saved at index 1. After "Archive" is inserted, index 1
                    // holds "Billing", so only a restore by value selects "Sales".
                    control.RestoreSettings();

                    Assert.Equal("Sales", databases.SelectedItem);
                }
            }
            finally
            {
                PersistanceHelper.Storage = storage;
            }
        }
    }
}

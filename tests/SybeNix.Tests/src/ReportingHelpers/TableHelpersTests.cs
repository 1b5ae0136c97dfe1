/*
 * Tests the string round trip of a DataTable, along with the rule that a null table and blank text
 * map to each other.
 */
using System.Data;
using SybeNix.ReportingHelpers;
using Xunit;

namespace SybeNix.Tests.ReportingHelpers
{
    public class TableHelpersTests
    {
        [Fact]
        public void A_table_survives_the_round_trip_through_its_string_form()
        {
            var table = new DataTable("Results");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Count", typeof(int));
            table.Rows.Add("passed", 3);
            table.Rows.Add("failed", 1);

            // Serialize is called as an extension on the table, and deserialize as a static call
            // on the same helper class.
            var copy = TableHelpers.DeserializeTableFromString(table.SerializeTableToString());

            Assert.Equal(2, copy.Rows.Count);
            Assert.Equal("failed", copy.Rows[1]["Name"]);
            // The expected value is the int 1, not the string "1", so the round trip must keep the
            // column's type as well as its text.
            Assert.Equal(1, copy.Rows[1]["Count"]);
        }

        [Fact]
        public void No_table_and_blank_text_stand_for_each_other()
        {
            Assert.Null(TableHelpers.SerializeTableToString(null));
            // Text of only whitespace counts as blank and gives null, not an empty table.
            Assert.Null(TableHelpers.DeserializeTableFromString("  "));
        }
    }
}

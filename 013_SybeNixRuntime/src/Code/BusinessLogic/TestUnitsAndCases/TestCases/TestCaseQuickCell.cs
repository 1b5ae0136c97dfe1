/*
 * Stores one quick grid cell as a row of TestCaseQuickCells, holding its two texts and the IDs of
 * its quick row and of the quick style field it fills. Load and Store map each property to the
 * column of the same name.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The value of one quick style field in one quick row: the text as typed (ValueRaw) and as
    /// shown (Value, HTML where the field allows Markdown).
    /// </summary>
    public class TestCaseQuickCell : AttributesObjectBase
    {
        /// <summary>
        /// The quick row the cell belongs to; DeepClone sets it from the ID of the row it has just
        /// stored.
        /// </summary>
        public int TestCaseQuickRowID { get; set; }

        /// <summary>
        /// Matches a QuickStyleField ID; the export drops cells whose field is not in the case's
        /// quick style.
        /// </summary>
        public int QuickStyleFieldID { get; set; }

        public string Value { get; set; }

        public string ValueRaw { get; set; }

        public override string TableName => "TestCaseQuickCells";

        public override string ShortTableName => "TCQC";

        public override string UserReadableObjectType => Resources.TestCaseQuickCell_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            TestCaseQuickRowID = DBHelper.ReadField(row["TestCaseQuickRowID"], 0);
            QuickStyleFieldID = DBHelper.ReadField(row["QuickStyleFieldID"], 0);
            Value = DBHelper.ReadFieldString(row["Value"]);
            ValueRaw = DBHelper.ReadFieldString(row["ValueRaw"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["TestCaseQuickRowID"] = DBHelper.WriteField(TestCaseQuickRowID);
            row["QuickStyleFieldID"] = DBHelper.WriteField(QuickStyleFieldID);
            row["Value"] = DBHelper.WriteField(Value);
            row["ValueRaw"] = DBHelper.WriteField(ValueRaw);
        }
    }
}

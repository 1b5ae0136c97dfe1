namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The external tool call of one test case, made from a template or written for it.
    /// </summary>
    public class ExternalToolCall : ExternalToolCallBase
    {
        public int TestCaseID { get; set; }

        /// <summary>
        /// The template the call was made from; 0 for none.
        /// </summary>
        public int CannedExternalToolCallID { get; set; }

        /// <summary>
        /// Whether the script differs from its template's.
        /// </summary>
        public bool Edited { get; set; }

        public override string TableName => "ExternalToolCalls";

        public override string ShortTableName => "ETC";

        public override string UserReadableObjectType => Resources.ExternalToolCall_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            TestCaseID = DBHelper.ReadField(row["TestCaseID"], 0);
            CannedExternalToolCallID = DBHelper.ReadField(row["CannedExternalToolCallID"], 0);
            Edited = DBHelper.ReadField(row["Edited"], false);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["TestCaseID"] = DBHelper.WriteField(TestCaseID);
            row["CannedExternalToolCallID"] = DBHelper.WriteField(CannedExternalToolCallID);
            row["Edited"] = DBHelper.WriteField(Edited);
        }
    }
}

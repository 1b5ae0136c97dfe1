namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// The script that calls an external program while a test case is tested: run at the start,
    /// and (where given) when the test case is finished.
    /// </summary>
    public abstract class ExternalToolCallBase : DBObjectBase
    {
        public string StartupCode { get; set; }

        public string FinishedCode { get; set; }

        public bool ScriptIsCancellable { get; set; }

        /// <summary>
        /// Whether cancelling the script also ends the program it started.
        /// </summary>
        public bool KillExternalProgramOnCancel { get; set; }

        public override void Load(DataRow row)
        {
            base.Load(row);
            StartupCode = DBHelper.ReadFieldString(row["StartupCode"]);
            FinishedCode = DBHelper.ReadFieldString(row["FinishedCode"]);
            ScriptIsCancellable = DBHelper.ReadField(row["ScriptIsCancellable"], false);
            KillExternalProgramOnCancel = DBHelper.ReadField(row["KillExternalProgramOnCancel"], false);
        }

        public override void Store()
        {
            StoreRow();
            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            DateModified = DateTime.Now;
            row["DateModified"] = DBHelper.WriteField(DateModified);
            row["StartupCode"] = DBHelper.WriteField(StartupCode);
            row["FinishedCode"] = DBHelper.WriteField(FinishedCode);
            row["ScriptIsCancellable"] = DBHelper.WriteField(ScriptIsCancellable);
            row["KillExternalProgramOnCancel"] = DBHelper.WriteField(KillExternalProgramOnCancel);
        }
    }
}

/*
 * A named template of an external tool call, stored in its own table. Its script fields and cancel
 * flags come from ExternalToolCallBase, and this class adds only the Name column. CopyFrom copies
 * the editable values from another template into this one.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named external tool call that test cases take as their template.
    /// </summary>
    public class CannedExternalToolCall : ExternalToolCallBase, ICloneable
    {
        public string Name { get; set; }

        public override string TableName => "CannedExternalToolCalls";

        public override string ShortTableName => "CTC";

        public override string UserReadableObjectType => Resources.CannedExternalToolCall_UserReadableObjectType;

        public object Clone()
        {
            // MemberwiseClone is shallow: reference-type fields are shared with the original, not
            // copied.
            return MemberwiseClone();
        }

        /// <summary>
        /// Only the name, the two scripts and the two cancel flags are copied. The ID and the other
        /// base fields of this object stay its own.
        /// </summary>
        public void CopyFrom(CannedExternalToolCall source)
        {
            Name = source.Name;
            StartupCode = source.StartupCode;
            FinishedCode = source.FinishedCode;
            ScriptIsCancellable = source.ScriptIsCancellable;
            KillExternalProgramOnCancel = source.KillExternalProgramOnCancel;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // Name is read after base.Load and written after base.Store, so the base columns are
            // handled first in both directions.
            Name = DBHelper.ReadFieldString(row["Name"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

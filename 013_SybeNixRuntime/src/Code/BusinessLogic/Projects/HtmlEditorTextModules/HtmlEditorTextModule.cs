/*
 * Maps a named HTML snippet with a category to the HtmlEditorTextModules table. Load reads a row
 * into the properties. Store writes it via StoreRow and then the base Store, and stamps the
 * modification time on each write.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named piece of HTML that the text editors offer to insert.
    /// </summary>
    public class HtmlEditorTextModule : DBObjectBase
    {
        public string Name { get; set; }

        public TextModuleCategory Category { get; set; }

        public string Html { get; set; }

        public override string TableName => "HtmlEditorTextModules";

        public override string ShortTableName => "HTM";

        public override string UserReadableObjectType => Resources.HtmlEditorTextModule_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            // The category is kept as an int in the row. A missing value reads as the enum's zero
            // member.
            Category = (TextModuleCategory)DBHelper.ReadField(row["Category"], 0);
            Html = DBHelper.ReadFieldString(row["Html"]);
        }

        public override void Store()
        {
            StoreRow();
            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            // DateModified is set to local time on every write, so it reflects the last store even
            // when nothing changed.
            DateModified = DateTime.Now;
            row["DateModified"] = DBHelper.WriteField(DateModified);
            row["Name"] = DBHelper.WriteField(Name);
            row["Category"] = (int)Category;
            row["Html"] = DBHelper.WriteField(Html);
        }

        public override string ToString()
        {
            // Returns the name, which is null when none has been set.
            return Name;
        }
    }
}

/*
 * A mail text stored as one row of the EMailTexts table, with a name, a subject and a body. It
 * follows the load and store steps of DBObjectBase and adds its own three columns.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.EMails
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named subject and body that the send dialog offers as the start of a mail.
    /// </summary>
    public class EMailText : DBObjectBase
    {
        public string Name { get; set; }

        public string Subject { get; set; }

        public string Content { get; set; }

        public override string TableName => "EMailTexts";

        public override string ShortTableName => "EMT";

        public override string UserReadableObjectType => Resources.EMailText_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            Subject = DBHelper.ReadFieldString(row["Subject"]);
            Content = DBHelper.ReadFieldString(row["Content"]);
        }

        public override void Store()
        {
            // The fields are written into the row first, and then the base class stores it.
            StoreRow();
            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            // Every store stamps the current local time as DateModified, both on the object and in
            // the row, even if nothing changed.
            DateModified = DateTime.Now;
            row["DateModified"] = DBHelper.WriteField(DateModified);
            row["Name"] = DBHelper.WriteField(Name);
            row["Subject"] = DBHelper.WriteField(Subject);
            row["Content"] = DBHelper.WriteField(Content);
        }

        public override string ToString()
        {
            // Lists show the name. A text without a name therefore shows as null.
            return Name;
        }
    }
}

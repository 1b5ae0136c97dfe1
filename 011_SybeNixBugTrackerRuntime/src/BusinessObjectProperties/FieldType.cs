/*
 * Lists the kinds of field a bug tracker form can show, from bug title and description to input
 * controls such as drop-down lists, date and time editors and checklists. Each member carries a
 * LocalizableDescription attribute that names its display text in the Resources class.
 */
using System;
using SybeNix.BugTrackerRuntime.Properties;
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.BugTrackerRuntime.BusinessObjectProperties
{
    public enum FieldType
    {
        /// <summary>
        /// The members have no explicit values, so they count from 0 for BugTitle to 13 for
        /// ChecklistBox in declaration order; inserting or reordering a member changes the number
        /// of every member after it.
        /// </summary>
        [LocalizableDescription("SR_FieldType_BugTitle", typeof(Resources))]
        BugTitle,

        [LocalizableDescription("SR_FieldType_BugDescription", typeof(Resources))]
        BugDescription,

        [LocalizableDescription("SR_FieldType_Attachments", typeof(Resources))]
        Attachments,

        [LocalizableDescription("SR_FieldType_String", typeof(Resources))]
        String,

        [LocalizableDescription("SR_FieldType_DropDownList", typeof(Resources))]
        DropDownList,

        [LocalizableDescription("SR_FieldType_MultiSelectDropDownList", typeof(Resources))]
        MultiSelectDropDownList,

        [LocalizableDescription("SR_FieldType_Integer", typeof(Resources))]
        Integer,

        [LocalizableDescription("SR_FieldType_DateTime", typeof(Resources))]
        DateTime,

        [LocalizableDescription("SR_FieldType_MultiLineString", typeof(Resources))]
        MultiLineString,

        [LocalizableDescription("SR_FieldType_CheckBox", typeof(Resources))]
        CheckBox,

        [LocalizableDescription("SR_FieldType_DateEdit", typeof(Resources))]
        DateEdit,

        [LocalizableDescription("SR_FieldType_TimeEdit", typeof(Resources))]
        TimeEdit,

        [LocalizableDescription("SR_FieldType_TimeSpanPicker", typeof(Resources))]
        TimeSpanPicker,

        [LocalizableDescription("SR_FieldType_ChecklistBox", typeof(Resources))]
        ChecklistBox,
    }
}

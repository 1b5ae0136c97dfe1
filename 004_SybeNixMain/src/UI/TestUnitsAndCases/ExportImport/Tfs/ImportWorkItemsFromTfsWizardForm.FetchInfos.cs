/*
 * Declares, inside the partial wizard form, a private mutable record of work-item fetch parameters
 * and a private enum of three fetch kinds (stored query, identifiers and title) that the record's
 * FetchType picks. The record is only auto-properties with no validation, so reference properties
 * start null and FetchType starts at the enum's first member, StoredQuery, until it is set.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using SybeNix.Main.Adapters;
using SybeNix.Main.Adapters.Core;
using SybeNix.Main.UI.Common.Trees;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Errors;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Main.UI.TestUnitsAndCases.TestCases;
using SybeNix.Main.Utilities;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic.Project;
using SybeNix.Runtime.Code.BusinessLogic.Specific.WorkItemSystems;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.Specific.ExportImport.Tfs;
using SybeNix.Runtime.Code.BusinessObjects.Specific.WorkItemSystems;
using SybeNix.Runtime.Code.BusinessObjects.Users;
using SybeNix.Runtime.Code.Services;
using SybeNix.Runtime.Code.Services.TestUnitsAndCases;
using SybeNix.Runtime.Code.Workspace;
using ZetaAsync;
using ZetaAsync.ThreadPool;
using Ralvenor.VoyagerLibrary.Common.Debugging;
using Ralvenor.VoyagerLibrary.Common.Tools;
using Ralvenor.VoyagerLibrary.WinForms.GdiPlus;


namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs
{
    public partial class ImportWorkItemsFromTfsWizardForm : ExtendedFormBase
    {

        #region special types

        /// <summary>
        /// The class does not tie FetchType to the other properties; any of them may be set or left
        /// null whatever kind is chosen.
        /// </summary>
        private class WorkItemFetchInfos
        {

            #region properties

            public WorkItemFetchType FetchType { get; set; }

            public ITfsProject Project { get; set; }

            public ITfsStoredQuery StoredQuery { get; set; }

            /// <summary>
            /// This is an array, so one fetch can name several work items; nothing here rejects a
            /// null or empty array.
            /// </summary>
            public int[] Identifiers { get; set; }

            public string Title { get; set; }

            public string Type { get; set; }
        
            #endregion

        }

        /// <summary>
        /// The order matters for defaults: an unset FetchType equals StoredQuery because it is the
        /// zero value.
        /// </summary>
        private enum WorkItemFetchType
        {
            StoredQuery,
            Identifiers,
            Title
        }

        #endregion

    }
}

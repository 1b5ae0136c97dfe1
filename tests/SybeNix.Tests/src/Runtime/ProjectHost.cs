/*
 * A host that reports the given project as current and gives empty or neutral answers to
 * everything else. This lets runtime code that reads from the host run without a main window,
 * plug-ins, storage, a bug tracker or logging.
 */
using System;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.PlugInConnector.Common;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Tests.Runtime
{
    /// <summary>
    /// A host whose current project is the given one, for the runtime code that reads it from the host.
    /// </summary>
    public sealed class ProjectHost : Host
    {
        private readonly Project _project;

        public ProjectHost(Project project)
        {
            _project = project;
        }

        public override Project CurrentProject => _project;
        public override bool IsLoggingActivated => false;
        public override IntPtr MainFormHandle => IntPtr.Zero;
        public override IPlugInHost PlugInHost { get; set; }
        public override IInlineImageUrlConverter InlineImageUrlConverter => null;
        protected override SybeNix.Runtime.Code.BusinessLogic.BugTracker.BugTrackerModuleBase BugTrackerModuleInstance => null;
        public override IPersistentPairStorage GlobalPersistentStorage => null;
        public override IPersistentPairStorage UserPersistentStorage => null;
        /// <summary>
        /// Only "ExpandCommonBugTrackerPlaceHolders" gets an answer, its first argument unchanged,
        /// so text passes through without expansion. Every other method gives null.
        /// </summary>
        public override object ExecuteMethod(string methodName, params object[] arguments) =>
            methodName == "ExpandCommonBugTrackerPlaceHolders" ? arguments[0] : null;
        /// <summary>
        /// Exceptions are thrown again instead of being reported, so any error the runtime code
        /// passes to the host fails the test.
        /// </summary>
        public override void NotifyAboutException(Exception x) => throw x;
    }
}

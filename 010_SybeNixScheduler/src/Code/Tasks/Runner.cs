/*
 * Runs the scheduled tasks chosen on the command line. Run reads the command line through
 * SybeNixCommandLineInfo and picks either every discovered project or the one path given, and
 * doRun applies each flagged task to a project in a fixed order: recalculation first, then
 * inline-image adjustment.
 */
using System;
using ZetaLongPaths;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Scheduler.Code.AppHost;
using SybeNix.Scheduler.Properties;
using Ralvenor.VoyagerLibrary.Logging;

namespace SybeNix.Scheduler.Code.Tasks
{
	public class Runner
	{
		public void Run()
		{
			var host = ServerSchedulerHost.Current;
			var args = new SybeNixCommandLineInfo( host );
			ZlpFileOrDirectoryInfo projectPathOrFile = args.ProjectFileOrFolderPath;
			// With no project on the command line, the tasks run on every project found in the
			// configured search folders.
			if ( projectPathOrFile == null )
			{
				foreach ( Project availableProject in host.AllAvailableProjects )
				{
					LogCentral.Current.Info( "Running the scheduled tasks on project '{0}'.", availableProject.BaseFolderPathFlat );
					doRun( availableProject );
				}
				return;
			}

			var helper = new ProjectHelper();
			// For an invalid path nothing is run; the exception names the rejected path.
			if ( helper.IsValidFileOrFolderPath( projectPathOrFile ) )
			{
				var project = new Project( ProjectContext.Create( host ) );
				// The path may name a file or a folder; MakeLoadableFolderPath converts it into
				// what Load takes.
				project.Load( ProjectHelper.MakeLoadableFolderPath( projectPathOrFile ) );
				doRun( project );
			}
			else
			{
				throw new Exception(
					string.Format(
						Resources.ServerScheduler_SR_Runner_CannotLoadProject,
						projectPathOrFile ) );
			}
		}

		private static void doRun( Project project )
		{
			int numberOfPerformedTasks = 0;
			// The command line is parsed again for each project rather than passed in from Run.
			var args = new SybeNixCommandLineInfo( ServerSchedulerHost.Current );

			if ( args.HasFlag( RecalculateProjectTask.CommandLineFlag ) )
			{
				new RecalculateProjectTask( project, ServerSchedulerHost.Current.BugTrackerModule ).Run();
				numberOfPerformedTasks++;
			}

			if ( args.HasFlag( AdjustInlineImagesTask.CommandLineFlag ) )
			{
				var task = new AdjustInlineImagesTask( project );
				task.Run();
				numberOfPerformedTasks++;
			}

			// With neither flag set this throws on the first project, so in the all-projects loop
			// no project gets any task; with three projects and no flags, zero tasks run.
			if ( numberOfPerformedTasks <= 0 )
			{
				throw new Exception( Resources.ServerScheduler_SR_Runner_InvalidParams );
			}
		}
	}
}

/*
 * Recalculates a project's calculated values with the bug-tracker module it was given, printing
 * start and finish lines. The finish line is printed even on failure, and the exception still
 * propagates to the caller.
 */
using System;
using ZetaLongPaths;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using ZetaAsync;
using Ralvenor.VoyagerLibrary.Common.IO;

namespace SybeNix.Scheduler.Code.Tasks
{
	public class RecalculateProjectTask
	{
		public const string CommandLineFlag = "recalculate";

		private readonly Project _project;
		private readonly BugTrackerModuleBase _bugTrackerModule;

		public RecalculateProjectTask( Project project, BugTrackerModuleBase bugTrackerModule )
		{
			_project = project;
			_bugTrackerModule = bugTrackerModule;
		}

		public void Run()
		{
			Console.WriteLine( "Starting recalculation task. This may take several hours, depending on your project size." );
			try
			{
			    // Progress messages are discarded by the empty callback, so only the start and
			    // finish lines reach the console.
			    var recalculator = new ProjectRecalculator( _project, _bugTrackerModule, AsynchronousMode.Maybe, null, msg => { } );
				recalculator.RecalculateCalculatedValues();
			}
			finally
			{
				Console.WriteLine( "Finished recalculation task." );
			}
		}
	}
}

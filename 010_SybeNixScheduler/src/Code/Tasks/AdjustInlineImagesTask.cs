/*
 * Runs the inline-image adjustment for a project by handing it to ProjectInlineImagesUrlAdjuster.
 * The finish line is printed even when the adjustment throws, and the exception still reaches the
 * caller.
 */
using System;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Scheduler.Code.Tasks
{
	public class AdjustInlineImagesTask
	{
		public const string CommandLineFlag = "adjust-inline-images";

		private readonly Project _project;

		public AdjustInlineImagesTask( Project project )
		{
			_project = project;
		}

		public void Run()
		{
			Console.WriteLine( "Starting inline-image-adjustment task." );
			try
			{
				var adjuster = new ProjectInlineImagesUrlAdjuster( _project );
				adjuster.AdjustImageUrls();
			}
			finally
			{
				Console.WriteLine( "Finished inline-image-adjustment task." );
			}
		}
	}
}

/*
 * Input to CopyProject: the source project, the requested folder and an optional database
 * configuration, where null means a new VistaDB file.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;

namespace SybeNix.Main.Project.Copying
{
	
	
	
	
	
	
	internal sealed class CopyProjectInformation
	{
		
		
		
		
		
		
		public SybeNix.Runtime.Code.BusinessLogic.Projects.Project Project { get; set; }

		
		
		
		
		
		
		public string DestinationFolderPath { get; set; }

		
		
		
		
		
		
		public IMoveConfiguration DestinationDatabaseConfiguration { get; set; }
	}
}

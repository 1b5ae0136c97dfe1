/*
 * Holds the folder actually used, possibly a subfolder of the requested one.
 */
namespace SybeNix.Main.Project.Copying
{
	
	
	
	
	
	internal sealed class CopyProjectResult
	{
		
		
		
		
		
		public string DestinationFolderPath { get; set; }
	}
}

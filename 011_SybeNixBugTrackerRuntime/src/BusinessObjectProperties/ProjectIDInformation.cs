/*
 * Carries a project ID together with the grid provider and tracker API that go with it; its text
 * form is just the ID number.
 */
#region Using directives

using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using BugTrackerApi.Common;

#endregion

namespace SybeNix.BugTrackerRuntime.BusinessObjectProperties
{
  public class ProjectIDInformation
  {
    public ProjectPropertyGridProvider ProjectPropertyGridProvider { get; set; }

    public BugTrackerApi.Common.BugTrackerApi BugTrackerApi { get; set; }

    public int ProjectID { get; set; }

    public override string ToString()
    {
      return ProjectID.ToString();
    }
  }
}

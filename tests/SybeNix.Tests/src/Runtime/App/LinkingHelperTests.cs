/*
 * Checks that a public link to a stored requirements document names the project folder and leads
 * back to the same object. First the folder path is parsed from the link, then the object type and
 * ID, which are used to load the document again.
 */
namespace SybeNix.Tests.Runtime.App
{
    using SybeNix.Runtime.Code.App;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using Xunit;

    public class LinkingHelperTests
    {
        [Fact]
        public void A_copied_link_names_the_project_and_loads_the_element_again()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Title = "Login & sessions";
                document.Store();

                // The link is made through a ProjectHost that wraps the open project.
                var link = LinkingHelper.GetPublicLinkToElement(document, new ProjectHost(project));

                // The project path read back from the link must equal the temporary project folder
                // exactly.
                Assert.Equal(folder.Folder.FullName, UrlSchemeParser.GetProjectFolderPath(null, link).FullName);
                // Parse is given tree as its second argument, and the type and ID it returns are
                // enough to load the object without the original reference.
                var target = UrlSchemeParserRaw.Parse(link, "tree");
                // The title is read from the reloaded object, not from the link, so this proves
                // the right row was found.
                Assert.Equal("Login & sessions", ((SybeNix.Runtime.Code.BusinessLogic.Requirements.Models.ReqDocument)project.LoadDynamicDBObject(target.ObjectID, target.ObjectType)).Title);
            }
        }
    }
}

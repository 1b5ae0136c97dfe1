/*
 * Tests command line parsing in two forms. One is a flag plus a project path. The other is user
 * name and password arguments plus a tree link that names the project and the object to show.
 */
namespace SybeNix.Tests.Runtime.App
{
    using SybeNix.Runtime.Code.App;
    using Xunit;

    public class SybeNixCommandLineInfoTests
    {
        [Fact]
        public void The_command_line_names_the_tasks_the_project_and_the_object_to_show()
        {
            var scheduler = new SybeNixCommandLineInfo(new[] { "-recalculate", "/data/projects/Web shop" });
            // The flag was given in lower case with a leading dash, yet asking in upper case
            // matches. A flag never given does not match.
            Assert.True(scheduler.HasFlag("RECALCULATE"));
            Assert.False(scheduler.HasFlag("adjust-inline-images"));
            Assert.EndsWith("Web shop", scheduler.ProjectFileOrFolderPath.FullName);

            // No plain path is given here, so ProjectFileOrFolderPath stays null and the project
            // path must come from the link.
            var main = new SybeNixCommandLineInfo(new[] { "u=anna", "pw=secret", "sybenix://tree?project=%2Fdata%2Fshop&type=TestCases&id=17" });
            Assert.Equal("anna", main.UserName);
            Assert.Equal("secret", main.Password);
            Assert.Null(main.ProjectFileOrFolderPath);
            // The project parameter in the link is percent-encoded, and %2F decodes to a slash.
            // The backslashes are replaced so the compare works on any path separator.
            Assert.Equal("/data/shop", main.IntelligentGetProjectPath(null).FullName.Replace('\\', '/'));
            var target = main.GetObjectViaUrlInfo();
            Assert.Equal("TestCases", target.ObjectType);
            Assert.Equal(17, target.ObjectID);
            // A link with another scheme gives null, not an object target.
            Assert.Null(UrlSchemeParserRaw.Parse("https://example.org/?type=TestCases&id=17", null));
        }
    }
}

/*
 * Covers the stored e-mail texts, placeholder replacement in a mail and refusal to send without a
 * mail server. The texts come back sorted by name, with their content stored as written. The
 * placeholder replacer fills {ItemType}, {ItemName}, {ItemID} and {ProjectName} from the given
 * item. Without an item it uses the project name for the item name and leaves unknown placeholders
 * as they are.
 */
using System;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.EMails;
using Xunit;

namespace SybeNix.Tests.Runtime.EMails
{
    public class EMailTests
    {
        [Fact]
        public void The_stored_email_texts_are_offered_by_name()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = folder.Project.EMailTextManager;
                // The content keeps its placeholder as written, because replacement happens only
                // when a mail is made.
                new EMailText { OwningManager = manager, Name = "Review", Subject = "Please review", Content = "See {ItemName}." }.Store();
                new EMailText { OwningManager = manager, Name = "Approval", Subject = "Approved", Content = "Done." }.Store();

                var texts = manager.GetEMailTexts();
                // "Approval" was stored after "Review" yet comes first, so the list is sorted by
                // name.
                Assert.Equal(new[] { "Approval", "Review" }, texts.Select(t => t.Name));
                Assert.Equal("See {ItemName}.", texts[1].Content);
            }
        }

        [Fact]
        public void A_mail_names_the_item_it_refers_to_or_else_the_project()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();

                Assert.Equal($"{unit.UserReadableObjectType} Login ({unit.ID}) in {project.ProjectName}",
                    new DefaultEMailPlaceholderReplacer(unit).Replace(project, "{ItemType} {ItemName} ({ItemID}) in {ProjectName}"));
                // With a null item, {ItemName} becomes the project name, and {Unknown}, which is
                // no known placeholder, is kept as written.
                Assert.Equal(project.ProjectName + " {Unknown}", new DefaultEMailPlaceholderReplacer(null).Replace(project, "{ItemName} {Unknown}"));
            }
        }

        [Fact]
        public void Sending_is_refused_while_no_mail_server_is_configured()
        {
            using (var folder = new ProjectFolder())
            {
                var info = new EMailInformation { MessageSubject = "Hello", ReceiverEMailAddresses = new[] { "someone@example.com" } };
                // A fresh project has no mail server configured, so sending throws before any mail
                // is sent.
                Assert.Throws<InvalidOperationException>(() => new EMailSendingController(folder.Project, null, null).SendEMailMessages(info));
            }
        }
    }
}

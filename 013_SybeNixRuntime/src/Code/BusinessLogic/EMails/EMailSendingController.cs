/*
 * Builds and sends plain mail messages through System.Net.Mail, using the SMTP server, port, SSL
 * and credential settings of the project. The subject and body have their placeholders replaced
 * once, and then one separate message is sent to each receiver with the same text and the same
 * attachments. The user and the host given to the constructor are optional: the user only supplies
 * a reply-to address, and the host only decides whether a line is logged after each mail.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.EMails
{
    using System;
    using System.Net;
    using System.Net.Mail;
    using Ralvenor.VoyagerLibrary.Logging;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// Sends mails over the SMTP server of the project's settings, from the project's sender
    /// address; replies go to the sending user where that user has an address.
    /// </summary>
    public class EMailSendingController
    {
        private readonly Project _project;
        private readonly User _user;
        private readonly Host _host;

        public EMailSendingController(Project project, User user, Host host)
        {
            // Only the project is required. The user and the host may be null and are checked with
            // ?. where they are used.
            _project = project ?? throw new ArgumentNullException(nameof(project));
            _user = user;
            _host = host;
        }

        /// <summary>
        /// Sends one message to each receiver, with the placeholders of subject and body filled.
        /// </summary>
        public void SendEMailMessages(EMailInformation info)
        {
            var settings = _project.Settings;
            // The configuration check comes before anything else, so even a call with no receivers
            // throws when no SMTP server is set up.
            if (!settings.IsSmtpClientConfigured)
            {
                throw new InvalidOperationException("No SMTP server is configured for the project.");
            }

            // Without a replacer in the info, a default one is made. Null subject or body texts
            // are treated as empty.
            var replacer = info.EMailPlaceholderReplacer ?? new DefaultEMailPlaceholderReplacer(null);
            var subject = replacer.Replace(_project, info.MessageSubject ?? string.Empty);
            var body = replacer.Replace(_project, info.MessageBody ?? string.Empty);

            using (var client = new SmtpClient(settings.SmtpServer))
            {
                // A port of zero or less keeps the default port of SmtpClient.
                if (settings.SmtpPort > 0)
                {
                    client.Port = settings.SmtpPort;
                }
                client.EnableSsl = settings.SmtpEnableSsl;
                client.UseDefaultCredentials = settings.SmtpUseDefaultCredentials;
                // Explicit credentials are only set when default credentials are off. The domain
                // is passed along with the user name and password.
                if (!settings.SmtpUseDefaultCredentials)
                {
                    client.Credentials = new NetworkCredential(settings.SmtpUserName, settings.SmtpUserPassword, settings.SmtpUserDomain);
                }

                // A null receiver list sends nothing. Each receiver gets its own message, so
                // receivers do not see each other's addresses.
                foreach (var receiver in info.ReceiverEMailAddresses ?? new string[0])
                {
                    // Disposing the MailMessage also disposes its attachments, so the files opened
                    // for one receiver are released before the next message is built.
                    using (var message = new MailMessage
                    {
                        From = new MailAddress(settings.EMailDefaultSenderAddress, settings.EMailDefaultSenderDisplayName),
                        Subject = subject,
                        Body = body
                    })
                    {
                        message.To.Add(receiver);
                        if (!string.IsNullOrWhiteSpace(_user?.EMail))
                        {
                            // The reply-to address is only added when the user exists and has a
                            // non-blank address. Otherwise replies go to the default sender.
                            message.ReplyToList.Add(_user.EMail);
                        }
                        foreach (var path in info.AttachmentFilePaths ?? new string[0])
                        {
                            // Each path is opened again for every receiver. A missing file throws
                            // here, before that receiver's message is sent, and the messages
                            // already sent stay sent.
                            message.Attachments.Add(new Attachment(path));
                        }

                        client.Send(message);
                        // A log line is written only when a host is given and has logging turned
                        // on.
                        if (_host?.IsLoggingActivated == true)
                        {
                            LogCentral.Current.LogInfo(string.Format("E-mail '{0}' sent to '{1}'.", subject, receiver));
                        }
                    }
                }
            }
        }
    }
}

/*
 * Checks that the logger takes its file path and level from a configuration file supplied through
 * a static event, expands macros in that path, and writes warnings and errors but not info lines
 * below the configured level. A second test covers macro expansion alone. %NAME% takes an
 * environment variable or a special folder, ${SpecialFolder.X} names a special folder, and an
 * unknown macro stays as written.
 */
using System;
using System.IO;
using Ralvenor.VoyagerLibrary.Logging;
using Xunit;

namespace SybeNix.Tests.VoyagerLibrary
{
    public class LogCentralTests
    {
        [Fact]
        public void Lines_go_into_the_log_file_that_the_configuration_names_from_the_configured_level_up()
        {
            var folder = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var configPath = Path.Combine(folder, "app.logging.config");
            // The log path in the configuration names this variable, so the log file lands in the
            // temporary folder.
            Environment.SetEnvironmentVariable("SYBENIX_TEST_LOGS", folder);
            File.WriteAllText(configPath,
                "<configuration><appSettings>" +
                "<add key=\"logFilePath\" value=\"%SYBENIX_TEST_LOGS%/app.log\" />" +
                "<add key=\"logLevel\" value=\"Warning\" />" +
                "</appSettings></configuration>");
            // The handler answers the logger's search for its configuration with the file just
            // written, and Reconfigure makes the logger read it.
            LogCentralFindConfigurationFilePathEventHandler handler =
                sender => new LogCentralFindConfigurationFilePathResult { LogFileConfigurationPath = configPath };
            LogCentral.FindConfigurationFilePath += handler;
            try
            {
                LogCentral.Current.Reconfigure();
                LogCentral.Current.Info("below the level");
                LogCentral.Current.Warn("Unknown command '{0}'.", "open");
                // The exception's type name and message are expected in the log text.
                LogCentral.Current.LogError("Import failed.", new InvalidOperationException("no rows"));

                var log = File.ReadAllText(Path.Combine(folder, "app.log"));
                Assert.DoesNotContain("below the level", log);
                Assert.Contains("[WARNING] ", log);
                Assert.Contains("Unknown command 'open'.", log);
                Assert.Contains("System.InvalidOperationException: no rows", log);
            }
            finally
            {
                // The handler is removed and the logger reconfigured again, so later logging does
                // not go to this folder, which is deleted next.
                LogCentral.FindConfigurationFilePath -= handler;
                LogCentral.Current.Reconfigure();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Path_macros_name_environment_variables_or_special_folders()
        {
            // Sets the process-wide variable that the first macro names.
            Environment.SetEnvironmentVariable("SYBENIX_TEST_ROOT", "/srv/projects");
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            Assert.Equal("/srv/projects/Standard", LogCentral.ExpandFilePathMacros("%SYBENIX_TEST_ROOT%/Standard"));
            Assert.Equal(appData + "/SybeNix", LogCentral.ExpandFilePathMacros("%ApplicationData%/SybeNix"));
            Assert.Equal(appData + "/SybeNix", LogCentral.ExpandFilePathMacros("${SpecialFolder.ApplicationData}/SybeNix"));
            // A macro that matches neither an environment variable nor a special folder is left as
            // written.
            Assert.Equal("%NoSuchMacro%/x", LogCentral.ExpandFilePathMacros("%NoSuchMacro%/x"));
        }
    }
}

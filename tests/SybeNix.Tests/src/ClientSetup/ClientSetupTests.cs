using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using SybeNix.ClientSetup;
using Xunit;

namespace SybeNix.Tests.ClientSetup
{
    /// <summary>
    /// Runs the built setup executable as a separate process against an Applications folder beside
    /// the setup's own folder, then reads back the sybenix-core.exe.config it adjusted. A silent
    /// run without shortcuts keeps existing keys and adds settings and resources folder paths
    /// relative to the executing assembly. A run with the config switch set to no leaves the file
    /// unchanged byte for byte. The third test calls XmlHelper directly. It shows that keys match
    /// regardless of case, that the last spelling replaces the entry, and that a missing
    /// appSettings section is created.
    /// </summary>
    public class ClientSetupTests
    {
        private const string SettingsKey = "alternativeSettingsFolderPath";

        private static readonly string SetupExe = typeof(MainForm).Assembly.Location;
        /// <summary>
        /// Resolves ".." against the setup's folder. For example, a setup in X/bin gives
        /// X/Applications.
        /// </summary>
        private static readonly string ApplicationsFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SetupExe), "..", "Applications"));
        private static readonly string ConfigPath = Path.Combine(ApplicationsFolder, "sybenix-core.exe.config");

        [Fact]
        public void Silent_setup_points_the_configuration_at_the_installed_folders()
        {
            writeApplication("<add key=\"keep\" value=\"1\" />");

            // The setup must exit with code 0.
            Assert.Equal(0, runSetup("/hidden", "/shortcuts=false"));

            var config = File.ReadAllText(ConfigPath);
            Assert.Contains("key=\"keep\" value=\"1\"", config);
            Assert.Contains("key=\"" + SettingsKey + "\" value=\"${SpecialFolder.ExecutingAssembly}\\..\\Settings\"", config);
            Assert.Contains("key=\"alternativeResourcesFolderPath\" value=\"${SpecialFolder.ExecutingAssembly}\\..\\Packaging\\Resources\\en\"", config);
        }

        [Fact]
        public void Config_switched_off_leaves_an_already_adjusted_configuration_alone()
        {
            writeApplication("<add key=\"" + SettingsKey + "\" value=\"D:\\Settings\" />");
            var before = File.ReadAllText(ConfigPath);

            // The switch is passed as one quoted argument, in uppercase and with spaces around the
            // equals sign.
            Assert.Equal(0, runSetup("/hidden", "/shortcuts=false", "/CONFIG = no"));

            Assert.Equal(before, File.ReadAllText(ConfigPath));
        }

        [Fact]
        public void Setting_a_key_replaces_the_entry_of_any_case_and_creates_missing_sections()
        {
            var xml = new XmlDocument();
            xml.LoadXml("<configuration />");
            XmlHelper.SetAppSettings(xml, "Key", "1");
            XmlHelper.SetAppSettings(xml, "KEY", "2");

            var entries = xml.SelectNodes("configuration/appSettings/add");
            Assert.Equal(1, entries.Count);
            // The single entry keeps the spelling of the second call, "KEY", and its value.
            Assert.Equal("KEY", entries[0].Attributes["key"].Value);
            Assert.Equal("2", entries[0].Attributes["value"].Value);
        }

        private static void writeApplication(string settings)
        {
            Directory.CreateDirectory(ApplicationsFolder);
            File.WriteAllText(Path.Combine(ApplicationsFolder, "sybenix-core.exe"), string.Empty);
            // Each test overwrites the config with its own appSettings content, so no state is
            // carried over from a previous test.
            File.WriteAllText(ConfigPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n    " + settings + "\n  </appSettings>\n</configuration>\n");
        }

        private static int runSetup(params string[] args)
        {
            // Each argument is wrapped in double quotes so one with spaces, such as "/CONFIG =
            // no", stays a single argument.
            var arguments = string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\""));
            // Under Mono the executable is started through the mono launcher; elsewhere it is run
            // directly.
            var info = Type.GetType("Mono.Runtime") != null
                ? new ProcessStartInfo("mono", "\"" + SetupExe + "\" " + arguments)
                : new ProcessStartInfo(SetupExe, arguments);
            info.UseShellExecute = false;
            // Under Mono, MONO_IOMAP=all maps backslashes and letter case in file paths.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(info))
            {
                // Waits at most 60000 ms and fails with the message if the process is still
                // running.
                Assert.True(process.WaitForExit(60000), "The setup did not end.");
                return process.ExitCode;
            }
        }
    }
}

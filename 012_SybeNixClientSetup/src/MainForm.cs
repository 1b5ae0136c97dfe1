/*
 * Drives a setup dialog that registers a file extension and a URL scheme, adjusts the .NET
 * security policy, rewrites appSettings in sybenix-core.exe.config, and creates or removes
 * shortcuts, all against the Applications folder beside the setup's own folder. On load the check
 * boxes are filled from the command line and from which files exist there. In silent mode the
 * actions start at once; otherwise they start on the button click. performActions copies the
 * choices into an ActionInfo and starts the background worker, which runs the steps in a fixed
 * order and stops at the first exception. _state switches between the two panels and blocks
 * closing while the worker runs; completion either reports the error or closes the form.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using SybeNixSetupHelperLibrary.Helper;
using SybeNixSetupHelperLibrary.Work;
using System.Xml;

namespace SybeNix.ClientSetup
{
	public partial class MainForm : Form
	{
		#region Nested type: ActionInfo
		/// <summary>
		/// Holds information about actions to perform.
		/// </summary>
		private class ActionInfo
		{
			#region Constructors
			/// <summary>
			/// Creates an instance of <see cref="ActionInfo"/>.
			/// </summary>
			public ActionInfo()
			{
			}
			#endregion

			#region Properties
			/// <summary>
			/// Determines whether the security settings in the Execution Folder shall be adjusted.
			/// </summary>
			public bool AdjustCasPol { get; set; }

			/// <summary>
			/// Determines whether the application configuration in the Execution Folder shall be adjusted.
			/// </summary>
			public bool AdjustConfig { get; set; }

			/// <summary>
			/// Determines whether shortcuts shall be created.
			/// </summary>
			public bool CreateShortcuts { get; set; }

			/// <summary>
			/// Determines whether shortcuts shall be uninstalled (obsolet versions)
			/// </summary>
			public bool UninstallShortcuts { get; set; }

			/// <summary>
			/// Holds the additional shortcut parameters.
			/// </summary>
			public string ShortcutParameters { get; set; }
			#endregion
		}
		#endregion

		#region Helpers
		#region Nested type: ActionState
		/// <summary>
		/// Selects which panel updateUI shows and whether mainForm_FormClosing lets the form close.
		/// </summary>
		private enum ActionState
		{
			Running,
			NonRunning
		}
		#endregion

		private static string applicationsFolderPath
		{
			get
			{
				// Resolves the Applications folder next to the folder holding the entry assembly,
				// normalized and always ending in a single backslash so callers can append file
				// names directly. For an entry assembly in C:\App\Setup it gives
				// C:\App\Applications\.
				return Path.GetFullPath(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).TrimEnd('\\') + @"\..\Applications\").TrimEnd('\\') + @"\";
			}
		}

		private static bool hasConfig
		{
			get
			{
				// Decides whether the configuration check box can be checked and enabled.
				return (File.Exists(applicationsFolderPath + @"sybenix-core.exe.config"));
			}
		}

		private static bool shouldAdjustConfig
		{
			get
			{
				// True only when the config file exists and its alternativeSettingsFolderPath
				// setting is missing or empty. performActionAdjustConfig writes that setting, so
				// once the step has run this turns false and the command line decides again.
				string filepath = applicationsFolderPath + @"sybenix-core.exe.config";
				if (File.Exists(filepath))
				{
					// ReSharper disable once UseNameofExpression
					string value = ConfigurationManager.OpenExeConfiguration(applicationsFolderPath + @"sybenix-core.exe").AppSettings.Settings["alternativeSettingsFolderPath"]?.Value;
					if (string.IsNullOrEmpty(value))
					{
						//We need to set this value
						return true;
					}
				} // if

				return false;

			} // get
		} // property

		private static bool hasShortcutTarget
		{
			get
			{
				// Shortcuts can only be offered when their target sybenix.exe exists.
				return (File.Exists(applicationsFolderPath + @"sybenix.exe"));
			}
		}

		// ReSharper disable once CognitiveComplexity
		private void mainForm_Load(object sender, EventArgs e)
		{
			QuickLogger.Log("Starting Zeta Scheduler Client Setup.");
			{
				QuickLogger.Log("Detected raw command line arguments started with are:");
				foreach (string arg in Environment.GetCommandLineArgs())
				{
					QuickLogger.Log("    {0}", arg);
				}
			} // Logging

			CenterToScreen();

			// Both panels fill the form, and updateUI keeps exactly one of them visible.
			panelNonRunning.Dock = DockStyle.Fill;
			panelRunning.Dock = DockStyle.Fill;

			// The check boxes must be filled before updateUI, which derives the button and text
			// box state from them.
			fillItemToControls();
			updateUI();

			QuickLogger.Log($"hasConfig: '{hasConfig}'.");
			QuickLogger.Log($"hasShortcutTarget: '{hasShortcutTarget}'.");
			QuickLogger.Log($"shouldAdjustConfig: '{shouldAdjustConfig}'.");
			QuickLogger.Log("applicationsFolderPath: '" + applicationsFolderPath + "'.");

			// Hidden mode only hides the window. Whether the actions run on their own is decided
			// by IsSilent below, which /hidden also turns on.
			if (CommandLineHelper.IsInvisible)
			{
				QuickLogger.Log("Running in invisible mode.");
				Visible = false;
				ShowInTaskbar = false;
			}
			else
			{
				QuickLogger.Log("Running in visible mode.");
			}

			if (CommandLineHelper.IsSilent)
			{
				QuickLogger.Log("Running in silent mode.");
				// The worker is now running and _state is Running, so mainForm_FormClosing cancels
				// this Close. The form closes when actionBackgroundWorker_RunWorkerCompleted calls
				// Close after a successful run.
				performActions();
				// Silent Mode is complete, we go down.
				Close();
				return;
			} // if

			QuickLogger.Log("Running in interactive mode.");

			return;
		} // mainForm_Load()
		#endregion

		#region Fields
		/// <summary>
		/// Starts as NonRunning so the form can be closed before any action starts.
		/// </summary>
		private ActionState _state = ActionState.NonRunning;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an instance of <see cref="MainForm"/>.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			return;
		} // ctor()
		#endregion

		#region Methods
		#region eventhandling: button Click, createShortcut Click, adjustConfig Click, mainForm Load & Shown
		private void updateUI()
		{
			if (_state == ActionState.NonRunning)
			{
				panelNonRunning.Visible = true;
				panelRunning.Visible = false;
				// The start button needs at least one of the two boxes checked, and the parameter
				// box is enabled only when shortcuts are created. The boxes themselves are enabled
				// only when their target files exist.
				buttonPerformActions.Enabled = (adjustConfigCheckBox.Checked) || (createShortcutsCheckBox.Checked);
				shortcutParametersTextBox.Enabled = createShortcutsCheckBox.Checked;
				adjustConfigCheckBox.Enabled = hasConfig;
				createShortcutsCheckBox.Enabled = hasShortcutTarget;
			}
			else
			{
				panelNonRunning.Visible = false;
				panelRunning.Visible = true;
			}
		} // updateUI()

		private void fillItemToControls()
		{
			shortcutParametersTextBox.Text = CommandLineHelper.ShortcutParameters;
			// A missing alternativeSettingsFolderPath setting checks the config box even against
			// /config=false. A missing config file unchecks it regardless of the command line.
			adjustConfigCheckBox.Checked = hasConfig && (shouldAdjustConfig || CommandLineHelper.WantAdjustConfig);
			createShortcutsCheckBox.Checked = hasShortcutTarget && CommandLineHelper.WantCreateShortcuts;

			return;
		} // fillItemToControls()


		private void performActions()
		{
			QuickLogger.Log("Starting asynchronous to perform actions.");
			// The choices are copied here on the UI thread, and DoWork reads only this ActionInfo.
			// CasPol is always requested, and shortcut removal comes only from the command line.
			var args = new ActionInfo()
			{
				AdjustCasPol = true,
				AdjustConfig = adjustConfigCheckBox.Checked,
				CreateShortcuts = createShortcutsCheckBox.Checked,
				UninstallShortcuts = CommandLineHelper.WantRemoveShortcuts,
				ShortcutParameters = shortcutParametersTextBox.Text.Trim()
			};
			actionBackgroundWorker.RunWorkerAsync(args);

			// Switching to Running shows the progress panel in place of the options, which hides
			// the start button and blocks closing until the worker completes.
			_state = ActionState.Running;
			updateUI();

		} // performActions()

		private static void performActionAdjustConfig()
		{
			string configPath = applicationsFolderPath + @"sybenix-core.exe";
			// The language resource string picks the Packaging subfolder used for the resources
			// and stationary paths.
			string language = Properties.Resources.ClientSetup_SR_Language2;

			QuickLogger.Log("Opening configuration of file '{0}'.", configPath);
			// Opening by exe path only serves to resolve the config file path; the file is then
			// edited as plain XML.
			Configuration configuration = ConfigurationManager.OpenExeConfiguration(configPath);
			QuickLogger.Log("Configuration of file '{0}' successfully opened.", configPath);
			string filepath = configuration.FilePath;
			var xmlDoc = new XmlDocument();
			xmlDoc.Load(filepath);
			QuickLogger.Log("Configuration file '{0}' successfully loaded.", filepath);

			XmlHelper.SetAppSettings(xmlDoc, @"alternativeResourcesFolderPath", @"${SpecialFolder.ExecutingAssembly}\..\Packaging\Resources\" + language);
			XmlHelper.SetAppSettings(xmlDoc, @"alternativeStationaryFolderPath", @"${SpecialFolder.ExecutingAssembly}\..\Packaging\Stationary\" + language);
			XmlHelper.SetAppSettings(xmlDoc, @"alternativeSettingsFolderPath", @"${SpecialFolder.ExecutingAssembly}\..\Settings");

			File.Delete(filepath);
			xmlDoc.Save(filepath);
		} // performActionAdjustConfig()

		private static void performActionCreateShortcuts(string additionalParameters)
		{
			string filepath = applicationsFolderPath + @"sybenix.exe";
			IList<string> locations = getShortcutLocationFolderPaths();
			QuickLogger.Log("Found '{0}' locations to create shortcuts.", locations.Count);
			foreach (var location in locations)
			{
				string shortcutpath = Path.Combine(location, @"SybeNix Management.lnk");
				// A missing folder is created, for example the SybeNix Management subfolder of the
				// common Start menu.
				if (!Directory.Exists(location))
				{
					Directory.CreateDirectory(location);
				}
				// An existing shortcut is deleted so that each run replaces it with the current
				// target and arguments.
				if (File.Exists(shortcutpath))
				{
					File.Delete(shortcutpath);
				}

				var link = new ShellLink()
				{
					Target = filepath
				};
				// Arguments stay unset when the parameter text is empty.
				if (!string.IsNullOrEmpty(additionalParameters))
				{
					link.Arguments = additionalParameters;
				} // if
				QuickLogger.Log($"Creating shortcut in file '{shortcutpath}' for file '{filepath}' width additional parameters '{additionalParameters}'.");
				link.Save(shortcutpath);
			}
		} // performActionCreateShortcuts()

		private static void performActionUninstallShortcuts()
		{
			IList<string> locations = getShortcutLocationFolderPaths();
			QuickLogger.Log("Found '{0}' locations to uninstall shortcuts.", locations.Count);
			foreach (var location in locations)
			{
				string shortcutpath = Path.Combine(location, @"SybeNix Management.lnk");
				// Only existing folders are searched, since a missing folder holds no shortcut to
				// delete.
				if (Directory.Exists(location))
				{
					Directory.CreateDirectory(location);
					if (File.Exists(shortcutpath))
					{
						File.Delete(shortcutpath);
					}
				}
			}
		} // performActionUninstallShortcuts()

		/// <summary>
		/// Common desktop, common Start menu and its SybeNix Management subfolder; a location whose
		/// special folder path is empty is left out.
		/// </summary>
		private static IList<string> getShortcutLocationFolderPaths()
		{
			var result = new List<string>();

			checkAdd(result, SpecialFolders.GetSpecialFolderPath(SpecialFolders.PhysicalLocation.CommonDesktopDirectory));
			checkAdd(result, SpecialFolders.GetSpecialFolderPath(SpecialFolders.PhysicalLocation.CommonStartMenu));
			checkAdd(result, SpecialFolders.GetSpecialFolderPath(SpecialFolders.PhysicalLocation.CommonStartMenu), @"SybeNix Management");


			return result;
		} // getShortcutLocationFolderPaths()

		/// <summary>
		/// Skips a null or empty base path; otherwise adds it, combined with add2 when that is
		/// given. A Start menu path of C:\ProgramData\Microsoft\Windows\Start Menu with add2
		/// SybeNix Management adds C:\ProgramData\Microsoft\Windows\Start Menu\SybeNix Management.
		/// </summary>
		private static void checkAdd(ICollection<string> result, string add, string add2 = null)
		{
			if (string.IsNullOrEmpty(add))
			{
				return;
			}
			if (!string.IsNullOrEmpty(add2))
			{
				add = Path.Combine(add, add2);
			}
			result.Add(add);
		} // checkAdd()
		#endregion

		private void buttonPerformActions_Click(object sender, EventArgs e)
		{
			performActions();

			return;
		}

		private void createShortcutsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();

			return;
		}

		private void adjustConfigCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();

			return;
		}

		private void mainForm_Shown(object sender, EventArgs e)
		{
			// Pulls the dialog in front of other windows and gives it input focus when it first
			// appears.
			BringToFront();
			Activate();
			Focus();

			return;
		}

		private void actionBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			QuickLogger.Log("About to perform actions.");
			var args = (ActionInfo)e.Argument;

			// The file extension and URL scheme are registered on every run, before the optional
			// steps. Each step logs and rethrows, so the first failure skips all later steps and
			// reaches RunWorkerCompleted as e.Error.
			QuickLogger.Log("Starting to register file extension.");
			try
			{
				RegisterFileExtensionController.DoRegisterFileExtension(applicationsFolderPath);
				QuickLogger.Log("Finished registering file extension.");
			}
			catch (Exception ex)
			{
				QuickLogger.Log("Error registering file extension: {0}", ex);
				throw;
			}

			QuickLogger.Log("Starting to register URL scheme.");
			try
			{
				UrlSchemeRegistrationController.Register(applicationsFolderPath);
				QuickLogger.Log("Finished registering URL scheme.");
			}
			catch (Exception ex)
			{
				QuickLogger.Log("Error registering URL scheme: {0}", ex);
				throw;
			}

			if (args.AdjustCasPol)
			{
				QuickLogger.Log("Starting to adjust CasPol.");
				try
				{
					CasPolController.PerformActionAdjustCasPol(applicationsFolderPath);
					QuickLogger.Log("Finished adjusting CasPol.");
				}
				catch (Exception ex)
				{
					QuickLogger.Log("Error adjusting CasPol: {0}", ex);
					throw;
				}
			}
			else
			{
				QuickLogger.Log("Not adjusting .NET security policy.");
			}

			if (args.AdjustConfig)
			{
				try
				{
					QuickLogger.Log("Adjusting application configuration.");
					performActionAdjustConfig();
					QuickLogger.Log("Finished adjusting application configuration.");
				}
				catch (Exception ex)
				{
					QuickLogger.Log("Error adjusting application configuration: {0}", ex);
					throw;
				}
			}
			else
			{
				QuickLogger.Log("Not adjusting application configuration.");
			}

			if (args.CreateShortcuts)
			{
				try
				{
					QuickLogger.Log("Creating shortcuts.");
					performActionCreateShortcuts(args.ShortcutParameters);
					QuickLogger.Log("Finished creating shortcuts.");
				}
				catch (Exception ex)
				{
					QuickLogger.Log("Error creating shortcuts: {0}", ex);
					throw;
				}
			}
			else
			{
				QuickLogger.Log("Not creating shortcuts.");
			}

			// Removal deletes SybeNix Management.lnk from the same locations that
			// performActionCreateShortcuts writes to.
			if (args.UninstallShortcuts)
			{
				try
				{
					QuickLogger.Log("Uninstalling shortcuts.");
					performActionUninstallShortcuts();
					QuickLogger.Log("Finished uninstalling shortcuts.");
				}
				catch (Exception ex)
				{
					QuickLogger.Log("Error uninstalling shortcuts: {0}", ex);
					throw;
				}
			}
			else
			{
				QuickLogger.Log("Not uninstalling shortcuts.");
			}

			QuickLogger.Log("Finished performing actions.");
			return;
		} // actionBackgroundWorker_DoWork()

		private void actionBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// _state is reset before Close so that mainForm_FormClosing no longer cancels it. On
			// error the options panel returns and the form stays open, so the actions can be
			// started again.
			_state = ActionState.NonRunning;
			updateUI();
			if (e.Error != null)
			{
				Program.NotifyAboutError(e.Error);
				return;
			} // if

			Close();

		} // actionBackgroundWorker_RunWorkerCompleted()

		private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_state == ActionState.Running)
			{
				// Closing is refused while the worker runs, so the window can't be closed in the
				// middle of the setup steps.
				e.Cancel = true;
			}
		} // mainForm_FormClosing()

		private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The help text and its title come from the localized resources.
			MessageBox.Show(this, Properties.Resources.ClientSetup_SR_HelpMessage, Properties.Resources.ClientSetup_SR_HelpMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

		} // helpLinkLabel_LinkClicked()
		#endregion
	}
}

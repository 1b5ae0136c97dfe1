/*
 * Copies a project into a destination folder. It picks a free target folder, lays down the blank
 * project template, moves the database contents with a ProjectMover, copies the attachments and
 * gives the config file the source's file name. The cancelable given at construction is checked
 * before starting, on each copied file and on each mover message, so a cancel throws out of the
 * copy. CopyProject then deletes the partly written folder and rethrows.
 */
using System;
using System.Windows.Forms;
using VistaDB;
using VistaDB.Provider;
using Ralvenor.VoyagerLibrary.Common.IO;
using ZetaAsync;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.Project.Copying
{
	
	
	
	
	
	internal sealed class CopyProjectController
	{
		
		/// <summary>
		/// Checked by every progress callback, so one cancel request stops both file copying and
		/// database moving.
		/// </summary>
		private readonly Cancelable _cancelable;

		
		
		
		
		
		public CopyProjectController(Cancelable cancelable)
		{
			_cancelable = cancelable;
		}

		
		public CopyProjectResult CopyProject(CopyProjectInformation information)
		{
			var result = new CopyProjectResult();

			CancelHelper.CheckThrowCancel(_cancelable);

			string destinationFolderPath = information.DestinationFolderPath;
			ZlpIOHelper.CreateDirectory(destinationFolderPath);
			// If the destination already has content, the copy goes into a subfolder named after
			// the source folder. If that name is taken too, the current tick count is appended,
			// giving a name such as "Proj (ticks)".
			if (!ZlpIOHelper.IsDirectoryEmpty(destinationFolderPath))
			{
				// ist nicht leer

				// dann vorhandenen Pfad kombinieren
				string folderName = information.Project.BaseFolderPath.Name;
				string combinedPath = ZlpPathHelper.Combine(destinationFolderPath, folderName);
				if (ZlpIOHelper.DirectoryExists(combinedPath))
					// gibt es schon
					destinationFolderPath = ZlpPathHelper.Combine(destinationFolderPath,
						String.Format("{0} ({1})", folderName, DateTime.Now.Ticks));
				else
					// noch nicht vorhanden
					destinationFolderPath = combinedPath;
			}

			// Any failure, including cancellation, removes the partly copied folder and is then
			// rethrown to the caller.
			try
			{
				doCopy(information, destinationFolderPath);
			}
			catch
			{
				ZlpSafeFileOperations.SafeDeleteDirectory(destinationFolderPath);
				throw;
			}

			// This path can differ from the requested one when a subfolder was chosen above.
			result.DestinationFolderPath = destinationFolderPath;

			return result;
		}

		
		private void doCopy(CopyProjectInformation information, string destinationFolderPath)
		{
			string configFileName = information.Project.ConfigFilePath.Name;

			var sync = new CopyFileEventsSync
			{
				ProgressFile = (source, dest) =>
				{
					CancelHelper.CheckThrowCancel(_cancelable);
					return true;
				}
			};

			// The template goes down first, so the destination holds the blank project's files
			// before the database move and the project load below.
			SybeNixFileHelper.CopyFolderTree(MainHost.Current.StationaryNewBlankFolder.FullName, destinationFolderPath, sync);

			var sourceConfiguration = MoveConfigurationHelper.Create(information.Project);
			IMoveConfiguration destinationConfiguration;
			// Without an explicit database configuration, the target is a VistaDB file inside the
			// destination folder, opened nonexclusively with pooling.
			if (information.DestinationDatabaseConfiguration == null)
			{
				destinationConfiguration = new VistaDBMoveConfiguration();
				destinationConfiguration.Initialize(
					new VistaDBConnectionStringBuilder
					{
						DataSource =
							ZlpPathHelper.Combine(destinationFolderPath,
								SybeNix.Runtime.Code.BusinessLogic.Projects.Project.FixVistaDBFileName),
						OpenMode = VistaDBDatabaseOpenMode.NonexclusiveReadWrite,
						Pooling = true
					});
			}
			else
				destinationConfiguration = information.DestinationDatabaseConfiguration;

			SybeNix.Runtime.Code.BusinessLogic.Projects.Project destinationProject;
			using (var projectMover = new ProjectMover(sourceConfiguration, destinationConfiguration,
				msg =>
				{
					CancelHelper.CheckThrowCancel(_cancelable);
				}))
			{
				// The project is loaded from the new folder while the mover is still alive, so the
				// mover can adjust that project's configuration.
				projectMover.Move();

				destinationProject = new SybeNix.Runtime.Code.BusinessLogic.Projects.Project(ProjectContext.Create(MainHost.Current));
				destinationProject.Load(new ZlpDirectoryInfo(destinationFolderPath));
				projectMover.AdjustProjectConfiguration(destinationProject);
			}

			var sourceAttachmentsFolder = information.Project.AttachmentsBaseFolderPath;
			var destinationAttachmentsFolder = destinationProject.AttachmentsBaseFolderPath;
			// Attachments are copied only after the load, because the destination attachments
			// folder comes from the loaded project.
			SybeNixFileHelper.CopyFolderTree(sourceAttachmentsFolder.FullName, destinationAttachmentsFolder.FullName, sync);

			// umbenennen der Config-Datei
			ZlpFileInfo configFile = destinationProject.ConfigFilePath;

			// cleanup
			destinationConfiguration.Dispose();

			destinationProject.Close(null, false);

			// vista-db-Verbindungen schließen
			VistaDBConnection.ClearAllPools();

			// The pools are cleared and two full collections run around DoEvents, all before the
			// config file is renamed below.
			GCHelper.FullCollect(true);
			Application.DoEvents();
			GCHelper.FullCollect(true);

			// Gives the loaded project's config file the source's config file name, in the same
			// folder.
			ZlpIOHelper.MoveFile(configFile.FullName, ZlpPathHelper.Combine(configFile.DirectoryName, configFileName),
				false);

		}
	}
}

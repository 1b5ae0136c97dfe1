/*
 * Holds one shared UICommand instance for each application command. UICommand keeps reference
 * equality, and every instance here gets the same Name, so routing code can tell these commands
 * apart only by which field holds them.
 */
namespace SybeNix.Main.CommandRouting
{
	/// <summary>
	/// Typy aplikačních příkazů.
	/// </summary>
	public static class AppCommandTypes
	{
		#region Basic commands

		/// <summary>
		/// The bool argument binds to the object-state constructor, so State is true. CreateBackup
		/// and the next four commands use the parameterless constructor, so their State stays null.
		/// </summary>
		public static readonly UICommand Cut = new UICommand(true);

		public static readonly UICommand Copy = new UICommand(true);

		public static readonly UICommand Paste = new UICommand(true);

		public static readonly UICommand Delete = new UICommand(true);

		public static readonly UICommand Properties = new UICommand(true);

		public static readonly UICommand MoveUp = new UICommand(true);

		public static readonly UICommand MoveDown = new UICommand(true);

		public static readonly UICommand StartTestRun = new UICommand(true);

		public static readonly UICommand ContinueTestRun = new UICommand(true);

		public static readonly UICommand FinishTestRun = new UICommand(true);

		public static readonly UICommand UserManagement = new UICommand(true);

		public static readonly UICommand ProjectSettings = new UICommand(true);

		public static readonly UICommand CreateBackup = new UICommand();

		public static readonly UICommand RestoreBackup = new UICommand();

		public static readonly UICommand ConfigureBackup = new UICommand();

		public static readonly UICommand CheckUpdates = new UICommand();

		public static readonly UICommand EditCannedExternalTools = new UICommand();

		public static readonly UICommand RefreshReviewDisplay = new UICommand(true);

		#endregion

	}
}

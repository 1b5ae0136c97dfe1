
namespace SybeNix.Main.CommandRouting
{
    /// <summary>
    /// A command won't be passed to another control
    /// if the return value says so.
    /// </summary>
    public enum UICommandResult {
        /// <summary>
        /// The default for a new UICommandResultInformation; the comment on
        /// ContinueTargetSuggestion says routing passes on to the next control.
        /// </summary>
        ContinueRouting,
        WasProcessed
    }

	/// <summary>
	/// Command result helper.
	/// </summary>
    public class UICommandResultInformation {
		/// <summary>
		/// Initializes a new instance of the <see cref="UICommandResultInformation"/> class.
		/// </summary>
		public UICommandResultInformation() {
            // A new instance defaults to continuing routing.
            CommandResult = UICommandResult.ContinueRouting;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="UICommandResultInformation"/> class.
		/// </summary>
		/// <param name="commandResult">The command result.</param>
		public UICommandResultInformation(UICommandResult commandResult) {
            CommandResult = commandResult;
        }

		/// <summary>
		/// The command result
		/// </summary>
        public static readonly UICommandResultInformation ContinueRouting = new UICommandResultInformation(UICommandResult.ContinueRouting);

		/// <summary>
		/// The command was processed
		/// </summary>
        public static readonly UICommandResultInformation WasProcessed = new UICommandResultInformation(UICommandResult.WasProcessed);

		/// <summary>
		/// Read/Write result.
		/// </summary>
		public UICommandResult CommandResult {get;set;}

		/// <summary>
		/// Optional target, which sender can continue routing. Ignored unless CommandResult is ContinueRouting.
		/// If you return WasProcessed, leave null.
		/// </summary>
		public IUICommandRoutingTarget ContinueTargetSuggestion {get;set;}
    }
}

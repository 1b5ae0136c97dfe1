using System.Windows.Forms;
using SybeNix.Main.Code.CommandRouting;

namespace SybeNix.Main.Code.CommandRouting
{
    /// <summary>
    /// Supports command routing between controls.
    /// </summary>
    public interface IUICommandRoutingTarget
    {
        /// <summary>
        /// Gets the control used for observing UI events.
        /// </summary>
        /// <remarks>
        /// Every <see cref="IUICommandRoutingTarget"/> must provide
        /// show a non null <see cref="Control"/> for which the command
        /// observer can watch events like <see cref="Control.VisibleChanged"/>,
        /// <see cref="Control.EnabledChanged"/> and so on.
        /// For simple cases you can just return your self here.
        /// </remarks>
        Control ObservableControl {get;}

        /// <summary>
        /// Checks, if a specific <see cref="UICommand"/> can be executed at
        /// this <see cref="IUICommandRoutingTarget"/> object.
        /// </summary>
        UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args);

        /// <summary>
        /// Called to execute a specific <see cref="UICommand"/> at 
        /// this <see cref="IUICommandRoutingTarget"/> object.
        /// </summary>
        UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args);

        /// <summary>
        /// Will be called to update the UI if settings within the routing container
        /// changed.
        /// </summary>
        void UpdateUI();
    }

    /// <summary>
    /// Determines what should happen after the handling of a <see cref="UICommand"/>.
    /// </summary>
    public enum UICommandResult
    {
        /// <summary>
        /// The command was processed completely and must not be handled by the flow again.
        /// </summary>
        WasProcessed,
        /// <summary>
        /// Continue with the common command routing handling.
        /// </summary>
        ContinueRouting,
    }
}

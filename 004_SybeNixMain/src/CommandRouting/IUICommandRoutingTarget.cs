/*
 * Target for UI command routing: it reports whether a command is enabled, runs the command,
 * refreshes its UI and exposes the control it observes.
 */
using System.Windows.Forms;

namespace SybeNix.Main.CommandRouting
{
    public interface IUICommandRoutingTarget
    {
        Control ObservableControl { get; }

        UICommandResultInformation CheckCommandEnabled(
            ref bool isEnabled, UICommand command, UICommandEventArgs args);

        UICommandResultInformation ExecuteCommand(
            UICommand command, UICommandEventArgs args);

        void UpdateUI();
    }
}

using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.Main.UI.TestPlansAndRuns.PlannedTestCases.ForWizard;

namespace SybeNix.Main.UI.TestPlansAndRuns.PlannedTestCases.ForWizard
{
    /// <summary>
    /// Base interface for the row grid controls in plan wizard.
    /// </summary>
    public interface IPlannedTestCaseResultItemEditControl
    {
        /// <summary>
        /// Gets the control itself.
        /// </summary>
        Control Self { get; }

        /// <summary>
        /// Determines, if the enclosing control is a quick row. also response to <see cref="ReadOnly"/>.
        /// </summary>
        bool IsQuick { get; }

        /// <summary>
        /// Called after the current control has been created (after <see cref="IPlannedTestCaseResultItemHolder"/>
        /// has been initialized).
        /// </summary>
        void NotifyCreated(PlannedTestCaseResultItemEditControl owner);

        /// <summary>
        /// Called after loading everything.
        /// </summary>
        void NotifyCoreLoad();

        /// <summary>
        /// Called before remove the current control.
        /// </summary>
        void NotifyBeforeRemove();

        /// <summary>
        /// Called if read only has changed.
        /// </summary>
        void NotifyReadOnlyChanged();

        /// <summary>
        /// Called for clearing the current item (used for clear <see cref="PlannedTestCaseResultItemEditControl"/>
        /// as well).
        /// </summary>
        void NotifyClear();

        /// <summary>
        /// sets the value of the GUI controls to the current db item (<see cref="NotifyStore"/>
        /// does the other direction).
        /// </summary>
        void NotifyFillControlsToItem();

        /// <summary>
        /// Loads the list contents of lists within the GUI.
        /// </summary>
        void NotifyInitiallyFillLists();

        /// <summary>
        /// Sets the GUI value to the current db item (<see cref="NotifyFillControlsToItem"/>
        /// does the other direction).
        /// </summary>
        void NotifyFillItemToControls();
        
        /// <summary>
        /// Called before storing everything.
        /// </summary>
        void NotifyStore();
    }
}

/*
 * Sub-control inside a planned test case result edit control. It exposes its own control, quick
 * and result-selected flags, whether the result changed, and notifications the owner sends for
 * creation, loading, filling, clearing, storing and removal.
 */
using System.Windows.Forms;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard
{
    public interface IPlannedTestCaseResultItemEditControl
    {
        Control Self { get; }

        bool IsQuick { get; }
        bool HasTestResultSelected { get; }

        void NotifyCreated(PlannedTestCaseResultItemEditControl owner);
        void NotifyCoreLoad();
        void NotifyBeforeRemove();
        void NotifyReadOnlyChanged();
        void NotifyClear();
        void NotifyFillControlsToItem();
        void NotifyInitiallyFillLists();
        void NotifyFillItemToControls();
        void NotifyStore();

        bool TestResultChanged { get; }
    }
}

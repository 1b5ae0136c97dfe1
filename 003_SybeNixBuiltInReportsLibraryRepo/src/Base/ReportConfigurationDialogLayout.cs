using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.BuiltInReportsLibrary.Reports.Base;

/// <summary>
/// The one layout of the reports' configuration dialogs: the tabs fill the dialog above its
/// button panel, OK and Cancel close it, and its size is kept per dialog type.
/// </summary>
public static class ReportConfigurationDialogLayout {
    public static void Apply(Form form, Control bottomPanel, Control panel, Control tabControl, IButtonControl buttonOK, IButtonControl buttonCancel, Type formType) {
        bottomPanel.Dock = DockStyle.Bottom;
        panel.Dock = DockStyle.Fill;
        tabControl.Dock = DockStyle.Fill;
        form.AcceptButton = buttonOK;
        form.CancelButton = buttonCancel;
        form.StartPosition = FormStartPosition.CenterParent;

        var prefix = formType.FullName;
        form.Load += (sender, e) => WinFormsPersistanceHelper.RestoreState(form, new RestoreInformation { AdditionalPrefix = prefix });
        form.FormClosing += (sender, e) => WinFormsPersistanceHelper.SaveState(null, form, new SaveInformation { AdditionalPrefix = prefix });
    }
}

/*
 * Handles the import wizard's navigation and UI events. Back from the error page returns to the
 * destination page, and Next from the destination page moves to the processing page and starts
 * coreProcess. Cancel behaves differently on each page, and during processing it stops
 * importBackgroundWorker by polling until the worker is idle. Changes in the tree views and combo
 * boxes all lead to UpdateUI, and the associations tree first reloads its options.
 */
using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.UI.Helper.Base;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel
{
    public partial class NewImportTestCasesFromExcelWizardForm : ExtendedFormBase
    {
        private void wizardControl_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Back from the error page goes straight to the destination page instead of the
            // wizard's default previous page. Setting Handled stops the wizard from also taking
            // its own step.
            if (e.Page == errorOccurredWizardPage)
            {
                wizardControl.SelectedPage = destinationWizardPage;
                e.Handled = true;
            }
        }

        private void wizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == destinationWizardPage)
            {
                // Handled suppresses the wizard's own advance, and the processing page is shown
                // before coreProcess runs.
                e.Handled = true;
                wizardControl.SelectedPage = processingWizardPage;
                coreProcess();
            }
        }

        private void checkStopBackgroundWorker()
        {
            // If the worker is idle, nothing happens. CancelAsync only requests cancellation, so
            // the loop polls every 200 ms. DoEvents pumps messages because the worker's completion
            // is delivered through the UI thread, and without it IsBusy could stay true and the
            // loop would never end.
            if (importBackgroundWorker.IsBusy)
            {
                importBackgroundWorker.CancelAsync();
                while (importBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        private void wizardControl_CancelClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (wizardControl.SelectedPage == processingWizardPage)
            {
                // Cancelling during processing needs confirmation, and No (Button2) is the
                // default.
                if (
                    ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
                        new MyMessageBoxInformation
                            {
                                Owner = this,
                                Text = Properties.Resources.SR_ConfirmCancelCopying,
                                Caption = "Test Management",
                                Buttons = MessageBoxButtons.YesNo,
                                Icon = MessageBoxIcon.Question,
                                DefaultButton = MessageBoxDefaultButton.Button2
                            }) == DialogResult.Yes)
                {
                    // After Yes, the cancel event is left uncancelled, so the wizard proceeds once
                    // the worker has stopped.
                    checkStopBackgroundWorker();
                }
                else
                {
                    // After No, the event is cancelled and DialogResult is reset to None, so the
                    // form stays open.
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                // On the success page, Cancel acts as a finish: the wizard's cancel is suppressed
                // and the form closes with OK.
                e.Cancel = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Any other page closes the form with Cancel.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            // Runs in every branch, even after Close.
            UpdateUI();
        }

        private void sourceFieldsTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void sourceFieldsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void destinationFieldsTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void destinationFieldsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void sourceMacrosTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void sourceMacrosTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void attributeNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void attributeTypeComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void associationsTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The options for the focused association are loaded before UpdateUI, so the controls
            // reflect them.
            fillAssociationOptionsFromList();
            UpdateUI();
        }

        private void associationsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            fillAssociationOptionsFromList();
            UpdateUI();
        }

        private void attributeNameComboBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container and may be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

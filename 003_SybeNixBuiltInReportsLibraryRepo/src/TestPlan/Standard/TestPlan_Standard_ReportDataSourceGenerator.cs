/*
 * Registers the standard test plan report in the central report list so it is offered for tree
 * elements of type "TestPlan". Data generation is handed to the report itself, while a
 * configuration dialog shown beforehand decides whether the run goes ahead. The dialog writes the
 * user's settings into the same parameters dictionary that is later passed to data generation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    public static class TestPlan_Standard_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestPlan_Standard_Report,
                ReportType = typeof(TestPlan_Standard_Report),
                GenerateAndAssignDataSource = delegate (ReportBase report, Project project, User user, IDictionary<string, string> parameters)
                {
                    report.NotifyGenerateAndAssignDataSource(project, user, parameters);
                }
                , ShowAdditionalBeforeDialog = (System.Windows.Forms.IWin32Window window, ReportBase report, Project project, User user, IDictionary<string, string> parameters) =>
                {
                    // Stays true unless the dialog is cancelled; the blocking invoke guarantees
                    // the assignment inside it has happened before the value is returned.
                    bool result = true;
                    // The window is cast directly to Control, so it must be a WinForms control;
                    // the form is built and shown on that control's UI thread.
                    FormHelper.InvokeBlockingOnUiThread((Control)window, new Action(() =>
                    {
                        using (var form = new TestPlan_Standard_ReportConfigurationForm())
                        {
                            form.Initialize(report, project, user, parameters);
                            // Only Cancel stops the report; any other dialog result lets it
                            // continue.
                            if (form.ShowDialog(window) == DialogResult.Cancel)
                            {
                                result = false;
                            }
                        }
                    }));
                    return result;
                },
                ForTreeElementType = "TestPlan",
                IsVisible = true
            });
        }
    }
}

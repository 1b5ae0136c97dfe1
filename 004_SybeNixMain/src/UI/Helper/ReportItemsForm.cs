/*
 * Lets the user add an optional e-mail address and remarks to a transfer record supplied by the
 * caller, then sends that record through the uploader web service behind a progress window. Load
 * restores the window state and the previously entered values. UpdateUI keeps OK enabled only
 * while the e-mail field is empty or valid, and every e-mail edit re-runs it. OK merges the inputs
 * into the record's AdditionalRemarks, sets the subject and receivers, sends, confirms and closes.
 * Any exception is shown in an error box instead. Closing persists the trimmed e-mail address.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Main.ZetaUploader;

using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Properties;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Specialized.MessageBox;

#endregion

namespace SybeNix.Main.UI.Helper
{
  /// <summary>
  /// This form can be used to report new items.
  /// </summary>
  public partial class ReportItemsForm : ExtendedFormBase
  {
    #region Public Constructor(s)

    /// <summary>
    /// Public constructor for ReportItemsForm. You should only use instances of this
    /// form with a using-block.
    /// </summary>
    /// <param name="sendInfo">Zeta Uploader Information.</param>
    public ReportItemsForm(ZetaUploaderCommunicationClientTransferInformation sendInfo)
    {
      InitializeComponent();
      // The same object is changed in place by the OK handler before it is sent.
      _sendInfo = sendInfo;
    }

    #endregion

    protected override void UpdateUI()
    {
      base.UpdateUI();

      // The address is optional, so a blank or whitespace-only entry keeps OK enabled: "  " trims
      // to "". A non-empty entry such as "abc" enables OK only if IsValidEMailAddress accepts it.
      buttonOK.Enabled = (string.IsNullOrEmpty(emailAddressTextBox.Text.Trim())) || (emailAddressTextBox.Text.Trim().IsValidEMailAddress());
    }

    #region Event Handler

    #region ReportItemsForm_Load()

    private void ReportItemsForm_Load(object sender, EventArgs e)
    {
      this.RestoreState();

      // center the form to its owner's center
      base.CenterToParent();

      // email-address and additional remarks have previously been modified by the user
      emailAddressTextBox.Text = PersistanceHelper.RestoreValue("ReportIssueForm.emailAddressTextBox.Text") as string;
      // The "as string" casts yield null when a stored value is absent or is not a string.
      additionalRemarksTextBox.Text = PersistanceHelper.RestoreValue("ReportIssueForm.additionalRemarksTextBox.Text") as string;

      // Runs after the restore so the OK button reflects the restored e-mail address.
      UpdateUI();
    }

    #endregion

    private void ReportItemsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only the e-mail address is saved here. This runs on every close, including Cancel and the
      // Close call after a successful send.
      PersistanceHelper.SaveValue("ReportIssueForm.emailAddressTextBox.Text", emailAddressTextBox.Text.Trim());
    }

    #region buttonOK_Click()

    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        using (new WaitCursor(this))
        {
          string eMailAddress = emailAddressTextBox.Text.Trim();
          string additionalRemarks = additionalRemarksTextBox.Text.Trim();

          // When both fields are empty, AdditionalRemarks is left exactly as the caller supplied
          // it.
          if ((eMailAddress.Length > 0) || (additionalRemarks.Length > 0))
          {
            // Trims any existing remarks and ends them with a blank line so the e-mail block
            // starts on its own paragraph. Null or blank remarks get no leading separator.
            if ((_sendInfo.AdditionalRemarks != null) && (_sendInfo.AdditionalRemarks.Trim().Length > 0))
            {
              _sendInfo.AdditionalRemarks =
                _sendInfo.AdditionalRemarks.Trim() + Environment.NewLine + Environment.NewLine;
            }

            if (eMailAddress.Length > 0)
            {
              // Concatenating onto a null AdditionalRemarks gives just the formatted text, since
              // C# string concatenation treats null as empty. Example: remarks "Crash" plus
              // address "a@b" give "Crash", a blank line, then the formatted address text.
              _sendInfo.AdditionalRemarks += string.Format(
                Resources.SR_ReportItemsForm_buttonOKClick_EmailAddressMailto, eMailAddress);
            }

            // Repeats the separator step, so the remarks block is set off from whatever precedes
            // it, whether that is the e-mail block or the original remarks.
            if ((_sendInfo.AdditionalRemarks != null) && (_sendInfo.AdditionalRemarks.Trim().Length > 0))
            {
              _sendInfo.AdditionalRemarks =
                _sendInfo.AdditionalRemarks.Trim() + Environment.NewLine + Environment.NewLine;
            }

            if (additionalRemarks.Length > 0)
            {
              // TrimEnd removes only trailing periods, for example "Clicked save..." becomes
              // "Clicked save".
              _sendInfo.AdditionalRemarks += string.Format(
                Resources.SR_ReportItemsForm_buttonOKClick_AdditionalRemarks, additionalRemarks.TrimEnd('.'));
            }
          }

          // The subject combines the host's build version with a fixed identifier string.
          _sendInfo.EMailSubject = string.Format("[SybeNix Management {0}] Items were reported ({1})",
                                                  Code.AppHost.Host.Current.ApplicationBuildVersion,
                                                  "DB39E175-8BAD-4CEF-B6FE-1A2D35B0CD43");

          // Splitting on ';' yields two receiver addresses.
          _sendInfo.EMailReceiverAddresses = "reports@mail.example;errors@mail.example".Split(';');

          // The using body is empty, so everything this statement does happens in the progress
          // object's constructor and disposal. The delegate wraps the SendFile call in
          // ProxyProtect with this form passed in, and the progress mode is not cancelable.
          using (new BackgroundWorkerLongProgressGui(Code.AppHost.Host.Current, delegate
                                                                                {
                                                                                  var ws = Code.App.WebServiceManager.Current.ZetaUploaderWS;

                                                                                  ProxyProtect.DoProxyProtect(ws, this, delegate
                                                                                                                          {
                                                                                                                            // invoke web-service method
                                                                                                                            ws.SendFile(_sendInfo);
                                                                                                                          });
                                                                                },
                                                      Resources.ReportItemsForm_buttonOK_Click_Sending, ProgressCancellationMode.NotCancelable, this))
          {
          }

          // Reached only if nothing above threw. The Close call that follows raises FormClosing,
          // which saves the e-mail address.
          MyMessageBox.Show(new MyMessageBoxInformation
                              {
                                Owner = this,
                                Text = Resources.SR_ReportItemsForm_buttonOKClick_ItemsWereSentSuccessfullyToElteVanThankYou,
                                Caption = "SybeNix Management",
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Asterisk,
                              });

          // close this form
          this.Close();
        }
      }
      catch (Exception ex)
      {
        // The error text is shown and the form stays open, because Close is skipped on this path.
        MyMessageBox.Show(new MyMessageBoxInformation
                            {
                              Owner = this,
                              Text = ex.Message,
                              Caption = "SybeNix Management",
                              Buttons = MessageBoxButtons.OK,
                              Icon = MessageBoxIcon.Error,
                            });
      }
    }

    #endregion

    private void emailAddressTextBox_EditValueChanged(object sender, EventArgs e)
    {
      // Re-evaluates the OK button's enabled state after every change to the address.
      UpdateUI();
    }

    #endregion

    #region Private Fields

    /// <summary>
    /// The reference is readonly, but the object it points to is mutated by the OK handler.
    /// </summary>
    private readonly ZetaUploaderCommunicationClientTransferInformation _sendInfo;

    #endregion
  }
}

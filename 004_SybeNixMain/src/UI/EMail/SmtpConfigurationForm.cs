/*
 * A dialog that edits the current project's e-mail sender and SMTP settings. On load it copies the
 * values from Host.Current.CurrentProject into the controls, sets _initialized, and then shows or
 * hides the credential rows. Every edit calls UpdateUI, which enables OK only when the port is
 * blank or an integer and ProjectSettings.CheckIsSmtpClientConfigured accepts the entries.
 * Clicking OK writes the controls back to the project settings and stores the project.
 */
#region

using System;
using System.Globalization;
using System.Windows.Forms;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using Ralvenor.VoyagerLibrary.Common;

#endregion

namespace SybeNix.Main.UI.EMail
{
  public partial class SmtpConfigurationForm : ExtendedFormBase
  {
    #region Fields

    /// <summary>
    /// Height without the credential rows: the expanded height minus the distance from the checkbox
    /// bottom to the domain field bottom. For example, 300 - (220 - 140) = 220.
    /// </summary>
    private readonly int _collappsedHeight;
    private readonly int _expandedHeight;
    /// <summary>
    /// Stays false while Load fills the controls, so the change handlers fired by that filling
    /// neither validate nor resize.
    /// </summary>
    private bool _initialized;

    #endregion

    #region C'tors

    public SmtpConfigurationForm()
    {
      InitializeComponent();
      // In the designer, neither height is measured and both stay zero.
      if (!DesignMode)
      {
        _expandedHeight = Height;
        _collappsedHeight = Height - (domainTextEdit.Bottom - useDefaultCredentialsCheckEdit.Bottom);
      }
    }

    #endregion

    #region Protected Overridden Functions

    protected override void UpdateUI()
    {
      base.UpdateUI();
      if (_initialized)
      {
        // A blank port or an Int32 passes this check. For example, "587" passes, while "abc" keeps
        // OK disabled whatever the other fields hold.
        buttonOK.Enabled = (string.IsNullOrWhiteSpace(portTextEdit.Text.Trim()) || portTextEdit.Text.Trim().IsInt32()) && ProjectSettings.CheckIsSmtpClientConfigured(defaultEMailTextEdit.Text.Trim(),
          smtpServerTextEdit.Text.Trim(),
          useDefaultCredentialsCheckEdit.Checked,
          userTextEdit.Text.Trim());
      }

    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      var h = Host.Current;
      var prj = h.CurrentProject;
      defaultEMailTextEdit.Text = prj.Settings.EMailDefaultSenderAddress;
      defaultNameTextEdit.Text = prj.Settings.EMailDefaultSenderDisplayName;
      smtpServerTextEdit.Text = prj.Settings.SmtpServer;
      // A port of 0 or less, or of 25, shows as an empty box. For example, 25 gives "" and 587
      // gives "587".
      portTextEdit.Text = prj.Settings.SmtpPort <= 0 || prj.Settings.SmtpPort == 25
        ? string.Empty
        : prj.Settings.SmtpPort.ToString(CultureInfo.InvariantCulture);
      useDefaultCredentialsCheckEdit.Checked = prj.Settings.SmtpUseDefaultCredentials;
      // Credential fields are filled also while hidden, so the stored values show again when the
      // default credentials box is unchecked.
      userTextEdit.Text = prj.Settings.SmtpUserName;
      domainTextEdit.Text = prj.Settings.SmtpUserDomain;
      passwordTextEdit.Text = prj.Settings.SmtpUserPassword;

    }

    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();
      var h = Host.Current;
      var prj = h.CurrentProject;
      prj.Settings.EMailDefaultSenderAddress = defaultEMailTextEdit.Text.Trim();
      prj.Settings.EMailDefaultSenderDisplayName = defaultNameTextEdit.Text.Trim();
      prj.Settings.SmtpServer = smtpServerTextEdit.Text.Trim();
      int port = portTextEdit.Text.Trim().ToInt32();
      // Both 0 and 25 are stored as 0, so a saved 25 shows blank the next time the form loads.
      if (port == 0 || port == 25)
      {
        prj.Settings.SmtpPort = 0;
      }
      else
      {
        prj.Settings.SmtpPort = port;
      }
      prj.Settings.SmtpUseDefaultCredentials = useDefaultCredentialsCheckEdit.Checked;
      // With default credentials checked, the stored user, domain and password are left as they
      // were.
      if (!prj.Settings.SmtpUseDefaultCredentials)
      {
        prj.Settings.SmtpUserName = userTextEdit.Text.Trim();
        prj.Settings.SmtpUserDomain = domainTextEdit.Text.Trim();
        prj.Settings.SmtpUserPassword = passwordTextEdit.Text.Trim();
      }
      prj.Store();

    }

    #endregion

    #region Event-Handlers

    private void SmtpConfigurationForm_Load(object sender, EventArgs e)
    {
      CenterToParent();
      // Filling comes before _initialized is set, so UpdateUI and adjustExpandCollapse run once
      // here, against the loaded values.
      InitiallyFillLists();
      FillItemToControls();
      _initialized = true;
      UpdateUI();
      adjustExpandCollapse();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // The button's DialogResult is OK, so the dialog closes after this handler saves the
      // settings and stores the project.
      FillControlsToItem();
    }

    private void useDefaultCredentialsCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      UpdateUI();
      if (_initialized)
      {
        adjustExpandCollapse();
      }
    }

    private void adjustExpandCollapse()
    {
      if (useDefaultCredentialsCheckEdit.Checked)
      {
        // Hides the user, domain and password rows and their labels, and shrinks the form by their
        // measured height.
        label1.Visible = label2.Visible = label3.Visible = userTextEdit.Visible = domainTextEdit.Visible =
          passwordTextEdit.Visible = false;
        Height = _collappsedHeight;
      }
      else
      {
        label1.Visible = label2.Visible = label3.Visible = userTextEdit.Visible = domainTextEdit.Visible =
          passwordTextEdit.Visible = true;
        Height = _expandedHeight;
      }
    }

    private void defaultEMailTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void defaultNameTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void smtpServerTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void portTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void userTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void passwordTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void domainTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    #endregion

  }
}

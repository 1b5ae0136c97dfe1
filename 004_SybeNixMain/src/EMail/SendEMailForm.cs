/*
 * Shows a dialog that composes and sends one e-mail: the user enters receivers, a subject and a
 * body, may pick a stored e-mail text to prefill subject and body, and may attach one file. On
 * load it restores the saved window and field state, fills the text list once, and adds known user
 * addresses to the receiver history. On closing it saves the same state back. UpdateUI runs after
 * every edit and enables sending only when there is a valid receiver and a subject or body.
 * Sending runs the sending controller inside a non-cancelable progress dialog, then either
 * confirms and closes or reports the caught exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ZetaLongPaths;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Main.UserManagement;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.EMails;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.EMail
{
  /// <summary>
  /// Mail senden
  /// </summary>
  public class SendEMailForm : ExtendedFormBase
  {
    /// <summary>
    /// Set on the first run of refillComboBox, so the list fill and the layout shift happen only
    /// once per form instance.
    /// </summary>
    private bool _isFilled;
    /// <summary>
    /// Passed to DefaultEMailPlaceholderReplacer when sending; stays null unless SetElement is
    /// called before Send.
    /// </summary>
    private DBObjectBase _element;

    private System.ComponentModel.IContainer components;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
    private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit SubjectControl;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl SubjectLabel;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
    private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit ContentControl;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton SendButton;
    private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit SelectEMailTextControl;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
    private SybeNix.Main.Helper.ExtendedControl.HistoryComboBox ReceiverControl;
    private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit attachmentsTextBox;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
    private DevExpress.XtraBars.BarButtonItem buttonMenuLink;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public SendEMailForm( )
    {
      InitializeComponent( );

      if ( !DesignMode )
      {
        // Set only at runtime, so the receiver box stretches horizontally with the form.
        ReceiverControl.Anchor = ( AnchorStyles ) ( AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right );
      }
    }



    #region PublicMethods


    /// <summary>
    /// Setzt den Dateianhang
    /// </summary>
    /// <param name="filePath"></param>
    public void SetAttachment( string filePath )
    {
      // A null or empty path is ignored, so a cancelled file dialog leaves the current attachment
      // in place.
      if ( !String.IsNullOrEmpty( filePath ) )
      {
        // The box shows only the file name while Tag keeps the full path that SendButton_Click
        // reads, so both must always change together.
        attachmentsTextBox.Text = ZlpPathHelper.GetFileNameFromFilePath( filePath );
        attachmentsTextBox.Tag  = filePath;

        // Refreshes the remove button's visibility, which depends on the Text just set.
        UpdateUI( );
      }
    }


    /// <summary>
    /// Sets the element
    /// </summary>
    /// <param name="obj"></param>
    public void SetElement( DBObjectBase obj )
      => _element = obj;


    #endregion

    #region event handling

    /// <summary>
    /// The ?. guard covers the case where nothing is selected; choosing a text overwrites any
    /// subject and body already typed.
    /// </summary>
    private void SelectEMailTextControl_SelectedValueChanged(object sender, EventArgs e)
    {
      var item = (MyTuple<string, EMailText>) SelectEMailTextControl.SelectedItem;

      if (item?.Item2 != null)
      {
        SubjectControl.Text = item.Item2.Subject;
        ContentControl.Text = item.Item2.Content;
      }
    }


    /// <summary>
    /// Neu callen
    /// </summary>
    private void refillComboBox()
    {
      var items = MainHost.Current.CurrentProject.EMailTextManager.GetEMailTexts();

      if ( !DesignMode && !_isFilled )
      {
        SelectEMailTextControl.Properties.Items.Clear( );

        _isFilled = true;

        if ( items.Any( ) )
        {
          var list = items.Select(text => new MyTuple<string,EMailText>(text.Name, text))
            .ToList();

          // Items are ordered by name, ignoring case.
          list.Sort((a,b) => a.Item1.CompareNoCase(b.Item1));

          foreach ( var it in list )
            SelectEMailTextControl.Properties.Items.Add( it );

          // The drop-down shows at most 20 rows: 7 texts give 7 rows, 35 texts give 20 rows with
          // scrolling.
          SelectEMailTextControl.Properties.DropDownRows=list.Count < 20?list.Count:20;
        }
        else
        {
          // With no stored texts, the selector row is hidden and the fields below move up one row.
          // Delta is the gap between the selector's bottom and the subject's bottom, for example
          // 90 - 60 = 30, and the content box grows by that amount to fill the freed space.
          var delta = SubjectControl.Bottom - SelectEMailTextControl.Bottom;

          SelectEMailTextControl.Visible=labelControl2.Visible=false;

          // Order matters here: the content box and its label take the subject's current Top
          // before the subject row itself moves up.
          labelControl3.Top = SubjectLabel.Top;
          ContentControl.Top = SubjectControl.Top;
          ContentControl.Height += delta;

          SubjectControl.Top = SelectEMailTextControl.Top;
          SubjectLabel.Top = labelControl2.Top;
        }
      }
    }


    #endregion

    #region virtual overwrites


    /// <summary>
    /// Nun die Listen rampopulieren ...
    /// </summary>
    protected override void InitiallyFillLists( )
      => refillComboBox( );


    /// <summary>
    /// The designer container owns the bar manager, so disposing it releases the bar manager too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #endregion


    public override void UpdateUI( )
    {
      base.UpdateUI( );

      SendButton.Enabled = ReceiverControl.Text.Trim( ).Length > 0
                           && ( SubjectControl.Text.Trim( ).Length > 0
                                || ContentControl.Text.Trim( ).Length > 0 )
                           && ( StringHelper.IsValidEMailAddress( ReceiverControl.Text.Trim( ) ) );

      // nun, dieser Button sollte nur bei nicht-leerem Dateipfad sichbar sein
      attachmentsTextBox.Properties.Buttons[0].Visible = ! string.IsNullOrWhiteSpace( attachmentsTextBox.Text );
    }


    #region event handling


    /// <summary>
    /// Hier werden die Informationen abgefragt ...
    /// </summary>
    private void SendEMailForm_Load( object sender, EventArgs e )
    {
      if ( !DesignMode )
      {
        // State is restored before UpdateUI at the end, so the Send button reflects the restored
        // texts.
        this.RestoreState( );
        CenterToParent();

        InitiallyFillLists();
        FillItemToControls();

        ReceiverControl.LoadHistory( );

        // The receiver history is loaded before the known user addresses are added to it.
        ReceiverControl.RestoreState(null);


        // add the known users ...
        var emailAddresses = MainHost.Current.CurrentProject.UserManager.GetAllDistinctEMailAddresses();

        ReceiverControl.AddRange(emailAddresses);


        SubjectControl.RestoreState( );
        ContentControl.RestoreState( );

        UpdateUI( );
      }
    }

    /// <summary>
    /// Eine Mail zusammenstellen, so dass diese verschickt werden kann ...
    /// </summary>
    private void SendButton_Click( object sender, EventArgs e )
    {
      // get the receivers
      var list = new List<string>( ReceiverControl.Text.Trim( ).SplitEMailAddresses( true ) );

      // Each split address is trimmed again, so spaces around separators never reach the
      // controller.
      for ( var i = 0; i < list.Count; i++ )
        list[i] = list[i].Trim( );

      // The subject and body are sent trimmed; the placeholder replacer is bound to whatever
      // SetElement supplied, which may be null.
      var info = new EMailInformation
                   {
                     MessageSubject = SubjectControl.Text.Trim( ),
                     MessageBody = ContentControl.Text.Trim( ),
                     ReceiverEMailAddresses = list.ToArray( ),
                     EMailPlaceholderReplacer = new DefaultEMailPlaceholderReplacer( _element )
                   };

      // Tag holds the full path from SetAttachment and is null after removal, in which case
      // AttachmentFilePaths is not set.
      var attachmentPath = attachmentsTextBox.Tag as string;

      if ( !string.IsNullOrEmpty(attachmentPath) )
        info.AttachmentFilePaths = new [] { attachmentPath };

      // Captured by the worker delegate so that an exception from sending can be inspected on the
      // UI thread after the progress dialog.
      Exception error = null;

      var bwp = new BackgroundWorkerLongProgressGuiParameters
                  {
                    Worker = delegate
                               {
                                 // Every exception is caught and stored rather than thrown from
                                 // the background work.
                                 try
                                 {
                                   // send email
                                   var sendingController = new Runtime.Code.BusinessLogic.EMails.EMailSendingController(
                                     MainHost.Current.CurrentProject,
                                     MainHost.Current.CurrentProject.Settings.CurrentUser,
                                     MainHost.Current);

                                   sendingController.SendEMailMessages( info );
                                 }
                                 catch ( Exception ex )
                                 {
                                   error = ex;
                                 }
                               },
                    Text = Resources.SR_SendEMailForm_Generating_and_sending_mail,
                    CancellationMode = ProgressCancellationMode.NotCancelable,
                    OwnerForm = this
                  };

      // The progress GUI is created and disposed with an empty body; all sending work is in the
      // Worker delegate, and the outcome is read from error afterwards.
      using ( new BackgroundWorkerLongProgressGui( bwp ) )
      {
      }

      if ( error == null )
      {
        // The receiver text is added to the history only after a successful send.
        ReceiverControl.AddHistoryItem( );

        // The confirmation closes itself after the short countdown; the caption carries only the
        // major version.
        MyMessageBox.Show( new MyMessageBoxInformation
                             {
                               Owner = this,
                               Text = Resources.SR_SendEmailForm_Send_Email_Sucessful,
                               Caption =
                                 string.Format( "SybeNix Management {0}",
                                 AppVersionInfo.Version.Major ),
                               Buttons = MessageBoxButtons.OK,
                               Icon = MessageBoxIcon.Asterisk,
                               CloseCountDown = MyMessageBoxInformation.DefaultCloseCountDownShort,
                               VisualCloseCountDown = true
                             } );

        // Closing raises FormClosing, which saves the field state and the receiver history.
        Close( );
      }
      else
      {
        MainHost.Current.NotifyAboutException( error );
        // On failure the exception goes to the host's notifier and the dialog result becomes
        // Cancel.
        DialogResult = DialogResult.Cancel;
      }
    }


    private void ContentControl_TextChanged( object sender, EventArgs e )
    {
      UpdateUI( );
    }

    /// <summary>
    /// ButtonZustände ...
    /// </summary>
    private void SubjectControl_TextChanged( object sender, EventArgs e )
    {
      UpdateUI( );
    }

    private void ReceiverControl_TextChanged( object sender, EventArgs e )
    {
      UpdateUI( );
    }


    /// <summary>
    /// Sicherung der Werte
    /// </summary>
    private void SendEMailForm_FormClosing( object sender, FormClosingEventArgs e )
    {
      // Saves the same state that Load restores; this runs on every close, including Cancel.
      this.SaveState( );
      ReceiverControl.SaveHistory( );

      ReceiverControl.SaveState(null);

      SubjectControl.SaveState( );
      ContentControl.SaveState( );
    }

    private void ReceiverControl_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Only the ellipsis button opens the user picker; other button kinds are ignored here.
      if (e.Button.Kind == ButtonPredefines.Ellipsis)
      {
        using (var form = new UserSelectionForm())
        {
          // only one user, only receivers user ...

          form.Initialize(false, true);

          if (form.ShowDialog(this) == DialogResult.OK)
          {
            UserCollection users = form.SelectedUsers;

            // Only the first selected user's address is used, replacing any typed receivers; the
            // text change triggers UpdateUI.
            if (users.Count > 0)
              ReceiverControl.Text = users[0].EMail;
          }
        }
      }
    }


    private void attachmentsTextBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }


    /// <summary>
    /// Two available buttons:
    /// Index: 0 = Remove
    /// Index: 1 = Open
    /// </summary>
    private void attachmentsTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      int buttonIndex = e.Button.Index;

      switch (buttonIndex)
      {
        case 0:
          // Clearing both Text and Tag removes the attachment from the next send and hides the
          // remove button.
          attachmentsTextBox.Text = null;
          attachmentsTextBox.Tag  = null;

          UpdateUI();
          break;

        case 1:
          // show open file dialog ...
          var filePath = doSelectFileToAttach();

          // A cancelled dialog returns null, which SetAttachment ignores.
          SetAttachment(filePath);
          break;

        default:
          // The designer creates exactly two buttons on this box, so any other index throws.
          throw new ArgumentOutOfRangeException();
      }
    }


    private string doSelectFileToAttach()
    {
      // The start folder comes from the persisted "AttachmentImportFolderPath" value, falling back
      // to My Documents when that value is empty or the folder does not exist.
      var mydocs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      var myCurrentSelectedImportFolderObject =
        PersistanceHelper.RestoreValue("AttachmentImportFolderPath",
          mydocs);

      var myCurrentSelectedImportFolder = myCurrentSelectedImportFolderObject as string;

      if (String.IsNullOrEmpty(myCurrentSelectedImportFolder) ||
          !Directory.Exists(myCurrentSelectedImportFolder))
        myCurrentSelectedImportFolder = mydocs;

      using (var ofd = new OpenFileDialog())
      {
        // Uses the project's attachment filter when one is given, otherwise a single all-files
        // filter.
        ofd.Filter = new AttachmentLimitController(MainHost.Current.CurrentProject).GetOpenFilter() ??
                     (Resources.SR_AttachmentsControl_buttonImportClick_AllFiles + "|*.*");

        ofd.FilterIndex = 0;
        ofd.InitialDirectory = myCurrentSelectedImportFolder;

        ofd.CheckFileExists = true;
        ofd.Multiselect = false;

        // Returns the chosen full path, or null when the dialog is cancelled.
        return ofd.ShowDialog(this) == DialogResult.OK ? ofd.FileName : null;
      }
    }


    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Positions and texts come from the form's resources. The order of the two attachment buttons
    /// here fixes indices 0 and 1 used in attachmentsTextBox_ButtonClick.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEMailForm));
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      this.SendButton = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.SubjectControl = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
      this.SubjectLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.ContentControl = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
      this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.SelectEMailTextControl = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
      this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      this.attachmentsTextBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
      this.ReceiverControl = new SybeNix.Main.Helper.ExtendedControl.HistoryComboBox();
      this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
      this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
      ((System.ComponentModel.ISupportInitialize)(this.SubjectControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SelectEMailTextControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.attachmentsTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ReceiverControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      this.SuspendLayout();

      resources.ApplyResources(this.SendButton, "SendButton");
      this.SendButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SendButton.Appearance.Font")));
      this.SendButton.Appearance.Options.UseFont = true;
      this.SendButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.SendButton.Name = "SendButton";
      this.SendButton.WantDrawFocusRectangle = true;
      this.SendButton.Click += new System.EventHandler(this.SendButton_Click);

      this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";

      resources.ApplyResources(this.SubjectControl, "SubjectControl");
      this.SubjectControl.Bold = false;
      this.SubjectControl.Name = "SubjectControl";
      this.SubjectControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SubjectControl.Properties.Appearance.Font")));
      this.SubjectControl.Properties.Appearance.Options.UseFont = true;
      this.SubjectControl.Properties.NullValuePrompt = resources.GetString("SubjectControl.Properties.NullValuePrompt");
      this.SubjectControl.TextChanged += new System.EventHandler(this.SubjectControl_TextChanged);

      this.SubjectLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SubjectLabel.Appearance.Font")));
      resources.ApplyResources(this.SubjectLabel, "SubjectLabel");
      this.SubjectLabel.Name = "SubjectLabel";

      this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";

      resources.ApplyResources(this.ContentControl, "ContentControl");
      this.ContentControl.Name = "ContentControl";
      this.ContentControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ContentControl.Properties.Appearance.Font")));
      this.ContentControl.Properties.Appearance.Options.UseFont = true;
      this.ContentControl.Properties.NullValuePrompt = resources.GetString("ContentControl.Properties.NullValuePrompt");
      this.ContentControl.TextChanged += new System.EventHandler(this.ContentControl_TextChanged);

      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.WantDrawFocusRectangle = true;

      resources.ApplyResources(this.SelectEMailTextControl, "SelectEMailTextControl");
      this.SelectEMailTextControl.Name = "SelectEMailTextControl";
      this.SelectEMailTextControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SelectEMailTextControl.Properties.Appearance.Font")));
      this.SelectEMailTextControl.Properties.Appearance.Options.UseFont = true;
      this.SelectEMailTextControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SelectEMailTextControl.Properties.Buttons"))))});
      this.SelectEMailTextControl.Properties.NullValuePrompt = resources.GetString("SelectEMailTextControl.Properties.NullValuePrompt");
      this.SelectEMailTextControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.SelectEMailTextControl.SelectedValueChanged += new System.EventHandler(this.SelectEMailTextControl_SelectedValueChanged);

      this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";

      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.attachmentsTextBox);
      this.panelControl1.Controls.Add(this.ReceiverControl);
      this.panelControl1.Controls.Add(this.myLabelControl1);
      this.panelControl1.Controls.Add(this.labelControl3);
      this.panelControl1.Controls.Add(this.labelControl1);
      this.panelControl1.Controls.Add(this.SelectEMailTextControl);
      this.panelControl1.Controls.Add(this.SendButton);
      this.panelControl1.Controls.Add(this.labelControl2);
      this.panelControl1.Controls.Add(this.buttonCancel);
      this.panelControl1.Controls.Add(this.SubjectControl);
      this.panelControl1.Controls.Add(this.ContentControl);
      this.panelControl1.Controls.Add(this.SubjectLabel);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";

      resources.ApplyResources(this.attachmentsTextBox, "attachmentsTextBox");
      this.attachmentsTextBox.Name = "attachmentsTextBox";
      this.attachmentsTextBox.Properties.AllowFocused = false;
      this.attachmentsTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attachmentsTextBox.Properties.Appearance.Font")));
      this.attachmentsTextBox.Properties.Appearance.Options.UseFont = true;
      this.attachmentsTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(
          ((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("attachmentsTextBox.Properties.Buttons"))),
          resources.GetString("attachmentsTextBox.Properties.Buttons1"),
          ((int)(resources.GetObject("attachmentsTextBox.Properties.Buttons2"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons3"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons4"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons5"))),
          ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("attachmentsTextBox.Properties.Buttons6"))),
          ((System.Drawing.Image)(resources.GetObject("attachmentsTextBox.Properties.Buttons7"))),
          new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
          serializableAppearanceObject1,
          resources.GetString("attachmentsTextBox.Properties.Buttons8"),
          resources.GetObject("attachmentsTextBox.Properties.Buttons9"),
          ((DevExpress.Utils.SuperToolTip)(resources.GetObject("attachmentsTextBox.Properties.Buttons10"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons11")))),
        new DevExpress.XtraEditors.Controls.EditorButton(
          ((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("attachmentsTextBox.Properties.Buttons12"))),
          resources.GetString("attachmentsTextBox.Properties.Buttons13"),
          ((int)(resources.GetObject("attachmentsTextBox.Properties.Buttons14"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons15"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons16"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons17"))),
          ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("attachmentsTextBox.Properties.Buttons18"))),
          ((System.Drawing.Image)(resources.GetObject("attachmentsTextBox.Properties.Buttons19"))),
          new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
          serializableAppearanceObject2,
          resources.GetString("attachmentsTextBox.Properties.Buttons20"),
          resources.GetObject("attachmentsTextBox.Properties.Buttons21"),
          ((DevExpress.Utils.SuperToolTip)(resources.GetObject("attachmentsTextBox.Properties.Buttons22"))),
          ((bool)(resources.GetObject("attachmentsTextBox.Properties.Buttons23"))))});
      this.attachmentsTextBox.Properties.NullValuePrompt = resources.GetString("attachmentsTextBox.Properties.NullValuePrompt");
      this.attachmentsTextBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.attachmentsTextBox.SelectedIndexChanged += new System.EventHandler(this.attachmentsTextBox_SelectedIndexChanged);
      this.attachmentsTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.attachmentsTextBox_ButtonClick);

      resources.ApplyResources(this.ReceiverControl, "ReceiverControl");
      this.ReceiverControl.ControlValue = "";
      this.ReceiverControl.Name = "ReceiverControl";
      this.ReceiverControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ReceiverControl.Properties.Appearance.Font")));
      this.ReceiverControl.Properties.Appearance.Options.UseFont = true;
      this.ReceiverControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ReceiverControl.Properties.Buttons")))),
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.ReceiverControl.Properties.NullValuePrompt = resources.GetString("ReceiverControl.Properties.NullValuePrompt");
      this.ReceiverControl.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ReceiverControl_Properties_ButtonClick);
      this.ReceiverControl.TextChanged += new System.EventHandler(this.ReceiverControl_TextChanged);

      resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
      this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
      this.myLabelControl1.Name = "myLabelControl1";

      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.buttonMenuImport,
        this.buttonMenuLink});
      this.barManager.MaxItemId = 2;

      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");

      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");

      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");

      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");

      resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
      this.buttonMenuImport.Id = 0;
      this.buttonMenuImport.Name = "buttonMenuImport";

      resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
      this.buttonMenuLink.Id = 1;
      this.buttonMenuLink.Name = "buttonMenuLink";

      this.AcceptButton = this.SendButton;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Controls.Add(this.panelControl1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SendEMailForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendEMailForm_FormClosing);
      this.Load += new System.EventHandler(this.SendEMailForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.SubjectControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ContentControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SelectEMailTextControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.attachmentsTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ReceiverControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}

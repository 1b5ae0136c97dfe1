/*
 * Dialog that edits the current project's e-mail sender and SMTP settings. Load copies the values
 * from MainHost.Current.CurrentProject into the controls, and every edit reruns UpdateUI, which
 * enables OK only when the port is blank or an integer and
 * ProjectSettings.CheckIsSmtpClientConfigured accepts the other values. OK writes the controls
 * back and stores the project. Checking default credentials hides the user, domain and password
 * rows and shrinks the form.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.EMail
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	public partial class SmtpConfigurationForm : ExtendedFormBase
	{
		public SmtpConfigurationForm()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				_expandedHeight= Height;

				// The collapsed height drops the band from the checkbox's bottom to the domain
				// edit's bottom, the rows that get hidden; e.g. height 300, domain bottom 220,
				// checkbox bottom 150 gives 230.
				_collappsedHeight = Height 
					- (domainTextEdit.Bottom- useDefaultCredentialsCheckEdit.Bottom);
			}
		}
		
		private readonly int _collappsedHeight;
		private readonly int _expandedHeight;

		/// <summary>
		/// Stays false while Load fills the controls, because setting Text raises EditValueChanged;
		/// until then UpdateUI leaves OK alone and the checkbox handler does not resize.
		/// </summary>
		bool _initialized;

		override public void UpdateUI()
		{
			base.UpdateUI();
			
			if ( _initialized )
			{
				// A blank port is accepted, "587" passes as an integer, "abc" disables OK.
				// Password and domain are not part of this check.
				if ( ( String.IsNullOrWhiteSpace( portTextEdit.Text.Trim() ) ||
				       ConvertHelper.IsInt32( portTextEdit.Text.Trim() ) ) &&
				     ProjectSettings.CheckIsSmtpClientConfigured(
				     	defaultEMailTextEdit.Text.Trim(),
				     	smtpServerTextEdit.Text.Trim(),
				     	useDefaultCredentialsCheckEdit.Checked,
				     	userTextEdit.Text.Trim() ) )
				{
					buttonOK.Enabled = true;
				}
				else
				{
					buttonOK.Enabled = false;
				}
			}
			
		}
		
		
		override protected void FillItemToControls()
		{
			base.FillItemToControls();
			
			Project lProject = MainHost.Current.CurrentProject;
			
			defaultEMailTextEdit.Text = lProject.Settings.EMailDefaultSenderAddress;
			defaultNameTextEdit.Text = lProject.Settings.EMailDefaultSenderDisplayName;
			
			smtpServerTextEdit.Text = lProject.Settings.SmtpServer;
			enableSslCheckEdit.Checked = lProject.Settings.SmtpEnableSsl;
			// Ports of 0 or below and 25 show as an empty field; 465 shows as "465".
			portTextEdit.Text = lProject.Settings.SmtpPort<=0 || lProject.Settings.SmtpPort == 25 ? 
				String.Empty :  lProject.Settings.SmtpPort.ToString( CultureInfo.InvariantCulture );
				
			useDefaultCredentialsCheckEdit.Checked = lProject.Settings.SmtpUseDefaultCredentials;
			
			// Filled also with default credentials, when the fields are hidden, so the stored user,
			// domain and password show again if the box is unchecked. FillControlsToItem leaves
			// them unchanged while default credentials are on.
			userTextEdit.Text = lProject.Settings.SmtpUserName;
			domainTextEdit.Text = lProject.Settings.SmtpUserDomain;
			passwordTextEdit.Text = lProject.Settings.SmtpUserPassword;
						
		}
		
		override protected void FillControlsToItem()
		{
			base.FillControlsToItem();
			
			Project lProject = MainHost.Current.CurrentProject;
			
			lProject.Settings.EMailDefaultSenderAddress = defaultEMailTextEdit.Text.Trim();
			lProject.Settings.EMailDefaultSenderDisplayName = defaultNameTextEdit.Text.Trim();
			
			lProject.Settings.SmtpServer = smtpServerTextEdit.Text.Trim();
			lProject.Settings.SmtpEnableSsl = enableSslCheckEdit.Checked;
			
			int lPort = ConvertHelper.ToInt32( portTextEdit.Text.Trim() ) ;
			
			// 25 is stored as 0, so it reopens as an empty field through FillItemToControls.
			if ( lPort == 0 ||
			     lPort == 25 )
			{
				lProject.Settings.SmtpPort = 0;
			}
			else
			{
				lProject.Settings.SmtpPort = lPort;
			}
			
			lProject.Settings.SmtpUseDefaultCredentials = useDefaultCredentialsCheckEdit.Checked;
			if ( ! lProject.Settings.SmtpUseDefaultCredentials ) 
			{
				lProject.Settings.SmtpUserName = userTextEdit.Text.Trim();
				lProject.Settings.SmtpUserDomain = domainTextEdit.Text.Trim();				
				lProject.Settings.SmtpUserPassword = passwordTextEdit.Text.Trim();
				
			}

			// Called only after every setting has been assigned, so one store writes them all.
			lProject.Store();
			
		}

		void SmtpConfigurationForm_Load(object sender, EventArgs e)
		{
			base.CenterToParent();
			
			InitiallyFillLists();
			FillItemToControls();
			
			
			// Set only after filling, so the following UpdateUI computes the OK state from the
			// loaded values.
			_initialized = true;
			UpdateUI();
			adjustExpandCollapse();
		}
		
		void buttonOK_Click(object sender, EventArgs e)
		{
			// buttonOK's DialogResult closes the dialog after this runs; Cancel skips it, and
			// nothing is written.
			FillControlsToItem();
		}

		void useDefaultCredentialsCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox is passed to the configuration check, so toggling it can change whether
			// OK is enabled.
			UpdateUI();
			
			if( _initialized )
			{
				adjustExpandCollapse();
			}
		}
		
		/// <summary>
		/// Shows or hides the three credential labels and edits together and sets the matching
		/// height captured in the constructor.
		/// </summary>
		void adjustExpandCollapse()
		{
			if ( useDefaultCredentialsCheckEdit.Checked )
			{
				label1.Visible =
					label2.Visible =
					label3.Visible =
					userTextEdit.Visible =
					domainTextEdit.Visible =
					passwordTextEdit.Visible = false;
					
				Height=_collappsedHeight;
			}
			else
			{
				label1.Visible =
					label2.Visible =
					label3.Visible =
					userTextEdit.Visible =
					domainTextEdit.Visible =
					passwordTextEdit.Visible = true;
					
				Height=_expandedHeight;
			}
		}

		/// <summary>
		/// Each editor handler reruns UpdateUI so OK follows every keystroke.
		/// </summary>
		void defaultEMailTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		void defaultNameTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		void smtpServerTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		void portTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		void userTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		void passwordTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		void domainTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}
		
	}
}

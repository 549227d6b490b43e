/*
 * Lets the user view and edit the settings held by a ConfigurationProvider, spread over several
 * panels that are switched by ShowPanel. On Load the form shows the FennoTro panel, copies the
 * provider's values into the controls through LoadConfiguration, then loads aliases and license
 * data. UpdateConfiguration copies the controls back into the same provider object, checking a few
 * values in order and returning false at the first one that fails. A ten-second timer counts ticks
 * and shows a warning once the form has been open for an hour. The user can't close the form while
 * bypass is false.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Pelrimex.Common.Configuration;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.VFS;

namespace Pelrimex.Common.Design
{
	public partial class ConfigForm : Form
	{
		#region Attributes
		
		/// <summary>
		/// Used only through its IFrontend view, to reach the Master's License, which becomes
		/// Token.
		/// </summary>
		GuiFrontend Frontend = null;
		ConfigurationProvider Config = null;
		/// <summary>
		/// License token whose Edition selects the EditionInfo that decides whether the encryption
		/// key Load and Create buttons can be enabled.
		/// </summary>
		PelrimexToken Token = null;
		/// <summary>
		/// Ticks every 10 seconds; alert_Tick counts the ticks in alert_counter to measure how long
		/// the form has been open.
		/// </summary>
		Timer alert = null;
		int alert_counter = 0;
		/// <summary>
		/// FormClosing lets the form close only while this is true; while it is false every close
		/// request is cancelled.
		/// </summary>
		bool bypass = false;
		bool OptionsWait = false;
		/// <summary>
		/// Localized placeholder text set in the constructor; UpdateConfiguration treats a password
		/// box whose trimmed text equals it like an empty box and keeps the stored password.
		/// </summary>
		string password_shader = "";
		#endregion
		
		#region Controls
		
		IContainer components;
		Panel panelMain;
		Panel panelProfiles;
		Panel panelNotification;
		Panel panelAlias;
		Panel panelFennoTro;
		Panel panelLicense;
		Panel panelOptions;
		OpenFileDialog OFDScript;
		FolderBrowserDialog FBDAlias;
		OpenFileDialog OFDAlias;
		ImageList imageAlias;
		OpenFileDialog OCFile;
		SaveFileDialog SCFile;
		Panel panelTools;
		RoundedContainer panelFennotroTitle;
		Label titleLabelFennoTro;
		RoundedContainer panelFennotroFill;
		RoundedContainer panelFennotroMain;
		Label valueFennoTroTest;
		Label labelFennoTroTest;
		Button buttonFennoTroTest;
		TextBox valueFennoTroValidation;
		TextBox valueFennoTroPassword;
		Label labelFennoTroValidation;
		Label labelFennoTroPassword;
		TextBox valueFennoTroUsername;
		Label labelFennoTroUsername;
		Button buttoniDiscoverRefresh;
		ComboBox valueFennoTroName;
		Label labelFennoTroName;
		Label labelFennoTroAddress;
		TextBox valueFennoTroAddress;
		RadioButton radioPELRIMEXBoxiDiscover;
		RadioButton radioFennoTroManual;
		Label labelFennoTroMode;
		RoundedContainer panelMenu;
		RoundedContainer panelNotificationFill;
		RoundedContainer panelNotificationMain;
		Label labelNotificationSubject;
		TextBox valueNotificationSubject;
		CheckBox checkNotificationEnable;
		Label labelNotificationEnable;
		Label valueNotificationTest;
		Label labelNotificationTest;
		Button buttonNotificationTest;
		Label labelNotificationValidation;
		TextBox valueNotificationValidation;
		TextBox valueNotificationEmail4;
		TextBox valueNotificationEmail3;
		TextBox valueNotificationEmail2;
		TextBox valueNotificationEmail1;
		Label labelNotificationEmail;
		TextBox valueNotificationPassword;
		TextBox valueNotificationUsername;
		Label labelNotificationPassword;
		Label labelNotificationUsername;
		CheckBox checkNotificationAuthentification;
		Label labelNotificationAuthentification;
		CheckBox checkNotificationSSL;
		Label labelNotificationSSL;
		TextBox valueNotificationPort;
		Label labelNotificationPort;
		TextBox valueNotificationAddress;
		Label labelNotificationAddress;
		RoundedContainer panelNotificationTitle;
		Label titleLabelNotification;
		RoundedContainer panelScheduleTitle;
		Label titleLabelProfiles;
		Panel panelScheduleMain;
		RoundedContainer panelSchedule1Title;
		Label labelSchedule1Title;
		RoundedContainer panelSchedule1Main;
		CheckBox checkProfileShutdown1;
		Label labelProfileShutdown1;
		Label valueProfileNext1;
		Label labelProfileNext1;
		ComboBox valueProfileHour1;
		Label labelProfileHour1;
		ComboBox valueProfileFrequency1;
		Label labelProfileFrequency1;
		Label labelProfileName1;
		TextBox valueProfileName1;
		Label labelProfileSchedule1;
		CheckBox checkProfileSchedule1;
		RoundedContainer panelSchedule2Main;
		CheckBox checkProfileShutdown2;
		Label labelProfileShutdown2;
		Label valueProfileNext2;
		Label labelProfileNext2;
		ComboBox valueProfileHour2;
		Label labelProfileHour2;
		ComboBox valueProfileFrequency2;
		Label labelProfileFrequency2;
		Label labelProfileName2;
		TextBox valueProfileName2;
		Label labelProfileSchedule2;
		CheckBox checkProfileSchedule2;
		RoundedContainer panelSchedule2Title;
		Label labelSchedule2Title;
		RoundedContainer panelSchedule4Title;
		Label labelSchedule4Title;
		RoundedContainer panelSchedule3Main;
		Label valueProfileNext3;
		Label labelProfileNext3;
		ComboBox valueProfileHour3;
		Label labelProfileHour3;
		ComboBox valueProfileFrequency3;
		Label labelProfileFrequency3;
		Label labelProfileName3;
		TextBox valueProfileName3;
		Label labelProfileSchedule3;
		CheckBox checkProfileSchedule3;
		RoundedContainer panelSchedule3Title;
		Label labelSchedule3Title;
		RoundedContainer panelSchedule4Main;
		Label valueProfileNext4;
		Label labelProfileNext4;
		ComboBox valueProfileHour4;
		Label labelProfileHour4;
		ComboBox valueProfileFrequency4;
		Label labelProfileFrequency4;
		Label labelProfileName4;
		TextBox valueProfileName4;
		Label labelProfileSchedule4;
		CheckBox checkProfileSchedule4;
		RoundedContainer panelScheduleFill;
		RoundedContainer panelLicenceFill;
		RoundedContainer panelLicenceMain;
		RoundedContainer panelLicenceTitle;
		Label titleLabelLicense;
		Label valueTokenExpire;
		Label labelTokenExpire;
		Label valueLicenseExpire;
		Label labelLicenseExpire;
		Label labelLicenseHid;
		RoundedContainer panelOptionFill;
		RoundedContainer panelOptionMain;
		Button ButtonOptionEncryptionCreate;
		Label valueOptionsEncryptionKeyStatus;
		Label labelOptionsEncryptionKeyStatus;
		Label labelOptionEncryption;
		CheckBox checkOptionsEncryption;
		Label labelOptionsLaptop;
		CheckBox checkOptionsLaptop;
		RoundedContainer panelOptionTitle;
		Label titleLabelOptions;
		RoundedContainer panelToolsFill;
		RoundedContainer panelToolsMain;
		Label labelToolsLogs;
		Label labelToolsConfiguration;
		Button buttonToolsDeletePurge;
		Button buttonToolsDeleteConfiguration;
		Label labelToolsPurge;
		Button buttonToolsDeleteDebug;
		Label labelToolsDebug;
		Button buttonToolsDeleteLog;
		RoundedContainer panelToolsTitle;
		Label titleLabelTools;
		RoundedContainer panelAliasTitle;
		RoundedContainer panelAliasTools;
		Button buttonAliasAddFolder;
		Label titleLabelAlias;
		Button buttonAliasRemove;
		Button buttonAliasDropZone;
		RoundedContainer panelAliasMain;
		Panel panelAliasOptions;
		CheckBox checkAliasShadowCopy;
		Button buttonAliasPostCancel;
		Button buttonAliasPreCancel;
		Label labelAliasPostScript;
		Label labelAliasPreScript;
		Button buttonAliasPostScript;
		Button buttonAliasPreScript;
		TextBox valueAliasPostScript;
		TextBox valueAliasPreScript;
		CheckBox checkAliasProfile4;
		CheckBox checkAliasProfile3;
		CheckBox checkAliasProfile2;
		CheckBox checkAliasProfile1;
		CheckBox checkAliasEncryption;
		CheckBox checkAliasCompresioning;
		CheckBox checkAliasVersioning;
		ListView listViewAlias;
		ColumnHeader ColumnAliasName;
		ColumnHeader ColumnAliasLocalPath;
		ColumnHeader ColumnAliasOptions;
		ColumnHeader ColumnAliasProfiles;
		RoundedContainer panelConfiguration;
		RoundedContainer panelConfigurationTitle;
		Label labelConfigurationTitle;
		Panel panelConfigurationMain;
		LinkLabel linkTools;
		LinkLabel linkLicence;
		LinkLabel linkAlias;
		LinkLabel linkSchedule;
		LinkLabel linkOptions;
		LinkLabel linkNotification;
		LinkLabel linkFennotro;
		RoundedContainer panelActions;
		Panel panelActionsMain;
		LinkLabel linkHelp;
		LinkLabel linkCancel;
		LinkLabel linkSave;
		RoundedContainer panelActionsTitle;
		Label labelActionsTitle;
		CheckBox checkProfileShutdown3;
		Label labelProfileShutdown3;
		ToolTip toolInfo;
		Button ButtonOptionEncryptionLoad;
		Label labelOptionsEncryptionStatus;
		Label valueOptionsEncryptionStatus;
		Button buttonAliasAddFiles;
		Label valueLicenseCustomer;
		Label label4;
		Label valueLicenseEdition;
		Label labelLicenseEdition;
		Label labelLicenceInformation;
		Label valueLicenseHid;
		Label labelLicenceActivation;
		TextBox valueLicenseKey;
		Label labelLicenseKey;
		CheckBox checkProfileShutdown4;
		Label labelProfileShutdown4;
		Button buttonOptionAfterScriptSelect;
		Button buttonOptionBeforScriptClear;
		Button buttonOptionAfterScriptClear;
		Button buttonOptionBeforScriptSelect;
		TextBox valueOptionsAfterScript;
		TextBox valueOptionsBeforScript;
		Label labelOptionsAfterScript;
		Label labelOptionsBeforScript;
		Button buttonAliasAddShare;
		Panel panelLicenceActivationOnline;
		Label labelIdserverAuth;
		Label labelIdserverPassword;
		Label labelIdserverUsername;
		TextBox valueIdserverPassword;
		TextBox valueIdserverUsername;
		Button buttonLicenseValid;
		Label label1;
		RadioButton radioActivationOffline;
		RadioButton radioActivationOnline;
		Panel panelLicenceActivationOffline;
		Button buttonLicenseValidOffline;
		TextBox valueLicenceActivationResponse;
		Label labelLicenceActivationResponse;
		TextBox valueLicenceActivationRequest;
		Label labelLicenceActivationRequest;
		Label labelFennoTroSSL;
		CheckBox checkFennoTroSSL;
		CheckBox checkFennoTroUnicode;
		Label labelFennoTroUnicode;
		Label label2;
		#endregion
		
		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frontend">Shell frontend.</param>
		/// <param name="provider">Pelrimex.Common.Configuration.ConfigurationProvider to load default values.</param>
		public ConfigForm (GuiFrontend frontend, ConfigurationProvider provider)
		{
			// The designer controls must exist before the lines below use OFDScript, the combo
			// boxes and panelOptionMain.
			InitializeComponent();
			InitializeGlobalization();
			
			Frontend = frontend;
			OFDScript.InitialDirectory = Pelrimex.Common.Settings.SupportPath;
			// The license comes from the frontend's Master, reached through the IFrontend cast,
			// and is later read by LoadConfiguration for its Edition.
			Token = ((IFrontend)Frontend).Master.License;
			Config = provider;
			
			// Combobox default values.
			MakeFrequencyList(new ComboBox[]{valueProfileFrequency1,valueProfileFrequency2,valueProfileFrequency3,valueProfileFrequency4});
			// Both lists are filled here, before Load runs LoadConfiguration, so the stored
			// frequency and hour can be set against combo boxes that already hold their items.
			MakeHourList(new ComboBox[]{valueProfileHour1,valueProfileHour2,valueProfileHour3,valueProfileHour4});
			
			//Timer la boxe ne ferme pas au bout d'une heure sans action de l'utilisateur.
	        alert = new Timer();
	     	// With a 10,000 ms interval, the 360 ticks alert_Tick waits for add up to 3,600,000
	     	// ms, which is one hour.
	     	alert.Interval = 10000;
	      	alert.Tick += new EventHandler(alert_Tick);
	      	alert.Start();
	      	
	      	// Refresh language dependent strings
	      	password_shader = i18n.GetString("<Click here to change password>");
	      	
	      	// Graphical decoration
	      	panelOptionMain.Lines.Add(new LineParameters(new Point(10,50),LineDirection.Horizontal,Color.FromArgb(128,128,128)));
	      	// Draws two grey separator lines (RGB 128,128,128) across the options panel at heights
	      	// 50 and 168.
	      	panelOptionMain.Lines.Add(new LineParameters(new Point(10,168),LineDirection.Horizontal,Color.FromArgb(128,128,128)));
		}
		#endregion
		
		#region Form Actions
		
		/// <summary>
		/// Each tick adds one to the counter; at 360 ticks (one hour) the counter goes back to zero
		/// and a warning is shown. The timer is stopped while the modal box is open and started
		/// again after the user dismisses it, so the next hour is counted from that moment and the
		/// warning comes back once every hour the form stays open.
		/// </summary>
		void alert_Tick(object sender, EventArgs e)
	    {
	      alert_counter++;
	      if ( alert_counter == 360 )
	      {
	        alert_counter = 0;
	  		alert.Stop();
	        MessageBox.Show(i18n.GetString("The configuration panel has been opened for more than one hour.\r\nNo operation can be run until it is closed."),"IDSbackup",MessageBoxButtons.OK,MessageBoxIcon.Warning);
	        alert.Start();
	      }
	    }
		
		/// <summary>
		/// The FennoTro panel is shown first and is what the user sees; the configuration, the
		/// aliases and the license data are then loaded into their panels in that order.
		/// </summary>
		void ConfigForm_Load(object sender, EventArgs e)
		{
			ShowPanel(ConfigPanel.FennoTro);
			LoadConfiguration();
			LoadAlias();
			LoadLicense();
		}

		/// <summary>
		/// Closing is allowed only when bypass is true, and then the alert timer is stopped too.
		/// Otherwise the close is cancelled and the user is told to use Save or Cancel, so the
		/// window's close button and similar requests do nothing.
		/// </summary>
		void ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ( bypass ) { e.Cancel = false; alert.Stop();}
			else
			{
				e.Cancel=true;
				ShowMessage(i18n.GetString("Please use the Save or Cancel buttons."));
			}
		}
		
		/// <summary>
		/// Load configuration parameters and display it in the configuration form.
		/// </summary>
		public void LoadConfiguration()
		{
			// Runs first so that the assignments below overwrite whatever InitFields puts into the
			// controls.
			InitFields();
			
			// FennoTro panel
			SetFennoTroMode(Config.FennoTro.Mode);
			// One Host value serves both modes: in Manual mode it goes into the address box and
			// the name combo is cleared; in IDiscover mode it goes into the name combo and the
			// address box is left as it is.
			if (Config.FennoTro.Mode==ResolveMode.Manual)
			{
				valueFennoTroAddress.Text=Config.FennoTro.Host;
				valueFennoTroName.Text="";
			}
			if (Config.FennoTro.Mode==ResolveMode.IDiscover)
			{
				valueFennoTroName.Text=Config.FennoTro.Host;
			}
			checkFennoTroSSL.Checked = Config.FennoTro.UseSSL;
			checkFennoTroUnicode.Checked = Config.FennoTro.UseUnicode;
			valueFennoTroUsername.Text = Config.FennoTro.Username;
			valueFennoTroTest.Text = Config.FennoTro.Test.ToString();
			// The password boxes are filled by Text2WaitPassword only when the last FennoTro test
			// state is Pass or Failed; in any other state they keep what InitFields left in them.
			if (Config.FennoTro.Test==TestState.Pass || Config.FennoTro.Test==TestState.Failed)
			{
				Text2WaitPassword(valueFennoTroPassword);
				Text2WaitPassword(valueFennoTroValidation);
			}
			buttonFennoTroTest.Enabled = true;
			
			// Only the control for the active mode can be edited: any mode other than IDiscover
			// enables the address box, while IDiscover enables the name combo and its refresh
			// button.
			if(Config.FennoTro.Mode!=ResolveMode.IDiscover)
			{
				valueFennoTroAddress.Enabled = true;
				valueFennoTroName.Enabled = false;
				buttoniDiscoverRefresh.Enabled = false;
			}
			else
			{
				valueFennoTroAddress.Enabled = false;
				valueFennoTroName.Enabled = true;
				buttoniDiscoverRefresh.Enabled = true;
			}
		
			//Notification panel
			checkNotificationEnable.Checked = Config.Notification.Enable;
			valueNotificationAddress.Text = Config.Notification.SmtpServer;
			valueNotificationPort.Text = Config.Notification.SmtpPort.ToString();
			checkNotificationSSL.Checked = Config.Notification.SmtpSsl;
			checkNotificationAuthentification.Checked = Config.Notification.SmtpUseAuth;
			valueNotificationUsername.Text = Config.Notification.SmtpUsername;
			// An empty stored subject is shown as the default report subject, so saving the form
			// without changes writes that default back.
			if (Config.Notification.Subject.Equals(String.Empty))
			{
				valueNotificationSubject.Text="PELRIMEXBackup Report";
			}
			else
			{
				valueNotificationSubject.Text = Config.Notification.Subject;
			}
			valueNotificationEmail1.Text = Config.Notification.MailAddress1;
			valueNotificationEmail2.Text = Config.Notification.MailAddress2;
			valueNotificationEmail3.Text = Config.Notification.MailAddress3;
			valueNotificationEmail4.Text = Config.Notification.MailAddress4;
			valueNotificationTest.Text = Config.Notification.Test.ToString();
			NotificationFields();
			// The SMTP password boxes are filled only when authentication is on and the last
			// notification test passed.
			if (Config.Notification.SmtpUseAuth && Config.Notification.Test==TestState.Pass)
			{
				Text2WaitPassword(valueNotificationPassword);
				Text2WaitPassword(valueNotificationValidation);
			}
			
			//Options panel
			checkOptionsLaptop.Checked = Config.Options.Laptop;
			
			checkOptionsEncryption.Checked = Config.Options.EncryptionEnable;
			valueOptionsEncryptionKeyStatus.Text = Config.Options.EncryptionStatus.ToString();
			// The Ready flag is shown as the localized word "Enable" or "Disable", not as the raw
			// boolean.
			valueOptionsEncryptionStatus.Text = Config.Options.EncryptionReady ? i18n.GetString("Enable") : i18n.GetString("Disable");
			
			valueOptionsBeforScript.Text = Config.Options.BeforScript;
			valueOptionsAfterScript.Text = Config.Options.AfterScript;
			
			// The edition of the current license decides which features the form offers; here only
			// its encryption flag is used.
			EditionInfo info = EditionInfo.Get(Token.Edition);
			
			// Both buttons follow the same rule: enabled only when no key exists yet and the
			// edition allows encryption. A missing key on an edition without encryption gives
			// false & ... = disabled; an existing key also disables them on any edition.
			ButtonOptionEncryptionLoad.Enabled = (!Config.Options.EncryptionKeyExists) & info.encryption;
			ButtonOptionEncryptionCreate.Enabled = (!Config.Options.EncryptionKeyExists) & info.encryption;
			
			//Profiles panel
			checkProfileSchedule1.Checked = Config.Schedule1.Enable;
			// All four schedules are loaded the same way; the frequency goes through
			// SetProfileFrequency, while the hour is written straight into the combo box text.
			valueProfileName1.Text = Config.Schedule1.Name;
			SetProfileFrequency(Config.Schedule1.Frequency,valueProfileFrequency1);
			valueProfileHour1.Text = Config.Schedule1.Hour;
			checkProfileShutdown1.Checked = Config.Schedule1.Shutdown;
				
			checkProfileSchedule2.Checked = Config.Schedule2.Enable;
			valueProfileName2.Text = Config.Schedule2.Name;
			SetProfileFrequency(Config.Schedule2.Frequency,valueProfileFrequency2);
			valueProfileHour2.Text = Config.Schedule2.Hour;
			checkProfileShutdown2.Checked = Config.Schedule2.Shutdown;
			
			checkProfileSchedule3.Checked = Config.Schedule3.Enable;
			valueProfileName3.Text = Config.Schedule3.Name;
			SetProfileFrequency(Config.Schedule3.Frequency,valueProfileFrequency3);
			valueProfileHour3.Text = Config.Schedule3.Hour;
			checkProfileShutdown3.Checked = Config.Schedule3.Shutdown;
			
			checkProfileSchedule4.Checked = Config.Schedule4.Enable;
			valueProfileName4.Text = Config.Schedule4.Name;
			SetProfileFrequency(Config.Schedule4.Frequency,valueProfileFrequency4);
			valueProfileHour4.Text = Config.Schedule4.Hour;
			checkProfileShutdown4.Checked = Config.Schedule4.Shutdown;
			
			// License panel
			valueLicenseHid.Text = Windows.GetProcessorHashID();
		}
		
		/// <summary>
		/// Read display parameters in the configuration form and store it in the configuration provider.
		/// </summary>
		public bool UpdateConfiguration(bool verbose)
		{
			// FennoTro panel
			Config.FennoTro.Mode=GetFennoTroMode();
			// Values are written into Config as they are read, so an early return false leaves the
			// fields already written changed. For example, a password mismatch returns false after
			// Mode and Host have been updated. The Host comes from whichever mode radio button is
			// checked.
			if (radioFennoTroManual.Checked) {Config.FennoTro.Host=valueFennoTroAddress.Text;}
			if (radioPELRIMEXBoxiDiscover.Checked) {Config.FennoTro.Host=valueFennoTroName.Text;}
			// The host is trimmed only for this check and is stored untrimmed; an address made
			// only of spaces fails, and the user is sent back to the FennoTro panel.
			if (Config.FennoTro.Host.Trim().Equals(String.Empty))
			{
				ShowMessage(i18n.GetString("Please specify the FennoTro address or name"));
				ShowPanel(ConfigPanel.FennoTro);
				return false;
			}
			
			Config.FennoTro.UseSSL=checkFennoTroSSL.Checked;
			Config.FennoTro.UseUnicode=checkFennoTroUnicode.Checked;
			Config.FennoTro.Username=valueFennoTroUsername.Text;
			// A new password is saved only when the box is neither blank nor the placeholder, and
			// only when it matches the confirmation after both are trimmed. The text stored is the
			// untrimmed box value, so " abc" with confirmation "abc" passes the check and is saved
			// as " abc". A blank box keeps the old password.
			if (!valueFennoTroPassword.Text.Trim().Equals(string.Empty) && !valueFennoTroPassword.Text.Trim().Equals(password_shader))
			{
				if (valueFennoTroPassword.Text.Trim().Equals(valueFennoTroValidation.Text.Trim()))
				{
					Config.FennoTro.Password=valueFennoTroPassword.Text;
				}
				else
				{
					ShowMessage(i18n.GetString("FennoTro password does not match confirmation."));
					ShowPanel(ConfigPanel.FennoTro);
					return false;
				}
			}
			
			// Notification panel
			Config.Notification.Enable = checkNotificationEnable.Checked;
			// When notifications are disabled, no SMTP field is read or checked and the values
			// already in Config stay as they were.
			if (Config.Notification.Enable)
			{
				Config.Notification.SmtpServer = valueNotificationAddress.Text;
				int port = 0;
				// Text that can't be parsed as a number falls back to port 25, so "abc" saves 25;
				// a parsed value outside 1 to 65535, such as "0" or "70000", stops the save.
				if (!Int32.TryParse(valueNotificationPort.Text, out port)) {port=25;}
				if ( port >= 65536 || port <=0 )
				{
					ShowMessage(i18n.GetString("Please use a standard tcp port in range 1 - 65535"));
					ShowPanel(ConfigPanel.Notification);
					return false;
				}
				Config.Notification.SmtpPort = port;
				Config.Notification.SmtpSsl = checkNotificationSSL.Checked;
				Config.Notification.SmtpUseAuth = checkNotificationAuthentification.Checked;
				Config.Notification.SmtpUsername = valueNotificationUsername.Text;
				if (!valueNotificationPassword.Text.Trim().Equals(string.Empty) && !valueNotificationPassword.Text.Trim().Equals(password_shader))
				{
					if (valueNotificationPassword.Text.Trim().Equals(valueNotificationValidation.Text.Trim()))
					{
						Config.Notification.SmtpPassword = valueNotificationPassword.Text;
					}
					else
					{
						// The verbose flag silences only this message; every other failure here is
						// reported through ShowMessage whatever verbose is. The panel switch and
						// the false result happen in either case.
						if (verbose) {MessageBox.Show(i18n.GetString("Notification password does not match confirmation."));}
						ShowPanel(ConfigPanel.Notification);
						return false;
					}
				}
				Config.Notification.Subject = valueNotificationSubject.Text;
				Config.Notification.MailAddress1 = valueNotificationEmail1.Text;
				// Only the first address is required, and only when notifications are enabled; the
				// check is on the exact text, so a value made only of spaces passes.
				if (Config.Notification.MailAddress1.Equals(String.Empty))
				{
					ShowMessage(i18n.GetString("Please specify the first email address."));
					ShowPanel(ConfigPanel.Notification);
					return false;
				}
				Config.Notification.MailAddress2 = valueNotificationEmail2.Text;
				Config.Notification.MailAddress3 = valueNotificationEmail3.Text;
				Config.Notification.MailAddress4 = valueNotificationEmail4.Text;
			}
			
			// Options panel
			Config.Options.Laptop = checkOptionsLaptop.Checked;
			// Option values are copied without any check and can't cause a false result.
			Config.Options.EncryptionEnable = checkOptionsEncryption.Checked;
			Config.Options.BeforScript = valueOptionsBeforScript.Text;
			Config.Options.AfterScript = valueOptionsAfterScript.Text;
			
			
			// Profiles panel
			Config.Schedule1.Enable = checkProfileSchedule1.Checked;
			// Schedule values are copied as shown with no validation; the hour is stored as the
			// raw combo box text and the frequency is converted back by GetProfileFrequency.
			Config.Schedule1.Name = valueProfileName1.Text;
			Config.Schedule1.Frequency = GetProfileFrequency(valueProfileFrequency1);
			Config.Schedule1.Hour = valueProfileHour1.Text;
			Config.Schedule1.Shutdown = checkProfileShutdown1.Checked;
			
			Config.Schedule2.Enable = checkProfileSchedule2.Checked;
			Config.Schedule2.Name = valueProfileName2.Text;
			Config.Schedule2.Frequency = GetProfileFrequency(valueProfileFrequency2);
			Config.Schedule2.Hour = valueProfileHour2.Text;
			Config.Schedule2.Shutdown = checkProfileShutdown2.Checked;
			
			Config.Schedule3.Enable = checkProfileSchedule3.Checked;
			Config.Schedule3.Name = valueProfileName3.Text;
			Config.Schedule3.Frequency = GetProfileFrequency(valueProfileFrequency3);
			Config.Schedule3.Hour = valueProfileHour3.Text;
			Config.Schedule3.Shutdown = checkProfileShutdown3.Checked;
			
			Config.Schedule4.Enable = checkProfileSchedule4.Checked;
			Config.Schedule4.Name = valueProfileName4.Text;
			Config.Schedule4.Frequency = GetProfileFrequency(valueProfileFrequency4);
			Config.Schedule4.Hour = valueProfileHour4.Text;
			Config.Schedule4.Shutdown = checkProfileShutdown4.Checked;
			
			// Reached only when every check above passed and all panels have been written.
			return true;
		}
		
		public bool UpdateConfiguration()
		{
			// The overload without a flag reports every failure to the user, including the
			// notification password mismatch.
			return UpdateConfiguration(true);
		}
		
		/// <summary>
		/// Set FennoTro resolution mode
		/// </summary>
		public void SetFennoTroMode(ResolveMode mode)
		{
			// Only IDiscover selects the discovery radio button; every other mode, including
			// Manual, selects the manual button.
			if ( mode == ResolveMode.IDiscover )
			{
				radioFennoTroManual.Checked=false;
				radioPELRIMEXBoxiDiscover.Checked=true;
			}
			else
			{
				radioFennoTroManual.Checked=true;
				radioPELRIMEXBoxiDiscover.Checked=false;
			}
		}
		
		/// <summary>
		/// Get display FennoTro resolution mode.
		/// </summary>
		public ResolveMode GetFennoTroMode()
		{
			// Manual is returned only when the manual button is checked and the discovery button
			// is not; any other combination, including both unchecked, gives IDiscover. The two
			// methods round-trip, so SetFennoTroMode(m) followed by this returns m when m is
			// Manual or IDiscover.
			if (radioFennoTroManual.Checked && !radioPELRIMEXBoxiDiscover.Checked)
			{
				return ResolveMode.Manual;
			}
			else
			{
				return ResolveMode.IDiscover;
			}
		}
		#endregion
		
		#region Forms Panel actions
		
		/// <summary>
		/// Show the specified panel.
		/// </summary>
		void ShowPanel(ConfigPanel panel)
		{
			Panel target;
			switch (panel)
			{
				case ConfigPanel.FennoTro : target = panelFennoTro; break;
				case ConfigPanel.Notification : target = panelNotification; break;
				case ConfigPanel.Options : target = panelOptions; break;
				case ConfigPanel.Profiles : target = panelProfiles; break;
				case ConfigPanel.Alias : target = panelAlias; break;
				case ConfigPanel.License : target = panelLicense; break;
				// The Tools panel is rebuilt by InitTools each time it is shown, before it is
				// brought forward.
				case ConfigPanel.Tools : {InitTools(); target = panelTools; break;}
				// Any value not listed falls back to the FennoTro panel, so target is always set.
				default : target = panelFennoTro; break;
			}
			// The chosen panel fills its container and moves to the front of the z-order, which is
			// how it is shown over the other panels without hiding them.
			target.Dock = DockStyle.Fill;
			target.BringToFront();
		}
		#endregion
	}
}

  /*
   * Handles events and setup for the configuration form's panels: the box connection, e-mail
   * notification, options with scripts and encryption, the four backup schedules, and the list of
   * backed-up files and folders. InitFields first disables the dependent inputs. It then shows,
   * hides or enables controls according to the EditionInfo for Token.Edition, and checkbox and
   * radio handlers later turn the same inputs on and off as the user changes choices. Schedule
   * handlers write each change straight into Config.ScheduleN and recompute the next run date
   * shown beside it. Test and key actions call UpdateConfiguration before they use Config, and
   * alias actions change Config.Aliases and then rebuild the list with LoadAlias.
   */
  using Pelrimex.Common.Configuration;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.VFS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Pelrimex.Common.Design
{
    /// <summary>
    /// Description résumée de ConfigForm.
    /// </summary>
    public partial class ConfigForm : Form
    {

		#region Fields

		/// <summary>
		/// Puts the form into its starting state: dependent inputs disabled, schedules unchecked,
		/// then every edition-gated control set from the edition's flags. The order matters for the
		/// schedule profiles at the end: every profile's controls are first disabled and hidden,
		/// and only then are the ones the edition lists switched back on, so a profile the edition
		/// omits stays off.
		/// </summary>
		private void InitFields()
		{
			// Each of these fields depends on a radio button or checkbox, so they start disabled.
			// The matching handler turns them on later: radioFennoTroManual for the address,
			// radioPELRIMEXBoxiDiscover for the name list and refresh, NotificationFields for the
			// notification inputs, and checkProfileScheduleN for each profile's name, frequency
			// and hour.
			foreach( Control element in new Control[] {
														  valueFennoTroAddress	
		                                                  ,valueFennoTroName
		                                                  ,buttoniDiscoverRefresh
														  ,valueNotificationAddress 
														  ,valueNotificationPort 
														  ,checkNotificationSSL 
														  ,checkNotificationAuthentification 
														  ,valueNotificationUsername 
														  ,valueNotificationPassword 
														  ,valueNotificationValidation 
		                                                  ,valueProfileName1
		                                                  ,valueProfileFrequency1
		                                                  ,valueProfileHour1
		                                                  ,valueProfileName2
		                                                  ,valueProfileFrequency2
		                                                  ,valueProfileHour2
		                                                  ,valueProfileName3
		                                                  ,valueProfileFrequency3
		                                                  ,valueProfileHour3
		                                                  ,valueProfileName4
		                                                  ,valueProfileFrequency4
		                                                  ,valueProfileHour4
		                                              } )
			                                              element.Enabled = false;

			// Setting Checked to false raises no CheckedChanged when a box is already clear, so
			// the schedule handlers cannot be relied on to disable their fields here; that is why
			// the profile inputs are disabled directly in the loop above.
			checkProfileSchedule1.Checked =  false;
			checkProfileSchedule2.Checked =  false;
			checkProfileSchedule3.Checked =  false;
			checkProfileSchedule4.Checked =  false;
			
			
			
			// Every flag read below (scripts, scripts_backup, laptop, encryption, shutdown,
			// profiles, profiles_show) comes from this one EditionInfo. IsSever is given the
			// server flag of the running Windows version before any of those flags is read.
			EditionInfo edition = EditionInfo.Get(Token.Edition);
			edition.IsSever( WindowsVersion.GetCurrent().Server );

			
			// The per-alias pre and post script controls are hidden, not merely disabled, when the
			// edition has no scripts.
			labelAliasPreScript.Visible = edition.scripts;
			labelAliasPostScript.Visible = edition.scripts;
			valueAliasPreScript.Visible = edition.scripts;
			valueAliasPostScript.Visible = edition.scripts;
			buttonAliasPreCancel.Visible = edition.scripts;
			buttonAliasPreScript.Visible = edition.scripts;
			buttonAliasPostCancel.Visible = edition.scripts;
			buttonAliasPostScript.Visible = edition.scripts;
			// The options panel is resized to fit whether the script rows are shown: 562 by 123
			// with scripts and 562 by 68 without, which is 55 pixels less.
			panelAliasOptions.Size = new System.Drawing.Size(562, edition.scripts ? 123 : 68);	

			labelOptionsBeforScript.Enabled = edition.scripts_backup;
			labelOptionsAfterScript.Enabled = edition.scripts_backup;
			valueOptionsBeforScript.Enabled = edition.scripts_backup;
			valueOptionsAfterScript.Enabled = edition.scripts_backup;
			buttonOptionBeforScriptSelect.Enabled = edition.scripts_backup;
			buttonOptionAfterScriptSelect.Enabled = edition.scripts_backup;
			buttonOptionBeforScriptClear.Enabled = edition.scripts_backup;
			buttonOptionAfterScriptClear.Enabled = edition.scripts_backup;
			// Clearing the paths leaves no before or after script path sitting in fields the user
			// can no longer edit.
			if (!edition.scripts_backup) {
				valueOptionsAfterScript.Text = "";
				valueOptionsBeforScript.Text = "";
			}

			labelOptionsLaptop.Enabled = edition.laptop;
			checkOptionsLaptop.Enabled = edition.laptop;
			// Likewise, the laptop option is forced off when the edition lacks it.
			if (!edition.laptop) {
				checkOptionsLaptop.Checked = false;
			}
			
			// Encryption ends up checked exactly when the edition allows it, so on such an edition
			// the box starts checked whatever its previous value was. A change in Checked runs
			// checkOptionsEncryption_CheckedChanged.
			checkOptionsEncryption.Enabled = edition.encryption;
			labelOptionEncryption.Enabled = edition.encryption;
			checkOptionsEncryption.Enabled = edition.encryption;
			checkOptionsEncryption.Checked = edition.encryption;
			labelOptionsEncryptionKeyStatus.Enabled = edition.encryption;
			valueOptionsEncryptionKeyStatus.Enabled = edition.encryption;
			// These lines run after the Checked assignment above, so whatever
			// checkOptionsEncryption_CheckedChanged set for the create button is replaced here by
			// the edition flag.
			ButtonOptionEncryptionCreate.Enabled = edition.encryption;
			ButtonOptionEncryptionLoad.Enabled = edition.encryption;		

			
			// Each shutdown checkbox is disabled and hidden together with its label. When the
			// edition lacks shutdown, all four are also unchecked below.
			checkProfileShutdown1.Enabled = edition.shutdown;
			checkProfileShutdown1.Visible = edition.shutdown;
			labelProfileShutdown1.Visible = edition.shutdown;
			
			checkProfileShutdown2.Enabled = edition.shutdown;
			checkProfileShutdown2.Visible = edition.shutdown;
			labelProfileShutdown2.Visible = edition.shutdown;
			
			checkProfileShutdown3.Enabled = edition.shutdown;
			checkProfileShutdown3.Visible = edition.shutdown;
			labelProfileShutdown3.Visible = edition.shutdown;
			
			checkProfileShutdown4.Enabled = edition.shutdown;
			checkProfileShutdown4.Visible = edition.shutdown;
			labelProfileShutdown4.Visible = edition.shutdown;
			
			if (!edition.shutdown) {
				checkProfileShutdown1.Checked = false;
				checkProfileShutdown2.Checked = false;
				checkProfileShutdown3.Checked = false;
				checkProfileShutdown4.Checked = false;
			}
			
			
			// Each schedule panel is 20 pixels taller (120 against 100) when its shutdown row is
			// shown.
			panelSchedule1Main.Size = new System.Drawing.Size(500, edition.shutdown ? 120 : 100);	
			panelSchedule2Main.Size = new System.Drawing.Size(500, edition.shutdown ? 120 : 100);	
			panelSchedule3Main.Size = new System.Drawing.Size(500, edition.shutdown ? 120 : 100);	
			panelSchedule4Main.Size = new System.Drawing.Size(500, edition.shutdown ? 120 : 100);	

			
			// Maps each profile to the checkbox that lets the user turn its schedule on. The
			// second map holds the title and main panels that make the schedule appear at all.
			Dictionary<BackupProfile, Control[]> availableProfilePart  = new Dictionary<BackupProfile, Control[]>();
			availableProfilePart.Add(BackupProfile.Profile1, new Control[]{checkProfileSchedule1});
			availableProfilePart.Add(BackupProfile.Profile2, new Control[]{checkProfileSchedule2});
			// The profile values are bit flags (1, 2, 4, 8) mapped to schedules 1 to 4, so
			// Profile3 (4) is the third schedule and Profile4 (8) the fourth.
			availableProfilePart.Add(BackupProfile.Profile3, new Control[]{checkProfileSchedule3});
			availableProfilePart.Add(BackupProfile.Profile4, new Control[]{checkProfileSchedule4});
			// None maps to an empty array so that any lookup of it succeeds and changes nothing.
			availableProfilePart.Add(BackupProfile.None, new Control[]{});

			// Visibility is handled separately from enabling: edition.profiles_show decides which
			// schedule panels appear, and edition.profiles decides which of them can be switched
			// on.
			Dictionary<BackupProfile, Control[]> availableShowProfileArray  = new Dictionary<BackupProfile, Control[]>();
			availableShowProfileArray.Add(BackupProfile.Profile1, new Control[]{panelSchedule1Title, panelSchedule1Main});
			availableShowProfileArray.Add(BackupProfile.Profile2, new Control[]{panelSchedule2Title, panelSchedule2Main});
			availableShowProfileArray.Add(BackupProfile.Profile3, new Control[]{panelSchedule3Title, panelSchedule3Main});
			availableShowProfileArray.Add(BackupProfile.Profile4, new Control[]{panelSchedule4Title, panelSchedule4Main});
			availableShowProfileArray.Add(BackupProfile.None, new Control[]{});
			
			// First pass: every BackupProfile value found in a map has its controls disabled and
			// hidden. ContainsKey skips any enum value that has no entry.
			foreach (BackupProfile profileID in Enum.GetValues(typeof(BackupProfile))) {
				if (availableProfilePart.ContainsKey(profileID)) {
					foreach (Control element in availableProfilePart[profileID]) {
						element.Enabled = false;
					}
				}
				if (availableShowProfileArray.ContainsKey(profileID)) {
					foreach (Control element in availableShowProfileArray[profileID]) {
						element.Visible = false;
					}
				}
			}
			// Second pass: unlike the first, this uses the indexer without a check, so each
			// profile the edition lists must be one of the five keys above, or a
			// KeyNotFoundException is thrown. Example: profiles {Profile1, Profile2} re-enables
			// only checkProfileSchedule1 and checkProfileSchedule2.
			foreach (BackupProfile profileID in edition.profiles) {
				foreach (Control element in availableProfilePart[profileID]) {
					element.Enabled = true;
				}
			}
			// Same rule for visibility. A profile that is in profiles_show but not in profiles
			// shows its panels with its schedule checkbox still disabled.
			foreach (BackupProfile profileID in edition.profiles_show) {
				foreach (Control element in availableShowProfileArray[profileID]) {
					element.Visible = true;
				}
			}
		}

		#endregion

		/// <summary>
		/// The address box is editable only while manual entry is selected.
		/// </summary>
		private void radioFennoTroManual_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioFennoTroManual.Checked) {
				valueFennoTroAddress.Enabled = true;
			} else {
				valueFennoTroAddress.Enabled = false;
			}
		}
		/// <summary>
		/// Choosing discovery enables the box list and the refresh button and runs a discovery at
		/// once, so the list fills without a separate click. Leaving the mode disables both
		/// controls but keeps the listed items.
		/// </summary>
		private void radioPELRIMEXBoxiDiscover_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioPELRIMEXBoxiDiscover.Checked) {
				valueFennoTroName.Enabled = true;
				buttoniDiscoverRefresh.Enabled = true;
				DiscoverBox();
			} else {
				valueFennoTroName.Enabled = false;
				buttoniDiscoverRefresh.Enabled = false;
			}
		}
		/// <summary>
		/// Copies the chosen box's address into the address field. The as-cast gives null when
		/// nothing is selected, and that case is ignored.
		/// </summary>
		private void valueFennoTroName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DiscoverHardware hard = valueFennoTroName.SelectedItem as DiscoverHardware;
			if (hard == null) {
				return;
			}
			valueFennoTroAddress.Text = hard.Address.ToString();
		}
		/// <summary>
		/// Config is refreshed first, and the test does not start when UpdateConfiguration(true)
		/// returns false. The reporter gets this form and ConfigPanel.FennoTro, which ties the
		/// results to the box panel.
		/// </summary>
		private void buttonFennoTroTest_Click(object sender, System.EventArgs e)
		{
		    if (false == this.UpdateConfiguration( true ))
			{
			    return;
			}
		    
			var test = Config.FennoTro.CreateTest();
			test.Start( new TestReporter(this, ConfigPanel.FennoTro) );
		}

		/// <summary>
		/// The password boxes switch between two states through password_shader. On entry, a box
		/// holding exactly that text (after trimming) goes through Text2WritePassword; on leaving,
		/// a box that is blank or holds only spaces goes through Text2WaitPassword. A typed value
		/// is left alone in both cases.
		/// </summary>
		private void valueFennoTroPassword_Enter(object sender, System.EventArgs e)
		{
			if (valueFennoTroPassword.Text.Trim().Equals(password_shader)) {
				Text2WritePassword(valueFennoTroPassword);
			}
		}
		private void valueFennoTroPassword_Leave(object sender, System.EventArgs e)
		{
			if (valueFennoTroPassword.Text.Trim().Equals(String.Empty)) {
				Text2WaitPassword(valueFennoTroPassword);
			}
		}

		/// <summary>
		/// The confirmation box follows the same rule, independently of the password box.
		/// </summary>
		private void valueFennoTroValidation_Enter(object sender, System.EventArgs e)
		{
			if (valueFennoTroValidation.Text.Trim().Equals(password_shader)) {
				Text2WritePassword(valueFennoTroValidation);
			}
		}
		private void valueFennoTroValidation_Leave(object sender, System.EventArgs e)
		{
			if (valueFennoTroValidation.Text.Trim().Equals(String.Empty)) {
				Text2WaitPassword(valueFennoTroValidation);
			}
		}
		
		/// <summary>
		/// Refresh reruns discovery. DiscoverBox empties the list first, so entries from an earlier
		/// run are not kept.
		/// </summary>
		private void buttoniDiscoverRefresh_Click(object sender, System.EventArgs e)
		{
			DiscoverBox();
		}
		
		/// <summary>
		/// Rebuilds the box list from Frontend.Master.DiscoverBoxes, with the refresh button off
		/// from the start of the rebuild to its end. The foreach casts each result to
		/// DiscoverHardware, the type that valueFennoTroName_SelectedIndexChanged expects from the
		/// list.
		/// </summary>
		private void DiscoverBox()
		{
		    this.buttoniDiscoverRefresh.Enabled = false;
			this.valueFennoTroName.Items.Clear();
			
		    var cbs = Frontend.Master.DiscoverBoxes();
		    foreach( DiscoverHardware box in cbs ) {
				this.valueFennoTroName.Items.Add( box );
		    }
		    
		    this.buttoniDiscoverRefresh.Enabled = true;
		}
		
		/// <summary>
		/// Both notification checkboxes go through NotificationFields, so the enabled state is
		/// worked out from the two of them together.
		/// </summary>
		private void checkNotificationAuthentification_CheckedChanged(object sender, System.EventArgs e)
		{
			NotificationFields();
		}
		private void checkNotificationEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			NotificationFields();	
		}
		
		private void valueNotificationPassword_Enter(object sender, System.EventArgs e)
		{
			if (valueNotificationPassword.Text.Trim().Equals(password_shader)) {
				Text2WritePassword(valueNotificationPassword);
			}
		}
		private void valueNotificationPassword_Leave(object sender, System.EventArgs e)
		{
			if (valueNotificationPassword.Text.Trim().Equals(String.Empty)) {
				Text2WaitPassword(valueNotificationPassword);
			}
		}
		private void valueNotificationValidation_Enter(object sender, System.EventArgs e)
		{
			if (valueNotificationValidation.Text.Trim().Equals(password_shader)) {
				Text2WritePassword(valueNotificationValidation);
			}
		}
		private void valueNotificationValidation_Leave(object sender, System.EventArgs e)
		{
			if (valueNotificationValidation.Text.Trim().Equals(String.Empty)) {
				Text2WaitPassword(valueNotificationValidation);
			}
		}

		/// <summary>
		/// With notifications off, every field and the test button are disabled. With them on,
		/// everything is enabled except the username, password and confirmation boxes, which also
		/// need authentication checked. Example: notifications on and authentication off enables
		/// the address, port, SSL, authentication, subject, the four e-mail fields and the test
		/// button, while the credentials stay disabled.
		/// </summary>
		private void NotificationFields()
		{
			if (checkNotificationEnable.Checked) {

				valueNotificationAddress.Enabled = true;
				valueNotificationPort.Enabled = true;
				checkNotificationSSL.Enabled = true;
				checkNotificationAuthentification.Enabled = true;
				if (checkNotificationAuthentification.Checked) {
					valueNotificationUsername.Enabled = true;
					valueNotificationPassword.Enabled = true;
					valueNotificationValidation.Enabled = true;
				} else {
					valueNotificationUsername.Enabled = false;
					valueNotificationPassword.Enabled = false;
					valueNotificationValidation.Enabled = false;
				}
				valueNotificationSubject.Enabled = true;
				valueNotificationEmail1.Enabled = true;
				valueNotificationEmail2.Enabled = true;
				valueNotificationEmail3.Enabled = true;
				valueNotificationEmail4.Enabled = true;
				buttonNotificationTest.Enabled = true;

			} else {

				valueNotificationAddress.Enabled = false;
				valueNotificationPort.Enabled = false;
				checkNotificationSSL.Enabled = false;
				checkNotificationAuthentification.Enabled = false;
				valueNotificationUsername.Enabled = false;
				valueNotificationPassword.Enabled = false;
				valueNotificationValidation.Enabled = false;
				valueNotificationEmail1.Enabled = false;
				valueNotificationEmail2.Enabled = false;
				valueNotificationEmail3.Enabled = false;
				valueNotificationEmail4.Enabled = false;
				valueNotificationSubject.Enabled = false;
				buttonNotificationTest.Enabled = false;

			}
		}
		/// <summary>
		/// As for the box test, Config is refreshed first and a false result stops the test; the
		/// reporter is tied to the notification panel.
		/// </summary>
		private void buttonNotificationTest_Click(object sender, EventArgs e)
		{
		    if (false == this.UpdateConfiguration( true ))
			{
			    return;
			}
		    	    
			var test = Config.Notification.CreateTest();
			test.Start( new TestReporter(this, ConfigPanel.Notification) );
		}

		/// <summary>
		/// The status reads Enable only when the box is checked and a key exists, and the create
		/// button is offered only when the box is checked and no key exists. Checked with a key
		/// gives Enable and no create; checked without a key gives Disable and create; unchecked
		/// gives Disable and no create.
		/// </summary>
		private void checkOptionsEncryption_CheckedChanged(object sender, System.EventArgs e)
		{
			valueOptionsEncryptionStatus.Text = (checkOptionsEncryption.Checked && Config.Options.EncryptionKeyExists) ? i18n.GetString("Enable") : i18n.GetString("Disable");
			ButtonOptionEncryptionCreate.Enabled = (checkOptionsEncryption.Checked && !Config.Options.EncryptionKeyExists);
		}
		/// <summary>
		/// Key creation is reported through SecureProvider events. The progress and completion
		/// handlers are attached before CreateAsync starts on the configuration path, and the
		/// button is then disabled.
		/// </summary>
		private void ButtonOptionEncryptionCreate_Click(object sender, System.EventArgs e)
		{
			SecureProvider.CreateComplete += new SecureProviderCreateComplete(SecureProvider_CreateComplete);
			SecureProvider.CreateProgress += new SecureProviderCreateProgress(SecureProvider_CreateProgress);
			SecureProvider.CreateAsync(Settings.ConfigurationPath);
			ButtonOptionEncryptionCreate.Enabled = false;
		}
		/// <summary>
		/// Each progress message appears in the progress window, called with -1 as its third
		/// argument and centred on this form. The form stays disabled until
		/// SecureProvider_CreateComplete enables it again.
		/// </summary>
		private void SecureProvider_CreateProgress(string message)
		{
			ProgressForm.ShowTask(message, "", -1);
			ProgressForm.CenterByForm(this);
			this.Enabled = false;
		}
		/// <summary>
		/// Closes the progress window, records SHA-512 hashes of private.pvk and public.pck while
		/// both are still in the configuration folder, and marks encryption on. UpdateConfiguration
		/// and LoadConfiguration run before the save dialog. The dialog is shown again until the
		/// user confirms it; any existing file at the chosen name is deleted so that File.Move,
		/// which does not overwrite, can place the private key there. Only after that is the form
		/// re-enabled.
		/// </summary>
		private void SecureProvider_CreateComplete(string message, string hash)
		{
			ProgressForm.ShowTask(message, "", 0);
			ProgressForm.HideTask();
			Config.Options.PrivateKeyHash = iTools.HashSHA512(Settings.ConfigurationFile("private.pvk"));
			Config.Options.PublicKeyHash = iTools.HashSHA512(Settings.ConfigurationFile("public.pck"));
			Config.Options.EncryptionStatus = EncryptionStatus.On;

			SaveFileDialog privatesave = new SaveFileDialog();
			privatesave.Filter = "Private Key File|*.pvk";
			UpdateConfiguration();
			LoadConfiguration();
			do{}
			while( privatesave.ShowDialog() != DialogResult.OK);
			if (File.Exists(privatesave.FileName)) {
				File.Delete(privatesave.FileName);
			}
			File.Move(Settings.ConfigurationFile("private.pvk"), privatesave.FileName);
			this.Enabled = true;
		}

		/// <summary>
		/// SecureProvider.Load is given the chosen file, whose SHA-512 hash becomes PrivateKeyHash,
		/// while PublicKeyHash is taken from public.pck in the configuration folder. Encryption is
		/// set on, and the form is saved and reloaded before the confirmation message. Cancelling
		/// the dialog changes nothing.
		/// </summary>
		private void ButtonOptionEncryptionLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog privatebrowse = new OpenFileDialog();
			privatebrowse.Multiselect = false;
			privatebrowse.Filter = "Private Key File|*.pvk";
			privatebrowse.Title = i18n.GetString("Select a private key");
			if (privatebrowse.ShowDialog() == DialogResult.OK) {
				SecureProvider.Load(privatebrowse.FileName);
				Config.Options.PrivateKeyHash = iTools.HashSHA512(privatebrowse.FileName);
				Config.Options.PublicKeyHash = iTools.HashSHA512(Settings.ConfigurationFile("public.pck"));
				Config.Options.EncryptionStatus = EncryptionStatus.On;
				UpdateConfiguration();
				LoadConfiguration();
				MessageBox.Show(i18n.GetString("Private key loaded"), "IDSbackup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// The dialog opens on the current path, and cancelling keeps the text as it was. Unlike
		/// the per-alias script buttons, these handlers do not call UpdateOptions.
		/// </summary>
		private void buttonOptionBeforScriptSelect_Click(object sender, System.EventArgs e)
		{
			OFDScript.FileName = valueOptionsBeforScript.Text;
			if (OFDScript.ShowDialog() == DialogResult.OK)
				valueOptionsBeforScript.Text = OFDScript.FileName;
		}

		private void buttonOptionAfterScriptSelect_Click(object sender, System.EventArgs e)
		{
			OFDScript.FileName = valueOptionsAfterScript.Text;
			if (OFDScript.ShowDialog() == DialogResult.OK)
				valueOptionsAfterScript.Text = OFDScript.FileName;
		}

		private void buttonOptionBeforScriptClear_Click(object sender, System.EventArgs e)
		{
			valueOptionsBeforScript.Text = "";
		}

		private void buttonOptionAfterScriptClear_Click(object sender, System.EventArgs e)
		{
			valueOptionsAfterScript.Text = "";
		}
		
		/// <summary>
		/// Fills each combo with the entries of ScheduleFrequency.All(), clearing it first so
		/// repeated calls do not duplicate them. SetProfileFrequency and GetProfileFrequency cast
		/// the items, so they rely on every item being a ScheduleFrequency.
		/// </summary>
		private void MakeFrequencyList(ComboBox[] comboboxes)
		{
			foreach (ComboBox element in comboboxes) {
				element.Items.Clear();
				foreach (ScheduleFrequency sf in ScheduleFrequency.All() ) {
					element.Items.Add(sf);
				}			
			}
		}
		
		/// <summary>
		/// Each combo gets 48 half-hour entries, from "00:00" to "23:30", and the format "00" pads
		/// the hour to two digits. For i = 9 the two entries are "09:00" and "09:30".
		/// </summary>
		private void MakeHourList(ComboBox[] comboboxes)
		{
			foreach (ComboBox element in comboboxes) {
				element.Items.Clear();
				for (int i = 0;  i < 24; ++i) { 
					element.Items.Add(i.ToString("00")+":00");
					element.Items.Add(i.ToString("00")+":30");
				}
			}
		}

		/// <summary>
		/// Selects the first item whose Frequency equals the given one; if none matches, the
		/// current selection stays. The foreach casts every item to ScheduleFrequency, so the combo
		/// has to be filled by MakeFrequencyList.
		/// </summary>
		public void SetProfileFrequency(Frequency frequency, ComboBox combo)
		{
			foreach (ScheduleFrequency sf in combo.Items) {
				if (sf.Frequency.Equals(frequency)) {
					combo.SelectedItem = sf;
					break;
				}
			}
		}
		
		public Frequency GetProfileFrequency(ComboBox combo)
		{
			// With nothing selected the method returns Monthly, so callers get a value either way.
			if (combo.SelectedItem == null) {
				return Frequency.Monthly;
			}
			return ((ScheduleFrequency)combo.SelectedItem).Frequency;
		}
		
		/// <summary>
		/// Each schedule checkbox enables or disables only its own name, frequency and hour inputs;
		/// the next-run field is not touched here.
		/// </summary>
		private void checkProfileSchedule1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkProfileSchedule1.Checked) {
				valueProfileName1.Enabled = true;
				valueProfileFrequency1.Enabled = true;
				valueProfileHour1.Enabled = true;
			} else {
				valueProfileName1.Enabled = false;
				valueProfileFrequency1.Enabled = false;
				valueProfileHour1.Enabled = false;
			}
		}
		
		private void checkProfileSchedule2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkProfileSchedule2.Checked) {
				valueProfileName2.Enabled = true;
				valueProfileFrequency2.Enabled = true;
				valueProfileHour2.Enabled = true;
			} else {
				valueProfileName2.Enabled = false;
				valueProfileFrequency2.Enabled = false;
				valueProfileHour2.Enabled = false;
			}
		}
		
		private void checkProfileSchedule3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkProfileSchedule3.Checked) {
				valueProfileName3.Enabled = true;
				valueProfileFrequency3.Enabled = true;
				valueProfileHour3.Enabled = true;
			} else {
				valueProfileName3.Enabled = false;
				valueProfileFrequency3.Enabled = false;
				valueProfileHour3.Enabled = false;
			}
		}
		
		private void checkProfileSchedule4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkProfileSchedule4.Checked) {
				valueProfileName4.Enabled = true;
				valueProfileFrequency4.Enabled = true;
				valueProfileHour4.Enabled = true;
			} else {
				valueProfileName4.Enabled = false;
				valueProfileFrequency4.Enabled = false;
				valueProfileHour4.Enabled = false;
			}
		}

		/// <summary>
		/// Computes the next run from the selected frequency and the hour text, stores it in
		/// Config.Schedule1.Tick and shows it formatted by l10i.FormatDate. The other three
		/// UpdateScheduleN methods do the same for their own schedules.
		/// </summary>
		private void UpdateSchedule1()
		{
			Config.Schedule1.Tick = Schedule.DefineNextTick((ScheduleFrequency)valueProfileFrequency1.SelectedItem, new ScheduleHour(valueProfileHour1.Text));
			valueProfileNext1.Text = l10i.FormatDate(Config.Schedule1.Tick);
		}
		
		private void UpdateSchedule2()
		{
			Config.Schedule2.Tick = Schedule.DefineNextTick((ScheduleFrequency)valueProfileFrequency2.SelectedItem, new ScheduleHour(valueProfileHour2.Text));
			valueProfileNext2.Text = l10i.FormatDate(Config.Schedule2.Tick);
		}
		
		private void UpdateSchedule3()
		{
			Config.Schedule3.Tick = Schedule.DefineNextTick((ScheduleFrequency)valueProfileFrequency3.SelectedItem, new ScheduleHour(valueProfileHour3.Text));
			valueProfileNext3.Text = l10i.FormatDate(Config.Schedule3.Tick);
		}
		
		private void UpdateSchedule4()
		{
			Config.Schedule4.Tick = Schedule.DefineNextTick((ScheduleFrequency)valueProfileFrequency4.SelectedItem, new ScheduleHour(valueProfileHour4.Text));
			valueProfileNext4.Text = l10i.FormatDate(Config.Schedule4.Tick);
		}
		
		/// <summary>
		/// Frequency and hour changes are written into Config.Schedule1 as they happen, and the
		/// next run is then recomputed. The other three schedules follow the same pattern.
		/// </summary>
		private void valueProfileFrequency1_SelectedValueChanged(object sender, System.EventArgs e)
		{
			Config.Schedule1.Frequency = GetProfileFrequency(valueProfileFrequency1);
			UpdateSchedule1();
		}
		
		private void valueProfileHour1_TextChanged(object sender, System.EventArgs e)
		{
			Config.Schedule1.Hour = valueProfileHour1.Text;
			UpdateSchedule1();
		}
		
		private void valueProfileFrequency2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Config.Schedule2.Frequency = GetProfileFrequency(valueProfileFrequency2);
			UpdateSchedule2();
		}
		
		private void valueProfileHour2_TextChanged(object sender, System.EventArgs e)
		{
			Config.Schedule2.Hour = valueProfileHour2.Text;
			UpdateSchedule2();
		}
		
		private void valueProfileFrequency3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Config.Schedule3.Frequency = GetProfileFrequency(valueProfileFrequency3);
			UpdateSchedule3();
		}
		
		private void valueProfileHour3_TextChanged(object sender, System.EventArgs e)
		{
			Config.Schedule3.Hour = valueProfileHour3.Text;
			UpdateSchedule3();
		}
		
		private void valueProfileFrequency4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Config.Schedule4.Frequency = GetProfileFrequency(valueProfileFrequency4);
			UpdateSchedule4();
		}
		
		private void valueProfileHour4_TextChanged(object sender, System.EventArgs e)
		{
			Config.Schedule4.Hour = valueProfileHour4.Text;
			UpdateSchedule4();
		}

		/// <summary>
		/// Picking a per-alias script sets the text and calls UpdateOptions at once; cancelling the
		/// dialog changes neither.
		/// </summary>
		private void buttonAliasPreScript_Click(object sender, System.EventArgs e)
		{
			OFDScript.FileName = valueAliasPreScript.Text;
			if (OFDScript.ShowDialog() == DialogResult.OK) {
				valueAliasPreScript.Text = OFDScript.FileName;
				UpdateOptions();
			}
		}
		private void buttonAliasPostScript_Click(object sender, System.EventArgs e)
		{
			OFDScript.FileName = valueAliasPostScript.Text;
			if (OFDScript.ShowDialog() == DialogResult.OK) {
				valueAliasPostScript.Text = OFDScript.FileName;
				UpdateOptions();
			}
		}
		/// <summary>
		/// Clearing a per-alias script also calls UpdateOptions, just as picking one does.
		/// </summary>
		private void buttonAliasPreCancel_Click(object sender, System.EventArgs e)
		{
			valueAliasPreScript.Text = "";
			UpdateOptions();
		}
		private void buttonAliasPostCancel_Click(object sender, System.EventArgs e)
		{
			valueAliasPostScript.Text = "";
			UpdateOptions();
		}

		/// <summary>
		/// LoadAlias runs even when the dialog is cancelled, so the list is rebuilt either way.
		/// </summary>
		private void buttonAliasAddFolder_Click(object sender, System.EventArgs e)
		{
			if (FBDAlias.ShowDialog() == DialogResult.OK) {
				AddAlias(FBDAlias.SelectedPath);
			}
			LoadAlias();
		}
		/// <summary>
		/// FileName is reset so the dialog does not start on an earlier selection. Each selected
		/// file goes through AddAlias separately, so one refused file does not stop the others.
		/// </summary>
		private void buttonAliasAddFiles_Click(object sender, System.EventArgs e)
		{
			OFDAlias.FileName = "";
			if (OFDAlias.ShowDialog() == DialogResult.OK) {
				foreach (String element in OFDAlias.FileNames) {
					AddAlias(element);
				}
				
			}
			LoadAlias();
		}
		
		/// <summary>
		/// Gives the share alias from ShareForm the same defaults AddAlias uses, with its name
		/// taken from the last part of Localpath and type Folder, and adds it through
		/// Config.Aliases.AddValid. Nothing changes when the dialog is not confirmed.
		/// </summary>
		private void buttonAliasAddShare_Click(object sender, System.EventArgs e)
		{
			ShareForm smb = new ShareForm();
			if (smb.ShowDialog() == DialogResult.OK) {
				AliasItem alias = smb.GetAlias();
				alias.Name = Path.GetFileName(alias.Localpath);
				alias.Options = BackupOption.Null;
				alias.Profiles = BackupProfile.Profile1;
				alias.Type = NodeType.Folder;
				alias.BeforeScript = "";
				alias.AfterScript = "";
				Config.Aliases.AddValid(alias);
				LoadAlias();
			}
		}
		
		/// <summary>
		/// The form is minimized while DropForm is shown modally over it, and it is restored to
		/// normal size once DropForm closes.
		/// </summary>
		private void buttonAliasDropZone_Click(object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
			DropForm drop = new DropForm();
			drop.ShowDialog(this);
			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Lists each selected name on its own line after the question, with singular or plural
		/// wording chosen from the selection count. Answering No leaves Config.Aliases as it was.
		/// Otherwise each item's AliasItem is taken from its Tag and removed, and the list is
		/// rebuilt; the message says only the configuration entry goes, not the backed-up data.
		/// </summary>
		private void buttonAliasRemove_Click(object sender, System.EventArgs e)
		{
			if (listViewAlias.SelectedItems.Count > 0) {
				string names = "\r\n";
				 
				foreach (ListViewItem item in listViewAlias.SelectedItems) {
					var alias = item.Tag as AliasItem;
					names += alias.Name+"\r\n";
				}
				
				if ( MessageBox.Show(i18n.GetPluralString("Do you really want to delete the following entry ?","Do you really want to delete the following entries ?",listViewAlias.SelectedItems.Count) + names,"PELRIMEXBackup",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No )
					return;
				
				foreach (ListViewItem item in listViewAlias.SelectedItems) {
					var alias = item.Tag as AliasItem;
					((List<AliasItem>)Config.Aliases).Remove(alias);
				}
				
				MessageBox.Show(i18n.GetString("Backup element have been removed from the configuration. In order to actually remove the backed up data, please use the delete function from the PELRIMEXBackup Explorer window."),"PELRIMEXBackup",MessageBoxButtons.OK,MessageBoxIcon.Information);	

				LoadAlias();
			}	
		}
  
		/// <summary>
		/// Runs its checks in order. A local drive of type CDRom, NoRootDirectory, Ram or Unknown
		/// is logged and refused, while UNC paths, whose root starts with two backslashes, skip
		/// that drive check. A path whose full form equals its root, such as "C:\", is refused
		/// next.
		/// </summary>
		private void AddAlias(String path)
		{
			string root = Path.GetPathRoot(path);
			if (!root.StartsWith("\\\\")) {
				DriveInfo drive = new DriveInfo(root);
				if (drive.DriveType == DriveType.CDRom || drive.DriveType ==DriveType.NoRootDirectory || drive.DriveType == DriveType.Ram || drive.DriveType == DriveType.Unknown) {
					var msg = i18n.GetString("{0}, a {1} drive, and cannot be backed up.", root, drive.DriveType.ToString());
					Log.Write(LogType.InternalError,LogLevel.Critical, new System.Exception(msg));
					MessageBox.Show(msg, "PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			
			if (Path.GetFullPath(path).Equals(root) ) {
				MessageBox.Show( i18n.GetString("Only files and folders can be backed up."), "PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return ;
			}
			
			try {
				AliasItem alias = new AliasItem();
				alias.Name = Path.GetFileName(path);
				alias.Localpath = path;
				alias.Options = BackupOption.Null;
				alias.Profiles = BackupProfile.Profile1;
				// Type is Folder or File depending on what exists on disk; a path that is neither
				// keeps AliasItem's default Type. Any exception while the alias is built or added
				// is shown as a warning, and LoadAlias runs in finally whether or not the add
				// succeeded.
				if (Directory.Exists(path)) {
					alias.Type = NodeType.Folder;
				} else if (File.Exists(path)) {
					alias.Type = NodeType.File;
				}
				alias.BeforeScript = "";
				alias.AfterScript = "";
				Config.Aliases.AddValid(alias);
			} catch (System.Exception e) {
				MessageBox.Show(e.Message, "PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} finally {
				LoadAlias();
			}
		}
	}
}

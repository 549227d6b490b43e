/*
 * Sends configuration-test callbacks back to the form and fills every visible label, button,
 * tooltip and dialog caption with translated text. TestReporter holds the form and the ConfigPanel
 * under test. It forwards Progress and Complete through BeginInvoke so that the form's handlers
 * run on the form's UI thread, tagged with that panel. InitializeGlobalization reads many control
 * fields, so the controls must already exist when it runs.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.Remoting;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.Design
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// Each reporter is tied to one panel, so several tests can report through their own
        /// reporters, and the form can tell their callbacks apart by the panel argument.
        /// </summary>
        private class TestReporter : EphemeralMarshalByRefObject, IConfigurationTestReporter
        {
            /// <summary>
            /// The delegate signatures must match Frontend_OnTestProgress and
            /// Frontend_OnTestComplete, because the constructor binds these delegates to them.
            /// </summary>
            private delegate void TestProgress(string msg, ConfigPanel comp);
            private delegate void TestComplete(ConfigPanel comp, Exception err);

            private ConfigPanel comp;
            private ConfigForm form;
            private TestProgress progress;
            private TestComplete complete;

            /// <summary>
            /// The handler delegates are built once here rather than on every callback.
            /// </summary>
            public TestReporter(ConfigForm form, ConfigPanel comp)
            {
                this.form = form;
                this.progress = new TestProgress(form.Frontend_OnTestProgress);
                this.complete = new TestComplete(form.Frontend_OnTestComplete);
                this.comp = comp;
            }

            #region IConfigurationTestReporter Members
            /// <summary>
            /// BeginInvoke queues the call on the thread that owns the form's handle and returns
            /// without waiting. The object array must follow the delegate's parameter order:
            /// message first, then panel.
            /// </summary>
            public void Progress(string message)
            {
                form.BeginInvoke(progress, new object[] { message, comp });
            }

            /// <summary>
            /// The order here is reversed compared with Progress: panel first, then the exception,
            /// as TestComplete declares. Swapping the entries would fail when the queued call runs.
            /// </summary>
            public void Complete(Exception err)
            {
                form.BeginInvoke(complete, new object[] { comp, err });
            }
            #endregion
        }

        /// <summary>
        /// Every string is looked up by its English text through i18n.GetString, and the result is
        /// assigned directly to the control. The same key, such as "Enable", "Name:" or "Test", is
        /// reused by several controls.
        /// </summary>
        private void InitializeGlobalization()
        {
            ColumnAliasName.Text = i18n.GetString("Name");
            ColumnAliasLocalPath.Text = i18n.GetString("Local path");
            ColumnAliasOptions.Text = i18n.GetString("Options");
            ColumnAliasProfiles.Text = i18n.GetString("Profiles");
            checkAliasShadowCopy.Text = i18n.GetString("Copy open file");
            labelAliasPostScript.Text = i18n.GetString("Post-backup script:");
            labelAliasPreScript.Text = i18n.GetString("Pre-backup script:");
            checkAliasEncryption.Text = i18n.GetString("Encryption");
            checkAliasCompresioning.Text = i18n.GetString("Compression");
            checkAliasVersioning.Text = i18n.GetString("Versioning");
            buttonAliasRemove.Text = i18n.GetString("Remove");
            buttonAliasDropZone.Text = i18n.GetString("Drop Zone");
            buttonAliasAddFiles.Text = i18n.GetString("Add files");
            buttonAliasAddFolder.Text = i18n.GetString("Add folder");
            titleLabelAlias.Text = i18n.GetString("Data to backup");
            ButtonOptionEncryptionCreate.Text = i18n.GetString("Create");
            valueOptionsEncryptionKeyStatus.Text = i18n.GetString("Not defined");
            valueOptionsEncryptionStatus.Text = i18n.GetString("Not defined");
            labelOptionsEncryptionKeyStatus.Text = i18n.GetString("Key status:");
            labelOptionsEncryptionStatus.Text = i18n.GetString("Encryption Status:");
            labelOptionEncryption.Text = i18n.GetString("Encryption:");
            checkOptionsEncryption.Text = i18n.GetString("Enable");
            labelOptionsLaptop.Text = i18n.GetString("Laptop mode:");
            checkOptionsLaptop.Text = i18n.GetString("Enable");
            titleLabelOptions.Text = i18n.GetString("Options");
            // The FennoTro labels cover the server address, the discover mode, the credentials,
            // SSL and UTF-8, and a test button.
            labelFennoTroTest.Text = i18n.GetString("Test: ");
            buttonFennoTroTest.Text = i18n.GetString("Test");
            labelFennoTroValidation.Text = i18n.GetString("Confirmation: ");
            labelFennoTroPassword.Text = i18n.GetString("Password: ");
            labelFennoTroUsername.Text = i18n.GetString("Username: ");
            labelFennoTroName.Text = i18n.GetString("Name: ");
            labelFennoTroSSL.Text = i18n.GetString("Secured Connection: ");
            labelFennoTroUnicode.Text = i18n.GetString("Unicode(UTF-8): ");
            checkFennoTroSSL.Text = i18n.GetString("Enable");
            checkFennoTroUnicode.Text = i18n.GetString("Enable");
            labelFennoTroAddress.Text = i18n.GetString("Address: ");
            radioPELRIMEXBoxiDiscover.Text = i18n.GetString("iDiscover");
            radioFennoTroManual.Text = i18n.GetString("Manual");
            labelFennoTroMode.Text = i18n.GetString("Discover mode: ");
            // The profile blocks are set from 4 down to 1. Profile 4 has no hour or shutdown row
            // here, while profiles 1 to 3 each have both.
            labelProfileNext4.Text = i18n.GetString("Next backup:");
            labelProfileFrequency4.Text = i18n.GetString("Frequency:");
            labelProfileName4.Text = i18n.GetString("Name:");
            labelProfileSchedule4.Text = i18n.GetString("Schedule: ");
            checkProfileSchedule4.Text = i18n.GetString("Enable");
            labelSchedule4Title.Text = i18n.GetString("Profile 4");
            checkProfileShutdown3.Text = i18n.GetString("Enable");
            labelProfileShutdown3.Text = i18n.GetString("Shutdown: ");
            labelProfileNext3.Text = i18n.GetString("Next backup:");
            labelProfileHour3.Text = i18n.GetString("Hour:");
            labelProfileFrequency3.Text = i18n.GetString("Frequency:");
            labelProfileName3.Text = i18n.GetString("Name:");
            labelProfileSchedule3.Text = i18n.GetString("Schedule: ");
            checkProfileSchedule3.Text = i18n.GetString("Enable");
            labelSchedule3Title.Text = i18n.GetString("Profile 3");
            checkProfileSchedule2.Text = i18n.GetString("Enable");
            checkProfileShutdown2.Text = i18n.GetString("Enable");
            labelProfileShutdown2.Text = i18n.GetString("Shutdown: ");
            labelProfileNext2.Text = i18n.GetString("Next backup:");
            labelProfileHour2.Text = i18n.GetString("Hour:");
            labelProfileFrequency2.Text = i18n.GetString("Frequency:");
            labelProfileName2.Text = i18n.GetString("Name:");
            labelProfileSchedule2.Text = i18n.GetString("Schedule: ");
            labelSchedule2Title.Text = i18n.GetString("Profile 2");
            checkProfileShutdown1.Text = i18n.GetString("Enable");
            labelProfileShutdown1.Text = i18n.GetString("Shutdown: ");
            labelProfileNext1.Text = i18n.GetString("Next backup:");
            labelProfileHour1.Text = i18n.GetString("Hour:");
            labelProfileFrequency1.Text = i18n.GetString("Frequency:");
            labelProfileName1.Text = i18n.GetString("Name:");
            labelProfileSchedule1.Text = i18n.GetString("Schedule: ");
            checkProfileSchedule1.Text = i18n.GetString("Enable");
            labelSchedule1Title.Text = i18n.GetString("Profile 1");
            titleLabelProfiles.Text = i18n.GetString("Schedule");
            // The license section labels the key, the hardware ID, the edition and two expiration
            // dates, and uses "Activate" as the validation button.
            labelTokenExpire.Text = i18n.GetString("Token expiration:");
            labelLicenseExpire.Text = i18n.GetString("License expiration: ");
            labelLicenseHid.Text = i18n.GetString("Hardware ID: ");
            labelLicenseKey.Text = i18n.GetString("License:");
            buttonLicenseValid.Text = i18n.GetString("Activate");
            labelLicenseEdition.Text = i18n.GetString("Edition: ");
            titleLabelLicense.Text = i18n.GetString("License");
            // The notification section covers SMTP server, port, SSL, authentication, credentials,
            // the address and subject, and a test button. The SMTP port and server labels are set
            // near the end of the method.
            labelNotificationSubject.Text = i18n.GetString("Subject:");
            checkNotificationEnable.Text = i18n.GetString("Enable");
            labelNotificationEnable.Text = i18n.GetString("Notification:");
            labelNotificationTest.Text = i18n.GetString("Test: ");
            buttonNotificationTest.Text = i18n.GetString("Test");
            labelNotificationValidation.Text = i18n.GetString("Confirmation:");
            labelNotificationEmail.Text = i18n.GetString("Email Address: ");
            labelNotificationPassword.Text = i18n.GetString("Password: ");
            labelNotificationUsername.Text = i18n.GetString("Username: ");
            checkNotificationAuthentification.Text = i18n.GetString("Enable");
            checkNotificationSSL.Text = i18n.GetString("Enable");
            labelNotificationSSL.Text = i18n.GetString("SSL Connection: ");
            titleLabelNotification.Text = i18n.GetString("Notification");
            labelToolsLogs.Text = i18n.GetString("Logs:");
            labelToolsConfiguration.Text = i18n.GetString("Configuration: ");
            buttonToolsDeleteConfiguration.Text = i18n.GetString("Delete");
            buttonToolsDeletePurge.Text = i18n.GetString("Purge");
            labelToolsPurge.Text = i18n.GetString("Purge: ");
            labelToolsDebug.Text = i18n.GetString("Debug: ");
            buttonToolsDeleteLog.Text = i18n.GetString("Delete");
            titleLabelTools.Text = i18n.GetString("Tools");
            // The open, save and folder dialogs take translated Title or Description text, which
            // is shown as their captions.
            OFDScript.Title = i18n.GetString("Choose pre/post-backup script");
            FBDAlias.Description = i18n.GetString("Choose a folder to be backed up");
            OFDAlias.Title = i18n.GetString("Choose a file to be backed up");
            OCFile.Title = i18n.GetString("Load encryption key");
            SCFile.Title = i18n.GetString("Save encryption key");
            linkHelp.Text = i18n.GetString("Help");
            // The "Apply" key is assigned to the control named linkSave.
            linkCancel.Text = i18n.GetString("Cancel");
            linkSave.Text = i18n.GetString("Apply");
            labelActionsTitle.Text = i18n.GetString("Actions");
            linkTools.Text = i18n.GetString("Tools");
            linkLicence.Text = i18n.GetString("License");
            linkAlias.Text = i18n.GetString("Data to backup");
            linkSchedule.Text = i18n.GetString("Schedule");
            linkOptions.Text = i18n.GetString("Options");
            linkNotification.Text = i18n.GetString("Notification");
            labelConfigurationTitle.Text = i18n.GetString("Configuration");
            labelNotificationPort.Text = i18n.GetString("SMTP Port: ");
            labelNotificationAddress.Text = i18n.GetString("SMTP Server: ");
            // This sets the form's own window caption.
            this.Text = i18n.GetString("Configuration");
            // The script buttons have no text of their own, so their purpose appears only through
            // these translated tooltips.
            toolInfo.SetToolTip(this.buttonAliasPostScript, i18n.GetString("Select post-backup script"));
            toolInfo.SetToolTip(this.buttonAliasPreScript, i18n.GetString("Select pre-backup script"));
            toolInfo.SetToolTip(this.buttonAliasPostCancel, i18n.GetString("Delete post-backup script"));
            toolInfo.SetToolTip(this.buttonAliasPreCancel, i18n.GetString("Delete pre-backup script"));
        }
    }
}

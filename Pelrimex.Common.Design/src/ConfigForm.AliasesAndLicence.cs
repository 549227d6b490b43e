/*
 * Builds and edits the alias list of a WinForms configuration dialog, handles licence activation,
 * runs the log and configuration tools, and drives the navigation, save and cancel links. Each
 * alias's backup option and profile flags are shown as checkboxes. The shared OptionsWait flag
 * gates whether a checkbox change is written back: it is cleared while the code sets boxes itself,
 * so that only user clicks reach UpdateOptions. A selection change runs EnableAliasOptions, which
 * clears and enables boxes by edition, before AnalyseOptions, which loads the selected aliases'
 * flags into them. Licence and connection-test results update Token and Config, and linkSave reads
 * those test states before it lets the form close.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using Pelrimex.Common;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Configuration;


namespace Pelrimex.Common.Design {
    public partial class ConfigForm : System.Windows.Forms.Form {

        /// <summary>
        /// Rebuilds every row from Config.Aliases, so any edits held only in the rows are lost
        /// unless they were already written into the AliasItem objects. The AliasItem stays in Tag,
        /// and later handlers read and change it there.
        /// </summary>
        private void LoadAlias() {
            // Clears and disables the option boxes first, because the rebuilt list has no
            // selection for them to describe.
            this.ResetAliasOptions();

            this.listViewAlias.Items.Clear();
            // The cast requires Aliases to be a List<AliasItem> at runtime; any other
            // implementation throws InvalidCastException here. ToArray takes a snapshot, so the
            // loop does not enumerate the live list.
            AliasItem[] items = ((List<AliasItem>)this.Config.Aliases).ToArray();

            // The alias count statistic is refreshed on every reload, including reloads started by
            // deselection and by saving.
            this.Config.Statistic.AliasCount = items.Length;

            foreach (AliasItem item in items) {
                ListViewItem lvi = new ListViewItem(item.Name);

                lvi.SubItems.Add(item.Localpath);
                // Subitem indexes 2 and 3 hold the flag text; UpdateOptions rewrites exactly these
                // indexes after a change.
                lvi.SubItems.Add(item.Options.ToString());
                lvi.SubItems.Add(item.Profiles.ToString());
                lvi.Tag = item;
                // Regular weight here; listViewAlias_SelectedIndexChanged swaps in a bold font for
                // selected rows.
                lvi.Font = new Font(FontFamily.GenericSansSerif, 10f);

                // Icon choice: SMB directories get 3, other directories 0 and files 1. Any other
                // NodeType keeps the ListViewItem default image index.
                if (item.Type == NodeType.Directory) {
                    if (item.IsSMB) {
                        lvi.ImageIndex = 3;
                    }
                    else {
                        lvi.ImageIndex = 0;
                    }
                }
                else if (item.Type == NodeType.File) {
                    lvi.ImageIndex = 1;
                }
                this.listViewAlias.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Decides which alias controls the current edition permits. It must run before
        /// AnalyseOptions, because the reset it performs clears every Checked state that
        /// AnalyseOptions then loads.
        /// </summary>
        private void EnableAliasOptions() {
            // Clears the guard so that the programmatic changes made by the reset do not fire
            // UpdateOptions. The reset sets it back to true when it finishes.
            this.OptionsWait = false;
            this.ResetAliasOptions();
            switch (this.Token.Edition) {
                // Basic edition permits only profile 1 and versioning. Every other box stays
                // disabled from the reset.
                case Edition.Basic:
                    this.checkAliasProfile1.Enabled = true;
                    this.checkAliasProfile2.Enabled = false;
                    this.checkAliasProfile3.Enabled = false;
                    this.checkAliasProfile4.Enabled = false;
                    this.checkAliasVersioning.Enabled = true;
                    this.checkAliasCompresioning.Enabled = false;
                    this.checkAliasEncryption.Enabled = false;
                    this.checkAliasShadowCopy.Enabled = false;
                    break;
                // Pro permits every box. Encryption also needs Config.Options.EncryptionReady, so
                // without it that box stays disabled. An edition matched by neither case leaves
                // every box disabled.
                case Edition.Pro:
                    this.checkAliasProfile1.Enabled = true;
                    this.checkAliasProfile2.Enabled = true;
                    this.checkAliasProfile3.Enabled = true;
                    this.checkAliasProfile4.Enabled = true;
                    this.checkAliasVersioning.Enabled = true;
                    this.checkAliasCompresioning.Enabled = true;
                    this.checkAliasShadowCopy.Enabled = true;
                    if(Config.Options.EncryptionReady) {
                        this.checkAliasEncryption.Enabled = true;
                    }
                    break;
            }
            this.OptionsWait = true;
            // The profile icon only marks whether the matching schedule is enabled. It does not
            // change whether the box can be used.
            if (this.Config.Schedule1.Enable) {
                this.checkAliasProfile1.Image = Design.ico_profiles;
            }
            else {
                this.checkAliasProfile1.Image = null;
            }
            if (this.Config.Schedule2.Enable) {
                this.checkAliasProfile2.Image = Design.ico_profiles;
            }
            else {
                this.checkAliasProfile2.Image = null;
            }
            if (this.Config.Schedule3.Enable) {
                this.checkAliasProfile3.Image = Design.ico_profiles;
            }
            else {
                this.checkAliasProfile3.Image = null;
            }
            if (this.Config.Schedule4.Enable) {
                this.checkAliasProfile4.Image = Design.ico_profiles;
            }
            else {
                this.checkAliasProfile4.Image = null;
            }

            // The script buttons need both the edition's scripts capability and exactly one
            // selected alias, because the script text boxes describe a single alias. For example,
            // a Pro-like edition with scripts but 2 selected rows gives false.
            bool b = EditionInfo.Get(this.Token.Edition).scripts;
            b = b && this.listViewAlias.SelectedItems.Count == 1;
            buttonAliasPreCancel.Enabled = b;
            buttonAliasPostCancel.Enabled = b;
            buttonAliasPreScript.Enabled = b;
            buttonAliasPostScript.Enabled = b;
        }

        /// <summary>
        /// Returns the alias panel to an all-disabled, all-unchecked state. OptionsWait is false
        /// throughout, so the Checked changes are not saved into any alias.
        /// </summary>
        private void ResetAliasOptions() {
            this.OptionsWait = false;
            this.checkAliasProfile1.Enabled = false;
            this.checkAliasProfile2.Enabled = false;
            this.checkAliasProfile3.Enabled = false;
            this.checkAliasProfile4.Enabled = false;
            this.checkAliasVersioning.Enabled = false;
            this.checkAliasCompresioning.Enabled = false;
            this.checkAliasEncryption.Enabled = false;
            this.checkAliasShadowCopy.Enabled = false;
            this.buttonAliasPreCancel.Enabled = false;
            this.buttonAliasPostCancel.Enabled = false;
            this.buttonAliasPreScript.Enabled = false;
            this.buttonAliasPostScript.Enabled = false;

            this.checkAliasProfile1.Checked = false;
            this.checkAliasProfile2.Checked = false;
            this.checkAliasProfile3.Checked = false;
            this.checkAliasProfile4.Checked = false;
            this.checkAliasVersioning.Checked = false;
            this.checkAliasCompresioning.Checked = false;
            this.checkAliasEncryption.Checked = false;
            this.OptionsWait = true;
        }

        /// <summary>
        /// A bitwise test: true when any bit of Option is also set in AliasOption. With AliasOption
        /// = Versioning | Encryption, asking for Compressing gives an AND of 0 and so false. Asking
        /// for Encryption gives a nonzero result and so true.
        /// </summary>
        public bool CheckFlagOptions(BackupOption AliasOption, BackupOption Option) {
            return ((AliasOption & Option) != 0);
        }

        /// <summary>
        /// The same AND test as CheckFlagOptions, applied to BackupProfile flags.
        /// </summary>
        public bool CheckFlagProfile(BackupProfile AliasProfile, BackupProfile Profile) {
            return ((AliasProfile & Profile) != 0);
        }
        /// <summary>
        /// Loads the flags of the selected aliases into the checkboxes. OptionsWait stays false
        /// until the end, because each box change would otherwise run UpdateOptions and write
        /// half-loaded states back into every selected alias.
        /// </summary>
        private void AnalyseOptions() {
            this.OptionsWait = false;
            if (this.listViewAlias.SelectedItems.Count == 1) // un seul élément sélectionné
            {
                ListViewItem lvi = listViewAlias.SelectedItems[0];
                // The Tag was set to the AliasItem in LoadAlias. The as-cast yields null for any
                // other Tag, and the next member access would then throw.
                AliasItem alias = lvi.Tag as AliasItem;

                this.InitStatement(
                    this.CheckFlagOptions(alias.Options, BackupOption.Versioning),
                    this.checkAliasVersioning
                );

                this.InitStatement(
                    this.CheckFlagOptions(alias.Options, BackupOption.Compressing),
                    this.checkAliasCompresioning
                );

                this.InitStatement(
                    this.CheckFlagOptions(alias.Options, BackupOption.Encryption),
                    this.checkAliasEncryption
               );

                this.InitStatement(
                    this.CheckFlagOptions(alias.Options, BackupOption.ShadowCopy),
                    this.checkAliasShadowCopy
                );

                this.InitStatement(
                    this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile1),
                    this.checkAliasProfile1
                );

                this.InitStatement(
                    this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile2),
                    this.checkAliasProfile2
                );

                this.InitStatement(
                    this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile3),
                    this.checkAliasProfile3
                );

                this.InitStatement(
                    this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile4),
                    this.checkAliasProfile4
                );

                // A path that starts with two backslashes is a UNC network path, so shadow copy is
                // switched off for it. Local paths are checked through their drive instead.
                if (alias.Localpath.StartsWith("\\\\")) {
                    this.checkAliasShadowCopy.Enabled = false;
                }
                else {
                    // Path.GetPathRoot turns a path such as C:\data\docs into C:\, which DriveInfo
                    // needs. Shadow copy is then disabled if the drive is not ready or its format
                    // is FAT32.
                    DriveInfo localdrive = new DriveInfo(Path.GetPathRoot(alias.Localpath));
                    if (!localdrive.IsReady) {
                        this.checkAliasShadowCopy.Enabled = false;
                    }
                    else if (localdrive.DriveFormat == "FAT32") {
                        this.checkAliasShadowCopy.Enabled = false;
                    }
                }

                // The script fields are filled only for a single selection. With several aliases
                // they keep whatever text they held before.
                this.valueAliasPreScript.Text = alias.BeforeScript;
                this.valueAliasPostScript.Text = alias.AfterScript;
            }
            else if (this.listViewAlias.SelectedItems.Count > 1) {
                int i = 0;
                foreach (ListViewItem lvi in this.listViewAlias.SelectedItems) {
                    AliasItem alias = lvi.Tag as AliasItem;
                    if (i == 0) {
                        this.InitStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.Versioning),
                            this.checkAliasVersioning
                        );

                        this.InitStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.Compressing),
                            this.checkAliasCompresioning
                        );

                        this.InitStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.Encryption),
                            this.checkAliasEncryption
                       );

                        this.InitStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.ShadowCopy),
                            this.checkAliasShadowCopy
                        );

                        this.InitStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile1),
                            this.checkAliasProfile1
                        );

                        this.InitStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile2),
                            this.checkAliasProfile2
                        );

                        this.InitStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile3),
                            this.checkAliasProfile3
                        );

                        this.InitStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile4),
                            this.checkAliasProfile4
                        );
                    }
                    else {
                        this.CheckStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.Versioning),
                            this.checkAliasVersioning
                        );

                        this.CheckStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.Compressing),
                            this.checkAliasCompresioning
                        );

                        this.CheckStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.Encryption),
                            this.checkAliasEncryption
                       );

                        this.CheckStatement(
                            this.CheckFlagOptions(alias.Options, BackupOption.ShadowCopy),
                            this.checkAliasShadowCopy
                        );

                        this.CheckStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile1),
                            this.checkAliasProfile1
                        );

                        this.CheckStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile2),
                            this.checkAliasProfile2
                        );

                        this.CheckStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile3),
                            this.checkAliasProfile3
                        );

                        this.CheckStatement(
                            this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile4),
                            this.checkAliasProfile4
                        );
                    }
                    // The counter only separates the seeding first alias from the merged rest.
                    i++;

                    // Shadow copy is disabled if any selected alias is on a UNC path, an unready
                    // drive or FAT32. Nothing in this loop re-enables it.
                    if (alias.Localpath.StartsWith("\\\\")) {
                        this.checkAliasShadowCopy.Enabled = false;
                    }
                    else {
                        DriveInfo localdrive = new DriveInfo(Path.GetPathRoot(alias.Localpath));
                        if (!localdrive.IsReady) {
                            this.checkAliasShadowCopy.Enabled = false;
                        }
                        else if (localdrive.DriveFormat == "FAT32") {
                            this.checkAliasShadowCopy.Enabled = false;
                        }
                    }
                }
            }
            this.OptionsWait = true;
        }

        /// <summary>
        /// Rebuilds Options and Profiles for every selected alias from the checkbox states. It runs
        /// only through AliasOptionsCheckedChanged when OptionsWait is true.
        /// </summary>
        private void UpdateOptions() {
            foreach (ListViewItem lvi in this.listViewAlias.SelectedItems) {
                AliasItem alias = lvi.Tag as AliasItem;
                // Script text is copied only when one alias is selected, matching the
                // single-selection case in AnalyseOptions.
                if (this.listViewAlias.SelectedItems.Count == 1) {
                    alias.BeforeScript = this.valueAliasPreScript.Text;
                    alias.AfterScript = this.valueAliasPostScript.Text;
                }
                // Each flag set is rebuilt from zero, so a flag reaches the alias only through one
                // of the checks below.
                BackupOption Options = 0;

                // Checked sets the flag on every selected alias. Indeterminate keeps each alias's
                // own bit. For example, with two aliases where only the first has Versioning, an
                // Indeterminate box leaves Versioning on the first and off the second.
                if (
                        this.checkAliasVersioning.CheckState == CheckState.Checked ||
                        (this.checkAliasVersioning.CheckState == CheckState.Indeterminate && this.CheckFlagOptions(alias.Options, BackupOption.Versioning))
                ) {
                    Options |= BackupOption.Versioning;
                }

                if (
                        this.checkAliasCompresioning.CheckState == CheckState.Checked ||
                        (this.checkAliasCompresioning.CheckState == CheckState.Indeterminate && this.CheckFlagOptions(alias.Options, BackupOption.Compressing))
                ) {
                    Options |= BackupOption.Compressing;
                }

                if (
                        this.checkAliasEncryption.CheckState == CheckState.Checked ||
                        (this.checkAliasEncryption.CheckState == CheckState.Indeterminate && this.CheckFlagOptions(alias.Options, BackupOption.Encryption))
                ) {
                    Options |= BackupOption.Encryption;
                }

                if (
                        this.checkAliasShadowCopy.CheckState == CheckState.Checked ||
                        (this.checkAliasShadowCopy.CheckState == CheckState.Indeterminate && this.CheckFlagOptions(alias.Options, BackupOption.ShadowCopy))
                ) {
                    Options |= BackupOption.ShadowCopy;
                }

                // Only the four option flags tested above are carried over; any other bit in the
                // previous Options value is dropped.
                alias.Options = Options;

                // Profiles follow the same rule: Checked adds the profile, Indeterminate keeps
                // each alias's own bit, and Unchecked removes it.
                BackupProfile Profile = 0;
                if (
                        this.checkAliasProfile1.CheckState == CheckState.Checked ||
                        (this.checkAliasProfile1.CheckState == CheckState.Indeterminate && this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile1))
                ) {
                    Profile |= BackupProfile.Profile1;
                }
                if (
                        this.checkAliasProfile2.CheckState == CheckState.Checked ||
                        (this.checkAliasProfile2.CheckState == CheckState.Indeterminate && this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile2))
                ) {
                    Profile |= BackupProfile.Profile2;
                }
                if (
                        this.checkAliasProfile3.CheckState == CheckState.Checked ||
                        (this.checkAliasProfile3.CheckState == CheckState.Indeterminate && this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile3))
                ) {
                    Profile |= BackupProfile.Profile3;
                }

                if (
                        this.checkAliasProfile4.CheckState == CheckState.Checked ||
                        (this.checkAliasProfile4.CheckState == CheckState.Indeterminate && this.CheckFlagProfile(alias.Profiles, BackupProfile.Profile4))
                ) {
                    Profile |= BackupProfile.Profile4;
                }

                alias.Profiles = Profile;

                // Refreshes the visible flag text in the row so it matches the changed AliasItem
                // without a full reload.
                lvi.SubItems[2].Text = alias.Options.ToString();
                lvi.SubItems[3].Text = alias.Profiles.ToString();
            }
        }

        /// <summary>
        /// Splits the list width into shares of 18%, 36%, 18% and 26%, which totals 98%. At a width
        /// of 500 this gives 90, 180, 90 and 130 pixels, leaving 10 pixels unassigned.
        /// </summary>
        private void listViewAlias_Resize(object sender, System.EventArgs e) {
            this.ColumnAliasName.Width = (int)(this.listViewAlias.Size.Width * 0.18);
            this.ColumnAliasLocalPath.Width = (int)(this.listViewAlias.Size.Width * 0.36);
            this.ColumnAliasOptions.Width = (int)(this.listViewAlias.Size.Width * 0.18);
            this.ColumnAliasProfiles.Width = (int)(this.listViewAlias.Size.Width * 0.26);
        }

        private void listViewAlias_SelectedIndexChanged(object sender, System.EventArgs e) {
            foreach (ListViewItem lvi in this.listViewAlias.Items) {
                // Rebuilds every row's font so that selected rows are bold and all the others
                // return to regular weight.
                lvi.Font = new Font(FontFamily.GenericSansSerif, 10f, lvi.Selected ? FontStyle.Bold : 0);
            }
            if (this.listViewAlias.SelectedItems.Count > 0) {
                // Enable runs before Analyse, because its reset would wipe the states that Analyse
                // loads.
                this.EnableAliasOptions();
                this.AnalyseOptions();
            }
            else {
                // With no selection, the list is rebuilt from Config and the option controls are
                // reset.
                this.LoadAlias();
                this.ResetAliasOptions();
            }
        }

        private void listViewAlias_DragEnter(object sender, DragEventArgs e) {
            // Any drag is accepted on entry. The filtering happens only in the drop handler.
            e.Effect = DragDropEffects.All;
        }

        public void listViewAlias_DragDrop(object sender, DragEventArgs e) {
            // Drops that carry no file paths are ignored.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop)) {
                return;
            }
            String[] drops = (string[])e.Data.GetData(DataFormats.FileDrop);

            // Each dropped path is handed to AddAlias on its own, one path at a time.
            foreach (string item in drops) {
                this.AddAlias(item);
            }
        }

        /// <summary>
        /// Sets a box to a plain two-state value, replacing whatever state it held. It seeds the
        /// first alias in a multi-selection.
        /// </summary>
        private void InitStatement(bool Checked, CheckBox Box) {
            Box.Checked = Checked;
        }

        /// <summary>
        /// Merges one more alias into a box state. A state that agrees with the alias's bit is
        /// kept, while any disagreement, or an existing Indeterminate, gives Indeterminate. For
        /// example, Unchecked merged with true becomes Indeterminate, and Checked merged with true
        /// stays Checked.
        /// </summary>
        private void CheckStatement(bool Checked, CheckBox Box) {
            if (Checked) {
                if (Box.CheckState == CheckState.Indeterminate) {
                    Box.CheckState = CheckState.Indeterminate;
                }
                else if (Box.CheckState == CheckState.Unchecked) // si true donc checked ou indéterminé
                {
                    Box.CheckState = CheckState.Indeterminate;
                }
                else {
                    Box.CheckState = CheckState.Checked;
                }
            }
            else {
                // Mirrors the true case: Checked merged with false becomes Indeterminate, and
                // Unchecked stays Unchecked.
                if (Box.CheckState == CheckState.Indeterminate) {
                    Box.CheckState = CheckState.Indeterminate;
                }
                else if (Box.CheckState == CheckState.Checked) {
                    Box.CheckState = CheckState.Indeterminate;
                }
                else {
                    Box.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Shared handler for the alias checkboxes. It saves only when OptionsWait is true, so the
        /// code's own changes during reset and analysis are not written back.
        /// </summary>
        private void AliasOptionsCheckedChanged(object sender, System.EventArgs e) {
            if (this.OptionsWait) {
                this.UpdateOptions();
            }
        }

        /// <summary>
        /// Fills the licence panel from Token. With no token, both expiry fields show the localized
        /// "Never" and the customer shows "nc.".
        /// </summary>
        private void LoadLicense() {
            this.valueLicenseEdition.Text = i18n.GetString(
                "PELRIMEXBackup {0} Ed.", this.Token.Edition.ToString()
            );
            this.valueLicenseEdition.ForeColor = System.Drawing.Color.Black;

            if (this.Token.HasToken) {
                this.SetLicenseTextkey(Token.License);

                this.valueTokenExpire.Text = l10i.FormatDate(this.Token.Expire);
                // The token expiry date turns red once the token is expired, and black otherwise.
                if (Token.Expired) {
                    this.valueTokenExpire.ForeColor = System.Drawing.Color.Red;
                }
                else {
                    this.valueTokenExpire.ForeColor = System.Drawing.Color.Black;
                }
                // Unlimited licences show "Never" instead of a date.
                if (this.Token.LicenseUlimited) {
                    this.valueLicenseExpire.Text = i18n.GetString("Never");
                }
                else {
                    this.valueLicenseExpire.Text = l10i.FormatDate(this.Token.LicenseExpire);
                }
                this.valueLicenseCustomer.Text = this.Token.Customer;
            }
            else {
                this.valueLicenseExpire.Text = i18n.GetString("Never");
                this.valueTokenExpire.Text = i18n.GetString("Never");
                this.valueLicenseCustomer.Text = "nc.";
            }
        }

        private void SetLicenseTextkey(string key) {
            this.valueLicenseKey.Text = key;
        }

        private string GetLicenseTextkey() {
            return this.valueLicenseKey.Text;
        }

        /// <summary>
        /// Online activation with the entered username, password and licence key. The form is
        /// disabled with a wait cursor while the call blocks.
        /// </summary>
        private void buttonLicenseValid_Click(object sender, System.EventArgs e) {
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try {
                ((IFrontend)this.Frontend).Master.ActiveLicense(
                    this.valueIdserverUsername.Text,
                    this.valueIdserverPassword.Text,
                    this.GetLicenseTextkey()
                );
                // Token is re-read only on success. After a failure, LoadLicense below shows the
                // previously held token.
                this.Token = ((IFrontend)this.Frontend).Master.License;
                MessageBox.Show(
                    "Licence Activated",
                    "PELRIMEXBackup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            catch (Exception err) {
                MessageBox.Show(
                    err.Message,
                    "PELRIMEXBackup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }

            // Runs whether activation succeeded or failed: it refreshes the panel and clears the
            // credentials. Unchecking the radio hides the online panel through
            // radioActivationOnline_CheckedChanged.
            this.LoadLicense();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            this.valueIdserverUsername.Text = "";
            this.valueIdserverPassword.Text = "";
            this.radioActivationOnline.Checked = false;
        }

        /// <summary>
        /// Offline activation from a pasted response text, using the request produced in
        /// radioActivationOffline_CheckedChanged.
        /// </summary>
        private void buttonLicenseValidOffline_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            try {
                ((IFrontend)this.Frontend).Master.ActiveLicense(this.valueLicenceActivationResponse.Text);
            }
            catch (Exception err) {
                MessageBox.Show(
                    err.Message,
                    "PELRIMEXBackup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
            // Token is re-read after both success and failure.
            this.Token = ((IFrontend)this.Frontend).Master.License;
            this.LoadLicense();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            // Clearing both texts and unchecking the radio hides the offline panel through its
            // CheckedChanged handler.
            this.valueLicenceActivationRequest.Text = "";
            this.valueLicenceActivationResponse.Text = "";
            this.radioActivationOffline.Checked = false;
        }

        private void radioActivationOnline_CheckedChanged(object sender, System.EventArgs e) {
            if (this.radioActivationOnline.Checked) {
                this.panelLicenceActivationOnline.Show();
            }
            else {
                this.panelLicenceActivationOnline.Hide();
            }
        }

        private void radioActivationOffline_CheckedChanged(object sender, System.EventArgs e) {
            if (this.radioActivationOffline.Checked) {
                this.panelLicenceActivationOffline.Show();
                // The request is built from the key text at the moment this option is checked. A
                // key edited later is not reflected unless the radio is toggled again.
                this.valueLicenceActivationRequest.Text = this.Token.getActivationRequest(
                    this.valueLicenseKey.Text
                );
            }
            else {
                this.panelLicenceActivationOffline.Hide();
            }
        }

        private void InitTools() {
            // Shows the current log and debug sizes, formatted, both read from Settings.LogPath.
            this.labelToolsLogs.Text = i18n.GetString("Logs: ") + l10i.FormatSize(Log.LogSize(Settings.LogPath));
            this.labelToolsDebug.Text = i18n.GetString("Debug: ") + l10i.FormatSize(Log.DebugSize(Settings.LogPath));
        }

        private void buttonToolsDeleteLog_Click(object sender, System.EventArgs e) {
            // Deletes the logs but does not refresh the size labels; that happens only when
            // InitTools runs again.
            Log.DeleteLog(Settings.LogPath);
        }

        private void buttonToolsDeleteDebug_Click(object sender, System.EventArgs e) {
            Log.DeleteDebug(Settings.LogPath);
        }

        /// <summary>
        /// After a Yes confirmation, passes each of six configuration files to
        /// Windows.DeleteIfExists and then exits the application. No is a no-op.
        /// </summary>
        private void buttonToolsDeleteConfiguration_Click(object sender, System.EventArgs e) {
            if (
                MessageBox.Show(
                    i18n.GetString("Warning: Would you like to erase all configuration files ?"),
                    "PELRIMEXBackup",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning
                ) == DialogResult.Yes
            ) {
                // The form's in-memory Config is not saved before Application.Exit, so only the
                // files on disk are affected.
                Windows.DeleteIfExists(Settings.ConfigurationFile("alias.db3"));
                Windows.DeleteIfExists(Settings.ConfigurationFile("folders.db3"));
                Windows.DeleteIfExists(Settings.ConfigurationFile("files.db3"));
                Windows.DeleteIfExists(Settings.ConfigurationFile("messages.db3"));
                Windows.DeleteIfExists(Settings.ConfigurationFile("stats.bin"));
                Windows.DeleteIfExists(Settings.ConfigurationFile("idsbackup.conf"));
                MessageBox.Show(
                    i18n.GetString("PELRIMEXBackup configuration reset is completed."),
                    "PELRIMEXBackup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
                Application.Exit();
            }
        }

        private void linkFennotro_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            this.ShowPanel(ConfigPanel.FennoTro);
        }

        private void linkNotification_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            this.ShowPanel(ConfigPanel.Notification);
        }

        private void linkOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            this.ShowPanel(ConfigPanel.Options);
        }

        private void linkSchedule_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // The schedule link opens the Profiles panel.
            this.ShowPanel(ConfigPanel.Profiles);
        }

        private void linkAlias_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            this.ShowPanel(ConfigPanel.Alias);
        }

        private void linkLicence_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            this.ShowPanel(ConfigPanel.License);
        }

        private void linkTools_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            this.ShowPanel(ConfigPanel.Tools);
        }

        /// <summary>
        /// Save path: the list is rebuilt from Config first. If UpdateConfiguration reports false,
        /// the configuration is reloaded instead.
        /// </summary>
        private void linkSave_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            this.LoadAlias();
            if (!this.UpdateConfiguration()) {
                this.LoadConfiguration();
            }
            else {
                // A FennoTro test in the Error state blocks the save and opens that panel. This is
                // checked before the notification test, so at most one warning appears.
                if (this.Config.FennoTro.Test == TestState.Error) {
                    MessageBox.Show(
                        i18n.GetString("Please test FennoTro connection."),
                         "IDSbackup",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    ShowPanel(ConfigPanel.FennoTro);
                    
                }
                else if (this.Config.Notification.Test == TestState.Error) {
                    MessageBox.Show(
                        i18n.GetString("Please test notification."),
                        "IDSbackup",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    ShowPanel(ConfigPanel.Notification);
                }
                else {
                    if (
                            MessageBox.Show(
                            i18n.GetString("Save the configuration and quit the configuration panel ?"),
                            "PELRIMEXBackup",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question
                        ) == DialogResult.Yes
                    ) {
                        // bypass is set before Close, so ConfigForm_FormClosing lets this close through
                        // instead of cancelling it with the Save or Cancel message.
                        this.bypass = true;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else {
                        this.LoadConfiguration();
                    } // discard changes
                }
            }
        }

        /// <summary>
        /// Closes without saving, but only after confirmation. No leaves the form open with its
        /// edits intact.
        /// </summary>
        private void linkCancel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            if (
                    MessageBox.Show(
                    i18n.GetString("If you continue, you will lose all modifications.\r\nDo you want to continue ?"),
                    "IDSbackup",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                ) == DialogResult.Yes
            ) // discard changes
            {
                this.bypass = true;
                // ShowDialog returns Cancel to the caller, unlike the OK set by the save path.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void linkHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Opens the configuration section of the localized help in WebForm.
            WebForm.ShowWeb(i18n.GetHelpUrl("section_configuration"));
        }

        /// <summary>
        /// Shows the placeholder as readable gray text by turning off the password mask.
        /// Text2WritePassword undoes this before the user types.
        /// </summary>
        private void Text2WaitPassword(TextBox textbox) {
            textbox.PasswordChar = '\0';
            textbox.Text = this.password_shader;
            textbox.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Clearing the text first removes the gray placeholder, so it is not read back as a
        /// password. The mask and black color then restore normal entry.
        /// </summary>
        private void Text2WritePassword(TextBox textbox) {
            textbox.Text = "";
            textbox.PasswordChar = '●';
            textbox.ForeColor = Color.Black;
        }

        /// <summary>
        /// Shows a plain warning box with the product caption and an OK button.
        /// </summary>
        public void ShowMessage(string msg) {
            MessageBox.Show(msg, "PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Disables the form while a connection test runs; Frontend_OnTestComplete re-enables it.
        /// The panel picks the name placed in the localized title, and the progress window is
        /// centered over this form.
        /// </summary>
        private void Frontend_OnTestProgress(string message, ConfigPanel panel) {
            string titre = "FIXME";
            this.Enabled = false;

            switch (panel) {
                case ConfigPanel.FennoTro:
                    titre = "FennoTro";
                    break;
                case ConfigPanel.Notification:
                    titre = i18n.GetString("Notification");
                    break;
            }
            titre = i18n.GetString("{0} configuration test", titre);
            ProgressForm.ShowText(titre, message + "\r\n");
            ProgressForm.CenterByForm(this);
        }

        /// <summary>
        /// The state is Error when an exception was passed and Success otherwise, and the matching
        /// message box appears before the state is stored.
        /// </summary>
        private void Frontend_OnTestComplete(ConfigPanel panel, Exception err) {
            TestState state = TestState.Success;

            if (err != null) {
                state = TestState.Error;
                MessageBox.Show(err.Message, "PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
                MessageBox.Show(
                    i18n.GetString("Test successfully completed."),
                    "IDSbackup", MessageBoxButtons.OK, MessageBoxIcon.Information
                );
            }

            // The stored test state is what linkSave reads before it allows the form to close. The
            // label shows the enum name.
            switch (panel) {
                case ConfigPanel.FennoTro:
                    this.Config.FennoTro.Test = state;
                    this.valueFennoTroTest.Text = state.ToString();
                    break;
                case ConfigPanel.Notification:
                    this.Config.Notification.Test = state;
                    this.valueNotificationTest.Text = state.ToString();
                    break;
            }

            // Hides the progress window and re-enables the form. Activate brings focus back after
            // the message box.
            ProgressForm.HideTask();
            this.Enabled = true;
            Activate();
        }

        /// <summary>
        /// A double click opens ShareForm only for a single selected SMB alias. On OK the returned
        /// alias is stored in the row's Tag, and LoadAlias then rebuilds every row from
        /// Config.Aliases.
        /// </summary>
        private void listViewAlias_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (listViewAlias.SelectedItems.Count == 1) {
                ListViewItem lvi = listViewAlias.SelectedItems[0];
                AliasItem alias = lvi.Tag as AliasItem;
                if (alias.IsSMB) {
                    ShareForm form = new ShareForm();
                    form.SetAlias(alias);
                    if (form.ShowDialog() == DialogResult.OK) {
                        lvi.Tag = form.GetAlias();
                        this.LoadAlias();
                    }
                }
            }
        }


        /// <summary>
        /// Designer-style disposal: the components container is disposed only on an explicit
        /// Dispose call, and the base Form disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }

}

/*
 * Collects a UNC path and SMB credentials, validates them and fills an AliasItem. Save and
 * GetAlias both run TestForm, which rewrites the path box with the result of
 * WindowsNetwork.SanitizeUnc, checks it and stores its share part in share_name. The Test button
 * opens and closes a connection with the entered values and shows any WNetException in a message
 * box. DialogResult stays Cancel unless Save passes validation.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.Design
{
	public partial class ShareForm : Form
	{
		/// <summary>
		/// Set only by a successful TestForm, so it stays null until the first Save, Test or
		/// GetAlias that passes.
		/// </summary>
		private string share_name;
		private AliasItem alias;

		public ShareForm()
		{
			InitializeComponent();
			// Any close other than a validated Save reports Cancel to the caller.
			this.DialogResult = DialogResult.Cancel;
			alias = new AliasItem();
			alias.IsSMB = true;
			this.textBoxShareUnc.Enabled = true;
		}

		#region Getters / Setters

		public string valueShareUnc 
		{
			get { return textBoxShareUnc.Text; }
			set { this.textBoxShareUnc.Text = value; }
		}

		public string valueShareName 
		{
			get { return share_name; }
		}

		public string valueShareUsername
		{
			get { return this.textBoxShareUsername.Text; }
			set { this.textBoxShareUsername.Text = value; }
		}

		public string valueSharePassword
		{
			get { return this.textBoxSharePassword.Text; }
			set { this.textBoxSharePassword.Text = value; }
		}

		#endregion

		#region Basic button methods
		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (!TestForm()) {
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			 this.Close();
		}

		private void buttonTest_Click(object sender, EventArgs e)
		{
			if (!TestForm()) {
				return;
			}

			WindowsNetwork net = null;
			
			try {
				net = new WindowsNetwork(share_name, textBoxShareUsername.Text, textBoxSharePassword.Text);
				net.Connect();
			} catch (WNetException ex) {
				MessageBox.Show(ex.Message + " | " + ex.ErrorCode);
				return;
			}

			if (net.IsConnect()) {
				MessageBox.Show("Connection Success.");
			}

			try {
				net.Disconnect();
			} catch (WNetException ex) {
				MessageBox.Show(ex.Message + " | " + ex.ErrorCode);
			}
		}

		public void SetAlias(AliasItem alias)
		{
			this.alias = alias;
			this.textBoxShareUsername.Text = alias.SMBUsername;
			this.textBoxSharePassword.Text = alias.SMBPassword;
			this.textBoxSharePasswordCheck.Text = alias.SMBPassword;
			this.textBoxShareUnc.Text = alias.Localpath;
			// An existing alias keeps its path fixed, so only the credentials can be edited.
			this.textBoxShareUnc.Enabled = false;
		}

		public AliasItem GetAlias()
		{
			if (!TestForm()) {
				// After the error box has been shown, GetAlias returns null. Otherwise it updates
				// and returns the same object given to SetAlias, or the new IsSMB alias made in
				// the constructor.
				return null;
			}

			alias.Localpath = textBoxShareUnc.Text;
			alias.SMBUsername = textBoxShareUsername.Text;
			alias.SMBPassword = textBoxSharePassword.Text;
			alias.SMBShare = share_name;
			return alias;
		}
		#endregion

		/// <summary>
		/// An empty password skips the confirmation check. The path is then required, sanitized in
		/// place and checked, in that order.
		/// </summary>
		private bool TestForm()
		{
			//2 possibilités: le mote de passe est vide ou son champ de confirmation est identique
			if (!(textBoxSharePassword.Text.Equals(string.Empty)) && !(textBoxSharePassword.Text.Equals(textBoxSharePasswordCheck.Text))) {
				MessageBox.Show(i18n.GetString("Share password does not match confirmation."), "PELRIMEXBackup Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			//Vérifier si UNC est vide
			if (textBoxShareUnc.Text.Equals(string.Empty)) {
				MessageBox.Show(i18n.GetString("Please entrer a UNC path to continue."), "PELRIMEXBackup Manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			//UNC sanitize
			textBoxShareUnc.Text = WindowsNetwork.SanitizeUnc(textBoxShareUnc.Text);
			//vfy if unc valid
			if (!WindowsNetwork.CheckUnc(textBoxShareUnc.Text)) {
				MessageBox.Show(i18n.GetString("Invalid UNC path. (Sample: \\\\[server_name|ip_addres]\\share_name\\...)"), "PELRIMEXBackup Manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			share_name = WindowsNetwork.GetShare(textBoxShareUnc.Text);
			return true;
		}

	}
}

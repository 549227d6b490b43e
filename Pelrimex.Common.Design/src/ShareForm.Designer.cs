namespace Pelrimex.Common.Design
{
	partial class ShareForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonTest = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxShareUnc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxShareUsername = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxSharePassword = new System.Windows.Forms.TextBox();
			this.textBoxSharePasswordCheck = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(283, 168);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 0;
			this.buttonSave.Text = "&Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(202, 168);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonTest
			// 
			this.buttonTest.Location = new System.Drawing.Point(12, 168);
			this.buttonTest.Name = "buttonTest";
			this.buttonTest.Size = new System.Drawing.Size(75, 23);
			this.buttonTest.TabIndex = 2;
			this.buttonTest.Text = "&Test";
			this.buttonTest.UseVisualStyleBackColor = true;
			this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Path UNC";
			// 
			// textBoxShareUnc
			// 
			this.textBoxShareUnc.Location = new System.Drawing.Point(12, 25);
			this.textBoxShareUnc.Name = "textBoxShareUnc";
			this.textBoxShareUnc.Size = new System.Drawing.Size(346, 20);
			this.textBoxShareUnc.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Username";
			// 
			// textBoxShareUsername
			// 
			this.textBoxShareUsername.Location = new System.Drawing.Point(12, 64);
			this.textBoxShareUsername.Name = "textBoxShareUsername";
			this.textBoxShareUsername.Size = new System.Drawing.Size(346, 20);
			this.textBoxShareUsername.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 87);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Password";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 126);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Again Password";
			// 
			// textBoxSharePassword
			// 
			this.textBoxSharePassword.Location = new System.Drawing.Point(12, 103);
			this.textBoxSharePassword.Name = "textBoxSharePassword";
			this.textBoxSharePassword.PasswordChar = '●';
			this.textBoxSharePassword.Size = new System.Drawing.Size(346, 20);
			this.textBoxSharePassword.TabIndex = 11;
			// 
			// textBoxSharePasswordCheck
			// 
			this.textBoxSharePasswordCheck.Location = new System.Drawing.Point(12, 142);
			this.textBoxSharePasswordCheck.Name = "textBoxSharePasswordCheck";
			this.textBoxSharePasswordCheck.PasswordChar = '●';
			this.textBoxSharePasswordCheck.Size = new System.Drawing.Size(346, 20);
			this.textBoxSharePasswordCheck.TabIndex = 12;
			// 
			// ShareForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(370, 200);
			this.Controls.Add(this.textBoxSharePasswordCheck);
			this.Controls.Add(this.textBoxSharePassword);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBoxShareUsername);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxShareUnc);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonTest);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ShareForm";
			this.Text = "PELRIMEXBackup Manager";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonTest;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxShareUnc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxShareUsername;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxSharePassword;
		private System.Windows.Forms.TextBox textBoxSharePasswordCheck;
	}
}

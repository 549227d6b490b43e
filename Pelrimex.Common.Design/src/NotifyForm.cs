/*
 * Borderless, always-on-top popup that slides up from the bottom right of the primary screen's
 * working area and fades out when closed. Load starts the slide-in. Any close request, including
 * one from the hide button, is first cancelled and turned into a fade-out, and the form closes for
 * real when the fade ends. One timer drives both animations through the flags, and the back colour
 * shows as a 2-pixel frame around the white panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrimex.Common.Design
{
	public class NotifyForm : Form
	{
		public enum NotifyColor { Grey, Red, Green, Blue };
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.Button buttonHide;
		private System.Windows.Forms.Label labelmessage;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Timer timerAnimation;
		
		private bool animate_in;
		private bool animate_out;
		private bool closing_ok;
		private int loop;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelmessage = new System.Windows.Forms.Label();
			this.buttonHide = new System.Windows.Forms.Button();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.timerAnimation = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.labelmessage);
			this.panel1.Controls.Add(this.buttonHide);
			this.panel1.Controls.Add(this.pictureBoxLogo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(2, 2);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(5);
			this.panel1.Size = new System.Drawing.Size(296, 116);
			this.panel1.TabIndex = 0;
			//
			// labelTitle
			//
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(41, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(226, 32);
			this.labelTitle.TabIndex = 6;
			this.labelTitle.Text = i18n.GetString("PELRIMEXBackup {0} Ed.", "Premium");
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelmessage
			//
			this.labelmessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelmessage.Location = new System.Drawing.Point(5, 38);
			this.labelmessage.Name = "labelmessage";
			this.labelmessage.Size = new System.Drawing.Size(286, 73);
			this.labelmessage.TabIndex = 3;
			//
			// buttonHide
			//
			this.buttonHide.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonHide.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonHide.FlatAppearance.BorderSize = 0;
			this.buttonHide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.buttonHide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.buttonHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonHide.Image = Design.dialog_cancel;
			this.buttonHide.Location = new System.Drawing.Point(273, 3);
			this.buttonHide.Name = "buttonHide";
			this.buttonHide.Size = new System.Drawing.Size(20, 20);
			this.buttonHide.TabIndex = 2;
			this.buttonHide.UseVisualStyleBackColor = true;
			this.buttonHide.Click += new System.EventHandler(this.buttonHide_Click);
			//
			// pictureBoxLogo
			//
			this.pictureBoxLogo.Image = Design.messages;
			this.pictureBoxLogo.Location = new System.Drawing.Point(3, 3);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxLogo.TabIndex = 0;
			this.pictureBoxLogo.TabStop = false;
			//
			// timerAnimation
			//
			this.timerAnimation.Tick += new System.EventHandler(this.timerAnimation_Tick);
			//
			// NotifyForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(300, 120);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotifyForm";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "NotifyForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.NotifyForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NotifyForm_FormClosing);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.ResumeLayout(false);
		}
		
		public NotifyForm()
		{
			this.InitializeComponent();
			this.StartPosition = FormStartPosition.Manual;
			// Starts with zero size at the bottom edge so nothing shows before the slide-in.
			this.ClientSize = new Size(0,0);
			this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - 250, Screen.PrimaryScreen.WorkingArea.Height);
		}
		
		public void SetNotifyColor(NotifyColor color)
		{
			switch(color)
			{
				case NotifyColor.Grey:
					BackColor = Color.FromArgb(115,115,115);
					break;
				case NotifyColor.Red:
					BackColor = Color.FromArgb(157,61,53);
					break;
				case NotifyColor.Green:
					BackColor = Color.FromArgb(133,164,70);
					break;
				case NotifyColor.Blue:
					BackColor = Color.FromArgb(115,149,191);
					break;
			}
		}
		
		public void SetMessage(string message)
		{			
			labelmessage.Text = message;
		}
		
		private void buttonHide_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		public void AnimateIn()
		{
			loop = 0;
			animate_in = true;
			animate_out = false;
			timerAnimation.Interval = 50;
			timerAnimation.Start();			
		}
		public void AnimateOut()
		{
			loop = 0;
			animate_in = false;
			animate_out = true;
			timerAnimation.Interval = 50;
			timerAnimation.Start();
		}
		/// <summary>
		/// Slide-in: six ticks grow the height by 20 each, up to 120, while moving up by the same
		/// amount, which keeps the bottom edge on the working area. Fade-out: opacity steps through
		/// 0.8, 0.6, 0.4, 0.2 and 0, and the fifth tick closes the form.
		/// </summary>
		private void timerAnimation_Tick(object sender, EventArgs e)
		{
			if(animate_in)
			{
				loop++;
				ClientSize = new Size(300, loop*20);
				Location = new Point(Screen.PrimaryScreen.WorkingArea.Width-300, Screen.PrimaryScreen.WorkingArea.Height-loop*20);
				if (loop==6)
					timerAnimation.Stop();
			}
			if(animate_out)
			{
				loop++;
				this.Opacity = (100 - loop * 20) / 100.0;
				if(loop==5)
				{
					// Set first so the closing handler lets this Close through instead of starting
					// another fade.
					closing_ok=true;
					this.Close();
				}
			}
		}
		private void NotifyForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(!closing_ok)
			{
				e.Cancel=true;
				AnimateOut();
			}
		}
		private void NotifyForm_Load(object sender, EventArgs e)
		{
			ClientSize = new Size(0, 0);
			AnimateIn();
		}
	}
}

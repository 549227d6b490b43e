namespace Pelrimex.Common.Design
{
	partial class ProgressForm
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
			Pelrimex.Common.Design.GradientParameters gradientParameters1 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters1 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters2 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters2 = new Pelrimex.Common.Design.RoundParameters();
			this.panelTaskMain = new Pelrimex.Common.Design.RoundedContainer();
			this.panelProgress = new System.Windows.Forms.Panel();
			this.TaskLabel0 = new System.Windows.Forms.Label();
			this.TaskProgress = new System.Windows.Forms.ProgressBar();
			this.panelMultiTask = new System.Windows.Forms.Panel();
			this.TaskProgress2 = new System.Windows.Forms.ProgressBar();
			this.TaskLabel2 = new System.Windows.Forms.Label();
			this.TaskProgress1 = new System.Windows.Forms.ProgressBar();
			this.TaskLabel1 = new System.Windows.Forms.Label();
			this.TaskText = new System.Windows.Forms.TextBox();
			this.panelTaskTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.TaskLabel = new System.Windows.Forms.Label();
			this.panelTaskMain.SuspendLayout();
			this.panelProgress.SuspendLayout();
			this.panelMultiTask.SuspendLayout();
			this.panelTaskTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTaskMain
			// 
			this.panelTaskMain.BackColorInner = System.Drawing.Color.Gray;
			this.panelTaskMain.Controls.Add(this.panelProgress);
			this.panelTaskMain.Controls.Add(this.panelMultiTask);
			this.panelTaskMain.Controls.Add(this.TaskText);
			this.panelTaskMain.Dock = System.Windows.Forms.DockStyle.Fill;
			gradientParameters1.Angle = 0F;
			gradientParameters1.ColorLeft = System.Drawing.Color.White;
			gradientParameters1.ColorRight = System.Drawing.Color.Black;
			this.panelTaskMain.GradientInner = gradientParameters1;
			this.panelTaskMain.Location = new System.Drawing.Point(2, 42);
			this.panelTaskMain.Name = "panelTaskMain";
			this.panelTaskMain.Padding = new System.Windows.Forms.Padding(13);
			roundParameters1.CornerSize = 13;
			roundParameters1.RectangleTopRight = true;
			this.panelTaskMain.Rounds = roundParameters1;
			this.panelTaskMain.Size = new System.Drawing.Size(355, 92);
			this.panelTaskMain.TabIndex = 4;
			this.panelTaskMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTaskMain_Paint);
			// 
			// panelProgress
			// 
			this.panelProgress.BackColor = System.Drawing.Color.Transparent;
			this.panelProgress.Controls.Add(this.TaskLabel0);
			this.panelProgress.Controls.Add(this.TaskProgress);
			this.panelProgress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelProgress.Location = new System.Drawing.Point(13, 13);
			this.panelProgress.Name = "panelProgress";
			this.panelProgress.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panelProgress.Size = new System.Drawing.Size(329, 66);
			this.panelProgress.TabIndex = 3;
			// 
			// TaskLabel0
			// 
			this.TaskLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TaskLabel0.ForeColor = System.Drawing.Color.White;
			this.TaskLabel0.Location = new System.Drawing.Point(0, 5);
			this.TaskLabel0.Name = "TaskLabel0";
			this.TaskLabel0.Size = new System.Drawing.Size(329, 33);
			this.TaskLabel0.TabIndex = 5;
			this.TaskLabel0.Text = "label1";
			this.TaskLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TaskProgress
			// 
			this.TaskProgress.BackColor = System.Drawing.Color.White;
			this.TaskProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TaskProgress.Location = new System.Drawing.Point(0, 38);
			this.TaskProgress.Name = "TaskProgress";
			this.TaskProgress.Size = new System.Drawing.Size(329, 23);
			this.TaskProgress.TabIndex = 2;
			// 
			// panelMultiTask
			// 
			this.panelMultiTask.BackColor = System.Drawing.Color.Transparent;
			this.panelMultiTask.Controls.Add(this.TaskProgress2);
			this.panelMultiTask.Controls.Add(this.TaskLabel2);
			this.panelMultiTask.Controls.Add(this.TaskProgress1);
			this.panelMultiTask.Controls.Add(this.TaskLabel1);
			this.panelMultiTask.Location = new System.Drawing.Point(16, 129);
			this.panelMultiTask.Name = "panelMultiTask";
			this.panelMultiTask.Size = new System.Drawing.Size(328, 112);
			this.panelMultiTask.TabIndex = 4;
			// 
			// TaskProgress2
			// 
			this.TaskProgress2.BackColor = System.Drawing.Color.Gray;
			this.TaskProgress2.Dock = System.Windows.Forms.DockStyle.Top;
			this.TaskProgress2.Location = new System.Drawing.Point(0, 83);
			this.TaskProgress2.Name = "TaskProgress2";
			this.TaskProgress2.Size = new System.Drawing.Size(328, 26);
			this.TaskProgress2.TabIndex = 1;
			// 
			// TaskLabel2
			// 
			this.TaskLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.TaskLabel2.ForeColor = System.Drawing.Color.White;
			this.TaskLabel2.Location = new System.Drawing.Point(0, 53);
			this.TaskLabel2.Name = "TaskLabel2";
			this.TaskLabel2.Size = new System.Drawing.Size(328, 30);
			this.TaskLabel2.TabIndex = 3;
			this.TaskLabel2.Text = "label2";
			this.TaskLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TaskProgress1
			// 
			this.TaskProgress1.BackColor = System.Drawing.Color.Gray;
			this.TaskProgress1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TaskProgress1.Location = new System.Drawing.Point(0, 30);
			this.TaskProgress1.Name = "TaskProgress1";
			this.TaskProgress1.Size = new System.Drawing.Size(328, 23);
			this.TaskProgress1.TabIndex = 0;
			// 
			// TaskLabel1
			// 
			this.TaskLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TaskLabel1.ForeColor = System.Drawing.Color.White;
			this.TaskLabel1.Location = new System.Drawing.Point(0, 0);
			this.TaskLabel1.Name = "TaskLabel1";
			this.TaskLabel1.Size = new System.Drawing.Size(328, 30);
			this.TaskLabel1.TabIndex = 2;
			this.TaskLabel1.Text = "label1";
			this.TaskLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TaskText
			// 
			this.TaskText.BackColor = System.Drawing.Color.White;
			this.TaskText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TaskText.Location = new System.Drawing.Point(16, 6);
			this.TaskText.Multiline = true;
			this.TaskText.Name = "TaskText";
			this.TaskText.Size = new System.Drawing.Size(267, 70);
			this.TaskText.TabIndex = 2;
			// 
			// panelTaskTitle
			// 
			this.panelTaskTitle.Controls.Add(this.TaskLabel);
			this.panelTaskTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters2.Angle = 0F;
			gradientParameters2.ColorLeft = System.Drawing.Color.White;
			gradientParameters2.ColorRight = System.Drawing.Color.Black;
			this.panelTaskTitle.GradientInner = gradientParameters2;
			this.panelTaskTitle.Location = new System.Drawing.Point(2, 2);
			this.panelTaskTitle.Name = "panelTaskTitle";
			this.panelTaskTitle.Padding = new System.Windows.Forms.Padding(13, 1, 13, 1);
			roundParameters2.CornerSize = 13;
			roundParameters2.RectangleBottomRight = true;
			roundParameters2.RectangleTopLeft = true;
			this.panelTaskTitle.Rounds = roundParameters2;
			this.panelTaskTitle.Size = new System.Drawing.Size(355, 40);
			this.panelTaskTitle.TabIndex = 3;
			// 
			// TaskLabel
			// 
			this.TaskLabel.BackColor = System.Drawing.Color.White;
			this.TaskLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TaskLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaskLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.TaskLabel.Location = new System.Drawing.Point(13, 1);
			this.TaskLabel.Name = "TaskLabel";
			this.TaskLabel.Size = new System.Drawing.Size(329, 38);
			this.TaskLabel.TabIndex = 0;
			this.TaskLabel.Text = "label1";
			this.TaskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(359, 136);
			this.ControlBox = false;
			this.Controls.Add(this.panelTaskMain);
			this.Controls.Add(this.panelTaskTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ProgressForm";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.Text = "PELRIMEXBackup";
			this.TopMost = true;
			this.panelTaskMain.ResumeLayout(false);
			this.panelTaskMain.PerformLayout();
			this.panelProgress.ResumeLayout(false);
			this.panelMultiTask.ResumeLayout(false);
			this.panelTaskTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label TaskLabel;
		private System.Windows.Forms.TextBox TaskText;
		private RoundedContainer panelTaskTitle;
		private RoundedContainer panelTaskMain;
		private System.Windows.Forms.Panel panelProgress;
		private System.Windows.Forms.ProgressBar TaskProgress;
		private System.Windows.Forms.Panel panelMultiTask;
		private System.Windows.Forms.ProgressBar TaskProgress2;
		private System.Windows.Forms.Label TaskLabel2;
		private System.Windows.Forms.ProgressBar TaskProgress1;
		private System.Windows.Forms.Label TaskLabel1;
		private System.Windows.Forms.Label TaskLabel0;
		
		private static ProgressForm Current;
	}
}

namespace VelveVan
{
    partial class ServiceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceForm));
            this.progressBarService = new System.Windows.Forms.ProgressBar();
            this.labelServiceStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarService
            // 
            this.progressBarService.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarService.Location = new System.Drawing.Point(15, 46);
            this.progressBarService.Name = "progressBarService";
            this.progressBarService.Size = new System.Drawing.Size(339, 23);
            this.progressBarService.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarService.TabIndex = 0;
            // 
            // labelServiceStatus
            // 
            this.labelServiceStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelServiceStatus.Location = new System.Drawing.Point(15, 15);
            this.labelServiceStatus.Name = "labelServiceStatus";
            this.labelServiceStatus.Size = new System.Drawing.Size(339, 23);
            this.labelServiceStatus.TabIndex = 1;
            this.labelServiceStatus.Text = "label1";
            // 
            // ServiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 84);
            this.Controls.Add(this.labelServiceStatus);
            this.Controls.Add(this.progressBarService);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceForm";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IDSbackup Service Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServiceForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBarService;
        private System.Windows.Forms.Label labelServiceStatus;

    }
}

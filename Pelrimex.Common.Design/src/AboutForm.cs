/*
 * Shows a small about window with the product edition, the assembly version and the file version
 * beside a logo. ShowAbout and HideAbout share one instance kept in a static field, and ShowAbout
 * builds a new instance once the previous one has been disposed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using Pelrimex.Common.Runtime;

namespace Pelrimex.Common.Design
{
    public class AboutForm : Form
    {
        /// <summary>
        /// Set only by ShowAbout. A modeless form opened with Show is disposed when it closes, so
        /// the IsDisposed checks make the next ShowAbout build a fresh window instead of reusing a
        /// dead one.
        /// </summary>
        private static AboutForm Current;

        private System.ComponentModel.IContainer components;
        private RoundedContainer panelForm;
        private PictureBox pictureLogo;
        private RoundedContainer panelMain;
        private LinkLabel linkDevelopper2;
        private Label labelNameDevelopper2;
        private LinkLabel linkDevelopper1;
        private Label labelNameDevelopper1;
        private Label labelDeveloppers;
        private Label valueVersion;
        private Label valueEngine;
        private Label labelVersion;
        private Label labelEngine;
        private Label valueTitle;

        public AboutForm(PelrimexToken token)
        {
            InitializeComponent();

            // Separators at y=52 and y=112 fall between the title (y=16) and the version rows
            // (y=66, 88), and between those rows and the developer list (y=123).
            panelMain.Lines.Add(new LineParameters(new Point(0, 52), LineDirection.Horizontal, Color.FromArgb(102, 102, 102)));
            panelMain.Lines.Add(new LineParameters(new Point(0, 112), LineDirection.Horizontal, Color.FromArgb(102, 102, 102)));

            // The edition name fills the {0} slot of the translated title.
            valueTitle.Text = i18n.GetString("PELRIMEXBackup {0} Ed.", token.Edition.ToString());
            valueVersion.Text = AssemblyVersion;
            valueEngine.Text = AssemblyFileVersion;
        }

        public static void ShowAbout(PelrimexToken token)
        {
            if (Current == null || Current.IsDisposed == true)
                Current = new AboutForm(token);
            // Show is modeless. If a live instance already exists it is shown again as it is, and
            // the token passed on this call is ignored.
            Current.Show();
        }

        public static void HideAbout()
        { 
            if (Current == null || Current.IsDisposed == true)
                return;
            Current.Close();
        }

        public string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string AssemblyFileVersion
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                // With no file-version attribute on the assembly, this returns an empty string and
                // the engine label stays blank.
                if (attributes.Length == 0)
                    return "";
                return ((AssemblyFileVersionAttribute)attributes[0]).Version.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed 414x194 client area: the logo docks left at 142 pixels wide, and panelMain fills
        /// the remaining 272. Equal minimum and maximum sizes of 420x220 stop the window from being
        /// resized.
        /// </summary>
        private void InitializeComponent()
        {
            GradientParameters formGradient = new GradientParameters();
            RoundParameters formRounds = new RoundParameters();
            GradientParameters mainGradient = new GradientParameters();
            RoundParameters mainRounds = new RoundParameters();
            this.panelForm = new RoundedContainer();
            this.panelMain = new RoundedContainer();
            this.linkDevelopper2 = new LinkLabel();
            this.labelNameDevelopper2 = new Label();
            this.linkDevelopper1 = new LinkLabel();
            this.labelNameDevelopper1 = new Label();
            this.labelDeveloppers = new Label();
            this.valueVersion = new Label();
            this.valueEngine = new Label();
            this.labelVersion = new Label();
            this.labelEngine = new Label();
            this.valueTitle = new Label();
            this.pictureLogo = new PictureBox();
            this.panelForm.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.panelMain);
            this.panelForm.Controls.Add(this.pictureLogo);
            this.panelForm.Dock = DockStyle.Fill;
            formGradient.Angle = 90F;
            formGradient.ColorLeft = Color.Black;
            formGradient.ColorRight = Color.FromArgb(50, 50, 50);
            formGradient.Enable = true;
            this.panelForm.GradientInner = formGradient;
            this.panelForm.Location = new Point(0, 0);
            this.panelForm.Name = "panelForm";
            this.panelForm.Rounds = formRounds;
            this.panelForm.Size = new Size(414, 194);
            this.panelForm.TabIndex = 18;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = Color.Transparent;
            this.panelMain.Controls.Add(this.linkDevelopper2);
            this.panelMain.Controls.Add(this.labelNameDevelopper2);
            this.panelMain.Controls.Add(this.linkDevelopper1);
            this.panelMain.Controls.Add(this.labelNameDevelopper1);
            this.panelMain.Controls.Add(this.labelDeveloppers);
            this.panelMain.Controls.Add(this.valueVersion);
            this.panelMain.Controls.Add(this.valueEngine);
            this.panelMain.Controls.Add(this.labelVersion);
            this.panelMain.Controls.Add(this.labelEngine);
            this.panelMain.Controls.Add(this.valueTitle);
            this.panelMain.Dock = DockStyle.Fill;
            mainGradient.Angle = 45F;
            mainGradient.ColorLeft = Color.White;
            mainGradient.ColorRight = Color.FromArgb(206, 206, 206);
            mainGradient.Enable = true;
            this.panelMain.GradientInner = mainGradient;
            this.panelMain.Location = new Point(142, 0);
            this.panelMain.Name = "panelMain";
            mainRounds.CornerSize = 14;
            mainRounds.RectangleTopLeft = true;
            this.panelMain.Rounds = mainRounds;
            this.panelMain.Size = new Size(272, 194);
            this.panelMain.TabIndex = 1;
            // 
            // linkDevelopper2
            // 
            this.linkDevelopper2.AutoSize = true;
            this.linkDevelopper2.BackColor = Color.Transparent;
            this.linkDevelopper2.LinkColor = Color.FromArgb(0, 101, 203);
            this.linkDevelopper2.Location = new Point(170, 162);
            this.linkDevelopper2.Name = "linkDevelopper2";
            this.linkDevelopper2.Size = new Size(71, 13);
            this.linkDevelopper2.TabIndex = 27;
            this.linkDevelopper2.TabStop = true;
            this.linkDevelopper2.Text = "jane.roe@vendor.example";
            // 
            // labelNameDevelopper2
            // 
            this.labelNameDevelopper2.AutoSize = true;
            this.labelNameDevelopper2.BackColor = Color.Transparent;
            this.labelNameDevelopper2.Location = new Point(51, 162);
            this.labelNameDevelopper2.Name = "labelNameDevelopper2";
            this.labelNameDevelopper2.Size = new Size(87, 13);
            this.labelNameDevelopper2.TabIndex = 26;
            this.labelNameDevelopper2.Text = "Jane ROE";
            // 
            // linkDevelopper1
            // 
            this.linkDevelopper1.AutoSize = true;
            this.linkDevelopper1.BackColor = Color.Transparent;
            this.linkDevelopper1.LinkColor = Color.FromArgb(0, 101, 203);
            this.linkDevelopper1.Location = new Point(170, 145);
            this.linkDevelopper1.Name = "linkDevelopper1";
            this.linkDevelopper1.Size = new Size(86, 13);
            this.linkDevelopper1.TabIndex = 25;
            this.linkDevelopper1.TabStop = true;
            this.linkDevelopper1.Text = "john.doe@vendor.example";
            // 
            // labelNameDevelopper1
            // 
            this.labelNameDevelopper1.AutoSize = true;
            this.labelNameDevelopper1.BackColor = Color.Transparent;
            this.labelNameDevelopper1.Location = new Point(51, 145);
            this.labelNameDevelopper1.Name = "labelNameDevelopper1";
            this.labelNameDevelopper1.Size = new Size(94, 13);
            this.labelNameDevelopper1.TabIndex = 24;
            this.labelNameDevelopper1.Text = "John DOE";
            // 
            // labelDeveloppers
            // 
            this.labelDeveloppers.AutoSize = true;
            this.labelDeveloppers.BackColor = Color.Transparent;
            this.labelDeveloppers.Location = new Point(51, 123);
            this.labelDeveloppers.Name = "labelDeveloppers";
            this.labelDeveloppers.Size = new Size(67, 13);
            this.labelDeveloppers.TabIndex = 23;
            this.labelDeveloppers.Text = i18n.GetString("Developers: ");
            // 
            // valueVersion
            // 
            this.valueVersion.AutoSize = true;
            this.valueVersion.BackColor = Color.Transparent;
            this.valueVersion.Location = new Point(105, 66);
            this.valueVersion.Name = "valueVersion";
            this.valueVersion.Size = new Size(68, 13);
            this.valueVersion.TabIndex = 22;
            this.valueVersion.Text = "valueVersion";
            // 
            // valueEngine
            // 
            this.valueEngine.AutoSize = true;
            this.valueEngine.BackColor = Color.Transparent;
            this.valueEngine.Location = new Point(105, 88);
            this.valueEngine.Name = "valueEngine";
            this.valueEngine.Size = new Size(66, 13);
            this.valueEngine.TabIndex = 21;
            this.valueEngine.Text = "valueEngine";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = Color.Transparent;
            this.labelVersion.Location = new Point(51, 66);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(48, 13);
            this.labelVersion.TabIndex = 20;
            this.labelVersion.Text = i18n.GetString("Version: ");
            // 
            // labelEngine
            // 
            this.labelEngine.AutoSize = true;
            this.labelEngine.BackColor = Color.Transparent;
            this.labelEngine.Location = new Point(51, 88);
            this.labelEngine.Name = "labelEngine";
            this.labelEngine.Size = new Size(46, 13);
            this.labelEngine.TabIndex = 19;
            this.labelEngine.Text = i18n.GetString("Engine: ");
            // 
            // valueTitle
            // 
            this.valueTitle.AutoSize = true;
            this.valueTitle.BackColor = Color.Transparent;
            this.valueTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.valueTitle.Location = new Point(12, 16);
            this.valueTitle.Name = "valueTitle";
            this.valueTitle.Size = new Size(100, 24);
            this.valueTitle.TabIndex = 18;
            this.valueTitle.Text = "valueTitle";
            // 
            // pictureLogo
            // 
            this.pictureLogo.BackColor = Color.Transparent;
            this.pictureLogo.Dock = DockStyle.Left;
            this.pictureLogo.Image = Design.logo105;
            this.pictureLogo.Location = new Point(0, 0);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new Size(142, 194);
            this.pictureLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureLogo.TabIndex = 0;
            this.pictureLogo.TabStop = false;
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(100, 100, 100);
            this.ClientSize = new Size(414, 194);
            this.Controls.Add(this.panelForm);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(420, 220);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(420, 220);
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = i18n.GetString("About PELRIMEXBackup");
            this.panelForm.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace BoxDiscover
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.listViewHardware = new System.Windows.Forms.ListView();
            this.column_header_product = new System.Windows.Forms.ColumnHeader();
            this.column_header_name = new System.Windows.Forms.ColumnHeader();
            this.column_header_address = new System.Windows.Forms.ColumnHeader();
            this.column_header_hardware = new System.Windows.Forms.ColumnHeader();
            this.column_header_os = new System.Windows.Forms.ColumnHeader();
            this.column_header_capacity = new System.Windows.Forms.ColumnHeader();
            this.column_header_ping = new System.Windows.Forms.ColumnHeader();
            this.imageProduct = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menu_item_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_item_file_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_item_quit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_refresh_display = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelUpdateCache = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewHardware
            // 
            this.listViewHardware.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column_header_product,
            this.column_header_name,
            this.column_header_address,
            this.column_header_hardware,
            this.column_header_os,
            this.column_header_capacity,
            this.column_header_ping});
            this.listViewHardware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewHardware.FullRowSelect = true;
            this.listViewHardware.Location = new System.Drawing.Point(0, 24);
            this.listViewHardware.Name = "listViewHardware";
            this.listViewHardware.Size = new System.Drawing.Size(765, 235);
            this.listViewHardware.SmallImageList = this.imageProduct;
            this.listViewHardware.TabIndex = 0;
            this.listViewHardware.UseCompatibleStateImageBehavior = false;
            this.listViewHardware.View = System.Windows.Forms.View.Details;
            this.listViewHardware.Resize += new System.EventHandler(this.listViewHardware_Resize);
            this.listViewHardware.DoubleClick += new System.EventHandler(this.listViewHardware_DoubleClick);
            // 
            // column_header_product
            // 
            this.column_header_product.Text = "Product";
            this.column_header_product.Width = 100;
            // 
            // column_header_name
            // 
            this.column_header_name.Text = "Name";
            this.column_header_name.Width = 118;
            // 
            // column_header_address
            // 
            this.column_header_address.Text = "Address";
            this.column_header_address.Width = 140;
            // 
            // column_header_hardware
            // 
            this.column_header_hardware.Text = "Hardware";
            this.column_header_hardware.Width = 76;
            // 
            // column_header_os
            // 
            this.column_header_os.Text = "Operating System";
            this.column_header_os.Width = 104;
            // 
            // column_header_capacity
            // 
            this.column_header_capacity.Text = "Capacity";
            this.column_header_capacity.Width = 84;
            // 
            // column_header_ping
            // 
            this.column_header_ping.Text = "Ping";
            this.column_header_ping.Width = 81;
            // 
            // imageProduct
            // 
            this.imageProduct.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageProduct.ImageStream")));
            this.imageProduct.TransparentColor = System.Drawing.Color.Transparent;
            this.imageProduct.Images.SetKeyName(0, "FennoTro.png");
            this.imageProduct.Images.SetKeyName(1, "PELRIMEXMini.png");
            this.imageProduct.Images.SetKeyName(2, "PELRIMEXUnit.png");
            this.imageProduct.Images.SetKeyName(3, "IDStorage.png");
            this.imageProduct.Images.SetKeyName(4, "IDSRSXT.png");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_item_file,
            this.toolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(765, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menu_item_file
            // 
            this.menu_item_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_item_file_refresh,
            this.toolStripMenuItem1,
            this.menu_item_quit});
            this.menu_item_file.Name = "menu_item_file";
            this.menu_item_file.Size = new System.Drawing.Size(37, 20);
            this.menu_item_file.Text = "File";
            // 
            // menu_item_file_refresh
            // 
            this.menu_item_file_refresh.Name = "menu_item_file_refresh";
            this.menu_item_file_refresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menu_item_file_refresh.Size = new System.Drawing.Size(139, 22);
            this.menu_item_file_refresh.Text = "Refresh";
            this.menu_item_file_refresh.Click += new System.EventHandler(this.menu_item_file_refresh_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 6);
            // 
            // menu_item_quit
            // 
            this.menu_item_quit.Name = "menu_item_quit";
            this.menu_item_quit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.menu_item_quit.Size = new System.Drawing.Size(139, 22);
            this.menu_item_quit.Text = "Quit";
            this.menu_item_quit.Click += new System.EventHandler(this.menu_item_quit_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripMenuItem3,
            this.aboutToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem2.Text = "?";
            this.toolStripMenuItem2.Visible = false;
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(149, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // timer_refresh_display
            // 
            this.timer_refresh_display.Enabled = true;
            this.timer_refresh_display.Interval = 1000;
            this.timer_refresh_display.Tick += new System.EventHandler(this.timer_refresh_display_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelUpdateCache});
            this.statusStrip1.Location = new System.Drawing.Point(0, 237);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(765, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelUpdateCache
            // 
            this.labelUpdateCache.Name = "labelUpdateCache";
            this.labelUpdateCache.Size = new System.Drawing.Size(26, 17);
            this.labelUpdateCache.Text = "Idle";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(765, 259);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.listViewHardware);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(781, 297);
            this.Name = "MainForm";
            this.Text = "iDiscover";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView listViewHardware;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menu_item_file;
        private System.Windows.Forms.ToolStripMenuItem menu_item_file_refresh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menu_item_quit;
        private System.Windows.Forms.Timer timer_refresh_display;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelUpdateCache;
        private System.Windows.Forms.ImageList imageProduct;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader column_header_product;
        private System.Windows.Forms.ColumnHeader column_header_name;
        private System.Windows.Forms.ColumnHeader column_header_address;
        private System.Windows.Forms.ColumnHeader column_header_hardware;
        private System.Windows.Forms.ColumnHeader column_header_os;
        private System.Windows.Forms.ColumnHeader column_header_capacity;
        private System.Windows.Forms.ColumnHeader column_header_ping;
    }
}

/*
 * A Windows Forms explorer window for a backend's backup tree, with folders in a tree view on the
 * left and the children of the selected folder in a list on the right. Selecting a tree node runs
 * updateList, which rebuilds the list and sets selNodes to that folder. Picking a list item
 * replaces selNodes with that item. updateButtons then decides from selNodes which actions are
 * enabled. Restore, Export and Delete go through confirmAndOperate to the backend. The frontend's
 * start, progress and finish events then drive a shared OperationForm and keep this window
 * disabled until a top-level finish reloads the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Pelrimex.Common;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Runtime.Remoting;
using Pelrimex.Common.VFS;
using System.IO;

namespace Pelrimex.Common.Design {
    public class BrowserForm : Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip StatusBrowser;
        private System.Windows.Forms.ToolStrip ToolBrowser;
        private System.Windows.Forms.TreeView treeViewFolder;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.SplitContainer splitBrowser;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ToolStripButton buttonRefresh;
        private System.Windows.Forms.ToolStripButton buttonRestor;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ToolStrip ToolAddress;
        private System.Windows.Forms.ToolStripTextBox TextBoxPath;
        private System.Windows.Forms.ToolStripButton ButtonParent;
        private System.Windows.Forms.ColumnHeader columnHeaderSize;
        private System.Windows.Forms.ColumnHeader columnHeaderCreation;
        private System.Windows.Forms.ColumnHeader columnHeaderLastWrite;
        private System.Windows.Forms.ColumnHeader columnHeaderLocalPath;
        private System.Windows.Forms.ToolStripButton buttonDelete;
        private System.Windows.Forms.ToolStripButton buttonExport;
        private System.Windows.Forms.ToolStripLabel AddressLabel;
        private System.Windows.Forms.ImageList imageFS;
        private System.Windows.Forms.ToolStripButton buttonView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel ToolLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private System.Windows.Forms.ToolStripButton buttonHelp;

        /// <summary>
        /// Taken from frontend.Master in the constructor. It supplies the root node, runs
        /// operations, exposes the running process for cancelling and is told when the window
        /// closes.
        /// </summary>
        private IBackend backend;
        private GuiFrontend frontend;
        /// <summary>
        /// Created or re-created by the start handler. The progress and finish handlers write to it
        /// without checking, so they rely on a start event having come first.
        /// </summary>
        private OperationForm OpeForm;
        /// <summary>
        /// Passed by reference into the root tree node, and released with UnregisterAll when the
        /// form closes.
        /// </summary>
        private SponsorshipManager SManager;
        
        /// <summary>
        /// The tree node the list currently shows. It is null before any selection and after a
        /// reload that cannot keep the old one.
        /// </summary>
        private BackupTreeNode selBTNode;
        
        /// <summary>
        /// The nodes the action buttons work on. This is either the selected folder alone or the
        /// items picked in the list, never both.
        /// </summary>
        private List<BackupNode> selNodes;

        /// <summary>
        /// components owns the image list, because imageFS is created with components as its
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
            this.StatusBrowser = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolBrowser = new System.Windows.Forms.ToolStrip();
            this.ToolLabel = new System.Windows.Forms.ToolStripLabel();
            this.buttonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonRestor = new System.Windows.Forms.ToolStripButton();
            this.buttonExport = new System.Windows.Forms.ToolStripButton();
            this.buttonView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonHelp = new System.Windows.Forms.ToolStripButton();
            this.treeViewFolder = new System.Windows.Forms.TreeView();
            this.imageFS = new System.Windows.Forms.ImageList(this.components);
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCreation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastWrite = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLocalPath = new System.Windows.Forms.ColumnHeader();
            this.splitBrowser = new System.Windows.Forms.SplitContainer();
            this.ToolAddress = new System.Windows.Forms.ToolStrip();
            this.AddressLabel = new System.Windows.Forms.ToolStripLabel();
            this.TextBoxPath = new System.Windows.Forms.ToolStripTextBox();
            this.ButtonParent = new System.Windows.Forms.ToolStripButton();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.StatusBrowser.SuspendLayout();
            this.ToolBrowser.SuspendLayout();
            this.splitBrowser.Panel1.SuspendLayout();
            this.splitBrowser.Panel2.SuspendLayout();
            this.splitBrowser.SuspendLayout();
            this.ToolAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBrowser
            // 
            this.StatusBrowser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.StatusBrowser.Location = new System.Drawing.Point(0, 544);
            this.StatusBrowser.Name = "StatusBrowser";
            this.StatusBrowser.Size = new System.Drawing.Size(829, 22);
            this.StatusBrowser.TabIndex = 0;
            this.StatusBrowser.Text = "statusStrip1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(814, 17);
            this.StatusLabel.Spring = true;
            this.StatusLabel.Text = "Idle";
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolBrowser
            // 
            this.ToolBrowser.AutoSize = false;
            this.ToolBrowser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolLabel,
            this.buttonRefresh,
            this.toolStripSeparator2,
            this.buttonRestor,
            this.buttonExport,
            this.buttonView,
            this.toolStripSeparator3,
            this.buttonDelete,
            this.toolStripSeparator1,
            this.buttonHelp});
            this.ToolBrowser.Location = new System.Drawing.Point(0, 0);
            this.ToolBrowser.Name = "ToolBrowser";
            this.ToolBrowser.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ToolBrowser.Size = new System.Drawing.Size(829, 30);
            this.ToolBrowser.TabIndex = 1;
            this.ToolBrowser.Text = "Tools: ";
            // 
            // ToolLabel
            // 
            this.ToolLabel.Name = "ToolLabel";
            this.ToolLabel.Size = new System.Drawing.Size(36, 27);
            this.ToolLabel.Text = "Tools";
            this.ToolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRefresh.Image = Pelrimex.Common.Design.Design.ico_refresh;
            this.buttonRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(28, 27);
            this.buttonRefresh.Text = "Refresh View";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // buttonRestor
            // 
            this.buttonRestor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRestor.Image = Pelrimex.Common.Design.Design.ico_restore;
            this.buttonRestor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonRestor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRestor.Name = "buttonRestor";
            this.buttonRestor.Size = new System.Drawing.Size(28, 27);
            this.buttonRestor.Text = "Restore";
            this.buttonRestor.Click += new System.EventHandler(this.buttonRestor_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExport.Image = Pelrimex.Common.Design.Design.ico_check_restore;
            this.buttonExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(28, 27);
            this.buttonExport.Text = "Export";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonView
            // 
            this.buttonView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonView.Image = Pelrimex.Common.Design.Design.ico_log;
            this.buttonView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(28, 27);
            this.buttonView.Text = "View File";
            this.buttonView.Visible = false;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // buttonDelete
            // 
            this.buttonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDelete.Image = Pelrimex.Common.Design.Design.ico_delete;
            this.buttonDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(28, 27);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // buttonHelp
            // 
            this.buttonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonHelp.Image = Pelrimex.Common.Design.Design.ico_help;
            this.buttonHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(28, 27);
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // treeViewFolder
            // 
            this.treeViewFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewFolder.ImageIndex = 0;
            this.treeViewFolder.ImageList = this.imageFS;
            this.treeViewFolder.Location = new System.Drawing.Point(0, 0);
            this.treeViewFolder.Name = "treeViewFolder";
            this.treeViewFolder.PathSeparator = "/";
            this.treeViewFolder.SelectedImageIndex = 0;
            this.treeViewFolder.Size = new System.Drawing.Size(238, 484);
            this.treeViewFolder.TabIndex = 2;
            this.treeViewFolder.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFolder_AfterCollapse);
            this.treeViewFolder.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewFolder_BeforeExpand);
            this.treeViewFolder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFolder_AfterSelect);
            // 
            // imageFS
            // 
            this.imageFS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageFS.ImageStream")));
            this.imageFS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageFS.Images.SetKeyName(0, "root.png");
            this.imageFS.Images.SetKeyName(1, "folder.png");
            this.imageFS.Images.SetKeyName(2, "add-folder.png");
            this.imageFS.Images.SetKeyName(3, "update-folder.png");
            this.imageFS.Images.SetKeyName(4, "delete-folder.png");
            this.imageFS.Images.SetKeyName(5, "document.png");
            this.imageFS.Images.SetKeyName(6, "add-document.png");
            this.imageFS.Images.SetKeyName(7, "update-document.png");
            this.imageFS.Images.SetKeyName(8, "delete-document.png");
            this.imageFS.Images.SetKeyName(9, "configuration.png");
            // 
            // listViewFiles
            // 
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderSize,
            this.columnHeaderCreation,
            this.columnHeaderLastWrite,
            this.columnHeaderLocalPath});
            this.listViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.Location = new System.Drawing.Point(0, 0);
            this.listViewFiles.MultiSelect = false;
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.ShowGroups = false;
            this.listViewFiles.Size = new System.Drawing.Size(587, 484);
            this.listViewFiles.SmallImageList = this.imageFS;
            this.listViewFiles.TabIndex = 3;
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.SelectedIndexChanged += new System.EventHandler(this.listViewFiles_SelectedIndexChanged);
            this.listViewFiles.DoubleClick += new System.EventHandler(this.listViewFiles_DoubleClick);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 280;
            // 
            // columnHeaderSize
            // 
            this.columnHeaderSize.Text = "Size";
            this.columnHeaderSize.Width = 70;
            // 
            // columnHeaderCreation
            // 
            this.columnHeaderCreation.Text = "Creation";
            this.columnHeaderCreation.Width = 130;
            // 
            // columnHeaderLastWrite
            // 
            this.columnHeaderLastWrite.Text = "Last Write";
            this.columnHeaderLastWrite.Width = 130;
            // 
            // columnHeaderLocalPath
            // 
            this.columnHeaderLocalPath.Text = "Local Path";
            this.columnHeaderLocalPath.Width = 200;
            // 
            // splitBrowser
            // 
            this.splitBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitBrowser.Location = new System.Drawing.Point(0, 60);
            this.splitBrowser.Name = "splitBrowser";
            // 
            // splitBrowser.Panel1
            // 
            this.splitBrowser.Panel1.Controls.Add(this.treeViewFolder);
            // 
            // splitBrowser.Panel2
            // 
            this.splitBrowser.Panel2.Controls.Add(this.listViewFiles);
            this.splitBrowser.Size = new System.Drawing.Size(829, 484);
            this.splitBrowser.SplitterDistance = 238;
            this.splitBrowser.TabIndex = 4;
            this.splitBrowser.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitBrowser_SplitterMoved);
            this.splitBrowser.SizeChanged += new System.EventHandler(this.splitBrowser_SizeChanged);
            // 
            // ToolAddress
            // 
            this.ToolAddress.AllowMerge = false;
            this.ToolAddress.AutoSize = false;
            this.ToolAddress.CanOverflow = false;
            this.ToolAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddressLabel,
            this.TextBoxPath,
            this.ButtonParent});
            this.ToolAddress.Location = new System.Drawing.Point(0, 30);
            this.ToolAddress.Name = "ToolAddress";
            this.ToolAddress.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ToolAddress.ShowItemToolTips = false;
            this.ToolAddress.Size = new System.Drawing.Size(829, 30);
            this.ToolAddress.TabIndex = 5;
            this.ToolAddress.Text = "Navigation";
            // 
            // AddressLabel
            // 
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Size = new System.Drawing.Size(53, 27);
            this.AddressLabel.Text = "Location";
            this.AddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxPath
            // 
            this.TextBoxPath.BackColor = System.Drawing.Color.White;
            this.TextBoxPath.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxPath.Name = "TextBoxPath";
            this.TextBoxPath.ReadOnly = true;
            this.TextBoxPath.Size = new System.Drawing.Size(650, 30);
            // 
            // ButtonParent
            // 
            this.ButtonParent.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ButtonParent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonParent.Image = Pelrimex.Common.Design.Design.folder;
            this.ButtonParent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonParent.Name = "ButtonParent";
            this.ButtonParent.Size = new System.Drawing.Size(23, 27);
            this.ButtonParent.Text = "Parent Directory";
            this.ButtonParent.Visible = false;
            // 
            // BrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 566);
            this.Controls.Add(this.splitBrowser);
            this.Controls.Add(this.StatusBrowser);
            this.Controls.Add(this.ToolAddress);
            this.Controls.Add(this.ToolBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "BrowserForm";
            this.Text = "PELRIMEXBackup Explorer";
            this.Load += new System.EventHandler(this.BrowserForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowserForm_FormClosing);
            this.StatusBrowser.ResumeLayout(false);
            this.StatusBrowser.PerformLayout();
            this.ToolBrowser.ResumeLayout(false);
            this.ToolBrowser.PerformLayout();
            this.splitBrowser.Panel1.ResumeLayout(false);
            this.splitBrowser.Panel2.ResumeLayout(false);
            this.splitBrowser.ResumeLayout(false);
            this.ToolAddress.ResumeLayout(false);
            this.ToolAddress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The English text doubles as the lookup key, so the designer strings and these keys must
        /// stay in step.
        /// </summary>
        private void InitializeGlobalization() {
            // This must run after InitializeComponent, because it writes to the controls that
            // method creates.
            Text = i18n.GetString("PELRIMEXBackup Explorer");

            /* Tool Strip items */
            buttonHelp.Text = i18n.GetString("Help");

            /* Parent Directory */
            ButtonParent.Text = i18n.GetString("Parent Directory");

            /* Location Label */
            AddressLabel.Text = i18n.GetString("Location");

            /* ToolAddress */
            ToolAddress.Text = i18n.GetString("Navigation");

            /* List View Items */
            columnHeaderName.Text = i18n.GetString("Name");
            columnHeaderSize.Text = i18n.GetString("Size");
            columnHeaderCreation.Text = i18n.GetString("Creation");
            columnHeaderLastWrite.Text = i18n.GetString("Last Write");
            columnHeaderLocalPath.Text = i18n.GetString("Local Path");

            /* Buttons */
            buttonView.Text = i18n.GetString("View File");
            buttonDelete.Text = i18n.GetString("Delete");
            buttonExport.Text = i18n.GetString("Export");
            buttonRestor.Text = i18n.GetString("Restore");
            buttonRefresh.Text = i18n.GetString("Refresh View");
            ToolLabel.Text = i18n.GetString("Tools");
        }

        public BrowserForm(GuiFrontend frontend) {
            // The sponsorship manager has to exist before the root tree node is built, since that
            // node receives it by reference.
            SManager = new SponsorshipManager();
            this.frontend = frontend;

            backend = frontend.Master;

            // The controls are created before globalization and before the root node, which needs
            // treeViewFolder to exist.
            InitializeComponent();
            InitializeGlobalization();
            
            // The tree always starts with exactly one root node built from the backend's root.
            TreeNode BaseTreeNode = new BackupTreeNode(treeViewFolder, backend.RootNode, ref SManager);
            treeViewFolder.Nodes.Add(BaseTreeNode);
            
            
            // With an empty selection, updateButtons leaves only Refresh enabled: Restore and
            // Export follow the empty selection, and Delete starts off.
            selNodes = new List<BackupNode>(0);
            updateButtons();

            // These subscriptions are undone in BrowserForm_FormClosing, and RegisterHandle there
            // is paired with UnRegisterHandle.
            this.frontend.OnBackupFinished += frontend_OnBackupFinished;
            this.frontend.OnBackupStarted += frontend_OnBackupStarted;
            this.frontend.OnBackupProgress += frontend_OnBackupProgress;
            frontend.RegisterHandle(this);
        }

        private void frontend_OnBackupProgress(object sender, BackupEventArgs args) {
            // Operations of type Unknown are ignored here and in the start and finish handlers.
            // The progress handler writes to the dialog that the start handler created.
            if(args == null || args.Operation.operation == BackupOperationType.Unknown) {
                return;
            }

            BackupProcess cur = sender as BackupProcess;
            
            // The dialog title follows the node currently being processed, so it changes with each
            // progress event.
            OpeForm.Title = cur.CurrentNode.NodePath;
            if(args != null && args.error != null) {
                OpeForm.Errors = "Error: " + args.error.Message;
            }

            // Only values in the range (0, 1] are forwarded. Zero or out-of-range values leave the
            // bar where it was.
            float p = cur.Progress;
            // For example, 0.5 and 1.0 are shown, while 0 and 1.2 are dropped.
            if(p <= 1f && p > 0f)
                OpeForm.Progress = p;
        }

        /// <summary>
        /// The form stays disabled from here until the top-level finish event enables it again, so
        /// the selection cannot change while an operation runs.
        /// </summary>
        private void frontend_OnBackupStarted(object sender, BackupEventArgs args) {
            if(args == null || args.Operation.operation == BackupOperationType.Unknown)
                return;

            /* Firstly, disable the main dialog */
            this.Enabled = false;

            // The dialog is reused between operations and created again only when there is none
            // yet or the user has closed it.
            if(OpeForm == null || OpeForm.IsDisposed) {
                // This form is passed to the new dialog's constructor.
                OpeForm = new OperationForm(this);
            }

            OpeForm.Show();

            // Operation types other than these three leave the dialog caption as it was.
            if(args.Operation.operation == BackupOperationType.Export) {
                OpeForm.Text = i18n.GetString("Exporting");
            } else if(args.Operation.operation == BackupOperationType.Restore) {
                OpeForm.Text = i18n.GetString("Restoring");
            } else if(args.Operation.operation == BackupOperationType.Purge) {
                OpeForm.Text = i18n.GetString("Deleting");
            }

            // Cancel stays available until the top-level finish switches it off and enables Close
            // instead.
            OpeForm.EnableCancel = true;
        }

        private void frontend_OnBackupFinished(object sender, BackupEventArgs args) {            
            if(args.Operation.operation == BackupOperationType.Unknown)
                return;
            
            // The sender is cast directly, so a finish event must come from a BackupProcess.
            BackupProcess cur = (BackupProcess)sender;

            // For a finished file, its path goes into the dialog's Errors text, so that field also
            // serves as a running list of processed files.
            if(cur.CurrentNode.Type == NodeType.BackupFile)
                OpeForm.Errors = cur.CurrentNode.NodePath;

            if(args != null && args.error != null) {
                OpeForm.Errors = "Error: " + args.error.Message;
            }

            // A finish event with Depth above zero marks a nested step, so only its file name and
            // error are shown. Only the top-level finish resets the dialog, reloads the tree and
            // enables this form again.
            if(cur.Depth > 0) {
                return;
            }

            // The bar is set back to zero so the dialog shows a finished state rather than the
            // last partial value.
            OpeForm.Progress = 0f;

            // Both the title and the Errors text end on the same completion message.
            OpeForm.Title = i18n.GetString("Completed.");
                        
            OpeForm.Errors = i18n.GetString("Completed.");

            OpeForm.EnableCancel = false;
            OpeForm.EnableClose = true;

            //Refresh View:
            reload();

            // The form is enabled only after the reload, so the user next sees the refreshed tree.
            this.Enabled = true;
        }

        private void BrowserForm_FormClosing(object sender, FormClosingEventArgs e) {
            /* notify backed here */
            try {
                // Any failure while releasing sponsorships or notifying the backend is reported
                // but does not stop the form from closing.
                SManager.UnregisterAll();
                // The backend is notified before the frontend handlers are removed.
                backend.ExplorerFormClose();
            } catch(Exception ex) { ReporException.CreateReport(ex); }
                
            // The handlers are detached so the frontend no longer calls into this closed form.
            frontend.OnBackupStarted -= frontend_OnBackupStarted;
            frontend.OnBackupFinished -= frontend_OnBackupFinished;
            frontend.OnBackupProgress -= frontend_OnBackupProgress;
            // This undoes the RegisterHandle call made in the constructor.
            frontend.UnRegisterHandle();
        }

        private void BrowserForm_Load(object sender, EventArgs e) {
            // The address box is sized once at load, when ToolAddress has its real width.
            ChangeSize();
        }

        private void splitBrowser_SplitterMoved(object sender, SplitterEventArgs e) {
            this.ChangeSize();
        }

        /// <summary>
        /// splitBrowser fills the form, so its SizeChanged fires on every form resize. That is also
        /// when the ToolAddress width, which the text box depends on, changes.
        /// </summary>
        private void splitBrowser_SizeChanged(object sender, EventArgs e) {
            this.ChangeSize();
        }

        private void ChangeSize() {
            // The 15-pixel margin keeps the text box clear of the toolbar edge. For example, a
            // width of 829 minus a label of 53 gives 761.
            TextBoxPath.Size = new Size(ToolAddress.Width - AddressLabel.Width - 15, 30);
        }

        private void treeViewFolder_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
            // Expansion is cancelled when the node cannot construct its children.
            e.Cancel = (e.Node as BackupTreeNode).ConstructChildren() == null;
        }

        /// <summary>
        /// Children are thrown away on collapse, so the next expansion builds them again from the
        /// current backup state.
        /// </summary>
        private void treeViewFolder_AfterCollapse(Object sender, TreeViewEventArgs e) {
            ((BackupTreeNode)e.Node).DiscardChildren();
        }

        /// <summary>
        /// The enable rules are checked per selected node, and each check can only switch a button
        /// off. Depth 0 blocks Restore, Export and Delete. Depth 1 blocks Export and Delete. Depth
        /// 2 blocks Delete. Local status blocks Restore and Export, and Approachable status blocks
        /// Restore.
        /// </summary>
        private void updateButtons() {
            bool nonempty = selNodes.Count > 0;

            // Refresh is enabled regardless of the selection.
            buttonRefresh.Enabled = true;
            // The chained assignment sets both Restore and Export to the selection state before
            // the per-node checks can only turn them off.
            buttonRestor.Enabled =
            buttonExport.Enabled = nonempty;
            // Delete starts off even for a non-empty selection, and only the Local == null check
            // below can turn it on.
            buttonDelete.Enabled = false;

            foreach(BackupNode nd in selNodes) {
                /* Operation Tuning */
                if(nd.Depth < 3) { //The Node 
                    buttonDelete.Enabled = false;
                }
                if(nd.Depth < 2) { //Domain or remote
                    buttonExport.Enabled = false;
                }
                if(nd.Status == BackupStatus.Running) {
                    buttonDelete.Enabled = false;
                }
                if(nd.Depth == 0) {
                    buttonRestor.Enabled = false;
                }
                // For example, a Running node at depth 1 disables Restore, while a Running node at
                // depth 2 leaves Restore to the other checks.
                if(nd.Depth <= 1 && nd.Status == BackupStatus.Running) {
                    buttonRestor.Enabled = false;
                }
                if(nd.Status == BackupStatus.Local) {
                    buttonRestor.Enabled = false;
                    buttonExport.Enabled = false;
                }
                if(nd.Status == BackupStatus.Approachable)
                    buttonRestor.Enabled = false;
                // A node with no Local value switches Delete on, overriding the earlier checks for
                // that node. A later node in the loop can still switch it off again.
                if(nd.Local == null) {
                    // Example: with two nodes, where the first has Local null and the second is at
                    // depth 2 with Local set, the first enables Delete and the second's depth
                    // check disables it again, so Delete ends disabled.
                    buttonDelete.Enabled = true;
                }
            }
        }

        private void updateList() {
            // When a tree node is selected, the selection falls back to that node itself, so the
            // buttons act on the folder until a list item is picked.
            selNodes.Clear();
            listViewFiles.Items.Clear();
            // With nothing selected, selNodes stays empty, so the updateButtons call that follows
            // disables the actions. The path box keeps its previous text.
            if(selBTNode == null)
                return;

            // A tree node's Tag holds the BackupNode it shows.
            BackupNode bn = selBTNode.Tag as BackupNode;
            selNodes.Add(bn);
            TextBoxPath.Text = bn.NodePath;

            // The list is built from the same ConstructChildren call that tree expansion uses, so
            // both views show the same children.
            List<BackupTreeNode> bt = selBTNode.ConstructChildren();

            // A node that cannot construct children leaves the list empty, but the folder stays
            // selected.
            if(bt == null) return;

            this.listViewFiles.Items.Clear();
            ListViewItem item;

            foreach(BackupTreeNode p in bt) {
                // Each list item is built from its tree node, which double-click and selection
                // later read back from the item's Tag.
                item = new BackupListViewItem(this.listViewFiles, p);
                this.listViewFiles.Items.Add(item);
            }

        }

        private void treeViewFolder_AfterSelect(object sender, TreeViewEventArgs e) {
            selBTNode = e.Node as BackupTreeNode;
            // updateList runs first because updateButtons reads the selNodes that updateList
            // fills.
            updateList();
            updateButtons();
        }

        private void listViewFiles_DoubleClick(object sender, EventArgs e) {
            if(listViewFiles.SelectedItems.Count <= 0)
                return;
            // Each list item's Tag holds its tree node, so a double click moves through the tree.
            // Files are not navigable.
            TreeNode n = listViewFiles.SelectedItems[0].Tag as TreeNode;
            if((n.Tag as BackupNode).Type == NodeType.BackupFile)
                return;
            // The node is expanded first so its children exist before selecting it fills the list.
            if(!n.IsExpanded) n.Expand();
            // Setting SelectedNode raises AfterSelect, which refills the list and the buttons for
            // the new folder.
            treeViewFolder.SelectedNode = n;
        }

        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e) {
            // An empty list selection keeps the previous selNodes instead of clearing them.
            if(listViewFiles.SelectedItems.Count <= 0)
                return;

            // The list selection replaces the folder entry, so the actions now target the picked
            // item. MultiSelect is off, so at most one item is added.
            selNodes.Clear();
            BackupTreeNode btmp;
            foreach(ListViewItem lv in listViewFiles.SelectedItems) {
                // The item's Tag is the tree node, and that node's own Tag is the BackupNode.
                btmp = lv.Tag as BackupTreeNode;
                selNodes.Add(btmp.Tag as BackupNode);
            }

            updateButtons();
        }

        private void confirmAndOperate(BackupOperation op, String msg) {

            // The selection is copied before the modal confirmation, so events raised while the
            // dialog is open cannot change the list being shown and used.
            List<BackupNode> nodes = new List<BackupNode>(selNodes);

            foreach(BackupNode n in nodes) {
                // Each path goes on its own indented line, for example "Restore the following
                // elements ?" followed by "\r\n    /a/b".
                msg = msg + "\r\n    " + n.NodePath;
            }

            DialogResult ret;
            ret = MessageBox.Show(msg,
                        i18n.GetString("Please confirm"),
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question);

            if(ret != DialogResult.OK)
                return;

            try {
                // Only the first node of the copied selection is passed to the backend.
                backend.BackupOperation(nodes[0], op);
            } catch(Exception ex) {
                // A failure here is shown in a message box, and the operation is not retried.
                MessageBox.Show(ex.Message, "PELRIMEXBackup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
        }

        private void reload() {
            // This assumes the single root added in the constructor is still the first tree node.
            BackupTreeNode root = treeViewFolder.Nodes[0] as BackupTreeNode;
            // Layout is suspended so that rebuilding the tree and reselecting a node do not redraw
            // the form at each step.
            SuspendLayout();
            // When Reload returns false, the old selection is dropped and the list and selection
            // are emptied. Otherwise the same node is selected again.
            if(!root.Reload(selBTNode)) {
                selBTNode = null;
                updateList();
            }
            // When selBTNode is null, this clears the tree's selection.
            treeViewFolder.SelectedNode = selBTNode;
            ResumeLayout();
        }

        private void buttonRefresh_Click(object sender, EventArgs e) {
            reload();
        }

        private void buttonRestor_Click(object sender, EventArgs e) {
            // Restore uses the shared confirmation path with no extra parameters.
            confirmAndOperate(BackupOperation.Restore, i18n.GetString("Restore the following elements ?"));
        }

        private void buttonExport_Click(object sender, EventArgs e) {
            // The folder dialog starts at the computer level, so any drive can be chosen as the
            // target.
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;
            fbd.Description = i18n.GetString("Export the selected elements to:");

            // Cancelling the folder dialog ends the export before any node is opened.
            if(fbd.ShowDialog() != DialogResult.OK)
                return;

            AccessNode an;
            try {
                // The export target is wrapped in a filter node. Any failure opening the chosen
                // path aborts the export before the confirmation is shown.
                an = new LocalFSNode(fbd.SelectedPath, BackupOption.None);
                an = new SingleVersionFilterNode(an);

            } catch(Exception ex) {
                MessageBox.Show(ex.Message, i18n.GetString("Access error"));
                return;
            }

            // The export operation carries the wrapped target node, which the backend receives
            // through confirmAndOperate.
            BackupOperation br = BackupOperation.Export(an);

            confirmAndOperate(br,
                i18n.GetString("Export the following elements to {0} ?", fbd.SelectedPath)
                );
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            // Delete maps to a purge of the selected backed-up node.
            confirmAndOperate(BackupOperation.Purge, i18n.GetString("Destroy the following backed up elements ?"));
        }

        private void buttonView_Click(object sender, EventArgs e) {
        }

        public void CancelOperation() {
            // This does nothing when no backup process is running.
            if(backend.BackupProcess != null)
                backend.BackupProcess.Terminate();
        }

        private void buttonHelp_Click(object sender, EventArgs e) {
            // The help page is looked up by its section key and opened in WebForm.
            WebForm.ShowWeb(i18n.GetHelpUrl("section_explorer"));
        }


    }
}

/*
 * Shows web pages in one shared window with back, forward, stop and refresh buttons, an address
 * box and a status bar. ShowWeb creates the window only when none exists or the last one was
 * disposed, then navigates it to the given address. Browser events drive the toolbar: history
 * changes enable back and forward, a starting navigation enables Stop and disables Refresh, and a
 * finished one reverses both. Each of these navigation events writes the address into the box.
 * Load and both resize events stretch the address box to the form's width.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace Pelrimex.Common.Design {
	/// <summary>Web navigation</summary>
	public class WebForm : Form {

		#region Internal forms

		private System.ComponentModel.IContainer components;
		private WebBrowser WebNavigation;
		private ToolStrip ToolNavigation;
		private ToolStripButton NavBack;
		private ToolStripButton NavForward;
		private ToolStripTextBox NavUrl;
		private ToolStripButton NavStop;
		private ToolStripButton NavRefresh;
		private StatusStrip StatusNavigation;
		private ToolStripStatusLabel StatusLabel;

		#endregion

		#region Members

		/// <summary>
		/// Shared by every caller in the process and reused by ShowWeb across calls.
		/// </summary>
		static private WebForm Current;

		#endregion

		#region DoDispose

		/// <summary>Public destructor</summary>
		/// <param value="disposing">True if manual done</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region PelrimexForm Components

		/// <summary>Init components</summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(WebForm));
			this.WebNavigation = new System.Windows.Forms.WebBrowser();
			this.ToolNavigation = new System.Windows.Forms.ToolStrip();
			this.NavBack = new System.Windows.Forms.ToolStripButton();
			this.NavForward = new System.Windows.Forms.ToolStripButton();
			this.NavStop = new System.Windows.Forms.ToolStripButton();
			this.NavRefresh = new System.Windows.Forms.ToolStripButton();
			this.NavUrl = new System.Windows.Forms.ToolStripTextBox();
			this.StatusNavigation = new System.Windows.Forms.StatusStrip();
			this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolNavigation.SuspendLayout();
			this.StatusNavigation.SuspendLayout();
			this.SuspendLayout();
			// 
			// WebNavigation
			// 
			this.WebNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WebNavigation.Location = new System.Drawing.Point(0, 35);
			this.WebNavigation.MinimumSize = new System.Drawing.Size(20, 20);
			this.WebNavigation.Name = "WebNavigation";
			this.WebNavigation.ScriptErrorsSuppressed = true;
			this.WebNavigation.Size = new System.Drawing.Size(792, 509);
			this.WebNavigation.TabIndex = 3;
			// 
			// ToolNavigation
			// 
			this.ToolNavigation.AllowMerge = false;
			this.ToolNavigation.AutoSize = false;
			this.ToolNavigation.CanOverflow = false;
			this.ToolNavigation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NavBack,
            this.NavForward,
            this.NavStop,
            this.NavRefresh,
            this.NavUrl});
			this.ToolNavigation.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.ToolNavigation.Location = new System.Drawing.Point(0, 0);
			this.ToolNavigation.Name = "ToolNavigation";
			this.ToolNavigation.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ToolNavigation.Size = new System.Drawing.Size(792, 35);
			this.ToolNavigation.TabIndex = 4;
			this.ToolNavigation.Text = "Navigation";
			// 
			// NavBack
			// 
			this.NavBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.NavBack.Image = global::Pelrimex.Common.Design.Design.go_previous;
			this.NavBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.NavBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NavBack.Name = "NavBack";
			this.NavBack.Size = new System.Drawing.Size(28, 32);
			this.NavBack.Text = "Back";
			this.NavBack.Click += new System.EventHandler(this.NavBack_Click);
			// 
			// NavForward
			// 
			this.NavForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.NavForward.Image = global::Pelrimex.Common.Design.Design.go_next;
			this.NavForward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.NavForward.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NavForward.Name = "NavForward";
			this.NavForward.Size = new System.Drawing.Size(28, 32);
			this.NavForward.Text = "Forward";
			this.NavForward.Click += new System.EventHandler(this.NavForward_Click);
			// 
			// NavStop
			// 
			this.NavStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.NavStop.Image = global::Pelrimex.Common.Design.Design.dialog_cancel24;
			this.NavStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.NavStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NavStop.Name = "NavStop";
			this.NavStop.Size = new System.Drawing.Size(28, 32);
			this.NavStop.Text = "Stop";
			this.NavStop.Click += new System.EventHandler(this.NavStop_Click);
			// 
			// NavRefresh
			// 
			this.NavRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.NavRefresh.Image = global::Pelrimex.Common.Design.Design.view_refresh24;
			this.NavRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.NavRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NavRefresh.Name = "NavRefresh";
			this.NavRefresh.Size = new System.Drawing.Size(28, 32);
			this.NavRefresh.Text = "Refresh";
			this.NavRefresh.Click += new System.EventHandler(this.NavRefresh_Click);
			// 
			// NavUrl
			// 
			this.NavUrl.AutoSize = false;
			this.NavUrl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.NavUrl.Name = "NavUrl";
			this.NavUrl.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.NavUrl.Size = new System.Drawing.Size(100, 38);
			this.NavUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NavUrl_KeyDown);
			// 
			// StatusNavigation
			// 
			this.StatusNavigation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
			this.StatusNavigation.Location = new System.Drawing.Point(0, 544);
			this.StatusNavigation.Name = "StatusNavigation";
			this.StatusNavigation.Size = new System.Drawing.Size(792, 22);
			this.StatusNavigation.TabIndex = 5;
			this.StatusNavigation.Text = "statusStrip1";
			// 
			// StatusLabel
			// 
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(777, 17);
			this.StatusLabel.Spring = true;
			this.StatusLabel.Text = "Idle";
			this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WebForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.WebNavigation);
			this.Controls.Add(this.ToolNavigation);
			this.Controls.Add(this.StatusNavigation);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "WebForm";
			this.Text = "PELRIMEX Web Browser";
			this.Load += new System.EventHandler(this.WebForm_Load);
			this.Resize += new System.EventHandler(this.WebForm_Resize);
			this.ResizeEnd += new System.EventHandler(this.WebForm_ResizeEnd);
			this.ToolNavigation.ResumeLayout(false);
			this.ToolNavigation.PerformLayout();
			this.StatusNavigation.ResumeLayout(false);
			this.StatusNavigation.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Initialization

		/// <summary>Constructor</summary>
		public WebForm() {
			InitializeComponent();
			// Init navigation
			this.NavBack.Enabled = false;
			// The history buttons stay disabled until the browser reports, through the change
			// handlers wired next, that it can move in that direction.
			this.NavForward.Enabled = false;
			this.WebNavigation.CanGoBackChanged += new EventHandler(this.WebNavigation_CanGoBackChanged);
			this.WebNavigation.CanGoForwardChanged += new EventHandler(this.WebNavigation_CanGoForwardChanged);
			this.WebNavigation.StatusTextChanged += new EventHandler(this.WebNavigation_StatusTextChanged);
			this.WebNavigation.Navigating += new WebBrowserNavigatingEventHandler(this.WebNavigation_Navigating);
			this.WebNavigation.Navigated += new WebBrowserNavigatedEventHandler(this.WebNavigation_Navigated);
		}

		/// <summary>Load</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Args</param>
		private void WebForm_Load(object sender, EventArgs e) {
			this.ResizeNavUrl();
		}

		/// <summary>Resize</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Args</param>
		private void WebForm_Resize(object sender, EventArgs e) {
			this.ResizeNavUrl();
		}

		/// <summary>Resize</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Args</param>
		private void WebForm_ResizeEnd(object sender, EventArgs e) {
			this.ResizeNavUrl();
		}

		private void WebNavigation_CanGoForwardChanged(object sender, EventArgs e) {
			this.NavForward.Enabled = this.WebNavigation.CanGoForward;
		}

		private void WebNavigation_CanGoBackChanged(object sender, EventArgs e) {
			this.NavBack.Enabled = this.WebNavigation.CanGoBack;
		}

		private void WebNavigation_StatusTextChanged(object sender, EventArgs e) {
			this.StatusLabel.Text = WebNavigation.StatusText;
		}

		/// <summary>Change status</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Args</param>
		private void WebNavigation_Navigated(object sender, WebBrowserNavigatedEventArgs e) {
			this.NavStop.Enabled = false;
			this.NavRefresh.Enabled = true;
			// Replaces the requested address shown during Navigating with the browser's final Url,
			// which can differ after a redirect.
			this.NavUrl.Text = WebNavigation.Url.ToString();
		}

		/// <summary>Change status</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Args</param>
		private void WebNavigation_Navigating(object sender, WebBrowserNavigatingEventArgs e) {
			this.NavStop.Enabled = true;
			this.NavRefresh.Enabled = false;
			// Shows the target as soon as navigation starts, so the box follows link clicks and
			// history moves, not only typed input.
			this.NavUrl.Text = e.Url.ToString();
		}

		#endregion

		#region Navigation tools

		/// <summary>Back on history</summary>
		/// <param value="sender">Navigation back</param>
		/// <param value="e">Args</param>
		private void NavBack_Click(object sender, EventArgs e) {
			WebNavigation.GoBack();
		}

		/// <summary>Forward on history</summary>
		/// <param value="sender">Navigation forward</param>
		/// <param value="e">Args</param>
		private void NavForward_Click(object sender, EventArgs e) {
			WebNavigation.GoForward();
		}

		/// <summary>Refresh on navigation</summary>
		/// <param value="sender">Navigation refresh</param>
		/// <param value="e">Args</param>
		private void NavRefresh_Click(object sender, EventArgs e) {
			WebNavigation.Refresh(WebBrowserRefreshOption.Normal);
		}

		/// <summary>Stop navigation</summary>
		/// <param value="sender">Navigation stop</param>
		/// <param value="e">Args</param>
		private void NavStop_Click(object sender, EventArgs e) {
			WebNavigation.Stop();
		}

		/// <summary>Navigation to an url</summary>
		/// <param value="url">Url to navigate</param>
		public void Navigation(string url) {
			// Passing false keeps the page in this control instead of opening a new window; the
			// text is handed over as typed.
			WebNavigation.Navigate(url, false);
		}

		#endregion

		#region Local utils

		/// <summary>Resize navigation url</summary>
		private void ResizeNavUrl() {
			this.ToolNavigation.SuspendLayout();
			// The box takes the client width minus 130 pixels, for example 792 - 130 = 662 at the
			// designer size; layout is suspended so the toolbar arranges itself once with the new
			// width.
			this.NavUrl.Size = new System.Drawing.Size(this.ClientSize.Width - 130, this.NavUrl.Size.Height);
			this.ToolNavigation.ResumeLayout();
		}

		#endregion

		#region Events interfaces

		/// <summary>Navigation url</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Key</param>
		private void NavUrl_KeyDown(object sender, KeyEventArgs e) {
			// Only Return navigates; other keys just edit the address text.
			if (e.KeyCode == Keys.Return) {
				Navigation(this.NavUrl.Text);
			}
		}

		#endregion

		#region Use

		/// <summary>Use widget</summary>
		public static void ShowWeb(string url) {
			// Check
			if (Current == null) {
				Current = new WebForm();
				Current.Show();
			} else if (Current.IsDisposed) {
				Current = new WebForm();
				Current.Show();
			}
			Current.Navigation(url);
		}

		#endregion

	}
}

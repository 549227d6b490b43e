/*
 * Shows a paged list of backup report cards from a ReportIndex and, on request, an HTML rendering
 * of one report. Its panels share one area and are switched by docking one to fill and bringing it
 * to the front. ShowItem and ShowReport then raise OnShowMessages and OnShowReport. RefreshItem
 * rebuilds the cards for the current page, and the Go methods move ReportIndex.OffsetPage before
 * calling it. Clicking a card's report link transforms that report's XML with report.xsl and shows
 * the result in the browser.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace Pelrimex.Common.Design
{
	public class MessagesControl : UserControl
	{
		#region Members
		/// <summary>
		/// Assigned through Source. Every paging and refresh member reads it, so Source must be set
		/// before any of them is used.
		/// </summary>
		private ReportIndex DataSource;

		private IContainer components;
		private Panel panelItems;
		private ListView listLogs;
		private WebBrowser webReports;
		private RoundedContainer panelWaiter;
		private PictureBox pictureWaiter;

		public event EventOnShow OnShowReport;
		public event EventOnShow OnShowMessages;
		#endregion

		#region Commands
		public ReportIndex Source
		{
			set
			{
				DataSource=value;
				// This only brings the card panel forward; the cards themselves are built by
				// RefreshItem.
				ShowItem();
			}
		}
		#endregion

		#region Constructors
		public MessagesControl()
		{
			this.InitializeComponent();

			this.DoubleBuffered=true;
		}
		#endregion

		#region Overridden methods
		public override void Refresh()
		{
			base.Refresh();
		}
		#endregion

		#region Browse methods
		public void ShowLog()
		{
		}

		public void ShowReport()
		{
			webReports.Dock=DockStyle.Fill;
			webReports.BringToFront();
			
			if (OnShowReport!=null)
				OnShowReport();
		}

		private void RenderReport(string file)
		{
			try
			{
				XmlDocument xmldoc=new XmlDocument();
				// With no resolver, external references in the report file are not fetched while
				// loading.
				xmldoc.XmlResolver=null;
				xmldoc.Load(file);

				XslCompiledTransform xslt=new XslCompiledTransform();
				xslt.Load(Path.Combine(Settings.StyleReportPath, "report.xsl"));

				// The transform writes UTF-8 bytes into memory; ToArray still works after Close
				// and returns only the written bytes.
				MemoryStream ms=new MemoryStream();
				xslt.Transform(xmldoc, null, ms);
				ms.Close();

				string html=Encoding.UTF8.GetString(ms.ToArray());
				ms.Dispose();

				// Only CRLF pairs are removed, then outer whitespace is trimmed, before the
				// browser gets the text.
				html=html.Replace("\r\n", string.Empty);
				html=html.Trim();

				webReports.DocumentText=html;
			}
			catch (Exception e)
			{
				// A failed load or transform is passed to CreateReport and the browser keeps its
				// previous content; the click handler still calls ShowReport afterwards.
				ReporException.CreateReport(e);
			}
		}
		#endregion

		#region Waiters methods
		void ShowWaiter()
		{
			this.panelWaiter.Dock=DockStyle.Fill;
			this.panelWaiter.BringToFront();
			this.panelWaiter.Show();
		}

		void HideWaiter()
		{
			this.panelWaiter.SendToBack();
			this.panelWaiter.Hide();
		}
		#endregion

		#region Handle methods
		public void ShowItem()
		{
			panelItems.Dock=DockStyle.Fill;
			panelItems.BringToFront();

			if (OnShowMessages!=null)
				OnShowMessages();
		}

		/// <summary>
		/// Builds one card with an icon docked left, a status block with the report link docked
		/// right, and the profile, date and description filling the middle. Because each card is
		/// docked Top and brought to front, it lands below the cards added before it, so the cards
		/// read in list order.
		/// </summary>
		void BuildItem(ReportItem item)
		{
			RoundedContainer main=new RoundedContainer();
			PictureBox icon=new PictureBox();
			Panel left=new Panel();
			RoundedContainer leftTop=new RoundedContainer();
			Label innerlefttop=new Label();
			RoundedContainer leftBottom=new RoundedContainer();
			LinkLabel link_report=new LinkLabel();
			LinkLabel link_log=new LinkLabel();
			Panel right=new Panel();
			Label rightPath=new Label();
			Label rightDesc=new Label();

			main.Height=81;

			main.Controls.Add(icon);
			main.Controls.Add(right);
			main.Controls.Add(left);

			main.Padding=new Padding(10, 1, 1, 1);

			icon.Width=48;
			icon.Image=Design.messages;
			icon.SizeMode=PictureBoxSizeMode.CenterImage;
			icon.BackColor=Color.White;
			icon.Dock=DockStyle.Left;

			left.Width=206;
			left.Dock=DockStyle.Right;
			left.Controls.Add(leftTop);
			left.Controls.Add(leftBottom);
			left.BackColor=Color.White;
			left.Padding=new Padding(12);

			leftTop.Height=25;
			leftTop.Dock=DockStyle.Top;
			leftTop.Controls.Add(innerlefttop);
			leftTop.Rounds=new RoundParameters(false, false, true, false, 13);

			// Later checks override earlier ones. Success gives green, but Success with, say,
			// ErrorCount 3 is overwritten to amber, as is Warning, and Error gives red. Any other
			// status keeps the container's default colour.
			if (item.StopStat==StopStatus.Success)
				leftTop.BackColorInner=Color.FromArgb(137, 169, 72);

			if (item.StopStat==StopStatus.Success && item.ErrorCount!=0
				|| item.StopStat==StopStatus.Warning)
				leftTop.BackColorInner=Color.FromArgb(255, 192, 0);

			if (item.StopStat==StopStatus.Error)
				leftTop.BackColorInner=Color.FromArgb(231, 43, 44);

			innerlefttop.Dock=DockStyle.Fill;
			// For example, "SUCCESS : " followed by Delta as formatted by l10i.FormatLength.
			innerlefttop.Text=item.StopStat.ToString().ToUpper()+" : "+l10i.FormatLength(item.Delta);
			innerlefttop.TextAlign=ContentAlignment.MiddleCenter;
			innerlefttop.Font=new Font(FontFamily.GenericSansSerif, 7, FontStyle.Bold);
			innerlefttop.BackColor=Color.Transparent;

			leftBottom.Height=25;
			leftBottom.Dock=DockStyle.Bottom;
			leftBottom.Controls.Add(link_report);
			leftBottom.Controls.Add(link_log);
			leftBottom.Rounds=new RoundParameters(false, false, false, true, 13);
			leftBottom.BackColorInner=Color.FromArgb(154, 179, 209);

			link_report.Text=i18n.GetString("Report").ToUpper();
			link_report.Dock=DockStyle.Fill;
			link_report.Width=90;
			link_report.Click+=new EventHandler(link_report_Click);
			link_report.Tag=item;
			link_report.BackColor=Color.Transparent;
			link_report.TextAlign=ContentAlignment.MiddleCenter;
			link_report.LinkColor=Color.Black;
			link_report.LinkBehavior=LinkBehavior.HoverUnderline;
			link_report.ActiveLinkColor=Color.Gray;
			link_report.Font=new Font(FontFamily.GenericSansSerif, 7, FontStyle.Bold);

			right.Controls.Add(rightPath);
			right.Controls.Add(rightDesc);
			right.Dock=DockStyle.Fill;
			right.BackColor=Color.White;
			right.Padding=new Padding(15, 24, 0, 24);
			right.BringToFront();

			rightPath.Dock=DockStyle.Top;
			rightPath.BringToFront();
			rightPath.Text=i18n.GetString("Backup {0} on {1}", item.Profile, l10i.FormatDate(item.Start));
			rightPath.TextAlign=ContentAlignment.MiddleLeft;
			rightPath.Font=new Font(FontFamily.GenericSansSerif, 7, FontStyle.Bold);
			rightPath.Height=16;

			rightDesc.Dock=DockStyle.Fill;
			rightDesc.BringToFront();
			// A status outside these three leaves the description empty.
			switch(item.StopStat)
			{
				case StopStatus.Success:
					rightDesc.Text=i18n.GetString("Error count: ")+item.ErrorCount.ToString(); break;
				case StopStatus.Warning:
					rightDesc.Text=i18n.GetString("Error count: ")+item.ErrorCount.ToString(); break;
				case StopStatus.Error:
					rightDesc.Text=item.Error; break;
			}

			panelItems.Controls.Add(main);
			main.Dock=DockStyle.Top;
			main.BringToFront();
		}

		void ClearItem()
		{
			panelItems.Hide();

			// From the last: each card leaves the collection as it is disposed.
			for(int i=panelItems.Controls.Count-1; i>=0; i--)
				panelItems.Controls[i].Dispose();

			panelItems.Controls.Clear();
			panelItems.Show();
		}

		public void RefreshItem()
		{
			// The waiter is in front while ListMessage is read once and the cards are rebuilt. The
			// empty panel added last fills whatever height the cards leave.
			ShowWaiter();
			ClearItem();

			foreach(ReportItem item in DataSource.ListMessage())
			{
				this.BuildItem(item);
			}

			this.AddEmptyPanel();

			HideWaiter();
		}

		void AddEmptyPanel()
		{
			RoundedContainer emptyspace=new RoundedContainer();
			panelItems.Controls.Add(emptyspace);
			emptyspace.Dock=DockStyle.Fill;
			emptyspace.BringToFront();
			emptyspace.BackColorInner=Color.FromArgb(102, 102, 102);

			//refresh color of attached controls.
			emptyspace.Refresh();
		}
		#endregion

		#region Buttons methods
		/// <summary>
		/// None of the Go methods clamps OffsetPage; the Allow properties are what keep it within 0
		/// through CountPage.
		/// </summary>
		public void GoFirst()
		{
			this.DataSource.OffsetPage=0;
			RefreshItem();
		}

		public void GoBack()
		{
			this.DataSource.OffsetPage--;
			RefreshItem();
		}

		public void GoNext()
		{
			this.DataSource.OffsetPage++;
			RefreshItem();
		}

		public void GoLast()
		{
			// CountPage acts as the last page index rather than a count.
			this.DataSource.OffsetPage=this.DataSource.CountPage;
			RefreshItem();
		}

		public bool AllowFirst
		{
			get { return this.DataSource.OffsetPage>0; }
		}

		public bool AllowBack
		{
			get { return this.DataSource.OffsetPage>0; }
		}

		public bool AllowNext
		{
			get { return this.DataSource.OffsetPage<this.DataSource.CountPage; }
		}

		public bool AllowLast
		{
			get { return this.DataSource.OffsetPage<this.DataSource.CountPage; }
		}

		/// <summary>
		/// Shows one-based positions. For example, OffsetPage 2 with CountPage 4 reads "3 / 5".
		/// </summary>
		public string GetPosition
		{
			get
			{
				int i=this.DataSource.OffsetPage+1;
				return i.ToString()+" / "+(this.DataSource.CountPage+1).ToString();
			}
		}
		#endregion

		#region Events
		private void link_log_Click(object sender, EventArgs e)
		{
		}

		private void link_report_Click(object sender, EventArgs e)
		{
			LinkLabel link=sender as LinkLabel;
			// The Tag holds the ReportItem that BuildItem attached to this link.
			ReportItem item=(ReportItem)link.Tag;
			RenderReport(item.ReportFile);
			ShowReport();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Designer
		/// <summary>
		/// panelItems, webReports and listLogs all start at the origin; the Show methods later dock
		/// the chosen one to fill and bring it forward.
		/// </summary>
		private void InitializeComponent()
		{
			GradientParameters gradientparameters1=new GradientParameters();
			RoundParameters roundparameters1=new RoundParameters();

			this.panelItems=new Panel();
			this.listLogs=new ListView();
			this.webReports=new WebBrowser();
			this.panelWaiter=new RoundedContainer();
			this.pictureWaiter=new PictureBox();
			this.panelWaiter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureWaiter)).BeginInit();
			this.SuspendLayout();

			this.panelItems.AutoScroll=true;
			this.panelItems.BackColor=System.Drawing.Color.Black;
			this.panelItems.Location=new System.Drawing.Point(0, 0);
			this.panelItems.Name="panelItems";
			this.panelItems.Size=new System.Drawing.Size(47, 34);
			this.panelItems.TabIndex=0;
			// 
			// listLogs
			// 
			this.listLogs.Location=new System.Drawing.Point(0, 0);
			this.listLogs.Name="listLogs";
			this.listLogs.Size=new System.Drawing.Size(38, 34);
			this.listLogs.TabIndex=1;
			this.listLogs.UseCompatibleStateImageBehavior=false;
			// 
			// webReports
			// 
			this.webReports.Location=new System.Drawing.Point(0, 0);
			this.webReports.MinimumSize=new System.Drawing.Size(20, 20);
			this.webReports.Name="webReports";
			this.webReports.Size=new System.Drawing.Size(42, 34);
			this.webReports.TabIndex=2;

			this.panelWaiter.BackgroundImageLayout=System.Windows.Forms.ImageLayout.Center;
			this.panelWaiter.Controls.Add(this.pictureWaiter);
			gradientparameters1.Angle=0F;
			gradientparameters1.ColorLeft=Color.White;
			gradientparameters1.ColorRight=Color.Black;
			this.panelWaiter.GradientInner=gradientparameters1;
			this.panelWaiter.Location=new System.Drawing.Point(141, 57);
			this.panelWaiter.Name="panelWaiter";
			roundparameters1.CornerSize=13;
			this.panelWaiter.Rounds=roundparameters1;
			this.panelWaiter.Size=new System.Drawing.Size(200, 100);
			this.panelWaiter.TabIndex=3;
			this.pictureWaiter.BackColor=Color.Transparent;
			this.pictureWaiter.Dock=DockStyle.Fill;
			this.pictureWaiter.Image=Design.ajax_loader1;
			this.pictureWaiter.Location=new Point(0, 0);
			this.pictureWaiter.Name="pictureWaiter";
			this.pictureWaiter.Size=new Size(200, 100);
			this.pictureWaiter.SizeMode=System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureWaiter.TabIndex=0;
			this.pictureWaiter.TabStop=false;
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor=System.Drawing.Color.Black;
			this.Controls.Add(this.panelWaiter);
			this.Controls.Add(this.panelItems);
			this.Controls.Add(this.webReports);
			this.Controls.Add(this.listLogs);
			this.Name="MessagesControl";
			this.Size=new System.Drawing.Size(394, 208);
			this.panelWaiter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureWaiter)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

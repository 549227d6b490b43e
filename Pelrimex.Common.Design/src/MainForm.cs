/*
 * Drives the desktop monitor for a backup service. It watches the service state, connects over
 * remoting to the backup master while the service runs, and shows one docked panel at a time:
 * global status, live backup progress, messages or log files. The constructor builds the controls
 * and graph curves. Load shows the global panel and starts the watcher. Later changes arrive
 * through Service_StateChange and the four frontend events hooked in BackendConnect. Client,
 * Frontend and Backend are shared by most handlers and are replaced or cleared together on connect
 * and disconnect; progress events fill the labels and add a graph point every GRAPH_DELTA events.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Pelrimex.Common;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Runtime.Remoting;
using Pelrimex.Common.VFS;


namespace Pelrimex.Common.Design
{
	/// <summary>
	/// MainForm.cs: main UI.
	/// 
	/// WindowsService Backup.
	/// 2 functions runs: watcher and this interface. 
	/// 
	/// </summary>

	public class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Number of progress events between two graph points: Frontend_OnBackupProgress plots on
		/// the fifth event and then resets progress_count to zero.
		/// </summary>
		private const int GRAPH_DELTA = 5 ;
	
		private System.Windows.Forms.ToolTip TipInfo;

		/// <summary>
		/// Non-null only between a BackendConnect that found a master and the next
		/// BackendDisconnect, which uses it as its "connected" test.
		/// </summary>
		private RemotingClient Client = null;

		/// <summary>
		/// Service watcher, created in InitServiceMonitor when the form loads and disposed when the
		/// form closes.
		/// </summary>
		private BackupService Service = null;
		/// <summary>
		/// Master object read from Frontend after connecting; the message view takes its Messages
		/// collection from here.
		/// </summary>
		private IBackend Backend = null;
		/// <summary>
		/// Rebuilt on every connection and set to null on disconnect; ViewMonitorGlobal checks it
		/// for null, because state events can show the form before any connection exists.
		/// </summary>
		private GuiFrontend Frontend = null;

		/// <summary>
		/// One browser window, reused across clicks until it is disposed.
		/// </summary>
		private BrowserForm files_form = null;
		private ConfigForm config_form = null;

		/// <summary>
		/// Read once when the form is built, before the constructor body runs, so the bandwidth
		/// legend can use it; a value of 100,000,000 shows as "100 MBits/s".
		/// </summary>
		private long InterfaceSpeed = Windows.GetNetworkInterfaceSpeed() ;

		private ImageList imageLevel;
		private ImageList imageFiles;

		private Panel panelMain;
		private Panel panelMonitorMessage;
		private MessagesControl MessagesConsole;
		private RoundedContainer panelMessageTools;
		private Button buttonReportBack;
		private Button buttonMessageGoLast;
		private Button buttonMessageGoNext;
		private Label valueMessagePos;
		private Button buttonMessageGoBack;
		private Button buttonMessageGoFirst;
		private RoundedContainer panelMessageTitle;
		private Label labelMessagesTitle;
		private Panel panelLogs;
		private RoundedContainer panelLogView;
		private ListView listViewLog;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private PictureBox pictureBoxWait;
		private RoundedContainer panelLogTools;
		private Panel panelSelectLog;
		private ComboBox comboBoxLogHistory;
		private Button buttonLogRefresh;
		private RoundedContainer panelLogTitle;
		private Label labelLogTitle;
		private Panel panelMonitorBackup;
		private RoundedContainer panelBackupViews;
		private Panel panelBackupPerfomance;
		private SplitContainer splitPerfromanceGraph;
		private Graph GraphFilesFolders;
		private Graph GraphBrandwidth;
		private ListView listViewInstantLog;
		private ColumnHeader columnHeaderInstantTime;
		private ColumnHeader columnHeaderInstantMessage;
		private RoundedContainer panelBackupProgression;
		private Panel panelBackupProgressionPane;
		private Label valueBackupFolders;
		private Label valueBackupFiles;
		private Label valueBackupAlias;
		private ProgressBar BarMasterProgess;
		private Panel panel5;
		private Label valueBackupMessage;
		private Label valueBackupTime;
		private RoundedContainer panelBackupTools;
		private RoundedContainer panelBackupTitle;
		private Label labelBackupTitle;
		private Panel panelMonitorGlobal;
		private RoundedContainer panelGlobalUser;
		private Label valueFennotroUser;
		private Label valueFennotroAddress;
		private Label labelGlobalFennotroUser;
		private Label labelGlobalFennotroAddress;
		private RoundedContainer panelidsboxTitle;
		private Label fennotroTitle;
		private RoundedContainer panelGlobalProfile;
		private Label valueProfileNextBackup;
		private Label valueProfileNbAlias;
		private Label valueProfileNbProfile;
		private Label labelProfileNextBackup;
		private Label labelProfileNbAlias;
		private Label labelProfileNbProfile;
		private RoundedContainer panelprofileTitle;
		private Label profileTitle;
		private RoundedContainer panelGlobalMaster;
		private Label valueMasterNextCron;
		private Label valueMasterStatus;
		private Label labelMasterNextCron;
		private Label labelMasterStatus;
		private RoundedContainer panelmasterTitle;
		private Label masterTitle;
		private RoundedContainer panelMenu;
		private RoundedContainer panelLinksHelp;
		private RoundedContainer panelLinksHelpTitle;
		private RoundedContainer panelLinksPanels;
		private RoundedContainer panelLinksPanelsTitle;
		private Panel panelLinksHelpTitleView;
		private LinkLabel linkAbout;
		private LinkLabel linkHelp;
		private Label labelLinksHelpTitle;
		private Panel panelLinksPanelsView;
		private LinkLabel linkAdminLogs;
		private LinkLabel linkMonitorMessages;
		private LinkLabel linkMonitorBackup;
		private LinkLabel linkMonitorGlobal;
		private Label labelLinksPanelsTitle;
		private ToolStrip toolStripBackup;
		private ToolStripButton buttonBackupCancel;
		private ToolStripButton buttonBackupLogs;
		private ToolStripButton buttonBackupPerformance;
		private ToolStripDropDownButton buttonBackupStart;
		private ToolStripMenuItem buttonBackupProfile1;
		private ToolStripMenuItem buttonBackupProfile2;
		private ToolStripMenuItem buttonBackupProfile3;
		private ToolStripMenuItem buttonBackupProfile4;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem buttonBackupIDCenter;
		private ToolStripMenuItem buttonBackupArchive;
		private RoundedContainer panelGlobalEmpty;
		private ToolTip TipMessage;
		private RoundedContainer panelLinksTools;
		private RoundedContainer panelLinksToolsTitle;
		private Label labelLinksToolsTitle;
		private Panel panelSeparater;
		private Panel panelLinksToolsView;
		private LinkLabel linkToolsIdiscover;
		private LinkLabel linkToolsExplorer;
		private LinkLabel linkToolsConfiguration;
		private Button buttonServiceStart;
		private RoundedContainer panelGlobalService;
		private RoundedContainer panelServiceTitle;
		private Label serviceTitle;
		private Button buttonServiceRestart;
		private Button buttonServiceStop;
		private Label valueServiceUptime;
		private Label labelServiceUptime;
		private Label valueServiceStatus;
		private Label labelServiceStatus;
		private RoundedContainer panelGlobalTitle;
		private Label labelGlobalTitle;

		/// <summary>
		/// Created in the constructor; CurveTransfer lives on the bandwidth graph and the other
		/// three on the files/folders graph.
		/// </summary>
		private Graph.Curve CurveBackup;
		private Graph.Curve CurveFolders;
		private Graph.Curve CurveFiles;
		private Graph.Curve CurveTransfer;

		/// <summary>
		/// Latest report counters, overwritten on each progress event, plotted every GRAPH_DELTA
		/// events and then set back to zero.
		/// </summary>
		private double value_backup = 0.0;
		private double value_files = 0.0;
		private double value_folders = 0.0;
		private UInt64 value_transfert = 0;

		/// <summary>
		/// Progress events counted since the last plotted point.
		/// </summary>
		private int progress_count = 0;

		public MainForm() {
			// InitializeComponent must run first, because every following line uses controls it
			// creates.
			InitializeComponent();
			// Replaces the designer's fixed texts with localized ones before anything is shown.
			InitializeGlobalization();

			// Each of these three buttons calls UACButton.RunAs in its click handler.
			UACButton.MarkButton(this.buttonServiceStart);
			UACButton.MarkButton(this.buttonServiceStop);
			UACButton.MarkButton(this.buttonServiceRestart);

			toolStripBackup.Renderer = new RoundedRenderer();

			CurveBackup = GraphFilesFolders.AddCurve( "Transfered Item/s",	System.Drawing.Color.Violet , true );
			CurveFiles = GraphFilesFolders.AddCurve( "Files / sec" , System.Drawing.Color.Green , false );
			CurveFolders = GraphFilesFolders.AddCurve( "Folders / sec" , System.Drawing.Color.Blue , false);
			// The legend is built once from InterfaceSpeed, shown in megabits per second.
			CurveTransfer = GraphBrandwidth.AddCurve( 
					"Bandwidth usage % / " + (InterfaceSpeed/1000L/1000L).ToString() + " MBits/s" ,
					System.Drawing.Color.Gray , false);

			// Axes are recomputed after the curves are added, so both graphs draw their scales
			// before any data arrives.
			GraphFilesFolders.AxisChange();
			GraphBrandwidth.AxisChange();

			GraphFilesFolders.Refresh();
			GraphBrandwidth.Refresh();

			// Starts in the disconnected look, with placeholders and red title panels, until the
			// watcher reports a state.
			InitView();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Shows the global panel first, then starts the watcher; its StateChange events decide
			// whether a connection is made.
			ViewMonitorGlobal();
			InitServiceMonitor();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Drops the remoting link and unhooks the frontend events before the watcher is
			// disposed, so no event from either reaches a closing form.
			BackendDisconnect();
			if (Service!=null) 
				Service.Dispose();
		}

		/// <summary>
		/// ShowTip places the tip from the form's Width, so an open tip is hidden as soon as the
		/// size starts to change or changes.
		/// </summary>
		private void MainForm_ResizeBegin(object sender, EventArgs e)	{ TipInfo.Hide(this) ; }
		private void MainForm_Resize(object sender, EventArgs e)		{ TipInfo.Hide(this) ; }


		/// <summary>
		/// Disconnected look: the Global, iDiscover and Help links stay as they are, the other
		/// links are disabled, and the three status titles turn red. It runs at construction and
		/// when the service goes Idle.
		/// </summary>
		public void InitView() {
			linkMonitorBackup.Enabled = false;
			linkMonitorMessages.Enabled = false;
			linkAdminLogs.Enabled = false;
			linkToolsConfiguration.Enabled = false;
			linkToolsExplorer.Enabled = false;
			linkAbout.Enabled = false;

			panelmasterTitle.Render = SpecialRender.StatusFailed;
			panelprofileTitle.Render = SpecialRender.StatusFailed;
			panelidsboxTitle.Render = SpecialRender.StatusFailed;

			valueServiceUptime.Text = i18n.GetString("nc.");
			valueMasterNextCron.Text = i18n.GetString("nc.");
			valueMasterStatus.Text = i18n.GetString("nc.");
			valueProfileNbAlias.Text = i18n.GetString("nc.");
			valueProfileNbProfile.Text = i18n.GetString("nc.");
			valueProfileNextBackup.Text = i18n.GetString("nc.");
			valueFennotroUser.Text = i18n.GetString("nc.");
			valueFennotroAddress.Text = i18n.GetString("nc.");
		}

		/// <summary>
		/// Master idle: every navigation and tool link is usable.
		/// </summary>
		public void InitViewIdle() {
			linkMonitorGlobal.Enabled = true;
			linkMonitorBackup.Enabled = true;
			linkMonitorMessages.Enabled = true;
			linkAdminLogs.Enabled = true;
			linkToolsConfiguration.Enabled = true;
			linkToolsExplorer.Enabled = true;
			linkAbout.Enabled = true;
		}

		/// <summary>
		/// While a backup runs, only the Backup panel and About stay reachable; the other view
		/// methods redirect to the Backup panel as well.
		/// </summary>
		public void InitViewProcess() {
			linkMonitorGlobal.Enabled = false;
			linkMonitorBackup.Enabled = true;
			linkMonitorMessages.Enabled = false;
			linkAdminLogs.Enabled = false;
			linkToolsConfiguration.Enabled = false;
			linkToolsExplorer.Enabled = false;
			linkAbout.Enabled = true;
		}

		/// <summary>
		/// While the master is being configured, all links are disabled.
		/// </summary>
		public void InitViewConfiguration() {
			linkMonitorGlobal.Enabled = false;
			linkMonitorBackup.Enabled = false;
			linkMonitorMessages.Enabled = false;
			linkAdminLogs.Enabled = false;
			linkToolsConfiguration.Enabled = false;
			linkToolsExplorer.Enabled = false;
			linkAbout.Enabled = false;
		}

		private void linkMonitorGlobal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ ViewMonitorGlobal(); }

		private void linkMonitorBackup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ ViewMonitorBackup(); }

		private void linkMonitorReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ ViewMonitorReport(); }

		private void linkAdminLogs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ ViewAdminLogs(); }

		private void linkToolsIdiscover_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The path is resolved against the startup folder by Settings.StartupFile; if the file
			// is missing, only an error box is shown.
			if (File.Exists(Settings.StartupFile("..\\IDiscover\\iDiscover.exe"))) {
				Windows.Exec(Settings.StartupFile("..\\IDiscover\\iDiscover.exe"));
			} else {
				MessageBox.Show(i18n.GetString("iDiscover is not found on your computer."),"VelveVan",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void linkToolsExplorer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// A new window is made only when none exists or the last one was closed (disposed);
			// otherwise the open one is shown again.
			if (files_form == null || files_form.IsDisposed)
				files_form = new BrowserForm(Frontend);

			files_form.Show();
			// If the form became disposed during Show, Activate and WindowState would act on a
			// dead form, so the method returns.
			if (files_form.IsDisposed) return ;
			files_form.Activate();
			files_form.WindowState = FormWindowState.Normal;
		}

		private void linkToolsConfiguration_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ConfigurationProvider cnf = null;
			try {
				// A failed checkout shows the exception text and returns before any dialog opens,
				// so nothing needs to be committed.
				cnf = Frontend.Master.CheckoutConfiguration();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"PELRIMEXBackup",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return ;
			}
			config_form = new ConfigForm(Frontend,cnf) ;
			config_form.Activate();
			config_form.WindowState = FormWindowState.Normal;
			// Every checked-out configuration is committed once, with true only when the dialog
			// returns OK.
			if (config_form.ShowDialog() == DialogResult.OK) {
				Frontend.Master.CommitConfiguration(cnf,true);
			} else {
				Frontend.Master.CommitConfiguration(cnf,false);
			}
		}

		private void linkHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			WebForm.ShowWeb(i18n.GetHelpUrl("section_monitor"));
		}

		private void linkAbout_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The license is reached through the IFrontend view of the frontend's Master.
			AboutForm.ShowAbout(((Pelrimex.Common.Runtime.IFrontend)Frontend).Master.License);
		}


		private void ViewMonitorGlobal() {
			// Frontend is null before the first connection; during a running backup the user is
			// sent to the Backup panel with a warning tip instead.
			if (Frontend!=null && Frontend.State == MasterState.Performing) {
				ShowTip(i18n.GetString("Performing Process Mode"),i18n.GetString("To exit performing process mode cancel your backup"),ToolTipIcon.Warning);
				ViewMonitorBackup();
			} else {
				panelMonitorGlobal.Dock = DockStyle.Fill ;
				panelMonitorGlobal.BringToFront();
			}
		}

		private void ViewMonitorBackup() {
			// The panel always opens on the performance graphs, with the instant log hidden.
			panelMonitorBackup.Dock = DockStyle.Fill ;
			panelMonitorBackup.BringToFront();

			panelBackupPerfomance.Show();
			panelBackupPerfomance.Dock = DockStyle.Fill ;
			panelBackupPerfomance.BringToFront();

			listViewInstantLog.Hide();
		}

		private void buttonBackupPerformance_Click(object sender, EventArgs e) {
			// Swaps the performance graphs in front of the instant log list;
			// buttonBackupLogs_Click does the reverse.
			panelBackupPerfomance.Show();
			panelBackupPerfomance.Dock = DockStyle.Fill ;
			panelBackupPerfomance.BringToFront();

			listViewInstantLog.Hide();
		}

		private void buttonBackupLogs_Click(object sender, EventArgs e) {
			listViewInstantLog.Show();
			listViewInstantLog.Dock = DockStyle.Fill ;
			listViewInstantLog.BringToFront();

			panelBackupPerfomance.Hide();
		}

		private void buttonBackupCancel_Click(object sender, EventArgs e) {
			// Disabled at once so a second click cannot call Terminate again; Frontend_ReportState
			// enables it again on the next Performing state. A null process means nothing is
			// running, and the click does nothing more.
			buttonBackupCancel.Enabled = false;

			BackupProcess p = Frontend.Master.BackupProcess;
			if (p!=null) {
				p.Terminate();
			}
		}


		private void ViewMonitorReport() {
			// Reads Frontend.State without a null test; the Messages link that leads here is
			// enabled only by InitViewIdle, which runs from a state event of a connected frontend.
			if (Frontend.State== MasterState.Performing) {
				ShowTip(i18n.GetString("Performing Process Mode"),i18n.GetString("To exit performing process mode cancel your backup"),ToolTipIcon.Warning);
				ViewMonitorBackup();
			} else {
				InitViewMonitorReport();
				panelMonitorMessage.Dock = DockStyle.Fill ;
				panelMonitorMessage.BringToFront();
			}
		}

		private void InitViewMonitorReport() {
			// The source is set again on every opening, so after a reconnect the console shows the
			// current Backend's messages.
			MessagesConsole.Source = Backend.Messages;
			MessagesConsole.RefreshItem();

			valueMessagePos.Text = MessagesConsole.GetPosition;
		}

		private void buttonReportBack_Click(object sender, EventArgs e)
		{
			// Leaves the report detail; the console's OnShowMessages event then restores the
			// navigation buttons.
			buttonReportBack.Hide();
			MessagesConsole.ShowItem();
		}

		private void MessagesConsole_OnShowReport() {
			// Report detail mode: only the Back button is visible, and the paging controls and
			// position label are hidden.
			buttonReportBack.Visible = true;
			buttonMessageGoFirst.Visible = false;
			buttonMessageGoBack.Visible = false;
			buttonMessageGoNext.Visible = false;
			buttonMessageGoLast.Visible = false;
			valueMessagePos.Visible = false ;
		}

		private void MessagesConsole_OnShowMessages() {
			buttonMessageGoFirst.Visible = true;
			buttonMessageGoBack.Visible = true;
			buttonMessageGoNext.Visible = true;
			buttonMessageGoLast.Visible = true;
			valueMessagePos.Visible = true ;
			buttonReportBack.Visible = false;
		}

		private void buttonMessageGoFirst_Click(object sender, EventArgs e)
		{
			// Each navigation button moves only when the console allows that move, but the
			// position label is refreshed in either case.
			if (MessagesConsole.AllowFirst)
				MessagesConsole.GoFirst();

			valueMessagePos.Text = MessagesConsole.GetPosition;
		}

		private void buttonMessageGoBack_Click(object sender, EventArgs e)
		{
			if (MessagesConsole.AllowBack)
				MessagesConsole.GoBack();

			valueMessagePos.Text = MessagesConsole.GetPosition;
		}

		private void buttonMessageGoNext_Click(object sender, EventArgs e)
		{
			if (MessagesConsole.AllowNext)
				MessagesConsole.GoNext();

			valueMessagePos.Text = MessagesConsole.GetPosition;
		}

		private void buttonMessageGoLast_Click(object sender, EventArgs e)
		{
			if (MessagesConsole.AllowLast)
				MessagesConsole.GoLast();

			valueMessagePos.Text = MessagesConsole.GetPosition;
		}

		private void ViewAdminLogs() {
			// Like ViewMonitorReport, reached only through a link that InitViewIdle enables.
			if (Frontend.State == MasterState.Performing) {
				ShowTip(i18n.GetString("Performing Process Mode"),i18n.GetString("To exit performing process mode cancel your backup"),ToolTipIcon.Warning);
				ViewMonitorBackup();
			} else {
				InitViewAdminLogs();
				panelLogs.Dock = DockStyle.Fill ;
				panelLogs.BringToFront();
			}
		}

		/// <summary>
		/// Runs each time the logs panel opens, so the history list follows the files currently in
		/// Settings.LogPath.
		/// </summary>
		private void InitViewAdminLogs() {
			comboBoxLogHistory.Items.Clear();
			// Entries from LogReader.List replace the whole list, including the "Current" entry
			// that the globalization step added, so the index mapping below depends on what List
			// returns first.
			foreach(string hist in LogReader.List(Settings.LogPath))
				comboBoxLogHistory.Items.Add(hist);
		}
		private void Readinglog(string filename) {
			// A new reader is made for each read; it reports start and end through
			// ReadLogStatChange and passes each entry to ReadLog.
			LogReader reader = new LogReader(filename);
			reader.ReadLog += new EventReadLog(ReadLog);
			reader.ReadLogStatChange += new EventReadLogStatChange(ReadLogStatChange);
			reader.Read();
		}

		private void ReadLogStatChange(bool processing) {
			// While reading, the list is cleared and hidden behind the wait picture, and the
			// history box is locked so another file cannot be picked mid-read.
			if (processing) {
				listViewLog.Items.Clear();
				comboBoxLogHistory.Enabled = false;
				listViewLog.Enabled = false;
				listViewLog.UseWaitCursor = true;

				pictureBoxWait.Show();
				listViewLog.Hide();
			} else {
				comboBoxLogHistory.Enabled = true;
				listViewLog.Enabled = true;
				listViewLog.UseWaitCursor = false;

				listViewLog.Show();
				pictureBoxWait.Hide();
			}
		}

		private void ReadLog (LogEntry entry) {
			// Columns are time, type, level and message; the trace goes into Tag, and a double
			// click shows it.
			ListViewItem item = new ListViewItem(entry.Time);
			item.SubItems.Add(entry.Type.ToString());
			item.SubItems.Add(entry.Level.ToString());
			item.SubItems.Add(entry.Message);
			item.Tag = entry.Trace;

			// Image indexes follow the key order of imageLevel: notice 0, warning 1, error 2,
			// critical 3, debug 4. Any other level keeps the item's default index.
			switch (entry.Level) {
				case LogLevel.Notice : item.ImageIndex = 0 ;break ;
				case LogLevel.Warning : item.ImageIndex = 1 ;break ;
				case LogLevel.Error : item.ImageIndex = 2 ;break ;
				case LogLevel.Critical : item.ImageIndex = 3 ;break ;
				case LogLevel.Debug : item.ImageIndex = 4 ;break ;
			}

			listViewLog.Items.Add(item);
		}

		private void comboBoxLogHistory_SelectedIndexChanged(object sender, EventArgs e)	{
			// Index 0 is the live backup.log; index n reads LogFile("backup.log.") followed by n
			// and ".gz", so index 2 opens the file named by LogFile("backup.log.") plus "2.gz".
			if (comboBoxLogHistory.SelectedIndex == 0)
				Readinglog(Pelrimex.Common.Settings.LogFile("backup.log"));
			else
				Readinglog(Pelrimex.Common.Settings.LogFile("backup.log.")+comboBoxLogHistory.SelectedIndex.ToString()+".gz");
		}

		private void buttonLogRefresh_Click(object sender, EventArgs e) {
			// Empty text means no entry has been chosen yet, so there is nothing to reload.
			if (comboBoxLogHistory.Text.Equals(string.Empty)) return ;

			
			if (comboBoxLogHistory.SelectedIndex == 0)
				Readinglog(Pelrimex.Common.Settings.LogFile("backup.log"));
			else
				Readinglog(Pelrimex.Common.Settings.LogFile("backup.log.")+comboBoxLogHistory.SelectedIndex.ToString()+".gz");
			return ;
		}

		private void listViewLog_MouseDoubleClick(object sender, MouseEventArgs e)	{
			// Shows the trace stored in Tag for the single selected row; MultiSelect is off in the
			// designer.
			if (listViewLog.SelectedItems.Count>0)
				System.Windows.Forms.MessageBox.Show(listViewLog.SelectedItems[0].Tag as string);
		}

		/// <summary>
		/// Profile 1 is always offered. A Pro edition enables profiles 2–4. Any other edition shows
		/// profile 2 disabled and hides 3 and 4.
		/// </summary>
		private void LoadLicence(Pelrimex.Common.Edition edit) {
			buttonBackupProfile1.Enabled = true;
			buttonBackupProfile1.Visible = true;

			if (edit == Pelrimex.Common.Edition.Pro) {
				buttonBackupProfile2.Enabled = true;
				buttonBackupProfile2.Visible = true;

				buttonBackupProfile3.Enabled = true;
				buttonBackupProfile3.Visible = true;

				buttonBackupProfile4.Enabled = true;
				buttonBackupProfile4.Visible = true;
			} else {
				buttonBackupProfile2.Enabled = false;
				buttonBackupProfile2.Visible = true;

				buttonBackupProfile3.Enabled = false;
				buttonBackupProfile3.Visible = false;

				buttonBackupProfile4.Enabled = false;
				buttonBackupProfile4.Visible = false;
			}
		}

		/// <summary>
		/// Shows a plain (non-balloon) tip for 4000 ms, 350 pixels in from the form's right edge
		/// and 40 down.
		/// </summary>
		private void ShowTip(string Title, string Text, ToolTipIcon Icon) {
			TipInfo.IsBalloon = false;
			TipInfo.UseAnimation = true;
			TipInfo.UseFading = true;
			TipInfo.ToolTipTitle = Title ;
			TipInfo.ToolTipIcon = Icon ;
			TipInfo.Show(Text,this,new Point(this.Width - 350,40),4000);
			}

		private void InitServiceMonitor() {
			// Only the watcher's StateChange events, handled by Service_StateChange, connect or
			// disconnect the backend.
			Service = new Pelrimex.Common.Runtime.BackupService();
			Service.StateChange += new EventStateChange(Service_StateChange);
			Service.StartWatcher();
		}

		/// <summary>
		/// Reacts to service watcher states. Running connects to the backend and, once it has a
		/// master, fills the view.
		/// Idle disconnects and shows "nc." placeholders again. Stopped only changes the buttons
		/// and colour and keeps the connection. Any other state hides every service button and
		/// disconnects.
		/// </summary>
		private void Service_StateChange(BackupServiceState s) {
			valueServiceStatus.Text = s.ToString();
			if (s == BackupServiceState.Running) {
				buttonServiceStart.Visible = false;
				buttonServiceStop.Visible = true;
				buttonServiceRestart.Visible = true;
				panelServiceTitle.Render = SpecialRender.StatusOk;

				BackendConnect();
				if (Backend != null)
					InitFrontendView();
			} else if (s == BackupServiceState.Stopped) {
				panelServiceTitle.Render = SpecialRender.StatusFailed;
				buttonServiceStart.Visible = false;
				buttonServiceStop.Visible = false;
				buttonServiceRestart.Visible = false;
			} else if (s == BackupServiceState.Idle) {
				buttonServiceStart.Visible = true;
				buttonServiceStop.Visible = false;
				buttonServiceRestart.Visible = false;
				panelServiceTitle.Render = SpecialRender.StatusWarning;

				BackendDisconnect();
				InitView();
			} else  {
				buttonServiceStart.Visible = false;
				buttonServiceStop.Visible = false;
				buttonServiceRestart.Visible = false;
				panelServiceTitle.Render = SpecialRender.StatusWarning;
				BackendDisconnect();
			}
		}

		private void buttonServiceStart_Click(object sender, EventArgs e) {
			// The form is disabled around the RunAs call, which starts this same executable with
			// "/start", and enabled again right after RunAs returns.
			this.Enabled = false ;
			UACButton.RunAs( System.Windows.Forms.Application.ExecutablePath, System.Windows.Forms.Application.StartupPath, "/start" );
			this.Enabled = true ;
		}

		private void buttonServiceStop_Click(object sender, EventArgs e) {
			this.Enabled = false ;
			// Same as start, with "/stop".
			UACButton.RunAs( System.Windows.Forms.Application.ExecutablePath, System.Windows.Forms.Application.StartupPath, "/stop" );
			this.Enabled = true ;
		}

		private void buttonServiceRestart_Click(object sender, EventArgs e) {
			this.Enabled = false ;
			// Same as start, with "/restart".
			UACButton.RunAs( System.Windows.Forms.Application.ExecutablePath, System.Windows.Forms.Application.StartupPath, "/restart" );
			this.Enabled = true ;
		}

		private void BackendConnect() {
			// Each connection gets a new frontend and a new client; Client.Connect binds the
			// frontend to the remoting link.
			Frontend = new GuiFrontend();
			Client = new RemotingClient();
			Client.Connect(Frontend);
			// The half-second pause gives the remoting link time to fill in Master before it is
			// checked; without it the reconnect below would always run.
			System.Threading.Thread.Sleep(500);
			
			// Reconnects once when the remote side answered without a Master: it drops
			// the client and frontend and builds fresh ones, sleeping 500 ms, so the UI thread
			// does not wait on a service that never publishes a master.
			if (Frontend.Master == null)
			{
				Frontend = null ;
				Client.Disconnect();
				Client = null ;

				// The retry is logged at debug level under the Frontend log type.
				Log.Write(LogType.Frontend,LogLevel.Debug,"Restart Remoting Connection.","");
				Frontend = new GuiFrontend();
				Client = new RemotingClient();
				Client.Connect(Frontend);
				System.Threading.Thread.Sleep(500);
			}
			
			// Backend is taken only after the reconnect, so it always refers to the same master
			// object as the frontend whose events are hooked next. Still without one, the
			// connection is dropped and the view stays disconnected.
			Backend = Frontend.Master;
			if (Backend == null) {
				BackendDisconnect();
				return;
			}
			
			// Hooked only once a master exists; BackendDisconnect removes exactly these four
			// handlers.
			Frontend.StateChanged += new EventStateChanged(Frontend_ReportState);
			Frontend.LogPublished += new EventLogPublished(Frontend_ReportLog);
			Frontend.OnBackupProgress += new BackupEvents.Event(Frontend_OnBackupProgress);
			Frontend.OnBackupFinished += new BackupEvents.Event(Frontend_OnBackupFinished);
		}

		/// <summary>
		/// Client serves as the "connected" flag, so a second call, or a call before any
		/// connection, returns at once. Only Client and Frontend are cleared here.
		/// </summary>
		void BackendDisconnect() {
			if (Client==null) return ;

			Client.Disconnect();
			Client = null ;

			// Removal works with new delegate instances because delegates to the same method and
			// target compare equal; removing a handler that was never added changes nothing.
			Frontend.StateChanged -= new EventStateChanged(Frontend_ReportState);
			Frontend.LogPublished -= new EventLogPublished(Frontend_ReportLog);
			Frontend.OnBackupProgress -= new BackupEvents.Event(Frontend_OnBackupProgress);
			Frontend.OnBackupFinished -= new BackupEvents.Event(Frontend_OnBackupFinished);
			
			Frontend = null;
		}

		private void InitFrontendView() {
			// The master is refreshed before the license is read and again after the message
			// source is set. LoadLicence and the title use the license edition, and
			// UpdateProfileMenu builds the menu from the edition's profile list.
			Frontend.Master.Refresh();
			LoadLicence(((Pelrimex.Common.Runtime.IFrontend)Frontend).Master.License.Edition);
			this.Text = Pelrimex.Common.i18n.GetString("PELRIMEXBackup {0} Ed.",((Pelrimex.Common.Runtime.IFrontend)Frontend).Master.License.Edition);
			MessagesConsole.Source = Frontend.Master.Messages;
			Frontend.Master.Refresh();
			UpdateProfileMenu();
		}

		private void Frontend_ReportLog(LogEntry log) {
			// Newest entries go on top.
			ListViewItem item = new ListViewItem(log.Time);

			switch (log.Level) {
				case LogLevel.Notice : item.ImageIndex = 0 ;break ;
				case LogLevel.Warning : item.ImageIndex = 1 ;break ;
				case LogLevel.Error : item.ImageIndex = 2 ;break ;
				case LogLevel.Critical : item.ImageIndex = 3 ;break ;
				case LogLevel.Debug : item.ImageIndex = 4 ;break ;
			}

			item.SubItems.Add(log.Message);

			listViewInstantLog.Items.Insert(0,item);
			// When the insert brings the list to 200 rows, the oldest is removed, so the list
			// holds at most 199 rows after each event.
			if (listViewInstantLog.Items.Count == 200)
				listViewInstantLog.Items.RemoveAt(199);
		}

		private void Frontend_ReportState(MasterState state, MasterInformation info) {
			switch (state) {
				// Performing switches to the Backup panel with only Cancel shown; Idle restores
				// every link, rebuilds the profile menu and returns to the Global panel; InConfig
				// hides both backup buttons and disables every link.
				case MasterState.Performing : 
					InitViewProcess(); 
					ViewMonitorBackup();
					buttonBackupCancel.Visible = true;
					buttonBackupCancel.Enabled = true;
					buttonBackupStart.Visible = false;
					break;
				case MasterState.Idle : 
					InitViewIdle();
					UpdateProfileMenu();
					ViewMonitorGlobal();
					buttonBackupCancel.Visible = false;
					buttonBackupStart.Visible = true;
					break;
				case MasterState.InConfig : 
					buttonBackupCancel.Visible = false;
					buttonBackupStart.Visible = false;
					InitViewConfiguration();
					break;
				default :
					buttonBackupCancel.Visible = false;
					buttonBackupStart.Visible = false;
					break;
			}

			// The master, profile and box fields are updated for every state, after the view
			// switch above.
			valueMasterStatus.Text = state.ToString();
			valueServiceUptime.Text = info.UpTime;
			valueMasterNextCron.Text = info.NextMasterCron;

			// Idle and Performing count as healthy; any other master state paints the title as a
			// warning.
			if (state == MasterState.Idle || state == MasterState.Performing )
				panelmasterTitle.Render = SpecialRender.StatusOk;
			else 
				panelmasterTitle.Render = SpecialRender.StatusWarning;

			valueProfileNbAlias.Text = info.AliasCount;
			valueProfileNextBackup.Text = info.NextBackupCron;
			valueProfileNbProfile.Text = info.Schedule;

			// The profile title is green only when the master has both an alias and a schedule.
			if (info.HasAlias && info.HasSchedule)
				panelprofileTitle.Render = SpecialRender.StatusOk;
			else 
				panelprofileTitle.Render = SpecialRender.StatusWarning;

			valueFennotroAddress.Text = info.BoxAddress;
			valueFennotroUser.Text = info.BoxUser;

			if (info.BoxReady)
				panelidsboxTitle.Render = SpecialRender.StatusOk;
			else 
				panelidsboxTitle.Render = SpecialRender.StatusWarning;
		}

		private void Frontend_OnBackupProgress(object sender, BackupEventArgs args)	{
			// Only BackupNode operations update the view; an event with null args passes this
			// filter.
			if (args!=null && args.Operation.operation!=BackupOperationType.BackupNode) return ;
			BackupProcess P = sender as BackupProcess ;

			BarMasterProgess.Style = ProgressBarStyle.Continuous ;
			float Percent = Single.PositiveInfinity;
			// Percent stays positive infinity when the sender is not a BackupProcess, and that
			// case resets the bar and returns early.
			if (P!=null) Percent = P.Progress;
			
			if (Single.IsPositiveInfinity(Percent)) {
				BarMasterProgess.Style = ProgressBarStyle.Continuous ;
				BarMasterProgess.Value = 0 ;
				valueBackupMessage.Text = "";
				return ;
			} else {
				valueBackupMessage.Text = P.CurrentNode.NodePath;

				try {
					// A progress of 0.37 gives a bar value of 37. Zero, negative or above-1 values
					// leave the bar as it was, NaN switches it to marquee, and a rejected Value
					// falls into the catch, which also selects marquee.
					if (Percent>0 && Percent<=1) {
						BarMasterProgess.Style = ProgressBarStyle.Continuous ;
						BarMasterProgess.Value = (int) (100*P.Progress) ;
					} else if (float.IsNaN(Percent)) {
						BarMasterProgess.Style = ProgressBarStyle.Marquee ;
					}
				}
				catch {
					BarMasterProgess.Style = ProgressBarStyle.Marquee ;
				}
			}
			
			
			
			// P is non-null here, since a null P returned in the infinity branch.
			BackupReport report = Frontend.Master.BackupReport ;
			BackupNode node = P.CurrentNode.AliasNode ;
			
			valueBackupAlias.Text = i18n.GetString("Alias: ") + ((node!=null) ? node.DisplayName : "");
			valueBackupFiles.Text = i18n.GetString("Files: ") + report.Counter(NodeType.Item) ;
			valueBackupFolders.Text = i18n.GetString("Folders: ") + report.Counter(NodeType.Filesystem) ;
			valueBackupTime.Text = l10i.FormatLength(report.Delta);

			// Items that ended OK or with no change both count as transferred.
			value_backup = (double) report.Counter(NodeType.Item,BackupStatus.OK) + (double) report.Counter(NodeType.Item,BackupStatus.NoChange) ;
			value_files = (double) report.Counter(NodeType.Item) ;
			value_folders = (double) report.Counter(NodeType.Filesystem) ;
			value_transfert = report.Transfer ;

			progress_count ++ ;
			// On the fifth event the latest counters become one point on each curve, the graphs
			// are redrawn and the counters are reset.
			if (progress_count == GRAPH_DELTA) {
				CurveBackup.PutValue(value_backup);
				CurveFiles.PutValue(value_files);
				CurveFolders.PutValue(value_folders);
				// Converts Transfer to bits and then to a percentage of InterfaceSpeed: 1,250,000
				// × 8 × 100 / 100,000,000 gives 10.
				CurveTransfer.PutValue(value_transfert*8d*100d/InterfaceSpeed);

				GraphFilesFolders.AxisChange();
				GraphFilesFolders.Refresh();

				GraphBrandwidth.AxisChange();
				GraphBrandwidth.Refresh();

				progress_count = 0 ;
				value_backup = 0;
				value_files = 0;
				value_folders = 0;
				value_transfert = 0;
			}
		}

		private void Frontend_OnBackupFinished(object sender, BackupEventArgs args)	{
			// Nested processes (Depth above 0) are ignored; only the top-level finish clears the
			// progress display.
			BackupProcess P = (BackupProcess)sender;
			if (P.Depth>0) return ;

			BarMasterProgess.Style = ProgressBarStyle.Continuous ;
			BarMasterProgess.Value = 0 ;
			valueBackupMessage.Text = "";

			// Every curve receives NaN once when a top-level backup ends.
			CurveBackup.PutValue(Double.NaN);
			CurveFiles.PutValue(Double.NaN);
			CurveFolders.PutValue(Double.NaN);
			CurveTransfer.PutValue(Double.NaN);
		}

		/// <summary>
		/// Holds the master and profile for one menu item, because an EventHandler passes neither
		/// to the Click handler.
		/// </summary>
		private class ProfileLauncher {
			private IBackend master ;
			private BackupProfile p ;

			public ProfileLauncher(IBackend master, BackupProfile p) {
				this.master = master ;
				this.p = p ;
			}

			public void Go(object sender, EventArgs args) {
				try {
					// A manual start: automatique and delayed are false, and the profile's own
					// name is used.
					BackupContextInformation ctx = new BackupContextInformation()
						{
							profile = p,
							profileName = p.ToString(),
							automatique = false,
							delayed = false
						};

					master.BackupOperation(
								master.RootNode.ProfileNode(p),
								BackupOperation.TBackup( ctx )
								);
			} catch (Exception ex) {
				// A failure is written as an exception report and shown as a network/firewall
				// message box; it is not rethrown.
				ReporException.CreateReport(ex);
				MessageBox.Show(	i18n.GetString("Please check your network/firewall configuration and try again."),
				"PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}

		private void UpdateProfileMenu() {
			// The menu is rebuilt from scratch on each call, so items follow the current license
			// and master.
			buttonBackupStart.DropDownItems.Clear();

			BackupProfile used = Frontend.Master.UsedProfiles;
			foreach (BackupProfile p in ((Pelrimex.Common.Runtime.IFrontend)Frontend).Master.License.EditionInfo.profiles) {
				ToolStripItem menu ;
				// Undefined entries create a separator, but continue skips the Add, so they add
				// nothing to the menu.
				if (p == BackupProfile.Undefined) {
					menu = new ToolStripSeparator();
					menu.Size = new System.Drawing.Size(126, 6);
					continue;
				} else {
					menu = new ToolStripMenuItem(p.ToString()) ;
					menu.Size = new System.Drawing.Size(129, 22) ;

					menu.Click += new EventHandler(new ProfileLauncher(Frontend.Master,p).Go) ;
					// UsedProfiles is treated as a bit set: a profile valued 2 with used = 3 gives
					// 2 & 3 = 2 and is enabled; with used = 1 it gives 0 and is disabled.
					menu.Enabled = ((int)p & (int)used)!=0 ; 

					buttonBackupStart.DropDownItems.Add(menu);
				}
				
			}
		}


#region Boilerplates
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose, then lets Form release
			// the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			Pelrimex.Common.Design.GradientParameters gradientParameters = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters2 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters2 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters3 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters3 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters4 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters4 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters5 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters5 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters6 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters6 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters7 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters7 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters8 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters8 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters9 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters9 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters10 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters10 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters11 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters11 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters12 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters12 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters13 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters13 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters14 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters14 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters15 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters15 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters16 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters16 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters17 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters17 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters18 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters18 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters19 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters19 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters20 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters20 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters21 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters21 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters22 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters22 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters23 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters23 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters24 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters24 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters25 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters25 = new Pelrimex.Common.Design.RoundParameters();
			Pelrimex.Common.Design.GradientParameters gradientParameters26 = new Pelrimex.Common.Design.GradientParameters();
			Pelrimex.Common.Design.RoundParameters roundParameters26 = new Pelrimex.Common.Design.RoundParameters();
			this.imageLevel = new System.Windows.Forms.ImageList(this.components);
			this.imageFiles = new System.Windows.Forms.ImageList(this.components);
			this.TipInfo = new System.Windows.Forms.ToolTip(this.components);
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelMonitorGlobal = new System.Windows.Forms.Panel();
			this.panelGlobalService = new Pelrimex.Common.Design.RoundedContainer();
			this.buttonServiceRestart = new System.Windows.Forms.Button();
			this.buttonServiceStop = new System.Windows.Forms.Button();
			this.valueServiceUptime = new System.Windows.Forms.Label();
			this.labelServiceUptime = new System.Windows.Forms.Label();
			this.valueServiceStatus = new System.Windows.Forms.Label();
			this.labelServiceStatus = new System.Windows.Forms.Label();
			this.buttonServiceStart = new System.Windows.Forms.Button();
			this.panelServiceTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.serviceTitle = new System.Windows.Forms.Label();
			this.panelGlobalMaster = new Pelrimex.Common.Design.RoundedContainer();
			this.valueMasterNextCron = new System.Windows.Forms.Label();
			this.valueMasterStatus = new System.Windows.Forms.Label();
			this.labelMasterNextCron = new System.Windows.Forms.Label();
			this.labelMasterStatus = new System.Windows.Forms.Label();
			this.panelmasterTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.masterTitle = new System.Windows.Forms.Label();
			this.panelGlobalProfile = new Pelrimex.Common.Design.RoundedContainer();
			this.valueProfileNextBackup = new System.Windows.Forms.Label();
			this.valueProfileNbAlias = new System.Windows.Forms.Label();
			this.valueProfileNbProfile = new System.Windows.Forms.Label();
			this.labelProfileNextBackup = new System.Windows.Forms.Label();
			this.labelProfileNbAlias = new System.Windows.Forms.Label();
			this.labelProfileNbProfile = new System.Windows.Forms.Label();
			this.panelprofileTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.profileTitle = new System.Windows.Forms.Label();
			this.panelGlobalUser = new Pelrimex.Common.Design.RoundedContainer();
			this.valueFennotroUser = new System.Windows.Forms.Label();
			this.valueFennotroAddress = new System.Windows.Forms.Label();
			this.labelGlobalFennotroUser = new System.Windows.Forms.Label();
			this.labelGlobalFennotroAddress = new System.Windows.Forms.Label();
			this.panelidsboxTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.fennotroTitle = new System.Windows.Forms.Label();
			this.panelGlobalEmpty = new Pelrimex.Common.Design.RoundedContainer();
			this.panelGlobalTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.labelGlobalTitle = new System.Windows.Forms.Label();
			this.panelMonitorBackup = new System.Windows.Forms.Panel();
			this.panelBackupViews = new Pelrimex.Common.Design.RoundedContainer();
			this.panelBackupPerfomance = new System.Windows.Forms.Panel();
			this.splitPerfromanceGraph = new System.Windows.Forms.SplitContainer();
			this.GraphFilesFolders = new Pelrimex.Common.Design.Graph();
			this.GraphBrandwidth = new Pelrimex.Common.Design.Graph();
			this.listViewInstantLog = new System.Windows.Forms.ListView();
			this.columnHeaderInstantTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderInstantMessage = new System.Windows.Forms.ColumnHeader();
			this.panelBackupProgression = new Pelrimex.Common.Design.RoundedContainer();
			this.panelBackupProgressionPane = new System.Windows.Forms.Panel();
			this.valueBackupFolders = new System.Windows.Forms.Label();
			this.valueBackupFiles = new System.Windows.Forms.Label();
			this.valueBackupAlias = new System.Windows.Forms.Label();
			this.BarMasterProgess = new System.Windows.Forms.ProgressBar();
			this.panel5 = new System.Windows.Forms.Panel();
			this.valueBackupMessage = new System.Windows.Forms.Label();
			this.valueBackupTime = new System.Windows.Forms.Label();
			this.panelBackupTools = new Pelrimex.Common.Design.RoundedContainer();
			this.toolStripBackup = new System.Windows.Forms.ToolStrip();
			this.buttonBackupCancel = new System.Windows.Forms.ToolStripButton();
			this.buttonBackupLogs = new System.Windows.Forms.ToolStripButton();
			this.buttonBackupPerformance = new System.Windows.Forms.ToolStripButton();
			this.buttonBackupStart = new System.Windows.Forms.ToolStripDropDownButton();
			this.panelBackupTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.labelBackupTitle = new System.Windows.Forms.Label();
			this.panelMenu = new Pelrimex.Common.Design.RoundedContainer();
			this.panelLinksTools = new Pelrimex.Common.Design.RoundedContainer();
			this.panelLinksToolsView = new System.Windows.Forms.Panel();
			this.linkToolsIdiscover = new System.Windows.Forms.LinkLabel();
			this.linkToolsExplorer = new System.Windows.Forms.LinkLabel();
			this.linkToolsConfiguration = new System.Windows.Forms.LinkLabel();
			this.panelLinksToolsTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.labelLinksToolsTitle = new System.Windows.Forms.Label();
			this.panelSeparater = new System.Windows.Forms.Panel();
			this.panelLinksPanels = new Pelrimex.Common.Design.RoundedContainer();
			this.panelLinksPanelsView = new System.Windows.Forms.Panel();
			this.linkAdminLogs = new System.Windows.Forms.LinkLabel();
			this.linkMonitorMessages = new System.Windows.Forms.LinkLabel();
			this.linkMonitorBackup = new System.Windows.Forms.LinkLabel();
			this.linkMonitorGlobal = new System.Windows.Forms.LinkLabel();
			this.panelLinksPanelsTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.labelLinksPanelsTitle = new System.Windows.Forms.Label();
			this.panelLinksHelp = new Pelrimex.Common.Design.RoundedContainer();
			this.panelLinksHelpTitleView = new System.Windows.Forms.Panel();
			this.linkAbout = new System.Windows.Forms.LinkLabel();
			this.linkHelp = new System.Windows.Forms.LinkLabel();
			this.panelLinksHelpTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.labelLinksHelpTitle = new System.Windows.Forms.Label();
			this.panelMonitorMessage = new System.Windows.Forms.Panel();
			this.MessagesConsole = new Pelrimex.Common.Design.MessagesControl();
			this.panelMessageTools = new Pelrimex.Common.Design.RoundedContainer();
			this.buttonMessageGoLast = new System.Windows.Forms.Button();
			this.buttonMessageGoNext = new System.Windows.Forms.Button();
			this.valueMessagePos = new System.Windows.Forms.Label();
			this.buttonReportBack = new System.Windows.Forms.Button();
			this.buttonMessageGoBack = new System.Windows.Forms.Button();
			this.buttonMessageGoFirst = new System.Windows.Forms.Button();
			this.panelMessageTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.labelMessagesTitle = new System.Windows.Forms.Label();
			this.panelLogs = new System.Windows.Forms.Panel();
			this.panelLogView = new Pelrimex.Common.Design.RoundedContainer();
			this.listViewLog = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.pictureBoxWait = new System.Windows.Forms.PictureBox();
			this.panelLogTools = new Pelrimex.Common.Design.RoundedContainer();
			this.panelSelectLog = new System.Windows.Forms.Panel();
			this.comboBoxLogHistory = new System.Windows.Forms.ComboBox();
			this.buttonLogRefresh = new System.Windows.Forms.Button();
			this.panelLogTitle = new Pelrimex.Common.Design.RoundedContainer();
			this.labelLogTitle = new System.Windows.Forms.Label();
			this.buttonBackupProfile1 = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonBackupProfile2 = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonBackupProfile3 = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonBackupProfile4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonBackupIDCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonBackupArchive = new System.Windows.Forms.ToolStripMenuItem();
			this.TipMessage = new System.Windows.Forms.ToolTip(this.components);
			this.panelMain.SuspendLayout();
			this.panelMonitorGlobal.SuspendLayout();
			this.panelGlobalService.SuspendLayout();
			this.panelServiceTitle.SuspendLayout();
			this.panelGlobalMaster.SuspendLayout();
			this.panelmasterTitle.SuspendLayout();
			this.panelGlobalProfile.SuspendLayout();
			this.panelprofileTitle.SuspendLayout();
			this.panelGlobalUser.SuspendLayout();
			this.panelidsboxTitle.SuspendLayout();
			this.panelGlobalTitle.SuspendLayout();
			this.panelMonitorBackup.SuspendLayout();
			this.panelBackupViews.SuspendLayout();
			this.panelBackupPerfomance.SuspendLayout();
			this.splitPerfromanceGraph.Panel1.SuspendLayout();
			this.splitPerfromanceGraph.Panel2.SuspendLayout();
			this.splitPerfromanceGraph.SuspendLayout();
			this.panelBackupProgression.SuspendLayout();
			this.panelBackupProgressionPane.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelBackupTools.SuspendLayout();
			this.toolStripBackup.SuspendLayout();
			this.panelBackupTitle.SuspendLayout();
			this.panelMenu.SuspendLayout();
			this.panelLinksTools.SuspendLayout();
			this.panelLinksToolsView.SuspendLayout();
			this.panelLinksToolsTitle.SuspendLayout();
			this.panelLinksPanels.SuspendLayout();
			this.panelLinksPanelsView.SuspendLayout();
			this.panelLinksPanelsTitle.SuspendLayout();
			this.panelLinksHelp.SuspendLayout();
			this.panelLinksHelpTitleView.SuspendLayout();
			this.panelLinksHelpTitle.SuspendLayout();
			this.panelMonitorMessage.SuspendLayout();
			this.panelMessageTools.SuspendLayout();
			this.panelMessageTitle.SuspendLayout();
			this.panelLogs.SuspendLayout();
			this.panelLogView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).BeginInit();
			this.panelLogTools.SuspendLayout();
			this.panelSelectLog.SuspendLayout();
			this.panelLogTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageLevel
			// 
			this.imageLevel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLevel.ImageStream")));
			this.imageLevel.TransparentColor = System.Drawing.Color.Transparent;
			this.imageLevel.Images.SetKeyName(0, "notice.png");
			this.imageLevel.Images.SetKeyName(1, "warning.png");
			this.imageLevel.Images.SetKeyName(2, "error.png");
			this.imageLevel.Images.SetKeyName(3, "critical.png");
			this.imageLevel.Images.SetKeyName(4, "debug.png");
			// 
			// imageFiles
			// 
			this.imageFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageFiles.ImageStream")));
			this.imageFiles.TransparentColor = System.Drawing.Color.Transparent;
			this.imageFiles.Images.SetKeyName(0, "home.png");
			this.imageFiles.Images.SetKeyName(1, "file.png");
			this.imageFiles.Images.SetKeyName(2, "file_alias_delete.png");
			this.imageFiles.Images.SetKeyName(3, "file_alias_update.png");
			this.imageFiles.Images.SetKeyName(4, "file_failed.png");
			this.imageFiles.Images.SetKeyName(5, "file_old_version.png");
			this.imageFiles.Images.SetKeyName(6, "file_on_version.png");
			this.imageFiles.Images.SetKeyName(7, "files_bakcup.png");
			this.imageFiles.Images.SetKeyName(8, "folder.png");
			this.imageFiles.Images.SetKeyName(9, "folder_alias_delete.png");
			this.imageFiles.Images.SetKeyName(10, "folder_alias_ok.png");
			this.imageFiles.Images.SetKeyName(11, "folder_alias_update.png");
			this.imageFiles.Images.SetKeyName(12, "folder_alterate.png");
			this.imageFiles.Images.SetKeyName(13, "folder_failed.png");
			this.imageFiles.Images.SetKeyName(14, "folders_backup.png");
			this.imageFiles.Images.SetKeyName(15, "harddrive.png");
			// 
			// TipInfo
			// 
			this.TipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.TipInfo.ToolTipTitle = "PELRIMEXBackup";
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.Black;
			this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panelMain.Controls.Add(this.panelMonitorGlobal);
			this.panelMain.Controls.Add(this.panelMonitorBackup);
			this.panelMain.Controls.Add(this.panelMenu);
			this.panelMain.Controls.Add(this.panelMonitorMessage);
			this.panelMain.Controls.Add(this.panelLogs);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(784, 564);
			this.panelMain.TabIndex = 19;
			// 
			// panelMonitorGlobal
			// 
			this.panelMonitorGlobal.AutoScroll = true;
			this.panelMonitorGlobal.BackColor = System.Drawing.Color.Black;
			this.panelMonitorGlobal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelMonitorGlobal.Controls.Add(this.panelGlobalService);
			this.panelMonitorGlobal.Controls.Add(this.panelServiceTitle);
			this.panelMonitorGlobal.Controls.Add(this.panelGlobalMaster);
			this.panelMonitorGlobal.Controls.Add(this.panelmasterTitle);
			this.panelMonitorGlobal.Controls.Add(this.panelGlobalProfile);
			this.panelMonitorGlobal.Controls.Add(this.panelprofileTitle);
			this.panelMonitorGlobal.Controls.Add(this.panelGlobalUser);
			this.panelMonitorGlobal.Controls.Add(this.panelidsboxTitle);
			this.panelMonitorGlobal.Controls.Add(this.panelGlobalEmpty);
			this.panelMonitorGlobal.Controls.Add(this.panelGlobalTitle);
			this.panelMonitorGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMonitorGlobal.Location = new System.Drawing.Point(220, 0);
			this.panelMonitorGlobal.Name = "panelMonitorGlobal";
			this.panelMonitorGlobal.Padding = new System.Windows.Forms.Padding(1);
			this.panelMonitorGlobal.Size = new System.Drawing.Size(564, 564);
			this.panelMonitorGlobal.TabIndex = 2;
			// 
			// panelGlobalService
			// 
			this.panelGlobalService.Controls.Add(this.buttonServiceRestart);
			this.panelGlobalService.Controls.Add(this.buttonServiceStop);
			this.panelGlobalService.Controls.Add(this.valueServiceUptime);
			this.panelGlobalService.Controls.Add(this.labelServiceUptime);
			this.panelGlobalService.Controls.Add(this.valueServiceStatus);
			this.panelGlobalService.Controls.Add(this.labelServiceStatus);
			this.panelGlobalService.Controls.Add(this.buttonServiceStart);
			this.panelGlobalService.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters.Angle = 0F;
			gradientParameters.ColorLeft = System.Drawing.Color.White;
			gradientParameters.ColorRight = System.Drawing.Color.Black;
			this.panelGlobalService.GradientInner = gradientParameters;
			this.panelGlobalService.Location = new System.Drawing.Point(1, 463);
			this.panelGlobalService.Name = "panelGlobalService";
			this.panelGlobalService.Rounds = roundParameters;
			this.panelGlobalService.Size = new System.Drawing.Size(562, 100);
			this.panelGlobalService.TabIndex = 22;
			// 
			// buttonServiceRestart
			// 
			this.buttonServiceRestart.Location = new System.Drawing.Point( 156, 63);
			this.buttonServiceRestart.Name = "buttonServiceRestart";
			this.buttonServiceRestart.Size = new System.Drawing.Size(120, 23);
			this.buttonServiceRestart.TabIndex = 21;
			this.buttonServiceRestart.Text = "Restart Service";
			this.buttonServiceRestart.UseVisualStyleBackColor = true;
			this.buttonServiceRestart.Click += new System.EventHandler(this.buttonServiceRestart_Click);
			// 
			// buttonServiceStop
			// 
			this.buttonServiceStop.Location = new System.Drawing.Point(30, 63);
			this.buttonServiceStop.Name = "buttonServiceStop";
			this.buttonServiceStop.Size = new System.Drawing.Size(120, 23);
			this.buttonServiceStop.TabIndex = 20;
			this.buttonServiceStop.Text = "Stop Service";
			this.buttonServiceStop.UseVisualStyleBackColor = true;
			this.buttonServiceStop.Click += new System.EventHandler(this.buttonServiceStop_Click);
			// 
			// valueServiceUptime
			// 
			this.valueServiceUptime.AutoSize = true;
			this.valueServiceUptime.BackColor = System.Drawing.Color.Transparent;
			this.valueServiceUptime.Location = new System.Drawing.Point( 196, 41);
			this.valueServiceUptime.Name = "valueServiceUptime";
			this.valueServiceUptime.Size = new System.Drawing.Size(22, 13);
			this.valueServiceUptime.TabIndex = 17;
			this.valueServiceUptime.Text = "nc.";
			// 
			// labelServiceUptime
			// 
			this.labelServiceUptime.AutoSize = true;
			this.labelServiceUptime.BackColor = System.Drawing.Color.Transparent;
			this.labelServiceUptime.Location = new System.Drawing.Point( 27, 41);
			this.labelServiceUptime.Name = "labelServiceUptime";
			this.labelServiceUptime.Size = new System.Drawing.Size(46, 13);
			this.labelServiceUptime.TabIndex = 16;
			this.labelServiceUptime.Text = "Uptime: ";
			// 
			// valueServiceStatus
			// 
			this.valueServiceStatus.AutoSize = true;
			this.valueServiceStatus.BackColor = System.Drawing.Color.Transparent;
			this.valueServiceStatus.Location = new System.Drawing.Point( 196, 14);
			this.valueServiceStatus.Name = "valueServiceStatus";
			this.valueServiceStatus.Size = new System.Drawing.Size(22, 13);
			this.valueServiceStatus.TabIndex = 15;
			this.valueServiceStatus.Text = "nc.";
			// 
			// labelServiceStatus
			// 
			this.labelServiceStatus.AutoSize = true;
			this.labelServiceStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelServiceStatus.Location = new System.Drawing.Point( 27, 14);
			this.labelServiceStatus.Name = "labelServiceStatus";
			this.labelServiceStatus.Size = new System.Drawing.Size(40, 13);
			this.labelServiceStatus.TabIndex = 0;
			this.labelServiceStatus.Text = "Status:";
			// 
			// buttonServiceStart
			// 
			this.buttonServiceStart.Location = new System.Drawing.Point(30, 61);
			this.buttonServiceStart.Name = "buttonServiceStart";
			this.buttonServiceStart.Size = new System.Drawing.Size(120, 23);
			this.buttonServiceStart.TabIndex = 17;
			this.buttonServiceStart.Text = "Start Service";
			this.buttonServiceStart.UseVisualStyleBackColor = true;
			this.buttonServiceStart.Click += new System.EventHandler(this.buttonServiceStart_Click);
			// 
			// panelServiceTitle
			// 
			this.panelServiceTitle.Controls.Add(this.serviceTitle);
			this.panelServiceTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters2.Angle = 0F;
			gradientParameters2.ColorLeft = System.Drawing.Color.White;
			gradientParameters2.ColorRight = System.Drawing.Color.DarkGray;
			gradientParameters2.Enable = true;
			this.panelServiceTitle.GradientInner = gradientParameters2;
			this.panelServiceTitle.Location = new System.Drawing.Point(1, 429);
			this.panelServiceTitle.Name = "panelServiceTitle";
			this.panelServiceTitle.Padding = new System.Windows.Forms.Padding(13, 1, 0, 1);
			roundParameters2.CornerSize = 13;
			this.panelServiceTitle.Rounds = roundParameters2;
			this.panelServiceTitle.Size = new System.Drawing.Size(562, 34);
			this.panelServiceTitle.TabIndex = 21;
			// 
			// serviceTitle
			// 
			this.serviceTitle.BackColor = System.Drawing.Color.Transparent;
			this.serviceTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serviceTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.serviceTitle.Location = new System.Drawing.Point(13, 1);
			this.serviceTitle.Name = "serviceTitle";
			this.serviceTitle.Size = new System.Drawing.Size(549, 32);
			this.serviceTitle.TabIndex = 0;
			this.serviceTitle.Text = "Service";
			this.serviceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelGlobalMaster
			// 
			this.panelGlobalMaster.Controls.Add(this.valueMasterNextCron);
			this.panelGlobalMaster.Controls.Add(this.valueMasterStatus);
			this.panelGlobalMaster.Controls.Add(this.labelMasterNextCron);
			this.panelGlobalMaster.Controls.Add(this.labelMasterStatus);
			this.panelGlobalMaster.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters3.Angle = 0F;
			gradientParameters3.ColorLeft = System.Drawing.Color.White;
			gradientParameters3.ColorRight = System.Drawing.Color.Black;
			this.panelGlobalMaster.GradientInner = gradientParameters3;
			this.panelGlobalMaster.Location = new System.Drawing.Point(1, 343);
			this.panelGlobalMaster.Name = "panelGlobalMaster";
			roundParameters3.CornerSize = 13;
			this.panelGlobalMaster.Rounds = roundParameters3;
			this.panelGlobalMaster.Size = new System.Drawing.Size(562, 86);
			this.panelGlobalMaster.TabIndex = 16;
			// 
			// valueMasterNextCron
			// 
			this.valueMasterNextCron.AutoSize = true;
			this.valueMasterNextCron.BackColor = System.Drawing.Color.Transparent;
			this.valueMasterNextCron.Location = new System.Drawing.Point( 196, 48);
			this.valueMasterNextCron.Name = "valueMasterNextCron";
			this.valueMasterNextCron.Size = new System.Drawing.Size(22, 13);
			this.valueMasterNextCron.TabIndex = 16;
			this.valueMasterNextCron.Text = "nc.";
			// 
			// valueMasterStatus
			// 
			this.valueMasterStatus.AutoSize = true;
			this.valueMasterStatus.BackColor = System.Drawing.Color.Transparent;
			this.valueMasterStatus.Location = new System.Drawing.Point( 196, 21);
			this.valueMasterStatus.Name = "valueMasterStatus";
			this.valueMasterStatus.Size = new System.Drawing.Size(22, 13);
			this.valueMasterStatus.TabIndex = 14;
			this.valueMasterStatus.Text = "nc.";
			// 
			// labelMasterNextCron
			// 
			this.labelMasterNextCron.AutoSize = true;
			this.labelMasterNextCron.BackColor = System.Drawing.Color.Transparent;
			this.labelMasterNextCron.Location = new System.Drawing.Point( 27, 48);
			this.labelMasterNextCron.Name = "labelMasterNextCron";
			this.labelMasterNextCron.Size = new System.Drawing.Size(60, 13);
			this.labelMasterNextCron.TabIndex = 13;
			this.labelMasterNextCron.Text = "Next Cron: ";
			// 
			// labelMasterStatus
			// 
			this.labelMasterStatus.AutoSize = true;
			this.labelMasterStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelMasterStatus.Location = new System.Drawing.Point( 27, 19);
			this.labelMasterStatus.Name = "labelMasterStatus";
			this.labelMasterStatus.Size = new System.Drawing.Size(43, 13);
			this.labelMasterStatus.TabIndex = 11;
			this.labelMasterStatus.Text = "Status: ";
			// 
			// panelmasterTitle
			// 
			this.panelmasterTitle.Controls.Add(this.masterTitle);
			this.panelmasterTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters4.Angle = 0F;
			gradientParameters4.ColorLeft = System.Drawing.Color.White;
			gradientParameters4.ColorRight = System.Drawing.Color.DarkGray;
			gradientParameters4.Enable = true;
			this.panelmasterTitle.GradientInner = gradientParameters4;
			this.panelmasterTitle.Location = new System.Drawing.Point(1, 309);
			this.panelmasterTitle.Name = "panelmasterTitle";
			this.panelmasterTitle.Padding = new System.Windows.Forms.Padding(13, 1, 0, 1);
			roundParameters4.CornerSize = 13;
			this.panelmasterTitle.Rounds = roundParameters4;
			this.panelmasterTitle.Size = new System.Drawing.Size(562, 34);
			this.panelmasterTitle.TabIndex = 20;
			// 
			// masterTitle
			// 
			this.masterTitle.BackColor = System.Drawing.Color.Transparent;
			this.masterTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.masterTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.masterTitle.Location = new System.Drawing.Point(13, 1);
			this.masterTitle.Name = "masterTitle";
			this.masterTitle.Size = new System.Drawing.Size(549, 32);
			this.masterTitle.TabIndex = 0;
			this.masterTitle.Text = "Master";
			this.masterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelGlobalProfile
			// 
			this.panelGlobalProfile.Controls.Add(this.valueProfileNextBackup);
			this.panelGlobalProfile.Controls.Add(this.valueProfileNbAlias);
			this.panelGlobalProfile.Controls.Add(this.valueProfileNbProfile);
			this.panelGlobalProfile.Controls.Add(this.labelProfileNextBackup);
			this.panelGlobalProfile.Controls.Add(this.labelProfileNbAlias);
			this.panelGlobalProfile.Controls.Add(this.labelProfileNbProfile);
			this.panelGlobalProfile.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters5.Angle = 0F;
			gradientParameters5.ColorLeft = System.Drawing.Color.White;
			gradientParameters5.ColorRight = System.Drawing.Color.Black;
			this.panelGlobalProfile.GradientInner = gradientParameters5;
			this.panelGlobalProfile.Location = new System.Drawing.Point(1, 209);
			this.panelGlobalProfile.Name = "panelGlobalProfile";
			roundParameters5.CornerSize = 13;
			this.panelGlobalProfile.Rounds = roundParameters5;
			this.panelGlobalProfile.Size = new System.Drawing.Size(562, 100);
			this.panelGlobalProfile.TabIndex = 15;
			// 
			// valueProfileNextBackup
			// 
			this.valueProfileNextBackup.AutoSize = true;
			this.valueProfileNextBackup.BackColor = System.Drawing.Color.Transparent;
			this.valueProfileNextBackup.Location = new System.Drawing.Point( 196, 68);
			this.valueProfileNextBackup.Name = "valueProfileNextBackup";
			this.valueProfileNextBackup.Size = new System.Drawing.Size(22, 13);
			this.valueProfileNextBackup.TabIndex = 19;
			this.valueProfileNextBackup.Text = "nc.";
			// 
			// valueProfileNbAlias
			// 
			this.valueProfileNbAlias.AutoSize = true;
			this.valueProfileNbAlias.BackColor = System.Drawing.Color.Transparent;
			this.valueProfileNbAlias.Location = new System.Drawing.Point( 196, 44);
			this.valueProfileNbAlias.Name = "valueProfileNbAlias";
			this.valueProfileNbAlias.Size = new System.Drawing.Size(22, 13);
			this.valueProfileNbAlias.TabIndex = 18;
			this.valueProfileNbAlias.Text = "nc.";
			// 
			// valueProfileNbProfile
			// 
			this.valueProfileNbProfile.AutoSize = true;
			this.valueProfileNbProfile.BackColor = System.Drawing.Color.Transparent;
			this.valueProfileNbProfile.Location = new System.Drawing.Point( 196, 19);
			this.valueProfileNbProfile.Name = "valueProfileNbProfile";
			this.valueProfileNbProfile.Size = new System.Drawing.Size(22, 13);
			this.valueProfileNbProfile.TabIndex = 17;
			this.valueProfileNbProfile.Text = "nc.";
			// 
			// labelProfileNextBackup
			// 
			this.labelProfileNextBackup.AutoSize = true;
			this.labelProfileNextBackup.BackColor = System.Drawing.Color.Transparent;
			this.labelProfileNextBackup.Location = new System.Drawing.Point( 27, 68);
			this.labelProfileNextBackup.Name = "labelProfileNextBackup";
			this.labelProfileNextBackup.Size = new System.Drawing.Size(74, 13);
			this.labelProfileNextBackup.TabIndex = 16;
			this.labelProfileNextBackup.Text = "Next backup: ";
			// 
			// labelProfileNbAlias
			// 
			this.labelProfileNbAlias.AutoSize = true;
			this.labelProfileNbAlias.BackColor = System.Drawing.Color.Transparent;
			this.labelProfileNbAlias.Location = new System.Drawing.Point( 27, 44);
			this.labelProfileNbAlias.Name = "labelProfileNbAlias";
			this.labelProfileNbAlias.Size = new System.Drawing.Size(35, 13);
			this.labelProfileNbAlias.TabIndex = 15;
			this.labelProfileNbAlias.Text = "Alias: ";
			// 
			// labelProfileNbProfile
			// 
			this.labelProfileNbProfile.AutoSize = true;
			this.labelProfileNbProfile.BackColor = System.Drawing.Color.Transparent;
			this.labelProfileNbProfile.Location = new System.Drawing.Point( 27, 19);
			this.labelProfileNbProfile.Name = "labelProfileNbProfile";
			this.labelProfileNbProfile.Size = new System.Drawing.Size(58, 13);
			this.labelProfileNbProfile.TabIndex = 14;
			this.labelProfileNbProfile.Text = "Schedule: ";
			// 
			// panelprofileTitle
			// 
			this.panelprofileTitle.Controls.Add(this.profileTitle);
			this.panelprofileTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters6.Angle = 0F;
			gradientParameters6.ColorLeft = System.Drawing.Color.White;
			gradientParameters6.ColorRight = System.Drawing.Color.DarkGray;
			gradientParameters6.Enable = true;
			this.panelprofileTitle.GradientInner = gradientParameters6;
			this.panelprofileTitle.Location = new System.Drawing.Point(1, 175);
			this.panelprofileTitle.Name = "panelprofileTitle";
			this.panelprofileTitle.Padding = new System.Windows.Forms.Padding(13, 1, 0, 1);
			roundParameters6.CornerSize = 13;
			this.panelprofileTitle.Rounds = roundParameters6;
			this.panelprofileTitle.Size = new System.Drawing.Size(562, 34);
			this.panelprofileTitle.TabIndex = 19;
			// 
			// profileTitle
			// 
			this.profileTitle.BackColor = System.Drawing.Color.Transparent;
			this.profileTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.profileTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.profileTitle.Location = new System.Drawing.Point(13, 1);
			this.profileTitle.Name = "profileTitle";
			this.profileTitle.Size = new System.Drawing.Size(549, 32);
			this.profileTitle.TabIndex = 0;
			this.profileTitle.Text = "Backup Configuration";
			this.profileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelGlobalUser
			// 
			this.panelGlobalUser.Controls.Add(this.valueFennotroUser);
			this.panelGlobalUser.Controls.Add(this.valueFennotroAddress);
			this.panelGlobalUser.Controls.Add(this.labelGlobalFennotroUser);
			this.panelGlobalUser.Controls.Add(this.labelGlobalFennotroAddress);
			this.panelGlobalUser.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters7.Angle = 0F;
			gradientParameters7.ColorLeft = System.Drawing.Color.White;
			gradientParameters7.ColorRight = System.Drawing.Color.Black;
			this.panelGlobalUser.GradientInner = gradientParameters7;
			this.panelGlobalUser.Location = new System.Drawing.Point(1, 95);
			this.panelGlobalUser.Name = "panelGlobalUser";
			roundParameters7.CornerSize = 13;
			this.panelGlobalUser.Rounds = roundParameters7;
			this.panelGlobalUser.Size = new System.Drawing.Size(562, 80);
			this.panelGlobalUser.TabIndex = 14;
			// 
			// valueFennotroUser
			// 
			this.valueFennotroUser.AutoSize = true;
			this.valueFennotroUser.BackColor = System.Drawing.Color.Transparent;
			this.valueFennotroUser.Location = new System.Drawing.Point( 196, 46);
			this.valueFennotroUser.Name = "valueFennotroUser";
			this.valueFennotroUser.Size = new System.Drawing.Size(22, 13);
			this.valueFennotroUser.TabIndex = 12;
			this.valueFennotroUser.Text = "nc.";
			// 
			// valueFennotroAddress
			// 
			this.valueFennotroAddress.AutoSize = true;
			this.valueFennotroAddress.BackColor = System.Drawing.Color.Transparent;
			this.valueFennotroAddress.Location = new System.Drawing.Point( 196, 21);
			this.valueFennotroAddress.Name = "valueFennotroAddress";
			this.valueFennotroAddress.Size = new System.Drawing.Size(22, 13);
			this.valueFennotroAddress.TabIndex = 10;
			this.valueFennotroAddress.Text = "nc.";
			// 
			// labelGlobalFennotroUser
			// 
			this.labelGlobalFennotroUser.AutoSize = true;
			this.labelGlobalFennotroUser.BackColor = System.Drawing.Color.Transparent;
			this.labelGlobalFennotroUser.Location = new System.Drawing.Point( 27, 46);
			this.labelGlobalFennotroUser.Name = "labelGlobalFennotroUser";
			this.labelGlobalFennotroUser.Size = new System.Drawing.Size(35, 13);
			this.labelGlobalFennotroUser.TabIndex = 8;
			this.labelGlobalFennotroUser.Text = "User: ";
			// 
			// labelGlobalFennotroAddress
			// 
			this.labelGlobalFennotroAddress.AutoSize = true;
			this.labelGlobalFennotroAddress.BackColor = System.Drawing.Color.Transparent;
			this.labelGlobalFennotroAddress.Location = new System.Drawing.Point( 27, 21);
			this.labelGlobalFennotroAddress.Name = "labelGlobalFennotroAddress";
			this.labelGlobalFennotroAddress.Size = new System.Drawing.Size(51, 13);
			this.labelGlobalFennotroAddress.TabIndex = 7;
			this.labelGlobalFennotroAddress.Text = "Address: ";
			// 
			// panelidsboxTitle
			// 
			this.panelidsboxTitle.Controls.Add(this.fennotroTitle);
			this.panelidsboxTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters8.Angle = 0F;
			gradientParameters8.ColorLeft = System.Drawing.Color.White;
			gradientParameters8.ColorRight = System.Drawing.Color.DarkGray;
			gradientParameters8.Enable = true;
			this.panelidsboxTitle.GradientInner = gradientParameters8;
			this.panelidsboxTitle.Location = new System.Drawing.Point(1, 61);
			this.panelidsboxTitle.Name = "panelidsboxTitle";
			this.panelidsboxTitle.Padding = new System.Windows.Forms.Padding(13, 1, 0, 1);
			roundParameters8.CornerSize = 13;
			this.panelidsboxTitle.Rounds = roundParameters8;
			this.panelidsboxTitle.Size = new System.Drawing.Size(562, 34);
			this.panelidsboxTitle.TabIndex = 18;
			// 
			// fennotroTitle
			// 
			this.fennotroTitle.BackColor = System.Drawing.Color.Transparent;
			this.fennotroTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fennotroTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fennotroTitle.Location = new System.Drawing.Point(13, 1);
			this.fennotroTitle.Name = "fennotroTitle";
			this.fennotroTitle.Size = new System.Drawing.Size(549, 32);
			this.fennotroTitle.TabIndex = 0;
			this.fennotroTitle.Text = "FennoTro";
			this.fennotroTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelGlobalEmpty
			// 
			this.panelGlobalEmpty.BackColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.panelGlobalEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
			gradientParameters9.Angle = 0F;
			gradientParameters9.ColorLeft = System.Drawing.Color.White;
			gradientParameters9.ColorRight = System.Drawing.Color.Black;
			this.panelGlobalEmpty.GradientInner = gradientParameters9;
			this.panelGlobalEmpty.Location = new System.Drawing.Point(1, 61);
			this.panelGlobalEmpty.Name = "panelGlobalEmpty";
			roundParameters9.CornerSize = 13;
			this.panelGlobalEmpty.Rounds = roundParameters9;
			this.panelGlobalEmpty.Size = new System.Drawing.Size(562, 502);
			this.panelGlobalEmpty.TabIndex = 17;
			// 
			// panelGlobalTitle
			// 
			this.panelGlobalTitle.Controls.Add(this.labelGlobalTitle);
			this.panelGlobalTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters10.Angle = 0F;
			gradientParameters10.ColorLeft = System.Drawing.Color.White;
			gradientParameters10.ColorRight = System.Drawing.Color.Black;
			this.panelGlobalTitle.GradientInner = gradientParameters10;
			this.panelGlobalTitle.Location = new System.Drawing.Point(1, 1);
			this.panelGlobalTitle.Name = "panelGlobalTitle";
			this.panelGlobalTitle.Padding = new System.Windows.Forms.Padding(13, 1, 13, 1);
			roundParameters10.CornerSize = 13;
			roundParameters10.RectangleTopLeft = true;
			this.panelGlobalTitle.Rounds = roundParameters10;
			this.panelGlobalTitle.Size = new System.Drawing.Size(562, 60);
			this.panelGlobalTitle.TabIndex = 23;
			// 
			// labelGlobalTitle
			// 
			this.labelGlobalTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelGlobalTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelGlobalTitle.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGlobalTitle.Location = new System.Drawing.Point(13, 1);
			this.labelGlobalTitle.Name = "labelGlobalTitle";
			this.labelGlobalTitle.Size = new System.Drawing.Size(536, 58);
			this.labelGlobalTitle.TabIndex = 4;
			this.labelGlobalTitle.Text = "Global";
			this.labelGlobalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelMonitorBackup
			// 
			this.panelMonitorBackup.BackColor = System.Drawing.Color.Black;
			this.panelMonitorBackup.Controls.Add(this.panelBackupViews);
			this.panelMonitorBackup.Controls.Add(this.panelBackupProgression);
			this.panelMonitorBackup.Controls.Add(this.panelBackupTools);
			this.panelMonitorBackup.Controls.Add(this.panelBackupTitle);
			this.panelMonitorBackup.Location = new System.Drawing.Point(220, 0);
			this.panelMonitorBackup.Name = "panelMonitorBackup";
			this.panelMonitorBackup.Padding = new System.Windows.Forms.Padding(1);
			this.panelMonitorBackup.Size = new System.Drawing.Size(200, 100);
			this.panelMonitorBackup.TabIndex = 15;
			// 
			// panelBackupViews
			// 
			this.panelBackupViews.Controls.Add(this.panelBackupPerfomance);
			this.panelBackupViews.Controls.Add(this.listViewInstantLog);
			this.panelBackupViews.Dock = System.Windows.Forms.DockStyle.Fill;
			gradientParameters11.Angle = 0F;
			gradientParameters11.ColorLeft = System.Drawing.Color.White;
			gradientParameters11.ColorRight = System.Drawing.Color.Black;
			this.panelBackupViews.GradientInner = gradientParameters11;
			this.panelBackupViews.Location = new System.Drawing.Point(1, 168);
			this.panelBackupViews.Name = "panelBackupViews";
			this.panelBackupViews.Padding = new System.Windows.Forms.Padding(1);
			roundParameters11.CornerSize = 13;
			this.panelBackupViews.Rounds = roundParameters11;
			this.panelBackupViews.Size = new System.Drawing.Size(198, 0);
			this.panelBackupViews.TabIndex = 24;
			// 
			// panelBackupPerfomance
			// 
			this.panelBackupPerfomance.BackColor = System.Drawing.Color.White;
			this.panelBackupPerfomance.Controls.Add(this.splitPerfromanceGraph);
			this.panelBackupPerfomance.Location = new System.Drawing.Point(46, 63);
			this.panelBackupPerfomance.Name = "panelBackupPerfomance";
			this.panelBackupPerfomance.Size = new System.Drawing.Size(211, 160);
			this.panelBackupPerfomance.TabIndex = 20;
			// 
			// splitPerfromanceGraph
			// 
			this.splitPerfromanceGraph.BackColor = System.Drawing.Color.White;
			this.splitPerfromanceGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitPerfromanceGraph.Location = new System.Drawing.Point(0, 0);
			this.splitPerfromanceGraph.Name = "splitPerfromanceGraph";
			this.splitPerfromanceGraph.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitPerfromanceGraph.Panel1
			// 
			this.splitPerfromanceGraph.Panel1.Controls.Add(this.GraphFilesFolders);
			// 
			// splitPerfromanceGraph.Panel2
			// 
			this.splitPerfromanceGraph.Panel2.Controls.Add(this.GraphBrandwidth);
			this.splitPerfromanceGraph.Size = new System.Drawing.Size(211, 160);
			this.splitPerfromanceGraph.SplitterDistance = 74;
			this.splitPerfromanceGraph.TabIndex = 2;
			// 
			// GraphFilesFolders
			// 
			this.GraphFilesFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GraphFilesFolders.IsAntiAlias = true;
			this.GraphFilesFolders.IsEnableHPan = false;
			this.GraphFilesFolders.IsEnableHZoom = false;
			this.GraphFilesFolders.IsEnableVPan = false;
			this.GraphFilesFolders.IsEnableVZoom = false;
			this.GraphFilesFolders.IsEnableWheelZoom = false;
			this.GraphFilesFolders.IsShowContextMenu = false;
			this.GraphFilesFolders.IsShowCopyMessage = false;
			this.GraphFilesFolders.Location = new System.Drawing.Point(0, 0);
			this.GraphFilesFolders.Name = "GraphFilesFolders";
			this.GraphFilesFolders.ScrollGrace = 0;
			this.GraphFilesFolders.ScrollMaxX = 0;
			this.GraphFilesFolders.ScrollMaxY = 0;
			this.GraphFilesFolders.ScrollMaxY2 = 0;
			this.GraphFilesFolders.ScrollMinX = 0;
			this.GraphFilesFolders.ScrollMinY = 0;
			this.GraphFilesFolders.ScrollMinY2 = 0;
			this.GraphFilesFolders.Size = new System.Drawing.Size(211, 74);
			this.GraphFilesFolders.TabIndex = 0;
			this.GraphFilesFolders.ZoomButtons = System.Windows.Forms.MouseButtons.None;
			// 
			// GraphBrandwidth
			// 
			this.GraphBrandwidth.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GraphBrandwidth.IsAntiAlias = true;
			this.GraphBrandwidth.IsEnableHPan = false;
			this.GraphBrandwidth.IsEnableHZoom = false;
			this.GraphBrandwidth.IsEnableVPan = false;
			this.GraphBrandwidth.IsEnableVZoom = false;
			this.GraphBrandwidth.IsEnableWheelZoom = false;
			this.GraphBrandwidth.IsShowContextMenu = false;
			this.GraphBrandwidth.IsShowCopyMessage = false;
			this.GraphBrandwidth.Location = new System.Drawing.Point(0, 0);
			this.GraphBrandwidth.Name = "GraphBrandwidth";
			this.GraphBrandwidth.ScrollGrace = 0;
			this.GraphBrandwidth.ScrollMaxX = 0;
			this.GraphBrandwidth.ScrollMaxY = 0;
			this.GraphBrandwidth.ScrollMaxY2 = 0;
			this.GraphBrandwidth.ScrollMinX = 0;
			this.GraphBrandwidth.ScrollMinY = 0;
			this.GraphBrandwidth.ScrollMinY2 = 0;
			this.GraphBrandwidth.Size = new System.Drawing.Size(211, 82);
			this.GraphBrandwidth.TabIndex = 1;
			this.GraphBrandwidth.ZoomButtons = System.Windows.Forms.MouseButtons.None;
			// 
			// listViewInstantLog
			// 
			this.listViewInstantLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewInstantLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderInstantTime,
            this.columnHeaderInstantMessage});
			this.listViewInstantLog.FullRowSelect = true;
			this.listViewInstantLog.Location = new System.Drawing.Point( 277, 61);
			this.listViewInstantLog.Name = "listViewInstantLog";
			this.listViewInstantLog.Size = new System.Drawing.Size(237, 219);
			this.listViewInstantLog.SmallImageList = this.imageLevel;
			this.listViewInstantLog.TabIndex = 4;
			this.listViewInstantLog.UseCompatibleStateImageBehavior = false;
			this.listViewInstantLog.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderInstantTime
			// 
			this.columnHeaderInstantTime.Text = "Time";
			this.columnHeaderInstantTime.Width = 150;
			// 
			// columnHeaderInstantMessage
			// 
			this.columnHeaderInstantMessage.Text = "Message";
			this.columnHeaderInstantMessage.Width = 350;
			// 
			// panelBackupProgression
			// 
			this.panelBackupProgression.Controls.Add(this.panelBackupProgressionPane);
			this.panelBackupProgression.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters12.Angle = 0F;
			gradientParameters12.ColorLeft = System.Drawing.Color.White;
			gradientParameters12.ColorRight = System.Drawing.Color.Black;
			this.panelBackupProgression.GradientInner = gradientParameters12;
			this.panelBackupProgression.Location = new System.Drawing.Point(1, 95);
			this.panelBackupProgression.Name = "panelBackupProgression";
			this.panelBackupProgression.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			roundParameters12.CornerSize = 13;
			this.panelBackupProgression.Rounds = roundParameters12;
			this.panelBackupProgression.Size = new System.Drawing.Size(198, 73);
			this.panelBackupProgression.TabIndex = 23;
			// 
			// panelBackupProgressionPane
			// 
			this.panelBackupProgressionPane.BackColor = System.Drawing.Color.Transparent;
			this.panelBackupProgressionPane.Controls.Add(this.valueBackupFolders);
			this.panelBackupProgressionPane.Controls.Add(this.valueBackupFiles);
			this.panelBackupProgressionPane.Controls.Add(this.valueBackupAlias);
			this.panelBackupProgressionPane.Controls.Add(this.BarMasterProgess);
			this.panelBackupProgressionPane.Controls.Add(this.panel5);
			this.panelBackupProgressionPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBackupProgressionPane.Location = new System.Drawing.Point(5, 0);
			this.panelBackupProgressionPane.Name = "panelBackupProgressionPane";
			this.panelBackupProgressionPane.Padding = new System.Windows.Forms.Padding(5);
			this.panelBackupProgressionPane.Size = new System.Drawing.Size(188, 73);
			this.panelBackupProgressionPane.TabIndex = 3;
			// 
			// valueBackupFolders
			// 
			this.valueBackupFolders.Dock = System.Windows.Forms.DockStyle.Left;
			this.valueBackupFolders.Location = new System.Drawing.Point(324, 46);
			this.valueBackupFolders.Name = "valueBackupFolders";
			this.valueBackupFolders.Size = new System.Drawing.Size(202, 22);
			this.valueBackupFolders.TabIndex = 22;
			this.valueBackupFolders.Text = "Folders";
			this.valueBackupFolders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// valueBackupFiles
			// 
			this.valueBackupFiles.Dock = System.Windows.Forms.DockStyle.Left;
			this.valueBackupFiles.Location = new System.Drawing.Point(126, 46);
			this.valueBackupFiles.Name = "valueBackupFiles";
			this.valueBackupFiles.Size = new System.Drawing.Size(198, 22);
			this.valueBackupFiles.TabIndex = 21;
			this.valueBackupFiles.Text = "Files";
			this.valueBackupFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// valueBackupAlias
			// 
			this.valueBackupAlias.Dock = System.Windows.Forms.DockStyle.Left;
			this.valueBackupAlias.Location = new System.Drawing.Point(5, 46);
			this.valueBackupAlias.Name = "valueBackupAlias";
			this.valueBackupAlias.Size = new System.Drawing.Size(121, 22);
			this.valueBackupAlias.TabIndex = 20;
			this.valueBackupAlias.Text = "Alias";
			this.valueBackupAlias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BarMasterProgess
			// 
			this.BarMasterProgess.Dock = System.Windows.Forms.DockStyle.Top;
			this.BarMasterProgess.Location = new System.Drawing.Point(5, 26);
			this.BarMasterProgess.Name = "BarMasterProgess";
			this.BarMasterProgess.Size = new System.Drawing.Size(178, 20);
			this.BarMasterProgess.TabIndex = 24;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.valueBackupMessage);
			this.panel5.Controls.Add(this.valueBackupTime);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(5, 5);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(178, 21);
			this.panel5.TabIndex = 23;
			// 
			// valueBackupMessage
			// 
			this.valueBackupMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.valueBackupMessage.Location = new System.Drawing.Point(0, 0);
			this.valueBackupMessage.Name = "valueBackupMessage";
			this.valueBackupMessage.Size = new System.Drawing.Size(101, 21);
			this.valueBackupMessage.TabIndex = 18;
			this.valueBackupMessage.Text = "Idle";
			this.valueBackupMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// valueBackupTime
			// 
			this.valueBackupTime.Dock = System.Windows.Forms.DockStyle.Right;
			this.valueBackupTime.Location = new System.Drawing.Point(101, 0);
			this.valueBackupTime.Name = "valueBackupTime";
			this.valueBackupTime.Size = new System.Drawing.Size(77, 21);
			this.valueBackupTime.TabIndex = 20;
			this.valueBackupTime.Text = "00:00:00:00";
			this.valueBackupTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelBackupTools
			// 
			this.panelBackupTools.Controls.Add(this.toolStripBackup);
			this.panelBackupTools.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters13.Angle = 90F;
			gradientParameters13.ColorLeft = System.Drawing.Color.White;
			gradientParameters13.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
			gradientParameters13.Enable = true;
			this.panelBackupTools.GradientInner = gradientParameters13;
			this.panelBackupTools.Location = new System.Drawing.Point(1, 61);
			this.panelBackupTools.Name = "panelBackupTools";
			this.panelBackupTools.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
			roundParameters13.CornerSize = 13;
			this.panelBackupTools.Rounds = roundParameters13;
			this.panelBackupTools.Size = new System.Drawing.Size(198, 34);
			this.panelBackupTools.TabIndex = 22;
			// 
			// toolStripBackup
			// 
			this.toolStripBackup.BackColor = System.Drawing.Color.Transparent;
			this.toolStripBackup.CanOverflow = false;
			this.toolStripBackup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripBackup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripBackup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonBackupCancel,
            this.buttonBackupLogs,
            this.buttonBackupPerformance,
            this.buttonBackupStart});
			this.toolStripBackup.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStripBackup.Location = new System.Drawing.Point(5, 1);
			this.toolStripBackup.Name = "toolStripBackup";
			this.toolStripBackup.Size = new System.Drawing.Size(188, 32);
			this.toolStripBackup.TabIndex = 14;
			this.toolStripBackup.Text = "toolStrip1";
			// 
			// buttonBackupCancel
			// 
			this.buttonBackupCancel.AutoSize = false;
			this.buttonBackupCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonBackupCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackupCancel.Image")));
			this.buttonBackupCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonBackupCancel.Name = "buttonBackupCancel";
			this.buttonBackupCancel.Size = new System.Drawing.Size(70, 29);
			this.buttonBackupCancel.Text = "Cancel";
			this.buttonBackupCancel.Click += new System.EventHandler(this.buttonBackupCancel_Click);
			// 
			// buttonBackupLogs
			// 
			this.buttonBackupLogs.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.buttonBackupLogs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonBackupLogs.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackupLogs.Image")));
			this.buttonBackupLogs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonBackupLogs.Name = "buttonBackupLogs";
			this.buttonBackupLogs.Size = new System.Drawing.Size(36, 29);
			this.buttonBackupLogs.Text = "Logs";
			this.buttonBackupLogs.Click += new System.EventHandler(this.buttonBackupLogs_Click);
			// 
			// buttonBackupPerformance
			// 
			this.buttonBackupPerformance.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.buttonBackupPerformance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonBackupPerformance.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackupPerformance.Image")));
			this.buttonBackupPerformance.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonBackupPerformance.Name = "buttonBackupPerformance";
			this.buttonBackupPerformance.Size = new System.Drawing.Size(79, 29);
			this.buttonBackupPerformance.Text = "Performance";
			this.buttonBackupPerformance.Click += new System.EventHandler(this.buttonBackupPerformance_Click);
			// 
			// buttonBackupStart
			// 
			this.buttonBackupStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonBackupStart.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackupStart.Image")));
			this.buttonBackupStart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonBackupStart.Name = "buttonBackupStart";
			this.buttonBackupStart.Size = new System.Drawing.Size(59, 29);
			this.buttonBackupStart.Text = "Backup";
			this.buttonBackupStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// panelBackupTitle
			// 
			this.panelBackupTitle.Controls.Add(this.labelBackupTitle);
			this.panelBackupTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters14.Angle = 0F;
			gradientParameters14.ColorLeft = System.Drawing.Color.White;
			gradientParameters14.ColorRight = System.Drawing.Color.Black;
			this.panelBackupTitle.GradientInner = gradientParameters14;
			this.panelBackupTitle.Location = new System.Drawing.Point(1, 1);
			this.panelBackupTitle.Name = "panelBackupTitle";
			this.panelBackupTitle.Padding = new System.Windows.Forms.Padding(13, 1, 13, 1);
			roundParameters14.CornerSize = 13;
			roundParameters14.RectangleTopLeft = true;
			this.panelBackupTitle.Rounds = roundParameters14;
			this.panelBackupTitle.Size = new System.Drawing.Size(198, 60);
			this.panelBackupTitle.TabIndex = 21;
			// 
			// labelBackupTitle
			// 
			this.labelBackupTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelBackupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelBackupTitle.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBackupTitle.Location = new System.Drawing.Point(13, 1);
			this.labelBackupTitle.Name = "labelBackupTitle";
			this.labelBackupTitle.Size = new System.Drawing.Size(172, 58);
			this.labelBackupTitle.TabIndex = 3;
			this.labelBackupTitle.Text = "Backup";
			this.labelBackupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelMenu
			// 
			this.panelMenu.Controls.Add(this.panelLinksTools);
			this.panelMenu.Controls.Add(this.panelSeparater);
			this.panelMenu.Controls.Add(this.panelLinksPanels);
			this.panelMenu.Controls.Add(this.panelLinksHelp);
			this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
			gradientParameters15.Angle = 0F;
			gradientParameters15.ColorLeft = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			gradientParameters15.ColorRight = System.Drawing.Color.Black;
			gradientParameters15.Enable = true;
			this.panelMenu.GradientInner = gradientParameters15;
			this.panelMenu.Location = new System.Drawing.Point(0, 0);
			this.panelMenu.Name = "panelMenu";
			this.panelMenu.Padding = new System.Windows.Forms.Padding(10);
			this.panelMenu.Rounds = roundParameters15;
			this.panelMenu.Size = new System.Drawing.Size(220, 564);
			this.panelMenu.TabIndex = 20;
			// 
			// panelLinksTools
			// 
			this.panelLinksTools.BackColor = System.Drawing.Color.Transparent;
			this.panelLinksTools.BackColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
			this.panelLinksTools.Controls.Add(this.panelLinksToolsView);
			this.panelLinksTools.Controls.Add(this.panelLinksToolsTitle);
			this.panelLinksTools.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters16.Angle = 0F;
			gradientParameters16.ColorLeft = System.Drawing.Color.White;
			gradientParameters16.ColorRight = System.Drawing.Color.Black;
			this.panelLinksTools.GradientInner = gradientParameters16;
			this.panelLinksTools.Location = new System.Drawing.Point(10, 222);
			this.panelLinksTools.Name = "panelLinksTools";
			roundParameters16.CornerSize = 7;
			roundParameters16.RectangleAll = true;
			roundParameters16.RectangleBottomLeft = true;
			roundParameters16.RectangleBottomRight = true;
			roundParameters16.RectangleTopLeft = true;
			roundParameters16.RectangleTopRight = true;
			this.panelLinksTools.Rounds = roundParameters16;
			this.panelLinksTools.Size = new System.Drawing.Size(200, 152);
			this.panelLinksTools.TabIndex = 21;
			// 
			// panelLinksToolsView
			// 
			this.panelLinksToolsView.Controls.Add(this.linkToolsIdiscover);
			this.panelLinksToolsView.Controls.Add(this.linkToolsExplorer);
			this.panelLinksToolsView.Controls.Add(this.linkToolsConfiguration);
			this.panelLinksToolsView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLinksToolsView.Location = new System.Drawing.Point(0, 26);
			this.panelLinksToolsView.Name = "panelLinksToolsView";
			this.panelLinksToolsView.Padding = new System.Windows.Forms.Padding(10, 5, 10, 2);
			this.panelLinksToolsView.Size = new System.Drawing.Size(200, 126);
			this.panelLinksToolsView.TabIndex = 3;
			// 
			// linkToolsIdiscover
			// 
			this.linkToolsIdiscover.ActiveLinkColor = System.Drawing.Color.White;
			this.linkToolsIdiscover.BackColor = System.Drawing.Color.Transparent;
			this.linkToolsIdiscover.DisabledLinkColor = System.Drawing.Color.White;
			this.linkToolsIdiscover.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkToolsIdiscover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkToolsIdiscover.Image = global::Pelrimex.Common.Design.Design.logo32;
			this.linkToolsIdiscover.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkToolsIdiscover.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkToolsIdiscover.LinkColor = System.Drawing.Color.White;
			this.linkToolsIdiscover.Location = new System.Drawing.Point(10, 81);
			this.linkToolsIdiscover.Name = "linkToolsIdiscover";
			this.linkToolsIdiscover.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkToolsIdiscover.Size = new System.Drawing.Size(180, 38);
			this.linkToolsIdiscover.TabIndex = 8;
			this.linkToolsIdiscover.TabStop = true;
			this.linkToolsIdiscover.Text = "iDiscover";
			this.linkToolsIdiscover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkToolsIdiscover.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkToolsIdiscover_LinkClicked);
			// 
			// linkToolsExplorer
			// 
			this.linkToolsExplorer.ActiveLinkColor = System.Drawing.Color.White;
			this.linkToolsExplorer.BackColor = System.Drawing.Color.Transparent;
			this.linkToolsExplorer.DisabledLinkColor = System.Drawing.Color.White;
			this.linkToolsExplorer.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkToolsExplorer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkToolsExplorer.Image = global::Pelrimex.Common.Design.Design.ico_alias32;
			this.linkToolsExplorer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkToolsExplorer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkToolsExplorer.LinkColor = System.Drawing.Color.White;
			this.linkToolsExplorer.Location = new System.Drawing.Point(10, 43);
			this.linkToolsExplorer.Name = "linkToolsExplorer";
			this.linkToolsExplorer.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkToolsExplorer.Size = new System.Drawing.Size(180, 38);
			this.linkToolsExplorer.TabIndex = 7;
			this.linkToolsExplorer.TabStop = true;
			this.linkToolsExplorer.Text = "Explorer";
			this.linkToolsExplorer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkToolsExplorer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkToolsExplorer_LinkClicked);
			// 
			// linkToolsConfiguration
			// 
			this.linkToolsConfiguration.ActiveLinkColor = System.Drawing.Color.White;
			this.linkToolsConfiguration.BackColor = System.Drawing.Color.Transparent;
			this.linkToolsConfiguration.DisabledLinkColor = System.Drawing.Color.White;
			this.linkToolsConfiguration.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkToolsConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkToolsConfiguration.Image = global::Pelrimex.Common.Design.Design.ico_tools32;
			this.linkToolsConfiguration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkToolsConfiguration.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkToolsConfiguration.LinkColor = System.Drawing.Color.White;
			this.linkToolsConfiguration.Location = new System.Drawing.Point(10, 5);
			this.linkToolsConfiguration.Name = "linkToolsConfiguration";
			this.linkToolsConfiguration.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkToolsConfiguration.Size = new System.Drawing.Size(180, 38);
			this.linkToolsConfiguration.TabIndex = 11;
			this.linkToolsConfiguration.TabStop = true;
			this.linkToolsConfiguration.Text = "Configuration";
			this.linkToolsConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkToolsConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkToolsConfiguration_LinkClicked);
			// 
			// panelLinksToolsTitle
			// 
			this.panelLinksToolsTitle.BackColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.panelLinksToolsTitle.Controls.Add(this.labelLinksToolsTitle);
			this.panelLinksToolsTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters17.Angle = 0F;
			gradientParameters17.ColorLeft = System.Drawing.Color.White;
			gradientParameters17.ColorRight = System.Drawing.Color.Black;
			this.panelLinksToolsTitle.GradientInner = gradientParameters17;
			this.panelLinksToolsTitle.Location = new System.Drawing.Point(0, 0);
			this.panelLinksToolsTitle.Name = "panelLinksToolsTitle";
			this.panelLinksToolsTitle.Padding = new System.Windows.Forms.Padding(16, 1, 10, 1);
			roundParameters17.CornerSize = 7;
			roundParameters17.RectangleTopLeft = true;
			roundParameters17.RectangleTopRight = true;
			this.panelLinksToolsTitle.Rounds = roundParameters17;
			this.panelLinksToolsTitle.Size = new System.Drawing.Size(200, 26);
			this.panelLinksToolsTitle.TabIndex = 2;
			// 
			// labelLinksToolsTitle
			// 
			this.labelLinksToolsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelLinksToolsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLinksToolsTitle.Location = new System.Drawing.Point(16, 1);
			this.labelLinksToolsTitle.Name = "labelLinksToolsTitle";
			this.labelLinksToolsTitle.Size = new System.Drawing.Size(174, 24);
			this.labelLinksToolsTitle.TabIndex = 0;
			this.labelLinksToolsTitle.Text = "Tools";
			this.labelLinksToolsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelSeparater
			// 
			this.panelSeparater.BackColor = System.Drawing.Color.Transparent;
			this.panelSeparater.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSeparater.Location = new System.Drawing.Point(10, 202);
			this.panelSeparater.Name = "panelSeparater";
			this.panelSeparater.Size = new System.Drawing.Size(200, 20);
			this.panelSeparater.TabIndex = 21;
			// 
			// panelLinksPanels
			// 
			this.panelLinksPanels.BackColor = System.Drawing.Color.Transparent;
			this.panelLinksPanels.BackColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
			this.panelLinksPanels.Controls.Add(this.panelLinksPanelsView);
			this.panelLinksPanels.Controls.Add(this.panelLinksPanelsTitle);
			this.panelLinksPanels.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters18.Angle = 0F;
			gradientParameters18.ColorLeft = System.Drawing.Color.White;
			gradientParameters18.ColorRight = System.Drawing.Color.Black;
			this.panelLinksPanels.GradientInner = gradientParameters18;
			this.panelLinksPanels.Location = new System.Drawing.Point(10, 10);
			this.panelLinksPanels.Name = "panelLinksPanels";
			roundParameters18.CornerSize = 7;
			roundParameters18.RectangleAll = true;
			roundParameters18.RectangleBottomLeft = true;
			roundParameters18.RectangleBottomRight = true;
			roundParameters18.RectangleTopLeft = true;
			roundParameters18.RectangleTopRight = true;
			this.panelLinksPanels.Rounds = roundParameters18;
			this.panelLinksPanels.Size = new System.Drawing.Size(200, 192);
			this.panelLinksPanels.TabIndex = 1;
			// 
			// panelLinksPanelsView
			// 
			this.panelLinksPanelsView.Controls.Add(this.linkAdminLogs);
			this.panelLinksPanelsView.Controls.Add(this.linkMonitorMessages);
			this.panelLinksPanelsView.Controls.Add(this.linkMonitorBackup);
			this.panelLinksPanelsView.Controls.Add(this.linkMonitorGlobal);
			this.panelLinksPanelsView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLinksPanelsView.Location = new System.Drawing.Point(0, 26);
			this.panelLinksPanelsView.Name = "panelLinksPanelsView";
			this.panelLinksPanelsView.Padding = new System.Windows.Forms.Padding(10, 5, 10, 2);
			this.panelLinksPanelsView.Size = new System.Drawing.Size(200, 166);
			this.panelLinksPanelsView.TabIndex = 1;
			// 
			// linkAdminLogs
			// 
			this.linkAdminLogs.ActiveLinkColor = System.Drawing.Color.White;
			this.linkAdminLogs.BackColor = System.Drawing.Color.Transparent;
			this.linkAdminLogs.DisabledLinkColor = System.Drawing.Color.White;
			this.linkAdminLogs.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkAdminLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkAdminLogs.Image = global::Pelrimex.Common.Design.Design.ico_log32;
			this.linkAdminLogs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkAdminLogs.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkAdminLogs.LinkColor = System.Drawing.Color.White;
			this.linkAdminLogs.Location = new System.Drawing.Point(10, 119);
			this.linkAdminLogs.Name = "linkAdminLogs";
			this.linkAdminLogs.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkAdminLogs.Size = new System.Drawing.Size(180, 38);
			this.linkAdminLogs.TabIndex = 10;
			this.linkAdminLogs.TabStop = true;
			this.linkAdminLogs.Text = "Logs";
			this.linkAdminLogs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkAdminLogs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdminLogs_LinkClicked);
			// 
			// linkMonitorMessages
			// 
			this.linkMonitorMessages.ActiveLinkColor = System.Drawing.Color.White;
			this.linkMonitorMessages.BackColor = System.Drawing.Color.Transparent;
			this.linkMonitorMessages.DisabledLinkColor = System.Drawing.Color.White;
			this.linkMonitorMessages.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkMonitorMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkMonitorMessages.Image = global::Pelrimex.Common.Design.Design.ico_report32;
			this.linkMonitorMessages.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMonitorMessages.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkMonitorMessages.LinkColor = System.Drawing.Color.White;
			this.linkMonitorMessages.Location = new System.Drawing.Point(10, 81);
			this.linkMonitorMessages.Name = "linkMonitorMessages";
			this.linkMonitorMessages.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkMonitorMessages.Size = new System.Drawing.Size(180, 38);
			this.linkMonitorMessages.TabIndex = 8;
			this.linkMonitorMessages.TabStop = true;
			this.linkMonitorMessages.Text = "Messages";
			this.linkMonitorMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMonitorMessages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMonitorReport_LinkClicked);
			// 
			// linkMonitorBackup
			// 
			this.linkMonitorBackup.ActiveLinkColor = System.Drawing.Color.White;
			this.linkMonitorBackup.BackColor = System.Drawing.Color.Transparent;
			this.linkMonitorBackup.DisabledLinkColor = System.Drawing.Color.White;
			this.linkMonitorBackup.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkMonitorBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkMonitorBackup.Image = global::Pelrimex.Common.Design.Design.ico_backup32;
			this.linkMonitorBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMonitorBackup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkMonitorBackup.LinkColor = System.Drawing.Color.White;
			this.linkMonitorBackup.Location = new System.Drawing.Point(10, 43);
			this.linkMonitorBackup.Name = "linkMonitorBackup";
			this.linkMonitorBackup.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkMonitorBackup.Size = new System.Drawing.Size(180, 38);
			this.linkMonitorBackup.TabIndex = 7;
			this.linkMonitorBackup.TabStop = true;
			this.linkMonitorBackup.Text = "Backup";
			this.linkMonitorBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMonitorBackup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMonitorBackup_LinkClicked);
			// 
			// linkMonitorGlobal
			// 
			this.linkMonitorGlobal.ActiveLinkColor = System.Drawing.Color.White;
			this.linkMonitorGlobal.BackColor = System.Drawing.Color.Transparent;
			this.linkMonitorGlobal.DisabledLinkColor = System.Drawing.Color.White;
			this.linkMonitorGlobal.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkMonitorGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkMonitorGlobal.Image = global::Pelrimex.Common.Design.Design.ico_configuration32;
			this.linkMonitorGlobal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMonitorGlobal.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkMonitorGlobal.LinkColor = System.Drawing.Color.White;
			this.linkMonitorGlobal.Location = new System.Drawing.Point(10, 5);
			this.linkMonitorGlobal.Name = "linkMonitorGlobal";
			this.linkMonitorGlobal.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkMonitorGlobal.Size = new System.Drawing.Size(180, 38);
			this.linkMonitorGlobal.TabIndex = 11;
			this.linkMonitorGlobal.TabStop = true;
			this.linkMonitorGlobal.Text = "Global";
			this.linkMonitorGlobal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMonitorGlobal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMonitorGlobal_LinkClicked);
			// 
			// panelLinksPanelsTitle
			// 
			this.panelLinksPanelsTitle.BackColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.panelLinksPanelsTitle.Controls.Add(this.labelLinksPanelsTitle);
			this.panelLinksPanelsTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters19.Angle = 0F;
			gradientParameters19.ColorLeft = System.Drawing.Color.White;
			gradientParameters19.ColorRight = System.Drawing.Color.Black;
			this.panelLinksPanelsTitle.GradientInner = gradientParameters19;
			this.panelLinksPanelsTitle.Location = new System.Drawing.Point(0, 0);
			this.panelLinksPanelsTitle.Name = "panelLinksPanelsTitle";
			this.panelLinksPanelsTitle.Padding = new System.Windows.Forms.Padding(16, 1, 10, 1);
			roundParameters19.CornerSize = 7;
			roundParameters19.RectangleTopLeft = true;
			roundParameters19.RectangleTopRight = true;
			this.panelLinksPanelsTitle.Rounds = roundParameters19;
			this.panelLinksPanelsTitle.Size = new System.Drawing.Size(200, 26);
			this.panelLinksPanelsTitle.TabIndex = 0;
			// 
			// labelLinksPanelsTitle
			// 
			this.labelLinksPanelsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelLinksPanelsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLinksPanelsTitle.Location = new System.Drawing.Point(16, 1);
			this.labelLinksPanelsTitle.Name = "labelLinksPanelsTitle";
			this.labelLinksPanelsTitle.Size = new System.Drawing.Size(174, 24);
			this.labelLinksPanelsTitle.TabIndex = 0;
			this.labelLinksPanelsTitle.Text = "Panels";
			this.labelLinksPanelsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLinksHelp
			// 
			this.panelLinksHelp.BackColor = System.Drawing.Color.Transparent;
			this.panelLinksHelp.BackColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
			this.panelLinksHelp.Controls.Add(this.panelLinksHelpTitleView);
			this.panelLinksHelp.Controls.Add(this.panelLinksHelpTitle);
			this.panelLinksHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
			gradientParameters20.Angle = 0F;
			gradientParameters20.ColorLeft = System.Drawing.Color.White;
			gradientParameters20.ColorRight = System.Drawing.Color.Black;
			this.panelLinksHelp.GradientInner = gradientParameters20;
			this.panelLinksHelp.Location = new System.Drawing.Point(10, 439);
			this.panelLinksHelp.Name = "panelLinksHelp";
			roundParameters20.CornerSize = 7;
			roundParameters20.RectangleAll = true;
			roundParameters20.RectangleBottomLeft = true;
			roundParameters20.RectangleBottomRight = true;
			roundParameters20.RectangleTopLeft = true;
			roundParameters20.RectangleTopRight = true;
			this.panelLinksHelp.Rounds = roundParameters20;
			this.panelLinksHelp.Size = new System.Drawing.Size(200, 115);
			this.panelLinksHelp.TabIndex = 0;
			// 
			// panelLinksHelpTitleView
			// 
			this.panelLinksHelpTitleView.Controls.Add(this.linkAbout);
			this.panelLinksHelpTitleView.Controls.Add(this.linkHelp);
			this.panelLinksHelpTitleView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLinksHelpTitleView.Location = new System.Drawing.Point(0, 26);
			this.panelLinksHelpTitleView.Name = "panelLinksHelpTitleView";
			this.panelLinksHelpTitleView.Padding = new System.Windows.Forms.Padding(10, 5, 10, 2);
			this.panelLinksHelpTitleView.Size = new System.Drawing.Size(200, 89);
			this.panelLinksHelpTitleView.TabIndex = 1;
			// 
			// linkAbout
			// 
			this.linkAbout.ActiveLinkColor = System.Drawing.Color.White;
			this.linkAbout.BackColor = System.Drawing.Color.Transparent;
			this.linkAbout.DisabledLinkColor = System.Drawing.Color.White;
			this.linkAbout.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkAbout.Image = global::Pelrimex.Common.Design.Design.about32;
			this.linkAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkAbout.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkAbout.LinkColor = System.Drawing.Color.White;
			this.linkAbout.Location = new System.Drawing.Point(10, 43);
			this.linkAbout.Name = "linkAbout";
			this.linkAbout.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkAbout.Size = new System.Drawing.Size(180, 38);
			this.linkAbout.TabIndex = 4;
			this.linkAbout.TabStop = true;
			this.linkAbout.Text = "About";
			this.linkAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAbout_LinkClicked);
			// 
			// linkHelp
			// 
			this.linkHelp.ActiveLinkColor = System.Drawing.Color.White;
			this.linkHelp.BackColor = System.Drawing.Color.Transparent;
			this.linkHelp.DisabledLinkColor = System.Drawing.Color.White;
			this.linkHelp.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkHelp.Image = global::Pelrimex.Common.Design.Design.ico_help32;
			this.linkHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkHelp.LinkColor = System.Drawing.Color.White;
			this.linkHelp.Location = new System.Drawing.Point(10, 5);
			this.linkHelp.Name = "linkHelp";
			this.linkHelp.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.linkHelp.Size = new System.Drawing.Size(180, 38);
			this.linkHelp.TabIndex = 1;
			this.linkHelp.TabStop = true;
			this.linkHelp.Text = "Help";
			this.linkHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
			// 
			// panelLinksHelpTitle
			// 
			this.panelLinksHelpTitle.BackColorInner = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.panelLinksHelpTitle.Controls.Add(this.labelLinksHelpTitle);
			this.panelLinksHelpTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters21.Angle = 0F;
			gradientParameters21.ColorLeft = System.Drawing.Color.White;
			gradientParameters21.ColorRight = System.Drawing.Color.Black;
			this.panelLinksHelpTitle.GradientInner = gradientParameters21;
			this.panelLinksHelpTitle.Location = new System.Drawing.Point(0, 0);
			this.panelLinksHelpTitle.Name = "panelLinksHelpTitle";
			this.panelLinksHelpTitle.Padding = new System.Windows.Forms.Padding(16, 1, 10, 1);
			roundParameters21.CornerSize = 7;
			roundParameters21.RectangleTopLeft = true;
			roundParameters21.RectangleTopRight = true;
			this.panelLinksHelpTitle.Rounds = roundParameters21;
			this.panelLinksHelpTitle.Size = new System.Drawing.Size(200, 26);
			this.panelLinksHelpTitle.TabIndex = 0;
			// 
			// labelLinksHelpTitle
			// 
			this.labelLinksHelpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelLinksHelpTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLinksHelpTitle.Location = new System.Drawing.Point(16, 1);
			this.labelLinksHelpTitle.Name = "labelLinksHelpTitle";
			this.labelLinksHelpTitle.Size = new System.Drawing.Size(174, 24);
			this.labelLinksHelpTitle.TabIndex = 0;
			this.labelLinksHelpTitle.Text = "Help";
			this.labelLinksHelpTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelMonitorMessage
			// 
			this.panelMonitorMessage.BackColor = System.Drawing.Color.Black;
			this.panelMonitorMessage.Controls.Add(this.MessagesConsole);
			this.panelMonitorMessage.Controls.Add(this.panelMessageTools);
			this.panelMonitorMessage.Controls.Add(this.panelMessageTitle);
			this.panelMonitorMessage.Location = new System.Drawing.Point( 226, 130);
			this.panelMonitorMessage.Name = "panelMonitorMessage";
			this.panelMonitorMessage.Padding = new System.Windows.Forms.Padding(1);
			this.panelMonitorMessage.Size = new System.Drawing.Size(200, 100);
			this.panelMonitorMessage.TabIndex = 0;
			// 
			// MessagesConsole
			// 
			this.MessagesConsole.BackColor = System.Drawing.Color.Transparent;
			this.MessagesConsole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MessagesConsole.Location = new System.Drawing.Point(1, 95);
			this.MessagesConsole.Name = "MessagesConsole";
			this.MessagesConsole.Size = new System.Drawing.Size(198, 4);
			this.MessagesConsole.TabIndex = 7;
			this.MessagesConsole.OnShowReport += new Pelrimex.Common.Design.EventOnShow(this.MessagesConsole_OnShowReport);
			this.MessagesConsole.OnShowMessages += new Pelrimex.Common.Design.EventOnShow(this.MessagesConsole_OnShowMessages);
			// 
			// panelMessageTools
			// 
			this.panelMessageTools.Controls.Add(this.buttonMessageGoLast);
			this.panelMessageTools.Controls.Add(this.buttonMessageGoNext);
			this.panelMessageTools.Controls.Add(this.valueMessagePos);
			this.panelMessageTools.Controls.Add(this.buttonReportBack);
			this.panelMessageTools.Controls.Add(this.buttonMessageGoBack);
			this.panelMessageTools.Controls.Add(this.buttonMessageGoFirst);
			this.panelMessageTools.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters22.Angle = 90F;
			gradientParameters22.ColorLeft = System.Drawing.Color.White;
			gradientParameters22.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
			gradientParameters22.Enable = true;
			this.panelMessageTools.GradientInner = gradientParameters22;
			this.panelMessageTools.Location = new System.Drawing.Point(1, 61);
			this.panelMessageTools.Name = "panelMessageTools";
			this.panelMessageTools.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
			roundParameters22.CornerSize = 13;
			this.panelMessageTools.Rounds = roundParameters22;
			this.panelMessageTools.Size = new System.Drawing.Size(198, 34);
			this.panelMessageTools.TabIndex = 11;
			// 
			// buttonMessageGoLast
			// 
			this.buttonMessageGoLast.BackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoLast.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMessageGoLast.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonMessageGoLast.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonMessageGoLast.FlatAppearance.BorderSize = 0;
			this.buttonMessageGoLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMessageGoLast.Image = global::Pelrimex.Common.Design.Design.tool_last;
			this.buttonMessageGoLast.Location = new System.Drawing.Point(146, 1);
			this.buttonMessageGoLast.Name = "buttonMessageGoLast";
			this.buttonMessageGoLast.Size = new System.Drawing.Size(27, 32);
			this.buttonMessageGoLast.TabIndex = 9;
			this.TipMessage.SetToolTip(this.buttonMessageGoLast, "Go Last");
			this.buttonMessageGoLast.UseVisualStyleBackColor = false;
			this.buttonMessageGoLast.Click += new System.EventHandler(this.buttonMessageGoLast_Click);
			// 
			// buttonMessageGoNext
			// 
			this.buttonMessageGoNext.BackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMessageGoNext.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonMessageGoNext.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonMessageGoNext.FlatAppearance.BorderSize = 0;
			this.buttonMessageGoNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMessageGoNext.Image = global::Pelrimex.Common.Design.Design.tool_next;
			this.buttonMessageGoNext.Location = new System.Drawing.Point(119, 1);
			this.buttonMessageGoNext.Name = "buttonMessageGoNext";
			this.buttonMessageGoNext.Size = new System.Drawing.Size(27, 32);
			this.buttonMessageGoNext.TabIndex = 8;
			this.TipMessage.SetToolTip(this.buttonMessageGoNext, "Go Next");
			this.buttonMessageGoNext.UseVisualStyleBackColor = false;
			this.buttonMessageGoNext.Click += new System.EventHandler(this.buttonMessageGoNext_Click);
			// 
			// valueMessagePos
			// 
			this.valueMessagePos.BackColor = System.Drawing.Color.Transparent;
			this.valueMessagePos.Dock = System.Windows.Forms.DockStyle.Left;
			this.valueMessagePos.Location = new System.Drawing.Point(59, 1);
			this.valueMessagePos.Name = "valueMessagePos";
			this.valueMessagePos.Size = new System.Drawing.Size(60, 32);
			this.valueMessagePos.TabIndex = 7;
			this.valueMessagePos.Text = "valueMessagePos";
			this.valueMessagePos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonReportBack
			// 
			this.buttonReportBack.AutoSize = true;
			this.buttonReportBack.BackColor = System.Drawing.Color.Transparent;
			this.buttonReportBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonReportBack.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonReportBack.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonReportBack.FlatAppearance.BorderSize = 0;
			this.buttonReportBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.buttonReportBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.buttonReportBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReportBack.Image = global::Pelrimex.Common.Design.Design.back1;
			this.buttonReportBack.Location = new System.Drawing.Point(125, 1);
			this.buttonReportBack.Name = "buttonReportBack";
			this.buttonReportBack.Size = new System.Drawing.Size(68, 32);
			this.buttonReportBack.TabIndex = 10;
			this.buttonReportBack.Text = "Back";
			this.buttonReportBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonReportBack.UseVisualStyleBackColor = false;
			this.buttonReportBack.Visible = false;
			this.buttonReportBack.Click += new System.EventHandler(this.buttonReportBack_Click);
			// 
			// buttonMessageGoBack
			// 
			this.buttonMessageGoBack.BackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMessageGoBack.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonMessageGoBack.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonMessageGoBack.FlatAppearance.BorderSize = 0;
			this.buttonMessageGoBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMessageGoBack.Image = global::Pelrimex.Common.Design.Design.tool_back1;
			this.buttonMessageGoBack.Location = new System.Drawing.Point(32, 1);
			this.buttonMessageGoBack.Name = "buttonMessageGoBack";
			this.buttonMessageGoBack.Size = new System.Drawing.Size(27, 32);
			this.buttonMessageGoBack.TabIndex = 4;
			this.TipMessage.SetToolTip(this.buttonMessageGoBack, "Go Back");
			this.buttonMessageGoBack.UseVisualStyleBackColor = false;
			this.buttonMessageGoBack.Click += new System.EventHandler(this.buttonMessageGoBack_Click);
			// 
			// buttonMessageGoFirst
			// 
			this.buttonMessageGoFirst.BackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoFirst.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMessageGoFirst.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonMessageGoFirst.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonMessageGoFirst.FlatAppearance.BorderSize = 0;
			this.buttonMessageGoFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonMessageGoFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMessageGoFirst.Image = global::Pelrimex.Common.Design.Design.tool_first;
			this.buttonMessageGoFirst.Location = new System.Drawing.Point(5, 1);
			this.buttonMessageGoFirst.Name = "buttonMessageGoFirst";
			this.buttonMessageGoFirst.Size = new System.Drawing.Size(27, 32);
			this.buttonMessageGoFirst.TabIndex = 3;
			this.TipMessage.SetToolTip(this.buttonMessageGoFirst, "Go First");
			this.buttonMessageGoFirst.UseVisualStyleBackColor = false;
			this.buttonMessageGoFirst.Click += new System.EventHandler(this.buttonMessageGoFirst_Click);
			// 
			// panelMessageTitle
			// 
			this.panelMessageTitle.Controls.Add(this.labelMessagesTitle);
			this.panelMessageTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters23.Angle = 0F;
			gradientParameters23.ColorLeft = System.Drawing.Color.White;
			gradientParameters23.ColorRight = System.Drawing.Color.Black;
			this.panelMessageTitle.GradientInner = gradientParameters23;
			this.panelMessageTitle.Location = new System.Drawing.Point(1, 1);
			this.panelMessageTitle.Name = "panelMessageTitle";
			this.panelMessageTitle.Padding = new System.Windows.Forms.Padding(13, 1, 13, 1);
			roundParameters23.CornerSize = 13;
			roundParameters23.RectangleTopLeft = true;
			this.panelMessageTitle.Rounds = roundParameters23;
			this.panelMessageTitle.Size = new System.Drawing.Size(198, 60);
			this.panelMessageTitle.TabIndex = 12;
			// 
			// labelMessagesTitle
			// 
			this.labelMessagesTitle.BackColor = System.Drawing.Color.White;
			this.labelMessagesTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMessagesTitle.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMessagesTitle.Location = new System.Drawing.Point(13, 1);
			this.labelMessagesTitle.Name = "labelMessagesTitle";
			this.labelMessagesTitle.Size = new System.Drawing.Size(172, 58);
			this.labelMessagesTitle.TabIndex = 3;
			this.labelMessagesTitle.Text = "Messages";
			this.labelMessagesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLogs
			// 
			this.panelLogs.BackColor = System.Drawing.Color.Black;
			this.panelLogs.Controls.Add(this.panelLogView);
			this.panelLogs.Controls.Add(this.panelLogTools);
			this.panelLogs.Controls.Add(this.panelLogTitle);
			this.panelLogs.Location = new System.Drawing.Point( 520, 125);
			this.panelLogs.Name = "panelLogs";
			this.panelLogs.Padding = new System.Windows.Forms.Padding(1);
			this.panelLogs.Size = new System.Drawing.Size(200, 100);
			this.panelLogs.TabIndex = 19;
			// 
			// panelLogView
			// 
			this.panelLogView.Controls.Add(this.listViewLog);
			this.panelLogView.Controls.Add(this.pictureBoxWait);
			this.panelLogView.Dock = System.Windows.Forms.DockStyle.Fill;
			gradientParameters24.Angle = 0F;
			gradientParameters24.ColorLeft = System.Drawing.Color.White;
			gradientParameters24.ColorRight = System.Drawing.Color.Black;
			this.panelLogView.GradientInner = gradientParameters24;
			this.panelLogView.Location = new System.Drawing.Point(1, 95);
			this.panelLogView.Name = "panelLogView";
			this.panelLogView.Padding = new System.Windows.Forms.Padding(1);
			roundParameters24.CornerSize = 13;
			this.panelLogView.Rounds = roundParameters24;
			this.panelLogView.Size = new System.Drawing.Size(198, 4);
			this.panelLogView.TabIndex = 17;
			// 
			// listViewLog
			// 
			this.listViewLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.listViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewLog.FullRowSelect = true;
			this.listViewLog.Location = new System.Drawing.Point(1, 1);
			this.listViewLog.MultiSelect = false;
			this.listViewLog.Name = "listViewLog";
			this.listViewLog.Size = new System.Drawing.Size(196, 2);
			this.listViewLog.SmallImageList = this.imageLevel;
			this.listViewLog.TabIndex = 14;
			this.listViewLog.UseCompatibleStateImageBehavior = false;
			this.listViewLog.View = System.Windows.Forms.View.Details;
			this.listViewLog.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewLog_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Time";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Type";
			this.columnHeader2.Width = 92;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Level";
			this.columnHeader3.Width = 78;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Message";
			this.columnHeader4.Width = 237;
			// 
			// pictureBoxWait
			// 
			this.pictureBoxWait.BackColor = System.Drawing.Color.White;
			this.pictureBoxWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxWait.Image = global::Pelrimex.Common.Design.Design.ajax_loader1;
			this.pictureBoxWait.Location = new System.Drawing.Point(1, 1);
			this.pictureBoxWait.Name = "pictureBoxWait";
			this.pictureBoxWait.Size = new System.Drawing.Size(196, 2);
			this.pictureBoxWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxWait.TabIndex = 13;
			this.pictureBoxWait.TabStop = false;
			this.pictureBoxWait.Visible = false;
			// 
			// panelLogTools
			// 
			this.panelLogTools.Controls.Add(this.panelSelectLog);
			this.panelLogTools.Controls.Add(this.buttonLogRefresh);
			this.panelLogTools.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters25.Angle = 90F;
			gradientParameters25.ColorLeft = System.Drawing.Color.White;
			gradientParameters25.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
			gradientParameters25.Enable = true;
			this.panelLogTools.GradientInner = gradientParameters25;
			this.panelLogTools.Location = new System.Drawing.Point(1, 61);
			this.panelLogTools.Name = "panelLogTools";
			this.panelLogTools.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
			roundParameters25.CornerSize = 13;
			this.panelLogTools.Rounds = roundParameters25;
			this.panelLogTools.Size = new System.Drawing.Size(198, 34);
			this.panelLogTools.TabIndex = 16;
			// 
			// panelSelectLog
			// 
			this.panelSelectLog.BackColor = System.Drawing.Color.Transparent;
			this.panelSelectLog.Controls.Add(this.comboBoxLogHistory);
			this.panelSelectLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSelectLog.Location = new System.Drawing.Point(5, 1);
			this.panelSelectLog.Name = "panelSelectLog";
			this.panelSelectLog.Padding = new System.Windows.Forms.Padding(5, 7, 5, 0);
			this.panelSelectLog.Size = new System.Drawing.Size(130, 32);
			this.panelSelectLog.TabIndex = 12;
			// 
			// comboBoxLogHistory
			// 
			this.comboBoxLogHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxLogHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLogHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxLogHistory.FormattingEnabled = true;
			this.comboBoxLogHistory.IntegralHeight = false;
			this.comboBoxLogHistory.Items.AddRange(new object[] {
            "Current"});
			this.comboBoxLogHistory.Location = new System.Drawing.Point(5, 7);
			this.comboBoxLogHistory.Name = "comboBoxLogHistory";
			this.comboBoxLogHistory.Size = new System.Drawing.Size(120, 21);
			this.comboBoxLogHistory.TabIndex = 10;
			this.comboBoxLogHistory.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogHistory_SelectedIndexChanged);
			// 
			// buttonLogRefresh
			// 
			this.buttonLogRefresh.AutoSize = true;
			this.buttonLogRefresh.BackColor = System.Drawing.Color.Transparent;
			this.buttonLogRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonLogRefresh.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonLogRefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonLogRefresh.FlatAppearance.BorderSize = 0;
			this.buttonLogRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.buttonLogRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.buttonLogRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonLogRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLogRefresh.Location = new System.Drawing.Point(135, 1);
			this.buttonLogRefresh.Name = "buttonLogRefresh";
			this.buttonLogRefresh.Size = new System.Drawing.Size(58, 32);
			this.buttonLogRefresh.TabIndex = 10;
			this.buttonLogRefresh.Text = "Refresh";
			this.buttonLogRefresh.UseVisualStyleBackColor = false;
			this.buttonLogRefresh.Click += new System.EventHandler(this.buttonLogRefresh_Click);
			// 
			// panelLogTitle
			// 
			this.panelLogTitle.Controls.Add(this.labelLogTitle);
			this.panelLogTitle.Dock = System.Windows.Forms.DockStyle.Top;
			gradientParameters26.Angle = 0F;
			gradientParameters26.ColorLeft = System.Drawing.Color.White;
			gradientParameters26.ColorRight = System.Drawing.Color.Black;
			this.panelLogTitle.GradientInner = gradientParameters26;
			this.panelLogTitle.Location = new System.Drawing.Point(1, 1);
			this.panelLogTitle.Name = "panelLogTitle";
			this.panelLogTitle.Padding = new System.Windows.Forms.Padding(13, 1, 1, 1);
			roundParameters26.CornerSize = 13;
			roundParameters26.RectangleTopLeft = true;
			this.panelLogTitle.Rounds = roundParameters26;
			this.panelLogTitle.Size = new System.Drawing.Size(198, 60);
			this.panelLogTitle.TabIndex = 15;
			// 
			// labelLogTitle
			// 
			this.labelLogTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelLogTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelLogTitle.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLogTitle.Location = new System.Drawing.Point(13, 1);
			this.labelLogTitle.Name = "labelLogTitle";
			this.labelLogTitle.Size = new System.Drawing.Size(184, 58);
			this.labelLogTitle.TabIndex = 3;
			this.labelLogTitle.Text = "Logs";
			this.labelLogTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBackupProfile1
			// 
			this.buttonBackupProfile1.Name = "buttonBackupProfile1";
			this.buttonBackupProfile1.Size = new System.Drawing.Size(32, 19);
			// 
			// buttonBackupProfile2
			// 
			this.buttonBackupProfile2.Name = "buttonBackupProfile2";
			this.buttonBackupProfile2.Size = new System.Drawing.Size(32, 19);
			// 
			// buttonBackupProfile3
			// 
			this.buttonBackupProfile3.Name = "buttonBackupProfile3";
			this.buttonBackupProfile3.Size = new System.Drawing.Size(32, 19);
			// 
			// buttonBackupProfile4
			// 
			this.buttonBackupProfile4.Name = "buttonBackupProfile4";
			this.buttonBackupProfile4.Size = new System.Drawing.Size(32, 19);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(6, 6);
			// 
			// buttonBackupIDCenter
			// 
			this.buttonBackupIDCenter.Name = "buttonBackupIDCenter";
			this.buttonBackupIDCenter.Size = new System.Drawing.Size(32, 19);
			// 
			// buttonBackupArchive
			// 
			this.buttonBackupArchive.Name = "buttonBackupArchive";
			this.buttonBackupArchive.Size = new System.Drawing.Size(32, 19);
			// 
			// TipMessage
			// 
			this.TipMessage.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.TipMessage.ToolTipTitle = "PELRIMEXBackup";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 564);
			this.Controls.Add(this.panelMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.Text = "PELRIMEXBackup Manager";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.panelMain.ResumeLayout(false);
			this.panelMonitorGlobal.ResumeLayout(false);
			this.panelGlobalService.ResumeLayout(false);
			this.panelGlobalService.PerformLayout();
			this.panelServiceTitle.ResumeLayout(false);
			this.panelGlobalMaster.ResumeLayout(false);
			this.panelGlobalMaster.PerformLayout();
			this.panelmasterTitle.ResumeLayout(false);
			this.panelGlobalProfile.ResumeLayout(false);
			this.panelGlobalProfile.PerformLayout();
			this.panelprofileTitle.ResumeLayout(false);
			this.panelGlobalUser.ResumeLayout(false);
			this.panelGlobalUser.PerformLayout();
			this.panelidsboxTitle.ResumeLayout(false);
			this.panelGlobalTitle.ResumeLayout(false);
			this.panelMonitorBackup.ResumeLayout(false);
			this.panelBackupViews.ResumeLayout(false);
			this.panelBackupPerfomance.ResumeLayout(false);
			this.splitPerfromanceGraph.Panel1.ResumeLayout(false);
			this.splitPerfromanceGraph.Panel2.ResumeLayout(false);
			this.splitPerfromanceGraph.ResumeLayout(false);
			this.panelBackupProgression.ResumeLayout(false);
			this.panelBackupProgressionPane.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panelBackupTools.ResumeLayout(false);
			this.panelBackupTools.PerformLayout();
			this.toolStripBackup.ResumeLayout(false);
			this.toolStripBackup.PerformLayout();
			this.panelBackupTitle.ResumeLayout(false);
			this.panelMenu.ResumeLayout(false);
			this.panelLinksTools.ResumeLayout(false);
			this.panelLinksToolsView.ResumeLayout(false);
			this.panelLinksToolsTitle.ResumeLayout(false);
			this.panelLinksPanels.ResumeLayout(false);
			this.panelLinksPanelsView.ResumeLayout(false);
			this.panelLinksPanelsTitle.ResumeLayout(false);
			this.panelLinksHelp.ResumeLayout(false);
			this.panelLinksHelpTitleView.ResumeLayout(false);
			this.panelLinksHelpTitle.ResumeLayout(false);
			this.panelMonitorMessage.ResumeLayout(false);
			this.panelMessageTools.ResumeLayout(false);
			this.panelMessageTools.PerformLayout();
			this.panelMessageTitle.ResumeLayout(false);
			this.panelLogs.ResumeLayout(false);
			this.panelLogView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).EndInit();
			this.panelLogTools.ResumeLayout(false);
			this.panelLogTools.PerformLayout();
			this.panelSelectLog.ResumeLayout(false);
			this.panelLogTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

#endregion boilerplates

		#region i18n

		/// <summary>
		/// Runs right after InitializeComponent and overwrites the designer's texts, tooltips and
		/// column headers with localized strings.
		/// </summary>
		private void InitializeGlobalization()
		{
			this.TipMessage.SetToolTip(this.buttonMessageGoLast, i18n.GetString("Go Last"));
			this.TipMessage.SetToolTip(this.buttonMessageGoNext, i18n.GetString("Go Next"));
			this.TipMessage.SetToolTip(this.buttonMessageGoBack, i18n.GetString("Go Back"));
			this.TipMessage.SetToolTip(this.buttonMessageGoFirst, i18n.GetString("Go First"));

			this.valueFennotroUser.Text = i18n.GetString("nc.");
			this.valueFennotroAddress.Text = i18n.GetString("nc.");
			this.labelGlobalFennotroUser.Text = i18n.GetString("User: ");
			this.labelGlobalFennotroAddress.Text = i18n.GetString("Address:");
			this.valueProfileNextBackup.Text = i18n.GetString("nc.");
			this.valueProfileNbAlias.Text = i18n.GetString("nc.");
			this.valueProfileNbProfile.Text = i18n.GetString("nc.");
			this.labelProfileNextBackup.Text = i18n.GetString("Next backup : ");
			this.labelProfileNbAlias.Text = i18n.GetString("Alias: ");
			this.labelProfileNbProfile.Text = i18n.GetString("Schedule: ");
			this.profileTitle.Text = i18n.GetString("Backup configuration");
			this.valueMasterNextCron.Text = i18n.GetString("nc.");
			this.valueServiceUptime.Text = i18n.GetString("nc.");
			this.valueMasterStatus.Text = i18n.GetString("nc.");
			this.labelMasterNextCron.Text = i18n.GetString("Next task: ");
			this.labelServiceUptime.Text = i18n.GetString("Uptime: ");
			this.labelMasterStatus.Text = i18n.GetString("Status: ");
			this.masterTitle.Text = i18n.GetString("Master");
			this.columnHeaderInstantTime.Text = i18n.GetString("Time");
			this.columnHeaderInstantMessage.Text = i18n.GetString("Message");
			this.valueBackupAlias.Text = i18n.GetString("Alias");
			this.valueBackupFiles.Text = i18n.GetString("Files");
			this.valueBackupFolders.Text = i18n.GetString("Folders");
			this.valueBackupMessage.Text = i18n.GetString("Idle");
			this.buttonBackupCancel.Text = i18n.GetString("Cancel");
			this.buttonBackupLogs.Text = i18n.GetString("Logs");
			this.buttonBackupStart.Text = i18n.GetString("Start");
			this.labelBackupTitle.Text = i18n.GetString("Backup");
			this.linkAdminLogs.Text = i18n.GetString("Logs");
			this.linkMonitorMessages.Text = i18n.GetString("Messages");
			this.linkMonitorBackup.Text = i18n.GetString("Backup");
			this.linkMonitorGlobal.Text = i18n.GetString("Global");
			this.linkAbout.Text = i18n.GetString("About");
			this.linkHelp.Text = i18n.GetString("Help");
			this.labelLinksHelpTitle.Text = i18n.GetString("Help");		
			this.buttonReportBack.Text = i18n.GetString("Back");
			this.labelMessagesTitle.Text = i18n.GetString("Messages");
			this.columnHeader1.Text = i18n.GetString("Time");
			this.columnHeader2.Text = i18n.GetString("Type");
			this.columnHeader3.Text = i18n.GetString("Level");
			this.columnHeader4.Text = i18n.GetString("Message");
			// The designer's "Current" entry is replaced by its localized form, so index 0 still
			// stands for the live backup.log.
			this.comboBoxLogHistory.Items.Clear();
			this.comboBoxLogHistory.Items.AddRange(new object[] {
            i18n.GetString("Current")});
			this.buttonLogRefresh.Text = i18n.GetString("Refresh");
			this.labelLogTitle.Text = i18n.GetString("Logs");
			this.labelLinksPanelsTitle.Text = i18n.GetString("Panels");

			// Only the starting title; InitFrontendView replaces it with the licensed edition once
			// a master is connected.
			this.Text = i18n.GetString("VelveVan");
		}

		#endregion i18n
	}
}

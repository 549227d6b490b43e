/*
 * Runs the program as a tray icon with no main window: a derived class calls InitializeComponent
 * to build the NotifyIcon and its context menu, and each menu item opens a window, a dialog or a
 * helper. The base constructor calls the virtual InitializeRunner, so an override runs before the
 * derived constructor's body. Watcher threads report state through ShowMasterNotification and
 * ShowServiceNotification, which hand the balloon to the tray's thread. Quit closes the windows
 * and ends the message loop. ThreadExit then runs DisposeRunner, removes the icon and logs the
 * stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Pelrimex.Common.Runtime;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.Design
{
	public abstract class ApplicationRunner : ApplicationContext
	{
		protected IBackend Backend;
		protected GuiFrontend Frontend;
		
		private MainForm master_form;
		private BrowserForm files_form;
		private ConfigForm config_form;

		private NotifyIcon notify;										  //NOTIFY
		private ContextMenuStrip notify_menu;
		private ToolStripMenuItem notify_menu_monitor;
		private ToolStripMenuItem notify_menu_browser;
		private ToolStripMenuItem notify_menu_configuration;
		private ToolStripMenuItem notify_menu_service;
		private ToolStripMenuItem notify_menu_service_start;
		private ToolStripMenuItem notify_menu_service_stop;
		private ToolStripSeparator notify_menu_sept1;
		private ToolStripMenuItem notify_menu_idiscover;
		private ToolStripMenuItem notify_menu_help;
		private ToolStripMenuItem notify_menu_about;
		private ToolStripSeparator notify_menu_sept2;
		private ToolStripMenuItem notify_menu_quit;

		private Timer service_timer;

		private bool has_service;

		public ApplicationRunner()
		{
			InitializeRunner();
		}

		protected virtual void InitializeRunner()
		{
		}
		
		protected virtual void DisposeRunner()
		{
		}
		
		protected virtual void notify_menu_monitor_Click( object sender, EventArgs e )
		{
			// A closed modeless form is disposed, so reopening the monitor after the user closed
			// it builds a new instance instead of reusing the old one.
			if( master_form == null || master_form.IsDisposed )
				master_form = new MainForm();
			
			master_form.Show();

			if( master_form.IsDisposed )    								//Fix to prevent crash
				return;													//when people close the window

			master_form.Activate();

			// Activate alone does not restore a minimized window, so its state is reset to bring
			// it back on screen.
			if( master_form.WindowState == FormWindowState.Minimized )
				master_form.WindowState = FormWindowState.Normal;
		}

		protected virtual void notify_menu_browser_Click( object sender, EventArgs e )
		{
			if( files_form == null || files_form.IsDisposed )
				files_form = new BrowserForm( Frontend );

			files_form.Show();

			if( files_form.IsDisposed )    									//Fix to prevent crash
				return;														//when people close the window

			files_form.Activate();
			files_form.WindowState = FormWindowState.Normal;
		}

		protected virtual void notify_menu_configuration_Click( object sender, EventArgs e )
		{
			ConfigurationProvider c = null;
			
			try
			{
				// If the checkout throws, the user gets a warning and no dialog is built.
				c = Frontend.Master.CheckoutConfiguration();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, "PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			config_form = new ConfigForm( Frontend, c );
			config_form.Activate();
			config_form.WindowState = FormWindowState.Normal;

			// Every successful checkout is matched by exactly one commit, and the flag tells
			// whether the dialog ended with OK.
			if( config_form.ShowDialog() == DialogResult.OK )
				Frontend.Master.CommitConfiguration( c, true );
			else
				Frontend.Master.CommitConfiguration( c, false );
			config_form.Dispose();
		}

		protected virtual void notify_menu_service_start_Click( object sender, EventArgs e ) {}

		protected virtual void notify_menu_service_stop_Click( object sender, EventArgs e )
		{
			CloseWindows();

			AboutForm.HideAbout();
		}

		/// <summary>
		/// Only the browser and monitor windows are closed here, and either may be null or already
		/// disposed. The configuration dialog is modal and is disposed by its own handler.
		/// </summary>
		private void CloseWindows()
		{
			if( files_form != null )
				if( !files_form.IsDisposed )
					files_form.Close();
			
			if( master_form != null )
				if( !master_form.IsDisposed )
					master_form.Close();
		}
		
		protected virtual void notify_menu_idiscover_Click( object sender, EventArgs e )
		{
			Windows.Exec( Settings.StartupFile( "iDiscover.exe" ) );
		}

		protected virtual void notify_menu_help_Click( object sender, EventArgs e )
		{
			WebForm.ShowWeb( i18n.GetHelpUrl( "" ) );
		}

		protected virtual void notify_menu_about_Click( object sender, EventArgs e )
		{
			AboutForm.ShowAbout( Frontend.Master.License );
		}

		protected virtual void notify_menu_quit_Click( object sender, EventArgs e )
		{
			// The monitor's service watcher and the windows' connections end only when they
			// close, and that watcher would keep the program running after the tray.
			CloseWindows();
			// ExitThread raises ThreadExit, which runs ApplicationRunner_ThreadExit.
			ExitThread();
		}
		
		private void notify_DoubleClick( object sender, EventArgs e )
		{
			notify_menu_monitor_Click( sender, e );
		}

		protected void ShowMasterNotification( MasterState status )
		{
			// A balloon is a window of the thread that shows it, so one asked for by a watcher or
			// remoting thread is shown on the tray's thread, which draws it and closes it in time.
			if( notify_menu.InvokeRequired )
			{
				notify_menu.BeginInvoke( new Action<MasterState>( ShowMasterNotification ), status );
				return;
			}

			// A state missing from this switch keeps the icon of the previous balloon. The text
			// still names the state.
			switch( status )
			{
				case MasterState.Running:
					notify.BalloonTipIcon = ToolTipIcon.Info;
					break;

				case MasterState.Bypassed:
					notify.BalloonTipIcon = ToolTipIcon.Info;
					break;
				
				case MasterState.Locked:
					notify.BalloonTipIcon = ToolTipIcon.Warning;
					break;
				
				case MasterState.Conflict:
					notify.BalloonTipIcon = ToolTipIcon.Info;
					break;
				
				case MasterState.Falied:
					notify.BalloonTipIcon = ToolTipIcon.Error;
					break;
			}

			notify.BalloonTipText = i18n.GetString( "Master: " ) + status.ToString();
			notify.BalloonTipTitle = "PELRIMEXBackup";
			notify.ShowBalloonTip( 5000 );
		}

		protected void ShowServiceNotification( BackupServiceState status )
		{
			if( notify_menu.InvokeRequired )
			{
				notify_menu.BeginInvoke( new Action<BackupServiceState>( ShowServiceNotification ), status );
				return;
			}

			switch( status )
			{
				case BackupServiceState.Stopped:
				case BackupServiceState.Locked:
				case BackupServiceState.Failed:
					notify.BalloonTipIcon = ToolTipIcon.Error;
					break;

				case BackupServiceState.Started:
				case BackupServiceState.Configuring:
					notify.BalloonTipIcon = ToolTipIcon.Info;
					break;
			}

			notify.BalloonTipText = i18n.GetString( "Service: " ) + status.ToString();
			notify.BalloonTipTitle = "PELRIMEXBackup";
			notify.ShowBalloonTip( 5000 );
		}
		
		private void ApplicationRunner_ThreadExit( object sender, EventArgs e )
		{
			DisposeRunner();
			
			// Hiding the icon before disposing it removes it from the tray at once, rather than
			// leaving it until the mouse passes over it.
			notify.Visible = false;
			notify.Dispose();
			
			Log.Write( LogType.General, LogLevel.Highest, new Exception( i18n.GetString( "Application stopped" ) ) );
		}

		/// <summary>
		/// The service items exist only after InitializeComponent(true), so this and
		/// ToggleStartStopServiceOperation need that call first.
		/// </summary>
		protected void ToggleEnableServiceOperation( bool on )
		{
			notify_menu_service.Enabled = false;
			notify_menu_service_start.Enabled = false;
			notify_menu_service_stop.Enabled = false;
			
			if( on )
			{
				notify_menu_service.Enabled = true;
				notify_menu_service_start.Enabled = true;
				notify_menu_service_stop.Enabled = true;
			}
		}
		
		/// <summary>
		/// Offers the one action that fits the state. Passing true enables Start and disables Stop,
		/// for a stopped service. Passing false does the reverse, while the Service submenu itself
		/// stays enabled.
		/// </summary>
		protected void ToggleStartStopServiceOperation( bool on )
		{
			ToggleEnableServiceOperation( true );
			
			notify_menu_service_start.Enabled = false;
			notify_menu_service_stop.Enabled = false;
			
			if( on )
				notify_menu_service_start.Enabled = true;
			else
				notify_menu_service_stop.Enabled = true;
		}
		
		/// <summary>
		/// The timer is created stopped. service_timer_Tick fires every 500 ms only between
		/// ToggleServiceTimer(true) and ToggleServiceTimer(false).
		/// </summary>
		protected void ToggleServiceTimer( bool on )
		{
			if( on )
				service_timer.Start();
			else
				service_timer.Stop();
		}

		protected virtual void service_timer_Tick( object sender, EventArgs e )
		{
		}

		public bool HasService
		{
			get { return has_service; }
		}

		/// <summary>
		/// An edition not listed here keeps the current banner, which InitializeComponent sets to
		/// the standard image.
		/// </summary>
		protected void SetEditionBanner( Edition edition )
		{
			switch( edition )
			{
				case Edition.Standard:
					notify_menu.BackgroundImage = Design.idsbackup_std; break;
				case Edition.Server:
					notify_menu.BackgroundImage = Design.idsbackup_srv; break;
			}
		}

		/// <summary>
		/// The fixed height fits the items. The 30-pixel top margin on Monitor leaves room for the
		/// banner, followed by eight 24-pixel items and two 8-pixel separators, which makes 238
		/// plus 4 for 242. Without the Service item it is 24 less, so 218. Adding or removing an
		/// item means changing these sizes.
		/// </summary>
		protected void InitializeComponent( bool HasService )
		{
			has_service = HasService;
			
			notify = new NotifyIcon();									  //NOTIFY
			notify_menu = new ContextMenuStrip();
			
			notify_menu_monitor = new ToolStripMenuItem();				  //MENU MONITOR
			notify_menu_browser = new ToolStripMenuItem();				  //MENU BROWSER
			notify_menu_configuration = new ToolStripMenuItem();		  //MENU CONFIGURATION
			
			if( HasService )
			{
				notify_menu_service = new ToolStripMenuItem();				  //MENU SERVICE
				notify_menu_service_start = new ToolStripMenuItem();		  //MENU SERVICE START
				notify_menu_service_stop = new ToolStripMenuItem();			  //MENU SERVICE STOP
			}
			
			notify_menu_sept1 = new ToolStripSeparator();				  //SEPTRTATOR 1
			notify_menu_idiscover = new ToolStripMenuItem();			  //MENU IDISCOVER
			notify_menu_help = new ToolStripMenuItem();					  //MENU HELP
			notify_menu_about = new ToolStripMenuItem();				  //MENU ABOUT
			notify_menu_sept2 = new ToolStripSeparator();				  //SEPTRTATOR 2
			notify_menu_quit = new ToolStripMenuItem();					  //MENU QUIT

			service_timer = new Timer();
			
			notify_menu.SuspendLayout();
			
			notify_menu.RenderMode = ToolStripRenderMode.System;
			notify_menu.Name = "notify_menu";
			notify_menu.Items.Add( notify_menu_monitor );				  //Adding the menus
			notify_menu.Items.Add( notify_menu_browser );
			notify_menu.Items.Add( notify_menu_configuration );
			if( HasService )
				notify_menu.Items.Add( notify_menu_service );
			notify_menu.Items.Add( notify_menu_sept1 );
			notify_menu.Items.Add( notify_menu_idiscover );
			notify_menu.Items.Add( notify_menu_help );
			notify_menu.Items.Add( notify_menu_about );
			notify_menu.Items.Add( notify_menu_sept2 );
			notify_menu.Items.Add( notify_menu_quit );
			notify_menu.BackgroundImageLayout = ImageLayout.None;
			notify_menu.BackgroundImage = Design.idsbackup_std;
			notify_menu.AutoSize = false;
			
			if( HasService )
				notify_menu.Size = new Size( 162, 242 );
			else
				notify_menu.Size = new Size( 162, 218 );
			
			notify_menu_monitor.Margin = new Padding( 0, 30, 0, 0 );	  //MONITOR MENU PROPERTIES
			notify_menu_monitor.Name = "notify_menu_monitor";
			notify_menu_monitor.Text = i18n.GetString( "Monitor" );
			notify_menu_monitor.Image = Design.computer16;
			notify_menu_monitor.Click += notify_menu_monitor_Click;
			notify_menu_monitor.AutoSize = false;
			notify_menu_monitor.Size = new Size( 161, 24 );
			
			notify_menu_browser.Name = "notify_menu_browser"; 			  //BROWSER MENU PROPERTIES
			notify_menu_browser.Text = i18n.GetString( "Explorer" );
			notify_menu_browser.Image = Design.explorer16;
			notify_menu_browser.Click += notify_menu_browser_Click;
			notify_menu_browser.AutoSize = false;
			notify_menu_browser.Size = new Size( 161, 24 );

			notify_menu_browser.Enabled = true;
			
			notify_menu_configuration.Name = "notify_menu_configuration"; //CONFIGURATION MENU PROPERTIES
			notify_menu_configuration.Text = i18n.GetString( "Configuration" );
			notify_menu_configuration.Image = Design.settings16;
			notify_menu_configuration.Click += notify_menu_configuration_Click;
			notify_menu_configuration.AutoSize = false;
			notify_menu_configuration.Size = new Size( 161, 24 );

			if( HasService )
			{
				notify_menu_service.Name = "notify_menu_service"; 			  //SERVICE MENU PROPERTIES
				notify_menu_service.Text = i18n.GetString( "Service" );
				notify_menu_service.Image = Design.settings16;
				notify_menu_service.AutoSize = false;
				notify_menu_service.Size = new Size( 161, 24 );
				
				notify_menu_service.DropDownItems.AddRange( new ToolStripItem[] {
					notify_menu_service_start,
					notify_menu_service_stop } );
				
				notify_menu_service_start.Name = "notify_menu_service_start";//SERVICE START MENU PROPERTIES
				notify_menu_service_start.Text = i18n.GetString( "Start" );
				notify_menu_service_start.AutoSize = false;
				notify_menu_service_start.Size = new Size( 161, 24 );
				notify_menu_service_start.Click += notify_menu_service_start_Click;
				
				notify_menu_service_stop.Name = "notify_menu_service_stop"; //SERVICE STOP MENU PROPERTIES
				notify_menu_service_stop.Text = "Stop";
				notify_menu_service_stop.AutoSize = false;
				notify_menu_service_stop.Size = new Size( 161, 24 );
				notify_menu_service_stop.Click += notify_menu_service_stop_Click;
			}
			
			notify_menu_sept1.Name = "notify_menu_sept1"; 				  //SEPT 1 PROPERTIES
			notify_menu_sept1.AutoSize = false;
			notify_menu_sept1.Size = new Size( 161, 8 );
			
			notify_menu_idiscover.Name = "notify_menu_idiscover"; 		  //IDISCOVER MENU PROPERTIES
			notify_menu_idiscover.Text = i18n.GetString( "iDiscover" );
			notify_menu_idiscover.Image = Design.pelrimex16;
			notify_menu_idiscover.Click += notify_menu_idiscover_Click;
			notify_menu_idiscover.AutoSize = false;
			notify_menu_idiscover.Size = new Size( 161, 24 );

			notify_menu_idiscover.Enabled = true;
			
			notify_menu_help.Name = "notify_menu_help";					  //HELP MENU PROPERTIES
			notify_menu_help.Text = i18n.GetString( "Help" );
			notify_menu_help.Image = Design.help16;
			notify_menu_help.Click += notify_menu_help_Click;
			notify_menu_help.AutoSize = false;
			notify_menu_help.Size = new Size( 161, 24 );
			
			notify_menu_help.Enabled = true;

			notify_menu_about.Name = "notify_menu_about";				  //ABOUT MENU PROPERTIES
			notify_menu_about.Text = i18n.GetString( "About" );
			notify_menu_about.Image = Design.users16;
			notify_menu_about.Click += notify_menu_about_Click;
			notify_menu_about.AutoSize = false;
			notify_menu_about.Size = new Size( 161, 24 );
			
			notify_menu_about.Enabled = true;

			notify_menu_sept2.Name = "notify_menu_sept2";				  //SEPT 2 PROPERTIES
			notify_menu_sept2.AutoSize = false;
			notify_menu_sept2.Size = new Size( 161, 8 );
			
			notify_menu_quit.Name = "notify_menu_quit";					  //QUIT MENU PROPERTIES
			notify_menu_quit.Text = i18n.GetString( "Quit" );
			notify_menu_quit.Image = Design.halt16;
			notify_menu_quit.Click += notify_menu_quit_Click;
			notify_menu_quit.AutoSize = false;
			notify_menu_quit.Size = new Size( 161, 24 );

			notify.Icon = Design.pelrimex_tray;								  //VISIBLE NOTIFY ICON
			notify.Visible = true;
			notify.ContextMenuStrip = notify_menu;
			notify.DoubleClick += notify_DoubleClick;

			service_timer.Tick += service_timer_Tick;
			service_timer.Interval = 500;

			notify_menu.ResumeLayout( false );
			notify_menu.PerformLayout();

			ThreadExit += ApplicationRunner_ThreadExit;
		}
	}
}

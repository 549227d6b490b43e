/*
 * Runs the backup master that serves remote frontends. It keeps a list of proxies and sends them
 * backup start, finish and progress, log lines and state changes, dropping any proxy whose call
 * fails. A cron drives scheduled work: profile ticks start automatic backups after a license
 * check, and a daily tick rotates the logs. The master state moves between Started, RunningBackup
 * and Configuring through ChangeStatus, which suspends, resumes, rebuilds or tears down the cron
 * to match. When a top-level backup finishes, a report is built, indexed and mailed, and the
 * computer may be shut down.
 */
#define EXCEPTION_ON

using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Security.Cryptography;

using System.Threading;
using System.Diagnostics;
using System.Text;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Pelrimex.Common.VFS;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.Runtime.Remoting;
using System.Net.Mail;
using System.Windows.Forms;

namespace Pelrimex.Common.Runtime
{
	public class MasterBackend : EternalMarshalByRefObject, IBackend, IDisposable, IRequestPrivateKey
	{
		// les proxyes
		private List<ProxyAccess> Proxyes;

		// les informations du maître
		private MasterInformation MasterInformation;

		// les propriétés de sauvegarde
		public static MasterBackend OneInstance;
		BackupEvents MasterBackupEvents;
		BackupReport MasterBackupReport;
		/// <summary>
		/// Holds the latest run and stays set after that run ends; BackupOperation reads its thread
		/// to refuse a second run while one is alive.
		/// </summary>
		BackupThread MasterBackupProcess;
		public BackupProcess BackupProcess { get { return MasterBackupProcess; }}
		/// <summary>
		/// Set to Idle at construction and changed only by ChangeStatus afterwards.
		/// </summary>
		MasterState MasterStatus;

		// des propriétés de service
		ConfigurationProvider MasterConfiguration;
		/// <summary>
		/// Null between checkout and commit of the configuration, because ChangeStatus(Configuring)
		/// stops and drops it and ChangeStatus(Started) builds a new one.
		/// </summary>
		Cron MasterCron;

		// la licence
		PelrimexToken MasterToken;

		// timer d'avancement
		System.Threading.Timer BackupProgressTimer;

		#region Constructeurs

		public MasterBackend()
		{
			this.Proxyes = new List<ProxyAccess>();
			// Every log line is then pushed to the proxies by Log_WriteLog; Dispose removes this
			// handler.
			Log.WriteLog += new EventWriteLog ( Log_WriteLog );

			OneInstance = this;
			SecureProvider.PKProvider = this;

			MasterStatus = MasterState.Idle;

			MasterInformation = new MasterInformation ();

			MasterConfiguration = ConfigurationProvider.Open ();
			MasterToken = new PelrimexToken ( MasterConfiguration.License );

			MasterBackupEvents = new BackupEvents ();			
			// The report subscribes first, so a run's end and stop status are recorded before
			// BackupFinished builds its report from them.
			MasterBackupReport = new BackupReport ( this.BackupEvents );
			MasterBackupEvents.Started += new BackupEvents.Event ( this.BackupStarted );
			MasterBackupEvents.Finished += new BackupEvents.Event ( this.BackupFinished );

			InitializeCron ();
			// The status is still Idle, so this change goes ahead: the cron already exists, so
			// PopulateCron runs a second time and the cron is resumed. Refresh then broadcasts to
			// an empty proxy list.
			ChangeStatus ( MasterState.Started );

			ReporException.UploadReports ();
			Log.Rotate();
			Log.Write ( LogType.Debug, LogLevel.Information, System.Environment.GetFolderPath ( System.Environment.SpecialFolder.CommonApplicationData ), "Hello");			
		}

		/// <summary>
		/// Stops the cron last and clears the references. Proxies are left registered.
		/// </summary>
		public void Dispose ()
		{
			Log.WriteLog -= new EventWriteLog ( Log_WriteLog );
			if ( BackupProgressTimer != null ) BackupProgressTimer.Dispose ();
			MasterInformation = null;

			MasterConfiguration = null;
			MasterToken = null;

			MasterBackupEvents = null;
			MasterBackupReport = null;
			MasterBackupProcess = null;

			if ( MasterCron != null )
			{
				MasterCron.Stop ();
			}

			MasterCron = null;
		}

		#endregion

		#region Enregistrement

		/// <summary>
		/// If the frontend's RegisterBackend throws, the proxy is never added to the list.
		/// </summary>
		public void Register ( ProxyAccess proxy )
		{
			// envoyer le maître à l'interface
			proxy.Frontend.RegisterBackend ( this );

			// enregistrer la référence
			// The list is replaced, never changed, so that a broadcast's ToArray on another thread
			// reads a whole list.
			lock ( this ) Proxyes = new List<ProxyAccess> ( Proxyes ) { proxy };
		}

		/// <summary>
		/// Called from the broadcast catch blocks; they loop over a ToArray snapshot, so the list
		/// can be replaced during a broadcast.
		/// </summary>
		public void Unregister ( ProxyAccess proxy )
		{
			proxy.Disconnect ();
			lock ( this ) Proxyes = Proxyes.FindAll ( p => p != proxy );
		}

		#endregion

		#region Évènements de sauvegarde

		/// <summary>
		/// Builds a new tree on every read, limited to the profiles allowed by the license edition.
		/// </summary>
		public BackupRoot RootNode { get { return new BackupRoot ( EditionInfo.Get(MasterToken.Edition).ProfileMask, MasterConfiguration ); } }
		public BackupEvents BackupEvents { get { return MasterBackupEvents; } }
		public BackupReport BackupReport { get { return MasterBackupReport; } }
		public BackupProcess BackupOperation ( BackupNode nd, BackupOperation op )
		{
			// vérifier qu'une sauvegarde ne soit pas en cours
			if ( MasterBackupProcess != null && MasterBackupProcess.Thread.IsAlive )
			{
				throw new Exception ( i18n.GetString ( "A backup or restoration operation is already in progress" ));
			}

			// démarrer le serveur de sauvegarde
			return MasterBackupProcess = new BackupThread (
				BackupEvents,
				nd,
				op,
				MasterConfiguration.Options
				);
		}

		/// <summary>
		/// Nested operations only pass the event on; Depth 0 marks the outermost run, which alone
		/// switches the status and starts the progress timer.
		/// </summary>
		public void BackupStarted ( object sender, BackupEventArgs args )
		{
			foreach ( ProxyAccess proxy in Proxyes.ToArray() )
			{
				try { proxy.Frontend.BackupStarted ( sender, args ); } catch ( Exception e ) { Unregister ( proxy ); Log.Write ( LogType.Remoting, LogLevel.Error, e ); }
			}

			// premier démarrage uniquement
			if ( ((BackupProcess)sender).Depth == 0)
			{
				ChangeStatus ( MasterState.RunningBackup );
				InitTimer ();
			}
		}

		/// <summary>
		/// After passing the event on, nested finishes return early. Only the outermost one clears
		/// the shadow volume, reports, resets the status and stops the timer.
		/// </summary>
		public void BackupFinished ( object sender, BackupEventArgs args )
		{
			foreach ( ProxyAccess proxy in Proxyes.ToArray() )
			{
				try { proxy.Frontend.BackupFinished ( sender, args ); } catch ( Exception e ) { Unregister ( proxy ); Log.Write ( LogType.Remoting, LogLevel.Error, e ); }
			}

			// dernière opération
			if ( ((BackupProcess)sender).Depth > 0 ) return;

			// enlever le volume de shadow copie
			ShadowService.ClearVolume ();

			// envoyer un rapport si opération automatique
			if ( args.Operation.operation == BackupOperationType.Backup )
			{
				// Only Backup operations produce a report; any other kind goes straight to the
				// status change.
				OperationReport report = new OperationReport ( MasterBackupReport, MasterConfiguration.FennoTro, args.error, args.Operation.info );

				// construire le rapport et le placer dans l'index
				ReportItem message = report.CreateMessage ();
				// The newest message goes first in the index, and the index is saved at once.
				ReportIndex.MainMessages.AddAtFirst ( message );
				ReportIndex.Save ();

				// envoyer le rapport par email
				if ( MasterConfiguration.Notification.Ready )
				{
					// A mail failure is only logged, so the shutdown and the status reset still
					// happen.
					try
					{
						SmtpAgent agent = MasterConfiguration.Notification.GetSmtpAgent ();
						agent.SendReport ( new MessageReport ( message.ReportFile ), report.AddOnSubject());
					}
					catch ( Exception e )
					{
						Log.Write ( LogType.Mail, LogLevel.Error, e );
					}
				}

				// arrêter l'ordinateur
				if ( !( args.error is OperationInterruptedException ) )
				if ( args.Operation.info.automatique && !args.Operation.info.delayed && args.Operation.info.shutdown )
				{
					// Reached only for an automatic, on-time run whose schedule asks for shutdown
					// and that was not interrupted. A scheduled run that fired late (delayed)
					// never shuts the computer down.
					Windows.ShutdownNow ();
				}
			}

			// Going back to Started repopulates and resumes the cron before the progress timer is
			// disposed.
			ChangeStatus ( MasterState.Started );
			DestroyTimer ();
		}

		/// <summary>
		/// Timer callback on a thread-pool thread: it sends the current process with null event
		/// args to each proxy.
		/// </summary>
		public void BackupProgress ( object state )
		{
			foreach ( ProxyAccess proxy in Proxyes.ToArray() )
			{
				try { proxy.Frontend.BackupProgress ( BackupProcess, null ); } catch ( Exception e ) { Unregister ( proxy ); Log.Write ( LogType.Remoting, LogLevel.Error, e ); }
			}
		}

		void InitTimer ()
		{
			// Due time 0 and period 1000 ms: the first report is sent at once, then once a second
			// until DestroyTimer.
			BackupProgressTimer = new System.Threading.Timer (
				new TimerCallback ( BackupProgress ),
				null,
				0, 1000);
		}

		void DestroyTimer ()
		{
			BackupProgressTimer.Dispose ();
		}

		/// <summary>
		/// The OR of every alias's profiles. Aliases with Profile1 and with Profile1|Profile3 give
		/// Profile1|Profile3; no aliases give None.
		/// </summary>
		public BackupProfile UsedProfiles
		{
			get
			{
				BackupProfile profiles = BackupProfile.None;
				foreach ( AliasItem item in MasterConfiguration.Aliases )
				{
					profiles|=item.Profiles;
				}

				return profiles;
			}
		}

		#endregion

		#region Gestion du maître

		public ConfigurationProvider Configuration { get { return MasterConfiguration; } }
		public ReportIndex Messages { get { return ReportIndex.MainMessages; } }

		public MasterState Status { get { return MasterStatus; } }

		public void Refresh ()
		{
			// Update takes the cron and configuration by ref, though it replaces neither
			// reference.
			MasterInformation.Update ( ref MasterCron, ref MasterConfiguration );

			// Every state change reaches the frontends through this loop, because ChangeStatus
			// always ends with Refresh.
			foreach ( ProxyAccess proxy in Proxyes.ToArray() )
			{
				try { proxy.Frontend.ChangeState	( MasterStatus, MasterInformation ); } catch ( Exception e ) { Unregister ( proxy ); Log.Write ( LogType.Remoting, LogLevel.Error, e ); }
			}
		}

		#endregion

		#region Gestion du service

		/// <summary>
		/// Setting the current state again returns before Refresh, so nothing is broadcast. Idle
		/// has no case here.
		/// </summary>
		void ChangeStatus ( MasterState state )
		{
			if ( MasterStatus == state ) return;
			MasterStatus = state;
			switch ( MasterStatus )
			{
				case MasterState.Started:
					// After a configuration session the cron is null, so it is rebuilt; this also
					// schedules a new log rotation one day ahead.
					if ( MasterCron == null ) InitializeCron ();
					else
					{
						PopulateCron ();
						MasterCron.Resume ();
					}
					break;
				// en cours de sauvegarde
				case MasterState.RunningBackup:
					if ( MasterCron != null )
					{
						MasterCron.Suspend ();
					}
					break;
				case MasterState.Configuring:
					if ( MasterCron != null )
					{
						MasterCron.Stop ();
						MasterCron = null;
					}
					break;
			}

			Refresh ();
		}

		/// <summary>
		/// Only remoting and socket failures drop the proxy; any other exception from PublishLog is
		/// not caught here.
		/// </summary>
		void Log_WriteLog ( string line )
		{
			foreach ( ProxyAccess proxy in Proxyes.ToArray() )
			{
				try
				{
					proxy.Frontend.PublishLog ( new LogEntry ( line ) );
				}
				catch ( System.Runtime.Remoting.RemotingException e )
				{
					Unregister ( proxy );
					Log.Write ( LogType.PubLog, LogLevel.Critical, e );
					ReporException.CreateReport ( e );
				}
				catch ( SocketException e )
				{
					Unregister ( proxy );
					Log.Write ( LogType.PubLog, LogLevel.Critical, e );
					ReporException.CreateReport ( e );
				}
			}
		}

		/// <summary>
		/// The tick handler is attached before Start, and the fixed rotation task is added after
		/// the profile schedules.
		/// </summary>
		void InitializeCron ()
		{
			MasterCron = new Cron ();
			MasterCron.CronTick += new EventCronTick ( MasterCron_CronTick );
			MasterCron.Start ();

			PopulateCron ();

			// tâche fixes
			MasterCron.AddTick ( new CronTick(
				DateTime.Now.AddDays ( 1 ),
				CronOperation.Rotate,
				BackupProfile.None,
				i18n.GetString ( "Log rotation" )));
		}

		/// <summary>
		/// Profile ticks advance their schedule, save the configuration and repopulate the cron
		/// before the backup is started. Rotate and SysInfo ticks return without a backup. If a run
		/// is still alive, the exception from BackupOperation leaves this handler.
		/// </summary>
		void MasterCron_CronTick ( CronTick tick )
		{
			Schedule s = null;
			bool success = true;
			String cancel;

			if ( tick.Operation == CronOperation.Profile )
			{
				if ( tick.Profile == BackupProfile.Profile1 )
				{
					s = MasterConfiguration.Schedule1;
				}
				else if ( tick.Profile == BackupProfile.Profile2 )
				{
					s = MasterConfiguration.Schedule2;
				}
				else if ( tick.Profile == BackupProfile.Profile3 )
				{
					s = MasterConfiguration.Schedule3;
				}
				else if ( tick.Profile == BackupProfile.Profile4 )
				{
					s = MasterConfiguration.Schedule4;
				}

				Schedule.DefineNextTick ( s );
				ConfigurationProvider.Save ( MasterConfiguration );

				PopulateCron ();
			}
			else if ( tick.Operation == CronOperation.Rotate )
			{
				Log.Rotate ();

				ReporException.UploadReports ();

				ReportIndex.Open ();
				ReportIndex.MainMessages.Clean ();
				ReportIndex.Save ();

				// Scheduling from tick.Time rather than Now keeps the time of day fixed, even when
				// the rotation ran late.
				MasterCron.AddTick ( new CronTick(
					tick.Time.AddDays ( 1 ),
					CronOperation.Rotate,
					BackupProfile.None,
					i18n.GetString ( "Log rotation" )));
				return;
			}
			else if ( tick.Operation == CronOperation.SysInfo )
			{
				return;
			}

			// The same text is reused in the warning when the license check cancels the job.
			cancel = i18n.GetString ("Scheduled task [{0}]: {1} [{2}]", tick.Delayed ? i18n.GetString("delayed") : i18n.GetString("on time"), tick.Operation, tick.Name );
			Log.Write ( LogType.Cron, LogLevel.Information, new Exception ( cancel));

			// Shutdown comes from the schedule matched above for the tick's profile.
			BackupContextInformation info = new BackupContextInformation
				{
					profile = tick.Profile,
					profileName = tick.Name,
					automatique = true,
					delayed = tick.Delayed,
					shutdown = s.Shutdown,
				};

			// On expiry, the token is updated and saved, then the configuration is reread so that
			// it holds the saved token. A failure is logged and the license check below still
			// runs.
			if ( this.MasterToken.Expired )
			try
			{
				this.MasterToken.Update(this.MasterToken.License);
				this.MasterToken.SaveToken(MasterConfiguration);
				MasterConfiguration = ConfigurationProvider.Open();
			}
			catch ( Exception e ) { Log.Write ( LogType.Cron, LogLevel.Error, e ); }

			// Only the Advanced edition with an inactive license cancels here; other editions skip
			// this check.
			if ( this.MasterToken.Edition == Edition.Advanced && !this.MasterToken.LicenseActive)
			{
				if ( MasterConfiguration.Notification.Ready )
				{
					try
					{
						SmtpAgent agent = MasterConfiguration.Notification.GetSmtpAgent ();
						if ( this.MasterToken.HasToken )
							agent.SendMessage (
								i18n.GetString("Scheduled job cancelled: ") + i18n.GetString("License expired"),
								i18n.GetString("The license: {0} has expired.", this.MasterToken.License)
								);
						else
							agent.SendMessage (
								i18n.GetString("Scheduled job cancelled: ") + i18n.GetString("License not found"),
								i18n.GetString("IDSbackup Advanced Server license was not found, please contact your reseller.")
								);
					}
					catch ( Exception e )
					{
						Log.Write ( LogType.Mail, LogLevel.Error, e );
					}
				}

				// Because of operator precedence, the " Cancel: " text is appended only in the
				// license-not-found case.
				Log.Write ( LogType.Cron, LogLevel.Warning, new Exception (this.MasterToken.HasToken ? i18n.GetString("License expired") : i18n.GetString("License not found")+" Cancel: " + cancel ));

				success = false;
			}

			// lancer la sauvegarde si une licence valide est détectée
			if ( success
				 && tick.Profile != BackupProfile.None
				 && tick.Profile != BackupProfile.Unlocked )BackupOperation ( RootNode.ErrLaterProfileNode ( tick.Profile ), Pelrimex.Common.VFS.BackupOperation.TBackup ( info ));
		}

		/// <summary>
		/// Returns the live configuration object, not a copy, and stops the cron until the commit.
		/// </summary>
		public ConfigurationProvider CheckoutConfiguration ()
		{
			if ( MasterStatus != MasterState.Started )
			{
				throw new Exception ( i18n.GetString ( "Cannot configure PELRIMEXBackup while in operation" ) );
			}
			ChangeStatus ( MasterState.Configuring );

			return MasterConfiguration;
		}

		/// <summary>
		/// With save false nothing is written. In both cases the configuration is reread from
		/// storage, which replaces the checked-out object and drops any edits made to it that were
		/// not saved.
		/// </summary>
		public void CommitConfiguration ( ConfigurationProvider config, bool save )
		{
			if ( MasterStatus != MasterState.Configuring )
			{
				throw new Exception ( i18n.GetString ( "PELRIMEXBackup not in configuration can't switch to Idle" ) );
			}

			if ( save )
			{
				MasterToken.SaveToken ( config );
				ConfigurationProvider.Save ( config );
			}

			// relire la configuration
			MasterConfiguration = ConfigurationProvider.Open ();
			ChangeStatus ( MasterState.Started );
		}

		/// <summary>
		/// Advanced schedules four profiles, Standard only the first, and any other edition none.
		/// </summary>
		void PopulateCron ()
		{
			switch ( License.Edition )
			{
				case Edition.Advanced:
					#region profils
					MasterCron.AddTick ( MasterConfiguration.Schedule1, BackupProfile.Profile1 );
					MasterCron.AddTick ( MasterConfiguration.Schedule2, BackupProfile.Profile2 );
					MasterCron.AddTick ( MasterConfiguration.Schedule3, BackupProfile.Profile3 );
					MasterCron.AddTick ( MasterConfiguration.Schedule4, BackupProfile.Profile4 );
					#endregion
					break;
				case Edition.Standard:
					MasterCron.AddTick ( MasterConfiguration.Schedule1, BackupProfile.Profile1 );
					break;
			}
		}

		#endregion

		#region Découverte

		public DiscoverHardware[] DiscoverBoxes ()
		{
			return iDiscover.Discover ();
		}

		public DiscoverHardware ResolveBox ( String name )
		{
			return iDiscover.Resolve ( name );
		}

		#endregion

		// fonction de remoting
		#region Gestion de la licence

		public PelrimexToken License { get { return MasterToken; } }
		/// <summary>
		/// Activation is handed to the token; nothing is saved to the configuration here.
		/// </summary>
		public void ActiveLicense ( String username, String password, String key )
		{
			MasterToken.Activate ( username, password, key );
		}

		public void ActiveLicense ( String response )
		{
			MasterToken.Activate ( response );
		}

		#endregion

		#region Interface IRequestPrivateKey

		/// <summary>
		/// Asks the frontends in order of registration, and the first one that answers wins, even
		/// with null. A socket failure drops that proxy and moves to the next one. Any other
		/// exception is not caught, and with no proxies the result is null.
		/// </summary>
		public string RequestPrivateKey ()
		{
			string key;

			foreach ( ProxyAccess proxy in Proxyes.ToArray() )
			{
				try
				{
					key = proxy.Frontend.RequestPrivateKey ();
				}
				catch ( SocketException )
				{
					this.Unregister ( proxy );
					continue;
				}

				return key;
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Releases the resources held by the backup providers when the explorer form closes.
		/// </summary>
		public void ExplorerFormClose ()
		{
			BackupProviderManager.ClearResources ();
		}
	}
}

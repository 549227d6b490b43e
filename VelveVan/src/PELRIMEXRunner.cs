/*
 * Runs the tray application, linking a locally watched backup service to a remoting connection
 * with that service's master. Service state events drive the connection: a Running state connects
 * a RemotingClient and sets the manual-reset WaitBackend handle, and any other state disconnects
 * and resets it. The monitor, browser, configuration and about menu handlers call CheckService
 * first, which can offer to start the service and then waits on that handle before the base
 * handler runs. A timer maps the service status onto the menu states, while quit and stop are
 * refused when the master is configuring or busy.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Common.Design;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Runtime.Remoting;

namespace VelveVan
{
    public class PELRIMEXRunner : ApplicationRunner
    {
        /// <summary>
        /// Assigned only in BackendConnect, so it stays null until the service first reports
        /// Running; BackendDisconnect and BackendReconnect do nothing while it is null.
        /// </summary>
        private RemotingClient Client = null;
        private BackupService Service = null;
        /// <summary>
        /// Manual reset, so it stays signalled while the service runs and later CheckService calls
        /// pass without waiting; only Service_StateChange sets or resets it.
        /// </summary>
        private EventWaitHandle WaitBackend = null;
        protected override void InitializeRunner()
        {
            // The handle must exist before StartWatcher, because Service_StateChange sets or
            // resets it on every state event.
            WaitBackend = new EventWaitHandle(false, EventResetMode.ManualReset);
            WaitBackend.Reset();

            InitializeComponent(true);

            PelrimexToken.DefaultEdition = Edition.Professional;
            SetEditionBanner(Edition.Professional);

            // Frontend is created before the service watcher starts, because a Running event calls
            // BackendConnect, which hands Frontend to the client.
            Frontend = new GuiFrontend();
            Frontend.StateChanged += new EventStateChanged(Frontend_StateChanged);

            Service = new BackupService();
            Service.StateChange += Service_StateChange;
            Service.StartWatcher();

            // The timer starts last, since every tick reads Service.Status.
            this.ToggleServiceTimer(true);
        }

        protected override void DisposeRunner()
        {
            // The timer is stopped before the service is disposed, so no tick runs against a
            // disposed service; any exception here is logged to file and not rethrown.
            try
            {
                ToggleServiceTimer(false);

                Service.Dispose();

                Client.Disconnect();
            }
            catch (Exception e)
            {
                Log.Write(LogType.File, LogLevel.Error, e);
            }
        }

        protected override void notify_menu_monitor_Click(object sender, EventArgs e)
        {
            // CheckService can block this thread; when it returns false, the base handler is
            // skipped.
            if (!CheckService())
                return;

            base.notify_menu_monitor_Click(sender, e);
        }

        protected override void notify_menu_browser_Click(object sender, EventArgs e)
        {
            if (!CheckService())
                return;

            base.notify_menu_browser_Click(sender, e);
        }

        protected override void notify_menu_configuration_Click(object sender, EventArgs e)
        {
            if (!CheckService())
                return;

            base.notify_menu_configuration_Click(sender, e);
        }


        protected override void notify_menu_about_Click(object sender, EventArgs e)
        {
            if (!CheckService())
                return;

            base.notify_menu_about_Click(sender, e);
        }

        protected override void notify_menu_quit_Click(object sender, EventArgs e)
        {
            // Quit is refused only when all three conditions hold; with the service stopped or no
            // master connected, quitting goes ahead.
            if (
                Service.Status != BackupServiceState.Stopped &&
                Backend != null && Backend.Status == MasterState.Configuring
                )
            {
                MessageBox.Show(
                    i18n.GetString("Please end the configuration before leaving PELRIMEXBackup."),
                    "PELRIMEXBackup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            base.notify_menu_quit_Click(sender, e);
        }

        protected override void notify_menu_service_start_Click(object sender, EventArgs e)
        {
            // Runs this executable with the /start argument, which Main turns into a ServiceForm
            // that starts the service; this process learns the new state later through the
            // watcher's events.
            UACButton.RunAs(Application.ExecutablePath, Application.StartupPath, "/start");
        }

        protected override void notify_menu_service_stop_Click(object sender, EventArgs e)
        {
            // The stop is refused only while a connected master is not Idle; when no master is
            // connected, it proceeds.
            if(Backend != null && Backend.Status != MasterState.Idle)
            {
                MessageBox.Show(i18n.GetString("You cannot stop the service now because an operation is in progress."));
                return;
            }

            base.notify_menu_service_stop_Click(sender, e);
            Service.Stop();
        }

        protected override void service_timer_Tick(object sender, EventArgs e)
        {
            // Working, Starting and NotFound disable service operations, Running and Stopped
            // select the start/stop menu state, and paused or transitional states leave the menus
            // unchanged.
            switch (Service.Status)
            {
                case BackupServiceState.Working:
                case BackupServiceState.Starting:
                case BackupServiceState.NotFound:
                    ToggleEnableServiceOperation(false);
                    break;
                case BackupServiceState.Running:
                    ToggleStartStopServiceOperation(false);
                    break;
                case BackupServiceState.Stopped:
                    ToggleStartStopServiceOperation(true);
                    break;
                case BackupServiceState.Paused:
                case BackupServiceState.Pausing:
                case BackupServiceState.Resuming:
                case BackupServiceState.Stopping:
                    break;
            }
        }


        private void Frontend_StateChanged(MasterState state, MasterInformation info)
        {
            ShowMasterNotification(state);
        }

        private void Service_StateChange(BackupServiceState s)
        {
            // The connection is made before the handle is set, so a CheckService waiter released
            // by Set finds Backend already assigned; any other state, even Paused or Stopping,
            // drops the connection.
            if (s == BackupServiceState.Running)
            {
                BackendConnect();
                WaitBackend.Set();
            }
            else
            {
                BackendDisconnect();
                WaitBackend.Reset();
            }
            this.ShowServiceNotification(s);
        }

        /// <summary>
        /// Returns false when the user declines to start the service or when the service stops
        /// before it runs. Otherwise it blocks the UI thread until the service reports Running.
        /// </summary>
        private bool CheckService()
        {
             if (Service.Status != BackupServiceState.Running)
             {
                 if (MessageBox.Show(
                    i18n.GetString("You must start the service to continue.") + "\r\n" + i18n.GetString("Do you want to start now?"),
                    "PELRIMEXBackup", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                 {
                     return false;
                 }
                Service.Start();
             }
             // This is reached with the service running or being started, and it waits for the
             // Running notification that sets the handle, or for a failed start to stop it.
             while (!WaitBackend.WaitOne(500))
                 if (Service.Status == BackupServiceState.Stopped)
                     return false;
             // A running service whose frontend has no master, as after BackendDisconnect
             // registers null, gets a fresh connection here.
             if (Service.Status == BackupServiceState.Running &&
                Frontend.Master == null)
                 BackendReconnect();

             return true;
        }

        private void BackendConnect()
        {
            // Each connect replaces Client with a new instance, and Backend takes whatever master
            // the frontend holds after Connect returns.
            Client = new RemotingClient();
            Client.Connect(Frontend);
            Backend = Frontend.Master;
        }
        private void BackendDisconnect()
        {
            if (Client == null)
                return;
            Client.Disconnect();
            // The stopped service's master goes too, so that CheckService connects again.
            Frontend.RegisterBackend(null);
        }
        private void BackendReconnect()
        {
            if (Client == null)
                return;
            BackendDisconnect();
            // Pauses the calling thread for one second, which is the UI thread when the call comes
            // from CheckService.
            Thread.Sleep(1000);
            BackendConnect();
        }

    }
}

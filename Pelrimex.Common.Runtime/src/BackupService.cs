/*
 * Watches the local Windows service named by SERVICE_NAME and reports its state as
 * BackupServiceState values. StartWatcher starts a thread that refreshes the ServiceController
 * every half second, compares the status with the last one kept in CurrentStatus and raises
 * StateChange only when it differs; a status read that throws is reported once as NotFound. Start
 * and Stop send commands through the same controller, and Status maps the current value without
 * raising events. Dispose stops the watcher through BreakController and Abort, so StartWatcher
 * must have run first.
 */
using System;
using System.Threading;
using System.ServiceProcess;
using System.ComponentModel;

namespace Pelrimex.Common.Runtime
{
    public class BackupService : IDisposable
    {
        private const String SERVICE_NAME = "PELRIMEX Backup Service";

        private ServiceController Controller; 
        private Thread ThreadController;
        /// <summary>
        /// Last status the watcher reported. It starts as Paused, so the first poll raises an event
        /// unless the service really is paused.
        /// </summary>
        private ServiceControllerStatus CurrentStatus;

        private bool BreakController = false;

        public event EventStateChange StateChange;

        public BackupService()
        {
            // "." as the machine name binds the controller to the local computer.
            this.Controller = new ServiceController(SERVICE_NAME, ".");
            this.CurrentStatus = ServiceControllerStatus.Paused;
        }

        public void StartWatcher()
        {
            // Each call starts a new thread and overwrites ThreadController, so Dispose aborts
            // only the last one; earlier ones end through the shared BreakController flag.
            this.ThreadController = new Thread(new ThreadStart(ProcessController));
            this.ThreadController.Start();
        }

        public void Dispose()
        {
            // The flag lets the loop leave on its own, and Abort interrupts it even during its
            // sleep. ThreadController is assigned only in StartWatcher, so Dispose needs that call
            // to have happened.
            this.BreakController = true;
            this.Controller.Dispose();
            this.ThreadController.Abort();
        }

        public void Start()
        {
            this.Controller.Start();
        }

        public void Stop()
        {
            this.Controller.Stop();
        }

        public BackupServiceState Status
        {
            get
            {
                // Reads the controller's cached status, which the watcher thread refreshes; all
                // four pending states collapse to Pending and any other value counts as Stopped.
                switch (this.Controller.Status)
                {
                    case ServiceControllerStatus.ContinuePending:
                        return (BackupServiceState.Pending);
                    case ServiceControllerStatus.Paused:
                        return (BackupServiceState.Paused);
                    case ServiceControllerStatus.PausePending:
                        return (BackupServiceState.Pending);
                    case ServiceControllerStatus.Running:
                        return (BackupServiceState.Running);
                    case ServiceControllerStatus.StartPending:
                        return (BackupServiceState.Pending);
                    case ServiceControllerStatus.Stopped:
                        return (BackupServiceState.Stopped);
                    case ServiceControllerStatus.StopPending:
                        return (BackupServiceState.Pending);
                    default:
                        return (BackupServiceState.Stopped);
                }
            }
        }


        private void ProcessController()
        {
            do
            {
                this.Controller.Refresh();
                try
                {
                    // Reading Status throws when the service cannot be queried, for example when
                    // it is not installed, which leads to the catch below.
                    if (this.Controller.Status != this.CurrentStatus)
                    {
                        switch (this.Controller.Status)
                        {
                            case ServiceControllerStatus.ContinuePending:
                                this.FireStateChange(BackupServiceState.Pending);
                                break;
                            case ServiceControllerStatus.Paused:
                                this.FireStateChange(BackupServiceState.Paused);
                                break;
                            case ServiceControllerStatus.PausePending:
                                this.FireStateChange(BackupServiceState.Pending);
                                break;
                            case ServiceControllerStatus.Running:
                                this.FireStateChange(BackupServiceState.Running);
                                break;
                            case ServiceControllerStatus.StartPending:
                                this.FireStateChange(BackupServiceState.Pending);
                                break;
                            case ServiceControllerStatus.Stopped:
                                this.FireStateChange(BackupServiceState.Stopped);
                                break;
                            case ServiceControllerStatus.StopPending:
                                this.FireStateChange(BackupServiceState.Pending);
                                break;
                        }
                        // Recorded only after the event, so an unchanged status stays silent on
                        // later polls; an exception from a directly called handler skips this line
                        // and reaches the catch.
                        this.CurrentStatus = this.Controller.Status;
                    }
                } catch (Exception)
                {
                    // NotFound fires once: CurrentStatus becomes Stopped, so repeated failures
                    // stay silent, and a later real Stopped status raises nothing until the status
                    // first changes to something else.
                    if (ServiceControllerStatus.Stopped != this.CurrentStatus)
                    {
                        this.FireStateChange(BackupServiceState.NotFound);
                        this.CurrentStatus = ServiceControllerStatus.Stopped;
                    }

                }
                if (this.BreakController) { return; }
                Thread.Sleep(500);
            } while (true);
        }


        /// <summary>
        /// A target implementing ISynchronizeInvoke, such as a Windows Forms control, gets the call
        /// marshalled to its own thread with Invoke, which blocks the watcher until it returns, and
        /// its exceptions are logged; other handlers run on the watcher thread and their exceptions
        /// propagate to the caller.
        /// </summary>
        private void FireStateChange(BackupServiceState stat)
        {
            if (this.StateChange != null)
            {
                foreach (Delegate d in this.StateChange.GetInvocationList())
                {
                    ISynchronizeInvoke si = d.Target as ISynchronizeInvoke;
                    if (si != null)
                    {
                        try
                        {
                            si.Invoke(d, new object[] { stat });
                        }
                        catch (Exception ex) { Log.Write(LogType.Runtime, LogLevel.Cycle, ex); }
                    }
                    else
                    {
                        d.DynamicInvoke(new object[] { stat });
                    }
                }
            }
        }
    }
}

/*
 * Shows a small progress window while one service control action runs on a background thread. The
 * first constructor opens a ServiceController for the named backup service and starts
 * actionProcess, which starts, stops or restarts it. Status text goes out through
 * OnActionProgress, and the run ends with OnActionComplete. FireActionProgress and
 * FireActionComplete post each handler onto the form's thread when its target is an
 * ISynchronizeInvoke. Closing is cancelled until the completion handler sets complete, so the
 * window stays open until the worker finishes, whether it succeeded or failed. The second
 * constructor only uploads stored error reports.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Common;

namespace VelveVan
{
    public delegate void EventActionComplete();
    public delegate void EventActionProgress(string message);

    public partial class ServiceForm : Form
    {
        public enum ServiceAction
        {
            Start,
            Stop,
            Restart
        }
        public enum WebServiceAction
        {
            ReportBugs
        }

        private ServiceController service = null;
        /// <summary>
        /// Set only by ServiceForm_OnActionComplete; until then FormClosing cancels every close
        /// attempt.
        /// </summary>
        private bool complete = false;
        private ServiceAction action;
        private Thread action_thread;

        private event EventActionComplete OnActionComplete;
        private event EventActionProgress OnActionProgress;

        public ServiceForm(ServiceAction action)
		{
            InitializeComponent();
            try
            {
                this.OnActionComplete += new EventActionComplete(ServiceForm_OnActionComplete);
                this.OnActionProgress += new EventActionProgress(ServiceForm_OnActionProgress);

                this.service = new ServiceController("PELRIMEX Backup Service");
                // Refresh is needed so that Status reflects the current service state rather than
                // a cached one.
                this.service.Refresh();
                this.labelServiceStatus.Text = this.service.Status.ToString();
                this.action = action;

                // The worker starts before the form is shown, which is why actionProcess sleeps
                // before its first message.
                this.action_thread = new Thread(new ThreadStart(this.actionProcess));
                this.action_thread.Start();
            }
            catch (Exception e)
            {
                ReporException.CreateReport(e);
                ReporException.UploadReports();
                // The report is created and uploaded before rethrowing, and the caught exception
                // is kept as the inner exception.
                throw new Exception("Error code 41", e);
            }
            
		}

        /// <summary>
        /// Uploads reports synchronously while constructing; no action thread runs and complete is
        /// never set here.
        /// </summary>
        public ServiceForm(WebServiceAction action)
		{
            InitializeComponent();
            try
            {
                this.Text = "IDSbackup Bugs Repport";
                this.labelServiceStatus.Text = "Uploading Reports";
                ReporException.UploadReports();
            }
            catch (Exception e)
            {
                ReporException.CreateReport(e);
                ReporException.UploadReports();
                throw new Exception("Error code 41", e);
            }

		}

        private void ServiceForm_OnActionProgress(string message)
        {
            this.labelServiceStatus.Text = message;
        }

        private void ServiceForm_OnActionComplete()
        {
            this.complete = true;
            this.Close();
        }

        private void ServiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.complete)
                return;
            e.Cancel = true;
            MessageBox.Show("Wait the process be complete.");
        }

        private void actionProcess()
        {
            try
            {
                // Without this delay, a message raised before the form's handle exists would fail
                // inside Invoke and be dropped by the empty catch.
                Thread.Sleep(2000);
                switch (this.action)
                {
                    case ServiceAction.Start:
                        this.FireActionProgress("Service Starting ...");
                        this.service.Start();
                        // A service that is not Running within the 30 s the service manager gives a
                        // start has failed, and the wait throws.
                        this.service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                        this.FireActionProgress("Service Started.");
                        break;
                    case ServiceAction.Stop:
                        this.FireActionProgress("Service Stopping ...");
                        try
                        {
                            this.service.Stop();
                            // The stop may take up to three minutes; on failure or timeout, every
                            // process with the service's name is killed, the error is logged, and
                            // "Service Stopped." is still shown.
                            this.service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0,3,0));
                        }
                        catch (Exception e)
                        {
                            Process[] ps = Process.GetProcessesByName("PELRIMEX Backup Service");
                            foreach (Process p in ps)
                            {
                                p.Kill();
                                p.Dispose();
                            }
                            Log.Write(LogType.FileAndConsole, LogLevel.Exception, e);
                        }
                        this.FireActionProgress("Service Stopped.");
                        break;
                    case ServiceAction.Restart:
                        
                        this.FireActionProgress("Stopping Service ...");
                        try
                        {
                            this.service.Stop();
                            this.service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 3, 0));
                        }
                        catch (Exception e)
                        {
                            Process[] ps = Process.GetProcessesByName("PELRIMEX Backup Service");
                            foreach (Process p in ps)
                            {
                                p.Kill();
                                p.Dispose();
                            }
                            Log.Write(LogType.FileAndConsole, LogLevel.Exception, e);
                        }
                        // Waits two seconds between the stop phase and the start; a failed start
                        // reaches the outer catch just as in the Start case.
                        Thread.Sleep(2000);
                        this.FireActionProgress("Starting Service ...");
                        this.service.Start();
                        this.service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                        this.FireActionProgress("Service Started.");
                        
                        break;
                }
                // The final message stays visible for four seconds before the form closes.
                Thread.Sleep(4000);
                this.FireActionComplete();
            }
            catch (Exception e)
            {
                ReporException.CreateReport(e);
                ReporException.UploadReports();
                // The failure is shown in the form for 4 s, which then closes as after a command
                // that succeeded.
                this.FireActionProgress("Error code 41: " + e.Message);
                Thread.Sleep(4000);
                this.FireActionComplete();
            }
        }

        /// <summary>
        /// For each handler whose target is a control, a call from another thread is posted with
        /// BeginInvoke so the worker does not wait, and other targets are called directly. The
        /// whole event delegate is posted, which runs the single handler added in the constructor
        /// once. Dispatch errors are swallowed.
        /// </summary>
        private void FireActionComplete()
        {
            if (OnActionComplete == null)
                return;
            foreach (Delegate del in OnActionComplete.GetInvocationList())
            {
                try
                {
                    ISynchronizeInvoke syncInvoker = del.Target as ISynchronizeInvoke;

                    if (syncInvoker != null)
                    {
                        if (syncInvoker.InvokeRequired)
                        {
                            syncInvoker.BeginInvoke(OnActionComplete, new object[] { });
                        }
                        else
                        {
                            syncInvoker.Invoke(OnActionComplete, new object[] { });
                        }
                    }
                    else
                    {
                        del.DynamicInvoke(new object[] { });
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Marshals progress text the same way as FireActionComplete, passing message as the only
        /// argument; a failed dispatch loses only that update.
        /// </summary>
        private void FireActionProgress(string message)
        {
            if (OnActionProgress == null)
                return;
            foreach (Delegate del in OnActionProgress.GetInvocationList())
            {
                try
                {
                    ISynchronizeInvoke syncInvoker = del.Target as ISynchronizeInvoke;

                    if (syncInvoker != null)
                    {
                        if (syncInvoker.InvokeRequired)
                        {
                            syncInvoker.BeginInvoke(OnActionProgress, new object[] { message });
                        }
                        else
                        {
                            syncInvoker.Invoke(OnActionProgress, new object[] { message });
                        }
                    }
                    else
                    {
                        del.DynamicInvoke(new object[] { message });
                    }
                }
                catch { }
            }
        }
	}
}

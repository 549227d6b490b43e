// Stand-in for System.ServiceProcess.ServiceController, the client of the Windows service control
// manager, which Mono does not implement on Linux. A service is the exe named after it in the
// programs' folder (the folder of this assembly), run by Mono's mono-service with a lock file that
// holds its pid; SIGTERM makes mono-service call OnStop. Only the members Pelrimex.Common.Runtime
// and VelveVan call.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController : IDisposable
    {
        private const int SIGTERM = 15;

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        private string name;
        private string exe;
        private string lockFile;
        private ServiceControllerStatus? status;
        private Process starter;
        private int stoppedPid;

        public ServiceController(string name) : this(name, ".")
        {
        }

        public ServiceController(string name, string machineName)
        {
            this.name = name;
            this.exe = Path.Combine(Path.GetDirectoryName(typeof(ServiceController).Assembly.Location), name + ".exe");
            this.lockFile = Path.Combine("/tmp", name + ".lock");
        }

        /// <summary>
        /// Kept until Refresh, as the framework's is.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (this.status == null)
                    this.status = this.Query();
                return this.status.Value;
            }
        }

        public void Refresh()
        {
            this.status = null;
        }

        public void Start()
        {
            // A service that died leaves mono-service's lock file, and mono-service refuses to
            // start while it exists; the control manager keeps no such file.
            if (File.Exists(this.lockFile) && !File.Exists("/proc/" + this.LockPid() + "/status"))
                File.Delete(this.lockFile);
            // Detached with no console, as the mono-service script runs it; the script itself
            // cannot take a path with spaces.
            string service = Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "mono-service.exe");
            ProcessStartInfo info = new ProcessStartInfo("/bin/sh", String.Format(
                "-c 'exec mono \"$@\" </dev/null >/dev/null 2>&1' sh \"{0}\" \"-l:{1}\" \"-d:{2}\" \"{3}\"",
                service, this.lockFile, Path.GetDirectoryName(this.exe), this.exe));
            info.UseShellExecute = false;
            this.starter = Process.Start(info);
            this.status = null;
        }

        public void Stop()
        {
            this.stoppedPid = this.LockPid();
            if (this.stoppedPid == 0)
                throw new InvalidOperationException("Service " + this.name + " is not running.");
            kill(this.stoppedPid, SIGTERM);
            this.status = null;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            this.WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime start = DateTime.UtcNow;
            while (true)
            {
                this.Refresh();
                if (this.Status == desiredStatus)
                    return;
                if (DateTime.UtcNow - start > timeout)
                    throw new TimeoutException("Service " + this.name + " did not reach " + desiredStatus);
                Thread.Sleep(250);
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// mono-service writes the lock file before OnStart and removes it after OnStop.
        /// </summary>
        private ServiceControllerStatus Query()
        {
            if (!File.Exists(this.exe))
                throw new InvalidOperationException("Service " + this.name + " was not found.");
            int pid = File.Exists(this.lockFile) ? this.LockPid() : 0;
            string proc = "/proc/" + pid + "/status";
            if (pid == 0 || !File.Exists(proc))
                return (this.starter != null && !this.starter.HasExited) ? ServiceControllerStatus.StartPending : ServiceControllerStatus.Stopped;
            if (pid == this.stoppedPid)
                return ServiceControllerStatus.StopPending;
            // mono-service catches SIGTERM only once OnStart has returned.
            foreach (string line in File.ReadAllLines(proc))
                if (line.StartsWith("SigCgt:") && (Convert.ToUInt64(line.Substring(7).Trim(), 16) & (1UL << (SIGTERM - 1))) != 0)
                    return ServiceControllerStatus.Running;
            return ServiceControllerStatus.StartPending;
        }

        private int LockPid()
        {
            int pid;
            int.TryParse(File.ReadAllText(this.lockFile).Trim(), out pid);
            return pid;
        }
    }
}

/*
 * Forwards backend and backup callbacks to the handlers subscribed to its events, typically
 * Windows Forms controls. Each callback walks the subscriber list. A handler whose target
 * implements ISynchronizeInvoke runs on that target's owning thread, and any other handler is
 * called directly, so backend threads never touch controls themselves. A failing handler is
 * skipped and the rest still run. A form registered through RegisterHandle supplies the UI thread
 * for the private key dialog.
 */
using Pelrimex.Common.VFS;
using System.Windows.Forms;

namespace Pelrimex.Common.Runtime
{
    public class GuiFrontend : IFrontend
    {
        /// <summary>
        /// Reads through Master, which is null until RegisterBackend has run, so reading State
        /// before then throws.
        /// </summary>
        public MasterState State { get { return Master.Status; } }
        public event EventStateChanged StateChanged;
        public event EventLogPublished LogPublished;
        /// <summary>
        /// Generic Event when a Backup completed its tasks.
        /// </summary>
        public event BackupEvents.Event OnBackupFinished;
        /// <summary>
        /// Generic Event when a Backup has been started.
        /// </summary>
        public event BackupEvents.Event OnBackupStarted;
        /// <summary>
        /// Generic Event when a Backup has been Progressed.
        /// </summary>
        public event BackupEvents.Event OnBackupProgress;
        /// <summary>
        /// The form whose thread runs the key dialog. It is null before RegisterHandle and again
        /// after UnRegisterHandle.
        /// </summary>
        private Form DialogHandle;

        public GuiFrontend()
        {

        }

        /// <summary>
        /// Dispatch IBackend.ChangeState() Event for all registered GUI references.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="info"></param>
        public override void ChangeState(MasterState state, MasterInformation info)
        {
            // With no subscribers the event field is null, so the method returns before calling
            // GetInvocationList.
            if (StateChanged == null)
                return;
            // GetInvocationList returns a snapshot array, so handlers added or removed during
            // dispatch do not change this loop.
            foreach (EventStateChanged eve in StateChanged.GetInvocationList())
            {
                // Any exception from one handler or from the invoke call is swallowed, so the
                // remaining handlers still receive the call.
                try
                {
                    // Handlers on a control or form expose their target as ISynchronizeInvoke,
                    // which lets the call move to the thread that created it.
                    System.ComponentModel.ISynchronizeInvoke t = eve.Target as System.ComponentModel.ISynchronizeInvoke;
                    if (t != null)
                    { 
                        if (t.InvokeRequired)
                        {
                            // From a foreign thread the call is queued with BeginInvoke and not
                            // awaited, so the backend thread does not block on a busy UI.
                            t.BeginInvoke(eve, new object[] { state, info });
                        }
                        else
                        {
                            // Already on the owning thread, Invoke runs the handler synchronously
                            // here.
                            t.Invoke(eve, new object[] { state, info });
                        }
                    }
                    else
                    {
                        // Static handlers and non-UI targets run on the calling thread.
                        eve.DynamicInvoke( new object[] { state, info });
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Dispatch IBackend.PublishLog() Event for all registered GUI references.
        /// </summary>
        /// <param name="log"></param>
        public override void PublishLog(LogEntry log)
        {
            // Same dispatch as ChangeState, with the log entry as the single argument.
            if (LogPublished == null)
                return;
            
            foreach (EventLogPublished eve in LogPublished.GetInvocationList())
            {
                try
                {
                    System.ComponentModel.ISynchronizeInvoke t = eve.Target as System.ComponentModel.ISynchronizeInvoke;
                    if (t != null)
                    { 
                        if (t.InvokeRequired)
                        {
                            t.BeginInvoke(eve, new object[] { log});
                        }
                        else
                        {
                            t.Invoke(eve, new object[] { log });
                        }
                    }
                    else
                    {
                        eve.DynamicInvoke( new object[] { log });
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Same dispatch pattern, passing sender and args unchanged to every OnBackupFinished
        /// handler.
        /// </summary>
        public override void BackupFinished(object sender, BackupEventArgs args)
        {
            if (OnBackupFinished == null)
                return;
            foreach (BackupEvents.Event eve in OnBackupFinished.GetInvocationList())
            {
                try
                {
                    System.ComponentModel.ISynchronizeInvoke t = eve.Target as System.ComponentModel.ISynchronizeInvoke;
                    if (t != null)
                    { 
                        if (t.InvokeRequired)
                        {
                            t.BeginInvoke(eve, new object[] { sender, args});
                        }
                        else
                        {
                            t.Invoke(eve, new object[] { sender, args });
                        }
                    }
                    else
                    {
                        eve.DynamicInvoke( new object[] { sender, args });
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same dispatch pattern for OnBackupProgress. It can be called often, and foreign-thread
        /// handlers are queued rather than awaited.
        /// </summary>
        public override void BackupProgress(object sender, BackupEventArgs args)
        {
            if (OnBackupProgress == null)
                return;

            foreach (BackupEvents.Event eve in OnBackupProgress.GetInvocationList())
            {
                try
                {
                    System.ComponentModel.ISynchronizeInvoke t = eve.Target as System.ComponentModel.ISynchronizeInvoke;
                    if (t != null)
                    { 
                        if (t.InvokeRequired)
                        {
                            t.BeginInvoke(eve, new object[] { sender, args });
                        }
                        else
                        {
                            t.Invoke(eve, new object[] { sender, args });
                        }
                    }
                    else
                    {
                        eve.DynamicInvoke( new object[] { sender, args });
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same dispatch pattern for OnBackupStarted.
        /// </summary>
        public override void BackupStarted(object sender, BackupEventArgs args)
        {
            if (OnBackupStarted == null)
                return;

            foreach (BackupEvents.Event eve in OnBackupStarted.GetInvocationList())
            {
                try
                {
                    System.ComponentModel.ISynchronizeInvoke t = eve.Target as System.ComponentModel.ISynchronizeInvoke;
                    if (t != null)
                    { 
                        if (t.InvokeRequired)
                        {
                            t.BeginInvoke(eve, new object[] { sender, args });
                        }
                        else
                        {
                            t.Invoke(eve, new object[] { sender, args });
                        }
                    }
                    else
                    {
                        eve.DynamicInvoke( new object[] { sender, args });
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Register your winform handle for controlling.
        /// </summary>
        /// <param name="handle"></param>
        public void RegisterHandle(Form handle)
        {
            // Only stores the reference. RequestPrivateKey needs it to be set before it is called.
            DialogHandle = handle;
        }

        public void UnRegisterHandle()
        {
            DialogHandle = null;
        }

        /// <summary>
        /// Opens a modal picker for a single key file, filtered to .pvk with an all-files fallback.
        /// It returns the chosen path, or null when the user cancels. It must run on a UI thread,
        /// which RequestPrivateKey arranges.
        /// </summary>
        private string RequestPrivateKeyDialog()
        {
            using (var File = new OpenFileDialog())
            {
                File.Title = i18n.GetString("Select your private key.");
                File.Filter = "Private key file|*.pvk|All files|*.*";
                File.Multiselect = false;
                if (File.ShowDialog() == DialogResult.OK)
                {
                    return File.FileName;
                }
            }
            return null;
        }

        public override string RequestPrivateKey()
        {
            // Called from backend threads. Invoke runs the dialog on the registered form's thread
            // and blocks until the user answers, then returns the path or null.
            return (string)DialogHandle.Invoke(new RequestPrivateKey(RequestPrivateKeyDialog));
        }
    }
}

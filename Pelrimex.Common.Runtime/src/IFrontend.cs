/*
 * Abstract base for every frontend that the backend calls back into. It holds the backend the
 * frontend registered with. It declares the callbacks for state changes, published log entries,
 * backup start, progress and finish, and private key requests. Implementations decide how and on
 * which thread each callback is delivered; GuiFrontend forwards them to UI event handlers.
 */
using Pelrimex.Common.VFS;
using Pelrimex.Common.Configuration;
namespace Pelrimex.Common.Runtime
{
    public abstract class IFrontend : EternalMarshalByRefObject, IRequestPrivateKey
    {
        /// <summary>
        /// Set only by RegisterBackend. Master returns null until that call, and a later call
        /// replaces the earlier backend.
        /// </summary>
        private IBackend Backend;

        public IFrontend()
        {
        }

        public IBackend Master { get { return Backend; } }
        /// <summary>
        /// Register your backend instance to get callbacks.
        /// </summary>
        /// <param name="backend"></param>
        public void RegisterBackend(IBackend backend)
        {
            Backend = backend;
        }
        /// <summary>
        /// A Master-Event. Will be executet when the state has changed.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="info"></param>
        public abstract void ChangeState(MasterState state, MasterInformation info);
        /// <summary>
        /// A Central-Event. Will be executet when a log was published.
        /// </summary>
        /// <param name="log"></param>
        public abstract void PublishLog(LogEntry log);
        /// <summary>
        /// VFS callback when a backup has finished.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public abstract void BackupFinished(object sender, BackupEventArgs args);
        /// <summary>
        /// VFS callback when a backup has progressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public abstract void BackupProgress(object sender, BackupEventArgs args);
        /// <summary>
        /// VFS callback when a backup has started.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public abstract void BackupStarted(object sender, BackupEventArgs args );
        /// <summary>
        /// VFS callback when a private key needed to be provided.
        /// </summary>
        /// <returns></returns>
        public abstract string RequestPrivateKey();
    }
}

/*
 * Defines what a backend offers its frontends: proxy registration, the backup tree and backup
 * runs, configuration checkout and commit, box discovery and licensing. It also declares the
 * delegates and service-state flags used with it.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Http;
using System.ServiceProcess;
using System.Net.Sockets;
using Pelrimex.Common.VFS;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.Runtime
{
    public interface IBackend : IDisposable, IRequestPrivateKey
    {
        void Register(Remoting.ProxyAccess proxy);
        void Unregister(Remoting.ProxyAccess proxy);

        BackupRoot RootNode { get; }
        BackupEvents BackupEvents { get; }
        BackupReport BackupReport { get; }

        BackupProcess BackupProcess { get; }
        /// <summary>
        /// Starts a run on the given node; MasterBackend throws here while the thread of its
        /// previous run is still alive.
        /// </summary>
        BackupProcess BackupOperation(BackupNode nd, BackupOperation op);

        BackupProfile UsedProfiles { get; }

        ConfigurationProvider Configuration { get; }
        ReportIndex Messages { get; }

        MasterState Status { get; }

        void Refresh();

        /// <summary>
        /// MasterBackend allows checkout only when started and commit only while configuring, so
        /// the two calls must come as a pair.
        /// </summary>
        ConfigurationProvider CheckoutConfiguration();
        void CommitConfiguration(ConfigurationProvider config, bool save);

        DiscoverHardware[] DiscoverBoxes();
        DiscoverHardware ResolveBox(string name);

        PelrimexToken License { get; }
        void ActiveLicense(String response);
        void ActiveLicense(String username, String password, String key);

        void ExplorerFormClose();
    }

    public delegate string RequestPrivateKey();

    public delegate void EventStateChange(BackupServiceState s);
    public delegate void EventStateChanged(MasterState state, MasterInformation info);

    public delegate void EventLogPublished(LogEntry log);

    /// <summary>
    /// The values are powers of two so that several states can be combined; NotFound is zero and so
    /// means no flag is set.
    /// </summary>
    [System.Flags()]
    public enum BackupServiceState
    {
        NotFound = 0,
        Running = 1, Stopped = 2, Paused = 4, Pending = 8,
        Working = 16,
        Pausing = 32,
        Resuming = 64,
        Stopping = 128,
        Configuring = 256,
        Locked = 512,
        Failed = 1024,
        /// <summary>
        /// Starting, Started and Idle share the values of Pending, Running and Stopped, so at run
        /// time they cannot be told apart from those names.
        /// </summary>
        Starting = Pending,
        Started = Running,
        Idle = Stopped
    }
}

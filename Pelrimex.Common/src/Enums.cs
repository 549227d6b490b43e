/*
 * Enumerations for backup options, profiles, file attributes, tree node kinds, start and stop
 * outcomes, test state, logging, discovery and master state. Many members are aliases that share
 * another member's value, so parsing any alias gives the same value, while turning that value back
 * into text may yield any of its names.
 */
#region Using

using System;
using System.Xml.Serialization;

#endregion

namespace Pelrimex.Common
{
    #region Support

    /// <summary>
    /// Bits combine, e.g. Compress | Crypt gives 3; aliases such as Encryption add no new bits.
    /// </summary>
    [Flags]
    public enum BackupOption
    {
        None = 0,
        Compress = 1,
        Crypt = 2,
        Versionning = 4,
        ShadowCopy = 8,
        NONE = None,
        Null = None,
        Compressing = Compress,
        Encrypt = Crypt,
        Encryption = Crypt,
        Versioning = Versionning,
        Snapshot = Versionning,
        VolumeShadowCopy = ShadowCopy
    };

    /// <summary>
    /// Each profile is a separate bit, so Profile1 | Mail gives 257 and one value can hold several
    /// profiles.
    /// </summary>
    [Flags]
    public enum BackupProfile
    {
        None = 0,
        Profile1 = 1,
        Profile2 = 2,
        Profile3 = 4,
        Profile4 = 8,
        IDCenter = 16,
        Archive = 32,
        Undefined = 64,
        Unlocked = 128,
        Mail = 256,
        default_backup = 512
    };

    /// <summary>
    /// Not marked [Flags], so a combined value such as Hidden | System prints as the number 6; most
    /// values match System.IO.FileAttributes bits.
    /// </summary>
    public enum BackupFileAttributes
    {
        None = 0,
        File = -81,
        Archive = 32,
        Compressed = 2048,
        Device = 64,
        Directory = 16,
        Encrypted = 16384,
        Hidden = 2,
        Normal = 128,
        NotContentIndexed = 8192,
        Offline = 4096,
        ReadOnly = 1,
        ReparsePoint = 1024,
        SparseFile = 512,
        System = 4,
        Temporary = 256,
        Virtual = 65536,
        Invalid = -1
    }

    /// <summary>
    /// No member is zero, so default(NodeType) matches no name; Root combined with Directory gives
    /// 10.
    /// </summary>
    [Flags]
    public enum NodeType
    {
        File = 1,
        Directory = 2,
        Version = 4,
        Root = 8,
        FILE = File,
        BackupFile = File,
        Item = File,
        DIRECTORY = Directory,
        Folder = Directory,
        Filesystem = Directory,
        VERSION = Version
    }

    [Serializable]
    public enum StartStatus
    {
        OnTime,
        Delay,
        Manual,
        Auto = OnTime,
        Late = Delay
    }

    [Serializable]
    public enum StopStatus
    {
        Complete,
        Cancel,
        Error,
        /// <summary>
        /// Warning is set to 3 explicitly, following Complete 0, Cancel 1 and Error 2.
        /// </summary>
        Warning = 3,
        Success = Complete,
        Terminate = Complete,
        Aborted = Cancel,
        Failed = Error
    }

    [Serializable]
    public enum TestState
    {
        NotRequired,
        Tested,
        Required,
        /// <summary>
        /// Failed is 3, after NotRequired 0, Tested 1 and Required 2; Untested shares Required's
        /// value.
        /// </summary>
        Failed = 3,
        Untested = Required,
        Passed = Tested,
        Pass = Tested,
        Success = Tested,
        Error = Failed
    }

    public enum LogLevel
    {
        Notice,
        Warning,
        Error,
        Critical,
        /// <summary>
        /// Debug takes 4, so comparing levels numerically places it above Critical.
        /// </summary>
        Debug,
        Information = Notice,
        LOG_INFO = Notice,
        Normal = Notice,
        Message = Notice,
        Succeed = Notice,
        Cycle = Debug,
        WARN = Warning,
        LOG_ERROR = Error,
        Fail = Error,
        Exception = Error,
        Fatal = Critical,
        Highest = Critical
    }

    public enum LogType
    {
        Database,
        Backup,
        File,
        Network,
        Cron,
        Log,
        Master,
        Admin,
        Remoting,
        WebService,
        /// <summary>
        /// Explicit values continue the implicit sequence: WebService is 9, so TH follows at 10.
        /// </summary>
        TH = 10,
        Debug = 11,
        Console = 12,
        FileAndConsole = 13,
        Kernel = Cron,
        Runtime = Master,
        General = Admin,
        InternalError = Admin,
        Frontend = Admin,
        Internal = Remoting,
        PubLog = Log,
        Mail = Network,
        BackupProcess = Backup,
        app_agent = Backup,
        FILE = File
    }

    #endregion

    #region Web

    public enum iDiscoverCode
    {
        Discover = 101,
        Resolve = 151
    }

    public enum iDiscoverProduct
    {
        FennoTro = 0
    }

    #endregion
    
    #region Master

    [Serializable]
    public enum MasterState
    {
        Initialization,
        Stop,
        Configuration,
        Idle,
        Operation,
        /// <summary>
        /// Bypassed through Falied carry explicit values 5 to 8, continuing after Operation at 4.
        /// </summary>
        Bypassed = 5,
        Locked = 6,
        Conflict = 7,
        Falied = 8,
        Started = Idle,
        RunningBackup = Operation,
        Performing = Operation,
        Running = Operation,
        Configuring = Configuration,
        InConfig = Configuration,
        Stopped = Stop
    }

    #endregion
}

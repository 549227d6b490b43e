#region Using

using System;
using System.Xml.Serialization;

#endregion

namespace Pelrimex.Common
{
    #region Support

    [Flags]
    public enum BackupOption
    {
        None = 0,
        Compress = 1,
        Crypt = 2,
        Versionning = 4,
        ShadowCopy = 8
    };

    [Flags]
    public enum BackupProfile
    {
        None = 0,
        Profile1 = 1,
        Profile2 = 2,
        Profile3 = 4,
        Profile4 = 8,
        IDCenter = 16,
        Archive = 32
    };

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

    [Flags]
    public enum NodeType
    {
        File = 1,
        Directory = 2,
        Version = 4
    }

    [Serializable]
    public enum StartStatus
    {
        OnTime,
        Delay,
        Manual
    }

    [Serializable]
    public enum StopStatus
    {
        Complete,
        Cancel,
        Error
    }

    [Serializable]
    public enum TestState
    {
        NotRequired,
        Tested,
        Required
    }

    public enum LogLevel
    {
        Notice,
        Warning,
        Error,
        Critical,
        Debug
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
        WebService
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
        Operation
    }

    #endregion
}

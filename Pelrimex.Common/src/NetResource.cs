/*
 * Declares values for Windows networking and logon calls; the members carry the numbers of the
 * matching Win32 constants, so they can be passed to or compared with those calls' arguments and
 * return codes. All are uint-based to match the unsigned values used there.
 */
#region Using

using System;

#endregion

namespace Pelrimex.Common
{
    #region Enums

    /// <summary>
    /// Holds a failed call's numeric code together with two text fields, error and name.
    /// </summary>
    public struct WNetError
    {
        public uint code;
        public string error;
        public string name;
    }

    /// <summary>
    /// Win32 system error codes, e.g. 5 for access denied and 1326 for a logon failure.
    /// </summary>
    [Serializable]
    public enum WNetErrorCode : uint
    {
        ERROR_ACCESS_DENIED = 5,
        ERROR_ALREADY_ASSIGNED = 85,
        ERROR_BAD_DEV_TYPE = 66,
        ERROR_BAD_DEVICE = 1200,
        ERROR_BAD_NET_NAME = 67,
        ERROR_BAD_PROFILE = 1206,
        ERROR_BAD_PROVIDER = 1204,
        ERROR_BAD_USERNAME = 2202,
        ERROR_BUSY = 170,
        ERROR_CANCELLED = 1223,
        ERROR_CANNOT_OPEN_PROFILE = 1205,
        ERROR_DEVICE_ALREADY_REMEMBERED = 1202,
        ERROR_EXTENDED_ERROR = 1208,
        ERROR_INVALID_ADDRESS = 487,
        ERROR_INVALID_PARAMETER = 87,
        ERROR_INVALID_PASSWORD = 86,
        ERROR_LOGON_FAILURE = 1326,
        ERROR_NO_NET_OR_BAD_PATH = 1203,
        ERROR_NO_NETWORK = 1222,
        ERROR_BAD_NETPATH = 53,
        ERROR_INVALID_HANDLE = 6,
        ERROR_MORE_DATA = 234,
        ERROR_NO_MORE_ITEMS = 259,
        ERROR_SESSION_CREDENTIAL_CONFLICT = 1219,
        ERROR_NO_SUCH_LOGON_SESSION = 1312,
        ERROR_OPEN_FILES = 2401,
        ERROR_NOT_CONNECTED = 2250
    };

    public enum LogonProvider : uint
    {
        LOGON32_PROVIDER_DEFAULT = 0,
        LOGON32_PROVIDER_WINNT40 = 2,
        LOGON32_PROVIDER_WINNT50 = 3
    }

    public enum LogonType : uint
    {
        LOGON32_LOGON_INTERACTIVE = 2,
        LOGON32_LOGON_NETWORK = 3,
        LOGON32_LOGON_BATCH = 4,
        LOGON32_LOGON_SERVICE = 5,
        LOGON32_LOGON_UNLOCK = 7,
        LOGON32_LOGON_NETWORK_CLEARTEXT = 8,
        LOGON32_LOGON_NEW_CREDENTIALS = 9,
    }

    public enum WNetResourceScope : uint
    {
        All = 0,
        Connected = 1,
        Context = 2,
        GlobalNetwork = 3,
        Remembered = 4,
    };

    /// <summary>
    /// Usage values are single bits and combine with OR, e.g. Connectable | Container = 3.
    /// </summary>
    public enum WNetResourceUsage : uint
    {
        All = 0,
        Connectable = 1,
        Container = 2,
        NoLocalDevice = 4,
        Sibling = 8,
        Attached = 16,
    };

    public enum WNetResourceType : uint
    {
        Any = 0,
        Disk = 1,
        Print = 2,
        Reserved = 8,
    };

    /// <summary>
    /// Describes what kind of object a resource is, from domains and servers down to shares and
    /// files.
    /// </summary>
    public enum WNetResourceDisplaytype : uint
    {
        Generic = 0,
        Domain = 1,
        Server = 2,
        Share = 3,
        File = 4,
        Group = 5,
        Network = 6,
        Root = 7,
        Shareadmin = 8,
        Directory = 9,
        Tree = 10,
        Ndscontainer = 11
    };

    /// <summary>
    /// Connection option bits, combined with OR, e.g. Temporary | Interactive = 0x0C.
    /// </summary>
    public enum WNetConnectFlag : uint
    {
        UpdateProfile = 0x00000001,
        UpdateRecent = 0x00000002,
        Temporary = 0x00000004,
        Interactive = 0x00000008,
        Promtp = 0x00000010,
        Redirect = 0x00000080,
        CurrentMedia = 0x00000200,
        Commandline = 0x00000800,
        CmdSaveRed = 0x00001000,
        CredReset = 0x00002000
    };

    #endregion
}

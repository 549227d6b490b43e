/*
 * Wraps Windows networking (mpr.dll) and logon (advapi32.dll) calls for a single UNC share. The
 * constructor stores the share path and credentials. Connect maps the share as a disk resource
 * with those credentials, Disconnect cancels it, and IsConnect checks it against the current
 * connections. The one WNetResource field carries the remote name from construction into Connect,
 * Disconnect and IsConnect. Static helpers list connected or context-scope disk resources, read
 * the provider's last extended error, and check, trim or cut UNC strings. Failed WNet calls
 * surface as WNetException carrying the error code, the share and the user name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Pelrimex.Common
{
    /// <summary>
    /// A Network of Windows
    /// </summary>
    public class WindowsNetwork
    {

        /// <summary>
        /// Each WNet import returns a Win32 status code where zero means success; callers cast any
        /// other value to WNetErrorCode.
        /// </summary>
        [DllImport("mpr.dll")]
        private static extern uint WNetAddConnection2(ref WNetResource lpNetResource, string lpPassword, string lpUsername, WNetConnectFlag dwFlags);

        [DllImport("mpr.dll")]
        private static extern uint WNetCancelConnection2(string lpName, WNetConnectFlag dwFlags, bool fForce);

        [DllImport("mpr.dll")]
        private static extern uint WNetOpenEnum(WNetResourceScope dwScope, WNetResourceType dwType, WNetResourceUsage dwUsage, ref WNetResource lpNetResource, out IntPtr lphEnum);

        [DllImport("mpr.dll")]
        private static extern uint WNetCloseEnum(IntPtr hEnum);

        [DllImport("mpr.dll")]
        private static extern uint WNetEnumResource(IntPtr hEnum, ref uint lpcCount, IntPtr lpBuffer, ref uint lpBufferSize);

        [DllImport("mpr.dll")]
        private static extern uint WNetGetLastError(ref uint lpError, StringBuilder lpErrorBuf, uint nErrorBufSize, StringBuilder lpNameBuf, uint nNameBufSize);

        /// <summary>
        /// The two advapi32 imports report failure as false, and ImpersonateLogonUser turns either
        /// failure into a plain Exception without reading the system error code.
        /// </summary>
        [DllImport("advapi32.dll")]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, LogonType dwLogonType, LogonProvider dwLogonProvider, out IntPtr phToken);

        [DllImport("advapi32.dll")]
        private static extern bool ImpersonateLoggedOnUser(IntPtr hToken);

        /// <summary>
        /// Holds the remote name set by the constructor; Connect fills in scope, type, display type
        /// and usage before passing it by reference to WNetAddConnection2.
        /// </summary>
        private WNetResource resource;
        private string username;
        private string password;
        /// <summary>
        /// share is only used to label WNetException errors, while username and password go to
        /// WNetAddConnection2.
        /// </summary>
        private string share;

        /// <summary>
        /// Create resource for Windows Network.
        /// </summary>
        /// <param name="share">UNC path</param>
        /// <param name="username">Credential username for access share</param>
        /// <param name="password">Credential password for access share</param>
        public WindowsNetwork(string share, string username, string password)
        {
            resource = new WNetResource();
            resource.lpRemoteName = share;
            this.share = share;
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// Impersonate a login user or connect a windows network device.
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Domain"></param>
        /// <param name="Password"></param>
        private void ImpersonateLogonUser(string Username, string Domain, string Password)
        {
            IntPtr token = IntPtr.Zero;
            // LOGON32_LOGON_NEW_CREDENTIALS with the WINNT50 provider yields a token whose
            // credentials apply to outbound network access while the local identity stays the
            // same; on success the calling thread impersonates that token.
            if (LogonUser(Username, Domain, Password, LogonType.LOGON32_LOGON_NEW_CREDENTIALS, LogonProvider.LOGON32_PROVIDER_WINNT50, out token))
            {
                if (!ImpersonateLoggedOnUser(token))
                {
                    // Error messages name the user and domain but never the password.
                    throw new Exception(String.Format("Failed to ImpersonateLogonUser with this credential: Username={0}, Domain={1}.", Username, Domain));
                }
            }
            else
            {
                throw new Exception(String.Format("Failed LogonUser to prepare ImpersonateLogonUser with this credential: Username={0}, Domain={1}.", Username, Domain));
            }
        }

        /// <summary>
        /// Impersonate as network service
        /// </summary>
        public void ImpersonateLogonUser()
        {
            // Uses the built-in NETWORK SERVICE account in the NT AUTHORITY domain with a null
            // password.
            ImpersonateLogonUser("NETWORK SERVICE", "NT AUTHORITY", null);
        }

        /// <summary>
        /// Allows a user or program to connect network device.
        /// </summary>
        public void Connect()
        {
            // Scope, type, display type and usage are reset on every call, so the resource always
            // describes a connectable disk share in the global network whatever was set before.
            resource.dwScope = WNetResourceScope.GlobalNetwork;
            resource.dwType = WNetResourceType.Disk;
            resource.dwDisplayType = WNetResourceDisplaytype.Share;
            resource.dwUsage = WNetResourceUsage.Connectable;

            // A null local name connects without assigning a drive letter, and a null provider
            // lets Windows choose the network provider.
            resource.lpLocalName = null;
            resource.lpProvider = null;

            // The password precedes the user name here, following the Win32 signature;
            // UpdateProfile is passed as the connection flag.
            uint result = WNetAddConnection2(ref resource, password, username, WNetConnectFlag.UpdateProfile);

            if (result != 0)
                throw new WNetException((WNetErrorCode)result, share, username);
        }

        /// <summary>
        /// Close al connections that have this device.
        /// </summary>
        public void Disconnect()
        {
            // Cancels by local name when one is set, otherwise by the UNC path; Connect clears the
            // local name, so after Connect the UNC path is used.
            string name_to_close = resource.lpRemoteName;
            if (resource.lpLocalName != null)
                name_to_close = resource.lpLocalName;

            // fForce true cancels the connection even when files or jobs on it are still open.
            uint result = WNetCancelConnection2(name_to_close, WNetConnectFlag.UpdateProfile, true);

            if (result != 0)
                throw new WNetException((WNetErrorCode)result, share, username);
        }

        /// <summary>
        /// Check if is connected.
        /// </summary>
        /// <returns>If is Connected then return <code>true</code> else <code>false</code></returns>
        public bool IsConnect()
        {
            // Compares each connected resource's remote name with this share using case-sensitive
            // string equality, so \\SRV\Share and \\srv\share do not match; an enumeration failure
            // propagates as WNetException.
            foreach (WNetResource resource in getResourceConnected())
                if (resource.lpRemoteName == this.resource.lpRemoteName)
                    return true;

            return false;
        }

        /// <summary>
        /// Get all network connected.
        /// </summary>
        /// <returns></returns>
        public static WNetResource[] getResourceConnected()
        {
            List<WNetResource> resources = new List<WNetResource>();

            // root only supplies the descriptor for WNetOpenEnum; afterwards the same variable
            // holds each entry read, so an error thrown after the loop reports the last entry's
            // remote name.
            WNetResource root = new WNetResource();
            root.dwScope = WNetResourceScope.Connected;
            root.dwType = WNetResourceType.Any;
            root.dwUsage = WNetResourceUsage.Connectable;

            // Buffer size in bytes (16384); it is passed by reference to WNetEnumResource, which
            // can write a different size back.
            uint sizeofresource = 0x4000;

            IntPtr hEnum = IntPtr.Zero;

            // Asks for one entry per WNetEnumResource call, so each pass marshals only the single
            // WNetResource at the start of the buffer.
            uint countresource = 1;
            uint result = 0;

            result = WNetOpenEnum(WNetResourceScope.Connected, WNetResourceType.Any, WNetResourceUsage.All, ref root, out hEnum);
            if (result != 0)
                throw new WNetException((WNetErrorCode)result, root.lpRemoteName, "default");

            IntPtr allocatedMemory = Marshal.AllocHGlobal((int)sizeofresource); //16384

            while (true)
            {
                // Any nonzero result ends the loop; ERROR_NO_MORE_ITEMS is the normal end, and
                // every other code is thrown after the handle and buffer are released.
                result = WNetEnumResource(hEnum, ref countresource, allocatedMemory, ref sizeofresource);
                if (result != 0)
                    break;

                root = (WNetResource)Marshal.PtrToStructure(allocatedMemory, typeof(WNetResource));
                resources.Add(root);
            }

            // Releasing the handle and buffer before the result check means a thrown error does
            // not leave them open.
            WNetCloseEnum(hEnum);
            Marshal.FreeHGlobal(allocatedMemory);

            if (result != (uint)WNetErrorCode.ERROR_NO_MORE_ITEMS)
                throw new WNetException((WNetErrorCode)result, root.lpRemoteName, "default");

            return resources.ToArray();
        }

        /// <summary>
        /// Get all network devices.
        /// </summary>
        /// <returns></returns>
        public static WNetResource[] getResourceAll()
        {
            // Same read loop as getResourceConnected, but it opens a Context-scope enumeration of
            // disk resources with an empty root descriptor.
            List<WNetResource> resources = new List<WNetResource>();

            WNetResource root = new WNetResource();

            uint sizeofresource = 0x4000;
           
            IntPtr hEnum = IntPtr.Zero;

            uint countresource = 1;
            uint result = 0;

            result = WNetOpenEnum(WNetResourceScope.Context, WNetResourceType.Disk, WNetResourceUsage.All, ref root, out hEnum);
            if (result != 0)
                throw new WNetException((WNetErrorCode)result, root.lpRemoteName, "default");

            IntPtr allocatedMemory = Marshal.AllocHGlobal((int)sizeofresource); //16384

            while (true)
            {
                result = WNetEnumResource(hEnum, ref countresource, allocatedMemory, ref sizeofresource);
                if (result != 0)
                    break;

                root = (WNetResource)Marshal.PtrToStructure(allocatedMemory, typeof(WNetResource));
                resources.Add(root);
            }

            WNetCloseEnum(hEnum);
            Marshal.FreeHGlobal(allocatedMemory);

            if (result != (uint)WNetErrorCode.ERROR_NO_MORE_ITEMS)
                throw new WNetException((WNetErrorCode)result, root.lpRemoteName, "default");

            return resources.ToArray();
        }

        /// <summary>
        /// Get last error of Windows Network
        /// </summary>
        /// <returns></returns>
        public static WNetError getLastError()
        {
            // Both buffers hold 4096 characters; b receives the error text, c the provider name,
            // and code the provider's own error code.
            WNetError error = new WNetError();
            uint code = 0;
            uint bBufferSize = 4096;
            StringBuilder b = new StringBuilder((int)bBufferSize);
            StringBuilder c = new StringBuilder((int)bBufferSize);

            uint result = WNetGetLastError(ref code, b, bBufferSize, c, bBufferSize);

            // A nonzero return means the last-error call itself failed; it is reported as a
            // WNetException labelled previous.
            if (result != 0)
                throw new WNetException((WNetErrorCode)result, "previous", "default");

            error.code = code;
            error.error = b.ToString();
            error.name = c.ToString();

            return error;
        }

        /// <summary>
        /// Example: \\srv\share parses as a UNC Uri with Segments "/" and "share", so it passes;
        /// \\srv alone has only the root segment and fails. Any string Uri cannot parse returns
        /// false instead of throwing.
        /// </summary>
        public static bool CheckUnc(string unc_path)
        {
            try
            {
                Uri unc = new Uri(unc_path, UriKind.Absolute);
                if (unc.Segments.Length >= 2 && unc.IsUnc)
                    return true;
                else
                    return false;


            }catch{
                return false;
            }
        }

        /// <summary>
        /// Trims surrounding whitespace and then removes one trailing backslash, so \\srv\share\
        /// followed by spaces becomes \\srv\share; a second trailing backslash would remain.
        /// </summary>
        public static string SanitizeUnc(string unc_path)
        {
            unc_path = unc_path.Trim();
            if (unc_path.EndsWith("\\"))
                unc_path = unc_path.Remove(unc_path.Length - 1);
            return unc_path;
        }

        /// <summary>
        /// Rebuilds server and first path segment: \\srv\share\dir\f.txt gives host srv and
        /// Segments[1] share/, whose slash is removed, returning \\srv\share. A path with no share
        /// segment, or text Uri cannot parse, returns null.
        /// </summary>
        public static string GetShare(string unc_path)
        {
            try
            {
                Uri u = new Uri(unc_path, UriKind.Absolute);
                return "\\\\" + u.Host + "\\" + u.Segments[1].Replace("/", "");

            }
            catch
            {
                return null;
            }
        }
    }
}

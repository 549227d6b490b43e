/*
 * Types for reporting Windows network-connection failures. WNetResource is a plain value holder
 * for one network resource with a readable ToString, and WNetException carries a WNetErrorCode
 * together with a message built from the code, the share and the user name. The code survives
 * serialization through GetObjectData and the serialization constructor, which must agree on the
 * entry name and type.
 */
using System;
using System.Management;

namespace Pelrimex.Common
{
    #region WNetResource structure
    /// <summary>
    /// Mutable value type holding the scope, type, display type and usage enums plus four strings;
    /// nothing here validates them.
    /// </summary>
    public struct WNetResource
    {
        public WNetResourceScope dwScope;
        public WNetResourceType dwType;
        public WNetResourceDisplaytype dwDisplayType;
        public WNetResourceUsage dwUsage;
        public string lpLocalName;
        public string lpRemoteName;
        public string lpComment;
        public string lpProvider;

        /// <summary>
        /// Enum fields print by name, or as a number for values without a name; null strings format
        /// as empty text.
        /// </summary>
        public override string ToString()
        {
            string format = "Scope: {0}, Type: {1}, Display: {2}, Usage: {3}, LocalName: {4}, RemoteName: {5}, Commment: {6}, Provider: {7}";
            return string.Format(format, dwScope.ToString(), dwType.ToString(), dwDisplayType.ToString(), dwUsage.ToString(), lpLocalName, lpRemoteName, lpComment, lpProvider);
        }
    }
    
    #endregion

    #region WNetException extension
    [Serializable]
    public class WNetException : Exception, System.Runtime.Serialization.ISerializable
    {
        #region Private Members
        /// <summary>
        /// Stays at its default value when the parameterless constructor is used.
        /// </summary>
        private WNetErrorCode code;
        #endregion

        #region Constructors
        /// <summary>
        /// The base message is built by GetMessage before the code field is set, and ErrorCode
        /// later exposes that same code.
        /// </summary>
        public WNetException(WNetErrorCode code, string share, string username)
            : base(GetMessage(code, share, username))
        {
            this.code = code;
        }

        //parameterless constructor
        public WNetException()
        {
        }

        //serialization support
        public WNetException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the code that GetObjectData stored as a uint under the name "ErrorCode";
            // renaming or retyping either side breaks deserialization.
            this.code = (WNetErrorCode)info.GetUInt32("ErrorCode");
        }

        /// <summary>
        /// Calls the base first so the standard exception data is written, then adds the code.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", (uint)this.code);
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Read-only; the code can be set only through the constructors.
        /// </summary>
        public WNetErrorCode ErrorCode
        {
            get { return code; }
        }
        #endregion
        

        #region Private - GetMessage
        /// <summary>
        /// Builds "[ c ] share | user : text" with c as the numeric code; for a code of 5, share S
        /// and user U the result starts "[ 5 ] S | U : ". A null share or user name concatenates as
        /// empty text.
        /// </summary>
        private static string GetMessage(WNetErrorCode code, string share, string username)
        {
            uint c = (uint)code;
            string Message = "[ " + c.ToString() + " ] " + share + " | " + username + " : ";
            // Each listed code maps to a fixed English sentence; this text is not passed through
            // any translation.
            switch (code)
            {
                case WNetErrorCode.ERROR_ACCESS_DENIED:
                    return Message + "The caller does not have access to the network resource.";
                case WNetErrorCode.ERROR_ALREADY_ASSIGNED:
                    return Message + "The local device specified is already connected to a network resource.";
                case WNetErrorCode.ERROR_BAD_DEV_TYPE:
                    return Message + "The type of local device and the type of network resource do not match.";
                case WNetErrorCode.ERROR_BAD_DEVICE:
                    return Message + "The specified device name is not valid.";
                case WNetErrorCode.ERROR_BAD_NET_NAME:
                    return Message + "The network name cannot be found.";
                case WNetErrorCode.ERROR_BAD_PROFILE:
                    return Message + "The user profile is in an incorrect format.";
                case WNetErrorCode.ERROR_BAD_PROVIDER:
                    return Message + "The specified network provider name is not valid.";
                case WNetErrorCode.ERROR_BAD_USERNAME:
                    return Message + "The specified user name is not valid.";
                case WNetErrorCode.ERROR_BUSY:
                    return Message + "The router or provider is busy, possibly initializing.";
                case WNetErrorCode.ERROR_CANCELLED:
                    return Message + "The attempt to make the connection was canceled by the user through a dialog box from one of the network resource providers, or by a called resource.";
                case WNetErrorCode.ERROR_CANNOT_OPEN_PROFILE:
                    return Message + "The system is unable to open the user profile to process persistent connections.";
                case WNetErrorCode.ERROR_DEVICE_ALREADY_REMEMBERED:
                    return Message + "The local device name has a remembered connection to another network resource.";
                case WNetErrorCode.ERROR_EXTENDED_ERROR:
                    return Message + "A network-specific error occurred.";
                case WNetErrorCode.ERROR_INVALID_ADDRESS:
                    return Message + "An attempt was made to access an invalid address.";
                case WNetErrorCode.ERROR_INVALID_HANDLE:
                    return Message + "The handle is invalid.";
                case WNetErrorCode.ERROR_INVALID_PARAMETER:
                    return Message + "A parameter is incorrect.";
                case WNetErrorCode.ERROR_INVALID_PASSWORD:
                    return Message + "The specified password is invalid.";
                case WNetErrorCode.ERROR_LOGON_FAILURE:
                    return Message + "A logon failure because of an unknown user name or a bad password.";
                case WNetErrorCode.ERROR_NO_NET_OR_BAD_PATH:
                    return Message + "No network provider accepted the given network path.";
                case WNetErrorCode.ERROR_NO_NETWORK:
                    return Message + "The network is unavailable.";
                case WNetErrorCode.ERROR_SESSION_CREDENTIAL_CONFLICT:
                    return Message + "Multiple connections to a server or shared resource by the same user, using more than one user name, are not allowed. Disconnect all previous connections to the server or shared resource and try again.";
                case WNetErrorCode.ERROR_BAD_NETPATH:
                    return Message + "The network path was not found.";
                case WNetErrorCode.ERROR_NO_SUCH_LOGON_SESSION:
                    return Message + "A specified logon session does not exist. It may already have been terminated.";
                case WNetErrorCode.ERROR_OPEN_FILES:
                    return Message + "This network connection has files open or requests pending.";
                case WNetErrorCode.ERROR_NOT_CONNECTED:
                    return Message + "This network connection does not exist.";
                // Any code not listed above, including values with no enum name, gets this generic
                // text after the same prefix.
                default:
                    return Message + "Unknown Error";
            }
        }
        #endregion
    }
    #endregion

}

/*
 * The server-side object that each frontend activates remotely. It tags the connection with a
 * random hash for logs and wraps the frontend in a ProxyAccess registered with the single
 * MasterBackend instance. It removes that registration on Unregister or when the object is
 * finalized. Two flags make Register and Unregister take effect only in alternation.
 */
using System;
using Pelrimex.Common.VFS;
using System.Text;
namespace Pelrimex.Common.Runtime.Remoting
{
    /// <summary>
    /// Remoting Listener - Präsentationsschicht
    /// </summary>
    public class RemotingServerAccess : EternalMarshalByRefObject, RemotingAccess
    {
        /// <summary>
        /// 32 lowercase hex digits: the MD5 of a random five-digit number, used in the connection
        /// log messages.
        /// </summary>
        public string ConnectHash;
        private ProxyAccess ConnectAccess;
        private bool is_register=false;
        private bool is_unregister=true;

        public RemotingServerAccess()
        {
            GenerateHash();
            Log.Write(LogType.Remoting, LogLevel.Debug, new Exception("Client Connection: " + ConnectHash));
        }

        ~RemotingServerAccess()
        {
            // Finalization drops the registration if the client never called Unregister.
            Unregister();
            Log.Write(LogType.Remoting, LogLevel.Debug, new Exception("Client Disconnect: " + ConnectHash));
        }

        public void Register(IFrontend frontend)
        {
            // A second Register before Unregister is ignored, so one access object holds at most
            // one frontend registration.
            if (is_unregister)
            {
                ConnectAccess = new ProxyAccess(frontend, this);
                MasterBackend.OneInstance.Register(ConnectAccess);
                is_register = true;
                is_unregister = false;
            }
        }
        public void Unregister()
        {
            if (is_register)
            {
                is_register = false;
                is_unregister = true;
                MasterBackend.OneInstance.Unregister(ConnectAccess);
                ConnectAccess = null;
            }
        }
        
        /// <summary>
        /// Clients poll this until it returns true. It is false while no backend instance exists or
        /// while the backend is stopped.
        /// </summary>
        public bool MasterReady()
        {
            if (MasterBackend.OneInstance == null)
            {
                return false;
            }
          
            if (MasterBackend.OneInstance.Status == MasterState.Stopped)
            {
                return false;
            }

            return true;
        }
        
        private void GenerateHash()
        {
            Random Randy = new Random();
            string random = Randy.Next(10000, 99999).ToString();
            ConnectHash = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.Default.GetBytes(random))).Replace("-", String.Empty).ToLower();
        }
    }
}

/*
 * Pairs a frontend with an optional remoting server access object; a present backend marks the
 * connection as remote, and Disconnect drops it so the same object turns local.
 */
using System;
using System.Runtime.Remoting;

namespace Pelrimex.Common.Runtime.Remoting
{
    public class ProxyAccess
    {
        private IFrontend ProxyFrontend;
        private RemotingServerAccess ProxyBackend;

        public ProxyAccess(IFrontend frontend)
        {
            this.Connection(frontend, null);
        }

        public ProxyAccess(IFrontend frontend, RemotingServerAccess access)
        {
            this.Connection(frontend, access);
        }

        private void Connection(IFrontend frontend, RemotingServerAccess access)
        {
            this.ProxyFrontend = frontend;
            this.ProxyBackend = access;
            if (this.IsRemote)
            {
                // ConnectHash is read only when a backend exists, since IsRemote guards the
                // access.
                LiveDebug.Write("ProxyAccess.Connection: Connected Client " + this.ProxyBackend.ConnectHash, 1);
            }
        }

        public void Disconnect()
        {
            if (this.IsRemote)
            {
                LiveDebug.Write("ProxyAccess.Disconnect: Disconnected Client " + this.ProxyBackend.ConnectHash, 1);
            }
            // The frontend is kept and only the backend is released, after which IsRemote is false
            // and IsLocal true; a forced collection follows.
            this.ProxyBackend = null;
            GC.Collect();
        }

        public bool IsRemote { get { return (this.ProxyBackend != null); } }
        public bool IsLocal { get { return (this.ProxyBackend == null); } }
        public IFrontend Frontend { get { return (this.ProxyFrontend); } }
    }
}

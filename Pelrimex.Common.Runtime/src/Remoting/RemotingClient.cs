/*
 * Connects a frontend to the backend over .NET Remoting TCP. The constructor registers an unnamed
 * loopback channel on a system-chosen port, through which the backend calls back into frontend
 * objects. Connect creates an access object inside the backend, waits for the backend to be ready
 * and registers the frontend. Disconnect undoes both; the channel is then gone, so connecting
 * again needs a new instance.
 */
using System;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections;
namespace Pelrimex.Common.Runtime.Remoting
{

    public class RemotingClient
    {
        /// <summary>
        /// Port and name must match the constants in RemotingServer.
        /// </summary>
        const int PORT = 9905;
        const string NAME = "PELRIMEXBackend";

        BinaryServerFormatterSinkProvider ServerFormatter;
        BinaryClientFormatterSinkProvider ClientFormatter;
        TcpChannel ClientChannel;
        Hashtable ClientConfig;
        RemotingAccess ClientAccess;

        public RemotingClient()
        {
            Lifetime.Init();
            ServerFormatter = new BinaryServerFormatterSinkProvider();
            // Full type filtering lets incoming calls carry objects by reference, which the
            // callbacks from the backend rely on.
            ServerFormatter.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            ClientFormatter = new BinaryClientFormatterSinkProvider();
            ClientConfig = new Hashtable();
            // Unnamed, so that the tray and the monitor it opens can each register a client channel.
            ClientConfig["name"] = String.Empty;
            // Port 0 lets the operating system pick a free port for the callback listener.
            ClientConfig["port"] = 0;
            // The backend calls the frontends back on this channel from the same machine only.
            ClientConfig["bindTo"] = "127.0.0.1";
            ClientChannel = new TcpChannel(ClientConfig, ClientFormatter, ServerFormatter);
            ChannelServices.RegisterChannel(ClientChannel, false);
        }

        public void Connect(IFrontend frontend)
        {
            Connect("127.0.0.1", frontend);
        }

        public void Connect(string host,IFrontend frontend)
        {
            string uri = string.Format("tcp://{0}:{1}/{2}", host, PORT, NAME);
            try
            {
                // Creates a client-activated RemotingServerAccess inside the backend process and
                // returns a proxy to it.
                ClientAccess = (RemotingAccess)Activator.CreateInstance(typeof(RemotingServerAccess), null, new object[] { new UrlAttribute(uri) });
                
                // Polls every 500 ms with no time limit, so Connect blocks until the backend
                // reports that it is running.
                while (!ClientAccess.MasterReady())
                {
                    System.Threading.Thread.Sleep(500);
                }

                ClientAccess.Register(frontend);
            }
            catch (Exception e)
            {
                Log.Write(LogType.Remoting, LogLevel.Warning, e);
                throw e;
            }
        }

        public void Disconnect()
        {
            if (ClientAccess != null)
            {
                try
                {
                    // Unregister failures, such as an unreachable backend, are only logged, so the
                    // channel is still released.
                    ClientAccess.Unregister();
                }
                catch (Exception e)
                {
                    Log.Write(LogType.Remoting, LogLevel.Warning, e);
                }
            }
            ClientAccess = null;
            if (ClientChannel != null)
            {
                ChannelServices.UnregisterChannel(ClientChannel);
            }
            ClientChannel = null;
        }
    }
}

/*
 * Publishes the backend to frontends over .NET Remoting TCP. The constructor registers the named
 * loopback channel on the fixed port shared with RemotingClient. Listen must follow it; it
 * registers RemotingServerAccess as a client-activated type under the application name, so the
 * path in the client URI resolves. Disconnect releases the channel.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections;
namespace Pelrimex.Common.Runtime.Remoting
{
    public class RemotingServer
    {
        const int PORT = 9905;
        const string NAME = "PELRIMEXBackend";

        BinaryServerFormatterSinkProvider ServerFormatter;
        BinaryClientFormatterSinkProvider ClientFormatter;
        Hashtable ServerConfig;
        TcpChannel ServerChannel;

        public RemotingServer()
        {
            Lifetime.Init();
            ServerFormatter = new BinaryServerFormatterSinkProvider();
            // Full type filtering lets frontends pass IFrontend objects by reference for
            // callbacks.
            ServerFormatter.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            ClientFormatter = new BinaryClientFormatterSinkProvider();
            ServerConfig = new Hashtable();
            ServerConfig["name"] = NAME;
            ServerConfig["port"] = PORT;
            ServerConfig["bindTo"] = "127.0.0.1";
            ServerChannel = new TcpChannel(ServerConfig, ClientFormatter, ServerFormatter);
            ChannelServices.RegisterChannel(ServerChannel, false);
        }

        public void Listen()
        {
            // Each frontend activates an access object of its own, which holds its registration.
            RemotingConfiguration.ApplicationName = NAME;
            // Each activation request from a client creates a new RemotingServerAccess instance in
            // this process.
            RemotingConfiguration.RegisterActivatedServiceType(typeof(RemotingServerAccess));
            // Logs each URI the channel listens on, at debug level.
            ChannelDataStore channelData = (ChannelDataStore)ServerChannel.ChannelData;
            foreach (string uri in channelData.ChannelUris)
            {
                Log.Write(LogType.Internal, LogLevel.Debug, uri.ToString());
            }
        }

        public void Disconnect()
        {
            // Returns without action when no channel is held.
            if (ServerChannel == null)
                return;
            ChannelServices.UnregisterChannel(ServerChannel);
        }
    }
}

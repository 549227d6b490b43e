/*
 * Runs FTP sessions over a TCP control socket, optionally wrapped in TLS, keeping one pooled
 * connection per parameter set and calling thread. Each public call first runs CheckConnect. If a
 * NOOP gets through, the open session is reused; otherwise it connects, reads the greeting and
 * logs in. Commands then go through sendCommand, which reads the reply with readMessage and keeps
 * the reply text in CmdLastline. Transfers hand back a passive data stream, which the caller uses,
 * closes and follows with FileClose. A timer drops pool entries that have not been fetched within
 * the cleanup interval.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Text;

using Pelrimex.Common;

#endregion

namespace Pelrimex.Common
{
    #region Support

    public enum FTPDataType
    {
        BINARY, ASCII
    };

    /// <summary>
    /// Passive-mode data endpoint parsed from a PASV reply, with the socket already connected to
    /// it.
    /// </summary>
    public struct FtpPasvParameters
    {
        public IPAddress address;
        public int port;
        public Socket socket;
    }

    /// <summary>
    /// Key of the connection pool: two lookups share a connection only when every field is equal.
    /// GetConnection overwrites thread with the calling thread, so each thread gets its own
    /// connection.
    /// </summary>
    public struct FtpConnectionParameters
    {
        public string username;
        public string password;
        public ResolveMode mode;
        public string host;
        public bool ssl;
        public bool unicode;
        public System.Threading.Thread thread;
    }

    #endregion

    public class FtpConnection
    {
        #region Member

        private const AddressFamily DF_ADDRESSFAM = AddressFamily.InterNetwork;
        private const SocketType DF_SOCKETYPE = SocketType.Stream;
        private const ProtocolType DF_PROTOTYPE = ProtocolType.Tcp;
        
        private int FtpPort = 7021;
        private const int cleanupInterval = 30000;

        /// <summary>
        /// Counts created connections; each takes the next value as its number no, which tags its
        /// lines in the debug log, and it is only changed inside the pool lock.
        /// </summary>
        private static int cnt = 0;
        private int no;

        private string FtpUsername;
        private string FtpPassword;
        private string FtpHost;
        private ResolveMode HostMode;
        private IPAddress FtpAddress;
        private bool FtpSsl;

        private Socket ControlSocket;
        private Stream ControlStream;
        private StreamReader ControlReader;
        private string CmdLastline;

        /// <summary>
        /// Set by every GetConnection and cleared by each cleanup pass; a connection still cleared
        /// at the next pass is dropped from the pool.
        /// </summary>
        private bool isAlive = false;

        /// <summary>
        /// Guarded by locking the dictionary itself, both in GetConnection and in the timer's
        /// cleanupPool.
        /// </summary>
        private static Dictionary<FtpConnectionParameters, FtpConnection> pool = new Dictionary<FtpConnectionParameters, FtpConnection>();

        private Encoding enc = Encoding.Default;

        #endregion

        #region Constructor

        /// <summary>
        /// Only copies settings; no socket is opened until CheckConnect runs. The chosen encoding,
        /// UTF-8 or the system default, is used for commands, replies and listings alike.
        /// </summary>
        private FtpConnection(FtpConnectionParameters p)
        {
            this.HostMode = p.mode;
            this.FtpHost = p.host;
            this.FtpUsername = p.username;
            this.FtpPassword = p.password;
            no = cnt++;

            FtpSsl = p.ssl;

            if (FtpSsl)
                FtpPort = 7023;
            else
                FtpPort = 7021;

            if (p.unicode)
                enc = Encoding.UTF8;
            else
                enc = Encoding.Default;
        }

        #endregion

        #region Public

        public static bool ValidateServerCertificate(
              object sender,
              System.Security.Cryptography.X509Certificates.X509Certificate certificate,
              System.Security.Cryptography.X509Certificates.X509Chain chain,
              SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        /// <summary>
        /// Read sends RETR and Write sends STOR. The caller closes the returned stream and then
        /// calls FileClose to take the transfer's final reply; a value outside the enum gives
        /// Stream.Null.
        /// </summary>
        public Stream FileOpen(string path, FileAccess access)
        {
            if (access == FileAccess.ReadWrite)
                throw new Exception(i18n.GetString("Read/Write mode cannot be used in FTP."));

            CheckConnect();

            if (access == FileAccess.Read)
                return retr(path);
            else if (access == FileAccess.Write)
                return stor(path);
            else
                return Stream.Null;
        }

        /// <summary>
        /// Skipping is turned off so the transfer-complete reply is consumed here; its code is not
        /// checked.
        /// </summary>
        public void FileClose()
        {
            readMessage(false);
        }

        public bool DirectoryExists(string remotepath)
        {
            CheckConnect();

            // The leading slash makes the path start at the server root, so the answer does not
            // depend on the current directory; on success the session stays in that directory.
            string root = "/" + remotepath;
            return cwd(root);
        }

        public bool DirectoryMake(string remotepath)
        {
            CheckConnect();

            mkd(remotepath);
            return true;
        }

        public bool DirectoryDelete(string remotepath)
        {
            CheckConnect();

            return rmd(remotepath);
        }

        public bool FileDelete(string remotepath)
        {
            CheckConnect();
            return dele(remotepath);
        }

        public long FileSize(string remotepath)
        {
            CheckConnect();
            return size(remotepath);
        }

        /// <summary>
        /// RNFR must get 350 before RNTO is sent; either failure throws, naming the paths.
        /// </summary>
        public bool Move(string source, string destination)
        {
            CheckConnect();

            if (!rnfr(source))
                throw new Exception("Ftp: Can not locate the source " + source);

            if (!rnto(destination))
                throw new Exception("Ftp: Can not move to " + destination + " from " + source);

            return true;
        }

        /// <summary>
        /// Reads the NLST data stream line by line in the connection's encoding until it ends,
        /// keeping what FtpPath.GetFilename returns for each line. FileClose is not called, so the
        /// 226 reply is skipped by the next command's readMessage.
        /// </summary>
        public List<string> ListDirectory(string remotepath)
        {
            CheckConnect();

            Stream st = nlst(remotepath);
            StreamReader read = new StreamReader(st, enc, false);

            List<string> list = new List<string>();

            while (true)
            {
                string line = read.ReadLine();
                if (line == null)
                    break;

                list.Add(FtpPath.GetFilename(line));
            }

            read.Close();

            return list;
        }

        #endregion

        #region Connection Debug

        /// <summary>
        /// Expose the session steps one by one, meant for the order connect, welcome, login, quit,
        /// without the reuse check CheckConnect does.
        /// </summary>
        public void TestConnect()
        { connect(); }

        public void TestWelcome()
        { welcome(); }
        
        public void TestLogin()
        { login(); }

        public void TestQuit()
        { quit(); }

        #endregion
        
        #region Control connection commands

        private void connect()
        {
            FtpAddress = PELRIMEXNet.Resolve(FtpHost, HostMode);

            ControlSocket = new Socket(DF_ADDRESSFAM, DF_SOCKETYPE, DF_PROTOTYPE);
            ControlSocket.Connect(FtpAddress, FtpPort);

            // The stream owns the socket, so closing it, or the TLS stream over it, also closes
            // the socket.
            NetworkStream sstream = new NetworkStream(ControlSocket, true);

            ControlStream = null;
            if (FtpSsl)
            {
                SslStream sslStream = new SslStream(sstream, false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                // TLS starts right after the TCP connect, before the greeting is read, and the
                // server is named by its address text.
                sslStream.AuthenticateAsClient(FtpAddress.ToString());
                ControlStream = sslStream;
            }
            else
                ControlStream = sstream;

            ControlReader = new StreamReader(ControlStream, enc);
        }

        /// <summary>
        /// In a multi-line reply every line has a hyphen after the three-digit code and the last
        /// has a space, e.g. 211-Features then 211 End gives 211 with CmdLastline End; any other
        /// fourth character throws.
        /// </summary>
        private int readMessage(bool skipComplete = true)
        {
            string line;
            do
            {
                line = ControlReader.ReadLine();
                LiveDebug.Write(string.Format("FTP{0} < {1}", no, line), 5);
            } while (line[3] == '-');

            if (line[3] != ' ')
                throw new Exception("FTP protocol error");

            int r = int.Parse(line.Substring(0, 3));
            CmdLastline = line.Substring(4);

            // A transfer-complete reply left by an earlier transfer is skipped, but not the one
            // FileClose waits for.
            if (r == 226 && skipComplete)
                return readMessage();
            else
                return r;
        }

        /// <summary>
        /// Returns only whether the reply code equals need, leaving the reply text in CmdLastline.
        /// A CR or LF in cmd would end the line early and start a second command, so it throws
        /// before anything is written.
        /// </summary>
        private bool sendCommand(string cmd, int need)
        {
            if (cmd.IndexOf('\r') >= 0 || cmd.IndexOf('\n') >= 0)
                throw new Exception("Ftp: invalid character in command.");

            byte[] cmds = enc.GetBytes(cmd + "\r\n");
            ControlStream.Write(cmds, 0, cmds.Length);

            string logged = cmd.StartsWith("PASS ") ? "PASS ****" : cmd;
            LiveDebug.Write(string.Format("FTP {0} > {1}", no, logged), 5);

            return readMessage() == need;
        }

        private FtpPasvParameters getDataConnection()
        {
            sendCommand("PASV", 227);

            FtpPasvParameters ftpd;

            int i = CmdLastline.IndexOf('(') + 1;
            string nums = CmdLastline.Substring(i, CmdLastline.IndexOf(')') - i);

            string[] arg = nums.Split(',');

            ftpd.address = IPAddress.Parse(string.Format("{0}.{1}.{2}.{3}", arg[0], arg[1], arg[2], arg[3]));

            ftpd.port = (int.Parse(arg[4]) << 8) + int.Parse(arg[5]);

            ftpd.socket = new Socket(DF_ADDRESSFAM, DF_SOCKETYPE, DF_PROTOTYPE);
            ftpd.socket.Connect(ftpd.address, ftpd.port);

            return ftpd;
        }

        /// <summary>
        /// The stream owns the data socket and is wrapped in TLS when the session uses TLS, naming
        /// the server by the data address.
        /// </summary>
        private Stream openDataConnection(FtpPasvParameters param)
        {
            NetworkStream sstream = new NetworkStream(param.socket, true);

            if (FtpSsl)
            {
                SslStream sslStream = new SslStream(sstream, false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                sslStream.AuthenticateAsClient(param.address.ToString());
                return sslStream;
            }
            else
                return sstream;
        }

        private bool welcome()
        { return readMessage() == 220; }

        /// <summary>
        /// Sends USER then PASS, expecting 331 and 230, and throws on either mismatch; under TLS,
        /// PBSZ 0 and PROT P follow without their replies being checked.
        /// </summary>
        private bool login()
        {
            if (!sendCommand("USER " + FtpUsername, 331))
                throw new Exception(i18n.GetString("FTP: Bad username."));
            if (!sendCommand("PASS " + FtpPassword, 230))
                throw new Exception(i18n.GetString("FTP: Bad password."));

            if (FtpSsl)
            {
                sendCommand("PBSZ 0", 200);
                sendCommand("PROT P", 200);
            }

            return true;
        }

        /// <summary>
        /// Only on a 221 reply are the stream and reader closed; otherwise the session stays open
        /// and false is returned.
        /// </summary>
        private bool quit()
        {
            if (sendCommand("QUIT", 221))
            {
                ControlStream.Close();
                ControlReader.Close();
                return true;
            }
            else
                return false;
        }

        private bool type(FTPDataType type)
        {
            string lt = "A";
            if (type == FTPDataType.BINARY)
                lt = "I";

            return sendCommand("TYPE " + lt, 200);
        }

        private bool cwd(string dir)
        { return sendCommand("CWD " + dir, 250); }

        private bool mkd(string dir)
        { return sendCommand("MKD " + dir, 257); }

        private bool rmd(string dir)
        { return sendCommand("RMD " + dir, 250); }

        private bool rnfr(string filename)
        {
            return sendCommand("RNFR " + filename, 350);
        }

        private bool rnto(string filename)
        { return sendCommand("RNTO " + filename, 250); }

        private bool dele(string filename)
        { return sendCommand("DELE " + filename, 250); }

        /// <summary>
        /// Returns -1 when the reply is not 213; otherwise the text after the code is parsed as the
        /// byte count.
        /// </summary>
        private long size(string filename)
        {
            if (!sendCommand("SIZE " + filename, 213))
                return -1;

            return long.Parse(CmdLastline);
        }

        /// <summary>
        /// CheckConnect's liveness probe: any exception, such as from a dropped connection, is
        /// logged and turned into false, so a new session is opened instead.
        /// </summary>
        private bool noop()
        {
            try
            {
                return sendCommand("noop", 200);
            }
            catch (Exception e)
            {
                LiveDebug.Write("FtpConnection.noop: " + e.Message, 1);
                return false;
            }
        }

        #endregion

        #region Transfert commands

        /// <summary>
        /// Sets binary mode, opens the passive connection, then expects 150 for the command. With
        /// TLS the command is sent before the data stream is built, so its handshake starts after
        /// the server answers; without TLS the plain stream is made first. On failure the socket or
        /// stream is closed and the command named in the exception.
        /// </summary>
        private Stream transfer(string command)
        {
            if (!type(FTPDataType.BINARY))
                throw new Exception("Ftp: Can not change tranfert mode.");

            FtpPasvParameters param = getDataConnection();

            if (FtpSsl)
            {
                if (!sendCommand(command, 150))
                {
                    param.socket.Close();
                    throw new Exception("Ftp: transfer command failed: " + command);
                }

                return openDataConnection(param);
            }
            else
            {
                Stream st = openDataConnection(param);
                if (!sendCommand(command, 150))
                {
                    st.Close();
                    throw new Exception("Ftp: transfer command failed: " + command);
                }

                return st;
            }
        }

        private Stream stor(string filename)
        { return transfer("STOR " + filename); }

        private Stream retr(string filename)
        {
            return transfer("RETR " + filename);
        }

        private Stream nlst(string directory)
        { return transfer("NLST " + directory); }

        #endregion
        
        #region Connection Pool

        /// <summary>
        /// Reuses the session when the socket still reports connected and NOOP gets 200; otherwise
        /// opens a new one, where the greeting is not checked but login throws on a bad user or
        /// password.
        /// </summary>
        private void CheckConnect()
        {
            if (ControlSocket != null && ControlSocket.Connected)
                if (noop())
                    return;

            connect();
            welcome();
            login();
        }

        /// <summary>
        /// Creates the connection on first request and marks it alive so the next cleanup pass
        /// keeps it; it connects lazily on its first public call.
        /// </summary>
        public static FtpConnection GetConnection(FtpConnectionParameters p)
        {
            p.thread = System.Threading.Thread.CurrentThread;

            lock (pool)
            {
                if (!pool.ContainsKey(p))
                    pool[p] = new FtpConnection(p);
                pool[p].isAlive = true;
                return pool[p];
            }
        }

        /// <summary>
        /// Runs on the timer thread. Alive entries are only unmarked, while already unmarked ones
        /// are collected and then removed, since the dictionary cannot change while its keys are
        /// enumerated. An entry not fetched again goes after one to two intervals, 30 to 60
        /// seconds.
        /// </summary>
        private static void cleanupPool(object nothing)
        {
            lock (pool)
            {
                List<FtpConnectionParameters> keys = new List<FtpConnectionParameters>();

                foreach (FtpConnectionParameters key in pool.Keys)
                {
                    if (pool[key].isAlive)
                        pool[key].isAlive = false;
                    else
                        keys.Add(key);
                }

                foreach (FtpConnectionParameters key in keys)
                    pool.Remove(key);
            }
        }

        private static System.Threading.Timer cleanupTimer;

        /// <summary>
        /// The timer starts when the class is first used and first fires after one interval.
        /// </summary>
        static FtpConnection()
        {
            cleanupTimer = new System.Threading.Timer( 
                new System.Threading.TimerCallback(cleanupPool),
                    null, cleanupInterval, cleanupInterval);
        }

        #endregion
    }
}

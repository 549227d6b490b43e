using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.GZip;
using Pelrimex.Common;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.Design;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Runtime.Remoting;
using Pelrimex.Common.VFS;
using Xunit;

namespace Pelrimex.Tests
{
	/// <summary>
	/// Starts the service exe as the tray does and connects a frontend, once for the class; stops it
	/// at the end.
	/// </summary>
	public class ServiceFixture : IDisposable
	{
		public ServiceController Service = new ServiceController("PELRIMEX Backup Service");
		public RemotingClient Client = new RemotingClient();
		public KeyFrontend Frontend = new KeyFrontend();

		public ServiceFixture()
		{
			foreach (string f in new[] { "idsbackup.conf", "public.pck", "private.rpk" })
				File.Delete(Settings.ConfigurationFile(f));
			// The report index keeps 120 reports; the tests wait for one more.
			File.Delete(Settings.ReportFile("index.dat"));
			Service.Start();
			Service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
			Client.Connect(Frontend);
		}

		public void Dispose()
		{
			Client.Disconnect();
			Service.Stop();
			Service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
		}

		/// <summary>Stops the service, runs what is given while it is down, starts it and connects again.</summary>
		public void Restart(Action stopped)
		{
			Dispose();
			stopped();
			Service.Start();
			Service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
			Client = new RemotingClient();
			Client.Connect(Frontend);
		}
	}

	/// <summary>Answers the key request with the file a user would pick in GuiFrontend's dialog.</summary>
	public class KeyFrontend : GuiFrontend
	{
		public string KeyFile;
		public override string RequestPrivateKey() { return KeyFile; }
	}

	class Reporter : IConfigurationTestReporter
	{
		public ManualResetEvent Done = new ManualResetEvent(false);
		public Exception Error;
		public void Progress(string message) { }
		public void Complete(Exception err) { Error = err; Done.Set(); }
	}

	public partial class BackendTests : IClassFixture<ServiceFixture>
	{
		const string Box = "/tmp/fennotro/FennoTro1", Work = "/tmp/pelrimex-backend";
		readonly ServiceFixture fx;
		IBackend Master { get { return ((IFrontend)fx.Frontend).Master; } }

		public BackendTests(ServiceFixture fx)
		{
			this.fx = fx;
			foreach (string d in new[] { Box, Work })
			{
				Directory.CreateDirectory(d);
				foreach (string e in Directory.GetFileSystemEntries(d))
					if (Directory.Exists(e)) Directory.Delete(e, true); else File.Delete(e);
			}
		}

		/// <summary>
		/// Checks out, sets the box as the dialog does (its test must pass) and one alias a0, a1... per
		/// option set in profile 1, and commits.
		/// </summary>
		string[] Configure(string host, Action<ConfigurationProvider> edit, params BackupOption[] opts)
		{
			ConfigurationProvider c = Master.CheckoutConfiguration();
			Assert.Equal(MasterState.Configuring, Master.Status);
			c.FennoTro.Mode = IPAddress.TryParse(host, out IPAddress ip) ? ResolveMode.Manual : ResolveMode.iDiscover;
			c.FennoTro.Host = host;
			c.FennoTro.Username = "backup";
			c.FennoTro.Password = "backup";
			Reporter r = new Reporter();
			c.FennoTro.CreateTest().Start(r);
			Assert.True(r.Done.WaitOne(30000));
			Assert.Null(r.Error);
			c.FennoTro.Test = TestState.Success;
			c.Aliases.Clear();
			if (edit != null) edit(c);
			string[] dirs = opts.Select((o, i) => Directory.CreateDirectory(Path.Combine(Work, "a" + i)).FullName).ToArray();
			for (int i = 0; i < dirs.Length; i++)
				c.Aliases.AddValid(new AliasItem { Name = "a" + i, Localpath = dirs[i], Type = NodeType.Folder, Options = opts[i],
					Profiles = BackupProfile.Profile1, BeforeScript = "", AfterScript = "" });
			Master.CommitConfiguration(c, true);
			Assert.Equal(MasterState.Idle, Master.Status);
			Assert.Equal(BackupProfile.Profile1, Master.UsedProfiles);
			return dirs;
		}

		void Run(BackupNode node, BackupOperation op)
		{
			BackupProcess p = Master.BackupOperation(node, op);
			Stopwatch w = Stopwatch.StartNew();
			while (!float.IsPositiveInfinity(p.Progress))
			{
				Assert.True(w.Elapsed.TotalSeconds < 120, "operation still running");
				Thread.Sleep(200);
			}
			// The thread ends just after the run.
			Thread.Sleep(500);
		}

		/// <summary>Backs up profile 1 as the monitor's menu does; returns the run's report card.</summary>
		ReportItem Backup(BackupNode profile = null)
		{
			BackupContextInformation ctx = new BackupContextInformation { profile = BackupProfile.Profile1, profileName = "Daily" };
			Run(profile ?? Master.RootNode.ProfileNode(BackupProfile.Profile1), BackupOperation.TBackup(ctx));
			ReportItem m = Master.Messages[0];
			Assert.Equal("Daily", m.Profile);
			Assert.True(File.Exists(m.ReportFile));
			return m;
		}

		BackupNode Node(params string[] path)
		{
			BackupNode n = Master.RootNode.ProfileNode(BackupProfile.Profile1);
			foreach (string name in path) n = n.Lookup(name);
			return n;
		}

		static string[] Stored(string dir, string name)
		{
			return Directory.GetFiles(Path.Combine(Box, "P1", dir), name + ".*").Where(f => !f.EndsWith(".meta")).OrderBy(f => f).ToArray();
		}

		/// <summary>Starts or stops the second box of stubs/box (10.77.0.3) and waits until its FTP port follows.</summary>
		internal static void Box2(string cmd)
		{
			string box = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../stubs/box/");
			Process.Start("bash", box + "box.sh " + cmd + " " + box + "box2.conf").WaitForExit(60000);
			for (int i = 0; i < 50; i++, Thread.Sleep(100))
				try { new System.Net.Sockets.TcpClient("10.77.0.3", 7021).Close(); if (cmd == "start") return; }
				catch { if (cmd == "stop") return; }
		}

		[Fact]
		public void BackupKeepsVersionsRestoresExportsAndPurges()
		{
			string dir = Configure("10.77.0.2", null, BackupOption.Versioning)[0];
			string a = Path.Combine(dir, "a.txt");
			File.WriteAllText(a, "one");
			File.SetLastWriteTime(a, DateTime.Now.AddHours(-1));
			Directory.CreateDirectory(Path.Combine(dir, "old"));
			File.WriteAllText(Path.Combine(dir, "old", "b.txt"), "bee");
			ReportItem m = Backup();
			Assert.True(m.StopStat == StopStatus.Complete && m.ErrorCount == 0);
			Assert.Equal("one", File.ReadAllText(Stored("a0", "a.txt").Single()));
			Assert.Equal("bee", File.ReadAllText(Stored("a0/old", "b.txt").Single()));

			File.WriteAllText(a, "two");
			Assert.Equal(0, Backup().ErrorCount);
			Assert.Equal(new[] { "one", "two" }, Stored("a0", "a.txt").Select(File.ReadAllText));

			File.Delete(a);
			Run(Node("a0", "a.txt"), BackupOperation.Restore);
			Assert.Equal("two", File.ReadAllText(a));
			Run(Node("a0", "a.txt").Children.Last(), BackupOperation.Restore);
			Assert.Equal("one", File.ReadAllText(a));
			string export = Directory.CreateDirectory(Path.Combine(Work, "export")).FullName;
			Run(Node("a0", "a.txt"), BackupOperation.Export(new SingleVersionFilterNode(new LocalFSNode(export, BackupOption.None))));
			Assert.Equal("two", File.ReadAllText(Path.Combine(export, "a.txt")));

			Directory.Delete(Path.Combine(dir, "old"), true);
			BackupNode gone = Node("a0", "old");
			Assert.Null(gone.Local);
			Run(gone, BackupOperation.Purge);
			Assert.False(Directory.Exists(Path.Combine(Box, "P1/a0/old")));

			// A file not yet backed up has nothing to purge.
			File.WriteAllText(Path.Combine(dir, "new.txt"), "new");
			Exception error = null;
			BackupEvents.Event finished = (s, e) => error = error ?? e.error;
			fx.Frontend.OnBackupFinished += finished;
			Run(Node("a0", "new.txt"), BackupOperation.Purge);
			fx.Frontend.OnBackupFinished -= finished;
			Assert.Null(error);
			Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "new.txt")));
		}

		/// <summary>
		/// A failing post-script of the whole backup fails the run in its report, which counts the
		/// failure once (the profile node is a folder).
		/// </summary>
		[Fact]
		public void FailingPostScriptFailsTheReport()
		{
			string dir = Configure("10.77.0.2", c => c.Options.AfterScript = "/bin/false", BackupOption.None)[0];
			File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
			try
			{
				ReportItem m = Backup();
				Assert.Equal(StopStatus.Failed, m.StopStat);
				Assert.Contains("Post-FullBackup script exited", m.Error);
				Assert.Equal(1, m.ErrorCount);
				Assert.Contains("<FolderFailed>1</FolderFailed>", File.ReadAllText(m.ReportFile));
			}
			finally { Configure("10.77.0.2", c => c.Options.AfterScript = "", BackupOption.None); }
		}

		/// <summary>A backup stopped as the monitor's cancel button does is reported as aborted.</summary>
		[Fact]
		public void StoppedBackupIsAborted()
		{
			string dir = Configure("10.77.0.2", null, BackupOption.None)[0];
			for (int i = 0; i < 300; i++) File.WriteAllText(Path.Combine(dir, "f" + i), "f");
			BackupContextInformation ctx = new BackupContextInformation { profile = BackupProfile.Profile1, profileName = "Daily" };
			BackupProcess p = Master.BackupOperation(Master.RootNode.ProfileNode(BackupProfile.Profile1), BackupOperation.TBackup(ctx));
			for (int i = 0; i < 100 && !Directory.Exists(Path.Combine(Box, "P1/a0")); i++) Thread.Sleep(100);
			Master.BackupProcess.Terminate();
			for (Stopwatch w = Stopwatch.StartNew(); !float.IsPositiveInfinity(p.Progress); Thread.Sleep(200))
				Assert.True(w.Elapsed.TotalSeconds < 120, "operation still running");
			Thread.Sleep(500);
			Assert.True(Directory.GetFiles(Path.Combine(Box, "P1/a0"), "f*").Count(f => !f.EndsWith(".meta")) < 300, "the backup ran to its end");
			Assert.Equal(StopStatus.Aborted, Master.Messages[0].StopStat);
		}

		/// <summary>
		/// Backups, restores and purges started while the frontend is connected (and asks for the
		/// running operation, as the monitor's cancel button does) each bring it their events, and the
		/// service still answers after them.
		/// </summary>
		[Fact]
		public void OperationsWithFrontendConnectedKeepService()
		{
			int started = 0;
			fx.Frontend.OnBackupStarted += (s, e) => started++;
			Exception asked = null;
			bool done = false;
			Thread ask = new Thread(() => { try { while (!done) { BackupProcess p = Master.BackupProcess; } } catch (Exception e) { asked = e; } });
			ask.Start();
			string a = Path.Combine(Configure("10.77.0.2", null, BackupOption.None)[0], "a.txt");
			for (int i = 0; i < 8; i++)
			{
				int n = started;
				File.WriteAllText(a, "v" + i);
				Backup();
				File.Delete(a);
				Run(Node("a0", "a.txt"), BackupOperation.Restore);
				Assert.Equal("v" + i, File.ReadAllText(a));
				Run(Node("a0", "a.txt"), BackupOperation.Purge);
				Assert.Empty(Stored("a0", "a.txt"));
				Assert.True(started >= n + 3, "the frontend missed BackupStarted");
			}
			done = true;
			ask.Join();
			Assert.Null(asked);
			Assert.Equal(MasterState.Idle, Master.Status);
		}

		/// <summary>
		/// A second frontend connected after the first (as the monitor after the tray) gets the master
		/// and its broadcasts, and its leaving takes only its own registration.
		/// </summary>
		[Fact]
		public void SecondFrontendRegistersAndLeavesTheFirstRegistered()
		{
			GuiFrontend second = new GuiFrontend();
			RemotingClient client = new RemotingClient();
			client.Connect(second);
			int first = 0, other = 0;
			EventStateChanged count = (s, i) => first++;
			fx.Frontend.StateChanged += count;
			second.StateChanged += (s, i) => other++;
			try
			{
				Assert.NotNull(((IFrontend)second).Master);
				Master.Refresh();
				Assert.True(first > 0 && other > 0);
				client.Disconnect();
				first = 0;
				Master.Refresh();
				Assert.True(first > 0, "the first frontend lost its registration");
			}
			finally { fx.Frontend.StateChanged -= count; }
		}

		/// <summary>The frontends' callback channels, on which the backend calls them, take connections on loopback only.</summary>
		[Fact]
		public void FrontendCallbackChannelsListenOnLoopbackOnly()
		{
			int[] ports = ChannelServices.RegisteredChannels.OfType<IChannelReceiver>().Select(c => c.ChannelData).OfType<ChannelDataStore>()
				.Select(d => new Uri(d.ChannelUris[0]).Port).ToArray();
			Assert.NotEmpty(ports);
			foreach (int port in ports)
			{
				new TcpClient("127.0.0.1", port).Close();
				Assert.Throws<SocketException>(() => new TcpClient("10.77.0.1", port));
			}
		}

		[Fact]
		public void CompressedAndEncryptedAliasesRestoreOriginalBytes()
		{
			string key = Path.Combine(Work, "key.pvk");
			// As the dialog's key button: SecureProvider makes the keys, the hashes are kept and the
			// private key leaves the configuration folder.
			string[] dirs = Configure("10.77.0.2", c =>
			{
				SecureProvider.Create();
				c.Options.PrivateKeyHash = iTools.HashSHA512(Settings.ConfigurationFile("private.pvk"));
				c.Options.PublicKeyHash = iTools.HashSHA512(Settings.ConfigurationFile("public.pck"));
				c.Options.EncryptionStatus = EncryptionStatus.On;
				c.Options.EncryptionEnable = true;
				File.Move(Settings.ConfigurationFile("private.pvk"), key);
			}, BackupOption.Compress, BackupOption.Encrypt);
			fx.Frontend.KeyFile = key;
			string text = string.Concat(Enumerable.Repeat("secret line\n", 2000));
			foreach (string d in dirs)
			{
				File.WriteAllText(Path.Combine(d, "t.txt"), text);
				File.WriteAllText(Path.Combine(d, "empty"), "");
			}
			ReportItem m = Backup();
			Assert.True(m.StopStat == StopStatus.Complete && m.ErrorCount == 0);
			string gz = Stored("a0", "t.txt").Single(), cr = Stored("a1", "t.txt").Single();
			Assert.EndsWith(".gz", gz);
			Assert.Equal(text, new StreamReader(new GZipInputStream(File.OpenRead(gz))).ReadToEnd());
			Assert.EndsWith(".cr", cr);
			Assert.DoesNotContain("secret", File.ReadAllText(cr));

			foreach (string d in dirs)
			{
				File.Delete(Path.Combine(d, "t.txt"));
				Run(Node(Path.GetFileName(d), "t.txt"), BackupOperation.Restore);
				Assert.Equal(text, File.ReadAllText(Path.Combine(d, "t.txt")));
			}
		}

		[Fact]
		public void UnreachableBoxEndsBackupAsFailed()
		{
			Box2("start");
			File.WriteAllText(Path.Combine(Configure("10.77.0.3", null, BackupOption.None)[0], "a.txt"), "a");
			// The box goes away: its FTP server stops and refuses connections.
			Box2("stop");
			// The scheduled run's node, which the cron takes when the box does not answer.
			ReportItem m = Backup(Master.RootNode.ErrLaterProfileNode(BackupProfile.Profile1));
			Assert.Equal(StopStatus.Failed, m.StopStat);
			Assert.NotEqual("None", m.Error);
			Assert.Contains("<TerminateError>" + m.Error, File.ReadAllText(m.ReportFile));
		}

		/// <summary>The configuration dialog's iDiscover list, filled by the backend, shows both boxes; picking one fills the host.</summary>
		[Fact]
		public void DialogListsBoxesAndPickingFillsHost()
		{
			Box2("start");
			ConfigForm f = new ConfigForm(fx.Frontend, ConfigurationProvider.Open());
			Func<string, object> field = n => typeof(ConfigForm).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
			((RadioButton)field("radioPELRIMEXBoxiDiscover")).Checked = true;
			ComboBox names = (ComboBox)field("valueFennoTroName");
			Assert.Equal(new[] { "FennoTro1", "FennoTro2" }, names.Items.Cast<DiscoverHardware>().Select(h => h.Name).OrderBy(n => n));
			names.SelectedItem = names.Items.Cast<DiscoverHardware>().Single(h => h.Name == "FennoTro2");
			Assert.Equal("10.77.0.3", ((TextBox)field("valueFennoTroAddress")).Text);
			Assert.Equal("FennoTro2", names.Text);
			Assert.Equal(ResolveMode.IDiscover, f.GetFennoTroMode());
			f.Dispose();
			Assert.Equal(IPAddress.Parse("10.77.0.3"), Master.ResolveBox("FennoTro2").Address);
			Assert.Contains("FennoTro9 not found", Assert.ThrowsAny<Exception>(() => Master.ResolveBox("FennoTro9")).Message);
			Box2("stop");
		}

		/// <summary>A box set by name is resolved when the backend connects; a name no box answers fails the box test, and stops the backup once the box is gone; a host name that the name service does not know fails the box test with the lookup's error.</summary>
		[Fact]
		public void BoxByNameIsResolvedForBackup()
		{
			string store = "/tmp/fennotro/FennoTro2/P1";
			if (Directory.Exists(store)) Directory.Delete(store, true);
			Box2("start");
			File.WriteAllText(Path.Combine(Configure("FennoTro2", null, BackupOption.None)[0], "a.txt"), "a");
			Assert.Equal(StopStatus.Complete, Backup().StopStat);
			Assert.NotEmpty(Directory.GetFiles(Path.Combine(store, "a0"), "a.txt*"));
			Box2("stop");
			ReportItem m = Backup(Master.RootNode.ErrLaterProfileNode(BackupProfile.Profile1));
			// FatalOperationException is an OperationInterruptedException, which the report counts as Aborted.
			Assert.Equal(StopStatus.Aborted, m.StopStat);
			Assert.Contains("FennoTro2 not found on the network", m.Error);

			Reporter r = new Reporter();
			new FennoTro { Mode = ResolveMode.iDiscover, Host = "FennoTro9", Username = "backup", Password = "backup" }.CreateTest().Start(r);
			Assert.True(r.Done.WaitOne(10000));
			Assert.IsType<FatalOperationException>(r.Error);
			Assert.Contains("FennoTro9 not found on the network", r.Error.Message);

			r = new Reporter();
			new FennoTro { Mode = ResolveMode.Manual, Host = "FennoTro9", Username = "backup", Password = "backup" }.CreateTest().Start(r);
			Assert.True(r.Done.WaitOne(30000));
			Assert.IsAssignableFrom<System.Net.Sockets.SocketException>(r.Error);
		}

		/// <summary>After a file is written through the box's connection, FileClose takes the transfer's reply and the connection goes on.</summary>
		[Fact]
		public void FileCloseTakesTheTransferReply()
		{
			FtpConnection ftp = new FennoTro { Mode = ResolveMode.Manual, Host = "10.77.0.2", Username = "backup", Password = "backup", Test = TestState.Success }.GetFtpConnection();
			Stream s = ftp.FileOpen("/closed", FileAccess.Write);
			s.Write(new byte[] { 1, 2, 3 }, 0, 3);
			s.Close();
			Assert.True(new Action(ftp.FileClose).BeginInvoke(null, null).AsyncWaitHandle.WaitOne(10000), "FileClose still waits");
			Assert.Equal(3, ftp.FileSize("/closed"));
		}
	}
}

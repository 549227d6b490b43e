using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Common.Design;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Runtime.Remoting;
using Xunit;
using S = Pelrimex.Common.Runtime.BackupServiceState;
using M = Pelrimex.Common.MasterState;
using I = System.Windows.Forms.ToolTipIcon;

namespace Pelrimex.Tests
{
	// The tray (VelveVan's PELRIMEXRunner) on an STA thread with its own message loop; its menu
	// handlers and the forms they open are driven on that thread, with bounded waits.
	public class Tray : VelveVan.PELRIMEXRunner
	{
		internal const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
		public Control Ui;
		public IBackend Master { get { return Backend; } }
		public NotifyIcon Icon { get { return (NotifyIcon)Field("notify"); } }
		public object Field(string name) { return typeof(ApplicationRunner).GetField(name, Any).GetValue(this); }
		public string Tip { get { return Icon.BalloonTipText; } }
		public void Balloon(S s) { ShowServiceNotification(s); }
		public void Balloon(M s) { ShowMasterNotification(s); }
		public void Click(string item) { Do(() => Call(this, "notify_menu_" + item + "_Click")); }
		// For handlers that open a modal window: they return only once it is answered.
		public void Post(object o, string handler) { Ui.BeginInvoke((Action)(() => Call(o, handler))); }
		static void Call(object o, string m) { o.GetType().GetMethod(m, Any).Invoke(o, new object[] { o, null }); }

		public T Do<T>(Func<T> f)
		{
			IAsyncResult r = Ui.BeginInvoke(f);
			Assert.True(r.AsyncWaitHandle.WaitOne(60000), "UI thread blocked");
			return (T)Ui.EndInvoke(r);
		}
		public void Do(Action a) { Do(() => { a(); return 0; }); }
		public Form Open(string type) { return Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == type && x.Visible)); }
		public Form Find(string type) { TrayTests.Until(() => Open(type) != null); return Open(type); }
		public string Text(Form f, string name) { return Do(() => f.Controls.Find(name, true)[0].Text); }
		public void Answer(DialogResult a) { Form m = Find("MessageBoxForm"); Do(() => m.DialogResult = a); TrayTests.Until(() => Do(() => !m.Visible)); }
		// The monitor once it has loaded, that is its title names the edition and its service
		// watcher, which loads it, sleeps between polls: closed sooner, the watcher is aborted in
		// a remote call, and Mono's remoting hands the half-read answer to the next call.
		public Form Monitor()
		{
			Click("monitor");
			Form m = Find("MainForm");
			Thread w = Watcher(m);
			Func<bool> idle = () => (w.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0;
			TrayTests.Until(() => Do(() => m.Text).EndsWith(" Ed.") && idle() && !w.Join(200) && idle());
			return m;
		}
		public Thread Watcher(Form m) { return Watcher((BackupService)m.GetType().GetField("Service", Any).GetValue(m)); }
		public static Thread Watcher(BackupService s) { return (Thread)typeof(BackupService).GetField("ThreadController", Any).GetValue(s); }
	}

	// A tray in an application domain of its own, whose thread is the first there to use Windows
	// Forms, as in the program: Mono posts an application context's quit to that first thread.
	public class QuitProbe : MarshalByRefObject
	{
		// Opens the monitor, quits; whether the tray's loop and the monitor's watcher have ended.
		public bool[] MonitorThenQuit()
		{
			Tray r = null;
			Thread loop = new Thread(() => { Control ui = new Control(); IntPtr h = ui.Handle; Application.Run(r = new Tray { Ui = ui }); });
			loop.SetApartmentState(ApartmentState.STA);
			loop.IsBackground = true;
			loop.Start();
			TrayTests.Until(() => r != null && r.Tip == "Service: " + S.Running);
			Thread w = r.Watcher(r.Monitor());
			r.Click("quit");
			return new[] { loop.Join(20000), w.Join(5000) };
		}
	}

	// Starts the service, and a tray connected to it on an STA thread that starts a new tray
	// whenever one quits; stops both at the end.
	public class TrayFixture : IDisposable
	{
		public BackupService Svc = new BackupService();
		public volatile Tray R;
		Thread loop;
		bool done;

		public TrayFixture()
		{
			Svc.StartWatcher();
			loop = new Thread(() => { Control ui = new Control(); IntPtr h = ui.Handle; while (!done) Application.Run(R = new Tray { Ui = ui }); });
			loop.SetApartmentState(ApartmentState.STA);
			loop.IsBackground = true;
			loop.Start();
			TrayTests.Until(() => R != null && R.Tip != null);
			Up();
			TrayTests.Until(() => R.Tip == "Service: " + S.Running);
		}

		// Each test starts with the service running, also after one that failed midway. Asked of a
		// new controller: Svc's keeps the status its watcher last read, and a second start then
		// brings up another service as soon as a test stops the first.
		public void Up()
		{
			if (new BackupService().Status == S.Running)
				return;
			Svc.Start();
			TrayTests.Until(() => R.Tip == "Service: " + S.Running);
		}

		public void Dispose()
		{
			done = true;
			R.Click("quit");
			// After other classes' windows Mono may keep the quit tray's loop running; a second
			// loop on the one X display would hang the next class's windows.
			if (!loop.Join(20000))
				loop.Abort();
			if (Svc.Status == S.Running)
				Svc.Stop();
			TrayTests.Until(() => Svc.Status == S.Stopped);
			Svc.Dispose();
		}
	}

	public class TrayTests : IClassFixture<TrayFixture>
	{
		TrayFixture F;
		Tray R;

		public TrayTests(TrayFixture f) { F = f; f.Up(); R = f.R; }

		internal static void Until(Func<bool> ok, int seconds = 60)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!ok())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Thread.Sleep(100);
			}
		}

		// The tray connects again once the service it watches is back to Running.
		void Reconnected() { Until(() => R.Tip == "Service: " + S.Running); }

		[Fact]
		public void ServiceStatusMapsToBackupServiceStateAndItsBalloonsClose()
		{
			List<S> seen = new List<S>();
			BackupService svc = new BackupService();
			svc.StateChange += s => { lock (seen) seen.Add(s); };
			svc.StartWatcher();
			Until(() => seen.Contains(S.Running));
			R.Do(() => R.Balloon(S.Locked));
			svc.Stop();
			Assert.Equal(S.Pending, svc.Status);
			Until(() => seen.Last() == S.Stopped);
			svc.Start();
			Assert.Equal(S.Pending, svc.Status);
			Until(() => seen.Last() == S.Running);
			svc.Dispose();
			Reconnected();
			// The tray's balloons of these changes, shown on its own thread, close after their 5 s.
			Func<int> balloons = () => R.Do(() => Application.OpenForms.Cast<Form>().Count(f => f.GetType().Name == "BalloonWindow" && f.Visible));
			Until(() => balloons() > 0, 5);
			Until(() => balloons() == 0, 12);

			// A service that cannot be queried is reported NotFound once, then taken as stopped.
			seen.Clear();
			svc = new BackupService();
			typeof(BackupService).GetField("Controller", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(svc, new ServiceController("PELRIMEX No Service", "."));
			svc.StateChange += s => { lock (seen) seen.Add(s); };
			svc.StartWatcher();
			Thread.Sleep(2000);
			svc.Dispose();
			Assert.Equal(S.NotFound, Assert.Single(seen));
		}

		[Fact]
		public void BalloonIconFollowsState()
		{
			S[] ss = { S.Stopped, S.Started, S.Pending, S.Locked, S.Configuring, S.Failed };
			I[] si = { I.Error, I.Info, I.Info, I.Error, I.Info, I.Error };
			for (int i = 0; i < ss.Length; i++)
			{
				R.Do(() => R.Balloon(ss[i]));
				Assert.Equal(si[i], R.Icon.BalloonTipIcon);
				Assert.Equal("Service: " + ss[i], R.Tip);
				Assert.DoesNotContain(",", R.Tip);
			}
			M[] ms = { M.Locked, M.Idle, M.Falied, M.Configuring, M.Running, M.Conflict, M.Bypassed };
			I[] mi = { I.Warning, I.Warning, I.Error, I.Error, I.Info, I.Info, I.Info };
			for (int i = 0; i < ms.Length; i++)
			{
				R.Do(() => R.Balloon(ms[i]));
				Assert.Equal(mi[i], R.Icon.BalloonTipIcon);
				Assert.Equal("Master: " + ms[i], R.Tip);
			}
		}

		[Fact]
		public void MonitorConnectsAndShowsMasterState()
		{
			Form m = R.Monitor();
			Until(() => R.Text(m, "valueMasterStatus") == M.Idle.ToString());
			Assert.Equal(S.Running.ToString(), R.Text(m, "valueServiceStatus"));
			R.Do(() => m.Close());
		}

		[Fact]
		public void ConfigurationChecksOutCancelDiscardsSaveValidatesAndCommits()
		{
			string file = Settings.ConfigurationFile("idsbackup.conf");
			byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
			string host = R.Master.Configuration.FennoTro.Host;
			try
			{
				R.Post(R, "notify_menu_configuration_Click");
				Form c = R.Find("ConfigForm");
				Assert.Equal(M.Configuring, R.Master.Status);
				R.Post(R, "notify_menu_quit_Click");
				R.Answer(DialogResult.OK);
				Assert.True(R.Icon.Visible);
				R.Do(() => c.Controls.Find("valueFennoTroAddress", true)[0].Text = "10.77.0.9");
				R.Post(c, "linkCancel_LinkClicked");
				R.Answer(DialogResult.Yes);
				Until(() => R.Master.Status == M.Idle);
				Assert.Equal(host, R.Master.Configuration.FennoTro.Host);

				R.Post(R, "notify_menu_configuration_Click");
				c = R.Find("ConfigForm");
				R.Do(() => c.Controls.Find("valueFennoTroAddress", true)[0].Text = "");
				R.Post(c, "linkSave_LinkClicked");
				R.Answer(DialogResult.OK);
				Assert.NotNull(R.Open("ConfigForm"));
				R.Do(() => c.Controls.Find("valueFennoTroAddress", true)[0].Text = "10.77.0.9");
				R.Post(c, "linkSave_LinkClicked");
				R.Answer(DialogResult.Yes);
				Until(() => R.Master.Status == M.Idle);
				Assert.Equal("10.77.0.9", R.Master.Configuration.FennoTro.Host);
			}
			finally
			{
				if (kept != null) File.WriteAllBytes(file, kept); else File.Delete(file);
			}
		}

		[Fact]
		public void QuitWithTheMonitorOpenEndsTheLoopAndTheMonitorsWatcher()
		{
			AppDomain d = AppDomain.CreateDomain("tray", null, AppDomain.CurrentDomain.SetupInformation);
			QuitProbe p = (QuitProbe)d.CreateInstanceAndUnwrap(typeof(QuitProbe).Assembly.FullName, typeof(QuitProbe).FullName);
			try { Assert.Equal(new[] { true, true }, p.MonitorThenQuit()); }
			finally { AppDomain.Unload(d); }
		}

		[Fact]
		public void ExplorerListsTheBackupTree()
		{
			R.Click("browser");
			Form b = R.Find("BrowserForm");
			// The backend's root; its profiles are read from the box once expanded (MonitorExplorerTests).
			Assert.Equal(new[] { "Backup" }, R.Do(() => ((TreeView)b.Controls.Find("treeViewFolder", true)[0]).Nodes.Cast<TreeNode>().Select(n => n.Text)).ToArray());
			R.Do(() => b.Close());
		}

		// The service restarts and another frontend (as the monitor) registers before the tray
		// connects: the tray's Explorer still reaches the new service.
		[Fact]
		public void ExplorerReachesARestartedServiceWhoseRegistrationAnotherFrontendHolds()
		{
			BackupService w = (BackupService)typeof(VelveVan.PELRIMEXRunner).GetField("Service", Tray.Any).GetValue(R);
			FieldInfo pause = typeof(BackupService).GetField("BreakController", Tray.Any);
			RemotingClient other = new RemotingClient();
			Assert.NotNull(R.Master);
			F.Svc.Stop();
			Until(() => R.Tip == "Service: " + S.Stopped);
			// The tray's watcher pauses while the service restarts and the other frontend registers.
			pause.SetValue(w, true);
			Tray.Watcher(w).Join();
			try
			{
				F.Svc.Start();
				Until(() => F.Svc.Status == S.Running);
				other.Connect(new GuiFrontend());
			}
			finally
			{
				pause.SetValue(w, false);
				w.StartWatcher();
			}
			Reconnected();
			R.Click("browser");
			Form b = R.Find("BrowserForm");
			R.Do(() => b.Close());
			other.Disconnect();
		}

		[Fact]
		public void ServiceStopClosesWindowsAndStartRunsServiceForm()
		{
			Func<string, bool> on = item => R.Do(() => ((ToolStripItem)R.Field("notify_menu_service_" + item)).Enabled);
			R.Monitor();
			Until(() => on("stop") && !on("start"));
			R.Click("service_stop");
			Until(() => R.Tip == "Service: " + S.Stopped);
			Assert.Null(R.Open("MainForm"));
			Until(() => on("start") && !on("stop"));
			// What the Start entry runs: this program again with /start, which opens ServiceForm.
			string exe = Settings.StartupFile("VelveVan.exe");
			UACButton.RunAs(exe, Path.GetDirectoryName(exe), "/start");
			Reconnected();
		}

		// Runs what is given with the service stopped and its remoting port taken by another
		// program, so that a start of the service fails.
		void StartFails(Action a)
		{
			F.Svc.Stop();
			Until(() => R.Tip == "Service: " + S.Stopped);
			TcpListener taken = new TcpListener(IPAddress.Loopback, 9905);
			taken.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			taken.Start();
			try { a(); }
			finally { taken.Stop(); }
		}

		// An entry that offered to start the service returns to the tray once the start fails.
		[Fact]
		public void EntryReturnsWhenTheStartItOfferedFails()
		{
			StartFails(() =>
			{
				R.Post(R, "notify_menu_monitor_Click");
				R.Answer(DialogResult.Yes);
				Assert.Null(R.Open("MainForm"));
			});
		}

		// ServiceForm, which Service > Start runs (this program with /start), reports a start that
		// fails in its window and ends.
		[Fact]
		public void ServiceFormReportsAFailedStartAndEnds()
		{
			StartFails(() =>
			{
				Process p = Process.Start(Settings.StartupFile("VelveVan.exe"), "/start");
				try
				{
					Assert.True(p.WaitForExit(90000), "ServiceForm still waits");
					Assert.Equal(0, p.ExitCode);
				}
				finally { if (!p.HasExited) p.Kill(); }
			});
		}

		[Fact]
		public void AboutShowsStandardEditionWithoutLicence()
		{
			R.Click("about");
			Form a = R.Find("AboutForm");
			Assert.Equal("PELRIMEXBackup " + Edition.Standard + " Ed.", R.Text(a, "valueTitle"));
			Assert.False(R.Master.License.HasToken);
			Assert.Equal(Edition.Standard, R.Master.License.Edition);
			R.Do(() => AboutForm.HideAbout());
		}

		[Fact]
		public void HelpOpensOneSharedWebForm()
		{
			R.Click("help");
			Form w = R.Find("WebForm");
			// One shared window: a second click reuses it. Mono's WebBrowser has no engine, so
			// the address it is sent to cannot be seen here.
			R.Click("help");
			Assert.Same(w, R.Find("WebForm"));
			Assert.Equal(1, R.Do(() => Application.OpenForms.OfType<WebForm>().Count()));
			R.Do(() => w.Close());
		}

		[Fact]
		public void IDiscoverStartsItsProgram()
		{
			string me = "PPid:\t" + Process.GetCurrentProcess().Id;
			Func<int> child = () => Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(n => n.All(char.IsDigit)).Select(int.Parse)
				.FirstOrDefault(n => { try { return File.ReadAllText("/proc/" + n + "/cmdline").Contains("iDiscover.exe") && File.ReadAllLines("/proc/" + n + "/status").Contains(me); } catch (IOException) { return false; } });
			R.Click("idiscover");
			Until(() => child() != 0, 10);
			Process p = Process.GetProcessById(child());
			Thread.Sleep(3000);
			Assert.False(p.HasExited);
			p.Kill();
		}

	}
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ICSharpCode.SharpZipLib.GZip;
using Pelrimex.Common;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.Runtime;
using Xunit;

namespace Pelrimex.Tests
{
	/// <summary>Scheduled runs as the service's cron starts them, against the box stand-in.</summary>
	public class ScheduleTests : IClassFixture<ServiceFixture>
	{
		const string Box = "/tmp/fennotro/FennoTro1", Work = "/tmp/pelrimex-schedule", Wmi = "/tmp/wmi-stand-in.log";
		readonly ServiceFixture fx;
		IBackend Master { get { return ((IFrontend)fx.Frontend).Master; } }

		public ScheduleTests(ServiceFixture fx)
		{
			this.fx = fx;
			File.Delete(Wmi);
			foreach (string d in new[] { Box, Work })
			{
				Directory.CreateDirectory(d);
				foreach (string e in Directory.GetFileSystemEntries(d))
					if (Directory.Exists(e)) Directory.Delete(e, true); else File.Delete(e);
			}
		}

		/// <summary>
		/// Sets the box as the dialog does, then edits, then for each profile n given an alias pn holding
		/// a.txt and schedule n ("Daily" at 03:00, shut down after) with its next run 3 s ahead; commits.
		/// Returns the count of reports.
		/// </summary>
		int Plan(Action<ConfigurationProvider> edit, params int[] profiles)
		{
			ConfigurationProvider c = Master.CheckoutConfiguration();
			c.FennoTro.Mode = ResolveMode.Manual;
			c.FennoTro.Host = "10.77.0.2";
			c.FennoTro.Username = c.FennoTro.Password = "backup";
			Reporter r = new Reporter();
			c.FennoTro.CreateTest().Start(r);
			Assert.True(r.Done.WaitOne(30000) && r.Error == null);
			c.FennoTro.Test = TestState.Success;
			c.Notification = new Notification();
			c.Aliases.Clear();
			if (edit != null) edit(c);
			Schedule[] s = { c.Schedule1, c.Schedule2 };
			for (int n = 1; n <= s.Length; n++)
			{
				string dir = Directory.CreateDirectory(Path.Combine(Work, "p" + n)).FullName;
				File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
				if (s[n - 1].Enable = profiles.Contains(n))
					c.Aliases.AddValid(new AliasItem { Name = "p" + n, Localpath = dir, Type = NodeType.Folder,
						Profiles = (BackupProfile)(1 << (n - 1)), BeforeScript = "", AfterScript = "" });
				s[n - 1].Name = "Daily";
				s[n - 1].Shutdown = true;
				s[n - 1].Frequency = Frequency.Daily;
				s[n - 1].Hour = "03:00";
				s[n - 1].Tick = DateTime.Now.AddSeconds(3);
			}
			int count = Master.Messages.Count;
			Master.CommitConfiguration(c, true);
			return count;
		}

		/// <summary>Waits for one more report and the backend idle again; returns it as saved in the index.</summary>
		ReportItem Ran(int count)
		{
			Stopwatch w = Stopwatch.StartNew();
			while (Master.Messages.Count == count || Master.Status != MasterState.Idle)
			{
				Assert.True(w.Elapsed.TotalSeconds < 60, "no scheduled run");
				Thread.Sleep(500);
			}
			ReportIndex.Open();
			Assert.Equal(count + 1, ReportIndex.MainMessages.Count);
			Assert.NotEmpty(Directory.GetFiles(Path.Combine(Box, "P1/p1"), "a.txt*"));
			return ReportIndex.MainMessages[0];
		}

		[Fact]
		public void DueScheduleRunsMovesItsTickAndShutsDownOnlyOnTime()
		{
			ReportItem m = Ran(Plan(null, 1));
			Assert.Equal(StartStatus.Auto, m.StartStat);
			Assert.Equal("Daily", m.Profile);
			Assert.Equal(Schedule.DefineNextTick(new ScheduleFrequency(Frequency.Daily), new ScheduleHour("03:00")),
				ConfigurationProvider.Open().Schedule1.Tick);
			Assert.Contains("Win32_OperatingSystem.Win32Shutdown Flags=5", File.ReadAllText(Wmi));

			// A run missed while the service was down runs late at its start, with no shutdown.
			File.Delete(Wmi);
			int count = Master.Messages.Count;
			fx.Restart(() =>
			{
				ConfigurationProvider c = ConfigurationProvider.Open();
				c.Schedule1.Tick = DateTime.Now.AddHours(-1);
				ConfigurationProvider.Save(c);
			});
			Assert.Equal(StartStatus.Late, Ran(count).StartStat);
			Assert.False(File.Exists(Wmi));
		}

		// A loopback SMTP server (Debian's aiosmtpd) that keeps each mail it receives as a file in mailbox/new.
		internal static Process Smtp(string mailbox, int port)
		{
			Process smtp = Process.Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + mailbox);
			for (int i = 0; ; i++, Thread.Sleep(100))
				try { new TcpClient("127.0.0.1", port).Close(); return smtp; } catch { Assert.True(i < 100); }
		}

		[Fact]
		public void ReportIsIndexedAndMailedWithItsStatus()
		{
			string box = Path.Combine(Work, "mail" + DateTime.Now.Ticks);
			Func<string> mail = () => Directory.Exists(box + "/new") ? string.Concat(Directory.GetFiles(box + "/new").Select(File.ReadAllText)) : "";
			Process smtp = Smtp(box, 2525);
			try
			{
				// As the dialog: the test mail must pass.
				ReportItem m = Ran(Plan(c =>
				{
					Notification n = c.Notification;
					n.Enable = true;
					n.SmtpServer = "127.0.0.1";
					n.SmtpPort = 2525;
					n.Subject = "IDSbackup";
					n.MailAddress1 = "admin@localhost";
					n.MailAddress2 = "copy@localhost";
					Reporter r = new Reporter();
					n.CreateTest().Start(r);
					Assert.True(r.Done.WaitOne(30000) && r.Error == null);
					n.Test = TestState.Success;
				}, 1));
				Assert.True(File.Exists(m.ReportFile));
				string subject = "Subject: IDSbackup [ " + m.StopStat + " ]";
				for (int i = 0; i < 50 && !mail().Contains(subject); i++) Thread.Sleep(100);
				Assert.Contains(subject, mail());
			}
			finally { smtp.Kill(); }
		}

		[Fact]
		public void LogRotationAtStartKeepsNumberedGzippedArchives()
		{
			string log = Settings.LogFile("backup.log");
			// Whole entries, so that a log left unrotated still reads in the monitor.
			string text = string.Concat(Enumerable.Repeat("[TIME][/TIME][TYPE]General[/TYPE][LEVEL]Notice[/LEVEL][MSG]" + new string('x', 21) + "[/MSG][TRACE][/TRACE]\n", 53000));
			fx.Restart(() =>
			{
				Log.DeleteLog(Settings.LogPath);
				File.WriteAllText(log + ".1.gz", "");
				File.WriteAllText(log, text);
			});
			for (int i = 0; i < 100 && (File.Exists(log + ".tmp") || !File.Exists(log + ".2.gz")); i++) Thread.Sleep(200);
			Assert.StartsWith(text, new StreamReader(new GZipInputStream(File.OpenRead(log + ".2.gz"))).ReadToEnd());
			Assert.True(File.Exists(log + ".1.gz"));
		}

		[Fact]
		public void StandardEditionSchedulesProfile1OnlyAndTrialUpdateIsRefused()
		{
			Assert.Equal(Edition.Standard, Master.License.Edition);
			int count = Plan(null, 1, 2);
			DateTime tick2 = ConfigurationProvider.Open().Schedule2.Tick;
			Ran(count);
			Thread.Sleep(2000);
			Assert.Equal(count + 1, Master.Messages.Count);
			Assert.False(Directory.Exists(Path.Combine(Box, "P2")));
			Assert.Equal(tick2, ConfigurationProvider.Open().Schedule2.Tick);

			// What the cron asks for an expired trial: a stored token that cannot be verified (no public
			// key) is sent for update, the licence server stand-in refuses, and the token grants nothing.
			PelrimexToken token = new PelrimexToken(new License { Data = "trial", Sign = "" });
			token.Update(token.License);
			Assert.False(token.HasToken || token.Expired);
			Assert.Contains("The licence server refused the call: update", File.ReadAllText(Settings.LogFile("backup.log")));
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.Design;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.Runtime.Remoting;
using Pelrimex.Common.VFS;
using Xunit;

namespace Pelrimex.Tests
{
	/// <summary>MainForm and BrowserForm as the tray opens them, driven through their handlers.</summary>
	public class MonitorExplorerTests : IClassFixture<ServiceFixture>
	{
		const string Box = "/tmp/fennotro/FennoTro1", Work = "/tmp/pelrimex-forms/", Sub = Box + "/P1/src/sub";
		const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;
		readonly ServiceFixture fx;
		IBackend Master { get { return ((IFrontend)fx.Frontend).Master; } }

		public MonitorExplorerTests(ServiceFixture fx)
		{
			this.fx = fx;
			foreach (string d in new[] { Box, Work })
				foreach (FileSystemInfo e in Directory.CreateDirectory(d).GetFileSystemInfos())
					if (e is DirectoryInfo) ((DirectoryInfo)e).Delete(true); else e.Delete();
		}

		static string Files(int n)
		{
			string dir = Directory.CreateDirectory(Work + "src/sub").Parent.FullName;
			for (int i = 0; i < n; i++) File.WriteAllText(dir + "/sub/f" + i, "file " + i);
			return dir;
		}

		/// <summary>The box as the dialog leaves it after its test; alias src in profile 1.</summary>
		string Configure(BackupOption opt, int n, Action<ConfigurationProvider> edit)
		{
			string dir = Files(n);
			ConfigurationProvider c = Master.CheckoutConfiguration();
			c.FennoTro.Mode = ResolveMode.Manual;
			c.FennoTro.Host = "10.77.0.2";
			c.FennoTro.Username = c.FennoTro.Password = "backup";
			c.FennoTro.Test = TestState.Success;
			c.Statistic.AliasCount = 1;
			edit(c);
			c.Aliases.Clear();
			c.Aliases.AddValid(new AliasItem { Name = "src", Localpath = dir, Type = NodeType.Folder, Options = opt,
				Profiles = BackupProfile.Profile1, BeforeScript = "", AfterScript = "" });
			Master.CommitConfiguration(c, true);
			return dir;
		}

		void Backup()
		{
			BackupProcess p = Master.BackupOperation(Master.RootNode.ProfileNode(BackupProfile.Profile1),
				BackupOperation.TBackup(new BackupContextInformation { profile = BackupProfile.Profile1, profileName = "Profile1" }));
			Until(() => float.IsPositiveInfinity(p.Progress) && Master.Status == MasterState.Idle);
		}

		/// <summary>Runs on an STA thread where a timer answers OK to modal dialogs.</summary>
		static void Sta(Action body)
		{
			Exception err = null;
			Thread t = new Thread(() =>
			{
				var ok = new System.Windows.Forms.Timer { Interval = 300, Enabled = true };
				ok.Tick += (s, e) => { foreach (Form f in Forms.Where(f => f.Modal)) f.DialogResult = DialogResult.OK; };
				try { body(); } catch (Exception e) { err = e; }
				ok.Dispose();
				foreach (Form f in Forms) f.Close();
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			t.Join();
			if (err != null) throw new Exception(err.Message, err);
		}

		static Form[] Forms { get { return Application.OpenForms.Cast<Form>().ToArray(); } }

		static void Until(Func<bool> cond)
		{
			for (DateTime end = DateTime.Now.AddMinutes(2); !cond(); Thread.Sleep(20), Application.DoEvents())
				Assert.True(DateTime.Now < end, "timed out");
		}

		static T F<T>(object o, string name) { return (T)o.GetType().GetField(name, Own).GetValue(o); }

		static void Click(object o, string handler, object sender = null) { o.GetType().GetMethod(handler, Own).Invoke(o, new[] { sender, null }); }

		static Control[] All(Control c) { return c.Controls.Cast<Control>().SelectMany(k => All(k).Concat(new[] { k })).ToArray(); }

		static ListViewItem Item(ListView l, string name) { return l.Items.Cast<ListViewItem>().First(i => i.Text == name); }

		[Fact]
		public void MonitorShowsStatusBacksUpShowsReportAndLogsAndCancels()
		{
			// Five progress events give a point on the graphs.
			Configure(BackupOption.None, 3000, c => { });
			Sta(() =>
			{
				MainForm f = new MainForm();
				f.Show();
				Until(() => F<Label>(f, "valueFennotroAddress").Text == "10.77.0.2");
				Assert.Equal("backup", F<Label>(f, "valueFennotroUser").Text);
				Assert.Equal("1", F<Label>(f, "valueProfileNbAlias").Text);
				// No licence: the Standard edition, profile 1 only.
				ToolStripItemCollection menu = F<ToolStripDropDownButton>(f, "buttonBackupStart").DropDownItems;
				Assert.Equal(new[] { "Profile1" }, menu.Cast<ToolStripItem>().Select(i => i.Text));
				int before = Master.Messages.Count;
				ProgressBar bar = F<ProgressBar>(f, "BarMasterProgess");
				bool moved = false;
				menu[0].PerformClick();
				Until(() => (moved |= bar.Value > 0) && Master.Messages.Count > before && Master.Status == MasterState.Idle);
				foreach (Graph.Curve c in new[] { "CurveFiles", "CurveTransfer" }.Select(g => F<Graph.Curve>(f, g)))
					Assert.Contains(Enumerable.Range(0, c.Points.Count), i => c.Points[i].Y > 0);

				ReportItem m = Master.Messages[0];
				Assert.Equal(StopStatus.Complete, m.StopStat);
				Click(f, "linkMonitorReport_LinkClicked");
				MessagesControl mc = F<MessagesControl>(f, "MessagesConsole");
				string[] bugs = Directory.GetFiles(Settings.BugPath);
				Click(mc, "link_report_Click", All(mc).First(l => l.Tag is ReportItem && ((ReportItem)l.Tag).Start == m.Start));
				// A failed transform writes a bug report; Mono's WebBrowser has no engine to show it.
				Assert.Equal(bugs, Directory.GetFiles(Settings.BugPath));

				// Cancelled once 20 of 1500 new files are on the box.
				Files(4500);
				menu[0].PerformClick();
				Until(() => Directory.GetFiles(Sub).Length > 6040);
				Click(f, "buttonBackupCancel_Click");
				Until(() => Master.Messages.Count > before + 1 && Master.Status == MasterState.Idle);
				m = Master.Messages[0];
				Assert.Equal(StopStatus.Cancel, m.StopStat);
				Assert.InRange(Directory.GetFiles(Sub).Length, 6001, 8999);
				Assert.Contains("<TerminateMode>" + StopStatus.Aborted, File.ReadAllText(m.ReportFile));
				Assert.Contains(F<ListView>(f, "listViewInstantLog").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text.StartsWith("Operation interrupted"));

				// Read once the service's last entries are written: a line half written is no entry.
				Until(() => File.GetLastWriteTime(Settings.LogFile("backup.log")) < DateTime.Now.AddSeconds(-2));
				// The end of a line that another writer cut short is no entry, and is skipped.
				File.AppendAllText(Settings.LogFile("backup.log"), "ssage[/MSG][TRACE][/TRACE]\r\n");
				Click(f, "linkAdminLogs_LinkClicked");
				ComboBox combo = F<ComboBox>(f, "comboBoxLogHistory");
				ListView log = F<ListView>(f, "listViewLog");
				combo.SelectedIndex = 0;
				Until(() => combo.Enabled && log.Items.Count > 0);
				// Entries with Mono's stack traces among them; the icon is the level's value.
				foreach (ListViewItem i in log.Items)
					Assert.Equal((int)Enum.Parse(typeof(LogLevel), i.SubItems[2].Text), i.ImageIndex);
			});
		}

		[Fact]
		public void MessagesPageTenCardsColouredByStopStatus()
		{
			// Written under OperationReport's and BackupReport's names, read under MessagesControl's.
			StopStatus[] stops = { StopStatus.Terminate, StopStatus.Terminate, StopStatus.Warning, StopStatus.Failed };
			Color[] want = { Color.FromArgb(137, 169, 72), Color.FromArgb(255, 192, 0), Color.FromArgb(255, 192, 0), Color.FromArgb(231, 43, 44) };
			ReportIndex idx = new ReportIndex();
			for (int i = 0; i < 23; i++)
				idx.Add(new ReportItem { StopStat = stops[i % 4], ErrorCount = i % 4 == 1 ? 1 : 0, Profile = "" + i % 4 });
			Sta(() =>
			{
				MessagesControl mc = new MessagesControl { Source = idx };
				mc.RefreshItem();
				Panel items = F<Panel>(mc, "panelItems");
				Assert.Equal("1 / 3", mc.GetPosition);
				Assert.Equal(11, items.Controls.Count);
				foreach (Control card in items.Controls.Cast<Control>().Skip(1))
					Assert.Equal(want[int.Parse(All(card).Select(c => c.Tag).OfType<ReportItem>().First().Profile)],
						((RoundedContainer)All(card).First(l => l.Text.Contains(" : ")).Parent).BackColorInner);
				Control[] cards = items.Controls.Cast<Control>().ToArray();
				mc.GoLast();
				Assert.Equal("3 / 3", mc.GetPosition);
				Assert.Equal(4, items.Controls.Count);
				// Twenty reports, as the full index's hundred and twenty, end on a full page.
				idx.RemoveRange(20, 3);
				mc.GoLast();
				Assert.Equal("2 / 2", mc.GetPosition);
				Assert.Equal(11, items.Controls.Count);
				// The first page's cards are disposed as they are cleared, every one of them.
				Assert.All(cards, c => Assert.True(c.IsDisposed));
			});
		}

		[Fact]
		public void ExplorerReleasesTheNodesOfCollapsedAndVanishedFolders()
		{
			string dir = Configure(BackupOption.None, 2, c => { });
			Sta(() =>
			{
				BrowserForm b = new BrowserForm(fx.Frontend);
				b.Show();
				List<ILease> leases = F<List<ILease>>(F<SponsorshipManager>(b, "SManager"), "LeaseObjects");
				TreeNode root = F<TreeView>(b, "treeViewFolder").Nodes[0];
				root.Expand();
				root.Nodes[0].Expand();
				TreeNode src = root.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "src");
				src.Expand();
				src.Nodes.Cast<TreeNode>().First(n => n.Text == "sub").Expand();
				int open = leases.Count;
				// Collapsed, src drops its nodes; expanded again, it builds new ones.
				src.Collapse();
				src.Expand();
				src.Nodes.Cast<TreeNode>().First(n => n.Text == "sub").Expand();
				Assert.Equal(open, leases.Count);
				// The refresh drops the nodes of sub, gone from the disk, and of its two files.
				Directory.Delete(dir + "/sub", true);
				Click(b, "buttonRefresh_Click");
				Assert.Equal(open - 3, leases.Count);
			});
		}

		/// <summary>Clicks a button for the item; returns OperationForm's lines when the run ends.</summary>
		static string Operate(BrowserForm b, ListView list, string name, string button, Action running = null)
		{
			// Picked anew: the item holds the node of the reloaded tree.
			list.SelectedItems.Clear();
			Item(list, name).Selected = true;
			Click(b, button);
			OperationForm o = null;
			Until(() => (o = F<OperationForm>(b, "OpeForm")) != null && !o.IsDisposed);
			if (running != null) running();
			Until(() => F<Label>(o, "valueTitle").Text == "Completed." && b.Enabled);
			o.Close();
			return string.Join("\n", F<ListBox>(o, "valueList").Items.Cast<string>());
		}

		[Fact]
		public void ExplorerBrowsesRestoresEncryptedWithKeyExportsCancelsAndPurges()
		{
			string key = Work + "key.pvk", dir = Configure(BackupOption.Versioning | BackupOption.Encrypt, 300, c =>
			{
				string pvk = Settings.ConfigurationFile("private.pvk");
				SecureProvider.Create();
				c.Options.PrivateKeyHash = iTools.HashSHA512(pvk);
				c.Options.PublicKeyHash = iTools.HashSHA512(Settings.ConfigurationFile("public.pck"));
				c.Options.EncryptionStatus = EncryptionStatus.On;
				c.Options.EncryptionEnable = true;
				File.Move(pvk, key);
			}), export = Directory.CreateDirectory(Work + "export").FullName;
			File.WriteAllText(dir + "/a.txt", "one");
			File.SetLastWriteTime(dir + "/a.txt", DateTime.Now.AddHours(-1));
			File.WriteAllText(Directory.CreateDirectory(dir + "/gone").FullName + "/g", "g");
			Sta(() =>
			{
				Backup();
				File.WriteAllText(dir + "/a.txt", "two");
				Backup();
				File.Delete(dir + "/a.txt");
				Directory.Delete(dir + "/gone", true);
				BrowserForm b = new BrowserForm(fx.Frontend);
				b.Show();
				TreeView tree = F<TreeView>(b, "treeViewFolder");
				TreeNode root = tree.Nodes[0];
				root.Expand();
				// Profile 1 only, as the licence allows, and the configuration's icon.
				Assert.Equal(new[] { "Profile1", "PELRIMEXBackup Configuration" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(9, root.Nodes[1].ImageIndex);
				root.Nodes[0].Expand();
				tree.SelectedNode = root.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "src");
				ListView list = F<ListView>(b, "listViewFiles");
				// A present folder in bold, deleted ones in grey.
				Assert.Equal(new[] { 3, 4, 8 }, new[] { "sub", "gone", "a.txt" }.Select(n => Item(list, n).ImageIndex));
				Assert.Equal(Color.Gray, Item(list, "gone").ForeColor);
				Assert.True(Item(list, "sub").Font.Bold);

				fx.Frontend.KeyFile = Settings.ConfigurationFile("public.pck");
				Assert.Contains("Error: Fatal error: Private key does not match", Operate(b, list, "a.txt", "buttonRestor_Click"));
				Assert.False(File.Exists(dir + "/a.txt"));
				fx.Frontend.KeyFile = key;
				Operate(b, list, "a.txt", "buttonRestor_Click");
				Assert.Equal("two", File.ReadAllText(dir + "/a.txt"));
				F<FolderBrowserDialog>(b, "fbd").SelectedPath = export;
				Operate(b, list, "a.txt", "buttonExport_Click");
				Assert.Equal("two", File.ReadAllText(export + "/a.txt"));

				foreach (string f in Directory.GetFiles(dir + "/sub")) File.Delete(f);
				Assert.Contains("Error: Operation interrupted", Operate(b, list, "sub", "buttonRestor_Click", () =>
				{
					Until(() => Directory.GetFiles(dir + "/sub").Length > 5);
					Click(F<OperationForm>(b, "OpeForm"), "buttonCancel_Click");
				}));
				Assert.InRange(Directory.GetFiles(dir + "/sub").Length, 1, 299);

				// Delete is offered for items gone from here only.
				Item(list, "sub").Selected = true;
				Assert.False(F<ToolStripButton>(b, "buttonDelete").Enabled);
				Operate(b, list, "gone", "buttonDelete_Click");
				Assert.False(Directory.Exists(Box + "/P1/src/gone"));
			});
		}
	}
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.Design;
using Pelrimex.Common.Runtime;
using Xunit;

namespace Pelrimex.Tests
{
	/// <summary>The configuration dialog's jobs through its controls, opened and committed as the tray does.</summary>
	public class ConfigFormTests : IClassFixture<ServiceFixture>
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		const string Work = "/tmp/pelrimex-config";
		readonly ServiceFixture fx;
		ConfigForm form;
		ConfigurationProvider c;
		List<string> said = new List<string>();
		// A timer answers message boxes (first button, or the next answer), file dialogs and drop zone.
		Queue<string> answers = new Queue<string>(), picks = new Queue<string>();
		string[] drop;
		IBackend Master { get { return ((IFrontend)fx.Frontend).Master; } }

		public ConfigFormTests(ServiceFixture fx) { this.fx = fx; Directory.CreateDirectory(Work); }

		T F<T>(string name) { return (T)G(form, name); }
		void Set(string name, string text) { F<Control>(name).Text = text; }
		void Call(string name, params object[] a) { typeof(ConfigForm).GetMethod(name, Any).Invoke(form, a.Length > 0 ? a : new object[2]); }
		bool On(params string[] names) { return names.Any(n => F<Control>(n).Enabled); }
		static object G(object o, string f)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
				if (t.GetField(f, Any) != null) return t.GetField(f, Any).GetValue(o);
		}
		static DragEventArgs Drop(params string[] f) { return new DragEventArgs(new DataObject(DataFormats.FileDrop, f), 0, 0, 0, DragDropEffects.All, DragDropEffects.All); }

		// As the user clicks: only an enabled, shown control.
		void Click(string name)
		{
			Control k = F<Control>(name);
			Assert.True(k.Enabled && k.Visible, name);
			if (k is CheckBox) ((CheckBox)k).Checked ^= true;
			else if (k is RadioButton) ((RadioButton)k).Checked = true;
			else if (k is Button) ((Button)k).PerformClick();
			else Call(name + "_LinkClicked");
		}

		static void Until(Func<bool> done, int secs = 60)
		{
			for (Stopwatch w = Stopwatch.StartNew(); !done(); Thread.Sleep(50), Application.DoEvents())
				Assert.True(w.Elapsed.TotalSeconds < secs, "timed out");
		}

		void Answer(object sender, EventArgs e)
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
				if (f.GetType().Name == "MessageBoxForm")
				{
					said.Add((string)G(f, "msgbox_text"));
					string b = answers.Count > 0 ? answers.Dequeue() : null;
					f.Controls.OfType<Button>().First(k => b == null || k.Text == b).PerformClick();
				}
				else if (f.GetType().Name == "DialogForm")
				{
					object d = G(f, "owner");
					if (d is FileDialog) ((ComboBox)G(d, "fileNameComboBox")).Text = picks.Dequeue();
					else ((FolderBrowserDialog)d).SelectedPath = picks.Dequeue();
					((Button)G(d, d is FileDialog ? "openSaveButton" : "okButton")).PerformClick();
				}
				else if (f is DropForm)
				{
					typeof(DropForm).GetMethod("DropForm_DragDrop", Any).Invoke(f, new object[] { f, Drop(drop) });
					f.Close();
				}
		}

		// Opens the dialog as the tray does, runs the steps, and commits with its result.
		void Dialog(Action steps)
		{
			Exception err = null;
			Thread ui = new Thread(() =>
			{
				try
				{
					c = Master.CheckoutConfiguration();
					// Save needs a box address.
					if (c.FennoTro.Host == null) { c.FennoTro.Mode = ResolveMode.Manual; c.FennoTro.Host = "10.77.0.2"; }
					form = new ConfigForm(fx.Frontend, c);
					System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
					timer.Tick += Answer;
					form.Show();
					try { steps(); }
					finally { Master.CommitConfiguration(c, form.DialogResult == DialogResult.OK); timer.Stop(); }
				}
				catch (Exception e) { err = e; }
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			Assert.True(ui.Join(600000));
			if (err != null) throw new Exception("Shown: " + string.Join(" | ", said), err);
		}

		void RunTest(string button)
		{
			int n = said.Count;
			Click(button);
			Until(() => said.Count > n && form.Enabled);
		}

		void Save() { Click("linkSave"); Assert.Equal(DialogResult.OK, form.DialogResult); }

		// The configuration the service holds, as a reopened dialog gets it.
		ConfigurationProvider Held() { ConfigurationProvider h = Master.CheckoutConfiguration(); Master.CommitConfiguration(h, false); return h; }

		[Fact]
		public void BoxTestFailsOnRefusedLoginAndItsPassIsReadAsReady()
		{
			ConfigurationProvider h = Master.CheckoutConfiguration();
			h.FennoTro = new FennoTro { Host = "" };
			Master.CommitConfiguration(h, true);
			Dialog(() =>
			{
				// A first run's box shows as Manual, with its address open.
				Assert.True(F<RadioButton>("radioFennoTroManual").Checked && F<Control>("valueFennoTroAddress").Enabled);
				Set("valueFennoTroAddress", "10.77.0.2"); Set("valueFennoTroUsername", "backup");
				Action<string> test = pw => { Set("valueFennoTroPassword", pw); Set("valueFennoTroValidation", pw); RunTest("buttonFennoTroTest"); };
				test("wrong");
				Assert.Equal("FTP: Bad password.", said.Last());
				Assert.False(c.FennoTro.Ready);
				// A box picked from the iDiscover list fills the address and is found by name.
				Click("radioPELRIMEXBoxiDiscover");
				F<ComboBox>("valueFennoTroName").SelectedIndex = 0;
				Assert.Equal("10.77.0.2", F<TextBox>("valueFennoTroAddress").Text);
				test("backup");
				Assert.True(c.FennoTro.Ready);
				Save();
			});
			FennoTro held = Held().FennoTro;
			Assert.True(held.Ready && held.Mode == ResolveMode.IDiscover && held.Host == "FennoTro1");
		}

		[Fact]
		public void NotificationTestSendsMailAndNeedsFirstAddress()
		{
			string box = Path.Combine(Work, "mail" + DateTime.Now.Ticks);
			Process smtp = ScheduleTests.Smtp(box, 8025);
			try
			{
				Dialog(() =>
				{
					Click("linkNotification");
					Click("checkNotificationEnable");
					Set("valueNotificationAddress", "127.0.0.1"); Set("valueNotificationPort", "8025");
					Click("buttonNotificationTest");
					Assert.Equal("Please specify the first email address.", said.Last());
					Set("valueNotificationEmail1", "admin@pc.test"); Set("valueNotificationEmail2", "copy@pc.test");
					RunTest("buttonNotificationTest");
					Save();
				});
				string mail = File.ReadAllText(Directory.GetFiles(box + "/new").Single());
				Assert.True(mail.Contains("Subject: PELRIMEXBackup Report") && mail.Contains("Cc: copy@pc.test"));
				Assert.True(Held().Notification.Ready);
			}
			finally { smtp.Kill(); }
		}

		[Fact]
		public void OptionsKeepLaptopScriptsAndKeyHashes()
		{
			string script = Path.Combine(Work, "before.sh"), key = Path.Combine(Work, DateTime.Now.Ticks + ".pvk");
			File.WriteAllText(script, "true");
			Dialog(() =>
			{
				Click("linkOptions");
				Click("checkOptionsLaptop");
				picks.Enqueue(script); Click("buttonOptionBeforScriptSelect");
				picks.Enqueue(script); Click("buttonOptionAfterScriptSelect");
				Click("buttonOptionAfterScriptClear");
				// Standard has no encryption; the key buttons run these handlers where it has.
				Assert.False(On("checkOptionsEncryption", "ButtonOptionEncryptionCreate", "ButtonOptionEncryptionLoad"));
				picks.Enqueue(key); Call("ButtonOptionEncryptionCreate_Click");
				Until(() => File.Exists(key) && form.Enabled, 300);
				Assert.True(File.Exists(Settings.ConfigurationFile("private.rpk")));
				picks.Enqueue(key); Call("ButtonOptionEncryptionLoad_Click");
				Assert.Equal("Private key loaded", said.Last());
				Save();
			});
			Options o = Held().Options;
			Assert.True(o.Laptop && o.BeforScript == script && o.AfterScript == "" && o.EncryptionStatus == EncryptionStatus.On);
			Assert.Equal(iTools.HashSHA512(key), o.PrivateKeyHash);
			Assert.Equal(iTools.HashSHA512(Settings.ConfigurationFile("public.pck")), o.PublicKeyHash);
		}

		[Fact]
		public void ProfileShowsNextRunAsPickedWithinEdition()
		{
			DateTime next = Schedule.DefineNextTick(new ScheduleFrequency(Frequency.Daily), new ScheduleHour("09:30"));
			Dialog(() =>
			{
				Click("linkSchedule");
				// Standard schedules profile 1 only.
				Assert.False(On("checkProfileSchedule2", "checkProfileSchedule3", "checkProfileSchedule4"));
				Click("checkProfileSchedule1");
				Set("valueProfileName1", "Morning");
				ComboBox f = F<ComboBox>("valueProfileFrequency1");
				f.SelectedItem = f.Items.Cast<ScheduleFrequency>().Single(s => s.Frequency == Frequency.Daily);
				F<ComboBox>("valueProfileHour1").SelectedItem = "09:30";
				Assert.Equal(l10i.FormatDate(next), F<Label>("valueProfileNext1").Text);
				Click("checkProfileShutdown1");
				Save();
			});
			Schedule s1 = Held().Schedule1;
			Assert.True(s1.Enable && s1.Shutdown && s1.Name == "Morning" && s1.Frequency == Frequency.Daily);
			Assert.Equal(next, s1.Tick);
		}

		[Fact]
		public void DataToBackUpIsAddedDroppedEditedAndRemoved()
		{
			string[] p = new[] { "a", "b.txt", "c", "d" }.Select(n => Path.Combine(Work, n)).ToArray();
			foreach (string d in new[] { p[0], p[2], p[3] }) Directory.CreateDirectory(d);
			File.WriteAllText(p[1], "b");
			ListView list = null;
			// A deselection reloads the list.
			Action<string> select = n => { list.SelectedItems.Clear(); list.Items.Cast<ListViewItem>().Single(i => i.Text == n).Selected = true; };
			Dialog(() =>
			{
				list = F<ListView>("listViewAlias");
				Click("linkAlias");
				picks.Enqueue(p[0]); Click("buttonAliasAddFolder");
				picks.Enqueue(p[1]); Click("buttonAliasAddFiles");
				drop = new[] { p[2] }; Click("buttonAliasDropZone");
				Call("listViewAlias_DragDrop", null, Drop(p[3], p[0]));
				Assert.Equal("A backup element named a already exists.", said.Last());
				select("a");
				// Standard: versioning in profile 1 only.
				Assert.False(On("checkAliasCompresioning", "checkAliasEncryption", "checkAliasShadowCopy", "checkAliasProfile2") || F<Control>("buttonAliasPreScript").Visible);
				Click("checkAliasVersioning");
				select("c");
				Click("buttonAliasRemove");
				Save();
			});
			AliasList held = Held().Aliases;
			Assert.Equal(new[] { "a", "b.txt", "d" }, held.Select(a => a.Name));
			Assert.True(held[0].Options == BackupOption.Versioning && held[0].Type == NodeType.Directory && held[1].Type == NodeType.File);
		}

		[Fact]
		public void LicenceRefusalsLeaveItToolsResetOnConfirmationCancelDiscardsHelpOpens()
		{
			string hid = Windows.GetProcessorHashID(), log = Settings.LogFile("backup.log.1.gz"), debug = Settings.LogFile("debug.log.1.gz"), conf = Settings.ConfigurationFile("idsbackup.conf");
			File.WriteAllText(log, "log"); File.WriteAllText(debug, "debug");
			Dialog(() =>
			{
				Click("linkLicence");
				Assert.Equal(hid, F<Label>("valueLicenseHid").Text);
				Set("valueLicenseKey", "KEY-1");
				Click("radioActivationOnline");
				Click("buttonLicenseValid");
				Assert.StartsWith("The licence server refused the call", said.Last());
				Click("radioActivationOffline");
				Assert.Equal("KEY-1;" + hid, Encoding.UTF8.GetString(Convert.FromBase64String(F<TextBox>("valueLicenceActivationRequest").Text)));
				Set("valueLicenceActivationResponse", Convert.ToBase64String(Encoding.UTF8.GetBytes("data\r\nc2lnbg==")));
				Click("buttonLicenseValidOffline");
				Assert.False(Master.License.HasToken || Master.License.Edition != Edition.Standard);
				// The designer hides the Tools link and the panel's buttons; their handlers work.
				Assert.False(F<Control>("linkTools").Visible);
				Call("linkTools_LinkClicked");
				Call("buttonToolsDeleteLog_Click");
				Call("buttonToolsDeleteDebug_Click");
				Assert.False(File.Exists(log) || File.Exists(debug));
				answers.Enqueue("No"); Call("buttonToolsDeleteConfiguration_Click");
				Assert.True(File.Exists(conf));
				Call("buttonToolsDeleteConfiguration_Click");
				Assert.False(File.Exists(conf));
				Assert.Contains("PELRIMEXBackup configuration reset is completed.", said);
				Click("linkHelp");
				Application.OpenForms.OfType<WebForm>().Single().Close();
				answers.Enqueue("No"); Click("linkCancel");
				Assert.True(form.Visible);
				Click("linkCancel");
				Assert.Equal(DialogResult.Cancel, form.DialogResult);
			});
			// Cancel drops the dialog's copy: the service reads the reset configuration.
			Assert.Null(Held().FennoTro.Host);
		}
	}
}

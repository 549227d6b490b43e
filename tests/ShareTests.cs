using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.Design;
using Pelrimex.Common.VFS;
using Xunit;

namespace Pelrimex.Tests
{
	/// <summary>
	/// Shares of stubs/WindowsNetwork: \\tmp\x is the folder /tmp/x, opened with the account
	/// "share"/"secret" of stubs/WindowsNetwork/accounts.
	/// </summary>
	public class ShareTests
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>Runs on an STA thread; returns the texts of the message boxes shown, each closed once read.</summary>
		static List<string> Shown(Action ui)
		{
			List<string> texts = new List<string>();
			Exception error = null;
			Thread t = new Thread(() =>
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f.GetType().Name == "MessageBoxForm" && f.Visible)
						{
							texts.Add((string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
							f.Close();
							break;
						}
				};
				timer.Start();
				try { ui(); } catch (Exception e) { error = e; }
				timer.Dispose();
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			Assert.True(t.Join(60000), "form still running");
			if (error != null) throw error;
			return texts;
		}

		static void Fill(ShareForm f, string unc, string password)
		{
			if (unc != null) f.valueShareUnc = unc;
			f.valueShareUsername = "share";
			f.valueSharePassword = password;
			((TextBox)typeof(ShareForm).GetField("textBoxSharePasswordCheck", Private).GetValue(f)).Text = password;
		}

		static void Click(ShareForm f, string button)
		{
			typeof(ShareForm).GetMethod(button + "_Click", Private).Invoke(f, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void ShareFormAddsTestsAndEditsAShare()
		{
			Directory.CreateDirectory("/tmp/pelrimex-share/docs");
			AliasItem alias = null;
			List<string> shown = Shown(() =>
			{
				ShareForm f = new ShareForm();
				Fill(f, @"\\tmp\pelrimex-share\docs\", "secret");
				Click(f, "buttonTest");
				Fill(f, null, "wrong");
				Click(f, "buttonTest");
				Fill(f, @"\\tmp\pelrimex-none\docs", "secret");
				Click(f, "buttonTest");
				Fill(f, @"\\tmp\pelrimex-share\docs\", "secret");
				Click(f, "buttonSave");
				Assert.Equal(DialogResult.OK, f.DialogResult);
				alias = f.GetAlias();

				f = new ShareForm();
				f.SetAlias(alias);
				Fill(f, null, "secret2");
				Click(f, "buttonSave");
				Assert.Same(alias, f.GetAlias());
			});
			Assert.Equal(3, shown.Count);
			Assert.Equal("Connection Success.", shown[0]);
			Assert.StartsWith("[ 1326 ]", shown[1]);
			Assert.StartsWith("[ 67 ]", shown[2]);
			Assert.True(alias.IsSMB);
			Assert.Equal(@"\\tmp\pelrimex-share\docs", alias.Localpath);
			Assert.Equal(@"\\tmp\pelrimex-share", alias.SMBShare);
			Assert.Equal("secret2", alias.SMBPassword);
		}
	}

	public partial class BackendTests
	{
		[Fact]
		public void ShareAliasBacksUpAndRestores()
		{
			Directory.CreateDirectory(Path.Combine(Work, "docs"));
			string a = Path.Combine(Work, "docs", "a.txt");
			File.WriteAllText(a, "on the share");
			Configure("10.77.0.2", c => c.Aliases.AddValid(new AliasItem { Name = "docs", Localpath = @"\\tmp\pelrimex-backend\docs",
				Type = NodeType.Folder, Profiles = BackupProfile.Profile1, BeforeScript = "", AfterScript = "",
				IsSMB = true, SMBShare = @"\\tmp\pelrimex-backend", SMBUsername = "share", SMBPassword = "secret" }));
			ReportItem m = Backup();
			Assert.True(m.StopStat == StopStatus.Complete && m.ErrorCount == 0);
			Assert.Equal("on the share", File.ReadAllText(Stored("docs", "a.txt")[0]));
			File.Delete(a);
			Run(Node("docs", "a.txt"), BackupOperation.Restore);
			Assert.Equal("on the share", File.ReadAllText(a));
		}
	}
}

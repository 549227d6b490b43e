using System;
using System.IO;
using Pelrimex.Common;
using Pelrimex.Common.Configuration;
using Xunit;

namespace Pelrimex.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void FirstRunDefaultsAndSaveOpenRoundTrip()
        {
            string file = Settings.ConfigurationFile("idsbackup.conf");
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                File.Delete(file);
                var cp = ConfigurationProvider.Open();
                Assert.Same(cp, ConfigurationProvider.MainConfig);
                Assert.True(cp.FennoTro != null && cp.Options != null && cp.Aliases != null && cp.Schedule4 != null
                    && cp.Statistic != null && cp.License != null && cp.Excludes.Count > 0);
                Assert.Equal("", cp.FennoTro.Password);
                Assert.Equal("", cp.Notification.Subject);
                Assert.Equal(25, cp.Notification.SmtpPort);
                Assert.Equal(Frequency.Monthly, cp.Schedule1.Frequency);
                Assert.False(cp.Options.EncryptionReady);

                cp.FennoTro.Mode = ResolveMode.Manual;
                cp.FennoTro.Host = "10.77.0.2";
                cp.FennoTro.Password = "box-secret";
                cp.FennoTro.Test = TestState.Success;
                cp.Notification.Enable = true;
                cp.Notification.SmtpPassword = "mail-secret";
                cp.Notification.Test = TestState.Pass;
                cp.Aliases.AddValid(new AliasItem { Name = "docs", Localpath = "/tmp/docs", Type = NodeType.Folder,
                    Options = BackupOption.Versioning | BackupOption.Compressing, Profiles = BackupProfile.Profile1 | BackupProfile.Profile3 });
                cp.Schedule2.Enable = true;
                cp.Schedule2.Frequency = Frequency.EveryFriday;
                cp.Schedule2.Hour = "21:30";
                Schedule.DefineNextTick(cp.Schedule2);
                cp.License.Key = "KEY";
                ConfigurationProvider.Save(cp);

                string text = File.ReadAllText(file);
                Assert.DoesNotContain("box-secret", text);
                Assert.DoesNotContain("mail-secret", text);

                var back = ConfigurationProvider.Open();
                Assert.Equal("box-secret", back.FennoTro.Password);
                Assert.Equal(ResolveMode.Standart, back.FennoTro.Mode);
                Assert.True(back.FennoTro.Ready);
                Assert.True(back.Notification.Ready);
                Assert.Equal("mail-secret", ConfigurationProvider.GetPassword(back.Notification.ReturnSmtpPassword));
                AliasItem a = back.Aliases.FindByName("docs");
                Assert.Equal(BackupOption.Versionning | BackupOption.Compress, a.Options);
                Assert.Equal(BackupProfile.Profile1 | BackupProfile.Profile3, a.Profiles);
                Assert.Equal(NodeType.Directory, a.Type);
                Assert.Null(back.Aliases.FindByName("Docs"));
                Assert.Equal(cp.Schedule2.Tick, back.Schedule2.Tick);
                Assert.Equal("21:30", back.Schedule2.Hour);
                Assert.Equal(Frequency.EveryFriday, back.Schedule2.Frequency);
                Assert.Equal("KEY", back.License.Key);
                Assert.Null(back.License.Data);
                Assert.Equal(Exclude.GetBasicList().Count, back.Excludes.Count);
            }
            finally
            {
                if (kept != null) File.WriteAllBytes(file, kept); else File.Delete(file);
            }
        }

        [Theory]
        [InlineData(Frequency.EveryHour, 0, 1)]
        [InlineData(Frequency.Daily, 0, 24)]
        [InlineData(Frequency.EveryMonday, 0, 7 * 24)]
        [InlineData(Frequency.Monthly, 1, 31 * 24)]
        [InlineData(Frequency.EveryTreeMonth, 3, 92 * 24)]
        public void NextTickFollowsFrequency(Frequency f, int months, int maxHours)
        {
            DateTime before = DateTime.Now;
            DateTime t = Schedule.DefineNextTick(new ScheduleFrequency(f), new ScheduleHour("03:30"));
            Assert.True(t > before && t <= before.AddHours(maxHours));
            Assert.Equal(30, t.Minute);
            if (f == Frequency.EveryHour) return;
            Assert.Equal(3, t.Hour);
            if (f == Frequency.EveryMonday) Assert.Equal(DayOfWeek.Monday, t.DayOfWeek);
            if (months == 0) return;
            Assert.Equal(1, t.Day);
            Assert.True(t.AddMonths(-months) <= before);
            if (months == 3) Assert.Equal(1, t.Month % 3);
        }

        [Fact]
        public void NextTickOfScheduleAndNullFrequency()
        {
            Schedule.DefineNextTick(null);
            var s = new Schedule { Hour = "23:00" };
            Schedule.DefineNextTick(s);
            Assert.Equal(Schedule.DefineNextTick(new ScheduleFrequency(Frequency.Monthly), new ScheduleHour("23:00")), s.Tick);
            Assert.Equal(s.Tick, Schedule.DefineNextTick(null, new ScheduleHour("23:00")));
        }

        [Fact]
        public void AddValidRefusesEmptyAndDuplicateNames()
        {
            var list = new AliasList();
            list.AddValid(new AliasItem { Name = "docs", Localpath = "/a/docs" });
            Assert.ThrowsAny<Exception>(() => list.AddValid(new AliasItem { Name = "docs", Localpath = "/b/docs" }));
            Assert.ThrowsAny<Exception>(() => list.AddValid(new AliasItem { Name = "", Localpath = "/" }));
            Assert.ThrowsAny<Exception>(() => list.AddValid(new AliasItem { Localpath = "/" }));
            Assert.Single(list);
            Assert.Equal("/a/docs", list.FindByName("docs").Localpath);
        }

        [Fact]
        public void ExcludePatternsMatchWindowsPaths()
        {
            var sys = new Exclude("*/pagefile.sys").GenerateRegex();
            Assert.Matches(sys, @"C:\PAGEFILE.SYS");
            Assert.DoesNotMatch(sys, @"C:\pagefile.sys.bak");
            Assert.DoesNotMatch(sys, @"C:\pagefileXsys");
            var bin = new Exclude("*/$Recycle.Bin/").GenerateRegex();
            Assert.Matches(bin, @"D:\$Recycle.Bin");
            Assert.DoesNotMatch(bin, @"D:\$Recycle.Bin\file");
            var tmp = new Exclude("**/~*.tmp").GenerateRegex();
            Assert.Matches(tmp, @"C:\Users\u\~doc.tmp");
            Assert.DoesNotMatch(tmp, @"C:\Users\u\doc.tmp");
        }
    }
}

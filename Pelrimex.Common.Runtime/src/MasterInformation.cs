/*
 * Holds a snapshot of backup statistics, schedule state and box connection details for display,
 * and carries it through serialization. The default constructor stamps the start time, Update
 * copies the current figures from a ConfigurationProvider and a Cron, and the read-only properties
 * turn them into display strings. GetObjectData and the serialization constructor write and read
 * the same twelve named entries, so a key changed in one must change in the other.
 */
using System;
using System.Runtime.Serialization;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.Runtime

{
    [Serializable]

    public class MasterInformation : ISerializable
    {
        /// <summary>
        /// Moment this instance was created; UpTime measures from here, and after deserialization
        /// the elapsed time is computed against the receiving side's clock.
        /// </summary>
        private DateTime upTime;
        private Int64 filesCount;
        private Int64 filesSize;
        private Int64 folderCount;
        private Int64 aliasCount;
        private bool schedule;
        private String nextMasterCron;
        private String nextBackupCron;
        private bool boxReady;
        private String boxAddress;
        private String boxUser;
        private String boxInfo;

        public MasterInformation()
        {
            this.upTime = DateTime.Now;
        }

        /// <summary>
        /// Neither ref argument is reassigned, so both act as plain inputs. Until the first call
        /// the counters stay zero and the strings null, and those are the values GetObjectData
        /// writes.
        /// </summary>
        public void Update(ref Cron cron, ref ConfigurationProvider config)
        {
            this.filesCount = config.Statistic.FileCount;
            this.filesSize = config.Statistic.FileSize;
            this.folderCount = config.Statistic.FolderCount;
            this.aliasCount = config.Statistic.AliasCount;
            // True when at least one of the four schedules is enabled.
            this.schedule = (config.Schedule1.Enable || config.Schedule2.Enable ||
                config.Schedule3.Enable || config.Schedule4.Enable);
            // With no Cron both next-run texts read Unknown instead of the message Cron gives for
            // an empty list.
            if (cron == null)
            {
                this.nextMasterCron = "Unknown";
                this.nextBackupCron = "Unknown";
            }
            else
            {
                this.nextMasterCron = cron.NextTickInfo();
                this.nextBackupCron = cron.NextBackupInfo();
            }
            this.boxReady = config.FennoTro.Ready;
            this.boxAddress = config.FennoTro.Host;
            this.boxUser = config.FennoTro.Username;

            this.boxInfo = " < This software is beta > ";
        }

        public MasterInformation(SerializationInfo info, StreamingContext context)
        {
            // UpTime travels as a tick count and is rebuilt into a DateTime here, keeping the
            // original start instant.
            this.upTime = new DateTime(info.GetInt64("UpTime"));
            this.schedule = info.GetBoolean("Schedule");
            this.filesCount = info.GetInt64("FilesCount");
            this.filesSize = info.GetInt64("FilesSize");
            this.folderCount = info.GetInt64("FolderCount");
            this.aliasCount = info.GetInt64("AliasCount");
            this.nextMasterCron = info.GetString("NextMasterCron");
            this.nextBackupCron = info.GetString("NextBackupCron");
            this.boxReady = info.GetBoolean("BoxReady");
            this.boxAddress = info.GetString("BoxAddress");
            this.boxUser = info.GetString("BoxUser");
            this.boxInfo = info.GetString("BoxInfo");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("UpTime", this.upTime.Ticks);
            info.AddValue("Schedule", this.schedule);
            info.AddValue("FilesCount", this.filesCount);
            info.AddValue("FilesSize", this.filesSize);
            info.AddValue("FolderCount", this.folderCount);
            info.AddValue("AliasCount", this.aliasCount);
            info.AddValue("NextMasterCron", this.nextMasterCron);
            info.AddValue("NextBackupCron", this.nextBackupCron);
            info.AddValue("BoxReady", this.boxReady);
            info.AddValue("BoxAddress", this.boxAddress);
            info.AddValue("BoxUser", this.boxUser);
            info.AddValue("BoxInfo", this.boxInfo);
        }

        /// <summary>
        /// Formats the time elapsed since upTime, so the text changes on every read.
        /// </summary>
        public String UpTime { get { return (l10i.FormatTime(new TimeSpan((DateTime.Now.Ticks - upTime.Ticks)))); } }

        public String FileCount { get { return (filesCount.ToString()); } }
        public String FileSize { get { return (l10i.FormatSize(filesSize)); } }
        public String FolderCount { get { return (folderCount.ToString()); } }
        public String AliasCount { get { return (aliasCount.ToString()); } }
        /// <summary>
        /// HasAlias and HasSchedule give raw flags for logic, while Schedule gives the matching
        /// display word through i18n.GetString.
        /// </summary>
        public bool HasAlias { get { return (aliasCount > 0); } }
        public bool HasSchedule { get { return (schedule); } }
        public String Schedule { get { return (schedule ? i18n.GetString("Enable") : i18n.GetString("Disable")); } }
        public String NextMasterCron { get { return (nextMasterCron); } }
        public String NextBackupCron { get { return (nextBackupCron); } }
        public bool BoxReady { get { return (this.boxReady); } }
        public String BoxAddress { get { return (this.boxAddress); } }
        public String BoxUser { get { return (this.boxUser); } }
        public String BoxInfo { get { return (this.boxInfo); } }
    }

}

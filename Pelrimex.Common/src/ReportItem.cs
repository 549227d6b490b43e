/*
 * One report entry whose file name is built from its start time down to the second, so two entries
 * that start in the same second share one file.
 */
using System;

namespace Pelrimex.Common
{
    [Serializable]
    public class ReportItem
    {
        public string Profile;
        public DateTime Start;
        public TimeSpan Delta;
        public StartStatus StartStat;
        public StopStatus StopStat;
        public string Error;
        public Int64 ErrorCount;

        public string ReportFile
        {
            get
            {
                return Settings.ReportFile(this.Start.ToString("yyyyMMddHHmmss") + ".xml");
            }
        } 

    }
}

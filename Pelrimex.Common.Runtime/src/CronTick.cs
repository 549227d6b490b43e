/*
 * Represents one scheduled run of a backup profile, with a due time, an operation, a profile and a
 * name all fixed at construction. A scheduler polls Check with the current time. The run fires
 * when its due time falls in the same second or already lies in the past, and Delayed records
 * which of the two cases applied.
 */
using System;
using Pelrimex.Common.VFS;
namespace Pelrimex.Common.Runtime
{
    public class CronTick
    {
        #region Declarations
        private DateTime execution_time;
        private CronOperation execution_operation;
        /// <summary>
        /// Stays false until Check first returns true. A later false result leaves it unchanged.
        /// </summary>
        private bool execution_delay;
        private string execution_name;
        private BackupProfile execution_profile;
        #endregion
        #region Functions 
        public CronTick(DateTime time, CronOperation operation, BackupProfile profile, string name){
            execution_time = time;
            execution_operation = operation;
            execution_name = name;
            execution_profile = profile;
        }
        #endregion
        #region Properties
        public DateTime Time
        {
            get { return execution_time; }
        }
        public CronOperation Operation
        {
            get { return execution_operation; }
        }
        public BackupProfile Profile
        {
            get { return execution_profile; }
        }
        public bool Delayed
        {
            get { return execution_delay; }
        }
        public string Name
        {
            get { return execution_name; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// The method returns true either on a same-second match (not delayed) or when the due time
        /// is earlier (delayed). It returns false while the due time is still ahead. Example: due
        /// 10:00:00.400 and top 10:00:00.900 give true, not delayed. Due 10:00:00 and top 10:00:05
        /// give true, delayed. Due 10:00:10 and top 10:00:05 give false.
        /// </summary>
        public bool Check(DateTime top)
        {
            //Ticks ignorieren. Ist bis jetzt auf ganze Sekunden bezogen. Laut MSSQL kann der DateTime Wert bis auf
            //3,33 Millisekunden verfeinert werden
            if (execution_time.Year == top.Year && execution_time.Month == top.Month && execution_time.Day == top.Day
                && execution_time.Hour == top.Hour && execution_time.Minute == top.Minute && execution_time.Second == top.Second)
            {
                execution_delay = false;
                return true;
            }
            else
            {
                if (execution_time.Ticks < top.Ticks)
                {
                    execution_delay = true;
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}

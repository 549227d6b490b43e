/*
 * Reads a backup log in the background and hands each parsed entry to listeners. Read starts a
 * thread that opens the file as plain or gzip by its name ending and raises ReadLogStatChange with
 * true. It then turns each non-empty line into a LogEntry, raises ReadLog for it, and ends with
 * ReadLogStatChange false. Handlers whose target implements ISynchronizeInvoke run on that
 * target's thread; others run on the reading thread. List gives labels for the log files in a
 * folder.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;

using Pelrimex.Common;

#endregion

namespace Pelrimex.Common
{
    public delegate void EventReadLog(LogEntry entry);
    public delegate void EventReadLogStatChange(bool processing);
    public delegate void EventWriteLog(string line);

    public class LogReader
    {
        #region Member

        public event EventReadLogStatChange ReadLogStatChange;
        public event EventReadLog ReadLog;

        private string LogFilename;
        private bool LogCompressed;

        private Thread ReadThread;

        #endregion

        #region Constructor

        /// <summary>
        /// Decides plain or compressed once, from the name given here.
        /// </summary>
        public LogReader(string filename)
        {
            LogFilename = filename;
            CheckCompression();
        }

        #endregion

        #region Public

        /// <summary>
        /// Each call starts a new thread and returns at once; ReadThread keeps only the last, and
        /// two calls read the file twice in parallel.
        /// </summary>
        public void Read()
        {
            if (LogCompressed)
                ReadThread = new Thread(new ThreadStart(ReadCompressProcess));
            else
                ReadThread = new Thread(new ThreadStart(ReadProcess));

            ReadThread.Start();
        }

        #endregion

        #region Private

        private void ReadProcess()
        {
            fire_ReadLogStatChange(true);

            // FileShare.ReadWrite lets the log be read while another process still has it open for
            // writing.
            FileStream fs = new FileStream(LogFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs);

            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                if (line != "")
                {
                    LogEntry entry;
                    // A line that is no whole entry, such as one cut short, is skipped.
                    try { entry = new LogEntry(line); }
                    catch (ArgumentOutOfRangeException) { continue; }
                    fire_ReadLog(entry);
                }
            }

            sr.Close();
            fs.Close();

            fire_ReadLogStatChange(false);
        }

        private void ReadCompressProcess()
        {
            fire_ReadLogStatChange(true);

            FileStream fs = new FileStream(LogFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            GZipStream gs = new GZipStream(fs, CompressionMode.Decompress);
            StreamReader sr = new StreamReader(gs);

            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                if (line != "")
                {
                    LogEntry entry;
                    // A line that is no whole entry, such as one cut short, is skipped.
                    try { entry = new LogEntry(line); }
                    catch (ArgumentOutOfRangeException) { continue; }
                    // Entries at Notice level are passed on only by the plain reader, never from a
                    // compressed file.
                    if (entry.Level != LogLevel.Notice)
                        fire_ReadLog(entry);
                    else
                        entry = null;
                }
            }

            sr.Close();
            gs.Close();
            fs.Close();

            fire_ReadLogStatChange(false);
        }

        private void fire_ReadLogStatChange(bool processing)
        {
            if (ReadLogStatChange != null)
                foreach (Delegate en in ReadLogStatChange.GetInvocationList())
                {
                    // Invoke blocks the reading thread until the handler has run on the target's
                    // thread, so entries arrive in file order.
                    ISynchronizeInvoke SyncInvoke = en.Target as ISynchronizeInvoke;
                    if (SyncInvoke != null)
                        SyncInvoke.Invoke(en, new object[] { processing });
                    else
                        en.DynamicInvoke(new object[] { processing });
                }
        }

        private void fire_ReadLog(LogEntry entry)
        {
            if (ReadLog != null)
                foreach (Delegate en in ReadLog.GetInvocationList())
                {
                    ISynchronizeInvoke SyncInvoke = en.Target as ISynchronizeInvoke;
                    if (SyncInvoke != null)
                        SyncInvoke.Invoke(en, new object[] { entry });
                    else
                        en.DynamicInvoke(new object[] { entry });
                }
        }

        /// <summary>
        /// Case-sensitive test of the last two characters: backup.log.3.gz counts as compressed, a
        /// name ending in GZ does not, and a name under two characters makes Substring throw.
        /// </summary>
        private void CheckCompression()
        {
            if (LogFilename.Substring(LogFilename.Length - 2).Equals("gz"))
                LogCompressed = true;
            else
                LogCompressed = false;
        }

        /// <summary>
        /// Gives Current for backup.log and, for each other backup.* file, Archive with its
        /// creation time in local time. The labels carry no file names, so a label's position is
        /// the only link back to its file.
        /// </summary>
        public static string[] List(string path)
        {
            List<string> list = new List<string>();

            DirectoryInfo di = new DirectoryInfo(path);
            // Ordering by length first puts backup.log (10 characters) before backup.log.2.gz
            // (15), and that before backup.log.10.gz (16), which plain ordinal order would
            // reverse.
            FileInfo[] files = di.GetFiles("backup.*");
            // Entry n opens backup.log.n.gz: the current log first, then the archives by number.
            Array.Sort(files, (a, b) => a.Name.Length != b.Name.Length ? a.Name.Length - b.Name.Length : String.CompareOrdinal(a.Name, b.Name));
            foreach (FileInfo fi in files)
            {
                if (fi.Name == "backup.log")
                    list.Add(i18n.GetString("Current"));
                else
                    list.Add(i18n.GetString("Archive [ {0} ]", fi.CreationTime.ToLocalTime()));
            }

            return list.ToArray();
        }

        #endregion
    }
}

/*
 * Appends one-line, tagged entries to backup.log, or for Debug level to debug.log, in the
 * configured log directory, and tells WriteLog subscribers about non-debug entries. Rotate
 * compresses either file into a numbered .gz archive once it passes 5 MiB, working on a separate
 * thread. The remaining methods delete or measure those archives. All state is static and shared
 * by the whole process.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Text;


namespace Pelrimex.Common
{
    public class Log
    {
        /// <summary>
        /// Defaults to true, so Debug-level entries are written and WriteLog fires until
        /// SetDebug(false) is called.
        /// </summary>
        private static bool debug = true;
        /// <summary>
        /// Set DEBUG mode
        /// </summary>
        public static void SetDebug(bool value)
        {
            debug = value;
        }

        private static bool full_debug = false;
        /// <summary>
        /// Set Full Debug
        /// </summary>
        public static void SetFullDebug(bool value)
        {
            full_debug = value;
        }


        public static bool CheckFullDebug()
        {
            return full_debug;
        }

        /// <summary>
        /// Write on logfile
        /// </summary>
        public static void Write(LogType type, LogLevel level, Exception err)
        {
            // The message goes in [MSG]; the exception's source, a blank line and the stack trace
            // go in [TRACE].
            Write(type, level, err.Message, err.Source + "\r\n\r\n" + err.StackTrace);
        }

        public static void Write(LogType type, LogLevel level, string message)
        {
            Write(type, level, message, "");
        }


        private static EventWriteLog writeLog;
        public static event EventWriteLog WriteLog
        {
            // Synchronized add and remove serialize subscription changes made from several
            // threads.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { writeLog += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { writeLog -= value; }
        }

        private static void fireWriteLog(string line)
        {
            // Copying the delegate first means a listener removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            EventWriteLog listeners = writeLog;
            if (listeners != null)
                listeners(line);
        }

        /// <summary>
        /// Write on logfile
        /// </summary>
        public static void Write(LogType type, LogLevel level, string message, string trace)
        {
            // Paths are looked up and the directory created on every call, not cached; a failure
            // creating the directory is not caught.
            string file = Settings.LogFile("backup.log");
            string file_d = Settings.LogFile("debug.log");

            if (System.IO.Directory.Exists(Settings.LogPath) == false)
            {
                System.IO.Directory.CreateDirectory(Settings.LogPath);
            }

            string time = "[TIME]" + DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToLongTimeString() + "[/TIME]";
            string txt = "[TYPE]" + type.ToString() + "[/TYPE]" + "[LEVEL]" + level.ToString() + "[/LEVEL]" + "[MSG]" + message + "[/MSG]" + "[TRACE]" + trace + "[/TRACE]";
            // CRLF pairs are escaped so every entry stays on one line; so is a lone "\n", which
            // ends the lines of Mono's stack traces.
            txt = txt.Replace("\r\n", "\\r\\n").Replace("\n", "\\r\\n");

            try
            {
                // Debug entries go to debug.log only while debug is on, and every other level
                // always goes to backup.log. Each write opens, appends and closes the file, and
                // any I/O error is swallowed, so a failed write does not throw.
                if (level == LogLevel.Debug)
                {
                    if (debug == true)
                    {
                        StreamWriter SD = new StreamWriter(file_d, true, Encoding.UTF8);
                        SD.WriteLine(time + txt);
                        SD.Close();
                    }
                }
                else
                {

                    StreamWriter SW = new StreamWriter(file, true, Encoding.UTF8);
                    SW.WriteLine(time + txt);
                    SW.Close();
                }
            }
            catch { }
            // Listeners hear only non-debug entries and only while debug is on. This call sits
            // outside the try, so a listener's exception reaches the caller.
            if (level != LogLevel.Debug && debug == true)
            {
                fireWriteLog(time + txt);
            }
        }

        /// <summary>
        /// Rotate File log
        /// </summary>
        public static void Rotate()
        {
            // Returns at once; the rotation runs on its own thread, so callers cannot tell when it
            // finishes.
            Thread RotateThread = new Thread(new ThreadStart(process_rotate));
            RotateThread.Start();
        }

        /// <summary>
        /// Rotate process
        /// </summary>
        private static void process_rotate()
        {
            string path = Settings.LogPath;
            string filename = "";
            int count = 0;

            filename = Settings.LogFile("backup.log");
            if (File.Exists(filename) == true)
            {
                // The count includes the live file itself. With only backup.log present it is 1,
                // giving backup.log.1.gz; next time backup.log plus that archive give 2. Any other
                // file named backup.* in the directory also raises it.
                count = Directory.GetFiles(path, "backup.*").Length;
                rotate_file(filename, count);
            }

            filename = Settings.LogFile("debug.log");
            if (File.Exists(filename) == true)
            {
                count = Directory.GetFiles(path, "debug.*").Length;
                rotate_file(filename, count);
            }
        }

        /// <summary>
        /// Rotate one file log
        /// </summary>
        private static void rotate_file(string filename, int count)
        {
            FileInfo f = new FileInfo(filename);
            // 5242880 bytes is 5 × 1024 × 1024; smaller files are left alone.
            if (f.Length > 5242880) //5 MO Limit
            {
                try
                {
                    // Renaming first lets new entries start a fresh file while the old content is
                    // compressed from the .tmp copy.
                    File.Move(filename, filename + ".tmp");

                    FileStream source = new FileStream(filename + ".tmp", FileMode.Open, FileAccess.Read);
                    FileStream destination = new FileStream(filename + "." + count.ToString() + ".gz", FileMode.Create, FileAccess.Write);
                    GZipStream Compressor = new GZipStream(destination, CompressionMode.Compress);

                    long maxSize = source.Length;
                    long curSize = 0L;
                    int bufferSize = 4096;
                    byte[] buffer = new byte[bufferSize];

                    // Reads until as many bytes as the .tmp file held have been fed to the
                    // compressor.
                    while (maxSize != curSize)
                    {
                        int read = source.Read(buffer, 0, bufferSize);
                        Compressor.Write(buffer, 0, read);
                        curSize += read;
                    }
                    source.Close();
                    // Closing the compressor flushes the last compressed block and the gzip footer
                    // into the destination.
                    Compressor.Close();
                    destination.Close();

                    File.Delete(filename + ".tmp");
                }
                catch (Exception err)
                {
                    // Failures are logged as an Error entry, which Write puts in backup.log.
                    Log.Write(LogType.Log, LogLevel.Error, err);
                }
            }
        }

        /// <summary>
        /// Clear debug files
        /// </summary>
        public static void DeleteDebug(string path)
        {
            // Removes only rotated archives in the top directory; the live debug.log stays.
            string[] files = Directory.GetFiles(path, "debug.log.*.gz", SearchOption.TopDirectoryOnly);
            foreach (string f in files)
                File.Delete(f);
        }

        /// <summary>
        /// Clear log files
        /// </summary>
        public static void DeleteLog(string path)
        {
            string[] files = Directory.GetFiles(path, "backup.log.*.gz", SearchOption.TopDirectoryOnly);
            foreach (string f in files)
                File.Delete(f);
        }

        public static long DebugSize(string path)
        {
            long length = 0;
            // Sums only the sizes of rotated debug archives; the live file is not counted, and a
            // directory without archives gives 0.
            string[] files = Directory.GetFiles(path, "debug.log.*.gz", SearchOption.TopDirectoryOnly);
            foreach (string f in files)
            {
                FileInfo fi = new FileInfo(f);
                length += fi.Length;
            }
            return length;
        }

        public static long LogSize(string path)
        {
            long length = 0;
            string[] files = Directory.GetFiles(path, "backup.log.*.gz", SearchOption.TopDirectoryOnly);
            foreach (string f in files)
            {
                FileInfo fi = new FileInfo(f);
                length += fi.Length;
            }
            return length;
        }
    }
}

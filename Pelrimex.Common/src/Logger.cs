/*
 * Appends timestamped lines to one log file and rotates the file once it grows past a size limit.
 * Create opens the file and clears the lock. Each public Write overload records its caller's class
 * and passes the text to the private Write, which waits out a lock, lets Rotate roll the file,
 * then writes and flushes one line. Rotate locks the log, renames the live file and its copies up
 * one number, deletes any past the seventh, and calls Create to reopen the file. A failed write
 * locks and closes the log, and later writes are dropped until Create runs again.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace Pelrimex.Common
{
   public static class Logger
   {
      #region Constants

      private const long   MAXFILE = 7;
      /// <summary>
      /// Rotation threshold in bytes (1 MiB); Rotate acts once the stream position passes it, which
      /// is checked before each line is written.
      /// </summary>
      private const long   LIMIT   = 1048576;

      #endregion

      #region Variables

      private static StreamWriter _writer;
      /// <summary>
      /// Starts true with no writer, so writes made before Create return at once on the null
      /// writer; Create clears it, while Close, Rotate and a failed write set it.
      /// </summary>
      private static bool         _locked = true;
      private static String       _filename;

      #endregion

      public static void Create(String name)
      {
         try
         {
            _filename   = Settings.LogFile(name);
            FileStream stream = new FileStream(_filename, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Read);
            _writer     = new StreamWriter(stream);
            _locked     = false;
            // Logged under the class Logger, since Create is the caller two frames up.
            Write("Ouverture du fichier journal");
         }
         catch(Exception ex)
         {
            _writer     = null;
            Console.WriteLine(ex);
         }
      }

      public static void Close()
      {
         if(_writer != null)
         {
            try
            {
               // A failed write has locked the log already: its closing line is not written.
               if(! _locked)
                  Write("Fermeture du fichier journal");
               _locked  = true;
               _writer.Flush();
               _writer.Close();
               _writer  = null;
            }
            catch(Exception ex)
            {
               Console.WriteLine(ex);
               // The file is closed even when the flush fails, and the failing writer dropped.
               try { _writer.Close(); } catch(Exception closing) { Console.WriteLine(closing); }
               _writer  = null;
            }
         }
      }

      public static void Write(Exception err)
      {
         // Read before anything else so the caller's class is kept; the recursive call for an
         // inner exception is made from this method, so it is logged under Logger.
         String cls = CurrentClass;
         try
         {
            StringBuilder builder   = new StringBuilder();
            builder.AppendLine(err.Message.Trim());
            if(err.StackTrace != null && ! err.StackTrace.Trim().Equals(String.Empty))
            {
               builder.AppendLine(err.StackTrace.TrimEnd());
            }
            Write(builder.ToString(), cls);
            if(err.InnerException != null)
            {
               Write(err.InnerException);
            }
         }
         catch(Exception ex)
         {
            // A failure while building the message is logged as its own stack trace, under the
            // class Logger.
            Write(ex.StackTrace);
         }
      }

      public static void Write(String format, params Object[]args)
      {
         String cls = CurrentClass;
         Write(String.Format(format, args), cls);
      }

      public static void Write(String line)
      {
         String cls = CurrentClass;
         Write(line, cls);
      }

      private static void Write(String line, String cls)
      {
         int count      = 0;
         // Polls up to eleven times at 100 ms, about 1.1 s in all; if the lock has not cleared by
         // then, the line is dropped.
         while(_writer != null && _locked)
         { 
            ++count;
            System.Threading.Thread.Sleep(100); 
            if(count > 10)
            {
               return;
            }
         }
         if(_writer == null)
         {
            return;
         }
         // Rotate may replace _writer through Create, so the line below then goes to the reopened
         // file.
         Rotate();
         try
         {
            // Each line reads date, [process id], (caller class), then the text with trailing
            // whitespace removed.
            _writer.WriteLine("{0} [{1}] ({2}) {3}", CurrentDate, CurrentPid, cls, line.TrimEnd());
            _writer.Flush();
         }
         catch (Exception ex)
         {
            Console.WriteLine(ex);
            // Locked first, so that Close does not write through the failing writer again.
            _locked  = true;
            Close();
         }
      }

      private static void Rotate()
      {
         if(_writer != null && _writer.BaseStream.Position > LIMIT)
         {
            _locked  = true;
            _writer.WriteLine("{0} [{1}] {2}", CurrentDate, CurrentPid, "Rotation du fichier journal");
            _writer.Close();
            String filename            = Path.GetFileName(_filename);
            // The "?" wildcard at the end matches one character after the dot or none, so this
            // finds the live file and its numbered copies such as ".1" to ".7".
            System.Collections.Generic.List<String> files   = new System.Collections.Generic.List<String>(Directory.GetFiles(Settings.LogPath, filename + ".?"));
            files.Sort();
            // Goes from the highest index down, so each file moves to a free number: the live
            // file at index 0 becomes ".1", the copy at index 6 becomes ".7", and any beyond the
            // first seven are deleted.
            for(long count = files.Count - 1; count >= 0; --count)
            {
               try
               {
                  if(count >= MAXFILE)
                  {
                     File.Delete(files[(int)count]);
                  }
                  else
                  {
                     File.Move(files[(int)count], Settings.LogFile(String.Format("{0}.{1}", filename, (count + 1))));
                  }
               }
               catch(Exception ex)
               {
                  Console.WriteLine(ex);
               }
            }
            // Passes the bare file name, which Create resolves through Settings.LogFile to a new
            // file at the original path, clearing the lock and writing the opening line.
            Create(filename);
         }
      }

      #region Properties

      private static String CurrentDate
      {
         get
         {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss zzz");
         }
      }

      private static int CurrentPid
      {
         get
         {
            return Process.GetCurrentProcess().Id;
         }
      }

      private static String CurrentClass
      {
         get
         {
            // Frame 0 is this getter and frame 1 the Write overload reading it, so frame 2 is that
            // overload's caller.
            return new StackFrame(2).GetMethod().ReflectedType.Name;
         }
      }

      #endregion
   }
}

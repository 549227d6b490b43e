/*
 * Saves exception details as XML files in the bug folder and later uploads them to the licence
 * service. CreateReport serializes an exception chain through the WebException mirror class;
 * UploadReports starts a thread that base64-encodes every saved report, sends it with the OS and
 * assembly version, and deletes it. Neither path throws: errors are logged as critical.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using System.Reflection;

namespace Pelrimex.Common
{
    public class ReporException
    {
        public static void CreateReport(Exception exc)
        {
            FileStream fs = null;
            try
            {
                DateTime dt = DateTime.UtcNow;
                // The name has one-second resolution and FileMode.Create overwrites, so two
                // reports in the same second keep only the later one.
                string filename = dt.ToString("yyyyMMddHHmmss") + ".xml";

                filename = Settings.BugFile(filename);

                fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                XmlSerializer xs = new XmlSerializer(typeof(WebException));
                xs.Serialize(fs, new WebException(exc));
            }
            catch (Exception e)
            {
                Log.Write(LogType.Admin, LogLevel.Critical, e);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        public static void UploadReports()
        {
            // A new Thread is a foreground thread by default, so the process stays alive until the
            // upload loop ends; the caller does not wait.
            Thread t = new Thread(new ThreadStart(processUpload));
            t.Start();
        }

        private static void processUpload()
        {
            LicenceWebService licence = new LicenceWebService();
            string system = Environment.OSVersion.ToString();
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            if (Directory.Exists(Settings.BugPath) == false)
                return;

            // Each file is deleted after reportBug, and reportBug swallows errors, so a failed
            // upload still deletes the report; a report that cannot be read or deleted is kept.
            string[] flds = Directory.GetFiles(Settings.BugPath, "*.xml", SearchOption.TopDirectoryOnly);
            foreach (string field in flds)
            {
                try
                {
                    // InsertLineBreaks wraps the base64 text every 76 characters.
                    string exception = Convert.ToBase64String(File.ReadAllBytes(field), Base64FormattingOptions.InsertLineBreaks);
                    licence.reportBug(system, version, exception);
                    File.Delete(field);
                }
                catch (Exception e)
                {
                    Log.Write(LogType.Admin, LogLevel.Critical, e);
                }
            }  
        }

    }

    /// <summary>
    /// XmlSerializer needs the parameterless constructor and the public read-write properties
    /// below.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName="Exception")]
    public class WebException
    {
        private string source;
        private string trace;
        private string message;
        private WebException innerexception;

        public WebException()
        { }

        /// <summary>
        /// Copies source, message and stack trace, then recurses on InnerException, so a chain of
        /// three exceptions becomes three nested elements.
        /// </summary>
        public WebException(Exception err)
        {
            source = err.Source;
            message = err.Message;
            trace = err.StackTrace;
            if (err.InnerException != null)
                innerexception = new WebException(err.InnerException);
        }

        public string Source
        {
            set { source = value; }
            get { return source; }
        }
        public string Message
        {
            set { message = value; }
            get { return message; }
        }
        public string Trace
        {
            set { trace = value; }
            get { return trace; }
        }
        public WebException InnerException
        {
            set { innerexception = value; }
            get { return innerexception; }
        }
    }

}

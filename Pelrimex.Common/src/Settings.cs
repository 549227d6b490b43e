/*
 * Resolves the folders the program reads and writes. Data folders (configuration, log, bugs,
 * reports) sit under the machine-wide application data folder, and their properties create the
 * folder on each access if it is missing; the folders for report styles, support files, languages
 * and executables sit beside the executing assembly and are never created here. The *File helpers
 * combine one of these folders with a name.
 */
using System;
using System.IO;
using System.Reflection;

namespace Pelrimex.Common
{
    public class Settings
    {
        /// <summary>
        /// Computed once, at type initialization, from the all-users application data folder.
        /// </summary>
        private static string RootPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "IDSbackup");
        /// <summary>
        /// Folder of this assembly's file, not necessarily the process working directory.
        /// </summary>
        private static string StartupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// These two checks only look and create nothing, unlike the ConfigurationPath property.
        /// </summary>
        public static bool ConfigurationPathExists()
        {
            string path = Path.Combine(RootPath, "Configuration");
            return Directory.Exists(path);
        }

        public static bool ConfigurationFileExists(string file)
        {
            string path = Path.Combine(RootPath, "Configuration");
            string filename = Path.Combine(path, file);
            return File.Exists(filename);
        }

        public static string ConfigurationPath
        {
            get
            {
                string path = Path.Combine(RootPath, "Configuration");
                if( Directory.Exists(path) == false )
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Reading ConfigurationPath here creates the folder as a side effect; Path.Combine returns
        /// file unchanged when it is an absolute path.
        /// </summary>
        public static string ConfigurationFile(string file)
        {
            return Path.Combine(ConfigurationPath, file);
        }

        public static string LogPath
        {
            get
            {
                string path = Path.Combine(RootPath, "Log");
                if (Directory.Exists(path) == false)
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string LogFile(string file)
        {
            return Path.Combine(LogPath, file);
        }

        public static string BugPath
        {
            get
            {
                string path = Path.Combine(RootPath, "Bugs");
                if (Directory.Exists(path) == false)
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string BugFile(string file)
        {
            return Path.Combine(BugPath, file);
        }

        public static string ReportPath
        {
            get
            {
                string path = Path.Combine(RootPath, "Reports");
                if (Directory.Exists(path) == false)
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string ReportFile(string file)
        {
            return Path.Combine(ReportPath, file);
        }

        public static string StyleReportPath
        {
            get
            {
                return Path.Combine(StartupPath, "Report");
            }
        }

        public static string StyleReportFile(string file)
        {
            return Path.Combine(StyleReportPath, file);
        }

        public static string SupportPath
        {
            get
            {
                return Path.Combine( StartupPath, "Support" );
            }
        }

        /// <summary>
        /// Unlike ExecFile, the result is normalized by GetFullPath, so "..\x" resolves to the
        /// parent of the startup folder.
        /// </summary>
        public static string StartupFile(string file)
        {
            return Path.GetFullPath(Path.Combine(StartupPath, file));
        }

        /// <summary>
        /// Language "en" maps to Languages\en.xml under the startup folder; the file itself is not
        /// checked for existence.
        /// </summary>
        public static string LanguageFile(string language)
        {
            string path = Path.Combine(StartupPath, "Languages");
            return Path.Combine(path, language + ".xml");
        }

        public static string ExecPath
        {
            get { return StartupPath; }
        }
        public static string ExecFile(string file)
        {
            return Path.Combine(StartupPath, file);
        }


    }
}

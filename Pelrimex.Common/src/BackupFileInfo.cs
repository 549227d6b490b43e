/*
 * Wraps FileInfo and DirectoryInfo so callers see attributes as BackupFileAttributes and get a
 * full path fixed when the object is built. Each wrapper resolves the given path once in its
 * constructor. Every property except FullName then reads or writes through the wrapped object, so
 * its values come from that object's cached state, which these classes never refresh.
 */
using System;
using System.IO;


namespace Pelrimex.Common
{

    public class BackupFileInfo
    {

        private string filename;
        FileInfo inf;

        public BackupFileInfo(string fileName)
        {
            inf = new FileInfo(fileName);
            filename = inf.FullName;
        }


        #region Méthodes Publiques d'PELRIMEX_FileInfo
        #region Propriétés d'PELRIMEX_FileInfo
        public BackupFileAttributes Attributes
        {
            // Converts by flag name, not by number. The FileAttributes text, such as "ReadOnly,
            // Archive", is parsed into BackupFileAttributes, so every name set on the file must
            // exist there or Enum.Parse throws. The setter does the same in reverse.
            get { return (BackupFileAttributes)Enum.Parse(typeof(BackupFileAttributes), inf.Attributes.ToString()); }
            set { inf.Attributes = (FileAttributes)Enum.Parse(typeof(FileAttributes), value.ToString()); }
        }
        public DateTime CreationTime
        {
            get { return inf.CreationTime; }
            set { inf.CreationTime = value; }
        }
        public Boolean Exists { get { return inf.Exists; } }
        public String Extension { get { return inf.Extension; } }
        /// <summary>
        /// Setting this changes only the stored string; the wrapped FileInfo, and so every other
        /// property, still describes the path given to the constructor.
        /// </summary>
        public String FullName { get { return filename; } set { filename = value; } }
        public DateTime LastAccessTime
        {
            get { return inf.LastAccessTime; }
            set { inf.LastAccessTime = value; }
        }
        public DateTime LastWriteTime
        {
            get { return inf.LastWriteTime; }
            set { inf.LastWriteTime = value; }
        }
        /// <summary>
        /// FileInfo.Length throws FileNotFoundException when the file does not exist, so check
        /// Exists first.
        /// </summary>
        public long Length { get { return inf.Length; } }
        public String Name { get { return inf.Name; } }
        public bool IsReadOnly { get { return inf.IsReadOnly; } }
        #endregion
        #endregion

    }




    public class BackupDirectoryInfo
    {
        private string path;
        DirectoryInfo inf;

        public BackupDirectoryInfo(string path)
        {
            inf = new DirectoryInfo(path);
            this.path = inf.FullName;
        }

        #region Méthodes Publiques d'PELRIMEX_DirectoryInfo
        #region Propriétés d'PELRIMEX_DirectoryInfo
        public BackupFileAttributes Attributes
        {
            get { return (BackupFileAttributes)Enum.Parse(typeof(BackupFileAttributes), inf.Attributes.ToString()); }
            set { inf.Attributes = (FileAttributes)Enum.Parse(typeof(FileAttributes), value.ToString()); }
        }
        public DateTime CreationTime
        {
            get { return inf.CreationTime; }
            set { inf.CreationTime = value; }
        }
        public Boolean Exists { get { return inf.Exists; } }
        public String Extension { get { return inf.Extension; } }
        /// <summary>
        /// As in BackupFileInfo, setting this leaves the wrapped DirectoryInfo on the original
        /// path.
        /// </summary>
        public String FullName { get { return path; } set { path = value; } }
        public DateTime LastAccessTime
        {
            get { return inf.LastAccessTime; }
            set { inf.LastAccessTime = value; }
        }
        public DateTime LastWriteTime
        {
            get { return inf.LastWriteTime; }
            set { inf.LastWriteTime = value; }
        }
        public String Name { get { return inf.Name; } }
        #endregion
        #endregion
    }






}

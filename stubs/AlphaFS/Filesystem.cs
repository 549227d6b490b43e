// Stand-in for AlphaFS 1.x (Alphaleonis.Win32.Filesystem), which calls the Win32 API and rejects
// Linux paths. Only the members that Pelrimex.Common.VFS calls are present; they forward to
// System.IO.
// Paths arrive in Win32 long form: "\\?\" before a root ("\\?\C:\", and on Linux "\\?\/" before
// every "/", see LocalFSNode) and "\\?\UNC\server\share\". Before System.IO is called the "\\?\"
// parts are dropped, "\\?\UNC\" becomes "\\", and on Linux the Win32 separator "\" becomes "/"
// (so a Linux name that holds "\" cannot be reached). FullName keeps the form it was given;
// entries listed by a folder are named with its FullName, "\" and their name.
using System;
using System.Security.AccessControl;

namespace Alphaleonis.Win32.Filesystem
{
    public enum FileMode
    {
        Create = 2,
        Open = 3
    }

    public enum FileAccess
    {
        Read = 1,
        Write = 2
    }

    [Flags]
    public enum FileAttributes
    {
        ReparsePoint = 0x400
    }

    public static class WinFileAttribUtils
    {
        public static System.IO.FileAttributes Convert(FileAttributes attributes)
        {
            return (System.IO.FileAttributes)(int)attributes;
        }
    }

    public class FileSystemEntryInfo
    {
        public bool IsDirectory { get; private set; }

        internal FileSystemEntryInfo(bool isDirectory)
        {
            IsDirectory = isDirectory;
        }
    }

    public abstract class FileSystemInfo
    {
        readonly string fullName;
        internal readonly System.IO.FileSystemInfo sys;

        internal FileSystemInfo(string path, System.IO.FileSystemInfo sys)
        {
            fullName = path;
            this.sys = sys;
        }

        public string FullName { get { return fullName; } }
        public string Name { get { return sys.Name; } }
        public bool Exists { get { return sys.Exists; } }

        public FileAttributes Attributes
        {
            get { return (FileAttributes)(int)sys.Attributes; }
            set { sys.Attributes = (System.IO.FileAttributes)(int)value; }
        }

        public DateTime CreationTime { get { return sys.CreationTime; } set { sys.CreationTime = value; } }
        public DateTime LastWriteTime { get { return sys.LastWriteTime; } set { sys.LastWriteTime = value; } }
        public DateTime LastAccessTime { get { return sys.LastAccessTime; } set { sys.LastAccessTime = value; } }

        public FileSystemEntryInfo SystemInfo
        {
            get { return new FileSystemEntryInfo(System.IO.Directory.Exists(sys.FullName)); }
        }

        public void Delete()
        {
            sys.Delete();
        }

        public void Refresh()
        {
            sys.Refresh();
        }
    }

    public class FileInfo : FileSystemInfo
    {
        public FileInfo(string path) : base(path, new System.IO.FileInfo(Path.Native(path))) { }

        public long Length { get { return ((System.IO.FileInfo)sys).Length; } }

        public System.IO.Stream Open(FileMode mode, FileAccess access)
        {
            return ((System.IO.FileInfo)sys).Open((System.IO.FileMode)mode, (System.IO.FileAccess)access);
        }
    }

    public class DirectoryInfo : FileSystemInfo
    {
        public DirectoryInfo(string path) : base(path, new System.IO.DirectoryInfo(Path.Native(path))) { }

        public FileSystemInfo[] GetFileSystemInfos()
        {
            System.IO.FileSystemInfo[] entries = ((System.IO.DirectoryInfo)sys).GetFileSystemInfos();
            FileSystemInfo[] result = new FileSystemInfo[entries.Length];
            string parent = FullName.TrimEnd('\\', '/') + "\\";
            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i] is System.IO.DirectoryInfo)
                    result[i] = new DirectoryInfo(parent + entries[i].Name);
                else
                    result[i] = new FileInfo(parent + entries[i].Name);
            }
            return result;
        }
    }

    public static class File
    {
        public static bool Exists(string path)
        {
            return System.IO.File.Exists(Path.Native(path));
        }

        public static void Delete(string path)
        {
            System.IO.File.Delete(Path.Native(path));
        }

        public static System.IO.Stream Open(string path, FileMode mode, FileAccess access)
        {
            return System.IO.File.Open(Path.Native(path), (System.IO.FileMode)mode, (System.IO.FileAccess)access);
        }

        public static FileSecurity GetAccessControl(string path)
        {
            return System.IO.File.GetAccessControl(Path.Native(path));
        }

        // The sections to write are those the caller set in fileSecurity.
        public static void SetAccessControl(string path, FileSecurity fileSecurity, AccessControlSections includeSections)
        {
            System.IO.File.SetAccessControl(Path.Native(path), fileSecurity);
        }
    }

    public static class Directory
    {
        public static bool Exists(string path)
        {
            return System.IO.Directory.Exists(Path.Native(path));
        }

        public static void CreateDirectory(string path)
        {
            System.IO.Directory.CreateDirectory(Path.Native(path));
        }
    }

    public static class Path
    {
        public static string Combine(string path1, string path2)
        {
            return System.IO.Path.Combine(path1, path2);
        }

        // Gives the folder as a plain path, which the members above accept too.
        public static string GetDirectoryName(string path)
        {
            return System.IO.Path.GetDirectoryName(Native(path));
        }

        public static string GetPathRoot(string path)
        {
            return System.IO.Path.GetPathRoot(path);
        }

        internal static string Native(string path)
        {
            path = path.Replace(@"\\?\UNC\", @"\\").Replace(@"\\?\", "");
            if (System.IO.Path.DirectorySeparatorChar != '\\')
                path = path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            return path;
        }
    }
}

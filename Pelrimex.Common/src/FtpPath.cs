/*
 * Static helpers for slash-separated remote paths, numbered-suffix file versions and Unix
 * timestamps. The path helpers work on plain strings without touching a server, and each drops at
 * most one trailing slash before splitting.
 */
using System;
using System.Security.Cryptography;

namespace Pelrimex.Common
{
    public class FtpPath
    {

        /// <summary>
        /// Parent of a path: "/a/b/" loses its slash, the last '/' is then at index 2, giving "/a";
        /// "/a" (index 0) and "name" (no slash) both give "/".
        /// </summary>
        public static string GetPath( string path )
        {
            if (path.Length > 0 && path[path.Length - 1] == '/')
                path = path.Substring(0, path.Length - 1);

            int index = path.LastIndexOf('/');
            if (index > 0)
                return path.Substring(0, index);
            else
                return "/";
        }

        /// <summary>
        /// Last segment: "/a/b/" gives "b", but a path with no slash, such as "name", gives "/"
        /// rather than itself.
        /// </summary>
        public static string GetFilename(string path)
        {
            if (path.Length > 0 && path[path.Length - 1] == '/')
                path = path.Substring(0, path.Length - 1);

            int index = path.LastIndexOf('/');
            if (index >= 0)
                return path.Substring(index + 1);
            else
                return "/";
        }

        /// <summary>
        /// Only path1's trailing slash is removed; a leading slash on path2 is kept, so "/a/" and
        /// "b" give "/a/b" while "/a" and "/b" give "/a//b".
        /// </summary>
        public static string Combine( string path1, string path2)
        {
            if (path1.EndsWith("/"))
                path1 = path1.Substring(0, path1.Length - 1);  
            return path1 + "/" + path2; 
        }


        /// <summary>
        /// Drops a trailing numeric version: "data.txt.3" gives "data.txt", while "data.txt" and a
        /// bare "3" come back unchanged.
        /// </summary>
        public static string GetGenericFilename(string filename)
        {
            string[] flds = filename.Split('.');
            int v;

            if (flds.Length > 1 && int.TryParse(flds[flds.Length - 1], out v))
            {
                string[] rst = new string[flds.Length - 1];
                Array.Copy(flds, rst, flds.Length - 1);
                return string.Join(".", rst);
            }

            return filename;
        }

        /// <summary>
        /// Returns that numeric suffix, or 0 when there is none, since TryParse leaves v at 0 on
        /// failure.
        /// </summary>
        public static int GetVersionFilename(string filename)
        {
            int v = 0;
            string[] flds = filename.Split('.');
            if( flds.Length > 1 )
                int.TryParse(flds[flds.Length - 1], out v);
            return v;
        }

        public static DateTime Unix2Net(int timestamp)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            return dt.AddSeconds(timestamp);
        }

        /// <summary>
        /// Dates before 1970 give 0, and the int cast cuts off fractional seconds.
        /// </summary>
        public static int Net2Unix(DateTime datetime)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            if (datetime.Ticks < dt.Ticks)
                return 0;
            TimeSpan ts = new TimeSpan(datetime.Ticks - dt.Ticks);
            return (int)ts.TotalSeconds;
        }

    }
}

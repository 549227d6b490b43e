/*
 * OS helpers: gzip compression and decompression of single files, process launching, machine and
 * OS identification through WMI, network speed, forced shutdown and architecture detection. The
 * WMI class reads one property from every instance of a WMI class and keeps the last non-null
 * value. Its GetString logs errors and returns an empty string, while GetInt lets errors propagate
 * and returns -1 when nothing matched.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Management;
using System.IO.Compression;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Diagnostics;
using System.Net.Mail;

namespace Pelrimex.Common
{
    public class Windows
    {
        public enum ArchitectureType : int
        {
            X86 = 0,
            X64 = 1,
            IA64 = 2,
            Unknown = 3
        }

        /// <summary>
        /// Values match the ProductType numbers of Win32_OperatingSystem, so the WMI integer is
        /// cast directly.
        /// </summary>
        public enum ProductType : int
        {
            WorkStation = 1,
            DomainController = 2,
            Server = 3
        }

        /// <summary>
        /// Win32Shutdown flags: adding 4 to log off, shutdown or reboot forces it, e.g. 1 + 4 = 5
        /// is a forced shutdown.
        /// </summary>
        const int LOG_OFF = 0;
        const int FORCE_LOG_OFF = 4;
        const int SHUTDOWN = 1;
        const int FORCE_SHUTDOWN = 5;
        const int REBOOT = 2;
        const int FORCE_REBOOT = 6;

        /// <summary>
        /// Compress file GZ
        /// </summary>
        public static string CompressFile(string filename)
        {
            // Returns the path of the new archive, or null when the source does not exist.
            if (System.IO.File.Exists(filename))
            {

                // An existing .gz of the same name is replaced, and errors opening or writing
                // propagate to the caller.
                string file_out = filename + ".gz";
                if (System.IO.File.Exists(file_out))
                    System.IO.File.Delete(file_out);

                // FileShare.ReadWrite lets the file be read while another process still has it
                // open for writing.
                FileStream source = new FileStream(filename, FileMode.Open, FileAccess.Read, System.IO.FileShare.ReadWrite);
                FileStream destination = new FileStream(file_out, FileMode.Create, FileAccess.Write, FileShare.None);
                GZipStream Compressor = new GZipStream(destination, CompressionMode.Compress);

                int bufferSize = 4096;
                byte[] buffer = new byte[bufferSize];

                // If the file grows while being read, the loop simply keeps going until it catches
                // up; if it shrinks, the loop ends at its new end.
                while (source.Position < source.Length)
                {
                    int read = source.Read(buffer, 0, bufferSize);
                    Compressor.Write(buffer, 0, read);
                }
                source.Close();
                Compressor.Flush();
                Compressor.Close();
                destination.Close();

                return file_out;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// UnCompress GZ file
        /// </summary>
        public static string UnCompressFile(string filename)
        {
            // Handles only names ending in .gz, in any case; "backup.log.2.GZ" becomes
            // "backup.log.2", and other names give null. The name must be at least three
            // characters long or Substring throws.
            if (filename.Substring(filename.Length - 3).ToLower().Equals(".gz") == true)
            {
                string file_out = filename.Substring(0, filename.Length - 3);

                try
                {

                    // An existing output file is overwritten. Any failure after this point is
                    // logged as a Notice and null is returned.
                    if (System.IO.File.Exists(file_out))
                        System.IO.File.Delete(file_out);

                    FileStream source = new FileStream(filename, FileMode.Open, FileAccess.Read, System.IO.FileShare.ReadWrite);
                    GZipStream DeCompressor = new GZipStream(source, CompressionMode.Decompress);
                    FileStream destination = new FileStream(file_out, FileMode.Create, FileAccess.Write, FileShare.None);

                    int bufferSize = 4096;
                    byte[] buffer = new byte[bufferSize];
                    int read;
                    while (true)
                    {
                        // Reads until the decompressor returns 0, which marks the end of the
                        // compressed data.
                        read = DeCompressor.Read(buffer, 0, bufferSize);
                        if (read == 0)
                            break;
                        destination.Write(buffer, 0, read);
                    }

                    source.Close();
                    DeCompressor.Close();
                    destination.Flush();
                    destination.Close();

                    return file_out;

                }
                catch (Exception err)
                {
                    Log.Write(LogType.Backup, LogLevel.Notice, err);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Delete file if exists
        /// </summary>
        public static bool DeleteIfExists(string filename)
        {
            // Returns true when the file is gone afterwards, whether it was deleted or never
            // existed. Returns false only when deletion failed, which is logged.
            if (System.IO.File.Exists(filename))
            {
                try
                {
                    System.IO.File.Delete(filename);
                    return true;
                }
                catch (Exception err)
                {
                    Log.Write(LogType.File, LogLevel.Error, err);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Fork command without Result
        /// </summary>
        public static void Exec(string cmd)
        {
            try
            {
                // The whole string is the file to start and is not split into program and
                // arguments. Close only releases the handle, and the process keeps running. Start
                // failures are ignored.
                Process p = Process.Start(new ProcessStartInfo(cmd));
                p.Close();
            }
            catch (Exception) { }
        }

        public static int ExecWait(string cmd)
        {
            int r = 0;
            // Blocks until the process exits and returns its exit code; unlike Exec, a start
            // failure throws.
            Process p = Process.Start(new ProcessStartInfo(cmd));

            p.WaitForExit();
            r = p.ExitCode;
            p.Close();

            return r;
        }


        public static string GetProcessorID()
        {
            string CpuID = WMI.GetString("Win32_Processor", "ProcessorId");
            string Manufacturer = WMI.GetString("Win32_Processor", "Manufacturer");

            // Returns "ProcessorId@Manufacturer". A value WMI cannot supply becomes an empty
            // string, e.g. "@" if both are missing.
            return CpuID + "@" + Manufacturer;
        }

        public static string GetOperatingSystemID()
        {
            string Caption = WMI.GetString("Win32_OperatingSystem", "Caption");
            string Serial = WMI.GetString("Win32_OperatingSystem", "SerialNumber");
            string Install = WMI.GetString("Win32_OperatingSystem", "InstallDate");

            return Caption + "-" + Serial + "-" + Install;
        }

        public static string GetProcessorHashID()
        {
            // Combines processor and OS identity and hashes it with iTools.HashMD5Str, so the
            // result changes if any of the five WMI values changes.
            return iTools.HashMD5Str(Windows.GetProcessorID() + Windows.GetOperatingSystemID());
        }

        public static long GetNetworkInterfaceSpeed()
        {


            // Get a list of all network interfaces (usually one per network card, dialup, and VPN connection)

            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                // The first Ethernet interface in enumeration order wins, whatever its state;
                // Speed is in bits per second.
                if (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    return n.Speed;
                }

            }
            // Without an Ethernet interface, 1 Gbit/s is assumed.
            return 1000000000;
        }

        /// <summary>
        /// Shutdown computer
        /// </summary>
        public static void ShutdownNow()
        {
            ManagementClass os = null;
            ManagementBaseObject p = null;

            os = new ManagementClass("Win32_OperatingSystem");
            // get the operating system
            os.Get();
            // enable to be privileged to shutdown and restart
            os.Scope.Options.EnablePrivileges = true;

            // invoke win32shutdown on the operating system
            p = os.GetMethodParameters("Win32Shutdown");

            // set the shutdown flags
            p["Flags"] = FORCE_SHUTDOWN;
            // reserved is always 0
            p["Reserved"] = 0;
            // Get all instances of the os object usually one
            ManagementObjectCollection instances = os.GetInstances();
            // Call into the operating systems
            // shutdown methods

            foreach (ManagementObject x in instances)
            {
                // Flag 5 forces the shutdown even if applications hold unsaved data.
                x.InvokeMethod("Win32Shutdown", p, null);
            }

        }



        public static string OperatingSystemCaption
        {
            get
            {
                return WMI.GetString("Win32_OperatingSystem", "Caption");
            }
        }

        public static ProductType OperatingSystemProductType
        {
            get
            {
                // GetInt returns -1 when the property is missing, which casts to a value outside
                // ProductType.
                return (ProductType)WMI.GetInt("Win32_OperatingSystem", "ProductType");
            }
        }

        public static string ComputerSystemType
        {
            get
            {
                return WMI.GetString("Win32_ComputerSystem", "SystemType");
            }
        }

        public static ArchitectureType ComputerSystemArchitectureType
        {
            get
            {
                // Comparisons are exact and case-sensitive. Any other text, including the empty
                // string GetString returns on failure, gives Unknown.
                string type = ComputerSystemType;
                if (type == "X86-based PC")
                    return ArchitectureType.X86;

                if (type == "64-bit Intel PC")
                    return ArchitectureType.X64;
                if (type == "x64-based PC")
                    return ArchitectureType.X64;

                if (type == "64-bit Alpha PC")
                    return ArchitectureType.IA64;
                return ArchitectureType.Unknown;
            }
        }
        public static ArchitectureSystem ComputerSystemArchType
        {
            get
            {
                // Unlike ComputerSystemArchitectureType, unrecognised text, including an empty
                // string, maps to Common, and "64-bit Alpha PC" has no case of its own.
                switch (ComputerSystemType)
                {
                    case null:
                        return ArchitectureSystem.x86;
                    case "X86-based PC":
                        return ArchitectureSystem.x86;
                    case "64-bit Intel PC":
                        return ArchitectureSystem.x64;
                    case "x64-based PC":
                        return ArchitectureSystem.x64;
                    default:
                        return ArchitectureSystem.Common;

                }
            }

        }
    }

    public class WMI
    {
        /// <summary>
        /// Get integer WMI
        /// </summary>
        public static int GetInt(string mclass, string mproperty)
        {
            // Stays -1 unless some instance has a non-null value; with several instances the last
            // one wins.
            int result = -1;
            ManagementClass mc = new ManagementClass(mclass);
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                foreach (PropertyData sproperty in mo.Properties)
                {
                    if (sproperty.Name.Equals(mproperty) && sproperty.Value != null)
                    {
                        // The value must be a boxed UInt32, else the cast throws
                        // InvalidCastException. The checked cast throws OverflowException for
                        // values above int.MaxValue, and nothing here catches either exception.
                        result = checked((int)((UInt32)sproperty.Value));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get string WMI
        /// </summary>
        public static string GetString(string mclass, string mproperty)
        {
            string result = string.Empty;
            try
            {
                ManagementClass mc = new ManagementClass(mclass);
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    foreach (PropertyData sproperty in mo.Properties)
                    {
                        // Property names compare ordinally and case-sensitively; the last non-null
                        // match wins.
                        if (sproperty.Name.Equals(mproperty) && sproperty.Value != null)
                        {
                            result = sproperty.Value.ToString();
                        }
                    }
                }
            }
            catch (Exception err)
            {

                // On any WMI error the value found so far, often the empty string, is returned
                // after logging.
                Log.Write(LogType.Master, LogLevel.Notice, err);
            }
            return result;
        }



    }
}

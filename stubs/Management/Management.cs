// Stand-in for System.Management (WMI), which Mono does not implement.
// It answers the Win32_Processor, Win32_OperatingSystem and Win32_ComputerSystem properties that
// Pelrimex.Common reads from this machine's /proc/cpuinfo, /etc/os-release and /etc/machine-id.
// The Windows edition caption is the stand-in's own setting, since the product knows no other. A
// method call (Win32Shutdown) is appended to the stand-in's log, /tmp/wmi-stand-in.log, and never
// carried out.
// Only the members that Pelrimex.Common calls are present.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get { object v; return values.TryGetValue(name, out v) ? v : null; }
            set { values[name] = value; }
        }

        public IEnumerable<PropertyData> Properties
        {
            get
            {
                foreach (KeyValuePair<string, object> v in values)
                    yield return new PropertyData(v.Key, v.Value);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public class InvokeMethodOptions { }

    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementScope
    {
        readonly ConnectionOptions options = new ConnectionOptions();
        public ConnectionOptions Options { get { return options; } }
    }

    public class ManagementObject : ManagementBaseObject
    {
        readonly string className;

        internal ManagementObject(string className) { this.className = className; }

        public object InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            string args = "";
            if (inParameters != null)
                foreach (PropertyData p in inParameters.Properties)
                    args += " " + p.Name + "=" + p.Value;
            File.AppendAllText("/tmp/wmi-stand-in.log", String.Format("{0:u} WMI stand-in: {1}.{2}{3} requested, not carried out\n", DateTime.Now, className, methodName, args));
            return 0u;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> items;
        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ManagementClass : ManagementObject
    {
        /// <summary>The stand-in's setting: the operating system caption it answers.</summary>
        public static string OperatingSystemCaption = "Microsoft Windows 7 Professional";

        readonly string name;
        readonly ManagementScope scope = new ManagementScope();

        public ManagementClass(string path) : base(path) { name = path; }

        public ManagementScope Scope { get { return scope; } }

        public void Get() { }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return new ManagementBaseObject();
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObject o = new ManagementObject(name);
            switch (name)
            {
                case "Win32_Processor":
                    Dictionary<string, string> cpu = ReadPairs("/proc/cpuinfo", ':');
                    o["Manufacturer"] = Value(cpu, "vendor_id");
                    o["ProcessorId"] = Value(cpu, "cpu family") + "-" + Value(cpu, "model") + "-" + Value(cpu, "stepping");
                    break;
                case "Win32_OperatingSystem":
                    Dictionary<string, string> os = ReadPairs("/etc/os-release", '=');
                    o["Caption"] = OperatingSystemCaption;
                    o["Version"] = Value(os, "VERSION_ID").Trim('"');
                    o["SerialNumber"] = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
                    o["InstallDate"] = File.Exists("/etc/machine-id") ? File.GetLastWriteTimeUtc("/etc/machine-id").ToString("yyyyMMddHHmmss.000000+000") : "";
                    o["ProductType"] = 1u;
                    break;
                case "Win32_ComputerSystem":
                    o["SystemType"] = Environment.Is64BitOperatingSystem ? "x64-based PC" : "X86-based PC";
                    break;
                default:
                    throw new ManagementException("Invalid class " + name);
            }
            return new ManagementObjectCollection(new List<ManagementObject> { o });
        }

        static string Value(Dictionary<string, string> pairs, string key)
        {
            string v;
            return pairs.TryGetValue(key, out v) ? v : "";
        }

        static Dictionary<string, string> ReadPairs(string file, char separator)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            if (!File.Exists(file))
                return pairs;
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf(separator);
                if (i > 0 && !pairs.ContainsKey(line.Substring(0, i).Trim()))
                    pairs[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            return pairs;
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }
}

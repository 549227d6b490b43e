/*
 * Identifies the running Windows edition by matching the WMI caption against a fixed list of
 * edition names. It also records whether that edition is a server one.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Pelrimex.Common
{
    [Serializable, XmlRoot(ElementName = "WindowsVersion", IsNullable = false)]
    public class WindowsVersion
    {
        [XmlIgnore]
        public static string[] Editions = new string[] { "Windows 2000", "Windows XP", "Windows Server 2003", "Windows Vista", "Windows Server 2008", "Windows 7", "Windows Server 2010", "Windows Small Business Server 2011", "Windows Server 2012" };
        private string edition;
        private bool server;

        public WindowsVersion(){}
        
        public WindowsVersion(string edition)
        {
            this.edition = edition;
            if (edition.Contains("Server") == true)
                server = true;
        }
        
        public static WindowsVersion GetCurrent()
        {
            string caption = Windows.OperatingSystemCaption;
            foreach (string ed in WindowsVersion.Editions)
            {
                // Each space becomes ".*" and at least one character must come first. For example,
                // "Windows 7" gives ".+Windows.*7.*", which matches "Microsoft Windows 7
                // Professional". The first edition in list order that matches wins.
                string pattern = ".+" + ed.Replace(" ", ".*") + ".*";
                Regex reg = new Regex(pattern);
                Match mat = reg.Match(caption);
                if (mat.Success)
                    return new WindowsVersion(ed);
            }
            // With no match, the caption is reported and an exception thrown, so callers must
            // handle unknown editions.
            ReporException.CreateReport(new Exception(caption + "Not Match"));
            throw new Exception("Unknown windows edition");
        }

        public string Edition { get { return edition; } set { edition = value; } }

        [XmlIgnore]
        public bool Server { get { return this.server; } }
        
        public override string ToString()
        {
            return this.edition;
        }

        public bool Equals(WindowsVersion obj)
        {
            return this.Edition.Equals(obj.Edition);
        }
    }
}

/*
 * Holds a slash-separated wildcard exclusion pattern and converts it into an anchored,
 * case-insensitive regular expression that matches backslash-separated paths. GetBasicList
 * supplies a default set of such patterns for system, temporary and cache files and folders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Pelrimex.Common.Configuration
{
    [Serializable]
    public class Exclude
    {
        /// <summary>
        /// Public parameterless constructor that XmlSerializer needs in order to create instances
        /// before it fills in Pattern.
        /// </summary>
        public Exclude() { }

        public Exclude(string pattern)
        {
            Pattern = pattern;
        }

        public string Pattern { get; set; }

        /// <summary>
        /// Pattern must be non-null, because EndsWith is called on it directly. Each call builds a
        /// new compiled Regex.
        /// </summary>
        public Regex GenerateRegex()
        {
            var pattern = Pattern;
            // A trailing slash is stripped, so a folder pattern matches the folder path itself.
            // Because of the end anchor, it does not match paths beneath that folder.
            if (pattern.EndsWith("/"))
            {
                pattern = pattern.Substring(0, pattern.Length - 1);
            }

            // Escape dots and dollar signs, turn each slash into an escaped backslash,
            // expand the wildcards and anchor the pattern at both ends for a case insensitive match
            pattern = pattern.Replace(".", "\\.");
            pattern = pattern.Replace("$", "\\$");
            pattern = pattern.Replace("/", "\\\\");
            // This must run after the dot escape, otherwise the dots it inserts would be escaped
            // too. "**" becomes ".*.*", which matches the same text as ".*".
            pattern = pattern.Replace("*", ".*");
            pattern = "^" + pattern + "$";

            return new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        public override string ToString()
        {
            return Pattern;
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static List<Exclude> GetBasicList()
        {
            return new List<Exclude>(new[]
                                    {
                                        new Exclude("*/pagefile.sys"),
                                        new Exclude("*/config.sys"),
                                        new Exclude("*/hiberfil.sys"),
                                        new Exclude("*/$Recycle.Bin/"),
                                        new Exclude("*/_rpcs/"),
                                        new Exclude("*/Boot/"),
                                        new Exclude("*/Config.Msi/"),
                                        new Exclude("*/System Volume Information/"),
                                        new Exclude("*/MSOCache/"),
                                        new Exclude("*/Recovery/"),
                                        new Exclude("**/Thumbs.db"),
                                        new Exclude("**/ntuser.dat*"),
                                        new Exclude("**/AppData/Local/Temp"),
                                        new Exclude("**/AppData/LocalLow"),
                                        new Exclude("**/AppData/Roaming"),
                                        new Exclude("**/Application Data/"),
                                        new Exclude("**/Local Settings/Temp"),
                                        new Exclude("**/Local Settings/Temporary Internet Files"),
                                        new Exclude("**/UserData"),
                                        new Exclude("**/.svn"),
                                        new Exclude("**.DS_Store"),
                                        new Exclude("**/~$*"),
                                        new Exclude("**/~*.tmp")
                                    });
        }
    }
}

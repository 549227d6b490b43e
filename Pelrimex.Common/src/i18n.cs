/*
 * Holds one static translation table loaded from a language XML file. GetString returns a key's
 * translation, or the key itself when nothing is loaded or the key is absent.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;

namespace Pelrimex.Common
{
    public class i18n
    {
        static bool Loaded = false;

        static Dictionary<string, string> LDico;
        static string Filename;
        static string Language;

        public static void Load(string language)
        {
            Language = language;
            Filename = Settings.LanguageFile(language);
            LoadKeys();
        }

        private static void LoadKeys()
        {
            // A missing file turns lookups off and sets the help language to "en", so keys are
            // shown untranslated.
            if (File.Exists(Filename) == false)
            {
                Language = "en";
                Loaded = false;
                return;
            }

            LDico = new Dictionary<string,string>();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Filename);
            // Reads only a top-level "translates" element. Each of its children with exactly two
            // child nodes gives a pair: the first node's text is the key and the last node's text
            // the translation. A repeated key makes Add throw.
            foreach (XmlNode node in doc.ChildNodes)
            {

                if (node.Name.Equals("translates") == true)
                {
                    foreach (XmlNode textNode in node.ChildNodes)
                    {
                        if (textNode.HasChildNodes == true && textNode.ChildNodes.Count == 2)
                        {
                            LDico.Add(textNode.FirstChild.InnerText, textNode.LastChild.InnerText);
                        }
                    }
                }
            }
            Loaded = true;
        }

        public static string GetString(string key)
        {
            return (Loaded  && LDico.ContainsKey(key)) ? LDico[key] : key;
        }

        public static string GetString(string key, params object[] args)
        {
            return string.Format(GetString(key), args);
        }

        public static string GetPluralString(string key, string keys, int num)
        {
            // Uses the plural form only for counts above 1, so 0 and 1 both take the singular key.
            return GetString( num>1 ? keys : key );
        }

        public static string GetString(string key, string keys, int num, params object[] args)
        {
            return string.Format(GetPluralString(key, keys, num), args);
        }

        public static string GetHelpUrl(string anchor)
        {
            // Language is the one passed to Load, or "en" after a failed load.
            return string.Format("http://www.backuphelp.example/help/backup.{0}.html#{1}", Language, anchor);
        }
    }
}

/*
 * Holds one log record parsed from a single text line in which each field sits between a start and
 * end tag, such as [TIME]...[/TIME]. The fields are kept as raw strings, and Type and Level turn
 * theirs into enum values each time they are read. The record serializes itself by name through
 * ISerializable, so the deserializing constructor and GetObjectData must use the same five keys.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Pelrimex.Common
{
    [Serializable]
    public class LogEntry : ISerializable
    {
        private string EntryTime;
        private string EntryType;
        private string EntryLevel;
        private string EntryMessage;
        private string EntryTrace;

        /// <summary>
        /// Each start index points just past its opening tag, and each end index points at its
        /// closing tag, so subtracting the two gives the field length. For "[TIME]12:00[/TIME]" at
        /// position 0, the start is 6 and the end is 11, so the length is 5 and the text is
        /// "12:00". The line must hold all five tag pairs with each start before its end, because
        /// no index is checked before Substring.
        /// </summary>
        public LogEntry(string line)
        {
            int iStartTime = line.IndexOf("[TIME]") + "[TIME]".Length;
            int iEndTime = line.IndexOf("[/TIME]");

            int iStartType = line.IndexOf("[TYPE]") + "[TYPE]".Length;
            int iEndType = line.IndexOf("[/TYPE]");

            int iStartLevel = line.IndexOf("[LEVEL]") + "[LEVEL]".Length;
            int iEndLevel = line.IndexOf("[/LEVEL]");

            int iStartMessage = line.IndexOf("[MSG]") + "[MSG]".Length;
            int iEndMessage = line.IndexOf("[/MSG]");

            int iStartTrace = line.IndexOf("[TRACE]") + "[TRACE]".Length;
            int iEndTrace = line.IndexOf("[/TRACE]");

            iEndTime -= iStartTime;
            iEndType -= iStartType;
            iEndLevel -= iStartLevel;
            iEndMessage -= iStartMessage;
            iEndTrace -= iStartTrace;

            EntryTime = line.Substring(iStartTime, iEndTime);
            EntryType = line.Substring(iStartType, iEndType);
            EntryLevel = line.Substring(iStartLevel, iEndLevel);

            EntryMessage = line.Substring(iStartMessage, iEndMessage);
            EntryTrace = line.Substring(iStartTrace, iEndTrace);
            // The trace arrives with line breaks written as the two-character sequences
            // backslash-r and backslash-n, and these are turned back into real CR LF breaks.
            EntryTrace = EntryTrace.Replace("\\r\\n", "\r\n");
        }

        public LogEntry(SerializationInfo info, StreamingContext context)
        {
            this.EntryTime = info.GetString("EntryTime");
            this.EntryType = info.GetString("EntryType");
            this.EntryLevel = info.GetString("EntryLevel");
            this.EntryMessage = info.GetString("EntryMessage");
            this.EntryTrace = info.GetString("EntryTrace");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("EntryTime", this.EntryTime);
            info.AddValue("EntryType", this.EntryType);
            info.AddValue("EntryLevel", this.EntryLevel);
            info.AddValue("EntryMessage", this.EntryMessage);
            info.AddValue("EntryTrace", this.EntryTrace);
        }

        public string Time
        {
            get { return this.EntryTime; }
        }

        public LogType Type
        {
            // Enum.Parse throws if the stored text names no LogType member, and the same holds for
            // Level.
            get { return (LogType)Enum.Parse(typeof(LogType), this.EntryType); }
        }

        public LogLevel Level
        {
            get { return (LogLevel)Enum.Parse(typeof(LogLevel), this.EntryLevel); }
        }

        public string Message
        {
            get { return this.EntryMessage; }
        }

        public string Trace
        {
            get { return this.EntryTrace; }
        }
    }
}

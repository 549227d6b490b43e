/*
 * Keeps the list of mail reports, newest first and capped at 120 entries, and hands it out ten at
 * a time for paging. A single shared instance is loaded lazily from index.dat with BinaryFormatter
 * when MainMessages is first read, and Save writes it back. Setting OffsetPage moves the read
 * position that ListMessage uses, and trimming the list also deletes each dropped report's file
 * from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Pelrimex.Common
{
    [Serializable]
    public class ReportIndex:List<ReportItem>
    {
        
        private const int ITEM_PAGE = 10;
        private int offset;
        private int current;
        
        private static ReportIndex main_message;

        public void AddAtFirst(ReportItem item)
        {
            this.Insert(0, item);
            // New items go to index 0, so whatever lies past position 120 is among the oldest, and
            // Clean removes those entries.
            if (this.Count > 120)
                Clean();

        }

        /// <summary>
        /// Indice de la ultima pagina (la primera es 0)
        /// </summary>
        public int CountPage
        {
            // Integer division rounds toward zero. With 25 items this gives 24 / 10 = 2, so pages
            // 0, 1 and 2 exist; with 0 items, -1 / 10 truncates to 0.
            get { return (this.Count - 1) / ReportIndex.ITEM_PAGE; }
            
        }

        /// <summary>
        /// Desplazar paginas hacia adelante.
        /// </summary>
        public int OffsetPage
        {
            get { return this.offset; }
            set {
                this.offset = value;
                this.current = this.offset * ReportIndex.ITEM_PAGE;
            }
        }

        /// <summary>
        /// Entregar la lista de mensajes del reporte por paginas
        /// </summary>
        /// <returns>Lista de mensajes</returns>
        public ReportItem[] ListMessage()
        {
            int len_message = 0 ;
            // This counts the items left from current. With 25 items on page 2 it is 5, so the
            // last page is short. OffsetPage must not exceed CountPage, or the count goes negative
            // and GetRange throws.
            int offset = this.Count - this.current;
            if (offset >= ReportIndex.ITEM_PAGE)
                len_message = ReportIndex.ITEM_PAGE;
            else
                len_message = offset;

            return this.GetRange(this.current, len_message).ToArray();
        }
        
        /// <summary>
        /// Limpia la lista de mensajes con la cantidad estipulada de mensajes.
        /// </summary>
        public void Clean()
        {
            int cont = 0;
            // The loop walks a snapshot because Delete removes items from the live list. The first
            // 120 entries are kept and every later one is deleted.
            foreach (ReportItem item in this.ToArray())
            {
                cont++;
                if (cont > 120)
                    this.Delete(item);
            }
        }

        /// <summary>
        /// Elimina un entrada
        /// </summary>
        /// <param name="item"></param>
        public void Delete(ReportItem item)
        {
            LiveDebug.Write("Delete Report: " + item.ReportFile, 1);
            // The file is removed first, so if File.Delete throws, the item stays in the list.
            File.Delete(item.ReportFile);
            this.Remove(item);
        }

        public static void Open()
        {
            ReportIndex index = new ReportIndex();
            if (File.Exists(Settings.ReportFile("index.dat")))
            {
                FileStream read = new FileStream(Settings.ReportFile("index.dat"), FileMode.Open, FileAccess.Read);
                BinaryFormatter reader = new BinaryFormatter();
                // The binder admits only its listed types, so a file naming any other type fails
                // to deserialize, and the exception propagates after the stream is closed.
                reader.Binder = new ReportIndexBinder();
                try { index = (ReportIndex)reader.Deserialize(read); }
                finally { read.Close(); }
            }

            ReportIndex.main_message = index;
        }

        public static void Save()
        {
            FileStream writer = null;

            if (File.Exists(Settings.ReportFile("index.dat")))
                writer = new FileStream(Settings.ReportFile("index.dat"), FileMode.Open, FileAccess.Write);
            else
                writer = new FileStream(Settings.ReportFile("index.dat"), FileMode.Create, FileAccess.Write);

            BinaryFormatter format = new BinaryFormatter();
            // Writes the shared instance, so MainMessages or Open must have run first to load it.
            try { format.Serialize(writer, ReportIndex.main_message); }
            finally { writer.Close(); }
        }

        /// <summary>
        /// Lista de todos los mensajes del reporte de PELRIMEXMail.
        /// </summary>
        public static ReportIndex MainMessages
        {
            get
            {
                if (ReportIndex.main_message == null)
                    ReportIndex.Open();

                return ReportIndex.main_message;
            }
        }

        private sealed class ReportIndexBinder : SerializationBinder
        {
            private static readonly Type[] allowed = new Type[]
            {
                typeof(ReportIndex),
                typeof(ReportItem),
                typeof(ReportItem[]),
                typeof(List<ReportItem>),
                typeof(StartStatus),
                typeof(StopStatus)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Types are matched by full name only, and the assembly name passed in is ignored.
                foreach (Type type in allowed)
                    if (type.FullName == typeName)
                        return type;

                throw new SerializationException("Unexpected type in report index: " + typeName);
            }
        }

    }
}

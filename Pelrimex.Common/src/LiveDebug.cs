/*
 * Prints numbered, timed debug lines to the console and sends each one as a UDP datagram to port
 * 6666 on the loopback address. This happens only when FullDebug is on and the line's level is at
 * most VerboseDebug.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Sockets;

namespace Pelrimex.Common
{
    public class LiveDebug
    {
        public static bool FullDebug = false;
        static DateTime StartTime = DateTime.Now;
        static Int64 NumberDebug = 0;
        public  static int VerboseDebug = 1;

        static UdpClient client = null;
        static IPEndPoint UdpDest = new IPEndPoint(IPAddress.Loopback, 6666);

        public static void Write(string line, int vlevel)
        {
            if (FullDebug == false) return;
            if (vlevel > VerboseDebug) return;
            NumberDebug++;

            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - StartTime.Ticks);
            // Line shape is a nine-digit counter, seconds since the class was initialised,
            // wall-clock time, then the text, e.g. "000000042 [ 00012.50 | ... ] text".
            string trace = NumberDebug.ToString("000000000")+" [ "+ts.TotalSeconds.ToString("00000.00") +" | "+ DateTime.Now.ToLongTimeString() + " ] " + line;

            
            Console.WriteLine(trace);
            WriteUdp(trace);
        }

        public static void Write(string line)
        {
            Write(line, 1);
        }

        public static void Write(Exception err, int vlevel)
        {
            Write(err, vlevel, false);
        }

        public static void Write(Exception err, int vlevel, bool report)
        {
            Write(err.Message, vlevel);
        }

        private static void WriteUdp(string msg)
        {
            if (client == null) 
                client = new UdpClient();

            Byte[] sendBytes = Encoding.UTF8.GetBytes(msg);

            // 65507 bytes is the largest UDP payload over IPv4; longer lines appear on the console
            // only.
            if (sendBytes.Length > 65507) 
                return;

            try
            {
                // Send failures are ignored, so a missing listener does not stop debugging.
                client.Send(sendBytes, sendBytes.Length, UdpDest);
            }
            catch (Exception) { }
        }
    }
}

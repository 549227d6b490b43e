using System;

namespace BoxDiscover {
    /// <summary>
    /// Used in Live Debugging
    /// </summary>
    public class LiveDebug {
        /// <summary>
        /// Dispatches a new debug event
        /// </summary>
        /// <param name="line">Debug Line</param>
        /// <param name="level">Intensity of display</param>
        public static void Write(string line, int level) {
            // The level argument is ignored; every line is written to the console.
            Console.WriteLine(line);
        }
        
    }
}

/*
 * Holds the shared limits for devices and displays, serial link defaults, signal scaling and
 * tick-based timeouts. It also has a helper that maps a parity text to the SerialPort Parity enum.
 */
using System;
using System.Windows.Forms;

namespace LasMk2Explorer
{
    public class  ConstDef
    {
        public const int MAX_DEVICES = 10;
        public const int MAX_SENSORS = 12;

        public const int DEFAULT_BAUDRATE_DEVICE = 19200;
        public const int DEFAULT_BAUDRATE_DISPLAY = 9600;

        public const int FIRST_COMPORT_DEVICE = 20;
        public const int DEFAULT_COMPORT_DISPLAY = 27;

        public const float NominalSignal = 606;
        /// <summary>
        /// This is 6.06, so dividing a demodulated signal by it gives a percentage of
        /// NominalSignal: 606 becomes 100 and 303 becomes 50.
        /// </summary>
        public const float RelSignal = NominalSignal/100;   // 1% from NominalSignal

        public static int[] iSupportedBaudRates = { 1200, 2400, 4800, 9600, 19200, 38400 };
        public static string[] strSupportedFormats = { "8 bits - none - 1 stopbit", 
                                                       "8 bits - even - 1 stopbit",
                                                       "8 bits - odd - 1 stopbit", 
                                                       "7 bits - none - 1 stopbit",
                                                       "7 bits - even - 1 stopbit", 
                                                       "7 bits - odd - 1 stopbit" };

        public const int TICKS_PER_SECOND = 10;     
        public const int STARTUP_DELAY = 10;
        public const int SHORT_TIMEOUT = 50;
        public const int LONG_TIMEOUT = 100;
        /// <summary>
        /// This is 1200 ticks, which at 10 ticks per second is 120 seconds.
        /// </summary>
        public const int RECONNECT_TIMEOUT = TICKS_PER_SECOND * 120;

        public static System.IO.Ports.Parity ConvertParity(string strparity)
        {
            if (strparity != null)
            {
                // Only the first character counts, and the match ignores case, so "none", "N" and
                // "n" all give None. A non-null argument must not be empty, because Substring(0,
                // 1) throws on an empty string.
                strparity = strparity.Substring(0, 1);
                switch (strparity.ToUpper())
                {
                    case "N": return System.IO.Ports.Parity.None;

                    case "E": return System.IO.Ports.Parity.Even;

                    case "O": return System.IO.Ports.Parity.Odd;

                }
            }
            // Null, or a first letter other than N, E or O, falls back to None.
            return System.IO.Ports.Parity.None;
        }
    }







}

/*
 * Static helpers that turn strings into numbers, returning a supplied default instead of throwing,
 * and turn doubles back into text with '.' as the decimal point. strDecimalSeparator links the two
 * directions: parsing swaps '.' for its first character before the culture-sensitive TryParse, and
 * formatting swaps that character back to '.'. ParseReply splits a 'name=a;b;c' reply into a fixed
 * 32-entry array.
 */
using System;
using System.Globalization; // for culture sensitive parsing

namespace LasMk2Explorer {
    class Parse {
        /// <summary>
        /// Shared by all callers; the parse and format methods use only its first character.
        /// </summary>
        public static string strDecimalSeparator = ".";
        public static void Set_NumberDecimalSeparator(string decimalseparator) {
            strDecimalSeparator = decimalseparator;
        }

        /// <summary>
        /// A null, malformed or out-of-range string gives uDefaultValue, since TryParse reports
        /// failure rather than throwing.
        /// </summary>
        public static uint ParseUnsigned(string strNumString, uint uDefaultValue = 0) {
            uint uReply = uDefaultValue;

            try {
                if (uint.TryParse(strNumString, out uReply) == false) {
                    uReply = uDefaultValue;
                }
            } catch (Exception) {
            }

            return uReply;

        }

        public static int ParseInt(string strNumString, int iDefaultValue) {
            int iReply = iDefaultValue;

            try {
                if (int.TryParse(strNumString, out iReply) == false) {
                    iReply = iDefaultValue;
                }
            } catch (Exception) {
            }

            return iReply;
        }

        public static float ParseFloat(string strNumString, float fDefaultValue = 0) {
            float fReply = fDefaultValue;

            try {
                // Turns '.' into the configured separator so standard input parses under the
                // current culture; with ',' configured, '3.5' becomes '3,5'. A null string throws
                // here, and the default is returned.
                strNumString = strNumString.Replace('.', strDecimalSeparator[0]);
                if (float.TryParse(strNumString, out fReply) == false) {
                    fReply = fDefaultValue;
                }
            } catch (Exception) {
            }

            return fReply;
        }

        public static double ParseDouble(string strNumString, double dfDefaultValue) {
            double dfReply = dfDefaultValue;

            try {
                strNumString = strNumString.Replace('.', strDecimalSeparator[0]);
                if (double.TryParse(strNumString, out dfReply) == false) {
                    dfReply = dfDefaultValue;
                }

            } catch (Exception) {
            }

            return dfReply;
        }

        // formats a double with region sensitive decimal seperators into seperators '.' used as standard.
        // this is useful for formatting numbers on log outputs etc...
        public static string FormatDouble(string format, double df) {
            // Formats, then swaps back; 3.5 printed as '3,5' under a ',' separator comes out as
            // '3.5'.
            string strLogValue = String.Format(format, df);
            return strLogValue.Replace(strDecimalSeparator[0], '.');
        }

        // formats a double with region sensitive decimal seperators into seperators '.' used as standard.
        // this is useful for formatting numbers on log outputs etc...
        public static string FormatDouble(double df) {
            return df.ToString().Replace(strDecimalSeparator[0], '.');
        }

        // splits the command reply received from the station
        // command=a;b;c;d;e;f;g.......
        public static string[] ParseReply(string strCommand) {
            // The first field ends at '=' and each later field at ';', and each stored field is
            // trimmed. Up to 32 fields are kept and the rest of the array is filled with empty
            // strings, so callers can index any of the 32 entries. A null command throws on Trim
            // and yields 32 empty strings.
            string[] strParsed = new string[32];
            int iIndex = 0;

            try {
                int iEndIndex, iStartIndex;
                int iStringLength;

                iStartIndex = 0;
                iEndIndex = 0;

                strCommand = strCommand.Trim();
                iStringLength = strCommand.Length;

                // Tracing 'CMD=a;b;' gives 'CMD', 'a', 'b', then empty strings: the search after
                // the last ';' finds nothing, the end is set to the length, and the loop stops.
                while (iEndIndex < iStringLength) {
                    if (iIndex < 32) {

                        if (iIndex == 0) {
                            iEndIndex = strCommand.IndexOf('=', iStartIndex);         // find first delimiter
                        } else {
                            iEndIndex = strCommand.IndexOf(';', iStartIndex);         // find first delimiter
                        }

                        if (iEndIndex < 0) {
                            iEndIndex = iStringLength;
                        }

                        if ((iEndIndex >= iStartIndex && iEndIndex < iStringLength)) {
                            strParsed[iIndex] = strCommand.Substring(iStartIndex, (iEndIndex - iStartIndex)).Trim();
                            strParsed[iIndex] = strParsed[iIndex].Trim();

                            iStartIndex = iEndIndex + 1;
                            iIndex++;
                        } else {
                            iEndIndex = iStringLength;
                        }
                    } else {
                        iEndIndex = iStringLength;
                    }
                }

                for (int z = iIndex; z < 32; z++) {
                    strParsed[z] = "";
                }

            } catch (Exception) {
                for (int z = iIndex; z < 32; z++) {
                    strParsed[z] = "";
                }
            }

            return strParsed;
        }

    }
}

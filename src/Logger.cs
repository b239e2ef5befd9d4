/*
 * Writes a timestamped CSV log file. Open(directory, ...) stores the directory and the info and
 * header lines, creates a file named from the current minute and writes those lines first. Append
 * adds text, counting characters against MAX_DISKSPACE, and Update flushes. ReOpen starts a fresh
 * file that gets only the header lines. Two volatile flags govern writing: boOpen means a file is
 * open, and boEnabled means writing is allowed; Append and Update write only when both are true.
 * Close releases the file and clears both flags, and each public call reports failure by its
 * return value instead of throwing.
 */
using System;
using System.IO;

namespace LasMk2Explorer {
    public class Logger {
        /// <summary>
        /// Ceiling for loDiskSpace; once the count reaches it, Append writes nothing and returns
        /// false.
        /// </summary>
        public const long MAX_DISKSPACE = 1000000000;

        // thread flags
        volatile private bool boOpen = false;
        volatile private bool boEnabled = false;

        // file handling
        private StreamWriter LogFile;
        private string strDirectory = "";
        /// <summary>
        /// Counts characters written, by string length rather than bytes; nothing here resets it,
        /// so the count carries over every ReOpen and later Open.
        /// </summary>
        private long loDiskSpace = 0;

        /// <summary>
        /// Static, so these lines are shared by every Logger instance, and each Open replaces them
        /// for all of them.
        /// </summary>
        private static string[] strFileInfo = null;
        private static string[] strHeaderLines = null;

        static Logger() { }

        /// <summary>
        /// Date and time are joined by ';' so they fill two CSV columns; the non-regional form is
        /// zero-padded year-month-day and 24-hour hour:minute:second, whatever the culture.
        /// </summary>
        public static string MakeTimeStamp(DateTime time, bool boRegionalFormat) {
            string strReply = "";

            if (boRegionalFormat) {
                strReply = time.ToShortDateString() + ";" + time.ToShortTimeString();
            } else {
                strReply = time.Year.ToString("0000") + "-" + time.Month.ToString("00") + "-" + time.Day.ToString("00") + ";" + time.Hour.ToString("00") + ":" + time.Minute.ToString("00") + ":" + time.Second.ToString("00");
            }

            return strReply;
        }

        public bool isEnabled { get { return boEnabled; } }

        /// <summary>
        /// Close runs first so an open file is released before the new one is made; if creation
        /// fails, boOpen stays false and logging stays disabled.
        /// </summary>
        public bool Open(string directory, String[] str_info, String[] str_headerlines) {
            Close();

            try {
                strDirectory = directory;
                strFileInfo = str_info;
                strHeaderLines = str_headerlines;

                if ((boOpen = Open()) == true) {
                    if (strFileInfo != null) {
                        for (int z = 0; z < strFileInfo.Length; z++) {
                            LogFile.Write(strFileInfo[z]);
                            loDiskSpace += strFileInfo[z].Length;
                        }
                    }

                    if (strHeaderLines != null) {
                        for (int z = 0; z < strHeaderLines.Length; z++) {
                            LogFile.Write(strHeaderLines[z]);
                            loDiskSpace += strHeaderLines[z].Length;
                        }
                    }

                    LogFile.Flush();
                    boEnabled = true;
                }
            } catch (Exception) {
                // Any write failure closes the file and disables logging, and the caller sees
                // false.
                Close();
            }

            return boOpen;
        }

        /// <summary>
        /// Acts only while logging is enabled, and a disabled logger is left alone with true
        /// returned. The name comes from the current minute, so a call within the same minute lands
        /// on the same file.
        /// </summary>
        public bool ReOpen() {
            if (boEnabled) {
                boEnabled = false;
                Close();

                try {
                    if ((boOpen = Open()) == true) {
                        if (strHeaderLines != null) {
                            for (int z = 0; z < strHeaderLines.Length; z++) {
                                LogFile.Write(strHeaderLines[z]);
                                loDiskSpace += strHeaderLines[z].Length;
                            }
                        }
                        LogFile.Flush();
                    }
                } catch (Exception) {
                    // A failed header write closes the new file, as a failed open leaves none.
                    Close();
                }

                // Set to true even when the new file failed to open or its header failed; Append
                // and Update still check boOpen, so nothing is written then.
                boEnabled = true;
                return boOpen;
            }

            return true;
        }

        public void Close() {
            boEnabled = false;

            try {
                if (LogFile != null && boOpen == true) {
                    try {
                        LogFile.Flush();
                    } finally {
                        // Closes the file even when the flush fails, e.g. on a full disk.
                        LogFile.Close();
                        LogFile.Dispose();
                    }
                }
            } catch (Exception) {
            }

            boOpen = false;
        }

        private bool Open() {
            // The name is LOG, the two-digit year since 2000, month and day, a dash, then hour and
            // minute; a time of 09:05 ends the name in -0905.
            DateTime time = DateTime.Now.ToLocalTime();
            string strTimestamp = "";
            bool boReply = false;
            string strPath;

            try {
                int iYear = time.Year - 2000;
                strTimestamp = iYear.ToString("00");
                strTimestamp += time.Month.ToString("00");
                strTimestamp += time.Day.ToString("00") + "-";
                strTimestamp += time.Hour.ToString("00");
                strTimestamp += time.Minute.ToString("00");

                if (strDirectory != null) {
                    strPath = strDirectory + "\\LOG" + strTimestamp + ".csv";

                    // Append mode, so reopening within the same minute adds to the existing file
                    // instead of overwriting it.
                    if ((LogFile = new StreamWriter(strPath, true)) != null) {
                        boReply = true;
                    }
                }
            } catch (Exception) {
            }

            return boReply;
        }

        /// <summary>
        /// Returns true even when nothing is open or enabled; returns false only if the flush
        /// throws, and the file is then closed.
        /// </summary>
        public bool Update() {
            bool boReply = false;

            try {
                if (LogFile != null && boOpen == true && boEnabled == true) {
                    LogFile.Flush();
                    boReply = true;
                } else {
                    boReply = true;
                }
            } catch (Exception) {
                Close();
            }

            return boReply;
        }

        /// <summary>
        /// When no file is open or logging is disabled, the text is dropped but true is still
        /// returned.
        /// </summary>
        public bool Append(string strOutput) {
            bool boReply = false;

            try {
                if (loDiskSpace < MAX_DISKSPACE) {
                    if (LogFile != null && boOpen == true && boEnabled == true) {
                        LogFile.Write(strOutput);
                        loDiskSpace += strOutput.Length;
                    }

                    boReply = true;
                }
            } catch (Exception) {
                boReply = false;
            }

            return boReply;
        }
    }
}

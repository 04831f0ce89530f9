/*
 * Appends timestamped, level-tagged lines to one text file in Shift_JIS through a single shared
 * instance. LogFileOpen must run first to set the file name and reset the line counter. Write
 * counts the lines already in the file on its first call, deletes the file once the count passes
 * the limit, trims long messages and appends the line. Errors are caught and printed to the
 * console, so logging never throws to the caller.
 */
using System;
using System.Text;
using System.IO;

namespace TalleFen {
    class C_LogOutPut {
        private static C_LogOutPut instance;

        //メッセージレベル
        private const int LV_INFO = 0;
        private const int LV_WARNING = 1;
        private const int LV_ERROR = 2;

        /// <summary>
        /// Messages are cut to LOG_REC_LEN - 28 = 228 characters before the timestamp and level tag
        /// are added.
        /// </summary>
        private const int LOG_REC_LEN = 256;
        private const int LOG_REC_MAX = 500000;

        /// <summary>
        /// Zero means "not yet counted"; the first Write then reads the line count from the file.
        /// </summary>
        private int intLogCount = 0;
        private string strFileName;

        private C_LogOutPut() {
        }

        public static C_LogOutPut Instance {

            get {
                if (instance == null) {
                    instance = new C_LogOutPut();
                }
                return instance;
            }
        }

        /// <summary>
        /// Only stores the name and resets the count; no file is opened or created here, so the
        /// catch has nothing to catch.
        /// </summary>
        public bool LogFileOpen(string strFName) {
            try {
                strFileName = strFName;
                intLogCount = 0;

                return true;
            }catch (Exception e) {
                return false;
            }
        }

        public void LogFileClose() {
            try {

            }catch (Exception e) {
            }
        }

        public void Write(string logStr, int errLevel) {
            try {
                string strDateTime;
                string strMessageLV;
                string strMessage;

                Encoding enc = Encoding.GetEncoding("shift_jis");

                // Example: a file with 10 lines gives a count of 10 on the first write, and each
                // later write adds 1. While the file is missing, the count stays 0 and each write
                // checks again.
                if (intLogCount == 0) {
                    if (File.Exists(strFileName)) {
                        string[] lines = File.ReadAllLines(strFileName,enc);
                        intLogCount = lines.Length;
                    }
                }else{
                    intLogCount += 1;
                }

                // Once the count passes 500000, the file is deleted so the append below starts a
                // fresh file.
                if (intLogCount > LOG_REC_MAX) {
                    File.Delete(strFileName);
                    intLogCount = 0;
                }

                DateTime nowTime = DateTime.Now;
                // Two spaces separate date and time in the written line.
                strDateTime = nowTime.ToString("yyyy/MM/dd  HH:mm:ss");

                switch (errLevel) {
                    case LV_INFO:
                        strMessageLV = "[INF]";
                        break;
                    case LV_WARNING:
                        strMessageLV = "[WAR]";
                        break;
                    case LV_ERROR:
                        strMessageLV = "[ERR]";
                        break;
                    default:
                        strMessageLV = "[INF]";
                        break;
                }

                // A 300-character message keeps its first 228 characters; one of exactly 228 is
                // kept whole.
                if (logStr.Length >= (LOG_REC_LEN - 28)) {
                    strMessage = logStr.Substring(0, (LOG_REC_LEN - 28));
                }else{
                    strMessage = logStr;
                }

                strMessage = strDateTime + " " + strMessageLV + " " + strMessage;
                strMessage += "\r\n";

                // AppendAllText creates the file if it does not exist.
                File.AppendAllText(strFileName, strMessage, enc);
            }catch (Exception e) {
                // Any failure, including a null logStr or a null file name, ends here and is only
                // printed.
                Console.WriteLine(e.Message);
            }
        }
    }
}

/*
 * Appends timestamped, level-tagged lines to one log file through a single shared instance that is
 * created on first use. LogFileOpen only stores the path and zeroes the line counter, so it must
 * be called before Write. Each Write then updates the counter, deletes the file once the count
 * passes LOG_REC_MAX, trims the message, and appends it in Shift_JIS with CRLF. Exceptions inside
 * Write are printed to the console and not rethrown.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace VelbeRia
{
    class C_LogOutPut
    {
        private const int LV_INFO = 0;
        private const int LV_WARNING = 1;
        private const int LV_ERROR = 2;

        /// <summary>
        /// Cap on one line's length in characters: Write keeps at most 256 - 28 = 228 message
        /// characters, where 28 covers the 19-character timestamp, two spaces, the 5-character tag
        /// and the CRLF.
        /// </summary>
        private const int LOG_REC_LEN = 256;
        private const int LOG_REC_MAX = 500000;

        private string strFileName;   //出力ファイル
        /// <summary>
        /// Zero means the counter is unknown, so the next Write counts the lines already in the
        /// file.
        /// </summary>
        private int intLogCount = 0;  //書き込みカウンタ

        //instanceを保持するためのstatic変数
        private static C_LogOutPut instance;

        //外部からのインスタンス作成を抑止
        private C_LogOutPut()
        {
        }

        //唯一のインスタンスを取得（ない場合は作成して取得）
        public static C_LogOutPut Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_LogOutPut();
                }
                return instance;
            }
        }

        public bool LogFileOpen(string strFName)
        {
            try
            {
                strFileName = strFName;
                intLogCount = 0;
                   
                return true;

            }
            catch (Exception )
            {
                return false;

            }

        }

        public void LogFileClose()
        {
            try
            {
            }
            catch (Exception)
            {
            }


        }

        public void Write(string logStr, int errLevel)
        {

            try
            {
                string strInfLevel,strDt,strLog,strLogOut;
                Encoding enc = Encoding.GetEncoding("shift_jis");

                //書き込みカウント　
                if (intLogCount == 0)
                {
                    // With no existing file the count stays zero, so each write checks again until
                    // the file exists. For example, a file holding 10 lines sets the count to 10,
                    // and the following write makes it 11.
                    if (File.Exists(strFileName) == true)
                    {
                        string[] readAllLines = File.ReadAllLines(strFileName, enc);
                        intLogCount = readAllLines.Length;
                        
                    }
                }
                else
                {
                    intLogCount++;
                }

                //ログファイルサイズオーバの場合はリセット
                if (intLogCount > LOG_REC_MAX)
                {
                    // AppendAllText below recreates the file, and the zeroed count makes the next
                    // Write recount from it.
                    System.IO.File.Delete(strFileName);
                    intLogCount = 0;
                }

                //日時
                DateTime dt = DateTime.Now;
                strDt = dt.ToString("yyyy/MM/dd HH:mm:ss");

                //情報区分
                switch (errLevel)
                {
                    case LV_INFO:
                        strInfLevel = "[INF]";
                        break;
                    case LV_WARNING:
                        strInfLevel = "[WAR]";
                        break;
                    case LV_ERROR:
                        strInfLevel = "[ERR]";
                        break;
                    default:
                        strInfLevel = "[INF]";
                        break;
                }

                if ( logStr.Length >= (LOG_REC_LEN - 28)) 
                {
                    strLog = logStr.Substring(0, (LOG_REC_LEN - 28));
                }
                else
                {
                    strLog = logStr;
                }

                strLogOut = strDt + " " + strInfLevel + " " + strLog;
                strLogOut = strLogOut + "\r\n";

                System.IO.File.AppendAllText(strFileName, strLogOut, enc );

            }
            catch (Exception eOthers)
            {
                System.Console.WriteLine(eOthers.Message);

            }

        }

    }
}

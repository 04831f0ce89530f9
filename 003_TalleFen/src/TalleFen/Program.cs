/*
 * Stores the working folder, opens the log file in it, writes a start line with the assembly
 * version and then an end line, and closes the log.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TalleFen
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            C_DataManager.Instance.CDir = Directory.GetCurrentDirectory();

            // ログファイルのオープン
            C_LogOutPut objLog = C_LogOutPut.Instance;
            // If the log cannot be opened, only an error box is shown and the program ends.
            if (!objLog.LogFileOpen(C_DataManager.Instance.CDir + C_Const.strTalleFenLog))
            {
                MessageBox.Show(C_Const.DLG_MAKEERR);
                return;
            }

            Version myVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            objLog.Write(String.Format(C_Const.LOG_START, myVersion), C_Const.LV_INFO);
            objLog.Write(C_Const.LOG_END, C_Const.LV_INFO);
            objLog.LogFileClose();
        }
    }
}

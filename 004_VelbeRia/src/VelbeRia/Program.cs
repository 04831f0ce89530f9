/*
 * Starts the application only when this process can take the named mutex, so a second copy shows a
 * message and exits; otherwise it runs the main form. It also declares stdcall entry points into
 * STPayment.dll, and the two string-returning ones marshal their result as an ANSI string pointer
 * that is copied into a managed string.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

namespace VelbeRia
{
    static class Program
    {
        [DllImport("STPayment.Dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool stObtainToken(string authCode);

        [DllImport("STPayment.Dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool pairingChk(int mode);

        [DllImport("STPayment.Dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void pairingClose();
        [DllImport("STPayment.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string encryption(string strEnc);
        [DllImport("STPayment.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string Composite(string strCmp);

        [DllImport("STPayment.Dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool appCancel(string atCode);


        [STAThread]
        static void Main()
        {
            // Without a Global\ prefix this name lives in the session namespace, so the
            // single-instance check applies per logon session.
            string appMutexGuid = "AuthSet";

            Mutex appMutex = new Mutex(false, appMutexGuid);

            // mutexの所有権を要求
            bool hasMutexOwner = false;
            try
            {
                try
                {
                    // A zero timeout returns at once instead of waiting for the copy that is
                    // already running.
                    hasMutexOwner = appMutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // An abandoned mutex was left by a process that ended without releasing it;
                    // the wait still grants ownership, so startup continues.
                    hasMutexOwner = true;
                }

                // mutexの所有権が無かったらアプリケーション起動を停止
                if (!hasMutexOwner)
                {
                    MessageBox.Show("既にペアリング設定プログラムが起動しています");
                    return;
                }

                //アプリケーション起動
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // フォームが作成中に自分を閉じた (ログを開けない、WebView2ランタイムがない) 場合は表示しない
                frmVelbeRia frm = new frmVelbeRia();
                if (!frm.IsDisposed)
                    Application.Run(frm);
            }
            finally
            {
                // アプリを終了する前に解放する
                if (hasMutexOwner)
                {
                    // Only the owning thread may release the mutex, so a copy that was refused
                    // skips this and just closes its handle.
                    appMutex.ReleaseMutex();
                }
                appMutex.Close();
            }

        }
    }
}

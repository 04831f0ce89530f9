/*
 * Drives a device-pairing flow inside an embedded WebView2. The flow runs in this order: navigate
 * to about:blank, then to a relay URL built from an INI host and a fresh GUID state, then wait for
 * the user to log in. It then reads the authorization code and state from the redirected URL and
 * hands the code to Program.stObtainToken. Next it polls STPayment.ini for a device code, shows
 * that code one character per label with a countdown bar, and closes. Control passes mostly by
 * PerformClick and by timers that switch each other on: timer_login, timer2, btnGetDeviceCode,
 * btnDLLStart, timerGetDCode, timerCodeDisp, timer_display. btnURLUpdate_ClickAsync is the single
 * place that navigates, and btnClose.Tag records the phase ("1" after logout, "2" once a device
 * code is shown).
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;
using Microsoft.Web.WebView2.Core;

namespace VelbeRia
{
    public partial class frmVelbeRia : Form
    {
        public static string cId;
        public static string sId;
        /// <summary>
        /// Folder holding STPayment.ini and LOG; set once in InitializeAsync, and every INI path
        /// and the log path are built from it.
        /// </summary>
        private static string cDir;
        /// <summary>
        /// Severity levels passed as the second argument of every objLog.Write call.
        /// </summary>
        public const int LV_INFO = 0;
        public const int LV_WARNING = 1;
        public const int LV_ERROR = 2;
        /// <summary>
        /// State value created each time a relay URL is built; btnGetAuthCode_Click compares the
        /// returned state with the latest value.
        /// </summary>
        private static string strGUID;
        /// <summary>
        /// "0" when BcTouch.exe is found in the start folder, otherwise "1"; sent as the appid
        /// parameter of the relay URL.
        /// </summary>
        private static string appID;
        /// <summary>
        /// Result of Program.stObtainToken; also set false when reading the device code from the
        /// INI throws.
        /// </summary>
        private bool flg;
        /// <summary>
        /// Guards the third branch of webView21_SourceChanged; the shown code only ever assigns
        /// false to it.
        /// </summary>
        private bool flgJP = false;
        /// <summary>
        /// Shared logger instance; it is set to null if the log file cannot be opened.
        /// </summary>
        private C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary>
        /// Starts with a count of 1, so one Signal from NavigationCompleted sets it and releases a
        /// waiter. It stays set until the next Navigate resets it, so that every Navigate waits
        /// for its own completion and a waiter that starts late still sees it.
        /// </summary>
        private readonly System.Threading.CountdownEvent condition = new System.Threading.CountdownEvent(1);

        /// <summary>
        /// InitializeComponent must run first so the controls exist; InitializeAsync is async void,
        /// so the constructor returns before WebView2 setup completes.
        /// </summary>
        public frmVelbeRia()
        {
            InitializeComponent();

            InitializeAsync();
        }

        private async void InitializeAsync()
        {
            // 680 wide is narrower than the designer's 973-wide client area, so the controls
            // placed at x 699 and beyond lie outside the visible form.
            this.Width = 680;
            this.Height = 570;
            cDir = Directory.GetCurrentDirectory();
            // Decides the working folder: the current directory if BcTouch.exe sits there,
            // otherwise the fixed folder, which also becomes the process current directory.
            if (File.Exists(cDir + @"\BcTouch.exe"))
            {
                appID = "0";
            }
            else
            {
                Environment.CurrentDirectory = @"C:\REAREGI";
                cDir = @"C:\REAREGI";
                appID = "1";
            }

            // The log goes under cDir\LOG; on failure the logger is dropped and the form closes
            // before WebView2 is touched.
            bool bRet = objLog.LogFileOpen(cDir + @"\LOG\VelbeRia.log");
            if(bRet == false)
            {
                System.Windows.Forms.MessageBox.Show("ログファイルの作成またはオープンに失敗しました", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                objLog = null;
                this.Close();                
                return;
            }

            // Logs the assembly version so each session in the log can be tied to a build.
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Version myVersion = myAssembly.GetName().Version;
            objLog.Write($"◇◆ ペアリング設定 起動 ◇◆ {myVersion}", frmVelbeRia.LV_INFO);

            // WebView2ランタイムの有無を確認して、なければ終了。
            try
            {
                //WebView2ランタイムがインストールされていない場合、ここでExceptionが発生
                await webView21.EnsureCoreWebView2Async(null);

                // 遷移をフックする交渉
                webView21.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;

            }catch
            {
                // Reached when EnsureCoreWebView2Async throws, usually because the runtime is
                // missing; the registry check decides whether to give up.
                objLog.Write($"WebView2初期化失敗", frmVelbeRia.LV_WARNING);

                //ランタイムがインストールされているかレジストリーをチェック
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Microsoft EdgeWebView", false);
                // A null key means the uninstall entry is absent, so the user is told and the form
                // closes; if the key exists, the form stays open and only a log line is written.
                if (key == null)
                {
                    objLog.Write($"ランタイムがインストールされていない", frmVelbeRia.LV_WARNING);
                    System.Windows.Forms.MessageBox.Show("必要なファイルがインストールされていません\n決済連携設定から起動してください","ペアリング設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else
                {
                    objLog.Write($"ランタイムはインストールされている", frmVelbeRia.LV_INFO);
                }
                // key is null on the branch that closes the form, hence the null-conditional
                // close.
                key?.Close();
            }
        }



        /// <summary>
        /// This handler is hooked on CoreWebView2 in InitializeAsync and is separate from
        /// webView21_NavigationCompleted, which the designer wires on the control; both run for the
        /// same navigation.
        /// </summary>
        private void CoreWebView2_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            // 遷移が終わりました。
            if (e.IsSuccess)
                Console.WriteLine("complete");
            else
                Console.WriteLine(e.WebErrorStatus);

            // Signal releases the wait in btnURLUpdate_ClickAsync; btnURLUpdate_ClickAsync re-arms
            // the count to 1 before the next navigation.
            if (!condition.IsSet)
                condition.Signal();
        }

        /// <summary>
        /// Starts the flow only after the form is on screen, so navigation happens with a visible
        /// WebView.
        /// </summary>
        private void frmVelbeRia_Shown(object sender, EventArgs e)
        {
            objLog.Write("startAsync", frmVelbeRia.LV_INFO);
            startAsync();
        }


        /// <summary>
        /// Waits 3500 ms, then loads about:blank; webView21_NavigationCompleted reacts to that URL
        /// by building the relay URL. It is also called again to restart the flow after a login
        /// error.
        /// </summary>
        private async void startAsync()
        {
            await System.Threading.Tasks.Task.Delay(3500);

            txtURL.Text = "about:blank";
            btnURLUpdate.PerformClick();
        }

        //ログインからの戻り待ち
        private void timer_login_Tick(object sender, EventArgs e)
        {
            // One-shot: with no Interval set it fires after the default 100 ms, hides the spinner
            // and hands over to timer2's one-second polling.
            timer_login.Enabled = false;
            pictureBox1.Visible = false;
            timer2.Enabled = true;
        }

        /// <summary>
        /// Each second re-reads the browser URL through btnGetAuthCode; once txtCode is filled,
        /// polling stops and the device-code step begins.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.btnGetAuthCode.PerformClick();
            if(txtCode.Text != "")
            {
                objLog.Write("認証コード取得完了", frmVelbeRia.LV_INFO);
                timer2.Enabled = false;
                if (!panel1.Visible)
                {
                    // The spinner is shown only while the device-code panel is hidden.
                    pictureBox1.Visible = true;
                }
                this.btnGetDeviceCode.PerformClick();
            }

        }

        /// <summary>
        /// Pulls the authorization code and state out of the current browser URL; called repeatedly
        /// by timer2 until the code appears.
        /// </summary>
        private void btnGetAuthCode_Click(object sender, EventArgs e)
        {
            int nPosition;
            int nLength;
            string strVal;
            string strURL;

            // 認証コードを抜き出す
            this.btnGetURL.PerformClick();
            strURL = this.webView21.Source.ToString();

            //キャンセルした時
            if (strURL.Contains("error=")) 
            {
                // An error in the URL stops polling, logs out and restarts from about:blank before
                // the message is shown.
                timer2.Enabled = false;
                flgJP = false;

                //ログアウト必須
                logout();
                this.startAsync();
                if (strURL.Contains("user_denied"))
                {
                    objLog.Write("アクセス拒否したためログアウト", frmVelbeRia.LV_WARNING);
                    MessageBox.Show("アクセスを拒否しました。使用する場合は許可を選択してください", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Takes the text between "error=" and "&state=". For
                    // "?error=access_denied&state=x" the start is the index after "error=" and the
                    // length is 13.
                    int nErrPosition = strURL.IndexOf("error=") + 6;
                    Int32 nLong = strURL.IndexOf("&state=") - strURL.IndexOf("error=") - 6;
                    string strerr = strURL.Substring(nErrPosition, nLong);
                    objLog.Write("ログイン時にエラーが発生：" + strerr, frmVelbeRia.LV_WARNING);
                    MessageBox.Show("ログイン時にエラーが発生しました", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

            // Needs both markers. For "?code=XYZ&response_type=code&state=G#_=_" the start is the
            // index after "code=" and the length is 3, giving "XYZ"; the WebView is hidden once
            // the code is found.
            if (strURL.Contains("code=") && strURL.Contains("&response_type"))
            {
                this.txtURL.Text = strURL;
                this.webView21.Visible = false;

                nPosition = strURL.IndexOf("code=") + 5;
                nLength = strURL.IndexOf("&response_type") - strURL.IndexOf("code=") - 5;
                strVal = strURL.Substring(nPosition, nLength);
                this.txtCode.Text = strVal;

                // The state is taken from after "state=" up to "#_=_". It must equal the GUID sent
                // in the RelayServlet URL, or the code is dropped, the flow is stopped and the form
                // closed.
                nPosition = strURL.IndexOf("state=") + 6;
                nLength = strURL.IndexOf("#_=_") - strURL.IndexOf("state=") - 6;
                strVal = strURL.Substring(nPosition, nLength);
                if (frmVelbeRia.strGUID != strVal)
                {
                    this.txtCode.Text = "";
                    timer2.Enabled = false;
                    MessageBox.Show("設定した店舗情報が一致しません\nもう一度やり直してください", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    objLog.Write("stateが一致しない", frmVelbeRia.LV_ERROR);
                    this.btnClose.PerformClick();
                }
            }
        }

        /// <summary>
        /// CallCmp's return value is discarded here; btnDLLStart then exchanges the code.
        /// </summary>
        private void btnGetDeviceCode_Click(object sender, EventArgs e)
        {

            //dllの呼び出し
            CallCmp("");

            objLog.Write("デバイスコード取得開始(DLL起動)", frmVelbeRia.LV_INFO);
            this.btnDLLStart.PerformClick();

        }

        /// <summary>
        /// Runs each second until txtDeviceCode has text, then lays the code out one character per
        /// label.
        /// </summary>
        private void timerCodeDisp_Tick(object sender, EventArgs e)
        {
            if (txtDeviceCode.Text != "")
            {
                timerCodeDisp.Enabled = false;

                objLog.Write("端末コード取得完了", frmVelbeRia.LV_INFO);
                // More than 6 characters fills all 12 labels, so the code must then be at least 12
                // long; otherwise 6 labels are filled and at least 6 characters are needed.
                if (txtDeviceCode.Text.Length > 6)
                { 
                    lblDcode1.Text = txtDeviceCode.Text.Substring(0, 1);
                    lblDcode2.Text = txtDeviceCode.Text.Substring(1, 1);
                    lblDcode3.Text = txtDeviceCode.Text.Substring(2, 1);
                    lblDcode4.Text = txtDeviceCode.Text.Substring(3, 1);
                    lblDcode5.Text = txtDeviceCode.Text.Substring(4, 1);
                    lblDcode6.Text = txtDeviceCode.Text.Substring(5, 1);
                    lblDcode7.Text = txtDeviceCode.Text.Substring(6, 1);
                    lblDcode8.Text = txtDeviceCode.Text.Substring(7, 1);
                    lblDcode9.Text = txtDeviceCode.Text.Substring(8, 1);
                    lblDcode10.Text = txtDeviceCode.Text.Substring(9, 1);
                    lblDcode11.Text = txtDeviceCode.Text.Substring(10, 1);
                    lblDcode12.Text = txtDeviceCode.Text.Substring(11, 1);
                }
                else
                {
                    // Height 128 cuts off the second row of labels, whose top is at 128, so a
                    // 6-character code such as "ABCDEF" shows one row only.
                    this.panel1.Height = 128;
                    lblDcode1.Text = txtDeviceCode.Text.Substring(0, 1);
                    lblDcode2.Text = txtDeviceCode.Text.Substring(1, 1);
                    lblDcode3.Text = txtDeviceCode.Text.Substring(2, 1);
                    lblDcode4.Text = txtDeviceCode.Text.Substring(3, 1);
                    lblDcode5.Text = txtDeviceCode.Text.Substring(4, 1);
                    lblDcode6.Text = txtDeviceCode.Text.Substring(5, 1);
                }
                panel1.Visible = true;
                btnGetDeviceCode.Enabled = false;
                pictureBox1.Visible = false;
                this.label2.Visible = true;
                this.progressBar1.Visible = true;
                // Starts the countdown on progressBar1, and sets Tag "2" so that closing cancels
                // the pending pairing.
                timer_display.Enabled = true;
                //ペアリングのやりなおし用
                btnClose.Tag = "2";

                // pairingChk's result is only logged; the close button is pressed straight
                // afterwards, and because Tag is now "2" that close calls Program.pairingClose.
                bool bRet = Program.pairingChk(0);
                if (bRet == true)
                {
                    objLog.Write("ペアリングに成功", frmVelbeRia.LV_INFO);
                }
                else 
                {
                    objLog.Write("ペアリングに失敗", frmVelbeRia.LV_ERROR);
                }
                objLog.Write("動的に終了ボタン押す", frmVelbeRia.LV_INFO);
                this.btnClose.PerformClick();
            }

        }

        /// <summary>
        /// Exchanges txtCode through Program.stObtainToken; on failure polling stops and the form
        /// closes, on success the INI is polled each second for the device code.
        /// </summary>
        private void btnDLLStart_Click(object sender, EventArgs e)
        {
            objLog.Write("DLL-stObtainToken読み込み", frmVelbeRia.LV_INFO);
            flg = Program.stObtainToken(this.txtCode.Text);
            if (flg == false)
            {
                timer2.Enabled = false;
                btnClose.PerformClick();
            }
            else
            {
                timerGetDCode.Enabled = true;
            }
        }

        private void timerGetDCode_Tick(object sender, EventArgs e)
        {

            objLog.Write("dc読み込み開始", frmVelbeRia.LV_INFO);

            try
            {
                // Reads [System] DeviceCode, defaulting to empty; the timer hands over to
                // timerCodeDisp even when the value is empty.
                INIFileClass objINIFile = new INIFileClass(cDir + @"\STPayment.ini");
                string strDC = objINIFile.getKeystrValue("System", "DeviceCode", "");
                objINIFile = null;
                this.txtDeviceCode.Text = strDC;
                timerGetDCode.Enabled = false;
                // timerCodeDisp only checks the text box and does not re-read the INI.
                timerCodeDisp.Enabled = true;
            }
            catch
            {
                // On an exception the timer stays enabled, so the read is tried again on the next
                // tick.
                objLog.Write("iniの読み込みに失敗", frmVelbeRia.LV_ERROR);
                flg = false;
            }
            objLog.Write("dc読み込み終了="+this.txtDeviceCode.Text, frmVelbeRia.LV_INFO);
        }



        public static bool restartFlg = false;

        /// <summary>
        /// Stops five of the timers (timer_PageUP is left alone), cancels pairing only in phase
        /// "2", then logs out and closes after a delay.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            objLog.Write("終了ボタン押下", frmVelbeRia.LV_INFO);
            if (timer_login.Enabled)
            {
                timer_login.Enabled = false;
            }
            if (timer2.Enabled)
            {
                timer2.Enabled = false;
            }
            if (timer_display.Enabled)
            {
                timer_display.Enabled = false;
            }
            if (timerGetDCode.Enabled)
            {
                timerGetDCode.Enabled = false;
            }
            if (timerCodeDisp.Enabled)
            {
                timerCodeDisp.Enabled = false;
            }

            //ここで失敗ならばペアリングをCancelする
            if ((string)btnClose.Tag == "2") 
            {
                objLog.Write("ペアリング前に終了", frmVelbeRia.LV_INFO);
                Program.pairingClose();
            }

            logout();

            closeAsync();
        }

        /// <summary>
        /// Waits 1000 ms after logout's navigation request before hiding the WebView and closing;
        /// failures while hiding are logged, and Close still runs.
        /// </summary>
        private async void closeAsync()
        {
            await System.Threading.Tasks.Task.Delay(1000);
            try
            {
                webView21.Visible = false;
            }
            catch (Exception ex)
            {
                objLog.Write("終了時エラー:"+ex.Message, frmVelbeRia.LV_ERROR);
            }
            this.Close();
        }

        private void btnGetURL_Click(object sender, EventArgs e)
        {
            // Copies the live browser URL into txtURL, which btnGetAuthCode then reads through
            // webView21.Source.
            this.txtURL.Text = this.webView21.Source.ToString();
        }

        /// <summary>
        /// Backslashes are escaped before quotes so that the added escapes are not doubled, keeping
        /// the value inside the script's quoted string; for example, O'Neil becomes O\'Neil. The
        /// script task is not awaited.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // ユーザ名・パスワードを自動入力する
            this.webView21.ExecuteScriptAsync("document.getElementsByName('email')[0].value = '" + this.txtMail.Text.Replace("\\", "\\\\").Replace("'", "\\'") + "';");
            this.webView21.ExecuteScriptAsync("document.getElementsByName('password')[0].value = '" + this.txtPass.Text.Replace("\\", "\\\\").Replace("'", "\\'") + "';");
        }

        /// <summary>
        /// The single navigation path: it reads txtURL, re-arms condition, navigates, and waits off
        /// the UI thread for completion.
        /// </summary>
        private async void btnURLUpdate_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // Thread.Sleep blocks the UI thread for 500 ms before each navigation.
                System.Threading.Thread.Sleep(500);
                objLog.Write("WebView表示1", frmVelbeRia.LV_INFO);
                // Resetting before Navigate puts the count back to 1, so the wait below is
                // released only by this navigation's completion.
                condition.Reset();
                webView21.CoreWebView2.Navigate(txtURL.Text);
                objLog.Write("WebView表示2", frmVelbeRia.LV_INFO);
                // 遷移が終わるまで戻らないようにする
                await System.Threading.Tasks.Task.Run(() => {
                    objLog.Write("WebView表示3", frmVelbeRia.LV_INFO);
                    // Waits off the UI thread for NavigationCompleted to signal the
                    // CountdownEvent; if no navigation completes within 15000 ms the form is
                    // closed, on the UI thread.
                    if (!condition.Wait(15000))
                    {
                        objLog.Write("WebView表示TimeOut", frmVelbeRia.LV_ERROR);
                        this.Invoke((MethodInvoker)(() =>
                        {
                            MessageBox.Show("表示タイムアウトのため終了します", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Close();
                        }));
                    }
                });
                objLog.Write("WebView表示4", frmVelbeRia.LV_INFO);

            }
            catch (Exception ex)
            {
                //緊急度高(ログ出力を優先させて後に出す)
                objLog.Write("WebViewの表示に失敗:" + ex.Message, frmVelbeRia.LV_ERROR);
                // If CoreWebView2 is unavailable, Navigate throws and the form closes; the user
                // message is skipped in the logout phase, when Tag is "1".
                if((string)btnClose.Tag != "1")
                    MessageBox.Show("表示に失敗したため、もう一度起動してください", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
            objLog.Write("WebView表示5", frmVelbeRia.LV_INFO);
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            // Hides the code panel, requests the logout page and closes at once, without the delay
            // used by btnClose.
            panel1.Visible = false;
            this.txtURL.Text = "https://squareup.com/logout?return_to=/jp/ja/logout-redirect";
            btnURLUpdate.PerformClick();
            this.Close();
        }


        private void frmVelbeRia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Writes the session end line and closes the log file opened in InitializeAsync.
            objLog.Write("◇◆ ペアリング設定 終了 ◇◆", frmVelbeRia.LV_INFO);
            objLog.LogFileClose();
        }

        /// <summary>
        /// progressBar1 runs from 3230 down, one step per 10 ms tick, so the countdown lasts at
        /// least 32.3 s.
        /// </summary>
        private void timer_display_Tick(object sender, EventArgs e)
        {
            pictureBox1.Visible = false;

            progressBar1.Value--;
            if (progressBar1.Value == 0)
            {
                timer_display.Enabled = false;
                objLog.Write("端末コード有効時間切れ", LV_INFO);
                // At zero, pairing is cancelled here, and btnClose, still in Tag "2", calls
                // pairingClose again.
                Program.pairingClose();

                MessageBox.Show("表示コードでログインできる時間が過ぎたため終了します", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.btnClose.PerformClick();
            }
        }

        // realTouchからキーボードを起動
        private void button2_Click(object sender, EventArgs e)
        {
            //自動でタブレットモードに切り替わるか
            int val = (int)(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EnableDesktopModeAutoInvoke", -1) ?? -1);
            // GetValue returns null when the key is missing, and ?? -1 covers that; any value
            // other than 1 is overwritten with 1 before the keyboard starts.
            if (val != 1)
            {
                //自動でタブレットモードに切り替わるように変更
                Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\TabletTip\1.7", "EnableDesktopModeAutoInvoke", 1);
            }

            // Starts the on-screen keyboard from its fixed path.
            System.Diagnostics.Process.Start(@"C:\Program Files\Common Files\microsoft shared\ink\TabTip.exe");
        }

        /// <summary>
        /// Covers the WebView with pnlClose at full height, shows the spinner, marks phase "1", and
        /// requests the logout page through btnURLUpdate.
        /// </summary>
        private void logout()
        {
            panel1.Visible = false;
            pnlClose.Visible = true;
            pnlClose.Height = webView21.Height;
            pnlClose.Top = 1;
            btnClose.Tag = "1";
            pictureBox1.Visible = true;
            this.txtURL.Text = "https://squareup.com/logout?return_to=/jp/ja/logout-redirect";
            btnURLUpdate.PerformClick();
        }

        /// <summary>
        /// Thin static wrapper so that callers can reach Program.encryption through the form.
        /// </summary>
        public static string CallEnc(string strEnc)
        {
            return Program.encryption(strEnc);
        }

        /// <summary>
        /// Thin static wrapper over Program.Composite; used for the device-code step and for the
        /// revoke button.
        /// </summary>
        public static string CallCmp(string strCmp)
        {
            return Program.Composite(strCmp);
        }



        /// <summary>
        /// button3, button4 and textBox1 sit at x 699 and beyond, outside the 680-wide form; each
        /// button passes textBox1 through a wrapper and writes the result back.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string strRet = CallEnc(this.textBox1.Text);
            MessageBox.Show(strRet, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.textBox1.Text = strRet;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            string strRet = CallCmp(this.textBox1.Text);
            MessageBox.Show(strRet, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.textBox1.Text = strRet;
        }

        //ペアリング解除ボタン
        private void button5_Click(object sender, EventArgs e)
        {
            // Revoke: shows the overlay and spinner, turns the stored token into an app id with
            // CallCmp, passes it to Program.appCancel, then hides the overlay again, all on the UI
            // thread.
            objLog.Write("ペアリング解除ボタン押下", frmVelbeRia.LV_INFO);
            panel1.Visible = false;
            pnlClose.Visible = true;
            pnlClose.Height = webView21.Height;
            pnlClose.Top = 1;
            pictureBox1.Visible = true;

            string strToken = regSet.regToken();

            string app_id = CallCmp(strToken);
            Program.appCancel(app_id);
            pnlClose.Visible = false;
            pictureBox1.Visible = false;

        }

        /// <summary>
        /// Routes on URL changes: a signup page is sent to a fixed short link, and a bare login
        /// page triggers a new relay URL and state.
        /// </summary>
        private void webView21_SourceChanged(object sender, CoreWebView2SourceChangedEventArgs e)
        {
            // コンストラクタでWebView2を初期化（必要ライブラリがなければException）することに変更。
            // あわせて、オブジェクト生成の直後なので、Readyチェックは不要。

            string strUrl = webView21.Source.ToString();
            // signup
            if (strUrl.Contains("https://squareup.com/signup?"))
            {
                this.txtURL.Text = "http://squ.re/sylalix";
                btnURLUpdate.PerformClick();
            }

            // どちらも文字空白 now loading
            // response待ちなので、リフレッシュする必要がある
            else if (strUrl == "https://squareup.com/login?" || strUrl.Contains("https://squareup.com/login?lang_code"))
            {
                // A new GUID is made each time a login page is seen, so only the latest state will
                // match in btnGetAuthCode_Click.
                strGUID = System.Guid.NewGuid().ToString();
                objLog.Write("state=" + strGUID, frmVelbeRia.LV_INFO);
                INIFileClass objINIFile = new INIFileClass(frmVelbeRia.cDir + @"\STPayment.ini");
                var strToken = objINIFile.getKeystrValue("System", "TokenHost", "https://gateway.example/GatewaySquare/");
                objINIFile = null;
                this.txtURL.Text = strToken + "RelayServlet?state=" + strGUID + "&appid=" + appID;
                btnURLUpdate.PerformClick();

                // Starts the timer_login, timer2 polling chain that waits for the code to come
                // back in the URL.
                timer_login.Enabled = true;
            }
            //anyone
            else if (flgJP && strUrl.Contains("https://squareup.com/login?return_to=") && strUrl.Contains("country_code=US"))
            {
                flgJP = false;
                timer_login.Enabled = true;
            }
        }

        /// <summary>
        /// One-shot, fired 5000 ms after the signup page loads; it focuses the WebView and sends
        /// keys to scroll that page to the top.
        /// </summary>
        private void timer_PageUP_Tick(object sender, EventArgs e)
        {
            //フォーカスを強制的に着ける
            this.ActiveControl = webView21;
            SendKeys.Send("{TAB}");
            SendKeys.Send("{PGUP}");
            SendKeys.Send("{PGUP}");
            SendKeys.Send("{HOME}");
            SendKeys.Send("{HOME}");

            timer_PageUP.Enabled = false;
            return;
        }

        /// <summary>
        /// about:blank is the start point set by startAsync; reaching it builds the relay URL with
        /// a new state and starts waiting for login.
        /// </summary>
        private void webView21_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            string strUrl = webView21.Source.ToString();

            // 最初
            if (strUrl == "about:blank")
            {
                strGUID = System.Guid.NewGuid().ToString();
                objLog.Write("state=" + strGUID, frmVelbeRia.LV_INFO);
                INIFileClass objINIFile = new INIFileClass(frmVelbeRia.cDir + @"\STPayment.ini");
                string strToken = objINIFile.getKeystrValue("System", "TokenHost", "https://gateway.example/GatewaySquare/");
                objINIFile = null;
                this.txtURL.Text = strToken + "RelayServlet?state=" + strGUID + "&appid=" + appID;
                btnURLUpdate.PerformClick();
                timer_login.Enabled = true;

                // 登録されていれば、解除ボタン表示
                if (regSet.regToken() != "")
                    this.btnRevoke.Visible = true;
            }
            // signup
            else if (strUrl.Contains("https://squareup.com/signup?country_code=jp&signup_token="))
            {
                // The signup page only arms the scroll timer and moves focus to txtURL.
                timer_PageUP.Enabled = true;
                this.txtURL.Focus();
                return;
            }
        }
    }
}

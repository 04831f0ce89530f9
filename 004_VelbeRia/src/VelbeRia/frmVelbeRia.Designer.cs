namespace VelbeRia
{
    partial class frmVelbeRia
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVelbeRia));
            this.txtMail = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnGetAuthCode = new System.Windows.Forms.Button();
            this.btnGetURL = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnURLUpdate = new System.Windows.Forms.Button();
            this.btnDLLStart = new System.Windows.Forms.Button();
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.btnGetDeviceCode = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblDcode12 = new System.Windows.Forms.Label();
            this.lblDcode11 = new System.Windows.Forms.Label();
            this.lblDcode10 = new System.Windows.Forms.Label();
            this.lblDcode9 = new System.Windows.Forms.Label();
            this.lblDcode8 = new System.Windows.Forms.Label();
            this.lblDcode7 = new System.Windows.Forms.Label();
            this.lblDcode6 = new System.Windows.Forms.Label();
            this.lblDcode5 = new System.Windows.Forms.Label();
            this.lblDcode4 = new System.Windows.Forms.Label();
            this.lblDcode3 = new System.Windows.Forms.Label();
            this.lblDcode2 = new System.Windows.Forms.Label();
            this.lblDcode1 = new System.Windows.Forms.Label();
            this.txtDeviceCode = new System.Windows.Forms.TextBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnLogout = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer_login = new System.Windows.Forms.Timer(this.components);
            this.pnlClose = new System.Windows.Forms.Panel();
            this.timer_display = new System.Windows.Forms.Timer(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.timerGetDCode = new System.Windows.Forms.Timer(this.components);
            this.timerCodeDisp = new System.Windows.Forms.Timer(this.components);
            this.button3 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.btnRevoke = new System.Windows.Forms.Button();
            this.timer_PageUP = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(699, 142);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(149, 19);
            this.txtMail.TabIndex = 3;
            this.txtMail.TabStop = false;
            this.txtMail.Text = "user@mail.example";
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(864, 142);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(88, 19);
            this.txtPass.TabIndex = 4;
            this.txtPass.TabStop = false;
            this.txtPass.Text = "YOUR_PASSWORD";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(12, 484);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 40);
            this.btnClose.TabIndex = 6;
            this.btnClose.Tag = "0";
            this.btnClose.Text = "終了";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(699, 62);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(253, 19);
            this.txtURL.TabIndex = 8;
            this.txtURL.TabStop = false;
            // 
            // btnGetAuthCode
            // 
            this.btnGetAuthCode.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGetAuthCode.Location = new System.Drawing.Point(791, 245);
            this.btnGetAuthCode.Name = "btnGetAuthCode";
            this.btnGetAuthCode.Size = new System.Drawing.Size(92, 23);
            this.btnGetAuthCode.TabIndex = 9;
            this.btnGetAuthCode.TabStop = false;
            this.btnGetAuthCode.Text = "認証コード取得";
            this.btnGetAuthCode.UseVisualStyleBackColor = true;
            this.btnGetAuthCode.Click += new System.EventHandler(this.btnGetAuthCode_Click);
            // 
            // btnGetURL
            // 
            this.btnGetURL.Location = new System.Drawing.Point(699, 97);
            this.btnGetURL.Name = "btnGetURL";
            this.btnGetURL.Size = new System.Drawing.Size(75, 23);
            this.btnGetURL.TabIndex = 10;
            this.btnGetURL.TabStop = false;
            this.btnGetURL.Text = "URL取得";
            this.btnGetURL.UseVisualStyleBackColor = true;
            this.btnGetURL.Click += new System.EventHandler(this.btnGetURL_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(699, 175);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 11;
            this.btnLogin.TabStop = false;
            this.btnLogin.Text = "login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(699, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(253, 19);
            this.txtCode.TabIndex = 16;
            this.txtCode.TabStop = false;
            // 
            // btnURLUpdate
            // 
            this.btnURLUpdate.Location = new System.Drawing.Point(877, 97);
            this.btnURLUpdate.Name = "btnURLUpdate";
            this.btnURLUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnURLUpdate.TabIndex = 19;
            this.btnURLUpdate.TabStop = false;
            this.btnURLUpdate.Text = "URL更新";
            this.btnURLUpdate.UseVisualStyleBackColor = true;
            this.btnURLUpdate.Click += new System.EventHandler(this.btnURLUpdate_ClickAsync);
            // 
            // btnDLLStart
            // 
            this.btnDLLStart.Location = new System.Drawing.Point(699, 245);
            this.btnDLLStart.Name = "btnDLLStart";
            this.btnDLLStart.Size = new System.Drawing.Size(75, 23);
            this.btnDLLStart.TabIndex = 21;
            this.btnDLLStart.TabStop = false;
            this.btnDLLStart.Text = "DLL起動";
            this.btnDLLStart.UseVisualStyleBackColor = true;
            this.btnDLLStart.Click += new System.EventHandler(this.btnDLLStart_Click);
            // 
            // webView21
            // 
            this.webView21.BackColor = System.Drawing.SystemColors.Window;
            this.webView21.CreationProperties = null;
            this.webView21.Location = new System.Drawing.Point(1, 1);
            this.webView21.Name = "webView21";
            this.webView21.Size = new System.Drawing.Size(664, 471);
            this.webView21.TabIndex = 22;
            this.webView21.Text = "webView21";
            this.webView21.ZoomFactor = 1D;
            this.webView21.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.webView21_NavigationCompleted);
            this.webView21.SourceChanged += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2SourceChangedEventArgs>(this.webView21_SourceChanged);
            // 
            // btnGetDeviceCode
            // 
            this.btnGetDeviceCode.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGetDeviceCode.Location = new System.Drawing.Point(699, 290);
            this.btnGetDeviceCode.Name = "btnGetDeviceCode";
            this.btnGetDeviceCode.Size = new System.Drawing.Size(125, 40);
            this.btnGetDeviceCode.TabIndex = 25;
            this.btnGetDeviceCode.TabStop = false;
            this.btnGetDeviceCode.Text = "端末コード取得";
            this.btnGetDeviceCode.UseVisualStyleBackColor = true;
            this.btnGetDeviceCode.Click += new System.EventHandler(this.btnGetDeviceCode_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.lblDcode12);
            this.panel1.Controls.Add(this.lblDcode11);
            this.panel1.Controls.Add(this.lblDcode10);
            this.panel1.Controls.Add(this.lblDcode9);
            this.panel1.Controls.Add(this.lblDcode8);
            this.panel1.Controls.Add(this.lblDcode7);
            this.panel1.Controls.Add(this.lblDcode6);
            this.panel1.Controls.Add(this.lblDcode5);
            this.panel1.Controls.Add(this.lblDcode4);
            this.panel1.Controls.Add(this.lblDcode3);
            this.panel1.Controls.Add(this.lblDcode2);
            this.panel1.Controls.Add(this.lblDcode1);
            this.panel1.Location = new System.Drawing.Point(97, 146);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 180);
            this.panel1.TabIndex = 32;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(117, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(235, 16);
            this.label1.TabIndex = 45;
            this.label1.Text = "下記の端末コードを入力してください";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(22, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(420, 16);
            this.label17.TabIndex = 44;
            this.label17.Text = "Square Terminal のログイン画面で「端末コードを使う」をタップして";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode12
            // 
            this.lblDcode12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode12.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode12.Location = new System.Drawing.Point(375, 128);
            this.lblDcode12.Name = "lblDcode12";
            this.lblDcode12.Size = new System.Drawing.Size(38, 37);
            this.lblDcode12.TabIndex = 43;
            this.lblDcode12.Text = "F";
            this.lblDcode12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode11
            // 
            this.lblDcode11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode11.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode11.Location = new System.Drawing.Point(311, 128);
            this.lblDcode11.Name = "lblDcode11";
            this.lblDcode11.Size = new System.Drawing.Size(38, 37);
            this.lblDcode11.TabIndex = 42;
            this.lblDcode11.Text = "E";
            this.lblDcode11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode10
            // 
            this.lblDcode10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode10.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode10.Location = new System.Drawing.Point(247, 128);
            this.lblDcode10.Name = "lblDcode10";
            this.lblDcode10.Size = new System.Drawing.Size(38, 37);
            this.lblDcode10.TabIndex = 41;
            this.lblDcode10.Text = "D";
            this.lblDcode10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode9
            // 
            this.lblDcode9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode9.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode9.Location = new System.Drawing.Point(183, 128);
            this.lblDcode9.Name = "lblDcode9";
            this.lblDcode9.Size = new System.Drawing.Size(38, 37);
            this.lblDcode9.TabIndex = 40;
            this.lblDcode9.Text = "C";
            this.lblDcode9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode8
            // 
            this.lblDcode8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode8.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode8.Location = new System.Drawing.Point(119, 128);
            this.lblDcode8.Name = "lblDcode8";
            this.lblDcode8.Size = new System.Drawing.Size(38, 37);
            this.lblDcode8.TabIndex = 39;
            this.lblDcode8.Text = "B";
            this.lblDcode8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode7
            // 
            this.lblDcode7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode7.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode7.Location = new System.Drawing.Point(55, 128);
            this.lblDcode7.Name = "lblDcode7";
            this.lblDcode7.Size = new System.Drawing.Size(38, 37);
            this.lblDcode7.TabIndex = 38;
            this.lblDcode7.Text = "A";
            this.lblDcode7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode6
            // 
            this.lblDcode6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode6.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode6.Location = new System.Drawing.Point(375, 77);
            this.lblDcode6.Name = "lblDcode6";
            this.lblDcode6.Size = new System.Drawing.Size(38, 37);
            this.lblDcode6.TabIndex = 37;
            this.lblDcode6.Text = "F";
            this.lblDcode6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode5
            // 
            this.lblDcode5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode5.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode5.Location = new System.Drawing.Point(311, 77);
            this.lblDcode5.Name = "lblDcode5";
            this.lblDcode5.Size = new System.Drawing.Size(38, 37);
            this.lblDcode5.TabIndex = 36;
            this.lblDcode5.Text = "E";
            this.lblDcode5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode4
            // 
            this.lblDcode4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode4.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode4.Location = new System.Drawing.Point(247, 77);
            this.lblDcode4.Name = "lblDcode4";
            this.lblDcode4.Size = new System.Drawing.Size(38, 37);
            this.lblDcode4.TabIndex = 35;
            this.lblDcode4.Text = "D";
            this.lblDcode4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode3
            // 
            this.lblDcode3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode3.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode3.Location = new System.Drawing.Point(183, 77);
            this.lblDcode3.Name = "lblDcode3";
            this.lblDcode3.Size = new System.Drawing.Size(38, 37);
            this.lblDcode3.TabIndex = 34;
            this.lblDcode3.Text = "C";
            this.lblDcode3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode2
            // 
            this.lblDcode2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode2.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode2.Location = new System.Drawing.Point(119, 77);
            this.lblDcode2.Name = "lblDcode2";
            this.lblDcode2.Size = new System.Drawing.Size(38, 37);
            this.lblDcode2.TabIndex = 33;
            this.lblDcode2.Text = "B";
            this.lblDcode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDcode1
            // 
            this.lblDcode1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDcode1.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDcode1.Location = new System.Drawing.Point(55, 77);
            this.lblDcode1.Name = "lblDcode1";
            this.lblDcode1.Size = new System.Drawing.Size(38, 37);
            this.lblDcode1.TabIndex = 27;
            this.lblDcode1.Text = "A";
            this.lblDcode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDeviceCode
            // 
            this.txtDeviceCode.Location = new System.Drawing.Point(699, 37);
            this.txtDeviceCode.Name = "txtDeviceCode";
            this.txtDeviceCode.Size = new System.Drawing.Size(253, 19);
            this.txtDeviceCode.TabIndex = 33;
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnLogout
            // 
            this.btnLogout.Location = new System.Drawing.Point(845, 307);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(75, 23);
            this.btnLogout.TabIndex = 34;
            this.btnLogout.Text = "logout";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(300, 220);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.WaitOnLoad = true;
            // 
            // timer_login
            // 
            this.timer_login.Tick += new System.EventHandler(this.timer_login_Tick);
            // 
            // pnlClose
            // 
            this.pnlClose.Location = new System.Drawing.Point(1, 396);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(664, 39);
            this.pnlClose.TabIndex = 37;
            this.pnlClose.Visible = false;
            // 
            // timer_display
            // 
            this.timer_display.Interval = 10;
            this.timer_display.Tick += new System.EventHandler(this.timer_display_Tick);
            // 
            // button2
            // 
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(122, 484);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 40);
            this.button2.TabIndex = 38;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(57, 361);
            this.progressBar1.Maximum = 3230;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.progressBar1.RightToLeftLayout = true;
            this.progressBar1.Size = new System.Drawing.Size(551, 4);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 39;
            this.progressBar1.Value = 3230;
            this.progressBar1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(265, 341);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = "端末コード有効時間";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // timerGetDCode
            // 
            this.timerGetDCode.Interval = 1000;
            this.timerGetDCode.Tick += new System.EventHandler(this.timerGetDCode_Tick);
            // 
            // timerCodeDisp
            // 
            this.timerCodeDisp.Interval = 1000;
            this.timerCodeDisp.Tick += new System.EventHandler(this.timerCodeDisp_Tick);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(699, 484);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 47;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(780, 484);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 19);
            this.textBox1.TabIndex = 48;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(886, 484);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 49;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnRevoke
            // 
            this.btnRevoke.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRevoke.Location = new System.Drawing.Point(228, 484);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(80, 40);
            this.btnRevoke.TabIndex = 50;
            this.btnRevoke.Text = "ペアリング\r\n解除";
            this.btnRevoke.UseVisualStyleBackColor = true;
            this.btnRevoke.Visible = false;
            this.btnRevoke.Click += new System.EventHandler(this.button5_Click);
            // 
            // timer_PageUP
            // 
            this.timer_PageUP.Interval = 5000;
            this.timer_PageUP.Tick += new System.EventHandler(this.timer_PageUP_Tick);
            // 
            // frmVelbeRia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(973, 554);
            this.ControlBox = false;
            this.Controls.Add(this.btnRevoke);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlClose);
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.txtDeviceCode);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnGetDeviceCode);
            this.Controls.Add(this.webView21);
            this.Controls.Add(this.btnDLLStart);
            this.Controls.Add(this.btnURLUpdate);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnGetURL);
            this.Controls.Add(this.btnGetAuthCode);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.txtMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmVelbeRia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Square Terminalペアリング設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVelbeRia_FormClosed);
            this.Shown += new System.EventHandler(this.frmVelbeRia_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Button btnGetAuthCode;
        private System.Windows.Forms.Button btnGetURL;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnURLUpdate;
        private System.Windows.Forms.Button btnDLLStart;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private System.Windows.Forms.Button btnGetDeviceCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDcode12;
        private System.Windows.Forms.Label lblDcode11;
        private System.Windows.Forms.Label lblDcode10;
        private System.Windows.Forms.Label lblDcode9;
        private System.Windows.Forms.Label lblDcode8;
        private System.Windows.Forms.Label lblDcode7;
        private System.Windows.Forms.Label lblDcode6;
        private System.Windows.Forms.Label lblDcode5;
        private System.Windows.Forms.Label lblDcode4;
        private System.Windows.Forms.Label lblDcode3;
        private System.Windows.Forms.Label lblDcode2;
        private System.Windows.Forms.Label lblDcode1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtDeviceCode;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnLogout;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer_login;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlClose;
        private System.Windows.Forms.Timer timer_display;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timerGetDCode;
        private System.Windows.Forms.Timer timerCodeDisp;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnRevoke;
        private System.Windows.Forms.Timer timer_PageUP;
    }
}

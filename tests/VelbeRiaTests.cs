/*
 * Drives the VelbeRia pairing window end to end through VelbeRiaRun, each run starting from the
 * ini text it is given. The tests check that the window opens on TokenHost, or on a default base,
 * followed by a relay path that carries a random state. A full sign-in must store a token and show
 * a device code, while a callback with a foreign state is refused. A denied or failed sign-in must
 * restart with a new state. The revoke button and the two encryption buttons are also covered. UI
 * controls are read through run.On, and message boxes are answered through run.Answer.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[Collection("WorkingFolder")]
public class VelbeRiaTests
{
    /// <summary>
    /// The relay path ends with a 36-character lowercase GUID state, captured as group 1, followed
    /// by appid=0.
    /// </summary>
    const string Relay = @"RelayServlet\?state=([0-9a-f-]{36})&appid=0$";

    [Fact]
    public void WindowOpensLogsItsStartAndNavigatesToTheRelayOfTokenHost()
    {
        using (var run = new VelbeRiaRun("[System]\r\nTokenHost=http://127.0.0.1:1/sign/\r\n"))
        {
            run.Start();

            // txtURL must hold exactly the TokenHost base followed by the relay path.
            VelbeRiaRun.Until(() => Regex.IsMatch(run.Text("txtURL"), "^http://127.0.0.1:1/sign/" + Relay), 20);
            var webView = run.Control<Microsoft.Web.WebView2.WinForms.WebView2>("webView21");
            // WebView2 properties are read through run.On, and the test waits until the browser's
            // source equals the shown URL.
            VelbeRiaRun.Until(() => run.On(() => webView.Source.ToString()) == run.Text("txtURL"), 10);
            // A wait that starts only after the navigation has completed is released at once.
            Assert.True(run.Navigation.Wait(0));
            run.Close();
            // The start line in the log carries the assembly version.
            Assert.Contains("[INF] ◇◆ ペアリング設定 起動 ◇◆ 1.0.0.0", run.Log);
        }
    }

    [Fact]
    public void WithoutTokenHostTheDefaultBaseIsUsed()
    {
        using (var run = new VelbeRiaRun("[System]\r\n"))
        {
            run.Start();

            // With no TokenHost key, the URL is built on the gateway.example base.
            VelbeRiaRun.Until(() => Regex.IsMatch(run.Text("txtURL"), "^https://gateway.example/GatewaySquare/" + Relay), 20);
        }
    }

    [Fact]
    public void PairingTakesTheCodeStoresTheTokenShowsTheDeviceCodeAndCloses()
    {
        // The host comes from VelbeRiaRun.SignIn with "allow", and this run is expected to finish
        // pairing and close the window by itself.
        using (var run = new VelbeRiaRun("[System]\r\nTokenHost=" + VelbeRiaRun.SignIn("allow") + "\r\n"))
        {
            run.Start();
            // The labels and text box are fetched while the window is still open, so their texts
            // can be read after it ends.
            Label[] labels = run.On(() => Enumerable.Range(1, 6).Select(i => run.Control<Label>("lblDcode" + i)).ToArray());
            TextBox code = run.On(() => run.Control<TextBox>("txtCode"));

            run.Ended(40);

            string log = run.Log;
            Assert.Contains("認証コード取得完了", log);
            Assert.Matches("^[0-9a-f]{32}$", code.Text);
            // The token is read from the System/at key of TmpFile and passed through Composite; it
            // must contain the 32-hex-digit code shown in txtCode.
            string token = VelbeRia.Program.Composite(new INIFileClass(run.TmpFile).getKeystrValue("System", "at", ""));
            Assert.Contains(code.Text, token);
            string deviceCode = new INIFileClass(Path.Combine(run.Dir, "STPayment.ini")).getKeystrValue("System", "DeviceCode", "");
            Assert.Equal(6, deviceCode.Length);
            // The six-character DeviceCode stored in STPayment.ini must equal the six labels'
            // texts joined in order.
            Assert.Equal(deviceCode, string.Concat(labels.Select(l => l.Text)));
            Assert.Contains("[INF] ペアリングに成功", log);
            Assert.Contains("[INF] ◇◆ ペアリング設定 終了 ◇◆", log);
        }
    }

    [Fact]
    public void CallbackWithAnotherStateIsRefusedAndNoTokenIsObtained()
    {
        using (var run = new VelbeRiaRun("[System]\r\nTokenHost=http://127.0.0.1:1/sign/\r\n"))
        {
            run.Start();
            VelbeRiaRun.Until(() => Regex.IsMatch(run.Text("txtURL"), Relay), 20);
            var webView = run.Control<Microsoft.Web.WebView2.WinForms.WebView2>("webView21");
            VelbeRiaRun.Until(() => run.On(() => webView.Source.ToString()) == run.Text("txtURL"), 10);

            run.On(() =>
            {
                // The callback carries a newly generated state that cannot match the one in the
                // relay URL, and btnURLUpdate submits it.
                run.Control<TextBox>("txtURL").Text = "http://127.0.0.1:1/sign/callback?code=abc123&response_type=code&state=" + System.Guid.NewGuid() + "#_=_";
                run.Control<Button>("btnURLUpdate").PerformClick();
                return 0;
            });
            run.Answer("設定した店舗情報が一致しません\nもう一度やり直してください");
            run.Ended(10);

            // After the refusal no temporary token file exists, and the token DLL was never
            // loaded.
            Assert.False(File.Exists(run.TmpFile));
            Assert.DoesNotContain("DLL-stObtainToken読み込み", run.Log);
        }
    }

    [Theory]
    [InlineData("deny", "アクセスを拒否しました。使用する場合は許可を選択してください")]
    [InlineData("error", "ログイン時にエラーが発生しました")]
    public void RefusedSignInLogsOutAndStartsAgainWithANewState(string mode, string message)
    {
        using (var run = new VelbeRiaRun("[System]\r\nTokenHost=" + VelbeRiaRun.SignIn(mode) + "\r\n"))
        {
            run.Start();
            VelbeRiaRun.Until(() => Regex.IsMatch(run.Text("txtURL"), Relay), 20);
            // The first state is kept so the restarted URL can be shown to carry a different one.
            string state = Regex.Match(run.Text("txtURL"), Relay).Groups[1].Value;

            // The message box tells which refusal it was; it is answered at once.
            run.Answer(message);
            // After the refusal, the close button's Tag reads "1".
            Assert.Equal("1", run.On(() => (string)run.Control<Button>("btnClose").Tag));

            // The window starts over on the relay path with a state other than the first.
            VelbeRiaRun.Until(() => Regex.IsMatch(run.Text("txtURL"), Relay) && !run.Text("txtURL").Contains(state), 20);
        }
    }

    [Fact]
    public void RevokeShowsWithAStoredTokenAndRemovesIt()
    {
        using (var run = new VelbeRiaRun("[System]\r\nTokenHost=http://127.0.0.1:1/sign/\r\n"))
        {
            // An encrypted token is stored before start so that the revoke button becomes visible.
            new INIFileClass(run.TmpFile).setKeyValue("System", "at", VelbeRia.Program.encryption("AT-stored"));
            run.Start();
            Button revoke = run.On(() => run.Control<Button>("btnRevoke"));
            VelbeRiaRun.Until(() => run.On(() => revoke.Visible), 20);

            run.On(() => { revoke.PerformClick(); return 0; });

            // After the click, regToken returns an empty string.
            Assert.Equal("", VelbeRia.regSet.regToken());
        }
    }

    [Fact]
    public void EncryptionButtonsRoundTripAndTheCloseButtonEnds()
    {
        using (var run = new VelbeRiaRun("[System]\r\nTokenHost=http://127.0.0.1:1/sign/\r\n"))
        {
            run.Start();
            TextBox text = run.On(() => run.Control<TextBox>("textBox1"));
            run.On(() => text.Text = "pay-123");
            Form box;
            string encrypted = null;

            // Each button shows its result in a message box, then leaves it in textBox1.
            run.Form.BeginInvoke((MethodInvoker)(() => run.Control<Button>("button3").PerformClick()));
            VelbeRiaRun.Until(() => (encrypted = run.MessageBoxText(out box)) != null, 20);
            run.Answer(encrypted);
            VelbeRiaRun.Until(() => run.On(() => text.Text) == encrypted, 10);
            Assert.NotEqual("pay-123", encrypted);
            run.Form.BeginInvoke((MethodInvoker)(() => run.Control<Button>("button4").PerformClick()));
            // The second button reverses the first, so its box shows the original text.
            run.Answer("pay-123");
            VelbeRiaRun.Until(() => run.On(() => text.Text) == "pay-123", 10);

            run.On(() => { run.Control<Button>("btnClose").PerformClick(); return 0; });
            run.Ended(10);
            string log = run.Log;
            // Closing through btnClose logs the button press before the end line.
            Assert.Contains("[INF] 終了ボタン押下", log);
            Assert.Contains("[INF] ◇◆ ペアリング設定 終了 ◇◆", log);
        }
    }
}

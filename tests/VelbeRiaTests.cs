using System.Text.RegularExpressions;
using Xunit;

[Collection("WorkingFolder")]
public class VelbeRiaTests
{
    const string Relay = @"RelayServlet\?state=([0-9a-f-]{36})&appid=0$";

    [Fact]
    public void WindowOpensLogsItsStartAndNavigatesToTheRelayOfTokenHost()
    {
        using (var run = new VelbeRiaRun("[System]\r\nTokenHost=http://127.0.0.1:1/sign/\r\n"))
        {
            run.Start();
            Assert.Contains("[INF] ◇◆ ペアリング設定 起動 ◇◆ 1.0.0.0", run.Log);
            VelbeRiaRun.Until(() => Regex.IsMatch(run.Text("txtURL"), "^http://127.0.0.1:1/sign/" + Relay), 20);
            string state = Regex.Match(run.Text("txtURL"), Relay).Groups[1].Value;
            Assert.Contains("state=" + state, run.Log);
            var webView = run.Control<Microsoft.Web.WebView2.WinForms.WebView2>("webView21");
            VelbeRiaRun.Until(() => run.On(() => webView.Source.ToString()) == run.Text("txtURL"), 10);
        }
    }

    [Fact]
    public void WithoutTokenHostTheDefaultBaseIsUsed()
    {
        using (var run = new VelbeRiaRun("[System]\r\n"))
        {
            run.Start();

            VelbeRiaRun.Until(() => Regex.IsMatch(run.Text("txtURL"), "^https://gateway.example/GatewaySquare/" + Relay), 20);
        }
    }
}

// Stand-in for the payment service's sign-in, which VelbeRia reaches through STPayment.ini's
// TokenHost. It serves http://127.0.0.1:<port>/sign/ (the TokenHost to write) and skips the
// login page: RelayServlet?state=S&appid=A redirects at once to the callback under the same base,
// with ?code=<a new code>&response_type=code&state=S#_=_ as after a login that was allowed, with
// ?error=user_denied&state=S in deny mode, and with ?error=server_error&state=S in error mode.
// The callback answers with a short page.
// usage: SignIn <port> [allow|deny|error]
using System;
using System.Net;
using System.Text;

namespace SignIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string mode = args.Length > 1 ? args[1] : "allow";
            string host = "http://127.0.0.1:" + int.Parse(args[0]) + "/sign/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(host);
            listener.Start();
            Console.WriteLine("sign-in stand-in ({0}) at {1}", mode, host);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerResponse response = context.Response;
                string path = context.Request.Url.AbsolutePath;
                string state = context.Request.QueryString["state"];
                Console.WriteLine("{0} {1}", context.Request.HttpMethod, context.Request.Url);
                if (path.EndsWith("/RelayServlet") && state != null)
                {
                    string query;
                    if (mode == "deny")
                        query = "?error=user_denied&state=" + state;
                    else if (mode == "error")
                        query = "?error=server_error&state=" + state;
                    else
                        query = "?code=" + Guid.NewGuid().ToString("N") + "&response_type=code&state=" + state + "#_=_";
                    response.Redirect(host + "callback" + query);
                }
                else if (path.EndsWith("/callback"))
                {
                    byte[] page = Encoding.UTF8.GetBytes("<html><body>Signed in. You may close this window.</body></html>");
                    response.ContentType = "text/html; charset=utf-8";
                    response.OutputStream.Write(page, 0, page.Length);
                }
                else
                {
                    response.StatusCode = 404;
                }
                response.Close();
            }
        }
    }
}

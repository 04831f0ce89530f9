// Stand-in for the WebView2 control, whose real package drives the Edge WebView2 runtime through
// a Windows-only loader. It has only the members VelbeRia uses and does a browser's plain part
// with no rendering and no script engine: Navigate loads the URL over HTTP on a background
// thread, following redirects and keeping each Location whole (fragment included); back on the
// UI thread it sets Source to the final URL and raises SourceChanged, then NavigationCompleted on
// the control and on CoreWebView2. A host that cannot be reached completes with IsSuccess false.
// about:blank loads nothing and completes the same way, later, not inside Navigate.
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebErrorStatus
    {
        Unknown,
        HostNameNotResolved,
        CannotConnect,
        Timeout,
        ConnectionAborted,
    }

    public class CoreWebView2Environment
    {
    }

    public class CoreWebView2SourceChangedEventArgs : EventArgs
    {
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, CoreWebView2WebErrorStatus webErrorStatus)
        {
            IsSuccess = isSuccess;
            WebErrorStatus = webErrorStatus;
        }

        public bool IsSuccess { get; }
        public CoreWebView2WebErrorStatus WebErrorStatus { get; }
    }

    public class CoreWebView2
    {
        private readonly WinForms.WebView2 owner;

        internal CoreWebView2(WinForms.WebView2 owner)
        {
            this.owner = owner;
        }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public void Navigate(string uri)
        {
            owner.Load(new Uri(uri));
        }

        internal void OnNavigationCompleted(CoreWebView2NavigationCompletedEventArgs e)
        {
            NavigationCompleted?.Invoke(this, e);
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using Microsoft.Web.WebView2.Core;

    public class CoreWebView2CreationProperties
    {
    }

    public class WebView2 : Control
    {
        private const int MaxRedirects = 20;

        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public double ZoomFactor { get; set; } = 1;
        public Uri Source { get; private set; }
        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2SourceChangedEventArgs> SourceChanged;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2(this);
            return Task.FromResult(0);
        }

        /// <summary>There is no script engine: the script is not run, and its result is "null".</summary>
        public Task<string> ExecuteScriptAsync(string script)
        {
            return Task.FromResult("null");
        }

        internal void Load(Uri uri)
        {
            new Thread(() =>
            {
                CoreWebView2WebErrorStatus status = CoreWebView2WebErrorStatus.Unknown;
                bool ok = uri.Scheme == "about" || Fetch(ref uri, out status);
                try
                {
                    BeginInvoke((MethodInvoker)(() => Complete(uri, ok, status)));
                }
                catch (InvalidOperationException)
                {
                    // The control is gone: nobody waits for this page any more.
                }
            }) { IsBackground = true }.Start();
        }

        private static bool Fetch(ref Uri uri, out CoreWebView2WebErrorStatus status)
        {
            status = CoreWebView2WebErrorStatus.Unknown;
            try
            {
                for (int i = 0; i <= MaxRedirects; i++)
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                    request.AllowAutoRedirect = false;
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        string location = response.Headers[HttpResponseHeader.Location];
                        if ((int)response.StatusCode / 100 != 3 || location == null)
                            return true;
                        uri = new Uri(uri, location);
                    }
                }
                return false;
            }
            catch (WebException ex)
            {
                switch (ex.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        status = CoreWebView2WebErrorStatus.HostNameNotResolved;
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        status = CoreWebView2WebErrorStatus.CannotConnect;
                        break;
                    case WebExceptionStatus.Timeout:
                        status = CoreWebView2WebErrorStatus.Timeout;
                        break;
                    case WebExceptionStatus.ConnectionClosed:
                    case WebExceptionStatus.ReceiveFailure:
                        status = CoreWebView2WebErrorStatus.ConnectionAborted;
                        break;
                }
                return false;
            }
        }

        private void Complete(Uri uri, bool ok, CoreWebView2WebErrorStatus status)
        {
            Source = uri;
            SourceChanged?.Invoke(this, new CoreWebView2SourceChangedEventArgs());
            CoreWebView2NavigationCompletedEventArgs e = new CoreWebView2NavigationCompletedEventArgs(ok, status);
            NavigationCompleted?.Invoke(this, e);
            CoreWebView2.OnNavigationCompleted(e);
        }
    }
}

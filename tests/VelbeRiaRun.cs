using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Mono's WinForms runs every async continuation and BeginInvoke of a process on the thread that
/// made its first control, so the tests make all their controls on this one thread.
/// </summary>
static class WinFormsThread
{
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static WinFormsThread()
    {
        Thread ui = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
    }

    public static void Begin(Action a) => work.Add(a);

    public static T Call<T>(Func<T> f)
    {
        T result = default(T);
        using (var done = new ManualResetEventSlim())
        {
            work.Add(() => { result = f(); done.Set(); });
            done.Wait();
        }
        return result;
    }
}

/// <summary>
/// Runs VelbeRia as its Program does, on the tests' WinForms thread, in a new working folder holding
/// BcTouch.exe, LOG and STPayment.ini, with the application-data folder in that folder too.
/// </summary>
sealed class VelbeRiaRun : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "VelbeRia-" + Guid.NewGuid().ToString("N"));
    readonly string before = Directory.GetCurrentDirectory();
    readonly ManualResetEventSlim ended = new ManualResetEventSlim();
    public VelbeRia.frmVelbeRia Form;

    public VelbeRiaRun(string ini)
    {
        Directory.CreateDirectory(Path.Combine(Dir, "LOG"));
        Directory.CreateDirectory(Path.Combine(Dir, "config"));
        File.WriteAllText(Path.Combine(Dir, "BcTouch.exe"), "");
        File.WriteAllText(Path.Combine(Dir, "STPayment.ini"), ini);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
        // Nothing leaves this machine: other hosts are sent to a closed local port.
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9", true, new[] { @"127\.0\.0\.1" });
    }

    /// <summary>Starts the sign-in stand-in in a mode on a free port; gives its TokenHost.</summary>
    public static string SignIn(string mode)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        MethodInfo main = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SignIn.exe")).EntryPoint;
        new Thread(() => main.Invoke(null, new object[] { new[] { port.ToString(), mode } })) { IsBackground = true }.Start();
        Until(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10);
        return "http://127.0.0.1:" + port + "/sign/";
    }

    public string TmpFile => Path.Combine(Dir, "config", "STPayment.tmp");

    public void Start()
    {
        Directory.SetCurrentDirectory(Dir);
        WinFormsThread.Begin(() =>
        {
            try { typeof(VelbeRia.frmVelbeRia).Assembly.EntryPoint.Invoke(null, null); }
            finally { ended.Set(); }
        });
        // The window may be called once its handle exists on the UI thread.
        Until(() =>
        {
            try { Form = Application.OpenForms.OfType<VelbeRia.frmVelbeRia>().FirstOrDefault(); }
            catch (InvalidOperationException) { }
            return Form != null && Form.IsHandleCreated;
        }, 20);
    }

    public static void Until(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.Now > end)
                throw new TimeoutException();
            Thread.Sleep(100);
        }
    }

    /// <summary>The text of the message box open now, or null.</summary>
    public string MessageBoxText(out Form box)
    {
        Form found = null;
        string text = On(() =>
        {
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    object shown = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                    if (shown != null) { found = f; return (string)shown; }
                }
            }
            catch (InvalidOperationException) { }
            return null;
        });
        box = found;
        return text;
    }

    /// <summary>Waits for the message box showing this text and answers it.</summary>
    public void Answer(string text)
    {
        Form box = null;
        Until(() => MessageBoxText(out box) == text, 20);
        On(() => { box.Close(); return 0; });
    }

    public T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true)[0];

    public string Text(string name) => On(() => Control<Control>(name).Text);

    public T On<T>(Func<T> get) => (T)Form.Invoke(get);

    /// <summary>
    /// Read once the program has ended: Mono refuses VelbeRia's appends while another handle
    /// has the file open, and the line would be lost.
    /// </summary>
    public string Log => File.ReadAllText(Path.Combine(Dir, "LOG", "VelbeRia.log"), Encoding.GetEncoding("shift_jis"));

    /// <summary>Waits until the program ends by itself.</summary>
    public void Ended(int seconds)
    {
        if (!ended.Wait(seconds * 1000))
            throw new TimeoutException();
    }

    public void Dispose()
    {
        Close();
        Directory.SetCurrentDirectory(before);
        Directory.Delete(Dir, true);
    }

    public void Close()
    {
        // Closes every window (message boxes too) until the program has ended.
        for (int i = 0; i < 40 && !ended.Wait(500); i++)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                try { f.BeginInvoke((MethodInvoker)f.Close); }
                catch (Exception) { }
            }
        }
        // A wait of the closed window whose navigation never completed would time out 15 s on
        // and show its message box over the next test's window: it is released now.
        if (Form != null && Navigation.CurrentCount > 0)
            Navigation.Signal();
    }

    /// <summary>The window's wait for the end of its navigation.</summary>
    public CountdownEvent Navigation => (CountdownEvent)typeof(VelbeRia.frmVelbeRia).GetField("condition", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
}

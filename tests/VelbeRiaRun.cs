using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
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
/// Runs VelbeRia as its Program does, on a UI thread of its own, in a new working folder holding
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

    public string TmpFile => Path.Combine(Dir, "config", "STPayment.tmp");

    public void Start()
    {
        Directory.SetCurrentDirectory(Dir);
        WinFormsThread.Begin(() =>
        {
            try { typeof(VelbeRia.frmVelbeRia).Assembly.EntryPoint.Invoke(null, null); }
            finally { ended.Set(); }
        });
        // The window is shown (and so may be called) once its Shown handler has logged.
        Until(() => File.Exists(LogFile) && Log.Contains("startAsync"), 20);
        Form = (VelbeRia.frmVelbeRia)Application.OpenForms[0];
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

    public T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true)[0];

    public string Text(string name) => On(() => Control<Control>(name).Text);

    public T On<T>(Func<T> get) => (T)Form.Invoke(get);

    string LogFile => Path.Combine(Dir, "LOG", "VelbeRia.log");

    public string Log => File.ReadAllText(LogFile, Encoding.GetEncoding("shift_jis"));

    /// <summary>Waits until the program ends by itself.</summary>
    public void Ended(int seconds)
    {
        if (!ended.Wait(seconds * 1000))
            throw new TimeoutException();
    }

    public void Dispose()
    {
        if (Form != null && !ended.IsSet)
        {
            try { Form.Invoke((MethodInvoker)Form.Close); } catch (Exception) { }
            ended.Wait(10000);
        }
        Directory.SetCurrentDirectory(before);
        Directory.Delete(Dir, true);
    }
}

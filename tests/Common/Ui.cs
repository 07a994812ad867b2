using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace SollaTra.Tests
{
    /// <summary>
    /// The one UI thread of the test run, as a program has one: every test that makes windows makes
    /// and drives them on it, through Run or Invoke on Host. It lives as long as the test process.
    /// </summary>
    public static class Ui
    {
        static readonly object gate = new object();
        static Form host;

        /// <summary>The hidden main form of the thread's message loop.</summary>
        public static Form Host
        {
            get
            {
                lock (gate)
                {
                    if (host == null)
                    {
                        ManualResetEventSlim ready = new ManualResetEventSlim();
                        Thread ui = new Thread(() => { host = new Form(); host.Handle.ToString(); ready.Set(); Application.Run(new ApplicationContext(host)); });
                        ui.SetApartmentState(ApartmentState.STA);
                        ui.IsBackground = true;
                        ui.Start();
                        ready.Wait();
                    }
                    return host;
                }
            }
        }

        /// <summary>Runs a test's body on the UI thread; what it throws comes back as it was thrown.</summary>
        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            Host.Invoke(new Action(() => { try { body(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } }));
            if (error != null) error.Throw();
        }

        /// <summary>A window's (or any object's) own field, private ones and its base classes' included.</summary>
        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Waits (off the UI thread) until done; on timeout names the windows on screen with their texts.</summary>
        public static void WaitFor(Func<bool> done, string what, int ms = 60000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms)
                    throw new TimeoutException(what + "; windows: " + string.Join(", ", OpenForms().Where(f => f.Visible).Select(f => f.GetType().Name + " " + f.Text
                        + (f.GetType().Name == "MessageBoxForm" ? " " + Field(f, "msgbox_text") : "")
                        + string.Concat(f.Controls.OfType<Label>().Select(l => " [" + l.Text + "]")))));
                Thread.Sleep(50);
            }
        }

        /// <summary>The open windows of all threads (the list may change while it is read).</summary>
        public static Form[] OpenForms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>Waits until a window of type T is on screen, its Load done (Mono's Form marks Shown).</summary>
        public static T Shown<T>() where T : Form
        {
            FieldInfo shown = typeof(Form).GetField("shown_raised", BindingFlags.Instance | BindingFlags.NonPublic);
            T form = null;
            WaitFor(() => (form = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible && (shown == null || (bool)shown.GetValue(f)))) != null, typeof(T).Name);
            return form;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CuttingLink.Properties;
using Xunit;

namespace CuttingLink.Tests
{
    /// <summary>
    /// Every test class shares this collection, so the tests run one at a time: they share the
    /// TCP port, the UDP search port and the user settings.
    /// </summary>
    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// Points the server search at this machine, so no test sends a broadcast; again whenever the
    /// settings are loaded anew, as after Initial Settings Reset.
    /// </summary>
    public class AppFixture
    {
        public AppFixture()
        {
            Settings.Default.SettingsLoaded += (s, e) => Settings.Default["Search_BroadcastAddress"] = "127.0.0.1";
            Settings.Default["Search_BroadcastAddress"] = "127.0.0.1";
            Assert.Equal("127.0.0.1", Settings.Default.Search_BroadcastAddress);
        }
    }

    /// <summary>
    /// Drives the program's windows as a user would, on one STA thread with a message loop. A test
    /// body is async: while it awaits, the loop (or a modal dialog's loop) runs, so a body can
    /// start something that opens a modal window with Later and then work in that window.
    /// </summary>
    internal static class Ui
    {
        public const int TcpPort = 48153;
        private static Exception uiFailure;

        /// <summary>
        /// The one STA thread that runs every test's windows: Mono's Windows Forms posts to the
        /// first thread that made a synchronization context, so all tests share it.
        /// </summary>
        private static readonly Lazy<SynchronizationContext> uiThread = new Lazy<SynchronizationContext>(() =>
        {
            SynchronizationContext context = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => uiFailure = uiFailure ?? e.Exception;
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                while (true)
                {
                    Application.Run();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // No limit of its own: a slow first start may take its time; one that never comes is
            // stopped and named by the run's hang limit (--blame-hang-timeout in .ci/run).
            ready.Wait();
            return context;
        });

        /// <summary>
        /// Runs body on the windows' thread and rethrows its failure.
        /// </summary>
        public static void Run(Func<Task> body)
        {
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            uiThread.Value.Post(async _ =>
            {
                uiFailure = null;
                try
                {
                    await body();
                }
                catch (Exception ex)
                {
                    failure = ex;
                    CloseAll();
                }
                done.Set();
            }, null);
            if (!done.Wait(90000))
            {
                throw new TimeoutException("the windows did not finish");
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            WaitForPortsFree();
        }

        /// <summary>
        /// Runs entry, a whole start of the program with its own message loops, on a new STA thread
        /// and takes the steps from a timer there, one after the other: a step returns false until
        /// the window it works on is ready, then acts and returns true.
        /// </summary>
        public static void RunSteps(Action entry, params Func<bool>[] steps)
        {
            SynchronizationContext unused = uiThread.Value;
            Exception failure = null;
            int next = 0;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    int index = next;
                    if (index >= steps.Length || failure != null)
                    {
                        return;
                    }
                    // Claimed first: a step's action may open a modal window whose loop ticks again.
                    next = index + 1;
                    try
                    {
                        if (!steps[index]() && next == index + 1)
                        {
                            next = index;
                        }
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        CloseAll();
                    }
                };
                timer.Start();
                entry();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(90000))
            {
                throw new TimeoutException("the program did not end");
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            Assert.Equal(steps.Length, next);
            WaitForPortsFree();
        }

        /// <summary>
        /// The newest open form of type T when it is shown, enabled and no busy window is up.
        /// </summary>
        public static T ReadyNow<T>() where T : Form
        {
            T form = Application.OpenForms.OfType<T>().LastOrDefault();
            bool ready = form != null && form.Visible && form.Enabled && !Application.OpenForms.OfType<NowDoingDialog>().Any();
            return ready ? form : null;
        }

        /// <summary>
        /// Completes when cond holds, polled from the message loop.
        /// </summary>
        public static Task Until(Func<bool> cond, int timeoutMs = 20000)
        {
            TaskCompletionSource<bool> done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Stopwatch watch = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    if (uiFailure != null)
                    {
                        throw new Exception("the program failed", uiFailure);
                    }
                    if (cond())
                    {
                        timer.Dispose();
                        done.TrySetResult(true);
                    }
                    else if (watch.ElapsedMilliseconds > timeoutMs)
                    {
                        throw new TimeoutException("the expected window state did not come");
                    }
                }
                catch (Exception ex)
                {
                    timer.Dispose();
                    done.TrySetException(ex);
                }
            };
            timer.Start();
            return done.Task;
        }

        /// <summary>
        /// Runs action from the message loop after the test body yields: for actions that open a
        /// modal window.
        /// </summary>
        public static void Later(Action action)
        {
            SynchronizationContext.Current.Post(_ => action(), null);
        }

        /// <summary>
        /// The newest open form of type T, once it is shown and no busy window is up.
        /// </summary>
        public static async Task<T> Ready<T>() where T : Form
        {
            T form = null;
            Func<bool> ready = () => (form = ReadyNow<T>()) != null;
            // Checked twice, so that the work a form starts when it is shown has begun and ended.
            do
            {
                await Until(ready);
                await Task.Delay(300);
            }
            while (!ready());
            return form;
        }

        /// <summary>
        /// Waits for a message box, answers it and returns its caption.
        /// </summary>
        public static async Task<string> Answer(DialogResult result)
        {
            Form box = null;
            await Until(() => (box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
            box.DialogResult = result;
            return box.Text;
        }

        /// <summary>
        /// Clicks a button that asks with a message box, answers it and returns its caption once the
        /// click has been handled.
        /// </summary>
        public static async Task<string> Click(Button button, DialogResult answer)
        {
            Later(button.PerformClick);
            string caption = await Answer(answer);
            await Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));
            return caption;
        }

        /// <summary>
        /// Closes a dialog that the main window opened with the given button, and waits until the
        /// main window has handled its closing.
        /// </summary>
        public static async Task CloseDialog(Form dialog, string button, Form owner)
        {
            bool closed = false;
            dialog.FormClosed += (s, e) => closed = true;
            Find<Button>(dialog, button).PerformClick();
            await Until(() => closed && owner.Enabled && !Application.OpenForms.OfType<NowDoingDialog>().Any());
        }

        /// <summary>
        /// Presses a key on a control, as the keyboard would.
        /// </summary>
        public static void Press(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Types a shortcut key on a form, as the keyboard would.
        /// </summary>
        public static void Shortcut(Form form, Keys keys)
        {
            Message m = Message.Create(form.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { m, keys });
        }

        /// <summary>
        /// Opens the main window as Program.Main does and waits until its start-up is done.
        /// </summary>
        public static async Task<CuttingDataManager> StartMain(bool server)
        {
            CuttingDataManager window = new CuttingDataManager(server);
            bool shown = false;
            window.Shown += (s, e) => shown = true;
            window.Show();
            await Until(() => shown && window.Enabled && !Application.OpenForms.OfType<NowDoingDialog>().Any());
            return window;
        }

        /// <summary>
        /// Closes the main window, confirming the exit.
        /// </summary>
        public static async Task CloseMain(Form window)
        {
            Later(window.Close);
            Assert.Equal("Confirmation", await Answer(DialogResult.OK));
            await Until(() => window.IsDisposed);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Menu(Form form, string name)
        {
            return MenuItems(form.MainMenuStrip.Items).Single(i => i.Name == name);
        }

        private static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in MenuItems(item.DropDownItems))
                {
                    yield return child;
                }
            }
        }

        public static List<string[]> Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        public static List<string> Column(ListView list, int index)
        {
            return Rows(list).Select(r => r[index]).ToList();
        }

        /// <summary>
        /// Sends a window message to the form's WndProc, as the system would.
        /// </summary>
        public static void SendMessage(Form form, int msg)
        {
            Message m = Message.Create(form.Handle, msg, IntPtr.Zero, IntPtr.Zero);
            object[] args = { m };
            typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>
        /// True while something accepts connections on the cutting data port of this machine.
        /// </summary>
        public static bool TcpServerRunning()
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, TcpPort);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when a server answers the program's search.
        /// </summary>
        public static bool SearchAnswered()
        {
            return Communication.UdpSearchServer.SearchServer("").Count > 0;
        }

        /// <summary>
        /// After a failure, ends the session as the system would, so the servers stop.
        /// </summary>
        private static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                if (form is CuttingDataManager)
                {
                    SendMessage(form, 0x11);
                }
                form.Close();
            }
        }

        /// <summary>
        /// Waits until the TCP server of a closed window, or any other, has let go of its port.
        /// (Mono binds UDP ports with address reuse, so the search port needs no such wait.)
        /// </summary>
        public static void WaitForPortsFree()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 30000)
            {
                try
                {
                    TcpListener listener = new TcpListener(IPAddress.Any, TcpPort);
                    listener.Start();
                    listener.Stop();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("port " + TcpPort + " stays in use");
        }
    }

    /// <summary>
    /// One connection to the running cutting data server: a request a line, an answer a line.
    /// </summary>
    internal class TcpSession : IDisposable
    {
        private readonly TcpClient client = new TcpClient();
        private readonly StreamReader reader;
        private readonly Stream stream;

        public TcpSession()
        {
            client.Connect(IPAddress.Loopback, Ui.TcpPort);
            client.ReceiveTimeout = 20000;
            stream = client.GetStream();
            reader = new StreamReader(stream, Encoding.UTF8);
        }

        public string Request(params string[] fields)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(string.Join("?", fields) + "\n");
            stream.Write(bytes, 0, bytes.Length);
            return reader.ReadLine();
        }

        public void Dispose()
        {
            client.Close();
        }
    }

    /// <summary>
    /// A search responder on this machine that answers at once, for a window that searches
    /// while no server window runs.
    /// </summary>
    internal class PromptResponder : IDisposable
    {
        private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Communication.UdpSearchServer.BROADCASE_PORT));

        public PromptResponder()
        {
            byte[] reply = Encoding.UTF8.GetBytes(Communication.UdpSearchServer.SEARCH_SERVER_RETURN_MSG + Environment.MachineName);
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        if (Encoding.UTF8.GetString(udp.Receive(ref from)).StartsWith(Communication.UdpSearchServer.SEARCH_SERVER_MSG))
                        {
                            udp.Send(reply, reply.Length, from);
                        }
                    }
                }
                catch (Exception)
                {
                    // Closed.
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            udp.Close();
        }
    }
}
